/*
 * Holds one row of TB_DIC_LCLJBZ as an EntityBase object with fifteen change-tracked columns, each
 * numbered 0 to 14 in declaration order. Each column's name constant is used by its Entity
 * attribute and by both calls in its setter. The setter consults OnPropertyChanged with the name,
 * old value and new value. Only on true does it store the value and then call SetFieldChanged. No
 * column is checked against another, so values such as ZYJBDM and ZYJBMC are kept independently.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    #region Entity

    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 临床路径病种(TB_DIC_LCLJBZ)
    /// </summary>
    public class TB_DIC_LCLJBZ : EntityBase {
        /// <summary>
        /// New instances have null strings and nullable dates, 0 in Newid, and DateTime.MinValue in
        /// both PUSH fields.
        /// </summary>
        public TB_DIC_LCLJBZ() { }

        private int _newid;
        private string _YLJGDM;
        private string _BM;
        private string _JBMC;
        private string _ZXYJBBZ;
        private string _ZYJBMC;
        private string _ZYJBDM;
        private string _BZ;
        /// <summary>
        /// YWSCSJ and SJSCSJ are DateTime?, so a row can omit them, while the PUSH pair always
        /// holds a date.
        /// </summary>
        private DateTime? _YWSCSJ;
        private DateTime? _SJSCSJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant's text matches its property name. One edit to a constant renames the
        /// column in the attribute and in both change-tracking calls.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNBM = "BM";
        public const string CNJBMC = "JBMC";
        public const string CNZXYJBBZ = "ZXYJBBZ";
        public const string CNZYJBMC = "ZYJBMC";
        public const string CNZYJBDM = "ZYJBDM";
        public const string CNBZ = "BZ";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the sole column with IsPrimaryKey and IsIdentity. Its third Entity argument is
        /// true, shared only with PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            get { return _newid; }
            set {
                // When OnPropertyChanged returns false, the field and the change marks stay as
                // they were.
                if (OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
        }
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM {
            get { return _YLJGDM; }
            set {
                if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) {
                    _YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
                }
            }
        }
        /// <summary>
        /// BM is ordinal 2, and the numbering continues in declaration order to PUSH_DATE at 14.
        /// </summary>
        [Entity(CNBM, 2, false)]
        public string BM {
            get { return _BM; }
            set {
                if (OnPropertyChanged(CNBM, _BM, value)) {
                    _BM = value;
                    SetFieldChanged(CNBM);
                }
            }
        }
        [Entity(CNJBMC, 3, false)]
        public string JBMC {
            get { return _JBMC; }
            set {
                if (OnPropertyChanged(CNJBMC, _JBMC, value)) {
                    _JBMC = value;
                    SetFieldChanged(CNJBMC);
                }
            }
        }
        [Entity(CNZXYJBBZ, 4, false)]
        public string ZXYJBBZ {
            get { return _ZXYJBBZ; }
            set {
                if (OnPropertyChanged(CNZXYJBBZ, _ZXYJBBZ, value)) {
                    _ZXYJBBZ = value;
                    SetFieldChanged(CNZXYJBBZ);
                }
            }
        }
        [Entity(CNZYJBMC, 5, false)]
        public string ZYJBMC {
            get { return _ZYJBMC; }
            set {
                if (OnPropertyChanged(CNZYJBMC, _ZYJBMC, value)) {
                    _ZYJBMC = value;
                    SetFieldChanged(CNZYJBMC);
                }
            }
        }
        [Entity(CNZYJBDM, 6, false)]
        public string ZYJBDM {
            get { return _ZYJBDM; }
            set {
                if (OnPropertyChanged(CNZYJBDM, _ZYJBDM, value)) {
                    _ZYJBDM = value;
                    SetFieldChanged(CNZYJBDM);
                }
            }
        }
        [Entity(CNBZ, 7, false)]
        public string BZ {
            get { return _BZ; }
            set {
                if (OnPropertyChanged(CNBZ, _BZ, value)) {
                    _BZ = value;
                    SetFieldChanged(CNBZ);
                }
            }
        }
        /// <summary>
        /// Null passes through OnPropertyChanged like a date and clears the field when accepted.
        /// </summary>
        [Entity(CNYWSCSJ, 8, false)]
        public DateTime? YWSCSJ {
            get { return _YWSCSJ; }
            set {
                if (OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) {
                    _YWSCSJ = value;
                    SetFieldChanged(CNYWSCSJ);
                }
            }
        }
        [Entity(CNSJSCSJ, 9, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }
        [Entity(CNXGBZ, 10, false)]
        public string XGBZ {
            get { return _XGBZ; }
            set {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }
        [Entity(CNYLYL1, 11, false)]
        public string YLYL1 {
            get { return _YLYL1; }
            set {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
        }
        [Entity(CNYLYL2, 12, false)]
        public string YLYL2 {
            get { return _YLYL2; }
            set {
                if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) {
                    _YLYL2 = value;
                    SetFieldChanged(CNYLYL2);
                }
            }
        }
        /// <summary>
        /// PUSH_TIME cannot be null, and it reads as DateTime.MinValue if never assigned.
        /// </summary>
        [Entity(CNPUSH_TIME, 13, true)]
        public DateTime PUSH_TIME {
            get { return _PUSH_TIME; }
            set {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
        }
        /// <summary>
        /// PUSH_DATE is the last column, at ordinal 14. Adding a column after it means using 15 and
        /// a new constant.
        /// </summary>
        [Entity(CNPUSH_DATE, 14, true)]
        public DateTime PUSH_DATE {
            get { return _PUSH_DATE; }
            set {
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
    }
    #endregion Entity
}
