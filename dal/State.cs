/*
 * Reads the columns in zid from Province. The where text is appended after a space and must carry
 * its own "where".
 */
using DbHeapPer;
using System.Data;
using System.Windows.Forms;
namespace dal
{
   public class State
    {
       IDBHelper idb = DbHelPerFactory.GetSqlControl();
       //填充方法
       public System.Data.DataTable Fun_Fill_Province(string zid, string where)
       {
           System.Data.DataTable dt = idb.Select("select " + zid + " from Province" + " " + where);
           return dt;
       }
    }
}
