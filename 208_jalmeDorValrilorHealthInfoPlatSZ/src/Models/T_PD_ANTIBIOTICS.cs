/*
 * Maps one table row onto fifteen properties, each stored in a private field and tagged with an
 * Entity attribute that gives a column name, a position from 0 to 14 and a flag. Every setter
 * passes through two EntityBase hooks. OnPropertyChanged receives the column name, the current
 * value and the incoming value, and can stop the write by returning false. Only when it returns
 * true is the field stored and SetFieldChanged called with the same name. Each CN constant feeds
 * both hooks, so it and the first argument of its attribute must hold the same string.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Derives from EntityBase, which supplies OnPropertyChanged and SetFieldChanged. No
    /// constructor is declared, so a new instance holds language defaults in every field until
    /// setters run.
    /// </summary>
    public class T_PD_ANTIBIOTICS : EntityBase
    {
        #region 字段

        /// <summary>
        /// Backs Newid; as an int it reads 0 on a fresh instance until a value is assigned.
        /// </summary>
        private int _newid;
        /// <summary>
        /// SN, HJALRIRIA_ID, PATIENT_NK and ANTIBACTERIAL_CHEMICAL_NAME are strings and start as
        /// null, not as empty text.
        /// </summary>
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        private string _ANTIBACTERIAL_CHEMICAL_NAME;
        /// <summary>
        /// This and the next three DateTime? fields start as null, so an unset time differs from
        /// any real time and null can be written back through the setters.
        /// </summary>
        private DateTime? _MEDICATIONS_START_TIME;
        private DateTime? _BNDON_TIME;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        /// <summary>
        /// MJ, XGBZ, YLYL1 and YLYL2 are plain strings with no length or format check anywhere in
        /// this class.
        /// </summary>
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable, so an instance that never had them set holds
        /// DateTime.MinValue (0001-01-01 00:00:00) rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        #endregion


        #region 属性
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNSN = "SN";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNANTIBACTERIAL_CHEMICAL_NAME = "ANTIBACTERIAL_CHEMICAL_NAME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNMEDICATIONS_START_TIME = "MEDICATIONS_START_TIME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNBNDON_TIME = "BNDON_TIME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Column Newid at position 0. Only this property carries IsPrimaryKey and IsIdentity. Its
        /// third argument is true, which elsewhere holds only for PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The hook runs before the store, while _newid still holds the old value, so it
                // can compare both; a false result leaves the instance untouched.
                if (!OnPropertyChanged(CNNewid, _newid, value))
                {
                    return;
                }
                _newid = value;
                // The mark comes after the assignment, so a field is flagged only once it holds
                // the new value. The CN constant keys this mark and the hook above to one column
                // name.
                SetFieldChanged(CNNewid);
            }
        }
        [Entity("SN", 1, false)]
        public string SN
        {
            get { return _SN; }
            set
            {
                // Each string setter follows this pattern: old and new values reach the hook
                // first, and null is passed to it like any other value.
                if (!OnPropertyChanged(CNSN, _SN, value))
                {
                    return;
                }
                _SN = value;
                SetFieldChanged(CNSN);
            }
        }
        [Entity("HJALRIRIA_ID", 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                if (!OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value))
                {
                    return;
                }
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }
        [Entity("PATIENT_NK", 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (!OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value))
                {
                    return;
                }
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }
        [Entity("ANTIBACTERIAL_CHEMICAL_NAME", 4, false)]
        public string ANTIBACTERIAL_CHEMICAL_NAME
        {
            get { return _ANTIBACTERIAL_CHEMICAL_NAME; }
            set
            {
                if (!OnPropertyChanged(CNANTIBACTERIAL_CHEMICAL_NAME, _ANTIBACTERIAL_CHEMICAL_NAME, value))
                {
                    return;
                }
                _ANTIBACTERIAL_CHEMICAL_NAME = value;
                SetFieldChanged(CNANTIBACTERIAL_CHEMICAL_NAME);
            }
        }
        [Entity("MEDICATIONS_START_TIME", 5, false)]
        public DateTime? MEDICATIONS_START_TIME
        {
            get { return _MEDICATIONS_START_TIME; }
            set
            {
                // Nullable times go through the same check-then-store sequence, so writing null is
                // gated exactly as a real time would be.
                if (!OnPropertyChanged(CNMEDICATIONS_START_TIME, _MEDICATIONS_START_TIME, value))
                {
                    return;
                }
                _MEDICATIONS_START_TIME = value;
                SetFieldChanged(CNMEDICATIONS_START_TIME);
            }
        }
        [Entity("BNDON_TIME", 6, false)]
        public DateTime? BNDON_TIME
        {
            get { return _BNDON_TIME; }
            set
            {
                if (!OnPropertyChanged(CNBNDON_TIME, _BNDON_TIME, value))
                {
                    return;
                }
                _BNDON_TIME = value;
                SetFieldChanged(CNBNDON_TIME);
            }
        }
        [Entity("CREATE_TIME", 7, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                if (!OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value))
                {
                    return;
                }
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }
        [Entity("SJSCSJ", 8, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
                {
                    return;
                }
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
        [Entity("MJ", 9, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!OnPropertyChanged(CNMJ, _MJ, value))
                {
                    return;
                }
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }
        [Entity("XGBZ", 10, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value))
                {
                    return;
                }
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }
        [Entity("YLYL1", 11, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value))
                {
                    return;
                }
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }
        [Entity("YLYL2", 12, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value))
                {
                    return;
                }
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }
        /// <summary>
        /// Third argument true again, matching Newid; positions 1 to 12 all pass false.
        /// </summary>
        [Entity("PUSH_TIME", 13, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // With no null available, an unset push time reaches the hook as
                // DateTime.MinValue, like any other value.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                {
                    return;
                }
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        /// <summary>
        /// Last column at position 14, so the fifteen columns are numbered 0 to 14 in declaration
        /// order with no gaps.
        /// </summary>
        [Entity("PUSH_DATE", 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
                {
                    return;
                }
                _PUSH_DATE = value;
                // A new column following this pattern needs a backing field, a CN constant, a
                // property with the next position and these same two hook calls.
                SetFieldChanged(CNPUSH_DATE);
            }
        }

        #endregion
    }
}
