/*
 * Access to the Payment table. It computes the next six-digit id, reads a table or a single value
 * from caller fragments, and runs whole insert and update statements.
 */
using System;
using System.Data;
using DbHeapPer;
namespace dal
{
    public class PaymentDal
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        /// <summary>
        /// 自动生成编号 
        /// </summary>
        /// <returns></returns>
        public string AutoID()
        {
            string Autoid = "";
            object obj = idb.GetScalar("select max(paymentID) from Payment");
            // A null result starts numbering at "000001".
            if (obj == null)
            {
                Autoid = "000001";
            }
            else
            {
                // The maximum is converted to an integer and incremented. For example, 41 becomes
                // "000042". The "000000" format pads to six digits and keeps longer numbers whole.
                Autoid= (Convert.ToInt32(obj)+1).ToString("000000");
            }
            return Autoid;
            
        }
        //填充方法
        public System.Data.DataTable SelectPayment(string zid, string _where)
        {
            System.Data.DataTable dt = idb.Select("select " + zid + " from Payment " + _where);
            return dt;
        }
        public string GetPayment(string zid, string _where)
        {
            string payment = "";
            object obj = idb.GetScalar("select " + zid + " from Payment " + _where);
            // A null scalar gives an empty string. The where text must include "where".
            if (obj != null)
            {
                payment = obj.ToString();
            }
            return payment;
        }
        public int AddPayment(string tsql)
        {
            return idb.Insert(tsql);
        }
        public int UpdatePayment(string tsql)
        {
            return idb.Update(tsql);
        }
    }
}
