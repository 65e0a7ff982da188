/*
 * Holds one row of a 14-column table as an EntityBase subclass, with Newid as the identity primary
 * key and the remaining columns at positions 1 to 13 in the Entity attributes. Each property
 * setter asks OnPropertyChanged about the change, passing the CN constant, the old field value and
 * the new one, and on a true result assigns the field and marks it with SetFieldChanged. The
 * layout has the same shape as the disinfection and equipment entities, but with its own column
 * order.
 */
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {

	/// <summary>
    /// 科室
	/// </summary>
	public class T_HD_DIVISION : EntityBase {

        #region 属性字段

        /// <summary>
        /// Int backing field for the identity key, 0 until assigned.
        /// </summary>
        private int _newid;

        private string _DIVISION_ID;

        private string _HJALRIRIA_ID;

        private string _DIVISION_NAME;

        private System.Nullable<System.DateTime> _UPDATE_TIME;

        private System.Nullable<System.DateTime> _CREATE_TIME;

        private string _DIVISION_TYPE;

        private System.Nullable<System.DateTime> _SJSCSJ;

        private string _MJ;

        private string _XGBZ;

        private string _YLYL1;

        private string _YLYL2;

        /// <summary>
        /// Unlike the nullable time fields above, these two are non-nullable and hold
        /// DateTime.MinValue until set.
        /// </summary>
        private System.DateTime _PUSH_TIME;

        private System.DateTime _PUSH_DATE;

        #endregion

		/// <summary>
        /// 自增主键
		/// </summary>
		[Entity(nameof(Newid), 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
		    get { return _newid; }
		    set {
                // The guard runs through OnPropertyChanged before touching _newid; a false result
                // leaves both the field and its changed mark as they were.
                if(OnPropertyChanged(CNNewid, _newid, value)) {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
		}

		/// <summary>
        /// 科室代码
		/// </summary>
		[Entity(nameof(DIVISION_ID), 1)]
        public string DIVISION_ID {
		    get { return _DIVISION_ID; }
		    set {
                // DIVISION_ID sits at position 1, ahead of HJALRIRIA_ID at 2; the setter does not
                // check it for uniqueness or format.
                if(OnPropertyChanged(CNDIVISION_ID, _DIVISION_ID, value)) {
                    _DIVISION_ID = value;
                    SetFieldChanged(CNDIVISION_ID);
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
                // HJALRIRIA_ID goes through unchanged, so null or empty is stored and marked like
                // any other value.
                if(OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) {
                    _HJALRIRIA_ID = value;
                    SetFieldChanged(CNHJALRIRIA_ID);
                }
            }
		}

		/// <summary>
        /// 科室名称
		/// </summary>
		[Entity(nameof(DIVISION_NAME), 3)]
        public string DIVISION_NAME {
		    get { return _DIVISION_NAME; }
		    set {
                // DIVISION_NAME is stored as given; the class applies no length limit.
                if(OnPropertyChanged(CNDIVISION_NAME, _DIVISION_NAME, value)) {
                    _DIVISION_NAME = value;
                    SetFieldChanged(CNDIVISION_NAME);
                }
            }
		}

		/// <summary>
		/// 日志更新时间
		/// </summary>
		[Entity(nameof(UPDATE_TIME), 4)]
        public System.Nullable<System.DateTime> UPDATE_TIME {
		    get { return _UPDATE_TIME; }
		    set {
                // UPDATE_TIME takes position 4 and CREATE_TIME position 5 here, the reverse of
                // T_HD_DISINFECT_METHOD (10, 11) and T_HD_DM (17, 18), so code that walks columns
                // by position must not assume creation comes first.
                if(OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) {
                    _UPDATE_TIME = value;
                    SetFieldChanged(CNUPDATE_TIME);
                }
            }
		}

		/// <summary>
		/// 日志创建时间
		/// </summary>
		[Entity(nameof(CREATE_TIME), 5)]
        public System.Nullable<System.DateTime> CREATE_TIME {
		    get { return _CREATE_TIME; }
		    set {
                // Nothing here enforces that CREATE_TIME is earlier than UPDATE_TIME; either may
                // be null independently.
                if(OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) {
                    _CREATE_TIME = value;
                    SetFieldChanged(CNCREATE_TIME);
                }
            }
		}

		/// <summary>
        /// 科室类型
		/// </summary>
		[Entity(nameof(DIVISION_TYPE), 6)]
        public string DIVISION_TYPE {
		    get { return _DIVISION_TYPE; }
		    set {
                // DIVISION_TYPE is free text; the class defines no set of allowed values.
                if(OnPropertyChanged(CNDIVISION_TYPE, _DIVISION_TYPE, value)) {
                    _DIVISION_TYPE = value;
                    SetFieldChanged(CNDIVISION_TYPE);
                }
            }
		}

		/// <summary>
		/// 数据生成时间
		/// </summary>
		[Entity(nameof(SJSCSJ), 7)]
        public System.Nullable<System.DateTime> SJSCSJ {
		    // SJSCSJ is nullable and, at position 7, sits between DIVISION_TYPE and MJ.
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
		[Entity(nameof(MJ), 8)]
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
		[Entity(nameof(XGBZ), 9)]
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
		[Entity(nameof(YLYL1), 10)]
        public string YLYL1 {
		    get { return _YLYL1; }
		    set {
                // YLYL1 and YLYL2 are plain strings handled by the same guard; the class assumes
                // nothing about their content.
                if(OnPropertyChanged(CNYLYL1, _YLYL1, value)) {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
		}

		/// <summary>
		/// 备用栏位
		/// </summary>
		[Entity(nameof(YLYL2), 11)]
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
		[Entity(nameof(PUSH_TIME), 12, true)]
        public System.DateTime PUSH_TIME {
		    get { return _PUSH_TIME; }
		    set {
                // PUSH_TIME and PUSH_DATE (positions 12 and 13) pass true as the Entity
                // attribute's third argument, as Newid does.
                if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
		}

		/// <summary>
        /// 记录生成日期按天月年
		/// </summary>
		[Entity(nameof(PUSH_DATE), 13, true)]
        public System.DateTime PUSH_DATE {
		    get { return _PUSH_DATE; }
		    set {
                // The value is kept as assigned, time part included; trimming it to a day is left
                // to the caller.
                if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
		}

		#region ==========   常用字段名称公共定义   ==========

		/// <summary>
		/// These constants must match the nameof(...) text in each Entity attribute, since the
		/// setters report changes under the constant while the attribute names the column from the
		/// property.
		/// </summary>
		public const string CNNewid = "Newid";

		public const string CNDIVISION_ID = "DIVISION_ID";

		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

		public const string CNDIVISION_NAME = "DIVISION_NAME";

		public const string CNUPDATE_TIME = "UPDATE_TIME";

		public const string CNCREATE_TIME = "CREATE_TIME";

		public const string CNDIVISION_TYPE = "DIVISION_TYPE";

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
