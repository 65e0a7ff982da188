/*
 * Holds one record of the compliance assessment table as an EntityBase subclass with sixteen
 * mapped columns. Each column has a private backing field, a column-name constant and a property.
 * Writes follow one pattern: OnPropertyChanged is called with the constant, the current value and
 * the incoming value, and only on a true result is the field replaced and SetFieldChanged called
 * with the same constant. Entity ordinals run from 0 for Newid to 15 for PUSH_DATE. They differ
 * from those of the container disinfection entity for shared columns; CREATE_TIME, for instance,
 * is 8 here.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// T_HD_DIAGNOSIS 依从性评估表.
    /// </summary>
    public class T_HD_DIAGNOSIS : EntityBase
    {
		/// <summary>
		/// Unset string and DateTime? fields are null and _newid is 0. The two push fields hold
		/// DateTime.MinValue because they are not nullable.
		/// </summary>
		private int _newid;
		private string _DIAGNOSIS_ID;
		private string _HJALRIRIA_ID;
		private string _PATIENT_NK;
		private DateTime? _DIAGNOSIS_TIME;
		private string _DIAGNOSIS_TYPE;
		private string _DIAGNOSIS_TYPE_ITEM;
		private string _DIAGNOSIS_TYPE_DETAIL;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// Constant values equal the Entity column names and are the keys given to
        /// OnPropertyChanged and SetFieldChanged. Shared names such as Newid, HJALRIRIA_ID and
        /// CREATE_TIME are declared again here rather than taken from the container disinfection
        /// entity.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNDIAGNOSIS_ID = "DIAGNOSIS_ID";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNDIAGNOSIS_TIME = "DIAGNOSIS_TIME";
        public const string CNDIAGNOSIS_TYPE = "DIAGNOSIS_TYPE";
        public const string CNDIAGNOSIS_TYPE_ITEM = "DIAGNOSIS_TYPE_ITEM";
        public const string CNDIAGNOSIS_TYPE_DETAIL = "DIAGNOSIS_TYPE_DETAIL";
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
                // Newid carries IsPrimaryKey and IsIdentity, yet its setter follows the same
                // guarded path as every other column. Assigning it is filtered only by
                // OnPropertyChanged.
                if( OnPropertyChanged(CNNewid, _newid, value) )
				{
					_newid = value;
					SetFieldChanged(CNNewid);
				}
			
			}
		}
		/// <summary>
		/// 就诊记录ID
		/// </summary>		
		[Entity("DIAGNOSIS_ID",1,false)]
		public string DIAGNOSIS_ID
		{
			get{ return _DIAGNOSIS_ID; }
			set{ 
                // Example: assigning "D1" while _DIAGNOSIS_ID is null calls
                // OnPropertyChanged("DIAGNOSIS_ID", null, "D1"). A true result stores "D1" and
                // calls SetFieldChanged("DIAGNOSIS_ID"); a false result leaves null in place.
                if( OnPropertyChanged(CNDIAGNOSIS_ID, _DIAGNOSIS_ID, value) )
				{
					_DIAGNOSIS_ID = value;
					SetFieldChanged(CNDIAGNOSIS_ID);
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
		/// 患者内部编号
		/// </summary>		
		[Entity("PATIENT_NK",3,false)]
		public string PATIENT_NK
		{
			get{ return _PATIENT_NK; }
			set{ 
                if( OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value) )
				{
					_PATIENT_NK = value;
					SetFieldChanged(CNPATIENT_NK);
				}
			
			}
		}
		/// <summary>
		/// 就诊时间
		/// </summary>		
		[Entity("DIAGNOSIS_TIME",4,false)]
		public DateTime? DIAGNOSIS_TIME
		{
			get{ return _DIAGNOSIS_TIME; }
			set{ 
                // DIAGNOSIS_TIME is nullable, so null can be stored and reaches OnPropertyChanged
                // as the old or new value like any other.
                if( OnPropertyChanged(CNDIAGNOSIS_TIME, _DIAGNOSIS_TIME, value) )
				{
					_DIAGNOSIS_TIME = value;
					SetFieldChanged(CNDIAGNOSIS_TIME);
				}
			
			}
		}
		/// <summary>
		/// 病例报告类型
		/// </summary>		
		[Entity("DIAGNOSIS_TYPE",5,false)]
		public string DIAGNOSIS_TYPE
		{
			get{ return _DIAGNOSIS_TYPE; }
			set{ 
                if( OnPropertyChanged(CNDIAGNOSIS_TYPE, _DIAGNOSIS_TYPE, value) )
				{
					_DIAGNOSIS_TYPE = value;
					SetFieldChanged(CNDIAGNOSIS_TYPE);
				}
			
			}
		}
		/// <summary>
		/// 临床诊断
		/// </summary>		
		[Entity("DIAGNOSIS_TYPE_ITEM",6,false)]
		public string DIAGNOSIS_TYPE_ITEM
		{
			get{ return _DIAGNOSIS_TYPE_ITEM; }
			set{ 
                // The three DIAGNOSIS_TYPE columns are independent strings, and no setter here
                // checks that an item or detail agrees with the type.
                if( OnPropertyChanged(CNDIAGNOSIS_TYPE_ITEM, _DIAGNOSIS_TYPE_ITEM, value) )
				{
					_DIAGNOSIS_TYPE_ITEM = value;
					SetFieldChanged(CNDIAGNOSIS_TYPE_ITEM);
				}
			
			}
		}
		/// <summary>
		/// 依从性评估状态
		/// </summary>		
		[Entity("DIAGNOSIS_TYPE_DETAIL",7,false)]
		public string DIAGNOSIS_TYPE_DETAIL
		{
			get{ return _DIAGNOSIS_TYPE_DETAIL; }
			set{ 
                if( OnPropertyChanged(CNDIAGNOSIS_TYPE_DETAIL, _DIAGNOSIS_TYPE_DETAIL, value) )
				{
					_DIAGNOSIS_TYPE_DETAIL = value;
					SetFieldChanged(CNDIAGNOSIS_TYPE_DETAIL);
				}
			
			}
		}
		/// <summary>
		/// 创建时间
		/// </summary>		
		[Entity("CREATE_TIME",8,false)]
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
		[Entity("SJSCSJ",9,false)]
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
		[Entity("MJ",10,false)]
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
		[Entity("XGBZ",11,false)]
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
		[Entity("YLYL1",12,false)]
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
		[Entity("YLYL2",13,false)]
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
		[Entity("PUSH_TIME",14,true)]
		public DateTime PUSH_TIME
		{
			get{ return _PUSH_TIME; }
			set{ 
                // Besides Newid, PUSH_TIME and PUSH_DATE are the only columns with true as the
                // third Entity argument. Being non-nullable, they cannot be set to null.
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
		[Entity("PUSH_DATE",15,true)]
		public DateTime PUSH_DATE
		{
			get{ return _PUSH_DATE; }
			set{ 
                // As with PUSH_TIME, the stored value keeps whatever time part the caller
                // supplies. Reducing it to a date is left to the caller, for instance by passing
                // DateTime.Today.
                if( OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value) )
				{
					_PUSH_DATE = value;
					SetFieldChanged(CNPUSH_DATE);
				}
			
			}
		}
    }
}
