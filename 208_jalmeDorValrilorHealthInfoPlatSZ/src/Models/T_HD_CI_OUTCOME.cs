/*
 * Holds one row of T_HD_CI_OUTCOME with fourteen columns at ordinals 0 to 13, using the same
 * change-tracked setter shape as T_HD_CI. EntityBase's OnPropertyChanged gets the old and new
 * value first and can veto the change; only then is the field stored and the column name handed to
 * SetFieldChanged. Compared with T_HD_CI, it adds SN and SEQUELAE_TYPE and lacks ACCESS_ID,
 * CI_TYPE, BLOOD_CULTURE and INFECTION_DATE.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// Shares the HJALRIRIA_ID, INFECT_SN and PATIENT_NK column names with T_HD_CI, but at different
    /// ordinals. For example, INFECT_SN is ordinal 3 here and 1 there, so Entity attributes cannot
    /// be copied between the classes unchanged.
    /// </summary>
    public class T_HD_CI_OUTCOME : EntityBase
    {
        /// <summary>
        /// Constants that share a name with those in T_HD_CI hold the same string. Each value
        /// doubles as the column name in the attribute and as the key for the setter's base calls.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNINFECT_SN = "INFECT_SN";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNSEQUELAE_TYPE = "SEQUELAE_TYPE";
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
        /// Primary key and identity. The third argument is true here and on PUSH_TIME and
        /// PUSH_DATE, the only non-nullable columns, and false on all others.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // Returning before both the store and SetFieldChanged on a false result keeps the
                // field and the change record in step.
                if (OnPropertyChanged(CNNewid, _newid, value) == false) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }
        private string _SN;

        /// <summary>
        /// SN takes ordinal 1 and has no counterpart in T_HD_CI, which has no SN column.
        /// </summary>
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
        private string _INFECT_SN;

        [Entity(CNINFECT_SN, 3, false)]
        public string INFECT_SN
        {
            get { return _INFECT_SN; }
            set
            {
                if (OnPropertyChanged(CNINFECT_SN, _INFECT_SN, value) == false) return;
                _INFECT_SN = value;
                SetFieldChanged(CNINFECT_SN);
            }
        }
        private string _PATIENT_NK;

        [Entity(CNPATIENT_NK, 4, false)]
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
        private string _SEQUELAE_TYPE;

        /// <summary>
        /// SEQUELAE_TYPE takes ordinal 5, the slot CI_TYPE holds in T_HD_CI. Both are strings with
        /// false as the third argument.
        /// </summary>
        [Entity(CNSEQUELAE_TYPE, 5, false)]
        public string SEQUELAE_TYPE
        {
            get { return _SEQUELAE_TYPE; }
            set
            {
                if (OnPropertyChanged(CNSEQUELAE_TYPE, _SEQUELAE_TYPE, value) == false) return;
                _SEQUELAE_TYPE = value;
                SetFieldChanged(CNSEQUELAE_TYPE);
            }
        }
        private DateTime? _CREATE_TIME;

        /// <summary>
        /// From CREATE_TIME on, each ordinal is two below that of the same column in T_HD_CI. For
        /// example, CREATE_TIME is 6 here against 8 there, and PUSH_DATE is 13 against 15.
        /// </summary>
        [Entity(CNCREATE_TIME, 6, false)]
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
        /// <summary>
        /// Nullable like CREATE_TIME, so null means no value and is handed to the hook as such.
        /// </summary>
        private DateTime? _SJSCSJ;

        [Entity(CNSJSCSJ, 7, false)]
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
        /// <summary>
        /// MJ, XGBZ, YLYL1 and YLYL2 are strings at ordinals 8 to 11, in the same order as in
        /// T_HD_CI.
        /// </summary>
        private string _MJ;

        [Entity(CNMJ, 8, false)]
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

        [Entity(CNXGBZ, 9, false)]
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

        [Entity(CNYLYL1, 10, false)]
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

        [Entity(CNYLYL2, 11, false)]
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
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until set, and the hook sees that as the old
        /// value on the first assignment.
        /// </summary>
        private DateTime _PUSH_TIME;

        [Entity(CNPUSH_TIME, 12, true)]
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
        /// Ordinal 13 is the last of fourteen, with no gaps from 0.
        /// </summary>
        [Entity(CNPUSH_DATE, 13, true)]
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
