/*
 * Holds one row of the T_HD_DM_DISINFECT table as an EntityBase-derived object with seventeen
 * properties, numbered 0 to 16 by their Entity attributes. Each setter passes the CN constant, the
 * current value and the new value to the inherited OnPropertyChanged, which decides whether to
 * accept the change. Only on true is the field written and SetFieldChanged called. Unlike the two
 * dialysate classes, it has a SICKBED_NO column at ordinal 4 and no INSPECTED_VALUE. As a result,
 * inspection time and result sit one place higher than in T_HD_DM_DIALYSATE_EN, while CASE_ORDER
 * onward keeps the same numbers.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	///<summary>
	///    实体类--对应表名：'T_HD_DM_DISINFECT'
	///    实体类代码由T4引擎自动生成，请不要修改此代码！
	///</summary>
	[Serializable]
	public class T_HD_DM_DISINFECT : EntityBase
	{
		#region 属性名常量定义
		/// <summary>
		/// Each constant's text matches its property name and Entity column name exactly, and is
		/// the key used for change notification and tracking.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNSN = "SN";
		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
		public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
		public const string CNSICKBED_NO = "SICKBED_NO";
		public const string CNINSPECTION_TIME = "INSPECTION_TIME";
		public const string CNIS_QUALIFIED = "IS_QUALIFIED";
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
		/// Newid is the primary-key identity column and reads 0 until assigned.
		/// </summary>
		private int _newid;
		private string _SN;
		private string _HJALRIRIA_ID;
		private string _EQUIPMENT_ID;
		/// <summary>
		/// SICKBED_NO is stored as a string, so bed numbers keep any leading zeros or letters as
		/// given.
		/// </summary>
		private string _SICKBED_NO;
		private DateTime? _INSPECTION_TIME;
		/// <summary>
		/// IS_QUALIFIED is the only result column here, with no measured-value column alongside it.
		/// The string is not checked against a fixed set.
		/// </summary>
		private string _IS_QUALIFIED;
		private int? _CASE_ORDER;
		private string _UPLOAD_FILE;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// The two push fields are non-nullable DateTime and start at default(DateTime), unlike the
		/// nullable time fields above.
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
				// The current value goes to OnPropertyChanged before assignment. If it returns
				// false, nothing is stored and no change is recorded.
				if (OnPropertyChanged(CNNewid, _newid, value))
				{
					_newid = value;
					SetFieldChanged(CNNewid);
				}
			}
		}

		///<summary>
		///SN SN,
		///</summary>
		[Entity("SN", 1, false)]
		public string SN
		{
			get { return _SN; }
			set
			{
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
		///设备序列号  EQUIPMENT_ID ,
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
		///透析病床号  SICKBED_NO ,
		///</summary>
		[Entity("SICKBED_NO", 4, false)]
		public string SICKBED_NO
		{
			get { return _SICKBED_NO; }
			set
			{
				// SICKBED_NO follows the same accept-then-record order as every other setter.
				if (OnPropertyChanged(CNSICKBED_NO, _SICKBED_NO, value))
				{
					_SICKBED_NO = value;
					SetFieldChanged(CNSICKBED_NO);
				}
			}
		}

		///<summary>
		///检测时间 INSPECTION_TIME,
		///</summary>
		[Entity("INSPECTION_TIME", 5, false)]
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
		[Entity("IS_QUALIFIED", 6, false)]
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
		///CASE_ORDER ,
		///</summary>
		[Entity("CASE_ORDER", 7, false)]
		public int? CASE_ORDER
		{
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
		///UPLOAD_FILE ,
		///</summary>
		[Entity("UPLOAD_FILE", 8, false)]
		public string UPLOAD_FILE
		{
			// UPLOAD_FILE is kept as text only; the setter does not check the path.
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
			// CREATE_TIME and SJSCSJ accept null and are not linked to each other.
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
		///SJSCSJ ,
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
		///MJ ,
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
		///XGBZ ,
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
			// Newid, PUSH_TIME and PUSH_DATE are the only columns whose Entity third argument is
			// true.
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
			// PUSH_DATE is independent of PUSH_TIME, so setting one leaves the other unchanged.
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
