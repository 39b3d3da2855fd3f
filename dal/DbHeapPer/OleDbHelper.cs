/*
 * Runs SQL against finance.mdb in FileFold.XmlPath. Each call opens a fresh connection and closes
 * it on return, so no connection or transaction outlives a call. Insert, Update and Delete all go
 * through Execute, and both Transaction overloads feed RunTransaction. The generic methods build
 * SQL from T's public properties: the table is named after the type, each property is a column,
 * and the first property marked PrimaryKey picks the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DbHeapPer
{
    /// <summary>
    /// Access数据库操作：数据文件在FileFold.XmlPath文件夹中
    /// </summary>
    public class OleDbHelper : IDBHelper
    {
        public const string DataFileName = "finance.mdb";

        private static OleDbConnection Open()
        {
            // FileFold.XmlPath must be set before any call, because Path.Combine throws on a null
            // folder.
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(FileFold.XmlPath, DataFileName));
            conn.Open();
            return conn;
        }

        public DataTable Select(string sql)
        {
            using (OleDbConnection conn = Open())
            {
                DataTable dt = new DataTable();
                new OleDbDataAdapter(new OleDbCommand(sql, conn)).Fill(dt);
                return dt;
            }
        }

        public object GetScalar(string sql, params OleDbParameter[] parms)
        {
            using (OleDbConnection conn = Open())
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddRange(parms);
                object obj = cmd.ExecuteScalar();
                // A NULL value comes back as DBNull and is mapped to null here; a query with no
                // rows also yields null, so callers see both cases alike.
                return obj == DBNull.Value ? null : obj;
            }
        }

        private int Execute(string sql, OleDbParameter[] parms)
        {
            using (OleDbConnection conn = Open())
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                // Delete passes null explicitly, while the params methods called with no
                // parameters pass an empty array.
                if (parms != null)
                {
                    cmd.Parameters.AddRange(parms);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        public int Insert(string sql, params OleDbParameter[] parms)
        {
            return Execute(sql, parms);
        }

        public int Update(string sql, params OleDbParameter[] parms)
        {
            return Execute(sql, parms);
        }

        public int Delete(string sql)
        {
            return Execute(sql, null);
        }

        public bool IsExists(string sql)
        {
            // Convert.ToInt32(null) is 0, so an empty result reads as false, while a count of 3
            // gives true.
            return Convert.ToInt32(GetScalar(sql)) > 0;
        }

        public bool Transaction(List<string> sqls)
        {
            // Each plain statement is paired with a null value, which RunTransaction reads as no
            // parameters.
            return RunTransaction(sqls.Select(sql => new KeyValuePair<string, object>(sql, null)));
        }

        public bool Transaction(Dictionary<string, object> sqls)
        {
            return RunTransaction(sqls);
        }

        /// <summary>语句依次在一个事务中执行：全部成功则提交，否则回滚并返回false</summary>
        private static bool RunTransaction(IEnumerable<KeyValuePair<string, object>> sqls)
        {
            using (OleDbConnection conn = Open())
            {
                OleDbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (KeyValuePair<string, object> item in sqls)
                    {
                        OleDbCommand cmd = new OleDbCommand(item.Key, conn, tran);
                        if (item.Value != null)
                        {
                            // A non-null value must be an OleDbParameter[]. Any other type fails
                            // this cast inside the try and rolls back the whole batch.
                            cmd.Parameters.AddRange((OleDbParameter[])item.Value);
                        }
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                    return true;
                }
                catch
                {
                    // Any failure undoes every statement already run. The exception is dropped,
                    // and the caller only gets false.
                    tran.Rollback();
                    return false;
                }
            }
        }

        private static PropertyInfo[] Columns<T>(out PropertyInfo key)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            // First throws InvalidOperationException when T has no property marked PrimaryKey, so
            // every model passed to the generic methods needs one.
            key = props.First(p => p.IsDefined(typeof(TbColAttribute.PrimaryKey), true));
            return props;
        }

        private static OleDbParameter Parm(PropertyInfo prop, object model)
        {
            // A null property value is sent as DBNull, so the column gets NULL.
            return new OleDbParameter("@" + prop.Name, prop.GetValue(model, null) ?? DBNull.Value);
        }

        public int Insert<T>(T model)
        {
            PropertyInfo key;
            PropertyInfo[] props = Columns<T>(out key);
            // For a type Item with properties Id and Name this builds "insert into Item(Id,Name)
            // values(@Id,@Name)"; the key column is inserted as well.
            string sql = "insert into " + typeof(T).Name + "(" + string.Join(",", props.Select(p => p.Name)) + ") values("
                + string.Join(",", props.Select(p => "@" + p.Name)) + ")";
            return Execute(sql, props.Select(p => Parm(p, model)).ToArray());
        }

        public int Update<T>(T model)
        {
            PropertyInfo key;
            PropertyInfo[] props = Columns<T>(out key);
            PropertyInfo[] values = props.Where(p => p != key).ToArray();
            string sql = "update " + typeof(T).Name + " set " + string.Join(",", values.Select(p => p.Name + "=@" + p.Name))
                + " where " + key.Name + "=@" + key.Name;
            // The key is left out of the set list and bound last, matching its place in the where
            // clause. OLE DB binds parameters by position, not by name, so this order matters.
            return Execute(sql, values.Concat(new[] { key }).Select(p => Parm(p, model)).ToArray());
        }

        public int Delete<T>(T model)
        {
            PropertyInfo key;
            Columns<T>(out key);
            // Only the key is read from the model. A key that matches no row deletes nothing and
            // returns 0.
            return Execute("delete from " + typeof(T).Name + " where " + key.Name + "=@" + key.Name, new[] { Parm(key, model) });
        }
    }
}
