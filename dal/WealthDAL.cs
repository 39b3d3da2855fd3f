/*
 * Reads WealthDingLv through one IDBHelper, with the caller's column list and filter appended as
 * text, and runs caller-built update statements.
 */
using System;
using System.Linq;
using System.Data;


using DbHeapPer;
namespace dal
{
    public class WealthDAL
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        /// <summary>
        /// _where is appended as given and must carry its own where keyword or be empty.
        /// </summary>
        public DataTable SelectDingLv(string zid, string _where)
        {
            return idb.Select("select " + zid + " from WealthDingLv " + _where);
        }
        /// <summary>
        /// Returns the first cell as text, or an empty string when the scalar is null.
        /// </summary>
        public string GetDingLv(string zid, string _where)
        {
            string strs = "";
            Object sgetd = idb.GetScalar("select " + zid + " from WealthDingLv " + _where);
            if (sgetd != null)
            {
                strs = sgetd.ToString();
            }
            return strs;
        }
        public int UpdateDingLv(string tsql)
        {
            return idb.Update(tsql);
        }
    }

}
