/*
 * Maps one scheduling row onto an object with 16 columns, ordinals 0 to 15, each exposed through a
 * property whose setter stores a value only when OnPropertyChanged returns true and then flags the
 * column with SetFieldChanged. The column names live in public constants, so the attribute and the
 * change mark share one spelling. Date values are kept as nullable DateTime with their time part
 * intact, and strings are accepted without checks. Two push timestamps are the only non-nullable
 * columns besides the identity key.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 排班信息：
    /// </summary>
    public partial class T_HD_SHIFT : EntityBase
    {
        /// <summary>
        /// Identity key field; it is 0 until assigned.
        /// </summary>
        private Int32 _newid;
        private string _PS_ID;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        /// <summary>
        /// A full DateTime? rather than a date-only type, so a time of day set here is kept and
        /// takes part in any comparison made elsewhere.
        /// </summary>
        private DateTime? _SCHEDULE_DATE;
        private string _SHIFT_TYPE;
        /// <summary>
        /// SICKBED_NO is a string here and also in T_HD_SICKBED, with the same column name, but no
        /// link between the two is enforced in this class.
        /// </summary>
        private string _SICKBED_NO;
        private string _SCHEDULE_STATUS;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable, so an unset push time reads back as DateTime.MinValue instead of null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// These constants must stay identical to the text used in each Entity attribute and
        /// setter, and they are, because both places refer to the constant itself.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNPS_ID = "PS_ID";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNSCHEDULE_DATE = "SCHEDULE_DATE";
        public const string CNSHIFT_TYPE = "SHIFT_TYPE";
        public const string CNSICKBED_NO = "SICKBED_NO";
        public const string CNSCHEDULE_STATUS = "SCHEDULE_STATUS";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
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
            get { return _newid; }
            // Assigning the key goes through the same guard, so a rejected value leaves the old
            // key and no change mark.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }

        /// <summary>
        /// 排班编码
        /// </summary>
        [Entity(CNPS_ID,1,false)]
        public string PS_ID
        {
            // PS_ID is a free string at ordinal 1; this class neither generates it nor checks it.
            get { return _PS_ID; }
            set { if (OnPropertyChanged(CNPS_ID, _PS_ID, value)) { _PS_ID = value; SetFieldChanged(CNPS_ID); } }
        }

        /// <summary>
        /// 医院代码
        /// </summary>
        [Entity(CNHJALRIRIA_ID,2,false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }

        /// <summary>
        /// 患者院内编码
        /// </summary>
        [Entity(CNPATIENT_NK,3,false)]
        public string PATIENT_NK
        {
            // Same column name and ordinal 3 as PATIENT_NK in T_HD_PS.
            get { return _PATIENT_NK; }
            set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } }
        }

        /// <summary>
        /// 排班日期
        /// </summary>
        [Entity(CNSCHEDULE_DATE,4,false)]
        public DateTime? SCHEDULE_DATE
        {
            get { return _SCHEDULE_DATE; }
            // Setting null is allowed, and the null is passed to OnPropertyChanged as the new
            // value like any other.
            set { if (OnPropertyChanged(CNSCHEDULE_DATE, _SCHEDULE_DATE, value)) { _SCHEDULE_DATE = value; SetFieldChanged(CNSCHEDULE_DATE); } }
        }

        /// <summary>
        /// 排班类型
        /// </summary>
        [Entity(CNSHIFT_TYPE,5,false)]
        public string SHIFT_TYPE
        {
            get { return _SHIFT_TYPE; }
            // SHIFT_TYPE and SCHEDULE_STATUS take any string; no list of allowed codes is checked
            // here.
            set { if (OnPropertyChanged(CNSHIFT_TYPE, _SHIFT_TYPE, value)) { _SHIFT_TYPE = value; SetFieldChanged(CNSHIFT_TYPE); } }
        }

        /// <summary>
        /// 床位编码
        /// </summary>
        [Entity(CNSICKBED_NO,6,false)]
        public string SICKBED_NO
        {
            get { return _SICKBED_NO; }
            // The bed value is stored as given, and it is not checked against any bed row.
            set { if (OnPropertyChanged(CNSICKBED_NO, _SICKBED_NO, value)) { _SICKBED_NO = value; SetFieldChanged(CNSICKBED_NO); } }
        }

        /// <summary>
        /// 排班状态
        /// </summary>
        [Entity(CNSCHEDULE_STATUS,7,false)]
        public string SCHEDULE_STATUS
        {
            get { return _SCHEDULE_STATUS; }
            // A status change is recorded only through SetFieldChanged after the guard accepts it;
            // nothing here moves the status on its own.
            set { if (OnPropertyChanged(CNSCHEDULE_STATUS, _SCHEDULE_STATUS, value)) { _SCHEDULE_STATUS = value; SetFieldChanged(CNSCHEDULE_STATUS); } }
        }

        /// <summary>
        /// 记录创建时间
        /// </summary>
        [Entity(CNCREATE_TIME,8,false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            // CREATE_TIME and SJSCSJ are separate nullable values, and this class orders or fills
            // neither.
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }

        /// <summary>
        /// 记录上传时间
        /// </summary>
        [Entity(CNSJSCSJ,9,false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>
        /// Ordinal 10 sits between SJSCSJ at 9 and XGBZ at 11, keeping the 0 to 15 sequence
        /// unbroken in field order.
        /// </summary>
        [Entity(CNMJ,10,false)]
        public string MJ
        {
            get { return _MJ; }
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
        }

        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ,11,false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }

        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL1,12,false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            // YLYL1 and YLYL2 are spare string columns handled by the same guarded set.
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }

        /// <summary>
        /// 预留2
        /// </summary>
        [Entity(CNYLYL2,13,false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }

        /// <summary>
        /// PUSH_TIME
        /// </summary>
        [Entity(CNPUSH_TIME,14,true)]
        public DateTime PUSH_TIME
        {
            // The third attribute argument is true here, on PUSH_DATE and on Newid, and false
            // elsewhere in this class.
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>
        /// PUSH_DATE
        /// </summary>
        [Entity(CNPUSH_DATE,15,true)]
        public DateTime PUSH_DATE
        {
            // Stored as given, with no truncation to midnight.
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

    }
}
