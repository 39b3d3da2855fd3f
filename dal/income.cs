/*
 * Reads and writes income and expense records through one IDBHelper, against the income table and
 * the VIEW_IncomeLHCX_RMB view. IncomeAutoID and IncomeBianHao derive the next glID and the next
 * date-prefixed ID from the current maximum. Most view queries rewrite the caller's condition so
 * that AccFlag<>'Delete' comes first: a leading where keyword is replaced by and, and any other
 * text is appended as is. Writes go to the helper as SQL text, or as a dictionary transaction in
 * IncomeAdd.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using DbHeapPer;

namespace dal
{
    public class income
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        #region 流水号自动生成
        /// <summary>
        /// 流水号自动生成
        /// </summary>
        /// <returns></returns>
        public string IncomeAutoID()
        {
            // Keeps a six-digit counter: a maximum glID of 000123 gives 000124. From 1000000 on,
            // the number is written without padding. Trailing S characters are trimmed before
            // parsing.
            object obj = idb.GetScalar("select max(glID) from income");
            string str = "";
            if (obj != null)
            {
                str = obj.ToString();
            }
            if (str == "")
            {
                str = "000001";
            }
            else
            {
                int i = Convert.ToInt32(str.TrimEnd('S')) + 1;
                if (i < 1000000)
                {
                    str = i.ToString("000000");
                }
                else
                {
                    str = i.ToString();
                }
            }
            return str;
        }
        #endregion

        #region 单据编号自动生成
        /// <summary>
        /// 单据编号
        /// </summary>
        /// <param name="_Date">2012-02-08 传入时间格式：20120208</param>
        /// <returns></returns>
        public string IncomeBianHao(string _Date)
        {
            // _Date must be eight characters, because the counter is read as the four characters
            // starting at index 8. For 201202080015 it reads 0015, adds one and returns
            // 201202080016.
            object obj = idb.GetScalar("select max(ID) from income where ID like '" + _Date + "%'");
            string str = "";
            if (obj != null)
            {
                str = obj.ToString();
            }
            if (str == "")
            {
                str = _Date + "0001";
            }
            else
            {
                int i = Convert.ToInt32(str.Substring(8, 4)) + 1;
                if (i < 1000)
                {
                    str = _Date + i.ToString("0000");
                }
                else
                {
                    str = _Date + i.ToString();
                }
            }
            return str;
        }
        #endregion

        #region 添加收支
        /// <summary>
        /// 添加收支【事务】
        /// </summary>
        /// <param name="_zhi"></param>
        /// <returns></returns>
        public bool IncomeAdd(Dictionary<string, object> _zhi)
        {
            return idb.Transaction(_zhi);
        }
        #endregion

        #region 收支查询
        /// <summary>
        /// 收支查询
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="where">'200228036' or null</param>
        /// <returns></returns>
        public DataTable IncomeFill(string zid, string where)
        {
            string str = "";
            // A where that begins with the where keyword (leading spaces ignored), such as where
            // typeID='101', loses its first five characters and is joined with and. Any other
            // text, or null, is appended after the filter as is, so it should begin with and. The
            // check is case-sensitive, so WHERE in capitals is not recognised.
            if (where != null && where.TrimStart().StartsWith("where"))
            {
                str = "where AccFlag<>'Delete' and " + where.TrimStart().Substring(5);
            }
            else
            {
                str = "where AccFlag<>'Delete' " + where;
            }
            DataTable dt = idb.Select("select " + zid + " from VIEW_IncomeLHCX_RMB " + str);
            return dt;
        }


        /// <summary>
        /// 同步收支信息查询
        /// </summary>
        /// <param name="zid">肯定一个字段</param>
        /// <returns></returns>
        public string TongBuIncomeGet(string zid, string where)
        {
            // Reads the income table directly without the Delete filter, so flagged rows are
            // included unless where excludes them.
            object obj = idb.GetScalar("select " + zid + " from income " + where);
            string str = "";
            if (obj != null)
                str = obj.ToString();
            return str;
        }
        /// <summary>
        /// 同步收支信息查询
        /// </summary>
        /// <param name="zid">肯定一个字段</param>
        /// <returns></returns>
        public DataTable TongBuIncomeFill(string zid, string where)
        {
            DataTable dt = idb.Select("select " + zid + " from income " + where);
            return dt;
        }

        /// <summary>
        /// 收支总和
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string IncomeQiuHe(string zid, string where)
        {
            string str = "";
            // Unlike IncomeFill, where must not be null here, because TrimStart is called on it
            // before any null test.
            if (where.TrimStart().StartsWith("where"))
            {
                str = "where AccFlag<>'Delete' and " + where.TrimStart().Substring(5);
            }
            else
            {
                str = "where AccFlag<>'Delete' " + where;
            }
            // zid is wrapped in sum(), so it must name one column or expression. A null result
            // gives 0.00, and any other value is formatted with n2, which gives two decimals and
            // group separators.
            object obj = idb.GetScalar("select sum(" + zid + ") from VIEW_IncomeLHCX_RMB " + str);
            string strcx;
            if (obj != null)
            {
                strcx = Convert.ToDecimal(obj).ToString("n2");
            }
            else
            {
                strcx = "0.00";
            }
            return strcx;
        }



        /// <summary>
        /// 查询一个字段或者进行收支条数统计
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string selectsz(string liename, string where)
        {
            string str = "";
            if (where.TrimStart().StartsWith("where"))
            {
                str = "where AccFlag<>'Delete' and " + where.TrimStart().Substring(5);
            }
            else
            {
                str = "where AccFlag<>'Delete' " + where;
            }
            // liename can be a column or an aggregate such as count(*), which is how the same
            // method serves for row counts.
            object objstr = idb.GetScalar("select " + liename + " from VIEW_IncomeLHCX_RMB " + str);
            string strmoney = "";
            if (objstr != null)
                strmoney = objstr.ToString();
            return strmoney;
        }

        /// <summary>
        /// incomeDAL综合查询方法
        /// </summary>
        /// <param name="_tsql">自定义字符窜[包括字段，表名：incomehz，链接字段，条件]</param>
        /// <returns>返回表</returns>
        public DataTable Fun_GetXFFX(string _tsql)
        {
            DataTable dt = idb.Select(_tsql);
            return dt;
        }
        #endregion

        #region 独孤状况
        /// <summary>
        /// 收支条数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount(string where)
        {
            string str = "";
            if (where.TrimStart().StartsWith("where"))
            {
                str = "where AccFlag<>'Delete' and " + where.TrimStart().Substring(5);
            }
            else
            {
                str = "where AccFlag<>'Delete' " + where;
            }
            // count(*) gives 0 rather than NULL when nothing matches, so the conversion returns 0
            // in that case.
            object obj = idb.GetScalar("select count(*) from VIEW_IncomeLHCX_RMB " + str);
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 是否存在事务
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public bool IsExists(string where)
        {
            // where lands after the Delete filter and before group by, so it must begin with and.
            // Grouping by glID counts distinct glID values, and the helper's IsExists decides what
            // that count means.
            return idb.IsExists("select count(*) from (select glID from income where AccFlag<>'Delete' " + where + " group by glID)");
        }
        #endregion

        #region 编辑，删除
        /// <summary>
        /// 收支编辑
        /// </summary>
        /// <param name="_tsql"></param>
        /// <returns></returns>
        public int UpdateIncome(string _tsql)
        {
            return idb.Update(_tsql);
        }

        /// <summary>
        /// 收支删除
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int DeleteIncome(string where)
        {
            // Removes rows physically with Access-style delete * instead of setting AccFlag. where
            // must be a full where clause, and an empty where deletes every row in income.
            return idb.Delete("delete * from income " + where);
        }
        #endregion
    }
}
