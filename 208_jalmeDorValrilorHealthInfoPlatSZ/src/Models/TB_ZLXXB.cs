/*
 * Holds one row of the patent-information table as an EntityBase subclass, laid out like the other
 * models. Each column has a name constant, a private field, and a property whose Entity attribute
 * repeats the name with an ordinal from 0 to 10. Setters ask OnPropertyChanged with the old and
 * new value, and only when it returns true do they assign the field and then report the change
 * through SetFieldChanged.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 专利信息表
    /// </summary>
    public class TB_ZLXXB : EntityBase
    {
        #region PropertyNames
        /// <summary>Newid</summary>
        public const string CNNewid = "Newid";
        /// <summary>医疗机构代码</summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>人员编号</summary>
        public const string CNRYBH = "RYBH";
        /// <summary>专利编号</summary>
        public const string CNZLBH = "ZLBH";
        /// <summary>专利名称</summary>
        public const string CNZLMC = "ZLMC";
        /// <summary>申请日期</summary>
        public const string CNSQRQ = "SQRQ";
        /// <summary>专利类别</summary>
        public const string CNZLLB = "ZLLB";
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
        /// Identity primary-key value; it reads 0 until assigned because no initializer sets it.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private string _ZLBH;
        private string _ZLMC;
        /// <summary>
        /// SQRQ and SJSCSJ are nullable dates, so a record can carry neither an application date
        /// nor an upload time. PUSH_TIME and PUSH_DATE below cannot be left null.
        /// </summary>
        private DateTime? _SQRQ;
        private string _ZLLB;
        private DateTime? _SJSCSJ;
        private string _YL1;
        /// <summary>
        /// These fields default to DateTime.MinValue. Like Newid, their Entity attribute passes
        /// true as the third argument, while every other column passes false.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>Newid</summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The order of steps matters here. The check runs before the assignment, and
            // SetFieldChanged runs after it, so a rejected change leaves both the field and the
            // change record untouched.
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

        /// <summary>专利编号</summary>
        [Entity("ZLBH", 3, false)]
        public string ZLBH
        {
            get { return _ZLBH; }
            set { if (OnPropertyChanged(CNZLBH, _ZLBH, value)) {  _ZLBH = value; SetFieldChanged(CNZLBH); } }
        }

        /// <summary>专利名称</summary>
        [Entity("ZLMC", 4, false)]
        public string ZLMC
        {
            get { return _ZLMC; }
            set { if (OnPropertyChanged(CNZLMC, _ZLMC, value)) {  _ZLMC = value; SetFieldChanged(CNZLMC); } }
        }

        /// <summary>申请日期</summary>
        [Entity("SQRQ", 5, false)]
        public DateTime? SQRQ
        {
            get { return _SQRQ; }
            // A null value is passed to OnPropertyChanged like any other, so clearing the date
            // goes through the same check and change record as setting one.
            set { if (OnPropertyChanged(CNSQRQ, _SQRQ, value)) {  _SQRQ = value; SetFieldChanged(CNSQRQ); } }
        }

        /// <summary>专利类别</summary>
        [Entity("ZLLB", 6, false)]
        public string ZLLB
        {
            get { return _ZLLB; }
            set { if (OnPropertyChanged(CNZLLB, _ZLLB, value)) {  _ZLLB = value; SetFieldChanged(CNZLLB); } }
        }

        /// <summary>数据上传时间</summary>
        [Entity("SJSCSJ", 7, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {  _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>预留1</summary>
        [Entity("YL1", 8, false)]
        public string YL1
        {
            get { return _YL1; }
            set { if (OnPropertyChanged(CNYL1, _YL1, value)) {  _YL1 = value; SetFieldChanged(CNYL1); } }
        }

        /// <summary>PUSH_TIME</summary>
        [Entity("PUSH_TIME", 9, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {  _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>PUSH_DATE</summary>
        [Entity("PUSH_DATE", 10, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // Ordinal 10 is the last in this class. A new column would take 11 and needs its own
            // constant, backing field and guarded setter in the same form.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {  _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

        #endregion
    }
}
