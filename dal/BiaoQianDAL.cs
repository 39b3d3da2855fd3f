/*
 * Access to the BiaoQian table. It generates the next six-digit label id, reads a single value or
 * a table of chosen columns, and runs whole insert, update and delete statements from the caller,
 * returning the helper's integer result.
 */
using System;
using DbHeapPer;
using System.Data;

namespace dal
{
    public class BiaoQianDAL
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
       /// <summary>
       /// 获取新标签编号
       /// </summary>
       /// <returns></returns>
       public string AutoID()
       {
            object objValue = idb.GetScalar("select max(BQID) from BiaoQian");
            string _no = "";
            if (objValue != null)
            {
                _no = objValue.ToString();
            }
            // When the query gives no value, numbering starts at "000001".
            if (_no == "")
            {
                _no = "000001";
            }
            else
            {
                // The current maximum is parsed as an integer. For example, "000041" becomes 42
                // and then "000042". A value that is not numeric makes Convert.ToInt32 throw.
                int _noSum = Convert.ToInt32(_no) + 1;
                if (_noSum < 1000000)
                {
                    _no = _noSum.ToString("000000");
                }
                else
                {
                    // From 1000000 onward the number is no longer padded, so ids grow past six
                    // digits.
                    _no = _noSum.ToString();
                }
            }
            return _no;
       }

       public string Get_BiaoQian(string zid, string _where)
       {
           string _ret = "";
           object objValue = idb.GetScalar("select " + zid + " from BiaoQian " + _where);
           // The DBNull check turns a SQL NULL into an empty string rather than DBNull's text.
           if (objValue != null && objValue != DBNull.Value)
           {
               _ret = objValue.ToString();
           }
           return _ret;
       }
       public DataTable Select_BiaoQian(string zid, string _where)
       {
            DataTable dt = idb.Select("select " + zid + " from BiaoQian " + _where);
            return dt;
       }

       public int InsertBQ(string _sql)
       {
           return idb.Insert(_sql);
       }
       public int UpdateBQ(string _sql)
       {
           return idb.Update(_sql);
       }
       public int DeleteBQ(string _sql)
       {
           return idb.Delete(_sql);
       }


    }
}
