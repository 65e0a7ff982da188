/*
 * Carries one disinfection record as an EntityBase subclass: each of the 19 columns has a private
 * backing field and a public property whose Entity attribute gives the column name and a position
 * from 0 to 18, with Newid flagged as primary key and identity. Every setter runs the same
 * two-step guard: it hands the column-name constant, the current field value and the incoming
 * value to OnPropertyChanged, and only when that returns true does it store the value and call
 * SetFieldChanged with the same constant. The CN constants at the end supply those names, so
 * property, attribute and constant must stay in step.
 */
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {

	/// <summary>
    /// 消毒方法
	/// </summary>
	public class T_HD_DISINFECT_METHOD : EntityBase {

        #region 属性字段

        /// <summary>
        /// Backing field for the identity key; as an int it reads 0 until something assigns it
        /// through Newid.
        /// </summary>
        private int _newid;

        private string _SN;

        private string _HJALRIRIA_ID;

        private string _EQUIPMENT_ID;

        private string _EQUIPMENT_TYPE;

        private string _EQUIPMENT_MODEL;

        private string _DISINFECT_METHOD;

        private string _DISINFECTOR;

        private string _CONCENTRATION;

        private string _FREQUENCY;

        /// <summary>
        /// The three timestamp fields declared as Nullable&lt;DateTime&gt; start out null, so an
        /// unset CREATE_TIME, UPDATE_TIME or SJSCSJ can be told apart from any real time.
        /// </summary>
        private System.Nullable<System.DateTime> _CREATE_TIME;

        private System.Nullable<System.DateTime> _UPDATE_TIME;

        private System.Nullable<System.DateTime> _SJSCSJ;

        private string _MJ;

        private string _XGBZ;

        private string _YLYL1;

        private string _YLYL2;

        /// <summary>
        /// _PUSH_TIME and _PUSH_DATE are plain DateTime, so a record whose push values were never
        /// set holds DateTime.MinValue instead of null.
        /// </summary>
        private System.DateTime _PUSH_TIME;

        private System.DateTime _PUSH_DATE;

        #endregion

		/// <summary>
        /// 主键
		/// </summary>
		[Entity(nameof(Newid), 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
		    get { return _newid; }
		    set {
                // OnPropertyChanged is called before the assignment so it still sees the old
                // _newid next to the new value; when it returns false the field is left untouched
                // and SetFieldChanged is skipped.
                if(OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    // The name recorded here is the same constant passed to OnPropertyChanged, and
                    // its text matches nameof(Newid) in the Entity attribute, so all three refer
                    // to one column.
                    SetFieldChanged(CNNewid);
                }
            }
		}

		/// <summary>
        /// 消毒记录编号
		/// </summary>
		[Entity(nameof(SN), 1)]
        public string SN {
		    get { return _SN; }
		    set {
                // SN, at position 1, is the first column after the key; the setter passes strings
                // through as given, with no trimming or length check.
                if(OnPropertyChanged(CNSN, _SN, value)) {
                    _SN = value;
                    SetFieldChanged(CNSN);
                }
            }
		}

		/// <summary>
        /// 医院编码
		/// </summary>
		[Entity(nameof(HJALRIRIA_ID), 2)]
        public string HJALRIRIA_ID {
		    get { return _HJALRIRIA_ID; }
		    set {
                if(OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) {
                    _HJALRIRIA_ID = value;
                    SetFieldChanged(CNHJALRIRIA_ID);
                }
            }
		}

		/// <summary>
        /// 消毒设备编号
		/// </summary>
		[Entity(nameof(EQUIPMENT_ID), 3)]
        public string EQUIPMENT_ID {
		    get { return _EQUIPMENT_ID; }
		    set {
                if(OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID, value)) {
                    _EQUIPMENT_ID = value;
                    SetFieldChanged(CNEQUIPMENT_ID);
                }
            }
		}

		/// <summary>
        /// 消毒设备类型
		/// </summary>
		[Entity(nameof(EQUIPMENT_TYPE), 4)]
        public string EQUIPMENT_TYPE {
		    get { return _EQUIPMENT_TYPE; }
		    set {
                // EQUIPMENT_TYPE and EQUIPMENT_MODEL (positions 4 and 5) are free strings here;
                // nothing in this class ties them to a row of another entity.
                if(OnPropertyChanged(CNEQUIPMENT_TYPE, _EQUIPMENT_TYPE, value)) {
                    _EQUIPMENT_TYPE = value;
                    SetFieldChanged(CNEQUIPMENT_TYPE);
                }
            }
		}

		/// <summary>
        /// 消毒设备型号
		/// </summary>
		[Entity(nameof(EQUIPMENT_MODEL), 5)]
        public string EQUIPMENT_MODEL {
		    get { return _EQUIPMENT_MODEL; }
		    set {
                if(OnPropertyChanged(CNEQUIPMENT_MODEL, _EQUIPMENT_MODEL, value)) {
                    _EQUIPMENT_MODEL = value;
                    SetFieldChanged(CNEQUIPMENT_MODEL);
                }
            }
		}

		/// <summary>
        /// 消毒方式
		/// </summary>
		[Entity(nameof(DISINFECT_METHOD), 6)]
        public string DISINFECT_METHOD {
		    get { return _DISINFECT_METHOD; }
		    set {
                if(OnPropertyChanged(CNDISINFECT_METHOD, _DISINFECT_METHOD, value)) {
                    _DISINFECT_METHOD = value;
                    SetFieldChanged(CNDISINFECT_METHOD);
                }
            }
		}

		/// <summary>
        /// 消毒人员编码
		/// </summary>
		[Entity(nameof(DISINFECTOR), 7)]
        public string DISINFECTOR {
		    get { return _DISINFECTOR; }
		    set {
                if(OnPropertyChanged(CNDISINFECTOR, _DISINFECTOR, value)) {
                    _DISINFECTOR = value;
                    SetFieldChanged(CNDISINFECTOR);
                }
            }
		}

		/// <summary>
        /// 消毒剂浓度
		/// </summary>
		[Entity(nameof(CONCENTRATION), 8)]
        public string CONCENTRATION {
		    get { return _CONCENTRATION; }
		    set {
                // CONCENTRATION is kept as a string, so a value like "0.5%" or "500mg/L" is stored
                // exactly as typed, without parsing or unit normalisation.
                if(OnPropertyChanged(CNCONCENTRATION, _CONCENTRATION, value)) {
                    _CONCENTRATION = value;
                    SetFieldChanged(CNCONCENTRATION);
                }
            }
		}

		/// <summary>
        /// 消毒频次
		/// </summary>
		[Entity(nameof(FREQUENCY), 9)]
        public string FREQUENCY {
		    get { return _FREQUENCY; }
		    set {
                // FREQUENCY is likewise text: the class does not interpret it as a count or an
                // interval.
                if(OnPropertyChanged(CNFREQUENCY, _FREQUENCY, value)) {
                    _FREQUENCY = value;
                    SetFieldChanged(CNFREQUENCY);
                }
            }
		}

		/// <summary>
		/// 日志创建时间
		/// </summary>
		[Entity(nameof(CREATE_TIME), 10)]
        public System.Nullable<System.DateTime> CREATE_TIME {
		    get { return _CREATE_TIME; }
		    set {
                // Assigning null to this nullable property still goes through the guard, with null
                // as the new value and the stored time as the old one.
                if(OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) {
                    _CREATE_TIME = value;
                    SetFieldChanged(CNCREATE_TIME);
                }
            }
		}

		/// <summary>
		/// 日志更新时间
		/// </summary>
		[Entity(nameof(UPDATE_TIME), 11)]
        public System.Nullable<System.DateTime> UPDATE_TIME {
		    get { return _UPDATE_TIME; }
		    set {
                if(OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) {
                    _UPDATE_TIME = value;
                    SetFieldChanged(CNUPDATE_TIME);
                }
            }
		}

		/// <summary>
		/// 数据生成时间
		/// </summary>
		[Entity(nameof(SJSCSJ), 12)]
        public System.Nullable<System.DateTime> SJSCSJ {
		    get { return _SJSCSJ; }
		    set {
                if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
		}

		/// <summary>
		/// 密级
		/// </summary>
		[Entity(nameof(MJ), 13)]
        public string MJ {
		    get { return _MJ; }
		    set {
                if(OnPropertyChanged(CNMJ, _MJ, value)) {
                    _MJ = value;
                    SetFieldChanged(CNMJ);
                }
            }
		}

		/// <summary>
		/// 修改标志
		/// </summary>
		[Entity(nameof(XGBZ), 14)]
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
		/// 备用栏位
		/// </summary>
		[Entity(nameof(YLYL1), 15)]
        public string YLYL1 {
		    get { return _YLYL1; }
		    set {
                if(OnPropertyChanged(CNYLYL1, _YLYL1, value)) {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
		}

		/// <summary>
		/// 备用栏位
		/// </summary>
		[Entity(nameof(YLYL2), 16)]
        public string YLYL2 {
		    get { return _YLYL2; }
		    set {
                if(OnPropertyChanged(CNYLYL2, _YLYL2, value)) {
                    _YLYL2 = value;
                    SetFieldChanged(CNYLYL2);
                }
            }
		}

		/// <summary>
        /// 记录生成时间
		/// </summary>
		[Entity(nameof(PUSH_TIME), 17, true)]
        public System.DateTime PUSH_TIME {
		    get { return _PUSH_TIME; }
		    set {
                // Apart from Newid, PUSH_TIME (position 17) and PUSH_DATE (18) are the only
                // properties here whose Entity attribute passes true as the third argument.
                if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
		}

		/// <summary>
        /// 记录生成日期按天月年
		/// </summary>
		[Entity(nameof(PUSH_DATE), 18, true)]
        public System.DateTime PUSH_DATE {
		    get { return _PUSH_DATE; }
		    set {
                // This setter stores the DateTime as given; nothing here drops the time-of-day
                // part, so any reduction to a whole day must happen before assignment.
                if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
		}

		#region ==========   常用字段名称公共定义   ==========

		/// <summary>
		/// Each constant's text equals the nameof(...) of its property; renaming a property changes
		/// the attribute's name but not the constant, so both must be edited together or the setter
		/// will report a different name from the attribute.
		/// </summary>
		public const string CNNewid = "Newid";

		public const string CNSN = "SN";

		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

		public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";

		public const string CNEQUIPMENT_TYPE = "EQUIPMENT_TYPE";

		public const string CNEQUIPMENT_MODEL = "EQUIPMENT_MODEL";

		public const string CNDISINFECT_METHOD = "DISINFECT_METHOD";

		public const string CNDISINFECTOR = "DISINFECTOR";

		public const string CNCONCENTRATION = "CONCENTRATION";

		public const string CNFREQUENCY = "FREQUENCY";

		public const string CNCREATE_TIME = "CREATE_TIME";

		public const string CNUPDATE_TIME = "UPDATE_TIME";

		public const string CNSJSCSJ = "SJSCSJ";

		public const string CNMJ = "MJ";

		public const string CNXGBZ = "XGBZ";

		public const string CNYLYL1 = "YLYL1";

		public const string CNYLYL2 = "YLYL2";

		public const string CNPUSH_TIME = "PUSH_TIME";

		public const string CNPUSH_DATE = "PUSH_DATE";

		#endregion
	}
}
