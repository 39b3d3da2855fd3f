/*
 * Reads the Project table and always limits the result to rows whose AccFlag is null or not
 * 'Delete'. It returns a DataTable or a single value as text.
 */
using System;
using System.Linq;
using System.Data;


using DbHeapPer;
namespace dal
{
    public class ProjectDal
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        /// <summary>
        /// When _bl is true, a row with empty proID and proName is unioned in. That row is selected
        /// from Boss, but union collapses it to one row however many Boss rows exist. _zid must
        /// then name exactly two columns that are compatible with it. union also removes duplicate
        /// project rows.
        /// </summary>
        public DataTable SelectProject(string _zid, string _where,bool _bl)
        {
            string strs = "";
            if (_bl)
            {
                strs = "select '' as proID,'' as proName from Boss union ";
            }
            // _where continues the existing condition, so it must start with and, or, order by, or
            // be empty.
            return  idb.Select(strs + "select " + _zid + " from Project where (AccFlag<>'Delete' or AccFlag is null) " + _where);
        }

        public string GetProject(string _zid, string _where)
        {
            string strs = "";
            // A null or DBNull scalar leaves the empty default in place.
            Object bmstrs = idb.GetScalar("select " + _zid + " from Project where (AccFlag<>'Delete' or AccFlag is null) " + _where);
            if (!(bmstrs == null || bmstrs == DBNull.Value))
            {
                strs = bmstrs.ToString();
            }
            return strs;
        }

    }
}
