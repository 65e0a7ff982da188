/*
 * Holds one row of the position-information table as an EntityBase subclass with fifteen columns,
 * whose Entity ordinals run 0 to 14 in declaration order. Each column pairs a name constant with a
 * private field and a property carrying the same name in its attribute. Writes go through
 * OnPropertyChanged with the old and new value. Only an accepted write is stored and then reported
 * through SetFieldChanged, which lets the base class track which columns changed.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 职务信息表
    /// </summary>
    public class TB_ZWXXB : EntityBase
    {
        #region PropertyNames
        /// <summary>Newid</summary>
        public const string CNNewid = "Newid";
        /// <summary>医疗机构代码</summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>人员编号</summary>
        public const string CNRYBH = "RYBH";
        /// <summary>行政职务</summary>
        public const string CNXZZW = "XZZW";
        /// <summary>工作单位</summary>
        public const string CNGZDW = "GZDW";
        /// <summary>所属科室</summary>
        public const string CNSSKS = "SSKS";
        /// <summary>任职起始日期</summary>
        public const string CNRZQSRQ = "RZQSRQ";
        /// <summary>职位</summary>
        public const string CNZW = "ZW";
        /// <summary>任职截止日期</summary>
        public const string CNRZJZRQ = "RZJZRQ";
        /// <summary>职位级别</summary>
        public const string CNZWJB = "ZWJB";
        /// <summary>任职专业职务录入（附）</summary>
        public const string CNRZZWZY = "RZZWZY";
        /// <summary>数据上传时间</summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>预留1</summary>
        public const string CNYL1 = "YL1";
        /// <summary>PUSH_TIME</summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>PUSH_DATE</summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

        #region Model
        /// <summary>
        /// Backs the identity primary key; as an int, it reads 0 until set.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private string _XZZW;
        private string _GZDW;
        private string _SSKS;
        /// <summary>
        /// RZQSRQ and RZJZRQ are both nullable and are set independently. This class enforces no
        /// order between them, so either may be null, or the end may come before the start.
        /// </summary>
        private DateTime? _RZQSRQ;
        private string _ZW;
        private DateTime? _RZJZRQ;
        private string _ZWJB;
        private string _RZZWZY;
        private DateTime? _SJSCSJ;
        private string _YL1;
        /// <summary>
        /// Non-nullable, so these fields start at DateTime.MinValue. Only these two and Newid pass
        /// true as the third Entity argument.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>Newid</summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The constant here must match the attribute name. A false result from
            // OnPropertyChanged leaves the field and the change record as they were.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) {  _newid = value; SetFieldChanged(CNNewid); } }
        }

        /// <summary>医疗机构代码</summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set { if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) {  _YLJGDM = value; SetFieldChanged(CNYLJGDM); } }
        }

        /// <summary>人员编号</summary>
        [Entity("RYBH", 2, false)]
        public string RYBH
        {
            get { return _RYBH; }
            set { if (OnPropertyChanged(CNRYBH, _RYBH, value)) {  _RYBH = value; SetFieldChanged(CNRYBH); } }
        }

        /// <summary>行政职务</summary>
        [Entity("XZZW", 3, false)]
        public string XZZW
        {
            get { return _XZZW; }
            set { if (OnPropertyChanged(CNXZZW, _XZZW, value)) {  _XZZW = value; SetFieldChanged(CNXZZW); } }
        }

        /// <summary>工作单位</summary>
        [Entity("GZDW", 4, false)]
        public string GZDW
        {
            get { return _GZDW; }
            set { if (OnPropertyChanged(CNGZDW, _GZDW, value)) {  _GZDW = value; SetFieldChanged(CNGZDW); } }
        }

        /// <summary>所属科室</summary>
        [Entity("SSKS", 5, false)]
        public string SSKS
        {
            get { return _SSKS; }
            set { if (OnPropertyChanged(CNSSKS, _SSKS, value)) {  _SSKS = value; SetFieldChanged(CNSSKS); } }
        }

        /// <summary>任职起始日期</summary>
        [Entity("RZQSRQ", 6, false)]
        public DateTime? RZQSRQ
        {
            get { return _RZQSRQ; }
            // Example: setting RZQSRQ while it is null passes (CNRZQSRQ, null, the new date) to
            // OnPropertyChanged. On true, the field takes the date and SetFieldChanged receives
            // "RZQSRQ".
            set { if (OnPropertyChanged(CNRZQSRQ, _RZQSRQ, value)) {  _RZQSRQ = value; SetFieldChanged(CNRZQSRQ); } }
        }

        /// <summary>职位</summary>
        [Entity("ZW", 7, false)]
        public string ZW
        {
            get { return _ZW; }
            set { if (OnPropertyChanged(CNZW, _ZW, value)) {  _ZW = value; SetFieldChanged(CNZW); } }
        }

        /// <summary>任职截止日期</summary>
        [Entity("RZJZRQ", 8, false)]
        public DateTime? RZJZRQ
        {
            get { return _RZJZRQ; }
            // This setter does not look at RZQSRQ, so each date is checked and recorded on its
            // own.
            set { if (OnPropertyChanged(CNRZJZRQ, _RZJZRQ, value)) {  _RZJZRQ = value; SetFieldChanged(CNRZJZRQ); } }
        }

        /// <summary>职位级别</summary>
        [Entity("ZWJB", 9, false)]
        public string ZWJB
        {
            get { return _ZWJB; }
            set { if (OnPropertyChanged(CNZWJB, _ZWJB, value)) {  _ZWJB = value; SetFieldChanged(CNZWJB); } }
        }

        /// <summary>任职专业职务录入（附）</summary>
        [Entity("RZZWZY", 10, false)]
        public string RZZWZY
        {
            get { return _RZZWZY; }
            // A plain string column at ordinal 10. Its setter follows the same check, assign and
            // record order as every other setter.
            set { if (OnPropertyChanged(CNRZZWZY, _RZZWZY, value)) {  _RZZWZY = value; SetFieldChanged(CNRZZWZY); } }
        }

        /// <summary>数据上传时间</summary>
        [Entity("SJSCSJ", 11, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {  _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>预留1</summary>
        [Entity("YL1", 12, false)]
        public string YL1
        {
            get { return _YL1; }
            set { if (OnPropertyChanged(CNYL1, _YL1, value)) {  _YL1 = value; SetFieldChanged(CNYL1); } }
        }

        /// <summary>PUSH_TIME</summary>
        [Entity("PUSH_TIME", 13, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {  _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>PUSH_DATE</summary>
        [Entity("PUSH_DATE", 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // Ordinal 14 is the last here. Any column added later must continue from 15, with a
            // matching constant, field and attribute name.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {  _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

        #endregion
    }
}
