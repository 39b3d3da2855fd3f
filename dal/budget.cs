/*
 * Reads and writes budget data through one IDBHelper. Queries on View_Budget put AccFlag<>'Delete'
 * in front of the caller's condition. A monthly summary compares budgets with booked income and
 * expense per type in one statement. Insert, Delete and the list transaction pass caller SQL
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DbHeapPer;

namespace dal
{
    public class budget
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 插入预算【事务】
        /// </summary>
        /// <param name="_zhi"></param>
        /// <returns></returns>
        public bool BudgetTran(List<string> _zhi)
        {
            return idb.Transaction(_zhi);
        }

        /// <summary>
        /// 查询预算
        /// </summary>
        /// <param name="zid"></param>
        /// <returns></returns>
        public DataTable ChaXunBudget(string zid,string where)
        {
            // The caller's where follows the fixed filter, so it must be empty or begin with and.
            string str = "where AccFlag<>'Delete' " + where;
            string strcx = "select " + zid + " from View_Budget "+str;
            DataTable dt = idb.Select(strcx);
            return dt;
        }

        /// <summary>
        /// 累计支出及累计预算条数取得
        /// </summary>
        /// <param name="where">年月，如 2012-02</param>
        /// <returns></returns>
        public DataTable GetAllBudget(string where)
        {
            // Returns one row per shouzhitype type that is not flagged Delete and is not in the
            // excluded typeID list, ordered by typeID. budgetMoney sums View_Budget amounts whose
            // budgetdate equals where exactly. SZMoney sums SR plus ZC from VIEW_IncomeLHCX_RMB
            // where incomedate formatted as yyyy-MM equals where, so where must be like 2012-02.
            // The typeID match uses like with a prefix, so type 101 also counts rows of 10105. IIF
            // and Format$ are Access SQL functions, and IIF turns a NULL total into 0.00.
            string strcx = "SELECT sztype.typeID, sztype.typeName, "+
                           "(select IIF(sum(View_Budget.budgetMoney) is null,0.00,sum(View_Budget.budgetMoney)) from View_Budget where View_Budget.shouzhitype = sztype.typeID and " +
                           "View_Budget.AccFlag<>'Delete' and View_Budget.budgetdate='"+ where +"') AS budgetMoney, "+
                           "(select IIF(sum(VIEW_IncomeLHCX_RMB.SR)+sum(VIEW_IncomeLHCX_RMB.ZC) is null,0.00,sum(VIEW_IncomeLHCX_RMB.SR)+sum(VIEW_IncomeLHCX_RMB.ZC)) from VIEW_IncomeLHCX_RMB where "+
                           "VIEW_IncomeLHCX_RMB.AccFlag<>'Delete' and VIEW_IncomeLHCX_RMB.typeID like sztype.typeID+'%' and VIEW_IncomeLHCX_RMB.kongzhi='0' and "+
                           "Format$(VIEW_IncomeLHCX_RMB.incomedate,'yyyy-MM')='"+ where +"') AS SZMoney "+
                           "FROM shouzhitype as sztype where sztype.AccFlag<>'Delete' and sztype.typeID<>'205' and sztype.typeID<>'206' and sztype.typeID<>'207' and sztype.typeID<>'112' and " +
                           "sztype.typeID<>'113' and sztype.typeID<>'114' GROUP BY sztype.typeID, sztype.typeName order by sztype.typeID";
            DataTable dt = idb.Select(strcx);
            return dt;
        }

        /// <summary>
        /// 查询预算
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public string BudgetGet(string zid,string where)
        {
            string str = "where AccFlag<>'Delete' " + where;
            string strmoney = "";
            // NULL and a missing row both give an empty string.
            object objstr = idb.GetScalar("select " + zid + " from View_Budget " + str);
            if(objstr != null && objstr != DBNull.Value)
            {
                strmoney = objstr.ToString();
            }
            return strmoney;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="delete"></param>
        /// <returns></returns>
        public int Delete(string delete)
        {
            return idb.Delete(delete);
        }

        /// <summary>
        /// 添加预算
        /// </summary>
        /// <param name="_strTsql"></param>
        /// <returns></returns>
        public int Insert(string _strTsql)
        {
            return idb.Insert(_strTsql);
        }
    }
}
