/*
 * Builds SQL for the GPJiaoYi, GPZQType, GuPiao, View_GPJiaoYi and JJJiaoYi tables and runs it
 * through one IDBHelper. The Fill and Get pairs share one pattern: they put AccFlag<>'Delete'
 * ahead of the caller's filter so rows flagged Delete drop out. Fill then returns a DataTable, and
 * Get returns the first cell as text or an empty string. GuPiaoAutoID and GuPiaoGLID derive the
 * next jyid and glid from the current maximum. The remaining members hand whole statements or
 * GPJiaoYi objects straight to IDBHelper.
 */
using System;
using System.Linq;
using System.Data;


using DbHeapPer;
namespace dal
{
    public class GuPiaoDal
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Makes the next jyid for a prefix. It finds the highest jyid starting with _Date and adds
        /// one to the part after the eighth character. For example, with an eight-character _Date
        /// and a current maximum ending in 000041, the suffix parses to 41, becomes 42, and is
        /// padded back to 000042.
        /// </summary>
        public string GuPiaoAutoID(string _Date)
        {
            Object obj = idb.GetScalar("select max(jyid) from GPJiaoYi where jyid like '" + SqlText(_Date) + "%'");
            string ID = "";
            if (obj != null)
            {
                ID = obj.ToString();
            }
            // A null or empty maximum means no jyid has this prefix yet, so the sequence starts at
            // 000001.
            if (ID == "")
            {
                ID = _Date + "000001";
            }
            else
            {
                // Substring(8) takes _Date to be eight characters long, and the rest of the stored
                // ID must parse as an integer.
                int t = System.Convert.ToInt32(ID.Substring(8)) + 1;
                // Below one million the counter is zero-padded to six digits. From 1000000 on it
                // is written in full, so the ID grows by one character.
                if (t < 1000000)
                {
                    ID = _Date + t.ToString("000000");
                }
                else
                {
                    ID = _Date + t.ToString();
                }
            }
            return ID;
        }

        /// <summary>
        /// Next glid across all GPJiaoYi rows, with no prefix: the maximum plus one, zero-padded to
        /// ten digits. For example, 0000000041 gives 0000000042, and an empty result gives
        /// 0000000001.
        /// </summary>
        public string GuPiaoGLID()
        {
            Object obj = idb.GetScalar("select max(glid) from GPJiaoYi");
            string ID = "";
            if (obj != null)
            {
                ID = obj.ToString();
            }
            if (ID == "")
            {
                ID = "0000000001";
            }
            else
            {
                Int64 t = System.Convert.ToInt64(ID) + 1;
                // At 1000000000 and above the value already has ten or more digits, so it is
                // written without padding.
                if (t < 1000000000)
                {
                    ID = t.ToString("0000000000");
                }
                else
                {
                    ID = t.ToString();
                }
            }
            return ID;
        }//股票

        /// <summary>
        /// The result always starts with where AccFlag&lt;&gt;'Delete'. If the filter contains the
        /// text where, every occurrence of it is replaced by a space and the rest is joined with
        /// and; for example, "where ID=1" becomes "where AccFlag&lt;&gt;'Delete' and   ID=1". A
        /// filter without where is appended directly, so it must start with and, or, order by, or
        /// be empty.
        /// </summary>
        public DataTable GuPiaoTypeFill(string zid, string where)
        {
            string wheres = "";
            if (where.Contains("where"))
            {
                wheres = "where AccFlag<>'Delete' and " + where.Replace("where", " ");
            }
            else
            {
                wheres = "where AccFlag<>'Delete' " + where;
            }
            return  idb.Select("select " + zid + " from GPZQType " + wheres);
        }

        /// <summary>
        /// Uses the same filter handling as GuPiaoTypeFill but returns only the first cell as text,
        /// or an empty string when the scalar is null.
        /// </summary>
        public string Fun_GetGuPiaoType(string zid, string where)
        {
            string strtype = "";
            string gpwhere = "";
            if (where.Contains("where"))
            {
                gpwhere = "where AccFlag<>'Delete' and " + where.Replace("where", " ");
            }
            else
            {
                gpwhere = "where AccFlag<>'Delete' " + where;
            }
            Object bmstr = idb.GetScalar("select " + zid + " from GPZQType " + gpwhere);
            if (bmstr != null)
            {
                strtype = bmstr.ToString();
            }
            return strtype;
        }

