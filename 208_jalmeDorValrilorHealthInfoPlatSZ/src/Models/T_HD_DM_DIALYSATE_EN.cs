/*
 * Holds one row of the T_HD_DM_DIALYSATE_EN table as an EntityBase-derived object with seventeen
 * properties, whose Entity attributes number the columns 0 to 16 in declaration order. Its setters
 * follow the same flow as the other entity classes here. OnPropertyChanged receives the CN
 * constant, the stored value and the new one, and only a true result leads to the field being
 * written and SetFieldChanged being called with that constant. Compared with T_HD_DM_DIALYSATE_BC
 * it lacks the two substitution columns, so CASE_ORDER is ordinal 7 instead of 9.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	///<summary>
	///    实体类--对应表名：'T_HD_DM_DIALYSATE_EN'
	///    实体类代码由T4引擎自动生成，请不要修改此代码！
	///</summary>
	[Serializable]
	public class T_HD_DM_DIALYSATE_EN : EntityBase
	{
		#region 属性名常量定义
		/// <summary>
		/// These constants are the only column keys passed to the base-class change methods. A typo
		/// here would make a setter report a name that differs from the column in its Entity
		/// attribute.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNSN = "SN";
		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
		public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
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
		public const string CNPUSH_DATE = "PUSH_DATE";
		#endregion

		#region 私有变量
		/// <summary>
		/// Newid is marked both primary key and identity; being an int, it starts at 0 until
		/// assigned.
		/// </summary>
		private int _newid;
		private string _SN;
		/// <summary>
		/// HJALRIRIA_ID and EQUIPMENT_ID are free strings; the class does not check them for null or
		/// empty.
		/// </summary>
		private string _HJALRIRIA_ID;
		private string _EQUIPMENT_ID;
		private DateTime? _INSPECTION_TIME;
		/// <summary>
		/// IS_QUALIFIED and INSPECTED_VALUE are strings, so whatever text is assigned is kept
		/// without parsing or range checks.
		/// </summary>
		private string _IS_QUALIFIED;
		private string _INSPECTED_VALUE;
		private int? _CASE_ORDER;
		private string _UPLOAD_FILE;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// PUSH_TIME and PUSH_DATE are non-nullable and start at default(DateTime) rather than
		/// null, unlike the other time fields.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		#endregion

		#region 属性
		///<summary>
		///Newid ,
		///</summary>
		[Entity("Newid", 0, true, IsPrimaryKey=true, IsIdentity=true)]
		public int Newid
		{
			get { return _newid; }
			set
			{
				// The old value is passed before the field is overwritten. A false return leaves
				// both the field and the changed-field record untouched.
				if (OnPropertyChanged(CNNewid, _newid, value))
				{
					_newid = value;
					SetFieldChanged(CNNewid);
				}
			}
		}

		///<summary>
		///样本编码 SN,
		///</summary>
		[Entity("SN", 1, false)]
		public string SN
		{
			get { return _SN; }
			set
			{
				// SN is a plain string with no uniqueness or format check in this class.
				if (OnPropertyChanged(CNSN, _SN, value))
				{
					_SN = value;
					SetFieldChanged(CNSN);
				}
			}
		}

		///<summary>
		///医院ID HJALRIRIA_ID,
		///</summary>
		[Entity("HJALRIRIA_ID", 2, false)]
		public string HJALRIRIA_ID
		{
			get { return _HJALRIRIA_ID; }
			set
			{
				if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value))
				{
					_HJALRIRIA_ID = value;
					SetFieldChanged(CNHJALRIRIA_ID);
				}
			}
		}

		///<summary>
		///设备ID EQUIPMENT_ID,
		///</summary>
		[Entity("EQUIPMENT_ID", 3, false)]
		public string EQUIPMENT_ID
		{
			get { return _EQUIPMENT_ID; }
			set
			{
				if (OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID, value))
				{
					_EQUIPMENT_ID = value;
					SetFieldChanged(CNEQUIPMENT_ID);
				}
			}
		}

		///<summary>
		///检测时间 INSPECTION_TIME,
		///</summary>
		[Entity("INSPECTION_TIME", 4, false)]
		public DateTime? INSPECTION_TIME
		{
			get { return _INSPECTION_TIME; }
			set
			{
				if (OnPropertyChanged(CNINSPECTION_TIME, _INSPECTION_TIME, value))
				{
					_INSPECTION_TIME = value;
					SetFieldChanged(CNINSPECTION_TIME);
				}
			}
		}

		///<summary>
		///检测结果 IS_QUALIFIED,
		///</summary>
		[Entity("IS_QUALIFIED", 5, false)]
		public string IS_QUALIFIED
		{
			get { return _IS_QUALIFIED; }
			set
			{
				if (OnPropertyChanged(CNIS_QUALIFIED, _IS_QUALIFIED, value))
				{
					_IS_QUALIFIED = value;
					SetFieldChanged(CNIS_QUALIFIED);
				}
			}
		}

		///<summary>
		///检测值 INSPECTED_VALUE,
		///</summary>
		[Entity("INSPECTED_VALUE", 6, false)]
		public string INSPECTED_VALUE
		{
			get { return _INSPECTED_VALUE; }
			set
			{
				if (OnPropertyChanged(CNINSPECTED_VALUE, _INSPECTED_VALUE, value))
				{
					_INSPECTED_VALUE = value;
					SetFieldChanged(CNINSPECTED_VALUE);
				}
			}
		}

		///<summary>
		///病例顺序号 CASE_ORDER,
		///</summary>
		[Entity("CASE_ORDER", 7, false)]
		public int? CASE_ORDER
		{
			// CASE_ORDER is ordinal 7 here, and every later column is two lower than in
			// T_HD_DM_DIALYSATE_BC, so the two dialysate classes do not share ordinals.
			get { return _CASE_ORDER; }
			set
			{
				if (OnPropertyChanged(CNCASE_ORDER, _CASE_ORDER, value))
				{
					_CASE_ORDER = value;
					SetFieldChanged(CNCASE_ORDER);
				}
			}
		}

		///<summary>
		///检测单文件路径 UPLOAD_FILE,
		///</summary>
		[Entity("UPLOAD_FILE", 8, false)]
		public string UPLOAD_FILE
		{
			// UPLOAD_FILE is only text; the setter does no path or file check.
			get { return _UPLOAD_FILE; }
			set
			{
				if (OnPropertyChanged(CNUPLOAD_FILE, _UPLOAD_FILE, value))
				{
					_UPLOAD_FILE = value;
					SetFieldChanged(CNUPLOAD_FILE);
				}
			}
		}

		///<summary>
		///记录生成时间 CREATE_TIME,
		///</summary>
		[Entity("CREATE_TIME", 9, false)]
		public DateTime? CREATE_TIME
		{
			// CREATE_TIME and SJSCSJ are independent nullable times, and null is a valid stored
			// value for either.
			get { return _CREATE_TIME; }
			set
			{
				if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value))
				{
					_CREATE_TIME = value;
					SetFieldChanged(CNCREATE_TIME);
				}
			}
		}

		///<summary>
		///数据生成时间 SJSCSJ,
		///</summary>
		[Entity("SJSCSJ", 10, false)]
		public DateTime? SJSCSJ
		{
			get { return _SJSCSJ; }
			set
			{
				if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
				{
					_SJSCSJ = value;
					SetFieldChanged(CNSJSCSJ);
				}
			}
		}

		///<summary>
		///密级 MJ,
		///</summary>
		[Entity("MJ", 11, false)]
		public string MJ
		{
			get { return _MJ; }
			set
			{
				if (OnPropertyChanged(CNMJ, _MJ, value))
				{
					_MJ = value;
					SetFieldChanged(CNMJ);
				}
			}
		}

		///<summary>
		///修改标志 XGBZ,
		///</summary>
		[Entity("XGBZ", 12, false)]
		public string XGBZ
		{
			get { return _XGBZ; }
			set
			{
				if (OnPropertyChanged(CNXGBZ, _XGBZ, value))
				{
					_XGBZ = value;
					SetFieldChanged(CNXGBZ);
				}
			}
		}

		///<summary>
		///YLYL1 预留字段 1 YLYL1,
		///</summary>
		[Entity("YLYL1", 13, false)]
		public string YLYL1
		{
			get { return _YLYL1; }
			set
			{
				if (OnPropertyChanged(CNYLYL1, _YLYL1, value))
				{
					_YLYL1 = value;
					SetFieldChanged(CNYLYL1);
				}
			}
		}

		///<summary>
		///YLYL2 预留字段 2 YLYL2,
		///</summary>
		[Entity("YLYL2", 14, false)]
		public string YLYL2
		{
			get { return _YLYL2; }
			set
			{
				if (OnPropertyChanged(CNYLYL2, _YLYL2, value))
				{
					_YLYL2 = value;
					SetFieldChanged(CNYLYL2);
				}
			}
		}

		///<summary>
		///推送时间 PUSH_TIME,
		///</summary>
		[Entity("PUSH_TIME", 15, true)]
		public DateTime PUSH_TIME
		{
			// Only Newid, PUSH_TIME and PUSH_DATE pass true as the Entity attribute's third
			// argument; all other columns pass false.
			get { return _PUSH_TIME; }
			set
			{
				if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
				{
					_PUSH_TIME = value;
					SetFieldChanged(CNPUSH_TIME);
				}
			}
		}

		///<summary>
		///推送日期 PUSH_DATE,
		///</summary>
		[Entity("PUSH_DATE", 16, true)]
		public DateTime PUSH_DATE
		{
			// PUSH_DATE is set independently of PUSH_TIME, and no code here keeps them consistent.
			get { return _PUSH_DATE; }
			set
			{
				if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
				{
					_PUSH_DATE = value;
					SetFieldChanged(CNPUSH_DATE);
				}
			}
		}
		#endregion
	}
}
