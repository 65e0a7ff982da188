/*
 * Holds one row of a nineteen-column table as a change-tracked entity built on EntityBase from
 * SelvaZa.DbCore. Each property wraps a private backing field. Its setter first passes the
 * column-name constant, the stored value and the new value to OnPropertyChanged. If that call
 * returns false, the setter returns without storing; otherwise it stores the value and then calls
 * SetFieldChanged with the same constant. The constants at the end link the Entity attributes to
 * this tracking, since each equals the column name in its property's attribute. Getters read the
 * backing field with no check.
 */
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    /// <summary>
    /// Table entity for SelvaZa.DbCore. Each property's Entity attribute gives its column name and
    /// its position, 0 to 18 in declaration order. T_HD_WATER_FC and T_HD_WATER_NC have the same
    /// nineteen columns with the same names and positions, so a column change made here must be
    /// repeated there to keep the three alike.
    /// </summary>
    public class T_HD_WATER_EN : SelvaZa.DbCore.Entitys.EntityBase {
        /// <summary>
        /// Does no work of its own, so a new instance holds 0 in Newid, null in every string and
        /// nullable field, and DateTime.MinValue in PUSH_TIME and PUSH_DATE until their setters
        /// run.
        /// </summary>
        public T_HD_WATER_EN() {
        }
        #region 模型
        /// <summary>
        /// Backing field for Newid; as a plain int it can't hold null, so a key that was never set
        /// reads as 0.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _EQUIPMENT_ID;
        private string _WATER_TYPE;
        private string _INSPECTION_ORG_ID;
        /// <summary>
        /// Nullable, unlike _PUSH_TIME and _PUSH_DATE below, so a missing inspection time stays
        /// null rather than becoming a default date.
        /// </summary>
        private DateTime? _INSPECTION_TIME;
        private string _IS_QUALIFIED;
        private string _INSPECTED_VALUE;
        /// <summary>
        /// int? lets CASE_ORDER be null; this field and _newid are the only integer fields.
        /// </summary>
        private int? _CASE_ORDER;
        private string _UPLOAD_FILE;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// _PUSH_TIME and _PUSH_DATE are non-nullable DateTime, so they never hold null and read as
        /// DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Newid
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            set {
                // OnPropertyChanged runs before the store, so it still sees the old key in _newid
                // beside the new value; a false result drops the assignment and sets no change
                // mark. Newid is the only property flagged IsPrimaryKey and IsIdentity.
                if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
                // The change mark is set only after the field holds the new value, so once the
                // setter returns, the field and the mark agree.
                SetFieldChanged(CNNewid);
            }
            get { return this._newid; }
        }		
        /// <summary>
        /// SN
        /// </summary>
        [Entity("SN", 1, false)]
        public string SN {
            set {
                // Same gate as every setter here: the constant names the column, and a false
                // result from OnPropertyChanged leaves _SN and its change mark as they were. A
                // null string goes through like any other value, because the setter has no check
                // of its own.
                if (!OnPropertyChanged(CNSN, this._SN, value)) return;
                this._SN = value;
                SetFieldChanged(CNSN);
            }
            get { return this._SN; }
        }		
        /// <summary>
        /// HJALRIRIA_ID
        /// </summary>
        [Entity("HJALRIRIA_ID", 2, false)]
        public string HJALRIRIA_ID {
            set {
                if (!OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value)) return;
                this._HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
            get { return this._HJALRIRIA_ID; }
        }		
        /// <summary>
        /// EQUIPMENT_ID
        /// </summary>
        [Entity("EQUIPMENT_ID", 3, false)]
        public string EQUIPMENT_ID {
            set {
                if (!OnPropertyChanged(CNEQUIPMENT_ID, this._EQUIPMENT_ID, value)) return;
                this._EQUIPMENT_ID = value;
                SetFieldChanged(CNEQUIPMENT_ID);
            }
            get { return this._EQUIPMENT_ID; }
        }		
        /// <summary>
        /// WATER_TYPE
        /// </summary>
        [Entity("WATER_TYPE", 4, false)]
        public string WATER_TYPE {
            set {
                if (!OnPropertyChanged(CNWATER_TYPE, this._WATER_TYPE, value)) return;
                this._WATER_TYPE = value;
                SetFieldChanged(CNWATER_TYPE);
            }
            get { return this._WATER_TYPE; }
        }		
        /// <summary>
        /// INSPECTION_ORG_ID
        /// </summary>
        [Entity("INSPECTION_ORG_ID", 5, false)]
        public string INSPECTION_ORG_ID {
            set {
                if (!OnPropertyChanged(CNINSPECTION_ORG_ID, this._INSPECTION_ORG_ID, value)) return;
                this._INSPECTION_ORG_ID = value;
                SetFieldChanged(CNINSPECTION_ORG_ID);
            }
            get { return this._INSPECTION_ORG_ID; }
        }		
        /// <summary>
        /// INSPECTION_TIME
        /// </summary>
        [Entity("INSPECTION_TIME", 6, false)]
        public DateTime? INSPECTION_TIME {
            set {
                // DateTime? values reach OnPropertyChanged here, so null may be offered; the
                // setter leaves it to that call to decide whether null counts as a change.
                if (!OnPropertyChanged(CNINSPECTION_TIME, this._INSPECTION_TIME, value)) return;
                this._INSPECTION_TIME = value;
                SetFieldChanged(CNINSPECTION_TIME);
            }
            get { return this._INSPECTION_TIME; }
        }		
        /// <summary>
        /// IS_QUALIFIED
        /// </summary>
        [Entity("IS_QUALIFIED", 7, false)]
        public string IS_QUALIFIED {
            set {
                if (!OnPropertyChanged(CNIS_QUALIFIED, this._IS_QUALIFIED, value)) return;
                this._IS_QUALIFIED = value;
                SetFieldChanged(CNIS_QUALIFIED);
            }
            get { return this._IS_QUALIFIED; }
        }		
        /// <summary>
        /// INSPECTED_VALUE
        /// </summary>
        [Entity("INSPECTED_VALUE", 8, false)]
        public string INSPECTED_VALUE {
            set {
                if (!OnPropertyChanged(CNINSPECTED_VALUE, this._INSPECTED_VALUE, value)) return;
                this._INSPECTED_VALUE = value;
                SetFieldChanged(CNINSPECTED_VALUE);
            }
            get { return this._INSPECTED_VALUE; }
        }		
        /// <summary>
        /// CASE_ORDER
        /// </summary>
        [Entity("CASE_ORDER", 9, false)]
        public int? CASE_ORDER {
            set {
                // Null and numbers pass through the same gate; the setter sets no range on
                // CASE_ORDER.
                if (!OnPropertyChanged(CNCASE_ORDER, this._CASE_ORDER, value)) return;
                this._CASE_ORDER = value;
                SetFieldChanged(CNCASE_ORDER);
            }
            get { return this._CASE_ORDER; }
        }		
        /// <summary>
        /// UPLOAD_FILE
        /// </summary>
        [Entity("UPLOAD_FILE", 10, false)]
        public string UPLOAD_FILE {
            set {
                // The string is stored as given; no length or content check is made before it
                // reaches OnPropertyChanged.
                if (!OnPropertyChanged(CNUPLOAD_FILE, this._UPLOAD_FILE, value)) return;
                this._UPLOAD_FILE = value;
                SetFieldChanged(CNUPLOAD_FILE);
            }
            get { return this._UPLOAD_FILE; }
        }		
        /// <summary>
        /// CREATE_TIME
        /// </summary>
        [Entity("CREATE_TIME", 11, false)]
        public DateTime? CREATE_TIME {
            set {
                if (!OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value)) return;
                this._CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
            get { return this._CREATE_TIME; }
        }		
        /// <summary>
        /// SJSCSJ
        /// </summary>
        [Entity("SJSCSJ", 12, false)]
        public DateTime? SJSCSJ {
            set {
                if (!OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
                this._SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
            get { return this._SJSCSJ; }
        }		
        /// <summary>
        /// MJ
        /// </summary>
        [Entity("MJ", 13, false)]
        public string MJ {
            set {
                if (!OnPropertyChanged(CNMJ, this._MJ, value)) return;
                this._MJ = value;
                SetFieldChanged(CNMJ);
            }
            get { return this._MJ; }
        }		
        /// <summary>
        /// XGBZ
        /// </summary>
        [Entity("XGBZ", 14, false)]
        public string XGBZ {
            set {
                if (!OnPropertyChanged(CNXGBZ, this._XGBZ, value)) return;
                this._XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
            get { return this._XGBZ; }
        }		
        /// <summary>
        /// YLYL1
        /// </summary>
        [Entity("YLYL1", 15, false)]
        public string YLYL1 {
            set {
                if (!OnPropertyChanged(CNYLYL1, this._YLYL1, value)) return;
                this._YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
            get { return this._YLYL1; }
        }		
        /// <summary>
        /// YLYL2
        /// </summary>
        [Entity("YLYL2", 16, false)]
        public string YLYL2 {
            set {
                if (!OnPropertyChanged(CNYLYL2, this._YLYL2, value)) return;
                this._YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
            get { return this._YLYL2; }
        }		
        /// <summary>
        /// PUSH_TIME
        /// </summary>
        [Entity("PUSH_TIME", 17, true)]
        public DateTime PUSH_TIME {
            set {
                // Callers can't clear PUSH_TIME, since it takes a non-nullable DateTime; the
                // closest to unset is DateTime.MinValue, the field's starting value. Its
                // attribute's third argument is true, as it is for Newid and PUSH_DATE.
                if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
                this._PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get { return this._PUSH_TIME; }
        }		
        /// <summary>
        /// PUSH_DATE
        /// </summary>
        [Entity("PUSH_DATE", 18, true)]
        public DateTime PUSH_DATE {
            set {
                // Like PUSH_TIME, this column has true as its attribute's third argument and can't
                // be set to null.
                if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                this._PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get { return this._PUSH_DATE; }
        }		
        #endregion
    

        #region 字段名
        /// <summary>
        /// Each constant must equal the first argument of its property's Entity attribute, because
        /// the setters hand these strings to OnPropertyChanged and SetFieldChanged. Renaming a
        /// column means changing both the attribute and the constant here.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        public const string CNWATER_TYPE = "WATER_TYPE";
        public const string CNINSPECTION_ORG_ID = "INSPECTION_ORG_ID";
        public const string CNINSPECTION_TIME = "INSPECTION_TIME";
        public const string CNIS_QUALIFIED = "IS_QUALIFIED";
        public const string CNINSPECTED_VALUE = "INSPECTED_VALUE";
        public const string CNCASE_ORDER = "CASE_ORDER";
        public const string CNUPLOAD_FILE = "UPLOAD_FILE";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// Last of nineteen constants, matching position 18. A new column needs its own constant
        /// here, plus a backing field, a property and an attribute with the next position.
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
    }
}
