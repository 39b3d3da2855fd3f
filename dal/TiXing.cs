/*
 * Holds one reminder as string properties backed by private fields. TXID carries the PrimaryKey
 * attribute from TbColAttribute, so code reading that attribute can tell which property identifies
 * a row. Every field is a string, including dates, times and on/off choices, so callers convert
 * and compare text themselves. Most fields start as an empty string. TXID, TXTitle, startdate,
 * starttime and Repeat start as null, and nongli starts at "0". Repetition is described by seven
 * weekday fields, twelve month fields and the fields from mgtsz to mydxqj.
 */
using TbColAttribute;


namespace dal
{
    /// <summary>
    /// 提醒类
    /// </summary>
    public class TiXing
    {
        /// <summary>
        /// No initializer, so the key reads null until assigned; the attribute sits on the
        /// property, not on this field.
        /// </summary>
        private string _TXID;
        /// <summary>
        /// 编号
        /// </summary>
        [PrimaryKey()]
        public string TXID
        {
            get { return _TXID; }
            set { _TXID = value; }
        }
        /// <summary>
        /// Null until set, unlike most fields below, which default to an empty string.
        /// </summary>
        private string _TXTitle;
        /// <summary>
        /// 提醒主题
        /// </summary>
        public string TXTitle
        {
            get { return _TXTitle; }
            set { _TXTitle = value; }
        }
        /// <summary>
        /// The date is held as text with no enforced format, so comparisons only work if every
        /// writer uses the same one.
        /// </summary>
        private string _startdate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public string startdate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }
        /// <summary>
        /// Starts empty rather than null, so a reminder without an end date still yields a string
        /// when read.
        /// </summary>
        private string _enddate = "";
        /// <summary>
        /// 结束日期
        /// </summary>
        public string enddate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }
        /// <summary>
        /// Has no initializer and reads null until set, unlike enddate before it.
        /// </summary>
        private string _starttime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        /// <summary>
        /// Empty by default; the class gives it no structure beyond a string.
        /// </summary>
        private string _qtrw = "";
        /// <summary>
        /// 钱提任务
        /// </summary>
        public string qtrw
        {
            get { return _qtrw; }
            set { _qtrw = value; }
        }
        /// <summary>
        /// Defaults to "0"; which other values it takes is not fixed by this class.
        /// </summary>
        private string _nongli = "0";
        /// <summary>
        /// 是否是农历
        /// </summary>
        public string nongli
        {
            get { return _nongli; }
            set { _nongli = value; }
        }
        /// <summary>
        /// The seven tixing fields are independent slots, each empty by default, and nothing here
        /// orders or validates them.
        /// </summary>
        private string _tixingone = "";
        /// <summary>
        /// 提醒1
        /// </summary>
        public string tixingone
        {
            get { return _tixingone; }
            set { _tixingone = value; }
        }
        private string _tixingtwo = "";
        /// <summary>
        /// 提醒2
        /// </summary>
        public string tixingtwo
        {
            get { return _tixingtwo; }
            set { _tixingtwo = value; }
        }
        private string _tixingthree = "";
        /// <summary>
        /// 提醒3
        /// </summary>
        public string tixingthree
        {
            get { return _tixingthree; }
            set { _tixingthree = value; }
        }
        private string _tixingfour = "";
        /// <summary>
        /// 提醒4
        /// </summary>
        public string tixingfour
        {
            get { return _tixingfour; }
            set { _tixingfour = value; }
        }
        private string _tixingfive = "";
        /// <summary>
        /// 提醒5
        /// </summary>
        public string tixingfive
        {
            get { return _tixingfive; }
            set { _tixingfive = value; }
        }
        private string _tixingsix = "";
        /// <summary>
        /// 提醒6
        /// </summary>
        public string tixingsix
        {
            get { return _tixingsix; }
            set { _tixingsix = value; }
        }
        private string _tixingseven = "";
        /// <summary>
        /// 提醒7
        /// </summary>
        public string tixingseven
        {
            get { return _tixingseven; }
            set { _tixingseven = value; }
        }
        /// <summary>
        /// No initializer, so Repeat reads null until set, while TXtype and the pattern fields
        /// default to empty strings.
        /// </summary>
        private string _Repeat;
        /// <summary>
        /// 是否重复
        /// </summary>
        public string Repeat
        {
            get { return _Repeat; }
            set { _Repeat = value; }
        }
        /// <summary>
        /// Empty by default and free text as far as this class goes.
        /// </summary>
        private string _TXtype = "";
        /// <summary>
        /// 类型
        /// </summary>
        public string TXtype
        {
            get { return _TXtype; }
            set { _TXtype = value; }
        }
        /// <summary>
        /// Each weekday has its own string, and an empty string is the default state for all seven.
        /// </summary>
        private string _Monday = "";
        /// <summary>
        /// 每个星期一
        /// </summary>
        public string Monday
        {
            get { return _Monday; }
            set { _Monday = value; }
        }
        private string _Tuesday = "";
        /// <summary>
        /// 每个星期二
        /// </summary>
        public string Tuesday
        {
            get { return _Tuesday; }
            set { _Tuesday = value; }
        }
        private string _Wednesday = "";
        /// <summary>
        /// 每个星期三
        /// </summary>
        public string Wednesday
        {
            get { return _Wednesday; }
            set { _Wednesday = value; }
        }
        private string _Thursday = "";
        /// <summary>
        /// 每个星期四
        /// </summary>
        public string Thursday
        {
            get { return _Thursday; }
            set { _Thursday = value; }
        }
        private string _Friday = "";
        /// <summary>
        /// 每个星期五
        /// </summary>
        public string Friday
        {
            get { return _Friday; }
            set { _Friday = value; }
        }
        private string _Saturday = "";
        /// <summary>
        /// 每个星期六
        /// </summary>
        public string Saturday
        {
            get { return _Saturday; }
            set { _Saturday = value; }
        }
        private string _Sunday = "";
        /// <summary>
        /// 每个星期日
        /// </summary>
        public string Sunday
        {
            get { return _Sunday; }
            set { _Sunday = value; }
        }
        /// <summary>
        /// The twelve month slots, January to December, follow the weekday pattern: one string
        /// each, empty by default.
        /// </summary>
        private string _January = "";
        /// <summary>
        /// 每个月第一月
        /// </summary>
        public string January
        {
            get { return _January; }
            set { _January = value; }
        }
        private string _February = "";
        /// <summary>
        /// 每个月第二月
        /// </summary>
        public string February
        {
            get { return _February; }
            set { _February = value; }
        }
        private string _March = "";
        /// <summary>
        /// 每个月第三月
        /// </summary>
        public string March
        {
            get { return _March; }
            set { _March = value; }
        }
        private string _April = "";
        /// <summary>
        /// 每个月第四月
        /// </summary>
        public string April
        {
            get { return _April; }
            set { _April = value; }
        }
        private string _May = "";
        /// <summary>
        /// 每个月第五月
        /// </summary>
        public string May
        {
            get { return _May; }
            set { _May = value; }
        }
        private string _June = "";
        /// <summary>
        /// 每个月第六月
        /// </summary>
        public string June
        {
            get { return _June; }
            set { _June = value; }
        }
        private string _July = "";
        /// <summary>
        /// 每个月第七月
        /// </summary>
        public string July
        {
            get { return _July; }
            set { _July = value; }
        }
        private string _August = "";
        /// <summary>
        /// 每个月第八月
        /// </summary>
        public string August
        {
            get { return _August; }
            set { _August = value; }
        }
        private string _September = "";
        /// <summary>
        /// 每个月第九月
        /// </summary>
        public string September
        {
            get { return _September; }
            set { _September = value; }
        }
        private string _October = "";
        /// <summary>
        /// 每个月第十月
        /// </summary>
        public string October
        {
            get { return _October; }
            set { _October = value; }
        }
        private string _November = "";
        /// <summary>
        /// 每个月第十一月
        /// </summary>
        public string November
        {
            get { return _November; }
            set { _November = value; }
        }
        private string _December = "";
        /// <summary>
        /// 每个月第十二月
        /// </summary>
        public string December
        {
            get { return _December; }
            set { _December = value; }
        }
        /// <summary>
        /// The count is stored as text, so it must be converted before any date arithmetic.
        /// </summary>
        private string _mgtsz = "";
        /// <summary>
        /// 每隔天数重复
        /// </summary>
        public string mgtsz
        {
            get { return _mgtsz; }
            set { _mgtsz = value; }
        }
        /// <summary>
        /// Same text-held count as mgtsz, defaulting to an empty string.
        /// </summary>
        private string _mgzqz = "";
        /// <summary>
        /// 每隔周期重复
        /// </summary>
        public string mgzqz
        {
            get { return _mgzqz; }
            set { _mgzqz = value; }
        }
        /// <summary>
        /// Also text, empty by default; an empty value means no number has been entered.
        /// </summary>
        private string _mgjnsz = "";
        /// <summary>
        /// 每隔季年数重复
        /// </summary>
        public string mgjnsz
        {
            get { return _mgjnsz; }
            set { _mgjnsz = value; }
        }
        /// <summary>
        /// myddjg and mydxqj are paired by their names and comments, but nothing here keeps them
        /// consistent.
        /// </summary>
        private string _myddjg = "";
        /// <summary>
        /// 每月的大小
        /// </summary>
        public string myddjg
        {
            get { return _myddjg; }
            set { _myddjg = value; }
        }
        private string _mydxqj = "";
        /// <summary>
        /// 第几大小
        /// </summary>
        public string mydxqj
        {
            get { return _mydxqj; }
            set { _mydxqj = value; }
        }
        /// <summary>
        /// Empty by default; its meaning as a flag or a value is not fixed in this class.
        /// </summary>
        private string _xhtx = "";
        /// <summary>
        /// 循环提醒
        /// </summary>
        public string xhtx
        {
            get { return _xhtx; }
            set { _xhtx = value; }
        }
        /// <summary>
        /// Free-text note, empty rather than null by default.
        /// </summary>
        private string _beizhu = "";
        /// <summary>
        /// 备注
        /// </summary>
        public string beizhu
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }
        /// <summary>
        /// A change stamp kept as text, empty until set.
        /// </summary>
        private string _AlterDate = "";
        /// <summary>
        /// 修改时间
        /// </summary>
        public string AlterDate
        {
            get { return _AlterDate; }
            set { _AlterDate = value; }
        }
        /// <summary>
        /// Empty by default. Elsewhere in this namespace, queries on other tables skip rows whose
        /// AccFlag is 'Delete'.
        /// </summary>
        private string _AccFlag = "";
        /// <summary>
        /// 状态
        /// </summary>
        public string AccFlag
        {
            get { return _AccFlag; }
            set { _AccFlag = value; }
        }
    }
}
