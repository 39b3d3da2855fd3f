/*
 * Reads and updates the Boss table through one IDBHelper obtained from
 * DbHelPerFactory.GetSqlControl when the object is built. Callers pass column lists, filter text
 * or whole statements as strings, and these are joined onto fixed select text and sent unchanged.
 */
using System;
using System.Linq;
using System.Data;

using DbHeapPer;
namespace dal
{
    public  class BossDAL
    {

        private  IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        /// <summary>
        /// Returns the first cell of the query as text. A null or empty filter adds no where
        /// clause, and a null scalar gives an empty string.
        /// </summary>
        public string GetName(string zid,string where)
        {
            string str = "select " + zid + " from Boss";
            if (!string.IsNullOrEmpty(where))
            {
                str += " where " + where;
            }
            Object strnamem = idb.GetScalar(str);
            string name = "";
            if (strnamem != null)
                name = strnamem.ToString();
            return name;
        }

        public byte[] GetPhoto(string where)
        {
            string sql = "select BackImage from Boss";
            if (!string.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }
            byte[] img = (byte[])idb.GetScalar(sql);
            return img;
        }


        public int UpdateBoss(string _tsql)
        {
            return  idb.Update(_tsql);

        }
        /// <summary>
        /// where is appended after a space with no keyword added, so it must begin with where or be
        /// empty.
        /// </summary>
        public DataTable selectboss(string where)
        {
            DataTable dt = idb.Select("select * from Boss " + where);
            return dt;
        }
    }
}
