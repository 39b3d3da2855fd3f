using DbHeapPer;
using System.Data;
using System.Windows.Forms;
namespace dal
{
   public class State
    {
       IDBHelper idb = DbHelPerFactory.GetSqlControl();
       //GenerationRegion(Region="") [填充方法***](../table processing/table_dataset_form.md/#IdxBindDataSource4)
       public System.Data.DataTable Fun_Fill_Province(string zid, string where)
       {
           System.Data.DataTable dt = idb.Select("select " + zid + " from Province" + " " + where);
           return dt;
       }
    }
}
