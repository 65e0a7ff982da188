/*
 * Holds one record of the container disinfection registration table as an EntityBase subclass with
 * nineteen mapped columns. Each column has a private backing field, a column-name constant and a
 * property. Every setter first calls OnPropertyChanged with the constant, the current value and
 * the incoming value. Only when that call returns true is the field overwritten and
 * SetFieldChanged called with the same constant. Each Entity attribute repeats the constant's
 * string and gives an ordinal, running from 0 for Newid to 18 for PUSH_DATE in declaration order.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// T_HD_CONTAINER_DISINFECT 容器消毒登记表.
    /// </summary>
    public class T_HD_CONTAINER_DISINFECT : EntityBase
    {
		/// <summary>
		/// Until set, the backing fields hold their type defaults: the string and nullable fields
		/// are null and _newid is 0.
		/// </summary>
		private int _newid;
		private string _SN;
		private string _HJALRIRIA_ID;
		private string _VESSEL_TYPE;
		private string _MAINTAIN_TYPE;
		private string _SANITISER;
		private string _IS_QUALIFIED;
		private string _INSPECTED_VALUE;
		private DateTime? _INSPECTION_TIME;
		private int? _CASE_ORDER;
		private string _UPLOAD_FILE;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// _PUSH_TIME and _PUSH_DATE are non-nullable DateTime, so an instance that never has them
		/// set reports DateTime.MinValue rather than null. These two and Newid are also the only
		/// columns whose Entity attribute has true as its third argument.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// Each constant's text matches the first Entity argument of its property, and the setters
        /// pass the constant to both base calls. A column rename must therefore change the constant
        /// and the attribute together.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNVESSEL_TYPE = "VESSEL_TYPE";
        public const string CNMAINTAIN_TYPE = "MAINTAIN_TYPE";
        public const string CNSANITISER = "SANITISER";
        public const string CNIS_QUALIFIED = "IS_QUALIFIED";
        public const string CNINSPECTED_VALUE = "INSPECTED_VALUE";
        public const string CNINSPECTION_TIME = "INSPECTION_TIME";
        public const string CNCASE_ORDER = "CASE_ORDER";
        public const string CNUPLOAD_FILE = "UPLOAD_FILE";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";


		/// <summary>
		/// Newid
		/// </summary>		
		[Entity("Newid",0,true,IsPrimaryKey=true,IsIdentity=true)]
		public int Newid
		{
			get{ return _newid; }
			set{ 
                // Example: with _newid at 0, assigning 5 calls OnPropertyChanged("Newid", 0, 5).
                // On true, _newid becomes 5 and SetFieldChanged("Newid") runs; on false, _newid
                // stays 0 and SetFieldChanged is not called.
                if( OnPropertyChanged(CNNewid, _newid, value) )
				{
					// The assignment comes before SetFieldChanged, so anything that reads the
					// property during that call already sees the new value.
					_newid = value;
					SetFieldChanged(CNNewid);
				}
			
			}
		}
		/// <summary>
		/// 序列号
		/// </summary>		
		[Entity("SN",1,false)]
		public string SN
		{
			get{ return _SN; }
			set{ 
                if( OnPropertyChanged(CNSN, _SN, value) )
				{
					_SN = value;
					SetFieldChanged(CNSN);
				}
			
			}
		}
		/// <summary>
		/// 机构ID
		/// </summary>		
		[Entity("HJALRIRIA_ID",2,false)]
		public string HJALRIRIA_ID
		{
			get{ return _HJALRIRIA_ID; }
			set{ 
                if( OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value) )
				{
					_HJALRIRIA_ID = value;
					SetFieldChanged(CNHJALRIRIA_ID);
				}
			
			}
		}
		/// <summary>
		/// 容器类型
		/// </summary>		
		[Entity("VESSEL_TYPE",3,false)]
		public string VESSEL_TYPE
		{
			get{ return _VESSEL_TYPE; }
			set{ 
                if( OnPropertyChanged(CNVESSEL_TYPE, _VESSEL_TYPE, value) )
				{
					_VESSEL_TYPE = value;
					SetFieldChanged(CNVESSEL_TYPE);
				}
			
			}
		}
		/// <summary>
		/// 维护操作类型
		/// </summary>		
		[Entity("MAINTAIN_TYPE",4,false)]
		public string MAINTAIN_TYPE
		{
			get{ return _MAINTAIN_TYPE; }
			set{ 
                if( OnPropertyChanged(CNMAINTAIN_TYPE, _MAINTAIN_TYPE, value) )
				{
					_MAINTAIN_TYPE = value;
					SetFieldChanged(CNMAINTAIN_TYPE);
				}
			
			}
		}
		/// <summary>
		/// 消毒剂
		/// </summary>		
		[Entity("SANITISER",5,false)]
		public string SANITISER
		{
			get{ return _SANITISER; }
			set{ 
                if( OnPropertyChanged(CNSANITISER, _SANITISER, value) )
				{
					_SANITISER = value;
					SetFieldChanged(CNSANITISER);
				}
			
			}
		}
		/// <summary>
		/// 是否合格
		/// </summary>		
		[Entity("IS_QUALIFIED",6,false)]
		public string IS_QUALIFIED
		{
			get{ return _IS_QUALIFIED; }
			set{ 
                if( OnPropertyChanged(CNIS_QUALIFIED, _IS_QUALIFIED, value) )
				{
					_IS_QUALIFIED = value;
					SetFieldChanged(CNIS_QUALIFIED);
				}
			
			}
		}
		/// <summary>
		/// 检测值
		/// </summary>		
		[Entity("INSPECTED_VALUE",7,false)]
		public string INSPECTED_VALUE
		{
			// INSPECTED_VALUE is held as text rather than as a number, so no numeric range or
			// format is enforced here.
			get{ return _INSPECTED_VALUE; }
			set{ 
                if( OnPropertyChanged(CNINSPECTED_VALUE, _INSPECTED_VALUE, value) )
				{
					_INSPECTED_VALUE = value;
					SetFieldChanged(CNINSPECTED_VALUE);
				}
			
			}
		}
		/// <summary>
		/// 检测时间
		/// </summary>		
		[Entity("INSPECTION_TIME",8,false)]
		public DateTime? INSPECTION_TIME
		{
			get{ return _INSPECTION_TIME; }
			set{ 
                if( OnPropertyChanged(CNINSPECTION_TIME, _INSPECTION_TIME, value) )
				{
					_INSPECTION_TIME = value;
					SetFieldChanged(CNINSPECTION_TIME);
				}
			
			}
		}
		/// <summary>
		/// 当日容器消毒序列号
		/// </summary>		
		[Entity("CASE_ORDER",9,false)]
		public int? CASE_ORDER
		{
			// CASE_ORDER is an int?, so null is kept as a value distinct from 0.
			get{ return _CASE_ORDER; }
			set{ 
                if( OnPropertyChanged(CNCASE_ORDER, _CASE_ORDER, value) )
				{
					_CASE_ORDER = value;
					SetFieldChanged(CNCASE_ORDER);
				}
			
			}
		}
		/// <summary>
		/// 证明图片
		/// </summary>		
		[Entity("UPLOAD_FILE",10,false)]
		public string UPLOAD_FILE
		{
			get{ return _UPLOAD_FILE; }
			set{ 
                if( OnPropertyChanged(CNUPLOAD_FILE, _UPLOAD_FILE, value) )
				{
					_UPLOAD_FILE = value;
					SetFieldChanged(CNUPLOAD_FILE);
				}
			
			}
		}
		/// <summary>
		/// 创建时间
		/// </summary>		
		[Entity("CREATE_TIME",11,false)]
		public DateTime? CREATE_TIME
		{
			get{ return _CREATE_TIME; }
			set{ 
                if( OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value) )
				{
					_CREATE_TIME = value;
					SetFieldChanged(CNCREATE_TIME);
				}
			
			}
		}
		/// <summary>
		/// 数据生产时间
		/// </summary>		
		[Entity("SJSCSJ",12,false)]
		public DateTime? SJSCSJ
		{
			get{ return _SJSCSJ; }
			set{ 
                if( OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value) )
				{
					_SJSCSJ = value;
					SetFieldChanged(CNSJSCSJ);
				}
			
			}
		}
		/// <summary>
		/// 密级
		/// </summary>		
		[Entity("MJ",13,false)]
		public string MJ
		{
			get{ return _MJ; }
			set{ 
                if( OnPropertyChanged(CNMJ, _MJ, value) )
				{
					_MJ = value;
					SetFieldChanged(CNMJ);
				}
			
			}
		}
		/// <summary>
		/// 修改标志
		/// </summary>		
		[Entity("XGBZ",14,false)]
		public string XGBZ
		{
			get{ return _XGBZ; }
			set{ 
                if( OnPropertyChanged(CNXGBZ, _XGBZ, value) )
				{
					_XGBZ = value;
					SetFieldChanged(CNXGBZ);
				}
			
			}
		}
		/// <summary>
		/// 预留域1
		/// </summary>		
		[Entity("YLYL1",15,false)]
		public string YLYL1
		{
			get{ return _YLYL1; }
			set{ 
                if( OnPropertyChanged(CNYLYL1, _YLYL1, value) )
				{
					_YLYL1 = value;
					SetFieldChanged(CNYLYL1);
				}
			
			}
		}
		/// <summary>
		/// 预留域2
		/// </summary>		
		[Entity("YLYL2",16,false)]
		public string YLYL2
		{
			get{ return _YLYL2; }
			set{ 
                if( OnPropertyChanged(CNYLYL2, _YLYL2, value) )
				{
					_YLYL2 = value;
					SetFieldChanged(CNYLYL2);
				}
			
			}
		}
		/// <summary>
		/// 上报时间
		/// </summary>		
		[Entity("PUSH_TIME",17,true)]
		public DateTime PUSH_TIME
		{
			// PUSH_TIME uses the same guarded setter, but because it cannot be null, resetting it
			// means assigning a DateTime such as DateTime.MinValue.
			get{ return _PUSH_TIME; }
			set{ 
                if( OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value) )
				{
					_PUSH_TIME = value;
					SetFieldChanged(CNPUSH_TIME);
				}
			
			}
		}
		/// <summary>
		/// 上报日期
		/// </summary>		
		[Entity("PUSH_DATE",18,true)]
		public DateTime PUSH_DATE
		{
			// PUSH_DATE is a full DateTime like PUSH_TIME, and nothing in this class strips the
			// time part. A caller wanting a date-only value must pass one, for example
			// DateTime.Today.
			get{ return _PUSH_DATE; }
			set{ 
                if( OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value) )
				{
					_PUSH_DATE = value;
					SetFieldChanged(CNPUSH_DATE);
				}
			
			}
		}
    }
}
