/*
 * Holds one row of the practice-qualification table as an EntityBase subclass with twelve columns,
 * whose Entity ordinals run 0 to 11 in declaration order. Each column has a name constant, a
 * private field, and a property whose attribute repeats the name. Every setter calls
 * OnPropertyChanged with the name, the old value and the new value. When that returns true, the
 * setter assigns the field and then calls SetFieldChanged; otherwise it changes nothing.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 专业资格信息表
    /// </summary>
    public class TB_ZYZGXXB : EntityBase
    {
        #region PropertyNames
        /// <summary>Newid</summary>
        public const string CNNewid = "Newid";
        /// <summary>医疗机构代码</summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>人员编号</summary>
        public const string CNRYBH = "RYBH";
        /// <summary>执业资格证书编号</summary>
        public const string CNZYZGZSBH = "ZYZGZSBH";
        /// <summary>执业资格名称</summary>
        public const string CNZYZGMC = "ZYZGMC";
        /// <summary>执业类别</summary>
        public const string CNZYLB = "ZYLB";
        /// <summary>取得日期</summary>
        public const string CNQDRQ = "QDRQ";
        /// <summary>发证机构</summary>
        public const string CNFZJG = "FZJG";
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
        /// Backs the identity primary-key property and reads 0 until assigned.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private string _ZYZGZSBH;
        private string _ZYZGMC;
        private string _ZYLB;
        /// <summary>
        /// QDRQ and SJSCSJ are the nullable dates here, so either may stay null, while PUSH_TIME
        /// and PUSH_DATE cannot.
        /// </summary>
        private DateTime? _QDRQ;
        private string _FZJG;
        private DateTime? _SJSCSJ;
        private string _YL1;
        /// <summary>
        /// These fields default to DateTime.MinValue. They share the true third Entity argument
        /// with Newid, while all other columns pass false.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>Newid</summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The check precedes the assignment, and the change record follows it. Swapping these
            // steps would record or store values that OnPropertyChanged rejected.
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

        /// <summary>执业资格证书编号</summary>
        [Entity("ZYZGZSBH", 3, false)]
        public string ZYZGZSBH
        {
            get { return _ZYZGZSBH; }
            set { if (OnPropertyChanged(CNZYZGZSBH, _ZYZGZSBH, value)) {  _ZYZGZSBH = value; SetFieldChanged(CNZYZGZSBH); } }
        }

        /// <summary>执业资格名称</summary>
        [Entity("ZYZGMC", 4, false)]
        public string ZYZGMC
        {
            get { return _ZYZGMC; }
            set { if (OnPropertyChanged(CNZYZGMC, _ZYZGMC, value)) {  _ZYZGMC = value; SetFieldChanged(CNZYZGMC); } }
        }

        /// <summary>执业类别</summary>
        [Entity("ZYLB", 5, false)]
        public string ZYLB
        {
            get { return _ZYLB; }
            set { if (OnPropertyChanged(CNZYLB, _ZYLB, value)) {  _ZYLB = value; SetFieldChanged(CNZYLB); } }
        }

        /// <summary>取得日期</summary>
        [Entity("QDRQ", 6, false)]
        public DateTime? QDRQ
        {
            get { return _QDRQ; }
            // Example: assigning null when QDRQ holds a date passes (CNQDRQ, that date, null) to
            // OnPropertyChanged. On true, the field becomes null and SetFieldChanged receives
            // "QDRQ".
            set { if (OnPropertyChanged(CNQDRQ, _QDRQ, value)) {  _QDRQ = value; SetFieldChanged(CNQDRQ); } }
        }

        /// <summary>发证机构</summary>
        [Entity("FZJG", 7, false)]
        public string FZJG
        {
            get { return _FZJG; }
            set { if (OnPropertyChanged(CNFZJG, _FZJG, value)) {  _FZJG = value; SetFieldChanged(CNFZJG); } }
        }

        /// <summary>数据上传时间</summary>
        [Entity("SJSCSJ", 8, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {  _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>预留1</summary>
        [Entity("YL1", 9, false)]
        public string YL1
        {
            get { return _YL1; }
            set { if (OnPropertyChanged(CNYL1, _YL1, value)) {  _YL1 = value; SetFieldChanged(CNYL1); } }
        }

        /// <summary>PUSH_TIME</summary>
        [Entity("PUSH_TIME", 10, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {  _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>PUSH_DATE</summary>
        [Entity("PUSH_DATE", 11, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // Ordinal 11 closes this class's sequence. Any later column continues at 12, with a
            // matching constant, field and attribute name.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {  _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

        #endregion
    }
}
