/*
 * Works on the shouzhitype table, whose typeID values encode a hierarchy through their length and
 * prefix. SZtype and AssetsSZType load matching rows ordered by typeID and fold them into a
 * two-level WinForms TreeNode tree. autoid derives the next typeID for a prefix and length. Other
 * members read values or tables with the AccFlag filter, or run caller-built statements. TypeAdd
 * hands a batch to IDBHelper.Transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using DbHeapPer;
namespace dal
{
    public class shouzhitype
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        /// <summary>
        /// zhi is spliced right after an opening quote, so it must supply its own pattern and
        /// closing quote, e.g. 01%'. The text before the first % becomes the root prefix. The first
        /// row becomes the root node, and later rows are attached beneath it in typeID order.
        /// </summary>
        public TreeNode SZtype(string zhi, bool mokuai)
        {
            DataTable dt = idb.Select("select * from shouzhitype where typeID like '" + zhi + " and (AccFlag<>'Delete' or AccFlag is null) order by typeID");
            string typeid = zhi.Split('%')[0];
            TreeNode task = new TreeNode();
            // Rows[0] is read without a count check, so at least one row must match.
            task.Tag = dt.Rows[0]["typeID"].ToString();
            task.Text = dt.Rows[0][1].ToString();
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                TreeNode childTask = new TreeNode();
                // Rows whose first column is "0" are skipped.
                if (dt.Rows[i][0].ToString() == "0")
                {
                    continue;
                }
                childTask.Tag = dt.Rows[i][0].ToString();
                childTask.Text = dt.Rows[i][1].ToString();
                // If the root prefix is shorter than three characters, a tag longer than three
                // goes under an existing child whose numeric tag equals its first two or first
                // three digits. For example, tag 0105 compares 1 and 10 against child tags, so it
                // lands under child 01. A tag that matches no child is not added. All other rows
                // become direct children of the root.
                if (childTask.Tag.ToString().Length > 3 && typeid.Length < 3)
                {
                    for (int j = 0; j < task.Nodes.Count; j++)
                    {
                        if (System.Convert.ToInt32(task.Nodes[j].Tag) == System.Convert.ToInt32(childTask.Tag.ToString().Substring(0, 2)) || System.Convert.ToInt32(task.Nodes[j].Tag) == System.Convert.ToInt32(childTask.Tag.ToString().Substring(0, 3)))
                        {
                            task.Nodes[j].Nodes.Add(childTask);
                        }
                    }
                }
                else
                {
                    task.Nodes.Add(childTask);
                }
            }
            return task;
        }
        /// <summary>
        /// Builds the tree the same way as SZtype, but where is inserted before order by, so it
        /// must start with and or or, or be empty.
        /// </summary>
        public TreeNode AssetsSZType(string zhi,string where)
        {
            DataTable dt = idb.Select("select * from shouzhitype where typeID like '" + zhi + " and (AccFlag<>'Delete' or AccFlag is null) "+where+" order by typeID");
            string typeid = zhi.Split('%')[0];
            TreeNode task = new TreeNode();
            task.Tag = dt.Rows[0]["typeID"].ToString();
            task.Text = dt.Rows[0][1].ToString();
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                TreeNode childTask = new TreeNode();
                if (dt.Rows[i][0].ToString() == "0")
                {
                    continue;
                }
                childTask.Tag = dt.Rows[i][0].ToString();
                childTask.Text = dt.Rows[i][1].ToString();
                if (childTask.Tag.ToString().Length > 3 && typeid.Length < 3)
                {
                    for (int j = 0; j < task.Nodes.Count; j++)
                    {
                        if (System.Convert.ToInt32(task.Nodes[j].Tag) == System.Convert.ToInt32(childTask.Tag.ToString().Substring(0, 2)) || System.Convert.ToInt32(task.Nodes[j].Tag) == System.Convert.ToInt32(childTask.Tag.ToString().Substring(0, 3)))
                        {
                            task.Nodes[j].Nodes.Add(childTask);
                        }
                    }
                }
                else
                {
                    task.Nodes.Add(childTask);
                }
            }
            return task;
        }
        /// <summary>
        /// zhi continues the condition and sits before order by, so it must start with and or or,
        /// or be empty.
        /// </summary>
        public DataTable GetSZtype(string zhi)
        {
            return  idb.Select("select * from shouzhitype where (AccFlag<>'Delete' or AccFlag is null) " + zhi + " order by typeID");
        }
        /// <summary>
        /// Always prefixes the caller's where with the AccFlag condition, so where must start with
        /// and or or, or be empty.
        /// </summary>
        public string SZName(string zid, string where)
        {
            string tyw = "where (AccFlag<>'Delete' or AccFlag is null) " + where;
            string szname = "";
            Object bmstr = idb.GetScalar("select " + zid + " from shouzhitype " + tyw);
            if (bmstr != null)
            {
                szname = bmstr.ToString();
            }
            return szname;
        }


        public DataTable selectdtsz(string zid, string where)
        {
            string tyw = "where (AccFlag<>'Delete' or AccFlag is null) " + where;
            return  idb.Select("select " + zid + " from shouzhitype "+tyw+" order by typeID");
        }
        /// <summary>
        /// Next typeID under prefix id with total length len: the highest matching typeID plus one,
        /// left-padded with zeros to len. For example, id 01, len 4 and maximum 0107 give 108 and
        /// then 0108. The padding restores the leading zeros that ToInt32 drops.
        /// </summary>
        public string autoid(string id, int len)
        {
            string ids = "";
            Object bmstr = idb.GetScalar("select max(typeID) from shouzhitype where typeID like'" + (id == null ? null : id.Replace("'", "''")) + "%' and len(typeID)=" + len);
            if (bmstr != null)
            {

                ids = (System.Convert.ToInt32(bmstr.ToString()) + 1).ToString().PadLeft(len, '0');

            }
            else
            {
                // With a null scalar, the first ID is id followed by 1 padded to the remaining
                // length, e.g. id 01 and len 4 give 01 + 01 = 0101.
                ids = id + "1".PadLeft(len - id.Length, '0');
            }
            return ids;
        }
        /// <summary>
        /// Reads from a derived table of types used by some income row that is not flagged Delete.
        /// When bl is true, types referenced by budget rows not flagged Delete are added. Because
        /// and binds before or, a budget-referenced type is included whatever its own AccFlag.
        /// where applies to the derived table and must carry its own keyword.
        /// </summary>
        public string selectsz(string liename, string where,bool bl)
        {
            string _bl = "";
            if (bl)
            {
                _bl = "or typeID in(select shouzhitype from budget where (budget.AccFlag<>'Delete' or budget.AccFlag is null))";
            }
            Object obj = idb.GetScalar("Select " + liename + " from (Select * from shouzhitype where (shouzhitype.AccFlag<>'Delete' or shouzhitype.AccFlag is null) and typeID in(select typeID from income where (income.AccFlag<>'Delete' or income.AccFlag is null)) "+_bl+") " + where);
            string str = "";
            if (obj != null) str = obj.ToString();
            return str;
        }
        public int insertsz(string _sql)
        {
           return  idb.Insert(_sql);
        }
        /// <summary>
        /// The int from Update is discarded here, unlike in UpdateWeiHu.
        /// </summary>
        public void updatesz(string _sql)
        {
            idb.Update(_sql);
        }
        public int UpdateWeiHu(string tsql)
        {
            return idb.Update(tsql);
        }
        /// <summary>
        /// Runs the given statement through idb.Update and returns its int result, so the caller
        /// decides what the statement does.
        /// </summary>
        public int deletesz(string sql)
        {
            return idb.Update(sql);
        }

        /// <summary>
        /// Unlike SZName and selectdtsz, this adds no AccFlag filter, so rows flagged Delete are
        /// included.
        /// </summary>
        public string TongBuTypeGet(string zid, string where)
        {
            string str = "";
            Object bmstr = idb.GetScalar("select " + zid + " from shouzhitype " + where);
            if (bmstr != null)
            {
                str = bmstr.ToString();
            }
            return str;
        }
        public DataTable TongBuTypeFill(string zid, string where)
        {
            return idb.Select("select " + zid + " from shouzhitype " + where);
        }

        /// <summary>
        /// Passes the dictionary to IDBHelper.Transaction and returns its bool result; how keys and
        /// values become statements is decided there.
        /// </summary>
        public bool TypeAdd(Dictionary<string, object> _zhi)
        {
            return idb.Transaction(_zhi);
        }
        
    }

}
