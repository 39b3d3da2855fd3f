/*
 * Detail rows of the data dictionary (DataZDMX) and the View_ZD_GD and View_ZD_BD views built over
 * them. Rows are tracked with AccFlag: insert sets 'Add', update sets 'Update', and delete sets
 * 'Delete' together with AlterDate. The row stays in the table. The View_ZD_BD readers and the
 * duplicate check skip rows flagged 'Delete'. The View_ZD_GD readers and the sync readers apply no
 * such filter. The class also generates ids, runs raw updates and passes transactions through to
 * the helper.
 */
using System;
using System.Collections.Generic;
using DbHeapPer;
using System.Data;
using System.Data.OleDb;
namespace dal
{
   public class DataZDMX
    {
       IDBHelper idb = DbHelPerFactory.GetSqlControl();
       public string autoid()  //代码存储表编号自动生成器  
        {
           
            object objValue = idb.GetScalar("select max(mxID) from DataZDMX");
            if (objValue == null)
            {
                return "000001";
            }
            else
            {
                // Trailing 'S' characters are trimmed before parsing. For example, "000123S"
                // becomes 123, then 124, then "000124". PadLeft guarantees at least six digits,
                // and longer numbers are kept whole.
                return (Convert.ToInt64(objValue.ToString().TrimEnd('S'))+ 1).ToString().PadLeft(6, '0');
            }
            
        }
       //填充方法
       public System.Data.DataTable FillZD_GD(string zd, string typename,string where,bool order)
       {
           // typename is placed inside quotes. The where text follows the zdname condition, so it
           // should begin with "and". When order is true, "order by pxzt" is appended after it, so
           // where must not contain its own order by.
           string tsql = "select "+zd+" from View_ZD_GD where zdname='"+typename +"'";
           if (!string.IsNullOrEmpty(where))
           {
               tsql = tsql + " " + where;
           }
           if (order)
           {
               tsql +=  "  order by pxzt";
           }
           System.Data.DataTable dt = idb.Select(tsql);
           return dt;
       }
       //填充方法
       public System.Data.DataTable FillZD_BD(string zd, string typename, string where, bool order)
       {
           // "or AccFlag is null" is needed because comparing NULL with 'Delete' is not true in
           // SQL, and rows with no flag would otherwise be dropped.
           string tsql = "select " + zd + " from View_ZD_BD where zdname='" + typename + "' and (AccFlag<>'Delete' or AccFlag is null)";
           if (!string.IsNullOrEmpty(where))
           {
               tsql = tsql + " " + where;
           }
           if (order)
           {
               tsql += "  order by pxzt";
           }
           System.Data.DataTable dt = idb.Select(tsql);
           return dt;
       }
       //返回select语句的第一行第一列的值
       public string GetName_GD(string zdm, string where)
       {
           // This query has no where clause of its own, so a non-empty where here must start with
           // "where".
           string tsql = "select " + zdm + " from View_ZD_GD";
           if (!string.IsNullOrEmpty(where))
           {
               tsql = tsql + " " + where;
           }
           object obj = idb.GetScalar(tsql);
           string retus = "";
           if (obj != null && obj != DBNull.Value) retus = obj.ToString();
           return retus;
       }

       public string GetName_BD(string zdm, string where)
       {
           // This query already has a where clause, so a non-empty where must start with "and".
           string tsql = "select " + zdm + " from View_ZD_BD where (AccFlag<>'Delete' or AccFlag is null) ";
           if (!string.IsNullOrEmpty(where))
           {
               tsql = tsql + " " + where;
           }
           object obj = idb.GetScalar(tsql);
           string retus = "";
           if (obj != null && obj != DBNull.Value) retus = obj.ToString();
           return retus;
       }
       //插入
       public void insertsjzd(string mxID, string zdID, string name, string AlterDate)
       {
           // New rows are flagged 'Add'.
           string tsql = "insert into DataZDMX(mxID,zdID,name,AlterDate,AccFlag) values(@mxID,@zdID,@name,@AlterDate,'Add')";
           idb.Insert(tsql, new OleDbParameter("@mxID", mxID), new OleDbParameter("@zdID", zdID), new OleDbParameter("@name", name), new OleDbParameter("@AlterDate", AlterDate));
       }
       //修改
       public void updatesjzd(string mxID, string  name, string AlterDate)
       {
           // Edits keep mxID and zdID and flag the row 'Update'.
           string tsql = "update DataZDMX set name=@name,AlterDate=@AlterDate,AccFlag='Update' where mxID=@mxID";
           idb.Update(tsql, new OleDbParameter("@name", name), new OleDbParameter("@AlterDate", AlterDate), new OleDbParameter("@mxID", mxID));
       }

       public void Update(string _strSql)
       {
           idb.Update(_strSql);
       }

       //删除
       public void deletesjzd(string sql, string AlterDate)
       {
           // This is a soft delete. sql is an id list for in(...), and AlterDate is quoted
           // straight into the text. After this, the rows are invisible to the View_ZD_BD readers
           // and to ynchongfu.
           string tsql = "update DataZDMX set AlterDate='" + AlterDate + "',AccFlag='Delete' where mxID in (" + sql  + ")";
           idb.Update(tsql);
       }
       //返回select语句的第一行第一列的值
       public string ynzhanyong(string liename, string where)
       {
           object obj = idb.GetScalar("select " + liename + " from View_zysjzd " + where);
           string retus = "";
           if (obj != null) retus = obj.ToString();
           return retus;
       }
       /// <summary>
       /// 判断添加或修改时是否重复
       /// </summary>
       /// <param name="mxID"></param>
       /// <param name="zdID"></param>
       /// <param name="name"></param>
       /// <returns></returns>
       public bool ynchongfu(string mxID,string zdID,string name)
       {
           // The query counts rows that are not deleted and have the same zdID and name but a
           // different mxID. Excluding the row's own mxID lets an edit save its unchanged name
           // without counting itself.
           object obj = idb.GetScalar("select count(*) from DataZDMX where zdID=@zdID and name=@name and mxID<>@mxID and (AccFlag<>'Delete' or AccFlag is null)",
               new OleDbParameter("@zdID", zdID), new OleDbParameter("@name", name), new OleDbParameter("@mxID", mxID));
           // The count is compared as text. "0" means the name is free (false), and any other
           // count means a duplicate (true).
           if (obj.ToString() == "0")
           {
               return false;
           }
           else
           {
               return true;
           }
       }

       /// <summary>
       /// 同步中数据字典变化
       /// </summary>
       /// <param name="zid"></param>
       /// <param name="where"></param>
       public string TongBuDataZDMXGet(string zid, string where)
       {
           // The where text follows the table name directly and must carry "where". Rows flagged
           // 'Delete' are included here.
           object objValue = idb.GetScalar("select " + zid + " from DataZDMX " + where);
           string ret = "";
           if (objValue != null)
           {
               ret = objValue.ToString();
           }
           return ret;
       }
       /// <summary>
       /// 同步中数据字典变化
       /// </summary>
       /// <param name="zid"></param>
       /// <param name="where"></param>
       public DataTable TongBuDataZDMXFill(string zid, string where)
       {
           DataTable dt = idb.Select("select " + zid + " from DataZDMX " + where);
           return dt;
       }
       public bool DataZDMXAdd(Dictionary<string, object> _zhi)
       {
           // As in User.insertus, each key is a SQL statement and its value is that statement's
           // OleDbParameter array.
           return idb.Transaction(_zhi);
       }

    }
}
