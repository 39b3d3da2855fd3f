/*
 * Reads the DataZD table. The caller's column list and filter text are appended to the query, and
 * the result comes back either as a single value in text or as a DataTable.
 */
using System;
using System.Linq;
using System.Data;


using DbHeapPer;
namespace dal
{
    public class DataZD
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例
    

        public string selectzd(string liename, string where)
        {
            Object obj = idb.GetScalar("select " + liename + " from DataZD " + where);
            string str = "";
            // Both a null result and DBNull map to an empty string, so callers never get null
            // back.
            if (!(obj == null || obj == DBNull.Value)) str = obj.ToString();
            return str;
        }
        public DataTable Select(string lie, string where)
        {
            string sql = "select "+lie+" from DataZD "+where;
            DataTable dt = idb.Select(sql);
            return dt;
        }
    }
}
