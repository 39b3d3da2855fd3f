/*
 * Reads and writes GPFeiLv through one IDBHelper. The two readers append the caller's column list
 * and filter text to a select on GPFeiLv and return a DataTable or the first cell as text. Insert,
 * update and delete run caller-built statements unchanged.
 */
using System;
using System.Linq;
using System.Data;

using DbHeapPer;
namespace dal
{
    public class GuPiaoFeiLvDal
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        public DataTable GuPiaoFeiLvFill(string zid, string where)
        {
            // The filter is appended as given, so it must carry its own where keyword or be empty.
            DataTable dt = idb.Select("select " + zid + " from GPFeiLv " + where);
            return dt;
        }

        public string Fun_GetGuPiaoFeiLv(string zid, string _where)
        {
            string strs = "";
            // A null scalar leaves the result as an empty string.
            Object bmstr = idb.GetScalar("select " + zid + " from GPFeiLv " + _where);
            if (bmstr != null)
            {
                strs = bmstr.ToString();
            }
            return strs;
        }
        public int Fun_InsertFeiLv(string _sql)
        {
            return idb.Insert(_sql);
        }
        public int Fun_UpdateFeiLv(string _sql)
        {
            return idb.Update(_sql);
        }
        public int Fun_DeleteFeiLv(string _sql)
        {
            return idb.Delete(_sql);
        }
    }
}
