/*
 * Maps one table row onto sixteen properties, each kept in a private field and tagged with an
 * Entity attribute naming its column and giving a position from 0 to 15. Writes go through
 * EntityBase. OnPropertyChanged is shown the column name, the value still stored and the proposed
 * value, and a false answer aborts the setter. A true answer lets the value be stored and then
 * reported through SetFieldChanged under the same name. The CN constants tie those two calls to
 * the attribute strings, so a column is renamed in both places together.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Inherits the change hooks from EntityBase and declares no constructor, so each field starts
    /// at its type's default.
    /// </summary>
    public class T_PD_CC : EntityBase
    {
        #region 字段

        /// <summary>
        /// Backing value for Newid; reads 0 until assigned.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        /// <summary>
        /// NEOPATHY_TYPE, PATHOGENS_TYPE and PATHOGENS_NAME are free strings, null until set, with
        /// no checks in this class.
        /// </summary>
        private string _NEOPATHY_TYPE;
        private string _PATHOGENS_TYPE;
        private string _PATHOGENS_NAME;
        /// <summary>
        /// DIAGNOSTICS_TIME, CREATE_TIME and SJSCSJ are DateTime? and start as null, so a missing
        /// time can be stored and told apart from a real one.
        /// </summary>
        private DateTime? _DIAGNOSTICS_TIME;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// The two push fields are plain DateTime, holding DateTime.MinValue (0001-01-01 00:00:00)
        /// when never assigned.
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
        public const string CNNEOPATHY_TYPE = "NEOPATHY_TYPE";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNPATHOGENS_TYPE = "PATHOGENS_TYPE";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNPATHOGENS_NAME = "PATHOGENS_NAME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNDIAGNOSTICS_TIME = "DIAGNOSTICS_TIME";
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
        /// Position 0, and the only property here with IsPrimaryKey and IsIdentity set; its third
        /// argument is true, as it is only for PUSH_TIME and PUSH_DATE besides.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // Called while _newid still has its old value, so the hook sees the value before
                // and after; returning false skips both the store and the change mark.
                if (!OnPropertyChanged(CNNewid, _newid, value))
                {
                    return;
                }
                _newid = value;
                // Flags the column only after the field is updated, using the same constant as the
                // hook, so both calls always name one column.
                SetFieldChanged(CNNewid);
            }
        }
        [Entity("SN", 1, false)]
        public string SN
        {
            get { return _SN; }
            set
            {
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
        /// <summary>
        /// NEOPATHY_TYPE takes position 4, which shifts the shared columns that follow one place
        /// later than in T_PD_ANTIBIOTICS. For example, CREATE_TIME is 8 here but 7 there, so
        /// positions belong to each class, not to the column name.
        /// </summary>
        [Entity("NEOPATHY_TYPE", 4, false)]
        public string NEOPATHY_TYPE
        {
            get { return _NEOPATHY_TYPE; }
            set
            {
                if (!OnPropertyChanged(CNNEOPATHY_TYPE, _NEOPATHY_TYPE, value))
                {
                    return;
                }
                _NEOPATHY_TYPE = value;
                SetFieldChanged(CNNEOPATHY_TYPE);
            }
        }
        [Entity("PATHOGENS_TYPE", 5, false)]
        public string PATHOGENS_TYPE
        {
            get { return _PATHOGENS_TYPE; }
            set
            {
                if (!OnPropertyChanged(CNPATHOGENS_TYPE, _PATHOGENS_TYPE, value))
                {
                    return;
                }
                _PATHOGENS_TYPE = value;
                SetFieldChanged(CNPATHOGENS_TYPE);
            }
        }
        /// <summary>
        /// Position 6; like every string setter, a null value is handed to the hook unchanged.
        /// </summary>
        [Entity("PATHOGENS_NAME", 6, false)]
        public string PATHOGENS_NAME
        {
            get { return _PATHOGENS_NAME; }
            set
            {
                if (!OnPropertyChanged(CNPATHOGENS_NAME, _PATHOGENS_NAME, value))
                {
                    return;
                }
                _PATHOGENS_NAME = value;
                SetFieldChanged(CNPATHOGENS_NAME);
            }
        }
        /// <summary>
        /// Position 7. A null time passes through the same check as a real one, so clearing the
        /// diagnosis time is also subject to the hook's veto.
        /// </summary>
        [Entity("DIAGNOSTICS_TIME", 7, false)]
        public DateTime? DIAGNOSTICS_TIME
        {
            get { return _DIAGNOSTICS_TIME; }
            set
            {
                if (!OnPropertyChanged(CNDIAGNOSTICS_TIME, _DIAGNOSTICS_TIME, value))
                {
                    return;
                }
                _DIAGNOSTICS_TIME = value;
                SetFieldChanged(CNDIAGNOSTICS_TIME);
            }
        }
        /// <summary>
        /// Position 8 here; compare 7 for the same column name in T_PD_ANTIBIOTICS.
        /// </summary>
        [Entity("CREATE_TIME", 8, false)]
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
        [Entity("SJSCSJ", 9, false)]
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
        [Entity("MJ", 10, false)]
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
        [Entity("XGBZ", 11, false)]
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
        [Entity("YLYL1", 12, false)]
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
        [Entity("YLYL2", 13, false)]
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
        /// Third argument true, as for Newid and PUSH_DATE; positions 1 to 13 pass false.
        /// </summary>
        [Entity("PUSH_TIME", 14, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // As a non-nullable value, an unset push time reaches the hook as
                // DateTime.MinValue, never as null.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                {
                    return;
                }
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        /// <summary>
        /// Final column at position 15, so the sixteen properties are numbered 0 to 15 in
        /// declaration order without gaps.
        /// </summary>
        [Entity("PUSH_DATE", 15, true)]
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
                // Like every setter in the class, this one records a change only when the hook
                // allowed it and the field now holds the new value.
                SetFieldChanged(CNPUSH_DATE);
            }
        }

        #endregion
    }
}
