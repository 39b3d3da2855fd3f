/*
 * Holds one income or expense entry as settable properties, each backed by a private field, with
 * no logic of its own. Only incomedate is typed as a DateTime. The loan dates gzr and yjhkrq, the
 * rate nlv and the repayment flag hkwb are plain strings, so any format checking falls to whoever
 * fills them. Amounts use decimal, which keeps base-ten money values exact. Picture data is
 * carried as an OleDbParameter array rather than raw bytes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Imaging;

using DbHeapPer;

namespace dal
{
    public class Model_Income
    {

        /// <summary>
        /// ID and glID are independent strings, and nothing in this class keeps them in step.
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
        /// DateTime is a value type, so this reads DateTime.MinValue until it is assigned, never
        /// null.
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
        /// account, accounttypeID and typeID are text identifiers with no validation or lookup in
        /// this class.
        /// </summary>
        private string _account;
        /// <summary>
        /// 账户
        /// </summary>
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }

        private string _accounttypeID;
        /// <summary>
        /// 账户类型
        /// </summary>
        public string accounttypeID
        {
            get { return _accounttypeID; }
            set { _accounttypeID = value; }
        }
        private string _typeID;
        /// <summary>
        /// 分类类型
        /// </summary>
        public string typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }
        /// <summary>
        /// incomemoney and expensemoney are separate fields that both default to zero. Nothing here
        /// stops both being set on one entry, so readers must decide which one applies.
        /// </summary>
        private decimal _incomemoney;
        /// <summary>
        /// 收入
        /// </summary>
        public decimal incomemoney
        {
            get { return _incomemoney; }
            set { _incomemoney = value; }
        }
        private decimal _expensemoney;
        /// <summary>
        /// 支出
        /// </summary>
        public decimal expensemoney
        {
            get { return _expensemoney; }
            set { _expensemoney = value; }
        }

        /// <summary>
        /// Plain text with no fixed list of allowed values in this class.
        /// </summary>
        private string _ywlx;
        /// <summary>
        /// 业务类型
        /// </summary>
        public string ywlx
        {
            get { return _ywlx; }
            set { _ywlx = value; }
        }

        /// <summary>
        /// Stored as entered, with no link to a user record checked here.
        /// </summary>
        private string _handler;
        /// <summary>
        /// 经办人
        /// </summary>
        public string handler
        {
            get { return _handler; }
            set { _handler = value; }
        }

        private string _panduanID;
        /// <summary>
        /// 判断ID
        /// </summary>
        public string panduanID
        {
            get { return _panduanID; }
            set { _panduanID = value; }
        }

        /// <summary>
        /// A free string, so any currency codes in use are set by the code that fills it.
        /// </summary>
        private string _bz;
        /// <summary>
        /// 币种
        /// </summary>
        public string bz
        {
            get { return _bz; }
            set { _bz = value; }
        }

        /// <summary>
        /// Category text for debt entries; no allowed values are enforced here.
        /// </summary>
        private string _zqzwlb;
        /// <summary>
        /// 债权债务类别
        /// </summary>
        public string zqzwlb
        {
            get { return _zqzwlb; }
            set { _zqzwlb = value; }
        }

        private string _jkr;
        /// <summary>
        /// 借款人
        /// </summary>
        public string jkr
        {
            get { return _jkr; }
            set { _jkr = value; }
        }
        /// <summary>
        /// The rate is held as text, so it must be parsed before any arithmetic.
        /// </summary>
        private string _nlv;
        /// <summary>
        /// 利率
        /// </summary>
        public string nlv
        {
            get { return _nlv; }
            set { _nlv = value; }
        }
        /// <summary>
        /// A string rather than a DateTime, unlike incomedate, so an unset date reads null instead
        /// of a minimum date.
        /// </summary>
        private string _gzr;
        /// <summary>
        /// 借款日期
        /// </summary>
        public string gzr
        {
            get { return _gzr; }
            set { _gzr = value; }
        }
        /// <summary>
        /// Also a string date; comparing it with gzr needs both to follow one text format.
        /// </summary>
        private string _yjhkrq;
        /// <summary>
        /// 预计还款日期
        /// </summary>
        public string yjhkrq
        {
            get { return _yjhkrq; }
            set { _yjhkrq = value; }
        }
         /// <summary>
         /// Stored as a string, so this class sets no rule for how completion is marked.
         /// </summary>
         private string _hkwb;
        /// <summary>
        /// 还款完毕
        /// </summary>
        public string hkwb
        {
            get { return _hkwb; }
            set { _hkwb = value; }
        }

        /// <summary>
        /// beizhu, beizhuone and beizhutwo are three independent free-text notes, all null until
        /// set.
        /// </summary>
        private string _beizhu;

        /// <summary>
        /// 备注
        /// </summary>
        public string beizhu
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }

        private string _beizhuone;

        /// <summary>
        /// 备注1
        /// </summary>
        public string beizhuone
        {
            get { return _beizhuone; }
            set { _beizhuone = value; }
        }

        private string _beizhutwo;

        /// <summary>
        /// 备注2
        /// </summary>
        public string beizhutwo
        {
            get { return _beizhutwo; }
            set { _beizhutwo = value; }
        }

        /// <summary>
        /// Holds prepared OleDb parameters instead of a byte array, and is null until assigned.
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
        /// Text key whose match against a project row is not checked here.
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
       
        /// <summary>
        /// shangjia, fukuanfang and chengyuan are free text, null until set.
        /// </summary>
        private string _shangjia;
        /// <summary>
        /// 商家
        /// </summary>
        public string shangjia
        {
            get { return _shangjia; }
            set { _shangjia = value; }
        }

        private string _fukuanfang;
        /// <summary>
        /// 付款方
        /// </summary>
        public string fukuanfang
        {
            get { return _fukuanfang; }
            set { _fukuanfang = value; }
        }
       
        private string _chengyuan;
        /// <summary>
        /// 部门成员
        /// </summary>
        public string chengyuan
        {
            get { return _chengyuan; }
            set { _chengyuan = value; }
        }

    }

}
