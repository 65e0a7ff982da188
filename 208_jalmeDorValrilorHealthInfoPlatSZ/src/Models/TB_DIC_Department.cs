/*
 * Holds one row of TB_DIC_Department as an EntityBase object whose nineteen columns each pair a
 * private field, a name constant and a tracked property. The Entity attribute on each property
 * carries the constant and an ordinal from 0 to 18 in declaration order. Each setter asks
 * OnPropertyChanged with the name, old value and new value before storing anything. On a true
 * result the setter assigns the field and then reports the name to SetFieldChanged. Strings and
 * nullable dates accept null, while PUSH_TIME and PUSH_DATE always hold a DateTime.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    #region Entity

    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 科室字典(TB_DIC_Department)
    /// </summary>
    public class TB_DIC_Department : EntityBase {
        /// <summary>
        /// A new instance has every string and both nullable dates at null, Newid at 0, and both
        /// PUSH values at DateTime.MinValue. Any of these counts as a real value if the row is
        /// saved without setting it.
        /// </summary>
        public TB_DIC_Department() { }

        private int _newid;
        private string _YLJGDM;
        private string _YYKSDM;
        private string _YYKSMC;
        private string _KSBQBM;
        private string _KSBQMC;
        private string _KSJC;
        private string _KSJB;
        private string _SJKSDM;
        private string _KSXZ;
        private string _KSFLDM;
        private string _SM;
        /// <summary>
        /// YWSCSJ and SJSCSJ are DateTime?, unlike the non-nullable PUSH pair, so they can be left
        /// empty.
        /// </summary>
        private DateTime? _YWSCSJ;
        private DateTime? _SJSCSJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant's text is the same as its property name. The constant is the only link
        /// between the attribute, the change check and the change mark for that column, so all
        /// three move together when it is edited. Being const, the strings are compiled into
        /// referencing code.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNYYKSDM = "YYKSDM";
        public const string CNYYKSMC = "YYKSMC";
        public const string CNKSBQBM = "KSBQBM";
        public const string CNKSBQMC = "KSBQMC";
        public const string CNKSJC = "KSJC";
        public const string CNKSJB = "KSJB";
        public const string CNSJKSDM = "SJKSDM";
        public const string CNKSXZ = "KSXZ";
        public const string CNKSFLDM = "KSFLDM";
        public const string CNSM = "SM";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid alone is marked IsPrimaryKey and IsIdentity. Its third Entity argument is true, as
        /// it is for PUSH_TIME and PUSH_DATE; the remaining sixteen columns pass false.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            get { return _newid; }
            set {
                // The assignment is skipped entirely when OnPropertyChanged returns false, so the
                // field keeps its old value and no change mark is set.
                if (OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    // SetFieldChanged is called only after the field holds the new value, never
                    // before.
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// Ordinals here run in declaration order, from Newid at 0 through YLJGDM at 1 up to
        /// PUSH_DATE at 18.
        /// </summary>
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
        [Entity(CNYYKSDM, 2, false)]
        public string YYKSDM {
            get { return _YYKSDM; }
            set {
                if (OnPropertyChanged(CNYYKSDM, _YYKSDM, value)) {
                    _YYKSDM = value;
                    SetFieldChanged(CNYYKSDM);
                }
            }
        }
        [Entity(CNYYKSMC, 3, false)]
        public string YYKSMC {
            get { return _YYKSMC; }
            set {
                if (OnPropertyChanged(CNYYKSMC, _YYKSMC, value)) {
                    _YYKSMC = value;
                    SetFieldChanged(CNYYKSMC);
                }
            }
        }
        [Entity(CNKSBQBM, 4, false)]
        public string KSBQBM {
            get { return _KSBQBM; }
            set {
                if (OnPropertyChanged(CNKSBQBM, _KSBQBM, value)) {
                    _KSBQBM = value;
                    SetFieldChanged(CNKSBQBM);
                }
            }
        }
        [Entity(CNKSBQMC, 5, false)]
        public string KSBQMC {
            get { return _KSBQMC; }
            set {
                if (OnPropertyChanged(CNKSBQMC, _KSBQMC, value)) {
                    _KSBQMC = value;
                    SetFieldChanged(CNKSBQMC);
                }
            }
        }
        [Entity(CNKSJC, 6, false)]
        public string KSJC {
            get { return _KSJC; }
            set {
                if (OnPropertyChanged(CNKSJC, _KSJC, value)) {
                    _KSJC = value;
                    SetFieldChanged(CNKSJC);
                }
            }
        }
        [Entity(CNKSJB, 7, false)]
        public string KSJB {
            get { return _KSJB; }
            set {
                if (OnPropertyChanged(CNKSJB, _KSJB, value)) {
                    _KSJB = value;
                    SetFieldChanged(CNKSJB);
                }
            }
        }
        /// <summary>
        /// SJKSDM is stored as a plain string with no lookup or check against YYKSDM or any other
        /// column in this class.
        /// </summary>
        [Entity(CNSJKSDM, 8, false)]
        public string SJKSDM {
            get { return _SJKSDM; }
            set {
                if (OnPropertyChanged(CNSJKSDM, _SJKSDM, value)) {
                    _SJKSDM = value;
                    SetFieldChanged(CNSJKSDM);
                }
            }
        }
        [Entity(CNKSXZ, 9, false)]
        public string KSXZ {
            get { return _KSXZ; }
            set {
                if (OnPropertyChanged(CNKSXZ, _KSXZ, value)) {
                    _KSXZ = value;
                    SetFieldChanged(CNKSXZ);
                }
            }
        }
        [Entity(CNKSFLDM, 10, false)]
        public string KSFLDM {
            get { return _KSFLDM; }
            set {
                if (OnPropertyChanged(CNKSFLDM, _KSFLDM, value)) {
                    _KSFLDM = value;
                    SetFieldChanged(CNKSFLDM);
                }
            }
        }
        [Entity(CNSM, 11, false)]
        public string SM {
            get { return _SM; }
            set {
                if (OnPropertyChanged(CNSM, _SM, value)) {
                    _SM = value;
                    SetFieldChanged(CNSM);
                }
            }
        }
        /// <summary>
        /// A null assignment is passed to OnPropertyChanged like any date and, if accepted, clears
        /// the stored value.
        /// </summary>
        [Entity(CNYWSCSJ, 12, false)]
        public DateTime? YWSCSJ {
            get { return _YWSCSJ; }
            set {
                if (OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) {
                    _YWSCSJ = value;
                    SetFieldChanged(CNYWSCSJ);
                }
            }
        }
        [Entity(CNSJSCSJ, 13, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }
        /// <summary>
        /// XGBZ sits at ordinal 14 here but at 11 in TB_DIC_CLDZZD. The numbers belong to each
        /// class, so ordinals and positions cannot be carried from one entity type to another.
        /// </summary>
        [Entity(CNXGBZ, 14, false)]
        public string XGBZ {
            get { return _XGBZ; }
            set {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }
        [Entity(CNYLYL1, 15, false)]
        public string YLYL1 {
            get { return _YLYL1; }
            set {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
        }
        [Entity(CNYLYL2, 16, false)]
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
        /// PUSH_TIME's DateTime type cannot be null, so a caller cannot clear it; unset it stays at
        /// DateTime.MinValue.
        /// </summary>
        [Entity(CNPUSH_TIME, 17, true)]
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
        /// PUSH_DATE is the last column, at ordinal 18. A column appended after it would take 19.
        /// </summary>
        [Entity(CNPUSH_DATE, 18, true)]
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
