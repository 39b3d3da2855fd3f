/*
 * Asset registration. New asset numbers are built from a date prefix. Lookups and sums read
 * View_AssetsDengJiCX with rows flagged 'Delete' excluded, and the class also runs transactions
 * and deletes rows from assetsdengji.
 */
using System;
using System.Collections.Generic;
using DbHeapPer;
using System.Data;
namespace dal
{
   public class assets
    {
       IDBHelper idb = DbHelPerFactory.GetSqlControl();

       /// <summary>
       /// 返回新资产编号
       /// </summary>
       /// <param name="_Date"></param>
       /// <returns></returns>
       public string AssetsBianHao(string _Date)
       {
           // The LIKE pattern matches ids that begin with _Date, so numbering restarts for each
           // new prefix.
           object objValue = idb.GetScalar("select max(assetsID) from assetsdengji where assetsID like '" + _Date + "%'");
           string _no = "";
           if (objValue != null)
           {
               _no = objValue.ToString();
           }
           if (_no == "")
           {
               _no = _Date + "0001";
           }
           else
           {
               // Substring(8) assumes an eight-character prefix such as yyyyMMdd. For example,
               // prefix+"0007" becomes 8, then prefix+"0008". The first id for a prefix is
               // prefix+"0001".
               int _noSum = Convert.ToInt32(_no.Substring(8)) + 1;
               if (_noSum < 1000)
               {
                   _no = _Date + _noSum.ToString("0000");
               }
               else
               {
                   _no = _Date + _noSum.ToString() ;
               }
           }
           return _no;
       }

       public bool AssetsWeiHu(Dictionary<string, object> _zhi)
       {
           return idb.Transaction(_zhi);
       }

       public System.Data.DataTable AssetsFill(string zid, string where)
       {
           // The caller's where follows the AccFlag filter, so it must be empty or begin with
           // "and".
           string _where = "where AccFlag<>'Delete' " + where;
           System.Data.DataTable dt = idb.Select("select " + zid + " from View_AssetsDengJiCX " + _where);
           return dt;
       }

       public string AssetsSum(string zid, string where)
       {
           string _where = "where AccFlag<>'Delete' " + where;
           string sum = "0.00";
           // The sum is shown with two decimals and group separators for the current culture, for
           // example 1234.5 becomes "1,234.50". A null result gives "0.00".
           object objValue = idb.GetScalar("select sum(" + zid + ") from View_AssetsDengJiCX " + _where);
           if (objValue != null)
           {
                sum = Convert.ToDecimal(objValue.ToString()).ToString("N2");
           }
           return sum;
       }

       public string AssetsGet(string zid, string where)
       {
           // Here the caller supplies the full where clause. The "and" text is added without a
           // leading space, so a non-empty where must end with a space.
           if (string.IsNullOrEmpty(where))
           {
               where = "where AccFlag<>'Delete'";
           }
           else
           {
               where += "and AccFlag<>'Delete'";
           }
           string res = "";
           object obj = idb.GetScalar("select " + zid + " from View_AssetsDengJiCX " + where);
           if (obj != null && obj != DBNull.Value)
           {
               res = obj.ToString();
           }
           return res;
       }


       public bool TranLinkAdd(List<string> tsqls)
       {
           return idb.Transaction(tsqls);
       }

       public bool IsExsit(string where)
       {
           string _where = "where AccFlag<>'Delete' " + where;
           object objValue = idb.GetScalar("select count(*) from View_AssetsDengJiCX " + _where);
           // Returns true when at least one row that is not deleted matches.
           return Convert.ToInt64(objValue) > 0;
       }

       public int DeleteAssets(string where)
       {
           // This is a physical delete from assetsdengji with no AccFlag filter. The where text
           // must carry "where".
           string tsql = "delete * from assetsdengji " + where;
           return idb.Delete(tsql);
       }
    }
}
