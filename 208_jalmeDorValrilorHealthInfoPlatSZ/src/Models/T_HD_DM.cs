/*
 * Holds one row of a 26-column table as an EntityBase subclass: each column has a private backing
 * field and a property whose Entity attribute gives its name and a position from 0 to 25, with
 * Newid as the identity primary key. Every setter passes the CN constant, the current value and
 * the new value to OnPropertyChanged and, only if that returns true, assigns the field and calls
 * SetFieldChanged with the same constant. Measurements such as temperature, humidity, pressure and
 * voltage are held as text, and the enable and discard times are nullable.
 */
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {

	/// <summary>
    /// 设备信息
	/// </summary>
	public class T_HD_DM : EntityBase {

        #region 属性字段

        /// <summary>
        /// Int backing field for the key; reads 0 until assigned.
        /// </summary>
        private int _newid;

        private string _HJALRIRIA_ID;

        private string _EQUIPMENT_ID;

        private string _SICKBED_NO;

        private string _SICKBED_TYPE;

        private string _EQUIPMENT_BRAND;

        private string _EQUIPMENT_MODEL;

        /// <summary>
        /// _ENABLE_TIME and _DISCARDED_TIME are nullable, so they start as null until a time is
        /// assigned.
        /// </summary>
        private System.Nullable<System.DateTime> _ENABLE_TIME;

        private System.Nullable<System.DateTime> _DISCARDED_TIME;

        private string _STATUS;

        private string _EQUIPMENT_TYPE;

        private string _TEMPERATURE;

        private string _HUMIDITY;

        private string _PRESSURE;

        private string _PRESSURE_UNIT;

        private string _WORKING_VOLTAGE;

        private string _BBP;

        private System.Nullable<System.DateTime> _CREATE_TIME;

        private System.Nullable<System.DateTime> _UPDATE_TIME;

        private System.Nullable<System.DateTime> _SJSCSJ;

        private string _MJ;

        private string _XGBZ;

        private string _YLYL1;

        private string _YLYL2;

        /// <summary>
        /// The push fields are non-nullable and hold DateTime.MinValue until assigned, unlike every
        /// other time field in this class.
        /// </summary>
        private System.DateTime _PUSH_TIME;

        private System.DateTime _PUSH_DATE;

        #endregion

		/// <summary>
        /// 数据主键
		/// </summary>
		[Entity(nameof(Newid), 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
		    get { return _newid; }
		    set {
                // OnPropertyChanged receives the old _newid before it is overwritten; on false the
                // assignment and SetFieldChanged are both skipped.
                if(OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
		}

		/// <summary>
        /// 医院编码
		/// </summary>
		[Entity(nameof(HJALRIRIA_ID), 1)]
        public string HJALRIRIA_ID {
		    get { return _HJALRIRIA_ID; }
		    set {
                // HJALRIRIA_ID is at position 1 here, whereas T_HD_DISINFECT_METHOD and
                // T_HD_DIVISION put it at position 2, so the same column name does not imply the
                // same position across entities.
                if(OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) {
                    _HJALRIRIA_ID = value;
                    SetFieldChanged(CNHJALRIRIA_ID);
                }
            }
		}

		/// <summary>
        /// 设备编码
		/// </summary>
		[Entity(nameof(EQUIPMENT_ID), 2)]
        public string EQUIPMENT_ID {
		    get { return _EQUIPMENT_ID; }
		    set {
                // EQUIPMENT_ID is an ordinary column at position 2, not the key; nothing in this
                // setter checks for duplicates.
                if(OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID, value)) {
                    _EQUIPMENT_ID = value;
                    SetFieldChanged(CNEQUIPMENT_ID);
                }
            }
		}

		/// <summary>
        /// 床位号
		/// </summary>
		[Entity(nameof(SICKBED_NO), 3)]
        public string SICKBED_NO {
		    get { return _SICKBED_NO; }
		    set {
                // SICKBED_NO and SICKBED_TYPE are strings passed through without checks.
                if(OnPropertyChanged(CNSICKBED_NO, _SICKBED_NO, value)) {
                    _SICKBED_NO = value;
                    SetFieldChanged(CNSICKBED_NO);
                }
            }
		}

		/// <summary>
        /// 床位类型
		/// </summary>
		[Entity(nameof(SICKBED_TYPE), 4)]
        public string SICKBED_TYPE {
		    get { return _SICKBED_TYPE; }
		    set {
                if(OnPropertyChanged(CNSICKBED_TYPE, _SICKBED_TYPE, value)) {
                    _SICKBED_TYPE = value;
                    SetFieldChanged(CNSICKBED_TYPE);
                }
            }
		}

		/// <summary>
        /// 设备品牌
		/// </summary>
		[Entity(nameof(EQUIPMENT_BRAND), 5)]
        public string EQUIPMENT_BRAND {
		    get { return _EQUIPMENT_BRAND; }
		    set {
                // EQUIPMENT_BRAND and EQUIPMENT_MODEL (positions 5 and 6) are independent strings;
                // changing one marks only its own column.
                if(OnPropertyChanged(CNEQUIPMENT_BRAND, _EQUIPMENT_BRAND, value)) {
                    _EQUIPMENT_BRAND = value;
                    SetFieldChanged(CNEQUIPMENT_BRAND);
                }
            }
		}

		/// <summary>
        /// 设备型号
		/// </summary>
		[Entity(nameof(EQUIPMENT_MODEL), 6)]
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
        /// 启用时间
		/// </summary>
		[Entity(nameof(ENABLE_TIME), 7)]
        public System.Nullable<System.DateTime> ENABLE_TIME {
		    get { return _ENABLE_TIME; }
		    set {
                // ENABLE_TIME accepts null or any DateTime; no comparison with DISCARDED_TIME is
                // made here.
                if(OnPropertyChanged(CNENABLE_TIME, _ENABLE_TIME, value)) {
                    _ENABLE_TIME = value;
                    SetFieldChanged(CNENABLE_TIME);
                }
            }
		}

		/// <summary>
        /// 报废时间
		/// </summary>
		[Entity(nameof(DISCARDED_TIME), 8)]
        public System.Nullable<System.DateTime> DISCARDED_TIME {
		    get { return _DISCARDED_TIME; }
		    set {
                // DISCARDED_TIME is not required to fall after ENABLE_TIME; a row can carry a
                // discard time with a null enable time, or the other way round.
                if(OnPropertyChanged(CNDISCARDED_TIME, _DISCARDED_TIME, value)) {
                    _DISCARDED_TIME = value;
                    SetFieldChanged(CNDISCARDED_TIME);
                }
            }
		}

		/// <summary>
        /// 设备状态
		/// </summary>
		[Entity(nameof(STATUS), 9)]
        public string STATUS {
		    get { return _STATUS; }
		    set {
                // STATUS is free text; the class defines no allowed values and does not derive it
                // from DISCARDED_TIME.
                if(OnPropertyChanged(CNSTATUS, _STATUS, value)) {
                    _STATUS = value;
                    SetFieldChanged(CNSTATUS);
                }
            }
		}

		/// <summary>
        /// 设备类型
		/// </summary>
		[Entity(nameof(EQUIPMENT_TYPE), 10)]
        public string EQUIPMENT_TYPE {
		    get { return _EQUIPMENT_TYPE; }
		    set {
                if(OnPropertyChanged(CNEQUIPMENT_TYPE, _EQUIPMENT_TYPE, value)) {
                    _EQUIPMENT_TYPE = value;
                    SetFieldChanged(CNEQUIPMENT_TYPE);
                }
            }
		}

		/// <summary>
        /// 环境温度
		/// </summary>
		[Entity(nameof(TEMPERATURE), 11)]
        public string TEMPERATURE {
		    get { return _TEMPERATURE; }
		    set {
                // TEMPERATURE is a string, so a reading like "23.5" is stored as typed and any
                // numeric comparison needs parsing by the caller.
                if(OnPropertyChanged(CNTEMPERATURE, _TEMPERATURE, value)) {
                    _TEMPERATURE = value;
                    SetFieldChanged(CNTEMPERATURE);
                }
            }
		}

		/// <summary>
        /// 相对湿度
		/// </summary>
		[Entity(nameof(HUMIDITY), 12)]
        public string HUMIDITY {
		    get { return _HUMIDITY; }
		    set {
                // HUMIDITY is text as well; the setter stores it without interpreting it as a
                // percentage.
                if(OnPropertyChanged(CNHUMIDITY, _HUMIDITY, value)) {
                    _HUMIDITY = value;
                    SetFieldChanged(CNHUMIDITY);
                }
            }
		}

		/// <summary>
        /// 大气压
		/// </summary>
		[Entity(nameof(PRESSURE), 13)]
        public string PRESSURE {
		    get { return _PRESSURE; }
		    set {
                // PRESSURE holds only the number as text; its unit lives in the separate
                // PRESSURE_UNIT column and no conversion happens here, so the two must be read
                // together.
                if(OnPropertyChanged(CNPRESSURE, _PRESSURE, value)) {
                    _PRESSURE = value;
                    SetFieldChanged(CNPRESSURE);
                }
            }
		}

		/// <summary>
        /// 压强单位
		/// </summary>
		[Entity(nameof(PRESSURE_UNIT), 14)]
        public string PRESSURE_UNIT {
		    get { return _PRESSURE_UNIT; }
		    set {
                // PRESSURE_UNIT is assigned independently of PRESSURE, so updating one does not
                // mark the other as changed.
                if(OnPropertyChanged(CNPRESSURE_UNIT, _PRESSURE_UNIT, value)) {
                    _PRESSURE_UNIT = value;
                    SetFieldChanged(CNPRESSURE_UNIT);
                }
            }
		}

		/// <summary>
        /// 工作电压
		/// </summary>
		[Entity(nameof(WORKING_VOLTAGE), 15)]
        public string WORKING_VOLTAGE {
		    get { return _WORKING_VOLTAGE; }
		    set {
                // WORKING_VOLTAGE is stored as a string, like the other measurements above.
                if(OnPropertyChanged(CNWORKING_VOLTAGE, _WORKING_VOLTAGE, value)) {
                    _WORKING_VOLTAGE = value;
                    SetFieldChanged(CNWORKING_VOLTAGE);
                }
            }
		}

		/// <summary>
		/// BBP is the only property in these entities without a summary; it is a plain string
		/// column at position 16 handled by the same guard.
		/// </summary>
		[Entity(nameof(BBP), 16)]
        public string BBP {
		    get { return _BBP; }
		    set {
                if(OnPropertyChanged(CNBBP, _BBP, value)) {
                    _BBP = value;
                    SetFieldChanged(CNBBP);
                }
            }
		}

		/// <summary>
		/// 日志创建时间
		/// </summary>
		[Entity(nameof(CREATE_TIME), 17)]
        public System.Nullable<System.DateTime> CREATE_TIME {
		    get { return _CREATE_TIME; }
		    set {
                // CREATE_TIME and UPDATE_TIME are at positions 17 and 18, creation first, and both
                // accept null.
                if(OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) {
                    _CREATE_TIME = value;
                    SetFieldChanged(CNCREATE_TIME);
                }
            }
		}

		/// <summary>
		/// 日志更新时间
		/// </summary>
		[Entity(nameof(UPDATE_TIME), 18)]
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
		[Entity(nameof(SJSCSJ), 19)]
        public System.Nullable<System.DateTime> SJSCSJ {
		    get { return _SJSCSJ; }
		    set {
                // SJSCSJ is a separate nullable time column at position 19; nothing here sets it
                // from CREATE_TIME or PUSH_TIME.
                if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
		}

		/// <summary>
		/// 密级
		/// </summary>
		[Entity(nameof(MJ), 20)]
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
		[Entity(nameof(XGBZ), 21)]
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
		[Entity(nameof(YLYL1), 22)]
        public string YLYL1 {
		    get { return _YLYL1; }
		    set {
                // YLYL1 and YLYL2 (positions 22 and 23) are stored as given through the same
                // guard.
                if(OnPropertyChanged(CNYLYL1, _YLYL1, value)) {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
		}

		/// <summary>
		/// 备用栏位
		/// </summary>
		[Entity(nameof(YLYL2), 23)]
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
		[Entity(nameof(PUSH_TIME), 24, true)]
        public System.DateTime PUSH_TIME {
		    get { return _PUSH_TIME; }
		    set {
                // PUSH_TIME (24) and PUSH_DATE (25) pass true as the Entity attribute's third
                // argument, as Newid does, and no other properties here do.
                if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
		}

		/// <summary>
        /// 记录生成日期按天月年
		/// </summary>
		[Entity(nameof(PUSH_DATE), 25, true)]
        public System.DateTime PUSH_DATE {
		    get { return _PUSH_DATE; }
		    set {
                // The full DateTime is stored; nothing here reduces it to a date, so callers that
                // want a day value must truncate it before assigning.
                if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
		}

		#region ==========   常用字段名称公共定义   ==========

		/// <summary>
		/// The constant texts match the nameof(...) in the Entity attributes one for one; a renamed
		/// property needs its constant renamed too, or change tracking and column mapping will use
		/// different names.
		/// </summary>
		public const string CNNewid = "Newid";

		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

		public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";

		public const string CNSICKBED_NO = "SICKBED_NO";

		public const string CNSICKBED_TYPE = "SICKBED_TYPE";

		public const string CNEQUIPMENT_BRAND = "EQUIPMENT_BRAND";

		public const string CNEQUIPMENT_MODEL = "EQUIPMENT_MODEL";

		public const string CNENABLE_TIME = "ENABLE_TIME";

		public const string CNDISCARDED_TIME = "DISCARDED_TIME";

		public const string CNSTATUS = "STATUS";

		public const string CNEQUIPMENT_TYPE = "EQUIPMENT_TYPE";

		public const string CNTEMPERATURE = "TEMPERATURE";

		public const string CNHUMIDITY = "HUMIDITY";

		public const string CNPRESSURE = "PRESSURE";

		public const string CNPRESSURE_UNIT = "PRESSURE_UNIT";

		public const string CNWORKING_VOLTAGE = "WORKING_VOLTAGE";

		/// <summary>
		/// CNBBP is referenced only by the BBP setter in this class.
		/// </summary>
		public const string CNBBP = "BBP";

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
