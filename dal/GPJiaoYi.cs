/*
 * Plain entity holding one GPJiaoYi record. Each property only reads and writes its own private
 * field, with no validation or computation. jyid carries TbColAttribute.PrimaryKey, so code that
 * inspects these attributes can tell which property is the key. Ids and labels are strings, jydate
 * is a DateTime, gpsl is an int, and every amount or rate is a decimal.
 */
using System;
namespace dal
{
    /// <summary>
    /// 类：GPJiaoYi
    /// 实体类GPJiaoYi(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class GPJiaoYi
    {
        /// <summary>
        /// A new instance has all decimals at 0, gpsl at 0, jydate at DateTime.MinValue and every
        /// string at null.
        /// </summary>
        public GPJiaoYi()
        { }
        #region Model
        /// <summary>
        /// The backing fields match the properties one to one and are reached only through them.
        /// </summary>
        private string _jyid;
        private string _glid;
        private DateTime _jydate;
        private string _account;
        private string _gpid;
        /// <summary>
        /// _gpsl is an int, so it holds only whole quantities, while every other numeric field is a
        /// decimal.
        /// </summary>
        private int _gpsl;
        private decimal _gpdj;
        private decimal _gpjj;
        private decimal _fyxj;
        private decimal _jymoney;
        private decimal _yhsl;
        private decimal _yhse;
        private decimal _yjbl;
        private decimal _yje;
        private decimal _ghf;
        private decimal _fjf;
        private decimal _ykmoney;
        private string _bq;
        private string _jytype;
        private string _beizhu;
        /// <summary>
        /// AlterDate is kept as a string, not a DateTime, so whatever text is assigned is stored as
        /// is.
        /// </summary>
        private string _AlterDate;
        /// <summary>
        /// In DataZDMX, the AccFlag column holds 'Add', 'Update' or 'Delete'. This class only
        /// stores the value.
        /// </summary>
        private string _AccFlag;

        /// <summary>
        /// This attribute is the only thing that marks jyid as the key. Removing it changes what
        /// attribute-driven code treats as the primary key.
        /// </summary>
        [TbColAttribute.PrimaryKey()]
        public string jyid
        {
            set { _jyid = value; }
            get { return _jyid; }
        }
        public string glid
        {
            set { _glid = value; }
            get { return _glid; }
        }
        public DateTime jydate
        {
            // jydate is not nullable, so a record whose date was never set reports
            // DateTime.MinValue rather than null.
            set { _jydate = value; }
            get { return _jydate; }
        }
        public string account
        {
            set { _account = value; }
            get { return _account; }
        }
        public string gpid
        {
            set { _gpid = value; }
            get { return _gpid; }
        }
        public int gpsl
        {
            set { _gpsl = value; }
            get { return _gpsl; }
        }
        public decimal gpdj
        {
            set { _gpdj = value; }
            get { return _gpdj; }
        }
        public decimal gpjj
        {
            set { _gpjj = value; }
            get { return _gpjj; }
        }
        public decimal fyxj
        {
            set { _fyxj = value; }
            get { return _fyxj; }
        }
        public decimal jymoney
        {
            set { _jymoney = value; }
            get { return _jymoney; }
        }
        public decimal yhsl
        {
            set { _yhsl = value; }
            get { return _yhsl; }
        }
        public decimal yhse
        {
            set { _yhse = value; }
            get { return _yhse; }
        }
        public decimal yjbl
        {
            set { _yjbl = value; }
            get { return _yjbl; }
        }
        public decimal yje
        {
            set { _yje = value; }
            get { return _yje; }
        }
        public decimal ghf
        {
            set { _ghf = value; }
            get { return _ghf; }
        }
        public decimal fjf
        {
            set { _fjf = value; }
            get { return _fjf; }
        }
        public decimal ykmoney
        {
            set { _ykmoney = value; }
            get { return _ykmoney; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string bq
        {
            set { _bq = value; }
            get { return _bq; }
        }
        public string jytype
        {
            set { _jytype = value; }
            get { return _jytype; }
        }
        public string beizhu
        {
            set { _beizhu = value; }
            get { return _beizhu; }
        }
        public string AlterDate
        {
            set { _AlterDate = value; }
            get { return _AlterDate; }
        }
        public string AccFlag
        {
            set { _AccFlag = value; }
            get { return _AccFlag; }
        }
        #endregion Model

    }
}
