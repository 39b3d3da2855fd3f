/*
 * Manages rows in the mail table: a joined listing with Users and duankou, single-value lookups,
 * ID generation, insert, update and delete. Values for insert and update pass through SqlText
 * before being quoted. autoid supplies the next mailID, which InsertMail can then take.
 */
using System;
using System.Linq;
using System.Data;
using DbHeapPer;
namespace dal
{
    public class MailDAL
    {

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();//创建数据库操作实例

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The left joins keep mail rows that have no matching Users.bianhao or duankou.bianhaoID;
        /// the joined columns then come back null. where is appended as given and must carry its
        /// own keyword.
        /// </summary>
        public DataTable SelectEmail(string where)
        {
            DataTable dt = idb.Select("SELECT mail.*, Users.zsname, duankou.smtp, duankou.server FROM (mail LEFT JOIN Users ON mail.bianhao = Users.bianhao) LEFT JOIN duankou ON mail.smtp = duankou.bianhaoID "+where);
            return dt;
        }

        public string SelectEmail(string liename, string where)
        {
            Object bobj = idb.GetScalar("select " + liename + " from mail " + where);
            string strobj = "";
            if (bobj != null) strobj = bobj.ToString();
            return strobj;
        }

        /// <summary>
        /// The next mailID is the numeric maximum plus one, padded to at least four digits. For
        /// example, 0041 gives 0042, while 9999 gives 10000. A null scalar keeps the default 0001.
        /// </summary>
        public string autoid()
        {
            string id = "0001";
            Object bobj = idb.GetScalar("select max(mailID) from mail");
            if (bobj != null)
            {
                id = (System.Convert.ToInt64(bobj) + 1).ToString("0000");
            }
            return id;
        }
        public void InsertMail(string mailID, string bianhao, string Email, string MailName, string MailPwd, string smtp,string chushiEMail)
        {
            string sql = "insert into mail";
            sql += "(mailID,bianhao,Email,MailName,MailPwd,smtp,chushiEMail)";
            sql += " values(";
            sql += "'" + SqlText(mailID) + "','" + SqlText(bianhao) + "','" + SqlText(Email) + "','" + SqlText(MailName) + "','" + SqlText(MailPwd) + "','" + SqlText(smtp) + "','" + SqlText(chushiEMail) + "'";
            sql += ")";
            idb.Insert(sql);
        }

        public void updateMail(string mailID, string bianhao, string Email, string MailName, string MailPwd, string smtp)
        {
            // Matches the row by mailID. chushiEMail, set on insert, is not changed here.
            idb.Update("update mail set bianhao='" + SqlText(bianhao) + "',Email='" + SqlText(Email) + "',MailName='" + SqlText(MailName) + "',MailPwd='" + SqlText(MailPwd) + "',smtp='" + SqlText(smtp) + "' where mailID='" + SqlText(mailID) + "'");
        }

        /// <summary>
        /// sql is the list placed inside in( ), e.g. '0001','0002', so several rows can be removed
        /// in one statement.
        /// </summary>
        public void deleteMail(string sql)
        {
            idb.Delete("delete from mail where mailID in(" + sql + ")");
        }

    }


}
