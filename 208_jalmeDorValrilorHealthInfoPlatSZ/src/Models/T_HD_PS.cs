/*
 * Maps one prescription row onto an object with 19 columns, each held in a private field, named by
 * a public string constant and tagged with an Entity attribute that carries that name and an
 * ordinal from 0 to 18. Every setter passes the column name, the current value and the incoming
 * value to OnPropertyChanged from EntityBase. Only when that call returns true does the setter
 * store the value and call SetFieldChanged with the same name. Getters just return the field and
 * never call into the base class.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 处方信息：
    /// </summary>
    public partial class T_HD_PS : EntityBase
    {
        /// <summary>
        /// Backing store for the identity key; it stays 0, the Int32 default, until a value is
        /// assigned.
        /// </summary>
        private Int32 _newid;
        private string _PRESCRIBE_ID;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        private string _MEDICAL_ID;
        private string _DR_ID;
        private string _RRT_TYPE;
        private string _RRT_TYPE_NAME;
        /// <summary>
        /// Nullable, so an absent frequency reads back as null rather than 0; the class applies no
        /// range check of its own, so a zero or negative count passes to OnPropertyChanged as
        /// given.
        /// </summary>
        private Int32? _DIALYSIS_FREQUENCY;
        private Int32? _FREQUENCY_UNIT;
        /// <summary>
        /// The DateTime? fields here accept null, and no setter in this class fills in a time on
        /// its own.
        /// </summary>
        private DateTime? _PRESCRIBE_TIME;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _XGBZ;
        private string _MJ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are plain DateTime, so an unset value reads back as
        /// DateTime.MinValue, not null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant is the single spelling of a column name, used in the property's Entity
        /// attribute and in both setter calls. Renaming a column therefore means changing only the
        /// constant's text, while the property keeps its name.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNPRESCRIBE_ID = "PRESCRIBE_ID";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNMEDICAL_ID = "MEDICAL_ID";
        public const string CNDR_ID = "DR_ID";
        public const string CNRRT_TYPE = "RRT_TYPE";
        public const string CNRRT_TYPE_NAME = "RRT_TYPE_NAME";
        public const string CNDIALYSIS_FREQUENCY = "DIALYSIS_FREQUENCY";
        public const string CNFREQUENCY_UNIT = "FREQUENCY_UNIT";
        public const string CNPRESCRIBE_TIME = "PRESCRIBE_TIME";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNMJ = "MJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        // 表字段信息
        /// <summary>
        /// NEWID
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 Newid
        {
            // The getter has no side effects and returns whatever the last accepted set stored.
            get { return _newid; }
            // The field is written only after OnPropertyChanged returns true, so that call still
            // sees the old value next to the new one; when it returns false, both the field and
            // the change mark stay as they were.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }

        /// <summary>
        /// 处方编码
        /// </summary>
        [Entity(CNPRESCRIBE_ID,1,false)]
        public string PRESCRIBE_ID
        {
            get { return _PRESCRIBE_ID; }
            // The name handed to SetFieldChanged is the same constant used in the attribute above,
            // so the change mark and the column always name the same thing; a literal typed here
            // instead could drift apart.
            set { if (OnPropertyChanged(CNPRESCRIBE_ID, _PRESCRIBE_ID, value)) { _PRESCRIBE_ID = value; SetFieldChanged(CNPRESCRIBE_ID); } }
        }

        /// <summary>
        /// 医院代码
        /// </summary>
        [Entity(CNHJALRIRIA_ID,2,false)]
        public string HJALRIRIA_ID
        {
            // Has the same column name, string type and ordinal 2 as in the other three entities
            // in this folder.
            get { return _HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }

        /// <summary>
        /// 患者内部编码
        /// </summary>
        [Entity(CNPATIENT_NK,3,false)]
        public string PATIENT_NK
        {
            // Has the same column name and ordinal 3 as the PATIENT_NK column of T_HD_SHIFT.
            get { return _PATIENT_NK; }
            set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } }
        }

        /// <summary>
        /// 患者医保号
        /// </summary>
        [Entity(CNMEDICAL_ID,4,false)]
        public string MEDICAL_ID
        {
            get { return _MEDICAL_ID; }
            set { if (OnPropertyChanged(CNMEDICAL_ID, _MEDICAL_ID, value)) { _MEDICAL_ID = value; SetFieldChanged(CNMEDICAL_ID); } }
        }

        /// <summary>
        /// 医生代码
        /// </summary>
        [Entity(CNDR_ID,5,false)]
        public string DR_ID
        {
            get { return _DR_ID; }
            set { if (OnPropertyChanged(CNDR_ID, _DR_ID, value)) { _DR_ID = value; SetFieldChanged(CNDR_ID); } }
        }

        /// <summary>
        /// 肾脏替代治疗方式编码
        /// </summary>
        [Entity(CNRRT_TYPE,6,false)]
        public string RRT_TYPE
        {
            get { return _RRT_TYPE; }
            set { if (OnPropertyChanged(CNRRT_TYPE, _RRT_TYPE, value)) { _RRT_TYPE = value; SetFieldChanged(CNRRT_TYPE); } }
        }

        /// <summary>
        /// 肾脏替代治疗方式名称
        /// </summary>
        [Entity(CNRRT_TYPE_NAME,7,false)]
        public string RRT_TYPE_NAME
        {
            get { return _RRT_TYPE_NAME; }
            set { if (OnPropertyChanged(CNRRT_TYPE_NAME, _RRT_TYPE_NAME, value)) { _RRT_TYPE_NAME = value; SetFieldChanged(CNRRT_TYPE_NAME); } }
        }

        /// <summary>
        /// 透析频次
        /// </summary>
        [Entity(CNDIALYSIS_FREQUENCY,8,false)]
        public Int32? DIALYSIS_FREQUENCY
        {
            get { return _DIALYSIS_FREQUENCY; }
            // For Int32? the old and new values reach OnPropertyChanged boxed as nullable ints, so
            // a change from null to 0 is a distinct pair of values.
            set { if (OnPropertyChanged(CNDIALYSIS_FREQUENCY, _DIALYSIS_FREQUENCY, value)) { _DIALYSIS_FREQUENCY = value; SetFieldChanged(CNDIALYSIS_FREQUENCY); } }
        }

        /// <summary>
        /// 频次单位
        /// </summary>
        [Entity(CNFREQUENCY_UNIT,9,false)]
        public Int32? FREQUENCY_UNIT
        {
            // Holds a plain number with no lookup or validation here; its meaning is set outside
            // this class.
            get { return _FREQUENCY_UNIT; }
            set { if (OnPropertyChanged(CNFREQUENCY_UNIT, _FREQUENCY_UNIT, value)) { _FREQUENCY_UNIT = value; SetFieldChanged(CNFREQUENCY_UNIT); } }
        }

        /// <summary>
        /// 处方开具时间
        /// </summary>
        [Entity(CNPRESCRIBE_TIME,10,false)]
        public DateTime? PRESCRIBE_TIME
        {
            // PRESCRIBE_TIME, CREATE_TIME and SJSCSJ are independent nullable values, and this
            // class enforces no ordering among them.
            get { return _PRESCRIBE_TIME; }
            set { if (OnPropertyChanged(CNPRESCRIBE_TIME, _PRESCRIBE_TIME, value)) { _PRESCRIBE_TIME = value; SetFieldChanged(CNPRESCRIBE_TIME); } }
        }

        /// <summary>
        /// 记录创建时间
        /// </summary>
        [Entity(CNCREATE_TIME,11,false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }

        /// <summary>
        /// 记录上传时间
        /// </summary>
        [Entity(CNSJSCSJ,12,false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ,13,false)]
        public string XGBZ
        {
            // Any string is accepted here; no set of allowed values is checked in this class.
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }

        /// <summary>
        /// Ordinal 14 follows XGBZ at 13, matching the field order above. The ordinals run 0 to 18
        /// without gaps or repeats in declaration order, so a new column needs its own unused
        /// ordinal.
        /// </summary>
        [Entity(CNMJ,14,false)]
        public string MJ
        {
            get { return _MJ; }
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
        }

        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL1,15,false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            // This spare string column uses the same guarded set and change mark as every other
            // column.
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }

        /// <summary>
        /// 预留2
        /// </summary>
        [Entity(CNYLYL2,16,false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }

        /// <summary>
        /// PUSH_TIME
        /// </summary>
        [Entity(CNPUSH_TIME,17,true)]
        public DateTime PUSH_TIME
        {
            // The third attribute argument is true here, as on Newid, and false on every nullable
            // or string column in this class; this holds in all four entities.
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>
        /// PUSH_DATE
        /// </summary>
        [Entity(CNPUSH_DATE,18,true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // Stored exactly as given; nothing here strips the time part, so it can hold a full
            // timestamp just like PUSH_TIME.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

    }
}
