/*
 * Defines a report row entity with 44 columns: one int key, three strings, fifteen nullable ints,
 * twenty-one nullable decimals, a further string, one nullable DateTime and two non-nullable
 * DateTimes. Every property follows the same setter pattern. It asks the EntityBase hook
 * OnPropertyChanged first, passing the column-name constant, the old value and the new value. Only
 * when that returns true does it store the value and then record the column through
 * SetFieldChanged. Each property carries an Entity attribute whose name comes from nameof and
 * whose ordinal runs from 0 to 43 in declaration order.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    /// <summary>
    /// All change handling comes from EntityBase through OnPropertyChanged and SetFieldChanged.
    /// This class adds no logic of its own beyond backing fields, the attributed properties and the
    /// column-name constants.
    /// </summary>
    public class TB_STAT_YWL_Report : EntityBase {

        /// <summary>
        /// As a plain int this starts at 0 until something assigns it. The key therefore never
        /// reads as null.
        /// </summary>
        private int _newid;
        /// <summary>
        /// The string columns start as null. No trimming, length check or empty-string handling
        /// happens in this class; whatever is assigned is stored as given.
        /// </summary>
        private string _YLJGDM;
        private string _KSBM;
        private string _YWSJ;
        /// <summary>
        /// These fifteen counts are nullable, so null (never assigned) stays distinct from an
        /// explicit 0. The setters check no sign or range, so negative values are stored as given.
        /// </summary>
        private int? _MZRC;
        private int? _JZRC;
        private int? _TJRC;
        private int? _RYRC;
        private int? _CYRC;
        private int? _CGRC;
        private int? _RGBLS;
        private int? _ZYRS;
        private int? _SYCWS;
        private int? _BZCWS;
        private int? _SJSYCWS;
        private int? _KCS;
        private int? _KFTSCS;
        private int? _JTBCS;
        private int? _SSLS;
        /// <summary>
        /// The twenty-one money-style columns use decimal?, so assigned values keep their exact
        /// decimal digits. Null again marks a value that was never set. No rounding or scale is
        /// applied here.
        /// </summary>
        private decimal? _MJZYLFY;
        private decimal? _ZYYLFY;
        private decimal? _MJZYPFY;
        private decimal? _ZYYPFY;
        private decimal? _MJZYBYLFY;
        private decimal? _ZYYBYLFY;
        private decimal? _MJZYBYPFY;
        private decimal? _ZYYBYPFY;
        private decimal? _ZYSJFSYS;
        private decimal? _CYYLSR;
        private decimal? _CYYPSR;
        private decimal? _CYYBYLSR;
        private decimal? _CYYBYPSR;
        private decimal? _TJYL1;
        private decimal? _TJYL2;
        private decimal? _TJYL3;
        private decimal? _TJYL4;
        private decimal? _TJYL5;
        private decimal? _TJYL6;
        private decimal? _TJYL7;
        private decimal? _TJYL8;
        /// <summary>
        /// The last string column; like the others it defaults to null and is stored unvalidated.
        /// </summary>
        private string _XGBZ;
        /// <summary>
        /// Nullable, unlike the two push timestamps below, so this column can legitimately stay
        /// empty.
        /// </summary>
        private DateTime? _SJSCSJ;
        /// <summary>
        /// Non-nullable, so until assigned these read as default(DateTime), which is
        /// DateTime.MinValue, rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        #region 实体属性
        /// <summary>
        /// The key is the only property flagged IsPrimaryKey and IsIdentity. Its third positional
        /// argument is true, as it is only for PUSH_TIME and PUSH_DATE besides.
        /// </summary>
        [Entity(nameof(Newid), 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            get { return _newid; }
            // Shared setter sequence: OnPropertyChanged receives the old and new values before the
            // field is overwritten. If it returns false, the field keeps its previous value and
            // SetFieldChanged is skipped, so the column is not recorded as changed by this call.
            set {
                if(OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    // Runs after the assignment, so the column is only recorded once the new value
                    // is already in the backing field.
                    SetFieldChanged(CNNewid);
                }
            }
        }

        /// <summary>
        /// Ordinal 1 follows the key's 0. The ordinals increase by one per property in the same
        /// order as the backing fields, so inserting a column means renumbering everything after
        /// it.
        /// </summary>
        [Entity(nameof(YLJGDM), 1, false)]
        public string YLJGDM {
            get { return _YLJGDM; }
            set {
                if(OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) {
                    _YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
                }
            }
        }

        [Entity(nameof(KSBM), 2, false)]
        public string KSBM {
            get { return _KSBM; }
            set {
                if(OnPropertyChanged(CNKSBM, _KSBM, value)) {
                    _KSBM = value;
                    SetFieldChanged(CNKSBM);
                }
            }
        }

        /// <summary>
        /// Held as a string, not a DateTime, so no parsing or format check happens on assignment.
        /// Any text, including an empty string, is accepted.
        /// </summary>
        [Entity(nameof(YWSJ), 3, false)]
        public string YWSJ {
            get { return _YWSJ; }
            set {
                if(OnPropertyChanged(CNYWSJ, _YWSJ, value)) {
                    _YWSJ = value;
                    SetFieldChanged(CNYWSJ);
                }
            }
        }

        /// <summary>
        /// First of the fifteen int? columns, ordinals 4 through 18. Assigning null goes through
        /// the same OnPropertyChanged check as any number.
        /// </summary>
        [Entity(nameof(MZRC), 4, false)]
        public int? MZRC {
            get { return _MZRC; }
            set {
                if(OnPropertyChanged(CNMZRC, _MZRC, value)) {
                    _MZRC = value;
                    SetFieldChanged(CNMZRC);
                }
            }
        }

        [Entity(nameof(JZRC), 5, false)]
        public int? JZRC {
            get { return _JZRC; }
            set {
                if(OnPropertyChanged(CNJZRC, _JZRC, value)) {
                    _JZRC = value;
                    SetFieldChanged(CNJZRC);
                }
            }
        }

        [Entity(nameof(TJRC), 6, false)]
        public int? TJRC {
            get { return _TJRC; }
            set {
                if(OnPropertyChanged(CNTJRC, _TJRC, value)) {
                    _TJRC = value;
                    SetFieldChanged(CNTJRC);
                }
            }
        }

        [Entity(nameof(RYRC), 7, false)]
        public int? RYRC {
            get { return _RYRC; }
            set {
                if(OnPropertyChanged(CNRYRC, _RYRC, value)) {
                    _RYRC = value;
                    SetFieldChanged(CNRYRC);
                }
            }
        }

        [Entity(nameof(CYRC), 8, false)]
        public int? CYRC {
            get { return _CYRC; }
            set {
                if(OnPropertyChanged(CNCYRC, _CYRC, value)) {
                    _CYRC = value;
                    SetFieldChanged(CNCYRC);
                }
            }
        }

        [Entity(nameof(CGRC), 9, false)]
        public int? CGRC {
            get { return _CGRC; }
            set {
                if(OnPropertyChanged(CNCGRC, _CGRC, value)) {
                    _CGRC = value;
                    SetFieldChanged(CNCGRC);
                }
            }
        }

        /// <summary>
        /// Same pattern at ordinal 10. The constant passed must be this property's own (CNRGBLS);
        /// passing another column's constant would record the wrong column as changed.
        /// </summary>
        [Entity(nameof(RGBLS), 10, false)]
        public int? RGBLS {
            get { return _RGBLS; }
            set {
                if(OnPropertyChanged(CNRGBLS, _RGBLS, value)) {
                    _RGBLS = value;
                    SetFieldChanged(CNRGBLS);
                }
            }
        }

        [Entity(nameof(ZYRS), 11, false)]
        public int? ZYRS {
            get { return _ZYRS; }
            set {
                if(OnPropertyChanged(CNZYRS, _ZYRS, value)) {
                    _ZYRS = value;
                    SetFieldChanged(CNZYRS);
                }
            }
        }

        [Entity(nameof(SYCWS), 12, false)]
        public int? SYCWS {
            get { return _SYCWS; }
            set {
                if(OnPropertyChanged(CNSYCWS, _SYCWS, value)) {
                    _SYCWS = value;
                    SetFieldChanged(CNSYCWS);
                }
            }
        }

        [Entity(nameof(BZCWS), 13, false)]
        public int? BZCWS {
            get { return _BZCWS; }
            set {
                if(OnPropertyChanged(CNBZCWS, _BZCWS, value)) {
                    _BZCWS = value;
                    SetFieldChanged(CNBZCWS);
                }
            }
        }

        [Entity(nameof(SJSYCWS), 14, false)]
        public int? SJSYCWS {
            get { return _SJSYCWS; }
            set {
                if(OnPropertyChanged(CNSJSYCWS, _SJSYCWS, value)) {
                    _SJSYCWS = value;
                    SetFieldChanged(CNSJSYCWS);
                }
            }
        }

        /// <summary>
        /// Ordinal 15, within the int? run. Because the type is nullable, clearing the value means
        /// assigning null, not 0.
        /// </summary>
        [Entity(nameof(KCS), 15, false)]
        public int? KCS {
            get { return _KCS; }
            set {
                if(OnPropertyChanged(CNKCS, _KCS, value)) {
                    _KCS = value;
                    SetFieldChanged(CNKCS);
                }
            }
        }

        [Entity(nameof(KFTSCS), 16, false)]
        public int? KFTSCS {
            get { return _KFTSCS; }
            set {
                if(OnPropertyChanged(CNKFTSCS, _KFTSCS, value)) {
                    _KFTSCS = value;
                    SetFieldChanged(CNKFTSCS);
                }
            }
        }

        [Entity(nameof(JTBCS), 17, false)]
        public int? JTBCS {
            get { return _JTBCS; }
            set {
                if(OnPropertyChanged(CNJTBCS, _JTBCS, value)) {
                    _JTBCS = value;
                    SetFieldChanged(CNJTBCS);
                }
            }
        }

        /// <summary>
        /// Last int? column at ordinal 18. The decimal columns start right after it at 19.
        /// </summary>
        [Entity(nameof(SSLS), 18, false)]
        public int? SSLS {
            get { return _SSLS; }
            set {
                if(OnPropertyChanged(CNSSLS, _SSLS, value)) {
                    _SSLS = value;
                    SetFieldChanged(CNSSLS);
                }
            }
        }

        /// <summary>
        /// First of the twenty-one decimal? columns, ordinals 19 through 39. The pattern is
        /// unchanged apart from the value type handed to OnPropertyChanged.
        /// </summary>
        [Entity(nameof(MJZYLFY), 19, false)]
        public decimal? MJZYLFY {
            get { return _MJZYLFY; }
            set {
                if(OnPropertyChanged(CNMJZYLFY, _MJZYLFY, value)) {
                    _MJZYLFY = value;
                    SetFieldChanged(CNMJZYLFY);
                }
            }
        }

        [Entity(nameof(ZYYLFY), 20, false)]
        public decimal? ZYYLFY {
            get { return _ZYYLFY; }
            set {
                if(OnPropertyChanged(CNZYYLFY, _ZYYLFY, value)) {
                    _ZYYLFY = value;
                    SetFieldChanged(CNZYYLFY);
                }
            }
        }

        [Entity(nameof(MJZYPFY), 21, false)]
        public decimal? MJZYPFY {
            get { return _MJZYPFY; }
            set {
                if(OnPropertyChanged(CNMJZYPFY, _MJZYPFY, value)) {
                    _MJZYPFY = value;
                    SetFieldChanged(CNMJZYPFY);
                }
            }
        }

        [Entity(nameof(ZYYPFY), 22, false)]
        public decimal? ZYYPFY {
            get { return _ZYYPFY; }
            set {
                if(OnPropertyChanged(CNZYYPFY, _ZYYPFY, value)) {
                    _ZYYPFY = value;
                    SetFieldChanged(CNZYYPFY);
                }
            }
        }

        [Entity(nameof(MJZYBYLFY), 23, false)]
        public decimal? MJZYBYLFY {
            get { return _MJZYBYLFY; }
            set {
                if(OnPropertyChanged(CNMJZYBYLFY, _MJZYBYLFY, value)) {
                    _MJZYBYLFY = value;
                    SetFieldChanged(CNMJZYBYLFY);
                }
            }
        }

        [Entity(nameof(ZYYBYLFY), 24, false)]
        public decimal? ZYYBYLFY {
            get { return _ZYYBYLFY; }
            set {
                if(OnPropertyChanged(CNZYYBYLFY, _ZYYBYLFY, value)) {
                    _ZYYBYLFY = value;
                    SetFieldChanged(CNZYYBYLFY);
                }
            }
        }

        [Entity(nameof(MJZYBYPFY), 25, false)]
        public decimal? MJZYBYPFY {
            get { return _MJZYBYPFY; }
            set {
                if(OnPropertyChanged(CNMJZYBYPFY, _MJZYBYPFY, value)) {
                    _MJZYBYPFY = value;
                    SetFieldChanged(CNMJZYBYPFY);
                }
            }
        }

        [Entity(nameof(ZYYBYPFY), 26, false)]
        public decimal? ZYYBYPFY {
            get { return _ZYYBYPFY; }
            set {
                if(OnPropertyChanged(CNZYYBYPFY, _ZYYBYPFY, value)) {
                    _ZYYBYPFY = value;
                    SetFieldChanged(CNZYYBYPFY);
                }
            }
        }

        /// <summary>
        /// Ordinal 27, the midpoint of the decimal run, between the two groups of four columns on
        /// either side.
        /// </summary>
        [Entity(nameof(ZYSJFSYS), 27, false)]
        public decimal? ZYSJFSYS {
            get { return _ZYSJFSYS; }
            set {
                if(OnPropertyChanged(CNZYSJFSYS, _ZYSJFSYS, value)) {
                    _ZYSJFSYS = value;
                    SetFieldChanged(CNZYSJFSYS);
                }
            }
        }

        /// <summary>
        /// The four columns from here through CYYBYPSR take ordinals 28 to 31. That leaves TJYL1 to
        /// start at 32.
        /// </summary>
        [Entity(nameof(CYYLSR), 28, false)]
        public decimal? CYYLSR {
            get { return _CYYLSR; }
            set {
                if(OnPropertyChanged(CNCYYLSR, _CYYLSR, value)) {
                    _CYYLSR = value;
                    SetFieldChanged(CNCYYLSR);
                }
            }
        }

        [Entity(nameof(CYYPSR), 29, false)]
        public decimal? CYYPSR {
            get { return _CYYPSR; }
            set {
                if(OnPropertyChanged(CNCYYPSR, _CYYPSR, value)) {
                    _CYYPSR = value;
                    SetFieldChanged(CNCYYPSR);
                }
            }
        }

        [Entity(nameof(CYYBYLSR), 30, false)]
        public decimal? CYYBYLSR {
            get { return _CYYBYLSR; }
            set {
                if(OnPropertyChanged(CNCYYBYLSR, _CYYBYLSR, value)) {
                    _CYYBYLSR = value;
                    SetFieldChanged(CNCYYBYLSR);
                }
            }
        }

        [Entity(nameof(CYYBYPSR), 31, false)]
        public decimal? CYYBYPSR {
            get { return _CYYBYPSR; }
            set {
                if(OnPropertyChanged(CNCYYBYPSR, _CYYBYPSR, value)) {
                    _CYYBYPSR = value;
                    SetFieldChanged(CNCYYBYPSR);
                }
            }
        }

        /// <summary>
        /// The eight numbered columns map by ordinal = 31 + n. For example TJYL1 is 32, TJYL5 is 36
        /// and TJYL8 is 39, which you can check against the attributes below.
        /// </summary>
        [Entity(nameof(TJYL1), 32, false)]
        public decimal? TJYL1 {
            get { return _TJYL1; }
            set {
                if(OnPropertyChanged(CNTJYL1, _TJYL1, value)) {
                    _TJYL1 = value;
                    SetFieldChanged(CNTJYL1);
                }
            }
        }

        [Entity(nameof(TJYL2), 33, false)]
        public decimal? TJYL2 {
            get { return _TJYL2; }
            set {
                if(OnPropertyChanged(CNTJYL2, _TJYL2, value)) {
                    _TJYL2 = value;
                    SetFieldChanged(CNTJYL2);
                }
            }
        }

        [Entity(nameof(TJYL3), 34, false)]
        public decimal? TJYL3 {
            get { return _TJYL3; }
            set {
                if(OnPropertyChanged(CNTJYL3, _TJYL3, value)) {
                    _TJYL3 = value;
                    SetFieldChanged(CNTJYL3);
                }
            }
        }

        [Entity(nameof(TJYL4), 35, false)]
        public decimal? TJYL4 {
            get { return _TJYL4; }
            set {
                if(OnPropertyChanged(CNTJYL4, _TJYL4, value)) {
                    _TJYL4 = value;
                    SetFieldChanged(CNTJYL4);
                }
            }
        }

        /// <summary>
        /// TJYL5 at ordinal 36, matching the 31 + n rule (31 + 5).
        /// </summary>
        [Entity(nameof(TJYL5), 36, false)]
        public decimal? TJYL5 {
            get { return _TJYL5; }
            set {
                if(OnPropertyChanged(CNTJYL5, _TJYL5, value)) {
                    _TJYL5 = value;
                    SetFieldChanged(CNTJYL5);
                }
            }
        }

        [Entity(nameof(TJYL6), 37, false)]
        public decimal? TJYL6 {
            get { return _TJYL6; }
            set {
                if(OnPropertyChanged(CNTJYL6, _TJYL6, value)) {
                    _TJYL6 = value;
                    SetFieldChanged(CNTJYL6);
                }
            }
        }

        [Entity(nameof(TJYL7), 38, false)]
        public decimal? TJYL7 {
            get { return _TJYL7; }
            set {
                if(OnPropertyChanged(CNTJYL7, _TJYL7, value)) {
                    _TJYL7 = value;
                    SetFieldChanged(CNTJYL7);
                }
            }
        }

        /// <summary>
        /// TJYL8 at ordinal 39 closes the decimal range. The remaining four columns take 40 to 43.
        /// </summary>
        [Entity(nameof(TJYL8), 39, false)]
        public decimal? TJYL8 {
            get { return _TJYL8; }
            set {
                if(OnPropertyChanged(CNTJYL8, _TJYL8, value)) {
                    _TJYL8 = value;
                    SetFieldChanged(CNTJYL8);
                }
            }
        }

        /// <summary>
        /// Ordinal 40. This is the fifth string-typed column counting the three after the key, and
        /// it follows the same null-default rule.
        /// </summary>
        [Entity(nameof(XGBZ), 40, false)]
        public string XGBZ {
            get { return _XGBZ; }
            set {
                if(OnPropertyChanged(CNXGBZ, _XGBZ, value)) {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }

        /// <summary>
        /// Ordinal 41. Because the field is nullable, assigning null here is accepted and passed to
        /// OnPropertyChanged just like a real timestamp.
        /// </summary>
        [Entity(nameof(SJSCSJ), 41, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
                if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }

        /// <summary>
        /// Third attribute argument is true here, as for the key and PUSH_DATE, while every other
        /// column passes false.
        /// </summary>
        [Entity(nameof(PUSH_TIME), 42, true)]
        public DateTime PUSH_TIME {
            get { return _PUSH_TIME; }
            set {
                // Since DateTime is a value type, the old value passed to OnPropertyChanged is
                // DateTime.MinValue if nothing was assigned before.
                if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
        }

        /// <summary>
        /// Ordinal 43, the highest; it should match the count of 44 properties minus one.
        /// </summary>
        [Entity(nameof(PUSH_DATE), 43, true)]
        public DateTime PUSH_DATE {
            get { return _PUSH_DATE; }
            set {
                // Stores the full DateTime exactly as assigned. Nothing here strips the
                // time-of-day part, so callers decide what goes in.
                if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
        #endregion

        #region 列名定义
        /// <summary>
        /// These constants must equal the nameof strings used in the Entity attributes and be the
        /// same ones passed to OnPropertyChanged and SetFieldChanged. Renaming a property changes
        /// its nameof value but not this literal, so both must be kept in step by hand.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// Being const, these literals are copied into any code that uses them at compile time.
        /// Changing one value means rebuilding the code that references it.
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        public const string CNKSBM = "KSBM";
        public const string CNYWSJ = "YWSJ";
        /// <summary>
        /// Start of the int? column names, in the same order as their properties and ordinals 4
        /// through 18.
        /// </summary>
        public const string CNMZRC = "MZRC";
        public const string CNJZRC = "JZRC";
        public const string CNTJRC = "TJRC";
        public const string CNRYRC = "RYRC";
        public const string CNCYRC = "CYRC";
        public const string CNCGRC = "CGRC";
        public const string CNRGBLS = "RGBLS";
        public const string CNZYRS = "ZYRS";
        public const string CNSYCWS = "SYCWS";
        public const string CNBZCWS = "BZCWS";
        public const string CNSJSYCWS = "SJSYCWS";
        public const string CNKCS = "KCS";
        public const string CNKFTSCS = "KFTSCS";
        public const string CNJTBCS = "JTBCS";
        public const string CNSSLS = "SSLS";
        /// <summary>
        /// Start of the decimal? column names for ordinals 19 through 39, listed in property order.
        /// </summary>
        public const string CNMJZYLFY = "MJZYLFY";
        public const string CNZYYLFY = "ZYYLFY";
        public const string CNMJZYPFY = "MJZYPFY";
        public const string CNZYYPFY = "ZYYPFY";
        public const string CNMJZYBYLFY = "MJZYBYLFY";
        public const string CNZYYBYLFY = "ZYYBYLFY";
        public const string CNMJZYBYPFY = "MJZYBYPFY";
        public const string CNZYYBYPFY = "ZYYBYPFY";
        public const string CNZYSJFSYS = "ZYSJFSYS";
        public const string CNCYYLSR = "CYYLSR";
        public const string CNCYYPSR = "CYYPSR";
        public const string CNCYYBYLSR = "CYYBYLSR";
        public const string CNCYYBYPSR = "CYYBYPSR";
        /// <summary>
        /// The eight numbered names end only in their digit. A typo here would make
        /// OnPropertyChanged and SetFieldChanged receive a column name that matches no Entity
        /// attribute.
        /// </summary>
        public const string CNTJYL1 = "TJYL1";
        public const string CNTJYL2 = "TJYL2";
        public const string CNTJYL3 = "TJYL3";
        public const string CNTJYL4 = "TJYL4";
        public const string CNTJYL5 = "TJYL5";
        public const string CNTJYL6 = "TJYL6";
        public const string CNTJYL7 = "TJYL7";
        public const string CNTJYL8 = "TJYL8";
        /// <summary>
        /// The last four names cover ordinals 40 to 43, ending with the two non-nullable push
        /// timestamps.
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// Uses the same underscore spelling as the property, so nameof(PUSH_TIME) and this literal
        /// agree exactly.
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
    }
}
