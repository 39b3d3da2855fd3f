/*
 * Carries one transfer entry from ZChuACCID to ZRuAccID as settable properties with private
 * backing fields and no logic. The amount is a decimal and the date a DateTime. The attachment
 * FuJian and the note SM are text, and picture data is held as an OleDbParameter array, as in
 * Model_Income.
 */
using System;
using System.Data.OleDb;

namespace dal
{
    public class Model_ZCQ
    {
        /// <summary>
        /// ID and glID are separate strings, and nothing here ties one to the other.
        /// </summary>
        private string _ID;

        /// <summary>
        /// ID号
        /// </summary>
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _glID;
        /// <summary>
        /// ID号外用编号
        /// </summary>
        public string glID
        {
            get { return _glID; }
            set { _glID = value; }
        }

        /// <summary>
        /// A value type, so it reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _incomedate;
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime incomedate
        {
            get { return _incomedate; }
            set { _incomedate = value; }
        }

        /// <summary>
        /// Nothing in this class checks that the outgoing and incoming accounts differ or exist.
        /// </summary>
        private string _ZChuACCID;
        /// <summary>
        /// 转出账户
        /// </summary>
        public string ZChuACCID
        {
            get { return _ZChuACCID; }
            set { _ZChuACCID = value; }
        }

        private string _ZRuAccID;
        /// <summary>
        /// 转入账户
        /// </summary>
        public string ZRuAccID
        {
            get { return _ZRuAccID; }
            set { _ZRuAccID = value; }
        }
       
        /// <summary>
        /// A single amount, unlike Model_Income's separate income and expense values. Its sign is
        /// not restricted here.
        /// </summary>
        private decimal _ZCQMoney;
        /// <summary>
        /// 金额
        /// </summary>
        public decimal ZCQMoney
        {
            get { return _ZCQMoney; }
            set { _ZCQMoney = value; }
        }
        
        /// <summary>
        /// Plain text; any link to stored files is not handled in this class.
        /// </summary>
        private string _FuJian;
        /// <summary>
        /// 附件
        /// </summary>
        public string FuJian
        {
            get { return _FuJian; }
            set { _FuJian = value; }
        }

        private string _SM;
        /// <summary>
        /// 说明
        /// </summary>
        public string SM
        {
            get { return _SM; }
            set { _SM = value; }
        }

        /// <summary>
        /// Null until assigned, so readers should check before binding it to a command.
        /// </summary>
        private OleDbParameter[] _img;
        /// <summary>
        /// 证件图片
        /// </summary>
        public OleDbParameter[] img
        {
            get { return _img; }
            set { _img = value; }
        }
       
        /// <summary>
        /// xmid, chengyuan and shangjia are text keys or names with no validation, null until set.
        /// </summary>
        private string _xmid;
        /// <summary>
        /// 项目
        /// </summary>
        public string xmid
        {
            get { return _xmid; }
            set { _xmid = value; }
        }

        private string _chengyuan;
        /// <summary>
        /// 成员
        /// </summary>
        public string chengyuan
        {
            get { return _chengyuan; }
            set { _chengyuan = value; }
        }

        private string _shangjia;
        /// <summary>
        /// 商家
        /// </summary>
        public string shangjia
        {
            get { return _shangjia; }
            set { _shangjia = value; }
        }
    }
}
