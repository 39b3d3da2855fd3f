/*
 * Reads and writes the TiXing table and its View_TiXing and View_TiXingMX views through one
 * IDBHelper. Most methods splice caller-supplied column lists, WHERE clauses or whole SQL
 * statements into text and pass that text straight to the helper. They return its DataTable,
 * scalar or affected-row count unchanged. AutoID derives the next date-prefixed TXID from the
 * current maximum. TiXingAdd and TiXingUpdate pass a TiXing object to the helper's generic Insert
 * and Update instead of SQL text.
 */
using System;
using System.Data;
using DbHeapPer;

namespace dal
{
    public class TiXingDAL
    {
        /// <summary>
        /// Each instance gets its own helper from the factory when it is constructed, and every
        /// method in the class uses that helper.
        /// </summary>
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        public string AutoID(string _Date)
        {
            // Finds the largest TXID that begins with _Date, so the counter restarts for each new
            // date prefix.
            object obj = idb.GetScalar("select max(TXID) from TiXing where TXID like '" + _Date + "%'");
            string str = "";
            if (obj != null)
            {
                str = obj.ToString();
            }
            // No matching row, or a NULL maximum (DBNull prints as empty text), starts the day at
            // counter 0001.
            if (str == "")
            {
                str = _Date + "0001";
            }
            else 
            {
                // Everything after the first 8 characters is read as the counter, so _Date must be
                // 8 characters long. For example, 201202080007 gives 7, which becomes 8, and the
                // result is 201202080008.
                int i = Convert.ToInt32(str.Substring(8)) + 1;
                // Counters below 1000 are padded to four digits. From 1000 on the plain number is
                // already at least four digits wide.
                if (i < 1000)
                {
                    str = _Date + i.ToString("0000");
                }
                else 
                {
                    str = _Date + i.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// 获取消费提醒的一个字段
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public string Get_TiXing(string zid, string _where)
        {
            string str = "";
            object objstr = idb.GetScalar("select " + zid + " from TiXing " + _where);
            // Both null and DBNull.Value become an empty string, so a caller cannot tell a missing
            // row from a NULL column.
            if (objstr != null && objstr != DBNull.Value)
            {
                str = objstr.ToString();
            }
            return str;
        }
        /// <summary>
        /// 获取消费标签的一个字段
        /// </summary>
        /// <param name="_sql"></param>
        /// <returns></returns>
        public string Get_TiXing(string _sql)
        {
            string str = "";
            object objstr = idb.GetScalar(_sql);
            if (objstr != null && objstr != DBNull.Value)
            {
                str = objstr.ToString();
            }
            return str;
        }

        /// <summary>
        /// 查询消费标签信息（带语句）
        /// </summary>
        /// <param name="_sql"></param>
        /// <returns></returns>
        public DataTable Select_TiXing(string _sql)
        {
            return idb.Select(_sql);
        }
        /// <summary>
        /// 查询消费提醒
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public DataTable Select_TiXing(string zid, string _where)
        {
            return idb.Select("select " + zid + " from View_TiXing " + _where);
        }
        /// <summary>
        /// 查询消费提醒明细
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public DataTable Select_TiXingMX(string zid, string _where)
        {
            return idb.Select("select " + zid + " from View_TiXingMX " + _where);
        }

        /// <summary>
        /// 查询标签
        /// </summary>
        /// <returns></returns>
        public DataTable Select_BiaoQian(string _sql)
        {
            return idb.Select(_sql);
        }

        /// <summary>
        /// 添加提醒
        /// </summary>
        /// <param name="_sql"></param>
        /// <returns></returns>
        public int InsertTX(string _sql)
        {
            return idb.Insert(_sql);
        }
        /// <summary>
        /// 添加提醒【不好转换汉字的请使用此方法】
        /// </summary>
        /// <param name="tx"></param>
        /// <returns></returns>
        public int TiXingAdd(TiXing tx)
        {
            return idb.Insert<TiXing>(tx);
        }
        /// <summary>
        /// 处理提醒
        /// </summary>
        /// <param name="_sql"></param>
        /// <returns></returns>
        public int UpdateTX(string _sql)
        {
            return idb.Update(_sql);
        }
        /// <summary>
        /// 处理提醒【不好转换汉字的请使用此方法】
        /// </summary>
        /// <param name="tx"></param>
        /// <returns></returns>
        public int TiXingUpdate(TiXing tx)
        {
            return idb.Update<TiXing>(tx);
        }

        /// <summary>
        /// 删除提醒
        /// </summary>
        /// <param name="_sql"></param>
        /// <returns></returns>
        public int DeleteTX(string _sql)
        {
            return idb.Delete(_sql);
        }
    }
}
