/*
 * Data access for the BBSelectFA table. It reads rows or a single value using SQL fragments from
 * the caller, inserts and updates rows through OleDb parameters, and deletes rows by a list of
 * ids. Every method builds its statement and passes it to the one IDBHelper that the instance gets
 * from DbHelPerFactory.GetSqlControl.
 */
using DbHeapPer;
using System.Data;
using System.Data.OleDb;
namespace dal
{
    public class BBSelectFA
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        //填充方法
        public System.Data.DataTable selectdtsz(string where)
        {
            // The where text is appended right after the table name, so it must carry its own
            // "where" keyword, for example "where BSFtype='1'". Pass an empty string to get every
            // row.
            System.Data.DataTable dt = idb.Select("select * from BBSelectFA " + where);
            return dt;
        }
        //返回select语句的第一行第一列的值
        public string selectsz(string liename, string where)
        {
            // liename is a column expression, and only the first column of the first row is
            // returned. A null result becomes an empty string.
            object obj = idb.GetScalar("select " + liename + " from BBSelectFA " + where);
            string retus = "";
            if (obj != null) retus = obj.ToString();
            return retus;
        }
        //插入
        public void insertfa(string BSFname, string BSFstartdate, string BSFstopdate, string BSFtype, string BSFaccount, string BSBMSX, string BSASFettle,string BBname)
        {
            // BBname is written only here. updatefa has no BBname column, so an edit never changes
            // it.
            string tsql = "insert into BBSelectFA(BSFname,BSFstartdate,BSFstopdate,BSFtype,BSFaccount,BSBMSX,BSASFettle,BBname) values(@BSFname,@BSFstartdate,@BSFstopdate,@BSFtype,@BSFaccount,@BSBMSX,@BSASFettle,@BBname)";
            // OleDb binds parameters by position rather than by name, so this argument order must
            // match the placeholder order in the statement.
            idb.Insert(tsql, new OleDbParameter("@BSFname", BSFname), new OleDbParameter("@BSFstartdate", BSFstartdate), new OleDbParameter("@BSFstopdate", BSFstopdate), new OleDbParameter("@BSFtype", BSFtype),
                new OleDbParameter("@BSFaccount", BSFaccount), new OleDbParameter("@BSBMSX", BSBMSX), new OleDbParameter("@BSASFettle", BSASFettle), new OleDbParameter("@BBname", BBname));
        }
        //修改
        public void updatefa(string BSFname, string BSFstartdate, string BSFstopdate, string BSFtype, string BSFaccount, string BSBMSX, string BSASFettle, string BSFid)
        {
            string tsql = "update BBSelectFA set BSFname=@BSFname,BSFstartdate=@BSFstartdate,BSFstopdate=@BSFstopdate,BSFtype=@BSFtype,BSFaccount=@BSFaccount,BSBMSX=@BSBMSX,BSASFettle=@BSASFettle where BSFid=@BSFid";
            // @BSFid comes last because its placeholder is the last one in the statement, after
            // the set list.
            idb.Update(tsql, new OleDbParameter("@BSFname", BSFname), new OleDbParameter("@BSFstartdate", BSFstartdate), new OleDbParameter("@BSFstopdate", BSFstopdate), new OleDbParameter("@BSFtype", BSFtype),
                new OleDbParameter("@BSFaccount", BSFaccount), new OleDbParameter("@BSBMSX", BSBMSX), new OleDbParameter("@BSASFettle", BSASFettle), new OleDbParameter("@BSFid", BSFid));
        }
        //删除
        public void deletesz(string sql)
        {
            // sql is inserted inside in(...) as a comma-separated id list. For example, "3,5"
            // deletes the rows whose BSFid is 3 or 5.
            string tsql = "delete from BBSelectFA where BSFid in(" + sql + ")";
            idb.Delete(tsql);
        }
        
    }
}
