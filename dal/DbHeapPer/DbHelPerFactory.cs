/*
 * Hands out a new OleDbHelper on each call, typed as IDBHelper.
 */
namespace DbHeapPer
{
    /// <summary>
    /// 数据库操作实例工厂
    /// </summary>
    public static class DbHelPerFactory
    {
        public static IDBHelper GetSqlControl()
        {
            return new OleDbHelper();
        }
    }
}
