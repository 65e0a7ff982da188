/*
 * Maps one table row onto sixteen properties with positions 0 to 15, each a private field behind a
 * property tagged with an Entity attribute carrying its column name. Every setter first hands the
 * column name, the stored value and the new value to OnPropertyChanged from EntityBase. If that
 * returns false, the setter leaves the field as it was. Otherwise it stores the value and calls
 * SetFieldChanged with the same name. Each CN constant is the single string shared by both calls
 * and must match the name in its attribute.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Relies on EntityBase for the two hooks its setters call; with no constructor, fields start
    /// at their language defaults.
    /// </summary>
    public class T_PD_DIAGNOSIS : EntityBase
    {
        #region 字段

        /// <summary>
        /// Backs Newid; 0 on a new instance.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        /// <summary>
        /// DIAGNOSTICS_TIME sits directly after PATIENT_NK here, at position 4, while in T_PD_CC
        /// the same column is at 7.
        /// </summary>
        private DateTime? _DIAGNOSTICS_TIME;
        /// <summary>
        /// DIAGNOSTICS_TYPE, DIAGNOSTICS_TYPE_ITEM and DIAGNOSTICS_TYPE_DETAIL are independent
        /// strings. Nothing in this class checks that they agree with one another, and each starts
        /// as null.
        /// </summary>
        private string _DIAGNOSTICS_TYPE;
        private string _DIAGNOSTICS_TYPE_ITEM;
        private string _DIAGNOSTICS_TYPE_DETAIL;
        /// <summary>
        /// CREATE_TIME and SJSCSJ are DateTime? and null until set, so absence can be recorded.
        /// </summary>
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable push times default to DateTime.MinValue (0001-01-01 00:00:00) instead of
        /// null.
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
        public const string CNDIAGNOSTICS_TIME = "DIAGNOSTICS_TIME";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNDIAGNOSTICS_TYPE = "DIAGNOSTICS_TYPE";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNDIAGNOSTICS_TYPE_ITEM = "DIAGNOSTICS_TYPE_ITEM";
        /// <summary>
        /// 在表中的字段名
        /// </summary>
        public const string CNDIAGNOSTICS_TYPE_DETAIL = "DIAGNOSTICS_TYPE_DETAIL";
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
        /// Position 0 and the only property with IsPrimaryKey and IsIdentity; the third argument is
        /// true here and otherwise only on PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // Runs before the store so the hook can compare the old _newid with the new value;
                // false means neither the field nor the change mark is touched.
                if (!OnPropertyChanged(CNNewid, _newid, value))
                {
                    return;
                }
                _newid = value;
                // Recorded after the assignment and under the same constant as the hook, keeping
                // value and change mark in step.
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
        [Entity("DIAGNOSTICS_TIME", 4, false)]
        public DateTime? DIAGNOSTICS_TIME
        {
            get { return _DIAGNOSTICS_TIME; }
            set
            {
                // Position 4. A null time goes through the same check as a real one, so the hook
                // decides on clearing it too.
                if (!OnPropertyChanged(CNDIAGNOSTICS_TIME, _DIAGNOSTICS_TIME, value))
                {
                    return;
                }
                _DIAGNOSTICS_TIME = value;
                SetFieldChanged(CNDIAGNOSTICS_TIME);
            }
        }
        [Entity("DIAGNOSTICS_TYPE", 5, false)]
        public string DIAGNOSTICS_TYPE
        {
            get { return _DIAGNOSTICS_TYPE; }
            set
            {
                if (!OnPropertyChanged(CNDIAGNOSTICS_TYPE, _DIAGNOSTICS_TYPE, value))
                {
                    return;
                }
                _DIAGNOSTICS_TYPE = value;
                SetFieldChanged(CNDIAGNOSTICS_TYPE);
            }
        }
        /// <summary>
        /// Position 6, between DIAGNOSTICS_TYPE at 5 and DIAGNOSTICS_TYPE_DETAIL at 7; string
        /// setters pass null to the hook unchanged.
        /// </summary>
        [Entity("DIAGNOSTICS_TYPE_ITEM", 6, false)]
        public string DIAGNOSTICS_TYPE_ITEM
        {
            get { return _DIAGNOSTICS_TYPE_ITEM; }
            set
            {
                if (!OnPropertyChanged(CNDIAGNOSTICS_TYPE_ITEM, _DIAGNOSTICS_TYPE_ITEM, value))
                {
                    return;
                }
                _DIAGNOSTICS_TYPE_ITEM = value;
                SetFieldChanged(CNDIAGNOSTICS_TYPE_ITEM);
            }
        }
        [Entity("DIAGNOSTICS_TYPE_DETAIL", 7, false)]
        public string DIAGNOSTICS_TYPE_DETAIL
        {
            get { return _DIAGNOSTICS_TYPE_DETAIL; }
            set
            {
                if (!OnPropertyChanged(CNDIAGNOSTICS_TYPE_DETAIL, _DIAGNOSTICS_TYPE_DETAIL, value))
                {
                    return;
                }
                _DIAGNOSTICS_TYPE_DETAIL = value;
                SetFieldChanged(CNDIAGNOSTICS_TYPE_DETAIL);
            }
        }
        /// <summary>
        /// From CREATE_TIME at 8 onward, positions match T_PD_CC exactly, up to PUSH_DATE at 15.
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
        /// Third argument true, shared only with Newid and PUSH_DATE; positions 1 to 13 pass false.
        /// </summary>
        [Entity("PUSH_TIME", 14, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // An unset push time reaches this check as DateTime.MinValue, because the type has
                // no null.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                {
                    return;
                }
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        /// <summary>
        /// Last position, 15, so the sixteen columns run 0 to 15 in declaration order.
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
                // Adding a column in this pattern takes a field, a CN constant, a property with
                // the next position, and this same check, store and mark sequence.
                SetFieldChanged(CNPUSH_DATE);
            }
        }

        #endregion
    }
}