        /// <summary>
        /// Reports whether account _ID appears in any GPJiaoYi or JJJiaoYi row not flagged Delete.
        /// Each side counts its rows, and the outer query sums the two counts. Because union drops
        /// duplicate rows, equal counts such as 2 and 2 sum to 2, which still gives true. Two zero
        /// counts give 0 and false.
        /// </summary>
        public bool Fun_ZhanYong(string _ID)
        {
            string stringgp = "select count(*) as hs from GPJiaoYi where account='" + SqlText(_ID) + "' and AccFlag<>'Delete'";
            string stringjj = "select count(*) as hs from JJJiaoYi where account='" + SqlText(_ID) + "' and AccFlag<>'Delete'";
            Object obj = idb.GetScalar("select sum(hs) from (" + stringgp + " union " + stringjj + ") as GPJiaoYi");
            return System.Convert.ToInt32(obj) > 0;
        }


        /// <summary>
        /// Reads GuPiao with the same AccFlag filter and where handling as GuPiaoTypeFill.
        /// </summary>
        public DataTable Fun_GuPiaoFill(string zid, string where)
        {
            string wheres = "";
            if (where.Contains("where"))
            {
                wheres = "where AccFlag<>'Delete' and " + where.Replace("where", " ");
            }
            else
            {
                wheres = "where AccFlag<>'Delete' " + where;
            }
            return  idb.Select("select " + zid + " from GuPiao " + wheres);
        }

        /// <summary>
        /// Returns the first GuPiao cell as text after the shared AccFlag filtering, or an empty
        /// string.
        /// </summary>
        public string Fun_GetGuPiao(string zid, string where)
        {
            string strtype = "";
            string gpwhere = "";
            if (where.Contains("where"))
            {
                gpwhere = "where AccFlag<>'Delete' and " + where.Replace("where", " ");
            }
            else
            {
                gpwhere = "where AccFlag<>'Delete' " + where;
            }
            Object bmstr = idb.GetScalar("select " + zid + " from GuPiao " + gpwhere);
            if (bmstr != null)
            {
                strtype = bmstr.ToString();
            }
            return strtype;
        }


        /// <summary>
        /// Reads View_GPJiaoYi with the AccFlag filter. The overload below takes a complete
        /// statement and adds no AccFlag condition.
        /// </summary>
        public DataTable Fun_GPJiaoYiFill(string zid, string where)
        {
            string wheres = "";
            if (where.Contains("where"))
            {
                wheres = "where AccFlag<>'Delete' and " + where.Replace("where", " ");
            }
            else
            {
                wheres = "where AccFlag<>'Delete' " + where;
            }
            return  idb.Select("select " + zid + " from View_GPJiaoYi " + wheres);
        }

        public DataTable Fun_GPJiaoYiFill(string _sql)
        {
            return idb.Select(_sql);
        }

        /// <summary>
        /// Returns the first View_GPJiaoYi cell as text, or an empty string when the scalar is
        /// null.
        /// </summary>
        public string Fun_GetGPJiaoYi(string zid, string where)
        {
            string strs = "";
            string gpwhere = "";
            if (where.Contains("where"))
            {
                gpwhere = "where AccFlag<>'Delete' and " + where.Replace("where", " ");
            }
            else
            {
                gpwhere = "where AccFlag<>'Delete' " + where;
            }
            Object bmstr = idb.GetScalar("select " + zid + " from View_GPJiaoYi " + gpwhere);
            if (bmstr != null)
            {
                strs = bmstr.ToString();
            }
            return strs;
        }

        /// <summary>
        /// The object overloads pass the GPJiaoYi instance to IDBHelper's generic Insert, Update
        /// and Delete and return their int result. The string overloads run the given statement as
        /// written.
        /// </summary>
        public int Fun_GuPiaoJiaoYiInsert(GPJiaoYi _Gup)
        {
            return idb.Insert<GPJiaoYi>(_Gup);
        }

        public int Fun_GuPiaoJiaoYiUpdate(GPJiaoYi _Gup)
        {
            return idb.Update<GPJiaoYi>(_Gup);
        }

        public int Fun_GuPiaoJiaoYiUpdate(string _sql)
        {
            return idb.Update(_sql);
        }

        public int Fun_GuPiaoJiaoYiDelete(GPJiaoYi _Gup)
        {
            return idb.Delete<GPJiaoYi>(_Gup);
        }

        public int Fun_GuPiaoJiaoYiDelete(string _sql)
        {
            return idb.Delete(_sql);
        }


        /// <summary>
        /// Pass-throughs where the caller supplies the full statement. SelectGet returns the first
        /// cell as text, or an empty string when the scalar is null.
        /// </summary>
        public DataTable Select(string _sql)
        {
            return idb.Select(_sql);
        }

        public string SelectGet(string _sql)
        {
            string bms = "";
            Object bmstr = idb.GetScalar(_sql);
            if (bmstr != null)
            {
                bms = bmstr.ToString();
            }
            return bms;
        }

        public int Insert(string _sql)
        {
            return idb.Insert(_sql);
        }

        public int Update(string _sql)
        {
            return idb.Update(_sql);
        }
    }
}
