/*
 * Holds one debt record as plain get/set properties over private backing fields, with no checks or
 * logic of its own. ID carries the PrimaryKey attribute from TbColAttribute, and the other
 * properties are plain values. Alongside strings it carries a DateTime, a decimal amount and an
 * OleDbParameter array in img, so a caller can pass ready-made command parameters together with
 * the row values.
 */
using System;
using System.Data.OleDb;

namespace dal
{
    public class Model_Debt
    {
        private String _ID;
        /// <summary>
        /// ID is the only property in this class that carries this attribute.
        /// </summary>
        [TbColAttribute.PrimaryKey]
        public String ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private String _glID;
        public String glID
        {
            get { return _glID; }
            set { _glID = value; }
        }
        private DateTime _incomedate;
        public DateTime incomedate
        {
            get { return _incomedate; }
            set { _incomedate = value; }
        }
        private String _account;
        public String account
        {
            get { return _account; }
            set { _account = value; }
        }
        /// <summary>
        /// A decimal keeps base-10 amounts exact, so values such as 0.10 add up without binary
        /// rounding.
        /// </summary>
        private decimal _Money;
        public decimal Money
        {
            get { return _Money; }
            set { _Money = value; }
        }
        private String _ywlx;
        public String ywlx
        {
            get { return _ywlx; }
            set { _ywlx = value; }
        }
        private String _jkr;
        public String jkr
        {
            get { return _jkr; }
            set { _jkr = value; }
        }
        private String _nlv;
        public String nlv
        {
            get { return _nlv; }
            set { _nlv = value; }
        }
        private String _gzr;
        public String gzr
        {
            get { return _gzr; }
            set { _gzr = value; }
        }
        /// <summary>
        /// yjhkrq is a String, unlike incomedate, so no date parsing or format check happens here.
        /// </summary>
        private String _yjhkrq;
        public String yjhkrq
        {
            get { return _yjhkrq; }
            set { _yjhkrq = value; }
        }
        private String _beizhu;
        public String beizhu
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }
        private String _FuJian;
        public String FuJian
        {
            get { return _FuJian; }
            set { _FuJian = value; }
        }

        /// <summary>
        /// The setter stores the array reference as given, so later changes the caller makes to the
        /// array show through this property.
        /// </summary>
        private OleDbParameter[] _img;
        public OleDbParameter[] img
        {
            get { return _img; }
            set { _img = value; }
        }

        private string _xmid;
        public string xmid
        {
            get { return _xmid; }
            set { _xmid = value; }
        }

        private string _chengyuan;
        public string chengyuan
        {
            get { return _chengyuan; }
            set { _chengyuan = value; }
        }
        private string _shangjia;
        public string shangjia
        {
            get { return _shangjia; }
            set { _shangjia = value; }
        }
    }
}
