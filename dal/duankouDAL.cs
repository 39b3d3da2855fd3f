/*
 * Access to the duankou table. The reads and id generation leave out the row with bianhaoID '99'.
 * Inserts and updates build SQL by placing the given strings inside quotes, and deletes remove
 * rows by an id list.
 */
using System;
using System.Data.OleDb;
using DbHeapPer;

namespace dal
{
	//duankou
    public class duankouDAL 
	{
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        //根据字段名称获得数据
        public string SelectDuankou(string liename, string and)
        {
            // The and text follows the bianhaoID<>'99' condition, so it must begin with "and".
            object obj = idb.GetScalar("select " + liename + " from duankou where bianhaoID<>'99' " + and);
            string retus = "";
            if (obj != null) retus = obj.ToString();
            return retus;
        }
        public string autoid()  //代码存储表编号自动生成器  
        {

            object objValue = idb.GetScalar("select max(bianhaoID) from duankou where bianhaoID<>'99'");
            if (objValue == null)
            {
                return "01";
            }
            else
            {
                // The maximum id below '99' is incremented and padded to two digits. For example,
                // "07" becomes "08".
                return (Convert.ToInt64(objValue) + 1).ToString().PadLeft(2, '0');
            }
        }
        public void insertdk(string bianhaoID, string smtp, string server)
        {
            // Each value is placed between single quotes as given.
            string tsql = "insert into duankou(bianhaoID,smtp,server) values('" + bianhaoID + "','" + smtp + "','" + server + "')";
            idb.Insert(tsql);
        }
        public void updatedk(string bianhaoID, string smtp, string server)
        {
            string tsql = "update duankou set smtp='" + smtp + "',server='" + server + "' where bianhaoID='" + bianhaoID + "'";
            idb.Update(tsql);
        }
        public void deletedk(string sql)
        {
            string tsql = "delete from duankou where bianhaoID in(" + sql + ")";
            idb.Delete(tsql);
        }
	} 
}
