/*
 * Holds one row of the departure-information table as an EntityBase subclass. Each column has a
 * string constant with its name, a private backing field, and a public property whose Entity
 * attribute repeats that name with an ordinal; the ordinals run 0 to 12 in declaration order.
 * Every setter passes the constant, the old value and the new value to OnPropertyChanged. Only
 * when that call returns true does the setter store the value and then call SetFieldChanged with
 * the same constant, so the base class's change tracking sees each accepted write.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 离职信息表
    /// </summary>
    public class TB_ZGLZXXB : EntityBase
    {
        #region PropertyNames
        /// <summary>Newid</summary>
        public const string CNNewid = "Newid";
        /// <summary>医疗机构代码</summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>人员编号</summary>
        public const string CNRYBH = "RYBH";
        /// <summary>离职类别</summary>
        public const string CNLZLB = "LZLB";
        /// <summary>离职日期</summary>
        public const string CNLZRQ = "LZRQ";
        /// <summary>办理日期</summary>
        public const string CNBLRQ = "BLRQ";
        /// <summary>离职去或做何科技工作</summary>
        public const string CNLZQSZKS = "LZQSZKS";
        /// <summary>离职原因</summary>
        public const string CNLZYY = "LZYY";
        /// <summary>离职后现所在单位</summary>
        public const string CNLZXXZY = "LZXXZY";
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
        /// Backs Newid, which reads 0 until assigned because nothing initializes it; its property
        /// is the only one here whose Entity attribute sets IsPrimaryKey and IsIdentity.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private string _LZLB;
        /// <summary>
        /// LZRQ, BLRQ and SJSCSJ use DateTime?, so an unset date stays null, unlike PUSH_TIME and
        /// PUSH_DATE below.
        /// </summary>
        private DateTime? _LZRQ;
        private DateTime? _BLRQ;
        private string _LZQSZKS;
        private string _LZYY;
        private string _LZXXZY;
        private DateTime? _SJSCSJ;
        private string _YL1;
        /// <summary>
        /// These two fields are non-nullable, so they hold DateTime.MinValue until assigned.
        /// Together with Newid, they are the only columns whose Entity attribute has true as its
        /// third argument; every other column passes false.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>Newid</summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The constant passed here must match the name in the attribute above. If
            // OnPropertyChanged returns false, the old value stays and SetFieldChanged is never
            // called.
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

        /// <summary>离职类别</summary>
        [Entity("LZLB", 3, false)]
        public string LZLB
        {
            get { return _LZLB; }
            set { if (OnPropertyChanged(CNLZLB, _LZLB, value)) {  _LZLB = value; SetFieldChanged(CNLZLB); } }
        }

        /// <summary>离职日期</summary>
        [Entity("LZRQ", 4, false)]
        public DateTime? LZRQ
        {
            get { return _LZRQ; }
            // The field is assigned before SetFieldChanged runs, so anything reacting to that call
            // reads the new date. Assigning null goes through the same check as any other value.
            set { if (OnPropertyChanged(CNLZRQ, _LZRQ, value)) {  _LZRQ = value; SetFieldChanged(CNLZRQ); } }
        }

        /// <summary>办理日期</summary>
        [Entity("BLRQ", 5, false)]
        public DateTime? BLRQ
        {
            get { return _BLRQ; }
            set { if (OnPropertyChanged(CNBLRQ, _BLRQ, value)) {  _BLRQ = value; SetFieldChanged(CNBLRQ); } }
        }

        /// <summary>离职去或做何科技工作</summary>
        [Entity("LZQSZKS", 6, false)]
        public string LZQSZKS
        {
            get { return _LZQSZKS; }
            set { if (OnPropertyChanged(CNLZQSZKS, _LZQSZKS, value)) {  _LZQSZKS = value; SetFieldChanged(CNLZQSZKS); } }
        }

        /// <summary>离职原因</summary>
        [Entity("LZYY", 7, false)]
        public string LZYY
        {
            get { return _LZYY; }
            set { if (OnPropertyChanged(CNLZYY, _LZYY, value)) {  _LZYY = value; SetFieldChanged(CNLZYY); } }
        }

        /// <summary>离职后现所在单位</summary>
        [Entity("LZXXZY", 8, false)]
        public string LZXXZY
        {
            get { return _LZXXZY; }
            set { if (OnPropertyChanged(CNLZXXZY, _LZXXZY, value)) {  _LZXXZY = value; SetFieldChanged(CNLZXXZY); } }
        }

        /// <summary>数据上传时间</summary>
        [Entity("SJSCSJ", 9, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {  _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>预留1</summary>
        [Entity("YL1", 10, false)]
        public string YL1
        {
            get { return _YL1; }
            set { if (OnPropertyChanged(CNYL1, _YL1, value)) {  _YL1 = value; SetFieldChanged(CNYL1); } }
        }

        /// <summary>PUSH_TIME</summary>
        [Entity("PUSH_TIME", 11, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            // A DateTime cannot be null, so this column cannot be cleared through the setter;
            // callers must supply an actual value.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {  _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>PUSH_DATE</summary>
        [Entity("PUSH_DATE", 12, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {  _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

        #endregion
    }
}
