/*
 * Reads the columns in zid from GPBiaoQian. The where text is appended after a space, so it must
 * carry its own "where" keyword.
 */
using DbHeapPer;
using System.Data;
namespace dal
{
   public class GuPiaoBiaoQian
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        //填充方法
        public System.Data.DataTable Fun_GPBiaoQianFill(string zid, string where)
        {
            return idb.Select("select " + zid + " from GPBiaoQian" + " " + where);            
        }    
    }
}
