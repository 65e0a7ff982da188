/*
 * Holds one row of T_HD_CI as a change-tracking entity with sixteen columns at ordinals 0 to 15.
 * Each column has a name constant, a backing field and a property. Every setter first passes the
 * old and new value to EntityBase's OnPropertyChanged and returns at once if that yields false.
 * Otherwise it stores the value and then names the column to SetFieldChanged. The name constants
 * are used both in the Entity attributes and in these base calls, so one string serves all three
 * places.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// Entity mapped through SelvaZa.DbCore. Every column follows the same pattern, and a new column
    /// should too: a name constant, an Entity attribute with the next free ordinal, and a setter
    /// that calls OnPropertyChanged before it assigns and calls SetFieldChanged after.
    /// </summary>
    public class T_HD_CI : EntityBase
    {
        /// <summary>
        /// Each value here is the column name used in the property's Entity attribute and in both
        /// base calls of its setter, so changing a string here renames the column in all three
        /// places at once.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNINFECT_SN = "INFECT_SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNACCESS_ID = "ACCESS_ID";
        public const string CNCI_TYPE = "CI_TYPE";
        public const string CNBLOOD_CULTURE = "BLOOD_CULTURE";
        public const string CNINFECTION_DATE = "INFECTION_DATE";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Holds zero until assigned, as any int field does.
        /// </summary>
        private int _newid;

        /// <summary>
        /// This is the only column flagged IsPrimaryKey and IsIdentity. The third argument is true
        /// here and on PUSH_TIME and PUSH_DATE, the three non-nullable columns, and false on every
        /// string and DateTime? column.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // OnPropertyChanged runs while the field still holds the old value, so it receives
                // old and new; assigning first would hand it the new value twice. A false result
                // leaves the field and the change record untouched.
                if (OnPropertyChanged(CNNewid, _newid, value) == false) return;
                _newid = value;
                // SetFieldChanged is called only after the store and never after a veto, so a
                // column is recorded only when its setter got past the hook and stored the value.
                SetFieldChanged(CNNewid);
            }
        }
        /// <summary>
        /// Kept as a plain string: nothing here checks its format, and null is passed to the hooks
        /// like any other value.
        /// </summary>
        private string _INFECT_SN;

        [Entity(CNINFECT_SN, 1, false)]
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
        private string _ACCESS_ID;

        [Entity(CNACCESS_ID, 4, false)]
        public string ACCESS_ID
        {
            get { return _ACCESS_ID; }
            set
            {
                if (OnPropertyChanged(CNACCESS_ID, _ACCESS_ID, value) == false) return;
                _ACCESS_ID = value;
                SetFieldChanged(CNACCESS_ID);
            }
        }
        private string _CI_TYPE;

        [Entity(CNCI_TYPE, 5, false)]
        public string CI_TYPE
        {
            get { return _CI_TYPE; }
            set
            {
                if (OnPropertyChanged(CNCI_TYPE, _CI_TYPE, value) == false) return;
                _CI_TYPE = value;
                SetFieldChanged(CNCI_TYPE);
            }
        }
        private string _BLOOD_CULTURE;

        [Entity(CNBLOOD_CULTURE, 6, false)]
        public string BLOOD_CULTURE
        {
            get { return _BLOOD_CULTURE; }
            set
            {
                if (OnPropertyChanged(CNBLOOD_CULTURE, _BLOOD_CULTURE, value) == false) return;
                _BLOOD_CULTURE = value;
                SetFieldChanged(CNBLOOD_CULTURE);
            }
        }
        /// <summary>
        /// INFECTION_DATE, CREATE_TIME and SJSCSJ are nullable, so null stands for no value. Their
        /// attributes carry false, like the string columns.
        /// </summary>
        private DateTime? _INFECTION_DATE;

        [Entity(CNINFECTION_DATE, 7, false)]
        public DateTime? INFECTION_DATE
        {
            get { return _INFECTION_DATE; }
            set
            {
                if (OnPropertyChanged(CNINFECTION_DATE, _INFECTION_DATE, value) == false) return;
                _INFECTION_DATE = value;
                SetFieldChanged(CNINFECTION_DATE);
            }
        }
        private DateTime? _CREATE_TIME;

        [Entity(CNCREATE_TIME, 8, false)]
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

        [Entity(CNSJSCSJ, 9, false)]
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

        /// <summary>
        /// MJ, XGBZ, YLYL1 and YLYL2 are all plain strings with false as the third argument; the
        /// base hooks receive their values unchanged, null included.
        /// </summary>
        [Entity(CNMJ, 10, false)]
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

        [Entity(CNXGBZ, 11, false)]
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

        [Entity(CNYLYL1, 12, false)]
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

        [Entity(CNYLYL2, 13, false)]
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
        /// Non-nullable, so a new instance reads DateTime.MinValue here until the setter runs. That
        /// is also the old value the hook sees on the first assignment.
        /// </summary>
        private DateTime _PUSH_TIME;

        /// <summary>
        /// The third argument is true, matching Newid, because this is a non-nullable column.
        /// </summary>
        [Entity(CNPUSH_TIME, 14, true)]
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
        /// Ordinal 15 closes a run from 0 with no gaps, one ordinal per name constant.
        /// </summary>
        [Entity(CNPUSH_DATE, 15, true)]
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
