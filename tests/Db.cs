using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A fresh data folder holding the shipped schema script; the dal makes the database from it.</summary>
    public static class Db
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "finance-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "finance.sql"), Path.Combine(dir, "finance.sql"));
            dal.DebugFoldClass.Debugfole = dir;
            return dir;
        }

        /// <summary>An OleDbParameter[] of the dal's own OleDb, as the models' img holds.</summary>
        public static object Parms(string name, object value)
        {
            Type type = typeof(dal.Model_Income).GetProperty("img").PropertyType;
            Array parms = Array.CreateInstance(type.GetElementType(), 1);
            parms.SetValue(Activator.CreateInstance(type.GetElementType(), name, value), 0);
            return parms;
        }
    }
}
