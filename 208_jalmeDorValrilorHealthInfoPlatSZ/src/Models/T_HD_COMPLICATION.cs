/*
 * Holds one row of T_HD_COMPLICATION as a change-tracked entity with seventeen columns at ordinals
 * 0 to 16. Each setter passes the old and new value to EntityBase's OnPropertyChanged and returns
 * at once if that yields false. Otherwise it stores the value and names the column to
 * SetFieldChanged. Newid, SN and HJALRIRIA_ID sit at ordinals 0 to 2, as in T_HD_CI_OUTCOME. The
 * block from CREATE_TIME to PUSH_DATE has the same names and order as in both sibling entities,
 * though at different ordinals.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// Unlike T_HD_CI and T_HD_CI_OUTCOME, this entity has no INFECT_SN column; PATIENT_NK follows
    /// HJALRIRIA_ID directly at ordinal 3.
    /// </summary>
    public class T_HD_COMPLICATION : EntityBase
    {
        /// <summary>
        /// Seventeen constants, one per property, listed in ordinal order. Each value is the column
        /// name used in the attribute and in the setter's two base calls.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNDIALYSIS_ID = "DIALYSIS_ID";
        public const string CNMONITOR_ID = "MONITOR_ID";
        public const string CNNEOPATHY_TIME = "NEOPATHY_TIME";
        public const string CNNEOPATHY_TYPE = "NEOPATHY_TYPE";
        public const string CNNEOPATHY_DESC = "NEOPATHY_DESC";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        private int _newid;

        /// <summary>
        /// The third argument is true here and on PUSH_TIME and PUSH_DATE, the non-nullable
        /// columns, and false on every other column.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The hook sees the old value because the field is assigned only afterwards. On
                // false, the setter leaves both the field and the change record as they were.
                if (OnPropertyChanged(CNNewid, _newid, value) == false) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }
        private string _SN;

        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return _SN; }
            set
            {
                if (OnPropertyChanged(CNSN, _SN, value) == false) return;
                _SN = value;
                SetFieldChanged(CNSN);
            }
        }
        private string _HJALRIRIA_ID;

        [Entity(CNHJALRIRIA_ID, 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value) == false) return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }
        private string _PATIENT_NK;

        [Entity(CNPATIENT_NK, 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value) == false) return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }
        private string _DIALYSIS_ID;

        /// <summary>
        /// DIALYSIS_ID and MONITOR_ID at ordinals 4 and 5 push the later shared columns further
        /// down. CREATE_TIME lands at 9, against 6 in T_HD_CI_OUTCOME and 8 in T_HD_CI.
        /// </summary>
        [Entity(CNDIALYSIS_ID, 4, false)]
        public string DIALYSIS_ID
        {
            get { return _DIALYSIS_ID; }
            set
            {
                if (OnPropertyChanged(CNDIALYSIS_ID, _DIALYSIS_ID, value) == false) return;
                _DIALYSIS_ID = value;
                SetFieldChanged(CNDIALYSIS_ID);
            }
        }
        private string _MONITOR_ID;

        [Entity(CNMONITOR_ID, 5, false)]
        public string MONITOR_ID
        {
            get { return _MONITOR_ID; }
            set
            {
                if (OnPropertyChanged(CNMONITOR_ID, _MONITOR_ID, value) == false) return;
                _MONITOR_ID = value;
                SetFieldChanged(CNMONITOR_ID);
            }
        }
        private string _NEOPATHY_TIME;

        /// <summary>
        /// NEOPATHY_TIME is a string rather than a DateTime like CREATE_TIME and SJSCSJ, so any
        /// text set here is stored as given; nothing in this class parses or checks it as a time.
        /// </summary>
        [Entity(CNNEOPATHY_TIME, 6, false)]
        public string NEOPATHY_TIME
        {
            get { return _NEOPATHY_TIME; }
            set
            {
                if (OnPropertyChanged(CNNEOPATHY_TIME, _NEOPATHY_TIME, value) == false) return;
                _NEOPATHY_TIME = value;
                SetFieldChanged(CNNEOPATHY_TIME);
            }
        }
        private string _NEOPATHY_TYPE;

        [Entity(CNNEOPATHY_TYPE, 7, false)]
        public string NEOPATHY_TYPE
        {
            get { return _NEOPATHY_TYPE; }
            set
            {
                if (OnPropertyChanged(CNNEOPATHY_TYPE, _NEOPATHY_TYPE, value) == false) return;
                _NEOPATHY_TYPE = value;
                SetFieldChanged(CNNEOPATHY_TYPE);
            }
        }
        private string _NEOPATHY_DESC;

        /// <summary>
        /// NEOPATHY_DESC at ordinal 8 is the last column before the block shared with the sibling
        /// entities.
        /// </summary>
        [Entity(CNNEOPATHY_DESC, 8, false)]
        public string NEOPATHY_DESC
        {
            get { return _NEOPATHY_DESC; }
            set
            {
                if (OnPropertyChanged(CNNEOPATHY_DESC, _NEOPATHY_DESC, value) == false) return;
                _NEOPATHY_DESC = value;
                SetFieldChanged(CNNEOPATHY_DESC);
            }
        }
        private DateTime? _CREATE_TIME;

        /// <summary>
        /// CREATE_TIME and SJSCSJ are nullable; null stands for no value and reaches the hook like
        /// any other value.
        /// </summary>
        [Entity(CNCREATE_TIME, 9, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value) == false) return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }
        private DateTime? _SJSCSJ;

        [Entity(CNSJSCSJ, 10, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value) == false) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
        private string _MJ;

        [Entity(CNMJ, 11, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (OnPropertyChanged(CNMJ, _MJ, value) == false) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }
        private string _XGBZ;

        [Entity(CNXGBZ, 12, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value) == false) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }
        private string _YLYL1;

        /// <summary>
        /// YLYL1 and YLYL2 are plain strings at ordinals 13 and 14, just before the two
        /// non-nullable columns.
        /// </summary>
        [Entity(CNYLYL1, 13, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value) == false) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }
        private string _YLYL2;

        [Entity(CNYLYL2, 14, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (OnPropertyChanged(CNYLYL2, _YLYL2, value) == false) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }
        private DateTime _PUSH_TIME;

        /// <summary>
        /// A non-nullable DateTime defaults to DateTime.MinValue, so an instance whose setter never
        /// ran still carries that value here.
        /// </summary>
        [Entity(CNPUSH_TIME, 15, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value) == false) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Ordinal 16 is the highest. The ordinals run from 0 to 16 without gaps, matching the
        /// seventeen constants one to one.
        /// </summary>
        [Entity(CNPUSH_DATE, 16, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value) == false) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
