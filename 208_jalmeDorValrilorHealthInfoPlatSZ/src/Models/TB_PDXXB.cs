/*
 * Maps one database row to a change-tracked entity built on EntityBase. It has 19 properties, and
 * each Entity attribute gives a column name, a position from 0 to 18 and a flag. Each column name
 * is held once in a CN constant, which feeds the attribute and both tracking calls in the setter.
 * Every setter passes the column name, the current field value and the new value to
 * OnPropertyChanged. Only when that returns true does it store the value and then call
 * SetFieldChanged with the same name. Getters just return the backing field, so reads never touch
 * the tracking.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// PDXXB
	/// </summary>
	public class TB_PDXXB : EntityBase
	{
		#region Model
		/// <summary>
		/// Backing fields hold the values. Assigning one directly from inside the class skips
		/// OnPropertyChanged and SetFieldChanged, so any change that must be tracked has to go
		/// through the property.
		/// </summary>
		private int _newid;
		private string _YLJGDM;		///是	医疗机构代码有字典表统一维护相应医院通过此代码映射当前数据是哪个医疗机构的
		private string _PDDH;		///是	盘点单号	盘点记录的唯一标识
		private string _CKBM;		///是	仓库编码与仓储系统统用或对应
		private DateTime? _PDRQ;		///是	盘点日期
		private string _ZXRXM;		///执行人姓名
		private string _ZDRXM;		///是	制单人姓名
		private string _SHRXM;		///是	审核人姓名
		private string _ZY;		///是	摘要
		private string _ZT;		///是	状态状态编码有字典统一维护；建议为“已盘点”“已审核”
		private int? _HSY;		///是	盘盈（点）行数
		private int? _HSN;		///是	盘亏（点）行数
		private string _PDLX;		///是	盘点类型
		private DateTime? _KSRQ;		///是	开始日期
		private DateTime? _JSRQ;		///是	结束日期
		private DateTime? _SJSCSJ;		///是	实际生成时间
		private string _YL1;		///是	备用1
		private DateTime _PUSH_TIME;		///是	数据交换时间按秒精确到小时内的秒
		private DateTime _PUSH_DATE;		///是	数据交换日期精确到天存储格式YYYY-MM-DD eg:2018-5-30
		/// <summary>
		/// Each constant is passed to the Entity attribute and to both tracking calls of its
		/// property, so renaming a column means changing only the constant's value.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNPDDH = "PDDH";
		public const string CNCKBM = "CKBM";
		public const string CNPDRQ = "PDRQ";
		public const string CNZXRXM = "ZXRXM";
		public const string CNZDRXM = "ZDRXM";
		public const string CNSHRXM = "SHRXM";
		public const string CNZY = "ZY";
		public const string CNZT = "ZT";
		public const string CNHSY = "HSY";
		public const string CNHSN = "HSN";
		public const string CNPDLX = "PDLX";
		public const string CNKSRQ = "KSRQ";
		public const string CNJSRQ = "JSRQ";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNYL1 = "YL1";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";
		/// <summary>
		/// Only this property carries IsPrimaryKey and IsIdentity. The flag argument is true here
		/// and on PUSH_TIME and PUSH_DATE only, and these three are also the only non-nullable
		/// properties.
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey=true, IsIdentity=true)]
		public int Newid
		{
			// The old field value is read before assignment, so OnPropertyChanged sees both
			// values. If it returns false, the field keeps its value and no change is recorded.
			set{ if(OnPropertyChanged(CNNewid, this._newid, value)){ this._newid=value;SetFieldChanged(CNNewid);} }
			get{return _newid;}
		}
		/// <summary>
		/// 是	医疗机构代码有字典表统一维护相应医院通过此代码映射当前数据是哪个医疗机构的
		/// </summary>
		[Entity(CNYLJGDM, 1, false)]
		public string YLJGDM
		{
			set{ if(OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)){ this._YLJGDM=value;SetFieldChanged(CNYLJGDM);} }
			get{return _YLJGDM;}
		}
		/// <summary>
		/// 是	盘点单号	盘点记录的唯一标识
		/// </summary>
		[Entity(CNPDDH, 2, false)]
		public string PDDH
		{
			set{ if(OnPropertyChanged(CNPDDH, this._PDDH, value)){ this._PDDH=value;SetFieldChanged(CNPDDH);} }
			get{return _PDDH;}
		}
		/// <summary>
		/// 是	仓库编码与仓储系统统用或对应
		/// </summary>
		[Entity(CNCKBM, 3, false)]
		public string CKBM
		{
			set{ if(OnPropertyChanged(CNCKBM, this._CKBM, value)){ this._CKBM=value;SetFieldChanged(CNCKBM);} }
			get{return _CKBM;}
		}
		/// <summary>
		/// 是	盘点日期
		/// </summary>
		[Entity(CNPDRQ, 4, false)]
		public DateTime? PDRQ
		{
			// Nullable, so null is stored like any date. Nothing here compares this date with KSRQ
			// or JSRQ.
			set{ if(OnPropertyChanged(CNPDRQ, this._PDRQ, value)){ this._PDRQ=value;SetFieldChanged(CNPDRQ);} }
			get{return _PDRQ;}
		}
		/// <summary>
		/// 执行人姓名
		/// </summary>
		[Entity(CNZXRXM, 5, false)]
		public string ZXRXM
		{
			set{ if(OnPropertyChanged(CNZXRXM, this._ZXRXM, value)){ this._ZXRXM=value;SetFieldChanged(CNZXRXM);} }
			get{return _ZXRXM;}
		}
		/// <summary>
		/// 是	制单人姓名
		/// </summary>
		[Entity(CNZDRXM, 6, false)]
		public string ZDRXM
		{
			set{ if(OnPropertyChanged(CNZDRXM, this._ZDRXM, value)){ this._ZDRXM=value;SetFieldChanged(CNZDRXM);} }
			get{return _ZDRXM;}
		}
		/// <summary>
		/// 是	审核人姓名
		/// </summary>
		[Entity(CNSHRXM, 7, false)]
		public string SHRXM
		{
			set{ if(OnPropertyChanged(CNSHRXM, this._SHRXM, value)){ this._SHRXM=value;SetFieldChanged(CNSHRXM);} }
			get{return _SHRXM;}
		}
		/// <summary>
		/// 是	摘要
		/// </summary>
		[Entity(CNZY, 8, false)]
		public string ZY
		{
			set{ if(OnPropertyChanged(CNZY, this._ZY, value)){ this._ZY=value;SetFieldChanged(CNZY);} }
			get{return _ZY;}
		}
		/// <summary>
		/// 是	状态状态编码有字典统一维护；建议为“已盘点”“已审核”
		/// </summary>
		[Entity(CNZT, 9, false)]
		public string ZT
		{
			// A plain string with no check against the suggested values in the field comment. Any
			// text, null included, is stored once OnPropertyChanged allows it.
			set{ if(OnPropertyChanged(CNZT, this._ZT, value)){ this._ZT=value;SetFieldChanged(CNZT);} }
			get{return _ZT;}
		}
		/// <summary>
		/// 是	盘盈（点）行数
		/// </summary>
		[Entity(CNHSY, 10, false)]
		public int? HSY
		{
			// Example: changing HSY from null to 3 calls OnPropertyChanged("HSY", null, 3). On
			// true, _HSY becomes 3 and SetFieldChanged("HSY") marks it. There is no range check,
			// so negative counts are kept as well.
			set{ if(OnPropertyChanged(CNHSY, this._HSY, value)){ this._HSY=value;SetFieldChanged(CNHSY);} }
			get{return _HSY;}
		}
		/// <summary>
		/// 是	盘亏（点）行数
		/// </summary>
		[Entity(CNHSN, 11, false)]
		public int? HSN
		{
			set{ if(OnPropertyChanged(CNHSN, this._HSN, value)){ this._HSN=value;SetFieldChanged(CNHSN);} }
			get{return _HSN;}
		}
		/// <summary>
		/// 是	盘点类型
		/// </summary>
		[Entity(CNPDLX, 12, false)]
		public string PDLX
		{
			set{ if(OnPropertyChanged(CNPDLX, this._PDLX, value)){ this._PDLX=value;SetFieldChanged(CNPDLX);} }
			get{return _PDLX;}
		}
		/// <summary>
		/// 是	开始日期
		/// </summary>
		[Entity(CNKSRQ, 13, false)]
		public DateTime? KSRQ
		{
			set{ if(OnPropertyChanged(CNKSRQ, this._KSRQ, value)){ this._KSRQ=value;SetFieldChanged(CNKSRQ);} }
			get{return _KSRQ;}
		}
		/// <summary>
		/// 是	结束日期
		/// </summary>
		[Entity(CNJSRQ, 14, false)]
		public DateTime? JSRQ
		{
			// Nothing checks that this date is on or after KSRQ, because each date is set on its
			// own.
			set{ if(OnPropertyChanged(CNJSRQ, this._JSRQ, value)){ this._JSRQ=value;SetFieldChanged(CNJSRQ);} }
			get{return _JSRQ;}
		}
		/// <summary>
		/// 是	实际生成时间
		/// </summary>
		[Entity(CNSJSCSJ, 15, false)]
		public DateTime? SJSCSJ
		{
			set{ if(OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)){ this._SJSCSJ=value;SetFieldChanged(CNSJSCSJ);} }
			get{return _SJSCSJ;}
		}
		/// <summary>
		/// 是	备用1
		/// </summary>
		[Entity(CNYL1, 16, false)]
		public string YL1
		{
			set{ if(OnPropertyChanged(CNYL1, this._YL1, value)){ this._YL1=value;SetFieldChanged(CNYL1);} }
			get{return _YL1;}
		}
		/// <summary>
		/// 是	数据交换时间按秒精确到小时内的秒
		/// </summary>
		[Entity(CNPUSH_TIME, 17, true)]
		public DateTime PUSH_TIME
		{
			// Non-nullable, so an entity whose PUSH_TIME was never set reads DateTime.MinValue.
			set{ if(OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)){ this._PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);} }
			get{return _PUSH_TIME;}
		}
		/// <summary>
		/// 是	数据交换日期精确到天存储格式YYYY-MM-DD eg:2018-5-30
		/// </summary>
		[Entity(CNPUSH_DATE, 18, true)]
		public DateTime PUSH_DATE
		{
			// Stores the full DateTime as given, time of day included. Nothing here trims it to
			// the date.
			set{ if(OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)){ this._PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);} }
			get{return _PUSH_DATE;}
		}
		#endregion Model

	}
}
