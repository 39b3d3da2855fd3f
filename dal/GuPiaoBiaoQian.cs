using DbHeapPer;
using System.Data;
namespace dal
{
   public class GuPiaoBiaoQian
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        //GenerationRegion(Region="") [填充方法***](../table processing/table_dataset_form.md/#IdxBindDataSource4)
        public System.Data.DataTable Fun_GPBiaoQianFill(string zid, string where)
        {
            return idb.Select("select " + zid + " from GPBiaoQian" + " " + where);            
        }    
    }
}
