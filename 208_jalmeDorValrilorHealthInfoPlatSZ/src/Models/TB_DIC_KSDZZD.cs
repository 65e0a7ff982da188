/*
 * Holds one row of TB_DIC_KSDZZD as an EntityBase object with fifteen tracked columns numbered 0
 * to 14. Each column has a backing field and a name constant, which feeds both the Entity
 * attribute and the change-tracking calls. A setter first calls OnPropertyChanged with the name,
 * old value and new value. It writes the field and calls SetFieldChanged only on a true result, so
 * a refused edit leaves the object as it was.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    #region Entity

    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 科室对照字典(TB_DIC_KSDZZD)
    /// </summary>
    public class TB_DIC_KSDZZD : EntityBase {
        /// <summary>
        /// Until a setter runs, strings and the two DateTime? fields are null, Newid is 0, and
        /// PUSH_TIME and PUSH_DATE are DateTime.MinValue.
        /// </summary>
        public TB_DIC_KSDZZD() { }

        private int _newid;
        private string _YLJGDM;
        private string _YNKSDM;
        private string _YNKSMC;
        private string _WJWKSDM;
        private string _WJWKSMC;
        private string _YBJKSDM;
        private string _YBJKSMC;
        private string _XGBZ;
        /// <summary>
        /// SJSHCSJ and SJSCSJ can hold null. The PUSH pair cannot.
        /// </summary>
        private DateTime? _SJSHCSJ;
        private DateTime? _SJSCSJ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// The constants' text equals the property names. Each constant is passed to the attribute,
        /// to OnPropertyChanged and to SetFieldChanged, so changing its text renames the column in
        /// all three at once.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNYNKSDM = "YNKSDM";
        public const string CNYNKSMC = "YNKSMC";
        public const string CNWJWKSDM = "WJWKSDM";
        public const string CNWJWKSMC = "WJWKSMC";
        public const string CNYBJKSDM = "YBJKSDM";
        public const string CNYBJKSMC = "YBJKSMC";
        public const string CNXGBZ = "XGBZ";
        public const string CNSJSHCSJ = "SJSHCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the only primary key and identity column. Like PUSH_TIME and PUSH_DATE it
        /// passes true as the third Entity argument, while the other twelve columns pass false.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            get { return _newid; }
            set {
                // On a false result from OnPropertyChanged, neither the assignment nor
                // SetFieldChanged happens.
                if (OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// Ordinals follow declaration order: Newid 0, YLJGDM 1, and so on up to PUSH_DATE 14.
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
        [Entity(CNYNKSDM, 2, false)]
        public string YNKSDM {
            get { return _YNKSDM; }
            set {
                if (OnPropertyChanged(CNYNKSDM, _YNKSDM, value)) {
                    _YNKSDM = value;
                    SetFieldChanged(CNYNKSDM);
                }
            }
        }
        [Entity(CNYNKSMC, 3, false)]
        public string YNKSMC {
            get { return _YNKSMC; }
            set {
                if (OnPropertyChanged(CNYNKSMC, _YNKSMC, value)) {
                    _YNKSMC = value;
                    SetFieldChanged(CNYNKSMC);
                }
            }
        }
        [Entity(CNWJWKSDM, 4, false)]
        public string WJWKSDM {
            get { return _WJWKSDM; }
            set {
                if (OnPropertyChanged(CNWJWKSDM, _WJWKSDM, value)) {
                    _WJWKSDM = value;
                    SetFieldChanged(CNWJWKSDM);
                }
            }
        }
        [Entity(CNWJWKSMC, 5, false)]
        public string WJWKSMC {
            get { return _WJWKSMC; }
            set {
                if (OnPropertyChanged(CNWJWKSMC, _WJWKSMC, value)) {
                    _WJWKSMC = value;
                    SetFieldChanged(CNWJWKSMC);
                }
            }
        }
        [Entity(CNYBJKSDM, 6, false)]
        public string YBJKSDM {
            get { return _YBJKSDM; }
            set {
                if (OnPropertyChanged(CNYBJKSDM, _YBJKSDM, value)) {
                    _YBJKSDM = value;
                    SetFieldChanged(CNYBJKSDM);
                }
            }
        }
        [Entity(CNYBJKSMC, 7, false)]
        public string YBJKSMC {
            get { return _YBJKSMC; }
            set {
                if (OnPropertyChanged(CNYBJKSMC, _YBJKSMC, value)) {
                    _YBJKSMC = value;
                    SetFieldChanged(CNYBJKSMC);
                }
            }
        }
        /// <summary>
        /// XGBZ is ordinal 8 here, compared with 11 in TB_DIC_CLDZZD and 14 in TB_DIC_Department.
        /// Each class numbers its own columns.
        /// </summary>
        [Entity(CNXGBZ, 8, false)]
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
        /// Assigning null goes through the same OnPropertyChanged check as assigning a date.
        /// </summary>
        [Entity(CNSJSHCSJ, 9, false)]
        public DateTime? SJSHCSJ {
            get { return _SJSHCSJ; }
            set {
                if (OnPropertyChanged(CNSJSHCSJ, _SJSHCSJ, value)) {
                    _SJSHCSJ = value;
                    SetFieldChanged(CNSJSHCSJ);
                }
            }
        }
        [Entity(CNSJSCSJ, 10, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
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
        /// PUSH_TIME is a non-nullable DateTime, so it keeps DateTime.MinValue unless a caller
        /// assigns it.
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
        /// PUSH_DATE keeps any time-of-day part it is given; nothing here truncates it.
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
