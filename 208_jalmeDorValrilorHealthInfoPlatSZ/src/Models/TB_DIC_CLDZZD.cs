/*
 * Holds one row of the TB_DIC_CLDZZD table as a change-tracked object derived from EntityBase.
 * Each column has three parts: a private backing field, a string constant naming the column, and a
 * property whose Entity attribute pairs that constant with an ordinal from 0 to 17. Every setter
 * passes the column name, the stored value and the new value to OnPropertyChanged. Only when that
 * call returns true does the setter write the field and then call SetFieldChanged with the same
 * name. Nothing is validated or converted here, so any value the base class accepts is stored
 * exactly as given.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    #region Entity

    using System;
    using SelvaZa.DbCore.Entitys;

    public class TB_DIC_CLDZZD : EntityBase {
        /// <summary>
        /// Fields start at their type defaults until a setter runs. The strings and the two
        /// nullable dates start as null, Newid starts at 0, and PUSH_TIME and PUSH_DATE start at
        /// DateTime.MinValue.
        /// </summary>
        public TB_DIC_CLDZZD() { }

        private int _newid;
        private string _YLJGDM;
        private string _YNCLDM;
        private string _YNCLMC;
        private string _YBCLDM;
        private string _YBCLMC;
        private string _WJSFDM;
        private string _WJSFMC;
        private string _YYHCTYBSF;
        private string _YYHCTYMC;
        private string _SJJZCGBM;
        private string _XGBZ;
        /// <summary>
        /// SJSHCSJ and SJSCSJ are DateTime?, so a row can carry no value for them. The two PUSH
        /// fields below always hold some DateTime.
        /// </summary>
        private DateTime? _SJSHCSJ;
        private DateTime? _SJSCSJ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant's text equals its property name. Each one is used three times per column:
        /// in the Entity attribute, in OnPropertyChanged and in SetFieldChanged. Editing one string
        /// therefore renames the column in all three places at once. Because these are const, their
        /// text is copied into any compiled code that uses them, and that code must be rebuilt
        /// after a change.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNYNCLDM = "YNCLDM";
        public const string CNYNCLMC = "YNCLMC";
        public const string CNYBCLDM = "YBCLDM";
        public const string CNYBCLMC = "YBCLMC";
        public const string CNWJSFDM = "WJSFDM";
        public const string CNWJSFMC = "WJSFMC";
        public const string CNYYHCTYBSF = "YYHCTYBSF";
        public const string CNYYHCTYMC = "YYHCTYMC";
        public const string CNSJJZCGBM = "SJJZCGBM";
        public const string CNXGBZ = "XGBZ";
        public const string CNSJSHCSJ = "SJSHCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the only member flagged IsPrimaryKey and IsIdentity. It is one of three members
        /// whose third Entity argument is true, along with PUSH_TIME and PUSH_DATE; the other
        /// fifteen pass false.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            get { return _newid; }
            set {
                // If OnPropertyChanged returns false, the old Newid stays and SetFieldChanged is
                // not called, so a refused edit leaves no change mark.
                if (OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    // SetFieldChanged runs after the assignment, so anything it records already
                    // sees the new value in place.
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// The second Entity argument follows declaration order with no gaps or repeats: Newid is
        /// 0, YLJGDM is 1, and so on up to PUSH_DATE at 17. A column added in the middle means
        /// renumbering every column after it.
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
        [Entity(CNYNCLDM, 2, false)]
        public string YNCLDM {
            get { return _YNCLDM; }
            set {
                if (OnPropertyChanged(CNYNCLDM, _YNCLDM, value)) {
                    _YNCLDM = value;
                    SetFieldChanged(CNYNCLDM);
                }
            }
        }
        [Entity(CNYNCLMC, 3, false)]
        public string YNCLMC {
            get { return _YNCLMC; }
            set {
                if (OnPropertyChanged(CNYNCLMC, _YNCLMC, value)) {
                    _YNCLMC = value;
                    SetFieldChanged(CNYNCLMC);
                }
            }
        }
        [Entity(CNYBCLDM, 4, false)]
        public string YBCLDM {
            get { return _YBCLDM; }
            set {
                if (OnPropertyChanged(CNYBCLDM, _YBCLDM, value)) {
                    _YBCLDM = value;
                    SetFieldChanged(CNYBCLDM);
                }
            }
        }
        [Entity(CNYBCLMC, 5, false)]
        public string YBCLMC {
            get { return _YBCLMC; }
            set {
                if (OnPropertyChanged(CNYBCLMC, _YBCLMC, value)) {
                    _YBCLMC = value;
                    SetFieldChanged(CNYBCLMC);
                }
            }
        }
        [Entity(CNWJSFDM, 6, false)]
        public string WJSFDM {
            get { return _WJSFDM; }
            set {
                if (OnPropertyChanged(CNWJSFDM, _WJSFDM, value)) {
                    _WJSFDM = value;
                    SetFieldChanged(CNWJSFDM);
                }
            }
        }
        [Entity(CNWJSFMC, 7, false)]
        public string WJSFMC {
            get { return _WJSFMC; }
            set {
                if (OnPropertyChanged(CNWJSFMC, _WJSFMC, value)) {
                    _WJSFMC = value;
                    SetFieldChanged(CNWJSFMC);
                }
            }
        }
        [Entity(CNYYHCTYBSF, 8, false)]
        public string YYHCTYBSF {
            get { return _YYHCTYBSF; }
            set {
                if (OnPropertyChanged(CNYYHCTYBSF, _YYHCTYBSF, value)) {
                    _YYHCTYBSF = value;
                    SetFieldChanged(CNYYHCTYBSF);
                }
            }
        }
        [Entity(CNYYHCTYMC, 9, false)]
        public string YYHCTYMC {
            get { return _YYHCTYMC; }
            set {
                if (OnPropertyChanged(CNYYHCTYMC, _YYHCTYMC, value)) {
                    _YYHCTYMC = value;
                    SetFieldChanged(CNYYHCTYMC);
                }
            }
        }
        [Entity(CNSJJZCGBM, 10, false)]
        public string SJJZCGBM {
            get { return _SJJZCGBM; }
            set {
                if (OnPropertyChanged(CNSJJZCGBM, _SJJZCGBM, value)) {
                    _SJJZCGBM = value;
                    SetFieldChanged(CNSJJZCGBM);
                }
            }
        }
        [Entity(CNXGBZ, 11, false)]
        public string XGBZ {
            get { return _XGBZ; }
            set {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }
        /// <summary>
        /// The old and new values are passed as DateTime?, so assigning null goes through the same
        /// OnPropertyChanged check as any date.
        /// </summary>
        [Entity(CNSJSHCSJ, 12, false)]
        public DateTime? SJSHCSJ {
            get { return _SJSHCSJ; }
            set {
                if (OnPropertyChanged(CNSJSHCSJ, _SJSHCSJ, value)) {
                    _SJSHCSJ = value;
                    SetFieldChanged(CNSJSHCSJ);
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
        [Entity(CNYLYL1, 14, false)]
        public string YLYL1 {
            get { return _YLYL1; }
            set {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
        }
        [Entity(CNYLYL2, 15, false)]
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
        /// PUSH_TIME is a plain DateTime, so it cannot be set to null. A row whose caller never
        /// assigns it keeps DateTime.MinValue.
        /// </summary>
        [Entity(CNPUSH_TIME, 16, true)]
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
        /// Nothing here strips the time-of-day part, so whatever DateTime is assigned to PUSH_DATE
        /// is kept whole.
        /// </summary>
        [Entity(CNPUSH_DATE, 17, true)]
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
