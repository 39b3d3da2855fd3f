/*
 * Queries and changes account rows through one IDBHelper, mostly by building SQL text from
 * caller-supplied columns and conditions against the account table or the VIEW_AccountCX view.
 * AccountAutoID and AccountID derive the next sequence numbers from the current column maximum.
 * Many queries add AccFlag<>'Delete' so that rows flagged Delete are left out, and several also
 * add fixed tests on kongzhi and zhsyzt. These start a new WHERE clause when the caller's
 * condition is empty and append with and when it is not. Writes pass SQL text, or a list or
 * dictionary of statements, straight to the helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DbHeapPer;
namespace dal
{
    public class account
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        #region 账户流水号生成
        /// <summary>
        /// 流水号
        /// </summary>
        /// <returns></returns>
        public string AccountAutoID()
        {
            string str = "";
            // Takes the current maximum accountID and adds one. TrimEnd('S') removes trailing S
            // characters before parsing, so 0012S gives 12 and then 0013.
            object obj = idb.GetScalar("select max(accountID) from account");
            if (obj != null)
            {
                str = obj.ToString();
            }
            // An empty table, or a NULL maximum whose text is empty, yields the first ID 0001.
            if (str == "")
            {
                str = "0001";
            }
            else
            {
                int i = Convert.ToInt32(str.TrimEnd('S')) + 1;
                if (i < 1000)
                {
                    str = i.ToString("0000");
                }
                else
                {
                    str = i.ToString();
                }
            }
            return str;
        }
        #endregion

        #region 账户ID流水号生成
        /// <summary>
        /// 账户ID流水号
        /// </summary>
        /// <returns></returns>
        public string AccountID()
        {
            string str = "";
            // Uses the same scheme on glID with three digits: a maximum of 041 gives 042, and 999
            // gives 1000 without padding.
            object obj = idb.GetScalar("select max(glID) from account");
            if (obj != null)
            {
                str = obj.ToString();
            }
            if (str == "")
            {
                str = "001";
            }
            else
            {
                int i = Convert.ToInt32(str.TrimEnd('S')) + 1;
                if (i < 1000)
                {
                    str = i.ToString("000");
                }
                else
                {
                    str = i.ToString();
                }
            }
            return str;
        }
        #endregion

        #region 账户维护查询
        /// <summary>
        /// 账户查询
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="where">空 or条件</param>
        /// <param name="order">''例如:order by accountname</param>
        /// <returns></returns>
        public DataTable AccountFill(string zid, string where, string order)
        {
            where = " where AccFlag<>'Delete' " + where + order;
            // The text is joined as " where AccFlag<>'Delete' " + where + order. So where must be
            // empty or begin with and, and order needs its own leading space, for example " order
            // by accountname".
            DataTable dt = idb.Select("select " + zid + " from VIEW_AccountCX " + where);
            return dt;
        }

        #endregion

        #region 账户余额
        /// <summary>
        /// 账户余额
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="where">'where accountID='0006''</param>
        /// <param name="fl">true=access false=other</param>
        /// <returns>返回字符串</returns>
        public string AccountYuE(string zid, string where,bool fl)
        {
            // When where is empty a new clause is started. Otherwise the conditions are appended
            // with and, so a non-empty where must already begin with the where keyword, for
            // example where accountID='0006'. fl picks the kongzhi test (='0' when true, <>'2'
            // when false), and the zhsyzt and Delete tests apply in both cases.
            if (where == "")
            {
                if(fl)
                {
                    where = "where kongzhi='0' and zhsyzt<>'1' and AccFlag<>'Delete'";
                }
                else
                {
                    where = "where kongzhi<>'2' and zhsyzt<>'1' and AccFlag<>'Delete'";
                }
            }
            else
            {
                if(fl)
                {
                    where += " and kongzhi='0' and zhsyzt<>'1' and AccFlag<>'Delete'";
                }
                else
                {
                    where += " and kongzhi<>'2' and zhsyzt<>'1' and AccFlag<>'Delete'";
                }
            }
            object obj = idb.GetScalar("select " + zid + " from VIEW_AccountCX " + where);
            // A null result keeps 0.00. Any other value is converted to decimal and formatted with
            // N2, which gives two decimals and group separators in the current culture, so 1234.5
            // becomes 1,234.50 under en-US.
            string str = "0.00";
            if (obj != null)
            {
                str = Convert.ToDecimal(obj).ToString("N2");
            }
            return str;
        }
        #endregion

        #region 获取账户的状态值
        /// <summary>
        /// 获取账户账套状态
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="where">Flag=0 and or where 空</param>
        /// <returns></returns>
        public string GetAccountZT(string zid, string where)
        {
            // Reads the account table directly and adds no Delete filter, so where is used exactly
            // as passed.
            object obj = idb.GetScalar("select " + zid + " from account " + where);
            string str = "";
            if (obj != null)
            {
                str = obj.ToString();
            }
            return str;
        }
        #endregion

        #region 账户账套流水号
        /// <summary>
        /// 账户账套流水号
        /// </summary>
        /// <returns></returns>
        public string AccountZD(string zid, string where)
        {
            // IsNullOrEmpty is used here, unlike the == "" test in AccountYuE, so a null where
            // also starts a new clause.
            if (string.IsNullOrEmpty(where))
            {
                where = "where AccFlag<>'Delete'";
            }
            else
            {
                where += " and AccFlag<>'Delete'";
            }
            object obj = idb.GetScalar("select " + zid + " from VIEW_AccountCX " + where);
            string str = "";
            if (obj != null)
            {
                str = obj.ToString();
            }
            return str;
        }
        #endregion

        #region 账户添加
        /// <summary>
        /// 账户添加
        /// </summary>
        /// <param name="_zhi">insert into account(id,name,age) values('001','张三',20)</param>
        /// <returns></returns>
        public int AccountADD(string _zhi)
        {
            int i = idb.Insert(_zhi);
            return i;
        }

        /// <summary>
        /// 账户编辑编辑
        /// </summary>
        /// <param name="_zhi"></param>
        /// <returns></returns>
        public int AccountUpdate(string _zhi)
        {
            return idb.Update(_zhi);
        }
        /// <summary>
        /// 账户删除
        /// </summary>
        /// <param name="_zhi"></param>
        /// <returns></returns>
        public int AccountDelete(string _zhi)
        {
            return idb.Delete(_zhi);
        }
        /// <summary>
        /// 账户添加事务
        /// </summary>
        /// <param name="tsqls"></param>
        /// <returns></returns>
        public bool ADDTran(List<string> tsqls)
        {
            return idb.Transaction(tsqls);
        }
        /// <summary>
        /// 账户添加【事务】
        /// </summary>
        /// <param name="_zhi"></param>
        /// <returns></returns>
        public bool AccountAdd(Dictionary<string, object> _zhi)
        {
            // Calls the dictionary overload of Transaction and returns the helper's boolean as is.
            return idb.Transaction(_zhi);
        }
        #endregion

        #region 切换选项填充账户下拉菜单
        /// <summary>
        /// 账户下拉框
        /// </summary>
        /// <param name="zid">肯定字段</param>
        /// <param name="where">空or条件【以and开头空格结尾】</param>
        /// <returns></returns>
        public DataTable TongBuAccountFill(string zid, string where)
        {
            // Reads the Account table directly with no added filter, so rows flagged Delete come
            // back unless where excludes them.
            DataTable dt = idb.Select("select " + zid + " from Account " + where);
            return dt;
        }
        #endregion

        #region 账户查询【多项选择】
        /// <summary>
        /// 账户查询【多项选择】
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable AccountFillMore(string where)
        {
            // The union puts a fixed row with accountID 0000 in front of the real accounts. That
            // row is selected once per Boss row and union merges the copies, so it appears exactly
            // once when Boss has rows and not at all when Boss is empty.
            if (where == "")
            {
                where = "where kongzhi<>'2' and AccFlag<>'Delete'";
            }
            else
            {
                where += " and kongzhi<>'2' and AccFlag<>'Delete'";
            }
            DataTable dt = idb.Select("select '0000' as accountID,'无' as accountname from Boss union select accountID,accountname from VIEW_AccountCX " + where + " ");
            return dt;
        }
        #endregion

        #region 账户含有增加【不包括挂账和透支==》一般没用】
        /// <summary>
        /// 账户含有增加【不包括挂账和透支】
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable AccountFillWithMore(string where)
        {
            if (where == "")
            {
                where = "where kongzhi<>'2' and zhsyzt<>'1' and AccFlag<>'Delete'";
            }
            else
            {
                where += " and kongzhi<>'2' and zhsyzt<>'1' and AccFlag<>'Delete'";
            }
            // The fixed row 10000 with Flag 0 is added in the same way, once, provided Boss is not
            // empty.
            DataTable dt = idb.Select("select accountID,accountname,Flag from VIEW_AccountCX " + where + " union select '10000','新增账户',0 from Boss");
            return dt;
        }
        #endregion

        #region 报表账户
        /// <summary>
        /// 报表账户
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="where">zhsyzt<>'1' ... where 空</param>
        /// <returns></returns>
        public DataTable BBAccountFill(string zid, string where)
        {
            if (where == "")
            {
                where = "where kongzhi='0' and zhsyzt<>'1' and AccFlag<>'Delete'";
            }
            else
            {
                where += " and kongzhi='0' and zhsyzt<>'1' and AccFlag<>'Delete'";
            }
            // Handles an empty or non-empty where like AccountYuE with fl true. order by
            // accounttype follows the caller's condition, so where must not carry its own order
            // by.
            DataTable dt = idb.Select("select " + zid + " from VIEW_AccountCX " + where + " order by accounttype");
            return dt;
        }
        #endregion
    }
}
