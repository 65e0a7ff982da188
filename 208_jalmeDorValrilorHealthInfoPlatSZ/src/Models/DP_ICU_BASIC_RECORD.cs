/*
 * Defines a persistence entity for the DP_ICU_BASIC_RECORD table on top of EntityBase. Each column
 * has a private backing field, a public name constant and a public property whose Entity attribute
 * gives the column name and an ordinal from 0 to 28. Every setter follows the same sequence: it
 * passes the column's constant name, the value still in the field and the incoming value to the
 * base's OnPropertyChanged. If that call returns false the setter returns without storing
 * anything; otherwise it stores the value and reports the same column name through
 * SetFieldChanged. Getters return the backing field with no conversion or base call.
 */
using System;
using SelvaZa.DbCore.Entitys;
using System.Xml.Serialization;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 重症医学科基本情况表
	/// 表名：DP_ICU_BASIC_RECORD
	/// </summary>
	public class DP_ICU_BASIC_RECORD: EntityBase
	{
	
			/// <summary>
			/// Backs Newid, the only property whose Entity attribute sets IsPrimaryKey and
			/// IsIdentity; as a plain int it reads 0 until assigned.
			/// </summary>
			private int _newid;
			/// <summary>
			/// String fields start as null, so every string property returns null until a value is
			/// assigned.
			/// </summary>
			private string _ORG_CODE;
			private string _ICU_TYPE;
			private string _DEPT_CODE;
			private string _DEPT_NAME;
			/// <summary>
			/// STATISTIC_STARTTIME and STATISTIC_ENDTIME are independent nullable values; this
			/// class neither compares them nor requires both to be set.
			/// </summary>
			private DateTime? _STATISTIC_STARTTIME;
			private DateTime? _STATISTIC_ENDTIME;
			/// <summary>
			/// Area and bed dimension fields are decimal?, so an absent value stays null instead of
			/// becoming 0, and fractional values such as 12.5 are held exactly.
			/// </summary>
			private decimal? _TOT_AREA;
			private decimal? _ICU_AREA;
			private decimal? _LIVING_AREA;
			private decimal? _WORK_AREA;
			private decimal? _WARD_AREA;
			private decimal? _BED_AREA;
			private decimal? _BED_LEN;
			private decimal? _BED_WIDE;
			private decimal? _BED_SPACING;
			/// <summary>
			/// The one nullable integer column, where null and 0 are distinct states.
			/// </summary>
			private int? _BED_NUM;
			/// <summary>
			/// The four *_RTL_FLAG fields are plain strings, and the class restricts them to no
			/// fixed set of values.
			/// </summary>
			private string _PATPGY_RTL_FLAG;
			private string _DOCPGY_RTL_FLAG;
			private string _DIRTPGY_RTL_FLAG;
			private string _CPEPGY_RTL_FLAG;
			/// <summary>
			/// UPD_DATE, YWSCSJ and SJSCSJ are nullable timestamps, unlike PUSH_TIME and PUSH_DATE
			/// below.
			/// </summary>
			private DateTime? _UPD_DATE;
			private string _XGBZ;
			private DateTime? _YWSCSJ;
			private DateTime? _SJSCSJ;
			private string _YLYL1;
			private string _YLYL2;
			/// <summary>
			/// PUSH_TIME and PUSH_DATE are non-nullable, so an unset instance holds
			/// DateTime.MinValue. Together with Newid, they are the only properties whose Entity
			/// attribute passes true as its third argument.
			/// </summary>
			private DateTime _PUSH_TIME;
			private DateTime _PUSH_DATE;
		/// <summary>
		/// Newid
		/// </summary>		
		public const string CNNewid="Newid";
		/// <summary>
		/// ORG_CODE
		/// </summary>		
		public const string CNORG_CODE="ORG_CODE";
		/// <summary>
		/// ICU_TYPE
		/// </summary>		
		public const string CNICU_TYPE="ICU_TYPE";
		/// <summary>
		/// DEPT_CODE
		/// </summary>		
		public const string CNDEPT_CODE="DEPT_CODE";
		/// <summary>
		/// DEPT_NAME
		/// </summary>		
		public const string CNDEPT_NAME="DEPT_NAME";
		/// <summary>
		/// STATISTIC_STARTTIME
		/// </summary>		
		public const string CNSTATISTIC_STARTTIME="STATISTIC_STARTTIME";
		/// <summary>
		/// STATISTIC_ENDTIME
		/// </summary>		
		public const string CNSTATISTIC_ENDTIME="STATISTIC_ENDTIME";
		/// <summary>
		/// TOT_AREA
		/// </summary>		
		public const string CNTOT_AREA="TOT_AREA";
		/// <summary>
		/// ICU_AREA
		/// </summary>		
		public const string CNICU_AREA="ICU_AREA";
		/// <summary>
		/// LIVING_AREA
		/// </summary>		
		public const string CNLIVING_AREA="LIVING_AREA";
		/// <summary>
		/// WORK_AREA
		/// </summary>		
		public const string CNWORK_AREA="WORK_AREA";
		/// <summary>
		/// WARD_AREA
		/// </summary>		
		public const string CNWARD_AREA="WARD_AREA";
		/// <summary>
		/// BED_AREA
		/// </summary>		
		public const string CNBED_AREA="BED_AREA";
		/// <summary>
		/// BED_LEN
		/// </summary>		
		public const string CNBED_LEN="BED_LEN";
		/// <summary>
		/// BED_WIDE
		/// </summary>		
		public const string CNBED_WIDE="BED_WIDE";
		/// <summary>
		/// BED_SPACING
		/// </summary>		
		public const string CNBED_SPACING="BED_SPACING";
		/// <summary>
		/// BED_NUM
		/// </summary>		
		public const string CNBED_NUM="BED_NUM";
		/// <summary>
		/// PATPGY_RTL_FLAG
		/// </summary>		
		public const string CNPATPGY_RTL_FLAG="PATPGY_RTL_FLAG";
		/// <summary>
		/// DOCPGY_RTL_FLAG
		/// </summary>		
		public const string CNDOCPGY_RTL_FLAG="DOCPGY_RTL_FLAG";
		/// <summary>
		/// DIRTPGY_RTL_FLAG
		/// </summary>		
		public const string CNDIRTPGY_RTL_FLAG="DIRTPGY_RTL_FLAG";
		/// <summary>
		/// CPEPGY_RTL_FLAG
		/// </summary>		
		public const string CNCPEPGY_RTL_FLAG="CPEPGY_RTL_FLAG";
		/// <summary>
		/// UPD_DATE
		/// </summary>		
		public const string CNUPD_DATE="UPD_DATE";
		/// <summary>
		/// XGBZ
		/// </summary>		
		public const string CNXGBZ="XGBZ";
		/// <summary>
		/// YWSCSJ
		/// </summary>		
		public const string CNYWSCSJ="YWSCSJ";
		/// <summary>
		/// SJSCSJ
		/// </summary>		
		public const string CNSJSCSJ="SJSCSJ";
		/// <summary>
		/// YLYL1
		/// </summary>		
		public const string CNYLYL1="YLYL1";
		/// <summary>
		/// YLYL2
		/// </summary>		
		public const string CNYLYL2="YLYL2";
		/// <summary>
		/// PUSH_TIME
		/// </summary>		
		public const string CNPUSH_TIME="PUSH_TIME";
		/// <summary>
		/// PUSH_DATE
		/// </summary>		
		public const string CNPUSH_DATE="PUSH_DATE";
		/// <summary>
		/// Newid
		/// </summary>	
		[Entity("Newid",0,true,IsPrimaryKey=true,IsIdentity=true)]
		public int Newid
		{
			// Reads go straight to the field with no call into the base, so reading a property
			// never marks its column as changed.
			get{ return _newid; }
			set{ 
				// OnPropertyChanged must run before the assignment so that it receives the old
				// value still in the field. A false result makes the setter return early, leaving
				// the field untouched and skipping SetFieldChanged.
				if(OnPropertyChanged(CNNewid,_newid,value)==false)return;
				_newid=value;
				// SetFieldChanged runs only after the field holds the new value, and it uses the
				// same CNNewid key that was passed to OnPropertyChanged.
				SetFieldChanged(CNNewid);
			} 
		}
		/// <summary>
		/// ORG_CODE
		/// </summary>	
		[Entity("ORG_CODE",1,false)]
		public string ORG_CODE
		{
			get{ return _ORG_CODE; }
			set{ 
				if(OnPropertyChanged(CNORG_CODE,_ORG_CODE,value)==false)return;
				_ORG_CODE=value;
				SetFieldChanged(CNORG_CODE);
			} 
		}
		/// <summary>
		/// ICU_TYPE
		/// </summary>	
		[Entity("ICU_TYPE",2,false)]
		public string ICU_TYPE
		{
			get{ return _ICU_TYPE; }
			set{ 
				if(OnPropertyChanged(CNICU_TYPE,_ICU_TYPE,value)==false)return;
				_ICU_TYPE=value;
				SetFieldChanged(CNICU_TYPE);
			} 
		}
		/// <summary>
		/// DEPT_CODE
		/// </summary>	
		[Entity("DEPT_CODE",3,false)]
		public string DEPT_CODE
		{
			get{ return _DEPT_CODE; }
			set{ 
				// Each setter passes its own CN constant to both base calls. A setter copied
				// without updating the constant would report changes under another column's name.
				if(OnPropertyChanged(CNDEPT_CODE,_DEPT_CODE,value)==false)return;
				_DEPT_CODE=value;
				SetFieldChanged(CNDEPT_CODE);
			} 
		}
		/// <summary>
		/// DEPT_NAME
		/// </summary>	
		[Entity("DEPT_NAME",4,false)]
		public string DEPT_NAME
		{
			get{ return _DEPT_NAME; }
			set{ 
				if(OnPropertyChanged(CNDEPT_NAME,_DEPT_NAME,value)==false)return;
				_DEPT_NAME=value;
				SetFieldChanged(CNDEPT_NAME);
			} 
		}
		/// <summary>
		/// STATISTIC_STARTTIME
		/// </summary>	
		[Entity("STATISTIC_STARTTIME",5,false)]
		public DateTime? STATISTIC_STARTTIME
		{
			get{ return _STATISTIC_STARTTIME; }
			set{ 
				// On a fresh instance the old value passed here is null, because the nullable
				// field has not yet been assigned.
				if(OnPropertyChanged(CNSTATISTIC_STARTTIME,_STATISTIC_STARTTIME,value)==false)return;
				_STATISTIC_STARTTIME=value;
				SetFieldChanged(CNSTATISTIC_STARTTIME);
			} 
		}
		/// <summary>
		/// STATISTIC_ENDTIME
		/// </summary>	
		[Entity("STATISTIC_ENDTIME",6,false)]
		public DateTime? STATISTIC_ENDTIME
		{
			get{ return _STATISTIC_ENDTIME; }
			set{ 
				if(OnPropertyChanged(CNSTATISTIC_ENDTIME,_STATISTIC_ENDTIME,value)==false)return;
				_STATISTIC_ENDTIME=value;
				SetFieldChanged(CNSTATISTIC_ENDTIME);
			} 
		}
		/// <summary>
		/// TOT_AREA
		/// </summary>	
		[Entity("TOT_AREA",7,false)]
		public decimal? TOT_AREA
		{
			get{ return _TOT_AREA; }
			set{ 
				// A null assignment goes through the same veto and change-marking path as a
				// number; the setter itself does not reject null or negative areas.
				if(OnPropertyChanged(CNTOT_AREA,_TOT_AREA,value)==false)return;
				_TOT_AREA=value;
				SetFieldChanged(CNTOT_AREA);
			} 
		}
		/// <summary>
		/// ICU_AREA
		/// </summary>	
		[Entity("ICU_AREA",8,false)]
		public decimal? ICU_AREA
		{
			get{ return _ICU_AREA; }
			set{ 
				if(OnPropertyChanged(CNICU_AREA,_ICU_AREA,value)==false)return;
				_ICU_AREA=value;
				SetFieldChanged(CNICU_AREA);
			} 
		}
		/// <summary>
		/// LIVING_AREA
		/// </summary>	
		[Entity("LIVING_AREA",9,false)]
		public decimal? LIVING_AREA
		{
			get{ return _LIVING_AREA; }
			set{ 
				if(OnPropertyChanged(CNLIVING_AREA,_LIVING_AREA,value)==false)return;
				_LIVING_AREA=value;
				SetFieldChanged(CNLIVING_AREA);
			} 
		}
		/// <summary>
		/// WORK_AREA
		/// </summary>	
		[Entity("WORK_AREA",10,false)]
		public decimal? WORK_AREA
		{
			get{ return _WORK_AREA; }
			set{ 
				if(OnPropertyChanged(CNWORK_AREA,_WORK_AREA,value)==false)return;
				_WORK_AREA=value;
				SetFieldChanged(CNWORK_AREA);
			} 
		}
		/// <summary>
		/// WARD_AREA
		/// </summary>	
		[Entity("WARD_AREA",11,false)]
		public decimal? WARD_AREA
		{
			get{ return _WARD_AREA; }
			set{ 
				if(OnPropertyChanged(CNWARD_AREA,_WARD_AREA,value)==false)return;
				_WARD_AREA=value;
				SetFieldChanged(CNWARD_AREA);
			} 
		}
		/// <summary>
		/// BED_AREA
		/// </summary>	
		[Entity("BED_AREA",12,false)]
		public decimal? BED_AREA
		{
			get{ return _BED_AREA; }
			set{ 
				if(OnPropertyChanged(CNBED_AREA,_BED_AREA,value)==false)return;
				_BED_AREA=value;
				SetFieldChanged(CNBED_AREA);
			} 
		}
		/// <summary>
		/// BED_LEN
		/// </summary>	
		[Entity("BED_LEN",13,false)]
		public decimal? BED_LEN
		{
			get{ return _BED_LEN; }
			set{ 
				if(OnPropertyChanged(CNBED_LEN,_BED_LEN,value)==false)return;
				_BED_LEN=value;
				SetFieldChanged(CNBED_LEN);
			} 
		}
		/// <summary>
		/// BED_WIDE
		/// </summary>	
		[Entity("BED_WIDE",14,false)]
		public decimal? BED_WIDE
		{
			get{ return _BED_WIDE; }
			set{ 
				if(OnPropertyChanged(CNBED_WIDE,_BED_WIDE,value)==false)return;
				_BED_WIDE=value;
				SetFieldChanged(CNBED_WIDE);
			} 
		}
		/// <summary>
		/// BED_SPACING
		/// </summary>	
		[Entity("BED_SPACING",15,false)]
		public decimal? BED_SPACING
		{
			get{ return _BED_SPACING; }
			set{ 
				if(OnPropertyChanged(CNBED_SPACING,_BED_SPACING,value)==false)return;
				_BED_SPACING=value;
				SetFieldChanged(CNBED_SPACING);
			} 
		}
		/// <summary>
		/// BED_NUM
		/// </summary>	
		[Entity("BED_NUM",16,false)]
		public int? BED_NUM
		{
			get{ return _BED_NUM; }
			set{ 
				// Example: on a fresh instance, setting BED_NUM to 5 calls OnPropertyChanged with
				// "BED_NUM", null and 5. If that returns true, _BED_NUM becomes 5 and "BED_NUM" is
				// passed to SetFieldChanged. If it returns false, _BED_NUM stays null and nothing
				// is marked.
				if(OnPropertyChanged(CNBED_NUM,_BED_NUM,value)==false)return;
				_BED_NUM=value;
				SetFieldChanged(CNBED_NUM);
			} 
		}
		/// <summary>
		/// PATPGY_RTL_FLAG
		/// </summary>	
		[Entity("PATPGY_RTL_FLAG",17,false)]
		public string PATPGY_RTL_FLAG
		{
			get{ return _PATPGY_RTL_FLAG; }
			set{ 
				if(OnPropertyChanged(CNPATPGY_RTL_FLAG,_PATPGY_RTL_FLAG,value)==false)return;
				_PATPGY_RTL_FLAG=value;
				SetFieldChanged(CNPATPGY_RTL_FLAG);
			} 
		}
		/// <summary>
		/// DOCPGY_RTL_FLAG
		/// </summary>	
		[Entity("DOCPGY_RTL_FLAG",18,false)]
		public string DOCPGY_RTL_FLAG
		{
			get{ return _DOCPGY_RTL_FLAG; }
			set{ 
				if(OnPropertyChanged(CNDOCPGY_RTL_FLAG,_DOCPGY_RTL_FLAG,value)==false)return;
				_DOCPGY_RTL_FLAG=value;
				SetFieldChanged(CNDOCPGY_RTL_FLAG);
			} 
		}
		/// <summary>
		/// DIRTPGY_RTL_FLAG
		/// </summary>	
		[Entity("DIRTPGY_RTL_FLAG",19,false)]
		public string DIRTPGY_RTL_FLAG
		{
			get{ return _DIRTPGY_RTL_FLAG; }
			set{ 
				if(OnPropertyChanged(CNDIRTPGY_RTL_FLAG,_DIRTPGY_RTL_FLAG,value)==false)return;
				_DIRTPGY_RTL_FLAG=value;
				SetFieldChanged(CNDIRTPGY_RTL_FLAG);
			} 
		}
		/// <summary>
		/// CPEPGY_RTL_FLAG
		/// </summary>	
		[Entity("CPEPGY_RTL_FLAG",20,false)]
		public string CPEPGY_RTL_FLAG
		{
			get{ return _CPEPGY_RTL_FLAG; }
			set{ 
				if(OnPropertyChanged(CNCPEPGY_RTL_FLAG,_CPEPGY_RTL_FLAG,value)==false)return;
				_CPEPGY_RTL_FLAG=value;
				SetFieldChanged(CNCPEPGY_RTL_FLAG);
			} 
		}
		/// <summary>
		/// UPD_DATE
		/// </summary>	
		[Entity("UPD_DATE",21,false)]
		public DateTime? UPD_DATE
		{
			get{ return _UPD_DATE; }
			set{ 
				if(OnPropertyChanged(CNUPD_DATE,_UPD_DATE,value)==false)return;
				// UPD_DATE is an ordinary column here; nothing in this class sets it when other
				// properties change.
				_UPD_DATE=value;
				SetFieldChanged(CNUPD_DATE);
			} 
		}
		/// <summary>
		/// XGBZ
		/// </summary>	
		[Entity("XGBZ",22,false)]
		public string XGBZ
		{
			get{ return _XGBZ; }
			set{ 
				// XGBZ is stored exactly as given, with no trimming or validation in the setter.
				if(OnPropertyChanged(CNXGBZ,_XGBZ,value)==false)return;
				_XGBZ=value;
				SetFieldChanged(CNXGBZ);
			} 
		}
		/// <summary>
		/// YWSCSJ
		/// </summary>	
		[Entity("YWSCSJ",23,false)]
		public DateTime? YWSCSJ
		{
			get{ return _YWSCSJ; }
			set{ 
				if(OnPropertyChanged(CNYWSCSJ,_YWSCSJ,value)==false)return;
				_YWSCSJ=value;
				SetFieldChanged(CNYWSCSJ);
			} 
		}
		/// <summary>
		/// SJSCSJ
		/// </summary>	
		[Entity("SJSCSJ",24,false)]
		public DateTime? SJSCSJ
		{
			get{ return _SJSCSJ; }
			set{ 
				if(OnPropertyChanged(CNSJSCSJ,_SJSCSJ,value)==false)return;
				_SJSCSJ=value;
				SetFieldChanged(CNSJSCSJ);
			} 
		}
		/// <summary>
		/// YLYL1
		/// </summary>	
		[Entity("YLYL1",25,false)]
		public string YLYL1
		{
			get{ return _YLYL1; }
			set{ 
				// YLYL1 and YLYL2 follow the same veto-then-assign pattern, with null accepted as
				// a value.
				if(OnPropertyChanged(CNYLYL1,_YLYL1,value)==false)return;
				_YLYL1=value;
				SetFieldChanged(CNYLYL1);
			} 
		}
		/// <summary>
		/// YLYL2
		/// </summary>	
		[Entity("YLYL2",26,false)]
		public string YLYL2
		{
			get{ return _YLYL2; }
			set{ 
				if(OnPropertyChanged(CNYLYL2,_YLYL2,value)==false)return;
				_YLYL2=value;
				SetFieldChanged(CNYLYL2);
			} 
		}
		/// <summary>
		/// PUSH_TIME
		/// </summary>	
		[Entity("PUSH_TIME",27,true)]
		public DateTime PUSH_TIME
		{
			get{ return _PUSH_TIME; }
			set{ 
				// On a fresh instance the old value handed to OnPropertyChanged is
				// DateTime.MinValue, because the non-nullable field cannot be null.
				if(OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME,value)==false)return;
				_PUSH_TIME=value;
				SetFieldChanged(CNPUSH_TIME);
			} 
		}
		/// <summary>
		/// PUSH_DATE
		/// </summary>	
		[Entity("PUSH_DATE",28,true)]
		public DateTime PUSH_DATE
		{
			get{ return _PUSH_DATE; }
			set{ 
				// PUSH_DATE is a full DateTime separate from PUSH_TIME; the setter neither strips
				// the time part nor keeps the two values in step.
				if(OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value)==false)return;
				_PUSH_DATE=value;
				SetFieldChanged(CNPUSH_DATE);
			} 
		}

	}
}
