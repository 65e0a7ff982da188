/*
 * Maps a database row to a change-tracked entity on EntityBase with 17 properties, numbered 0 to
 * 16 in their Entity attributes. Codes and a year-month value are kept as plain strings, the count
 * as int? and times as DateTime?. Only Newid, PUSH_TIME and PUSH_DATE are non-nullable. Each
 * setter passes the CN column name with the old and new values to OnPropertyChanged. Only if that
 * returns true does it store the value and call SetFieldChanged. No setter validates formats or
 * ranges.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// PERSON_DEPT
	/// </summary>
	public class TB_PERSON_DEPT : EntityBase
	{
		#region Model
		/// <summary>
		/// Only the setters below write these fields. A direct assignment elsewhere in the class
		/// would not reach the tracking calls.
		/// </summary>
		private int _newid;
		private string _YLJGDM;		///是	医疗机构编码有统一字典维护，文档未定义
		private string _BZKSDM;		///是	不在科室编码院内编码体系编码未定义
		private string _BZKSMC;		///是	不在科室名称
		private string _HSNY;		///是	汇数年月格式 YYYYMM，如202205
		private string _YNKSDM;		///是	院内科室编码用或对应
		private string _YNKSMC;		///是	院内科室名称
		private string _KSFLMC;		///是	科室分类名称
		private string _KSFLDM;		///是	科室分类代码
		private int? _RYSL;		///是	入院数量
		private DateTime? _YWSCSJ;		///否	业务生成时间
		private DateTime? _SJSCSJ;		///是	实际生成时间
		private string _XGBZ;		///是	分库增改标识原系统增改标识无标识增改时约定为空I:插入，U:更新，D:删除3)值域：1位以内字符型,值域：I、U、D
		private string _YLYL1;		///是	备用1
		private string _YLYL2;		///是	备用2
		private DateTime _PUSH_TIME;		///是	数据交换时间按秒精确到小时内的秒
		private DateTime _PUSH_DATE;		///是	数据交换日期精确到天存储格式YYYY-MM-DD eg:2018-5-30
		/// <summary>
		/// Each column name is used three times per property: in the attribute, in
		/// OnPropertyChanged and in SetFieldChanged.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNBZKSDM = "BZKSDM";
		public const string CNBZKSMC = "BZKSMC";
		public const string CNHSNY = "HSNY";
		public const string CNYNKSDM = "YNKSDM";
		public const string CNYNKSMC = "YNKSMC";
		public const string CNKSFLMC = "KSFLMC";
		public const string CNKSFLDM = "KSFLDM";
		public const string CNRYSL = "RYSL";
		public const string CNYWSCSJ = "YWSCSJ";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNXGBZ = "XGBZ";
		public const string CNYLYL1 = "YLYL1";
		public const string CNYLYL2 = "YLYL2";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";
		/// <summary>
		/// Primary key and identity. Its flag argument is true, as for PUSH_TIME and PUSH_DATE,
		/// while every other property passes false.
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey=true, IsIdentity=true)]
		public int Newid
		{
			// OnPropertyChanged receives the current field value before it is overwritten. A false
			// result leaves both the field and the changed-field record untouched.
			set{ if(OnPropertyChanged(CNNewid, this._newid, value)){ this._newid=value;SetFieldChanged(CNNewid);} }
			get{return _newid;}
		}
		/// <summary>
		/// 是	医疗机构编码有统一字典维护，文档未定义
		/// </summary>
		[Entity(CNYLJGDM, 1, false)]
		public string YLJGDM
		{
			set{ if(OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)){ this._YLJGDM=value;SetFieldChanged(CNYLJGDM);} }
			get{return _YLJGDM;}
		}
		/// <summary>
		/// 是	不在科室编码院内编码体系编码未定义
		/// </summary>
		[Entity(CNBZKSDM, 2, false)]
		public string BZKSDM
		{
			set{ if(OnPropertyChanged(CNBZKSDM, this._BZKSDM, value)){ this._BZKSDM=value;SetFieldChanged(CNBZKSDM);} }
			get{return _BZKSDM;}
		}
		/// <summary>
		/// 是	不在科室名称
		/// </summary>
		[Entity(CNBZKSMC, 3, false)]
		public string BZKSMC
		{
			set{ if(OnPropertyChanged(CNBZKSMC, this._BZKSMC, value)){ this._BZKSMC=value;SetFieldChanged(CNBZKSMC);} }
			get{return _BZKSMC;}
		}
		/// <summary>
		/// 是	汇数年月格式 YYYYMM，如202205
		/// </summary>
		[Entity(CNHSNY, 4, false)]
		public string HSNY
		{
			// Any string is stored. A value like 202205 is not parsed or checked, so 2022-05 would
			// be kept as well.
			set{ if(OnPropertyChanged(CNHSNY, this._HSNY, value)){ this._HSNY=value;SetFieldChanged(CNHSNY);} }
			get{return _HSNY;}
		}
		/// <summary>
		/// 是	院内科室编码用或对应
		/// </summary>
		[Entity(CNYNKSDM, 5, false)]
		public string YNKSDM
		{
			set{ if(OnPropertyChanged(CNYNKSDM, this._YNKSDM, value)){ this._YNKSDM=value;SetFieldChanged(CNYNKSDM);} }
			get{return _YNKSDM;}
		}
		/// <summary>
		/// 是	院内科室名称
		/// </summary>
		[Entity(CNYNKSMC, 6, false)]
		public string YNKSMC
		{
			set{ if(OnPropertyChanged(CNYNKSMC, this._YNKSMC, value)){ this._YNKSMC=value;SetFieldChanged(CNYNKSMC);} }
			get{return _YNKSMC;}
		}
		/// <summary>
		/// 是	科室分类名称
		/// </summary>
		[Entity(CNKSFLMC, 7, false)]
		public string KSFLMC
		{
			set{ if(OnPropertyChanged(CNKSFLMC, this._KSFLMC, value)){ this._KSFLMC=value;SetFieldChanged(CNKSFLMC);} }
			get{return _KSFLMC;}
		}
		/// <summary>
		/// 是	科室分类代码
		/// </summary>
		[Entity(CNKSFLDM, 8, false)]
		public string KSFLDM
		{
			set{ if(OnPropertyChanged(CNKSFLDM, this._KSFLDM, value)){ this._KSFLDM=value;SetFieldChanged(CNKSFLDM);} }
			get{return _KSFLDM;}
		}
		/// <summary>
		/// 是	入院数量
		/// </summary>
		[Entity(CNRYSL, 9, false)]
		public int? RYSL
		{
			// Example: setting RYSL to 0 on a new entity passes null as the old value, since the
			// field starts unset. If OnPropertyChanged returns true, 0 is stored and RYSL is
			// marked changed.
			set{ if(OnPropertyChanged(CNRYSL, this._RYSL, value)){ this._RYSL=value;SetFieldChanged(CNRYSL);} }
			get{return _RYSL;}
		}
		/// <summary>
		/// 否	业务生成时间
		/// </summary>
		[Entity(CNYWSCSJ, 10, false)]
		public DateTime? YWSCSJ
		{
			// Its field comment marks it differently from SJSCSJ, but in code both are nullable
			// and handled the same way.
			set{ if(OnPropertyChanged(CNYWSCSJ, this._YWSCSJ, value)){ this._YWSCSJ=value;SetFieldChanged(CNYWSCSJ);} }
			get{return _YWSCSJ;}
		}
		/// <summary>
		/// 是	实际生成时间
		/// </summary>
		[Entity(CNSJSCSJ, 11, false)]
		public DateTime? SJSCSJ
		{
			set{ if(OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)){ this._SJSCSJ=value;SetFieldChanged(CNSJSCSJ);} }
			get{return _SJSCSJ;}
		}
		/// <summary>
		/// 是	分库增改标识原系统增改标识无标识增改时约定为空I:插入，U:更新，D:删除3)值域：1位以内字符型,值域：I、U、D
		/// </summary>
		[Entity(CNXGBZ, 12, false)]
		public string XGBZ
		{
			// This setter does not limit the value to I, U or D. Longer strings and null are
			// stored as given.
			set{ if(OnPropertyChanged(CNXGBZ, this._XGBZ, value)){ this._XGBZ=value;SetFieldChanged(CNXGBZ);} }
			get{return _XGBZ;}
		}
		/// <summary>
		/// 是	备用1
		/// </summary>
		[Entity(CNYLYL1, 13, false)]
		public string YLYL1
		{
			set{ if(OnPropertyChanged(CNYLYL1, this._YLYL1, value)){ this._YLYL1=value;SetFieldChanged(CNYLYL1);} }
			get{return _YLYL1;}
		}
		/// <summary>
		/// 是	备用2
		/// </summary>
		[Entity(CNYLYL2, 14, false)]
		public string YLYL2
		{
			set{ if(OnPropertyChanged(CNYLYL2, this._YLYL2, value)){ this._YLYL2=value;SetFieldChanged(CNYLYL2);} }
			get{return _YLYL2;}
		}
		/// <summary>
		/// 是	数据交换时间按秒精确到小时内的秒
		/// </summary>
		[Entity(CNPUSH_TIME, 15, true)]
		public DateTime PUSH_TIME
		{
			// DateTime, not nullable, so an unset value reads as DateTime.MinValue rather than
			// null.
			set{ if(OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)){ this._PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);} }
			get{return _PUSH_TIME;}
		}
		/// <summary>
		/// 是	数据交换日期精确到天存储格式YYYY-MM-DD eg:2018-5-30
		/// </summary>
		[Entity(CNPUSH_DATE, 16, true)]
		public DateTime PUSH_DATE
		{
			// Keeps any time-of-day part it is given. No truncation to the day happens here.
			set{ if(OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)){ this._PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);} }
			get{return _PUSH_DATE;}
		}
		#endregion Model

	}
}
