/*
 * Holds one row of the technical-qualification table as an EntityBase subclass with fourteen
 * columns, whose Entity ordinals run 0 to 13. Every column has a name constant, a private field,
 * and a property whose attribute repeats the name. Setters first call OnPropertyChanged with the
 * name, the old value and the new value. Only when it returns true do they store the value and
 * then call SetFieldChanged, so the base class learns of accepted writes after the field already
 * holds them.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 专业技术资格表
    /// </summary>
    public class TB_ZYJSZGB : EntityBase
    {
        #region PropertyNames
        /// <summary>Newid</summary>
        public const string CNNewid = "Newid";
        /// <summary>医疗机构代码</summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>人员编号</summary>
        public const string CNRYBH = "RYBH";
        /// <summary>专业技术职务资格证书编号</summary>
        public const string CNZYJSZGZSBH = "ZYJSZGZSBH";
        /// <summary>专业技术职务资格</summary>
        public const string CNZYJSZGZS = "ZYJSZGZS";
        /// <summary>技术等级</summary>
        public const string CNJSDJ = "JSDJ";
        /// <summary>取得时间</summary>
        public const string CNQDRQ = "QDRQ";
        /// <summary>有效期限</summary>
        public const string CNYXQX = "YXQX";
        /// <summary>发证机构</summary>
        public const string CNFZJG = "FZJG";
        /// <summary>互认证书编号</summary>
        public const string CNHFZSBH = "HFZSBH";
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
        /// Backs the identity primary key and reads 0 until assigned.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private string _ZYJSZGZSBH;
        private string _ZYJSZGZS;
        private string _JSDJ;
        /// <summary>
        /// QDRQ and YXQX are nullable, and SJSCSJ below is too, so any of these dates may be
        /// absent. The class does not relate QDRQ to YXQX.
        /// </summary>
        private DateTime? _QDRQ;
        private DateTime? _YXQX;
        private string _FZJG;
        private string _HFZSBH;
        private DateTime? _SJSCSJ;
        private string _YL1;
        /// <summary>
        /// These fields hold DateTime.MinValue until set, because the type cannot be null. With
        /// Newid, they are the only columns marked true in the third Entity argument.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>Newid</summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The setter writes the field only after OnPropertyChanged approves the change, then
            // records the column name.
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

        /// <summary>专业技术职务资格证书编号</summary>
        [Entity("ZYJSZGZSBH", 3, false)]
        public string ZYJSZGZSBH
        {
            get { return _ZYJSZGZSBH; }
            // The constant CNZYJSZGZSBH, the attribute name and this property must all spell the
            // column identically, because the setter reports the constant rather than the property
            // name.
            set { if (OnPropertyChanged(CNZYJSZGZSBH, _ZYJSZGZSBH, value)) {  _ZYJSZGZSBH = value; SetFieldChanged(CNZYJSZGZSBH); } }
        }

        /// <summary>专业技术职务资格</summary>
        [Entity("ZYJSZGZS", 4, false)]
        public string ZYJSZGZS
        {
            get { return _ZYJSZGZS; }
            set { if (OnPropertyChanged(CNZYJSZGZS, _ZYJSZGZS, value)) {  _ZYJSZGZS = value; SetFieldChanged(CNZYJSZGZS); } }
        }

        /// <summary>技术等级</summary>
        [Entity("JSDJ", 5, false)]
        public string JSDJ
        {
            get { return _JSDJ; }
            set { if (OnPropertyChanged(CNJSDJ, _JSDJ, value)) {  _JSDJ = value; SetFieldChanged(CNJSDJ); } }
        }

        /// <summary>取得时间</summary>
        [Entity("QDRQ", 6, false)]
        public DateTime? QDRQ
        {
            get { return _QDRQ; }
            set { if (OnPropertyChanged(CNQDRQ, _QDRQ, value)) {  _QDRQ = value; SetFieldChanged(CNQDRQ); } }
        }

        /// <summary>有效期限</summary>
        [Entity("YXQX", 7, false)]
        public DateTime? YXQX
        {
            get { return _YXQX; }
            set { if (OnPropertyChanged(CNYXQX, _YXQX, value)) {  _YXQX = value; SetFieldChanged(CNYXQX); } }
        }

        /// <summary>发证机构</summary>
        [Entity("FZJG", 8, false)]
        public string FZJG
        {
            get { return _FZJG; }
            set { if (OnPropertyChanged(CNFZJG, _FZJG, value)) {  _FZJG = value; SetFieldChanged(CNFZJG); } }
        }

        /// <summary>互认证书编号</summary>
        [Entity("HFZSBH", 9, false)]
        public string HFZSBH
        {
            get { return _HFZSBH; }
            // The property, constant and attribute all use HFZSBH. The setter passes the old value
            // first and the new value second, as every other setter does.
            set { if (OnPropertyChanged(CNHFZSBH, _HFZSBH, value)) {  _HFZSBH = value; SetFieldChanged(CNHFZSBH); } }
        }

        /// <summary>数据上传时间</summary>
        [Entity("SJSCSJ", 10, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {  _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>预留1</summary>
        [Entity("YL1", 11, false)]
        public string YL1
        {
            get { return _YL1; }
            set { if (OnPropertyChanged(CNYL1, _YL1, value)) {  _YL1 = value; SetFieldChanged(CNYL1); } }
        }

        /// <summary>PUSH_TIME</summary>
        [Entity("PUSH_TIME", 12, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {  _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>PUSH_DATE</summary>
        [Entity("PUSH_DATE", 13, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // Ordinal 13 ends this class's sequence. A new column would take 14 and needs its own
            // constant, field and guarded setter.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {  _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

        #endregion
    }
}
