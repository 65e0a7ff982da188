/*
 * Holds one outpatient diagnosis row as an EntityBase subclass. Each column has a private backing
 * field, a property tagged with an Entity attribute that gives a name and a position number, and a
 * CN string constant with the same name. Every setter hands its constant, the old value and the
 * new value to OnPropertyChanged. It writes the field and calls SetFieldChanged only when that
 * call returns true, so the base class can see which columns were assigned. Callers create an
 * instance, assign properties and pass it on.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 门诊诊断表
    /// </summary>
    public class TB_YG_DIAG_LIST : EntityBase
    {
        #region Model

        /// <summary>
        /// The constructor sets nothing, so these fields start at their type defaults: null for the
        /// strings and nullable types, 0 for _newid and DateTime.MinValue for the two push fields.
        /// Writing a field directly skips OnPropertyChanged and SetFieldChanged.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _CASEID;
        private int? _VID;
        private string _DIAGNOSIS_TYPE;
        private string _DIAGNOSIS_CODE;
        private string _DIAGNOSIS_NAME;
        private DateTime? _DIAGNOSIS_TIME;
        private string _HOSPT_NAME;
        private DateTime? _GROUPTIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable DateTime, so an instance that never sets them
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion Model

        #region 构造
        /// <summary>
        /// Empty constructor: every property keeps the defaults noted on the backing fields until a
        /// setter runs.
        /// </summary>
        public TB_YG_DIAG_LIST()
        {
        }
        #endregion 构造
        #region 属性

        #region Model
        /// <summary>
        /// The second Entity argument runs from 0 to 16 without gaps, in declaration order. The
        /// third argument is true only here and on PUSH_TIME and PUSH_DATE. Only Newid carries
        /// IsPrimaryKey and IsIdentity.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // Every setter in the class follows this pattern. If OnPropertyChanged returns false,
            // the value is dropped and nothing is marked. If it returns true, the field is written
            // first and SetFieldChanged runs after, so the marked column already holds the new
            // value. Example: setting Newid to 5 on a fresh instance passes 0 and 5.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
            get { return _newid; }
        }
        /// <summary>
        /// 医院代码
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            set { if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) { _YLJGDM = value; SetFieldChanged(CNYLJGDM); } }
            get { return _YLJGDM; }
        }
        /// <summary>
        /// 病历号
        /// </summary>
        [Entity("CASEID", 2, false)]
        public string CASEID
        {
            set { if (OnPropertyChanged(CNCASEID, _CASEID, value)) { _CASEID = value; SetFieldChanged(CNCASEID); } }
            get { return _CASEID; }
        }
        /// <summary>
        /// 门诊流水号
        /// </summary>
        [Entity("VID", 3, false)]
        public int? VID
        {
            set { if (OnPropertyChanged(CNVID, _VID, value)) { _VID = value; SetFieldChanged(CNVID); } }
            get { return _VID; }
        }
        /// <summary>
        /// 诊断类别
        /// </summary>
        [Entity("DIAGNOSIS_TYPE", 4, false)]
        public string DIAGNOSIS_TYPE
        {
            set { if (OnPropertyChanged(CNDIAGNOSIS_TYPE, _DIAGNOSIS_TYPE, value)) { _DIAGNOSIS_TYPE = value; SetFieldChanged(CNDIAGNOSIS_TYPE); } }
            get { return _DIAGNOSIS_TYPE; }
        }
        /// <summary>
        /// 诊断代码
        /// </summary>
        [Entity("DIAGNOSIS_CODE", 5, false)]
        public string DIAGNOSIS_CODE
        {
            set { if (OnPropertyChanged(CNDIAGNOSIS_CODE, _DIAGNOSIS_CODE, value)) { _DIAGNOSIS_CODE = value; SetFieldChanged(CNDIAGNOSIS_CODE); } }
            get { return _DIAGNOSIS_CODE; }
        }
        /// <summary>
        /// 诊断描述
        /// </summary>
        [Entity("DIAGNOSIS_NAME", 6, false)]
        public string DIAGNOSIS_NAME
        {
            set { if (OnPropertyChanged(CNDIAGNOSIS_NAME, _DIAGNOSIS_NAME, value)) { _DIAGNOSIS_NAME = value; SetFieldChanged(CNDIAGNOSIS_NAME); } }
            get { return _DIAGNOSIS_NAME; }
        }
        /// <summary>
        /// 诊断时间
        /// </summary>
        [Entity("DIAGNOSIS_TIME", 7, false)]
        public DateTime? DIAGNOSIS_TIME
        {
            // Clearing a date goes through the same path: resetting DIAGNOSIS_TIME to null passes
            // the stored date as the old value and null as the new one.
            set { if (OnPropertyChanged(CNDIAGNOSIS_TIME, _DIAGNOSIS_TIME, value)) { _DIAGNOSIS_TIME = value; SetFieldChanged(CNDIAGNOSIS_TIME); } }
            get { return _DIAGNOSIS_TIME; }
        }
        /// <summary>
        /// HOSPT_NAME
        /// </summary>
        [Entity("HOSPT_NAME", 8, false)]
        public string HOSPT_NAME
        {
            set { if (OnPropertyChanged(CNHOSPT_NAME, _HOSPT_NAME, value)) { _HOSPT_NAME = value; SetFieldChanged(CNHOSPT_NAME); } }
            get { return _HOSPT_NAME; }
        }
        /// <summary>
        /// GROUPTIME
        /// </summary>
        [Entity("GROUPTIME", 9, false)]
        public DateTime? GROUPTIME
        {
            set { if (OnPropertyChanged(CNGROUPTIME, _GROUPTIME, value)) { _GROUPTIME = value; SetFieldChanged(CNGROUPTIME); } }
            get { return _GROUPTIME; }
        }
        /// <summary>
        /// SJSCSJ
        /// </summary>
        [Entity("SJSCSJ", 10, false)]
        public DateTime? SJSCSJ
        {
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
            get { return _SJSCSJ; }
        }
        /// <summary>
        /// MJ
        /// </summary>
        [Entity("MJ", 11, false)]
        public string MJ
        {
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
            get { return _MJ; }
        }
        /// <summary>
        /// 修改标识
        /// </summary>
        [Entity("XGBZ", 12, false)]
        public string XGBZ
        {
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
            get { return _XGBZ; }
        }
        /// <summary>
        /// YLYL1 and YLYL2 have no summary; they are plain strings at positions 13 and 14 and are
        /// tracked like the rest.
        /// </summary>
        [Entity("YLYL1", 13, false)]
        public string YLYL1
        {
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
            get { return _YLYL1; }
        }
        [Entity("YLYL2", 14, false)]
        public string YLYL2
        {
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
            get { return _YLYL2; }
        }
        /// <summary>
        /// 入队列时间
        /// </summary>
        [Entity("PUSH_TIME", 15, true)]
        public DateTime PUSH_TIME
        {
            // The first assignment to PUSH_TIME on a new instance passes DateTime.MinValue to
            // OnPropertyChanged as the old value, not null.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
            get { return _PUSH_TIME; }
        }
        /// <summary>
        /// 入队列日期
        /// </summary>
        [Entity("PUSH_DATE", 16, true)]
        public DateTime PUSH_DATE
        {
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
            get { return _PUSH_DATE; }
        }
        #endregion Model


        #region 字段名称常量
        /// <summary>
        /// Each CN constant holds the same text as the first Entity argument of its property and is
        /// the key every setter passes on. Renaming one without the other leaves the tracked name
        /// out of step with the attribute name.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 医院代码
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>
        /// 病历号
        /// </summary>
        public const string CNCASEID = "CASEID";
        /// <summary>
        /// 门诊流水号
        /// </summary>
        public const string CNVID = "VID";
        /// <summary>
        /// 诊断类别
        /// </summary>
        public const string CNDIAGNOSIS_TYPE = "DIAGNOSIS_TYPE";
        /// <summary>
        /// 诊断代码
        /// </summary>
        public const string CNDIAGNOSIS_CODE = "DIAGNOSIS_CODE";
        /// <summary>
        /// 诊断描述
        /// </summary>
        public const string CNDIAGNOSIS_NAME = "DIAGNOSIS_NAME";
        /// <summary>
        /// 诊断时间
        /// </summary>
        public const string CNDIAGNOSIS_TIME = "DIAGNOSIS_TIME";
        /// <summary>
        /// HOSPT_NAME
        /// </summary>
        public const string CNHOSPT_NAME = "HOSPT_NAME";
        /// <summary>
        /// GROUPTIME
        /// </summary>
        public const string CNGROUPTIME = "GROUPTIME";
        /// <summary>
        /// SJSCSJ
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// MJ
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// 修改标识
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// These two have no summary but follow the same rule: their text matches the attribute
        /// names on YLYL1 and YLYL2.
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// 入队列时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 入队列日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion 字段名称常量
        #endregion 属性
    }
}
