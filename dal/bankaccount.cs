/*
 * Access to the bankaccount table. It reads joined rows, reads single values, generates four-digit
 * ids, runs whole insert and update statements, and deletes either by a where clause or by an id
 * list.
 */
using System;
using DbHeapPer;
using System.Data;
using System.Windows.Forms;
namespace dal
{
    public class bankaccount  //（我的账户）
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        //填充方法
        public System.Data.DataTable selectdt(string where)
        {
            // Users is joined twice, the second time as Users_1, because khr and cyr each match a
            // user's ServerID. Both zsname columns come back. khjb is resolved to a DataZDMX name.
            // The where text follows the joins.
            System.Data.DataTable dt = idb.Select("SELECT bankaccount.*, account.accountname, Users.zsname, Users_1.zsname, DataZDMX.name FROM (((bankaccount Left JOIN account ON bankaccount.accountID = account.accountID) Left JOIN Users ON bankaccount.khr = Users.ServerID) Left JOIN Users AS Users_1 ON bankaccount.cyr = Users_1.ServerID) Left JOIN DataZDMX ON bankaccount.khjb = DataZDMX.mxID " + where);
            return dt;
        }
        //返回select语句的第一行第一列的值
        public string selectsz(string liename, string where)
        {
            object obj = idb.GetScalar("select " + liename + " from bankaccount " + where);
            string retus = "";
            if (obj != null) retus = obj.ToString();
            return retus;
        }
        public string autoid()  //代码存储表编号自动生成器  
        {           
            object objValue = idb.GetScalar("select max(bankaccountID) from bankaccount");
            if (objValue == null)
            {
                return "0001";
            }
            else
            {
                // The maximum bankaccountID is incremented and padded to four digits. For example,
                // 7 becomes "0008".
                return (Convert.ToInt64(objValue) + 1).ToString().PadLeft(4, '0');
            }
        }
        //插入
        public void insertmm(string sql)
        {
            idb.Insert(sql);
        }
        //修改
        public void updatemm(string sql)
        {
            idb.Update(sql);
        }
        //删除
        public void deletemmx(string where)
        {
            // deletemmx takes a full where clause, while deletemm takes an id list for in(...).
            string tsql = "delete * from bankaccount " + where;
            idb.Delete(tsql);
        }
        //删除
        public void deletemm(string sql)
        {
            string tsql = "delete from bankaccount where bankaccountID in(" + sql + ")";
            idb.Delete(tsql);
        }
        
    }
}
