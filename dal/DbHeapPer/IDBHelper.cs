/*
 * Declares the data operations that OleDbHelper implements: raw SQL calls with optional OLE DB
 * parameters, all-or-nothing batches, and Insert, Update and Delete built from a model's public
 * properties.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace DbHeapPer
{
    /// <summary>
    /// 数据库操作
    /// </summary>
    public interface IDBHelper
    {
        DataTable Select(string sql);
        /// <summary>第一行第一列；没有行或值为NULL时返回null</summary>
        object GetScalar(string sql, params OleDbParameter[] parms);
        int Insert(string sql, params OleDbParameter[] parms);
        int Update(string sql, params OleDbParameter[] parms);
        int Delete(string sql);
        /// <summary>sql为count语句，大于0时返回true</summary>
        bool IsExists(string sql);
        /// <summary>
        /// Each string runs without parameters.
        /// </summary>
        bool Transaction(List<string> sqls);
        /// <summary>键为语句，值为null或其OleDbParameter[]</summary>
        bool Transaction(Dictionary<string, object> sqls);
        int Insert<T>(T model);
        int Update<T>(T model);
        int Delete<T>(T model);
    }
}
