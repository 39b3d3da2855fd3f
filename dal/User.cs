/*
 * Access to the Users table. It reads with caller fragments, checks a login by counting matches,
 * and generates four-digit ids that skip '9999'. Full user records, including a picture byte
 * array, are inserted and updated through the helper's Transaction. Each write passes a dictionary
 * with one entry, mapping the statement to its parameter array. TextParm turns null strings into
 * empty text so every parameter has a value.
 */
using System;
using System.Collections.Generic;
using DbHeapPer;
using System.Data;
using System.Data.OleDb;
namespace dal
{
    public class User
    {
        IDBHelper idb=DbHelPerFactory.GetSqlControl();
        //填充方法
        public System.Data.DataTable UserFill(string zid, string where)
        {
            // "order by bianhao" is always appended after the where text, so where must not
            // contain its own order by.
            System.Data.DataTable dt = idb.Select("select " + zid + " from Users" + " " + where + " order by bianhao");
            return dt;
        }
        public string GetName(string zid, string where)
        {
            // GetName fetches a fresh helper into the field before querying. The other methods use
            // the helper created with the instance.
            idb = DbHelPerFactory.GetSqlControl();
            object obj = idb.GetScalar("select " + zid + " from Users " + where);
            string retus = "";
            if (obj != null && obj != DBNull.Value)
                retus = obj.ToString();
            return retus;
        }
        public bool LoginOK(string where)
        {
            
            string _Hel = "select count(*) from Users";
           
            if (!string.IsNullOrEmpty(where))
            {
                // The where text is appended with no space, so it must start with one, for example
                // " where YongName='a'".
                _Hel += where;
            }
            return idb.IsExists(_Hel);
        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="_tsql"></param>
        /// <returns></returns>
        public int UpdateUser(string _tsql)
        {
            return idb.Update(_tsql);
        }
        public string autoid()  //代码存储表编号自动生成器  
        {
            string ret = "0001";  //规定从0001开始编号，序号是字符串类型的
            
            // bianhao '9999' is left out of max so it does not drive the sequence. For example, a
            // maximum of "0012" gives 13, then "0013".
            object objValue = idb.GetScalar("select max(bianhao) from Users where bianhao<>'9999'");
            if (objValue != null)
            {
                ret = (Convert.ToInt64(objValue) + 1).ToString().PadLeft(4, '0');
            }
            return ret;
        }
        /// <summary>
        /// 添加用户--
        /// </summary>
        //插入
        public bool insertus(string bianhao,string yongname, string zsname, string denglupwd, string srsp, string qqmsn, string xueli, string sssf, string xingbie, string Industries, string shoujihaoma, string qudao, string AlterDate, string vipdangqianjibie, string vipjishi, string ServerID, string Age, byte[] toux)
        {
            string tsql = "insert into Users";
            // pdadmin is written as the literal '1', not as a parameter, so every user inserted
            // here gets that value.
            tsql += "(bianhao,YongName,zsname,dengluPwd,srsp,qqmsn,xueli,sssf,xingbie,pdadmin,Industries,shoujihaoma,qudao,AlterDate,vipdangqianjibie,vipjishi,ServerID,Age,userpic)";
            tsql += " values(";
            tsql += "@bianhao,@YongName,@zsname,@dengluPwd,@srsp,@qqmsn,@xueli,@sssf,@xingbie,'1',@Industries,@shoujihaoma,@qudao,@AlterDate,@vipdangqianjibie,@vipjishi,@ServerID,@Age,@PicImg";
            tsql += ")";
            // The binary parameter is sized from toux.Length, so toux must not be null.
            OleDbParameter picParm = new OleDbParameter("@PicImg", System.Data.OleDb.OleDbType.LongVarBinary, toux.Length);
            picParm.Value = toux;
            // OleDb binds by position, so this array follows the placeholder order, ending with
            // picParm for @PicImg.
            OleDbParameter[] parm = {
                TextParm("@bianhao", bianhao), TextParm("@YongName", yongname), TextParm("@zsname", zsname),
                TextParm("@dengluPwd", denglupwd), TextParm("@srsp", srsp), TextParm("@qqmsn", qqmsn),
                TextParm("@xueli", xueli), TextParm("@sssf", sssf), TextParm("@xingbie", xingbie),
                TextParm("@Industries", Industries), TextParm("@shoujihaoma", shoujihaoma), TextParm("@qudao", qudao),
                TextParm("@AlterDate", AlterDate), TextParm("@vipdangqianjibie", vipdangqianjibie), TextParm("@vipjishi", vipjishi),
                TextParm("@ServerID", ServerID), TextParm("@Age", Age), picParm };
            Dictionary<string, object> _zhi = new Dictionary<string, object>();
            // The Transaction call receives a single entry: the statement as the key and its
            // parameters as the value.
            _zhi.Add(tsql, parm);
            return idb.Transaction(_zhi);
        }
        //插入
        public int InsertUsers(string tsql)
        {
            return idb.Insert(tsql);
        }


        //修改
        public bool updateus(string bianhao, string zsname, string denglupwd, string srsp, string qqmsn, string xueli, string sssf, string xingbie, string Industries, string shoujihaoma, string qudao, string AlterDate, string vipdangqianjibie,  string ServerID, string Age, byte[] toux)
        {
            OleDbParameter picParm = new OleDbParameter("@PicImg", System.Data.OleDb.OleDbType.LongVarBinary, toux.Length);
            picParm.Value = toux;
            // @bianhao comes last because its placeholder is in the where clause, after every set
            // placeholder.
            OleDbParameter[] parm = {
                TextParm("@zsname", zsname), TextParm("@dengluPwd", denglupwd), TextParm("@srsp", srsp),
                TextParm("@qqmsn", qqmsn), TextParm("@xueli", xueli), TextParm("@sssf", sssf),
                TextParm("@xingbie", xingbie), TextParm("@Industries", Industries), TextParm("@shoujihaoma", shoujihaoma),
                TextParm("@qudao", qudao), TextParm("@AlterDate", AlterDate), TextParm("@vipdangqianjibie", vipdangqianjibie),
                TextParm("@ServerID", ServerID), TextParm("@Age", Age), picParm, TextParm("@bianhao", bianhao) };
            string tsql = "update Users set ";
            // bianhao, YongName, vipjishi and pdadmin are not changed by an update.
            tsql = tsql + "zsname=@zsname,dengluPwd=@dengluPwd,srsp=@srsp,qqmsn=@qqmsn,xueli=@xueli,sssf=@sssf,xingbie=@xingbie,Industries=@Industries,shoujihaoma=@shoujihaoma,qudao=@qudao,AlterDate=@AlterDate,vipdangqianjibie=@vipdangqianjibie,ServerID=@ServerID,Age=@Age,userpic=@PicImg";
            tsql = tsql + " where bianhao=@bianhao";
            Dictionary<string, object> _zhi = new Dictionary<string, object>();
            _zhi.Add(tsql, parm);
            return idb.Transaction(_zhi);
        }

        private static OleDbParameter TextParm(string name, string value)
        {
            // A null value is sent as an empty string rather than as a null parameter value.
            return new OleDbParameter(name, value ?? string.Empty);
        }
       
    }
     
}
