// Stand-in for System.Data.OleDb and the Access (Jet) engine behind it, which Mono does not have.
// Only the members that the project calls. The work is handed on to SQLite (Mono.Data.Sqlite):
// the Data Source file is an SQLite file, made from the schema script beside it (same name,
// ".sql") when it is missing, and the Jet syntax that the dal's SQL uses is turned into SQLite's.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        LongVarBinary = 205,
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>
        /// The stub keeps only the name; the real OleDbParameter also stores dataType and size as
        /// OleDbType and Size.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType, int size)
        {
            ParameterName = name;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            Match source = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
            DataSource = source.Groups[1].Value.Trim();
            Inner = new SqliteConnection("Data Source=" + DataSource);
        }

        public string DataSource { get; private set; }

        public void Open()
        {
            // The stub creates a missing database file here and fills it from the .sql script
            // beside it; the Jet provider opens only an existing file.
            bool create = !File.Exists(DataSource);
            Inner.Open();
            if (create)
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(DataSource, ".sql")), Inner))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction());
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    public sealed class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;
        private readonly OleDbTransaction transaction;

        public OleDbCommand(string commandText, OleDbConnection connection) : this(commandText, connection, null)
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
        {
            this.commandText = commandText;
            this.connection = connection;
            this.transaction = transaction;
            Parameters = new List<OleDbParameter>();
        }

        public List<OleDbParameter> Parameters { get; private set; }

        internal SqliteCommand ToSqlite()
        {
            // The stub rewrites the text with JetToSqlite and binds parameters by name.
            // OleDbCommand passes the text on unchanged and binds parameters by position.
            SqliteCommand cmd = new SqliteCommand(JetToSqlite(commandText), connection.Inner);
            if (transaction != null)
            {
                cmd.Transaction = transaction.Inner;
            }
            foreach (OleDbParameter parm in Parameters)
            {
                cmd.Parameters.Add(new SqliteParameter(parm.ParameterName, parm.Value));
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Jet's "delete * from", Format$(d,'yyyy-MM'), len(...) and "+" before a text literal
        /// become SQLite's; text literals themselves are left as they are.
        /// </summary>
        internal static string JetToSqlite(string sql)
        {
            List<string> literals = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });
            s = Regex.Replace(s, @"\bdelete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\blen\s*\(", "length(", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\+(\s*\u0001)", "||$1");
            s = Regex.Replace(s, @"\bFormat\$\(([^,]+),\s*\u0001(\d+)\u0002\s*\)", m =>
            {
                string mask = literals[int.Parse(m.Groups[2].Value)].Replace("yyyy", "%Y").Replace("MM", "%m").Replace("dd", "%d");
                return "strftime(" + mask + "," + m.Groups[1].Value + ")";
            }, RegexOptions.IgnoreCase);
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand cmd = command.ToSqlite())
            {
                return new SqliteDataAdapter(cmd).Fill(dataTable);
            }
        }
    }
}
