/*
 * Maps one row of the TB_JZPZB table onto an entity derived from EntityBase. It uses the shared
 * backing-field, constant and attributed-property pattern for 17 columns, with Entity indexes from
 * 0 to 16. Each setter calls OnPropertyChanged with the column constant, the stored value and the
 * new value. When that returns true, the setter assigns the field and then calls SetFieldChanged
 * with the same constant.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 记账凭证：TB_JZPZB 的实体类 
    /// </summary>
    public class TB_JZPZB : EntityBase
    {
		#region Model
		/// <summary>
		/// Newid starts at 0 on a new instance. It is the only column whose attribute sets
		/// IsPrimaryKey and IsIdentity.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _PZXLH;
		/// <summary>
		/// KJND is stored as a string while KJYF is a nullable int. A caller must convert between
		/// them itself, since the class offers no combined year-month value.
		/// </summary>
		private string _KJND;
		/// <summary>
		/// KJYF accepts any int or null, and this class enforces no month range. For example, 13 is
		/// stored like any other value once OnPropertyChanged allows it.
		/// </summary>
		private int? _KJYF;
		private string _KJKM;
		private DateTime? _PZRQ;
		/// <summary>
		/// DJS is a nullable int, so null and 0 stay distinct values.
		/// </summary>
		private int? _DJS;
		private string _ZTBM;
		private string _ZDRXM;
		private string _SHRXM;
		private string _JZRXM;
		/// <summary>
		/// BCXPZXH holds another entry's number as plain text. The class keeps no object link to
		/// that entry and does not check that it exists.
		/// </summary>
		private string _BCXPZXH;
		private DateTime? _SJSCSJ;
		private string _YL1;
		/// <summary>
		/// PUSH_TIME and PUSH_DATE are non-nullable, so an instance that never sets them carries
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

		/// <summary>
		/// These constants are the single source of each column name for both the attribute and the
		/// setter. Being const, their values are copied into any calling assembly at compile time.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNPZXLH = "PZXLH";
		public const string CNKJND = "KJND";
		public const string CNKJYF = "KJYF";
		public const string CNKJKM = "KJKM";
		public const string CNPZRQ = "PZRQ";
		public const string CNDJS = "DJS";
		public const string CNZTBM = "ZTBM";
		public const string CNZDRXM = "ZDRXM";
		public const string CNSHRXM = "SHRXM";
		public const string CNJZRXM = "JZRXM";
		public const string CNBCXPZXH = "BCXPZXH";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNYL1 = "YL1";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";

		/// <summary>
		/// 自动编号
		/// </summary>
		[Entity(CNNewid,0,true,IsPrimaryKey=true,IsIdentity=true)]
		public int Newid
		{
			// Assignment comes after OnPropertyChanged so that the call still sees the previous
			// value. SetFieldChanged comes last so that a change is marked only for a value that
			// was actually stored.
			set{if(OnPropertyChanged(CNNewid, _newid,value)){ _newid=value;SetFieldChanged(CNNewid);} }
			get{return _newid;}		
		}
		
		/// <summary>
		/// 医疗机构代码
		/// </summary>
		[Entity(CNYLJGDM,1,false)]
		public string YLJGDM
		{
			set{if(OnPropertyChanged(CNYLJGDM, _YLJGDM,value)){ _YLJGDM=value;SetFieldChanged(CNYLJGDM);} }
			get{return _YLJGDM;}		
		}
		
		/// <summary>
		/// 凭证序列号
		/// </summary>
		[Entity(CNPZXLH,2,false)]
		public string PZXLH
		{
			set{if(OnPropertyChanged(CNPZXLH, _PZXLH,value)){ _PZXLH=value;SetFieldChanged(CNPZXLH);} }
			get{return _PZXLH;}		
		}
		
		/// <summary>
		/// 会计年度
		/// </summary>
		[Entity(CNKJND,3,false)]
		public string KJND
		{
			set{if(OnPropertyChanged(CNKJND, _KJND,value)){ _KJND=value;SetFieldChanged(CNKJND);} }
			get{return _KJND;}		
		}
		
		/// <summary>
		/// 会计月份
		/// </summary>
		[Entity(CNKJYF,4,false)]
		public int? KJYF
		{
			// For a nullable int, setting KJYF from null to 3 calls OnPropertyChanged(CNKJYF,
			// null, 3). If that returns true, _KJYF becomes 3 and SetFieldChanged("KJYF") runs.
			set{if(OnPropertyChanged(CNKJYF, _KJYF,value)){ _KJYF=value;SetFieldChanged(CNKJYF);} }
			get{return _KJYF;}		
		}
		
		/// <summary>
		/// 会计科目
		/// </summary>
		[Entity(CNKJKM,5,false)]
		public string KJKM
		{
			set{if(OnPropertyChanged(CNKJKM, _KJKM,value)){ _KJKM=value;SetFieldChanged(CNKJKM);} }
			get{return _KJKM;}		
		}
		
		/// <summary>
		/// 凭证日期
		/// </summary>
		[Entity(CNPZRQ,6,false)]
		public DateTime? PZRQ
		{
			set{if(OnPropertyChanged(CNPZRQ, _PZRQ,value)){ _PZRQ=value;SetFieldChanged(CNPZRQ);} }
			get{return _PZRQ;}		
		}
		
		/// <summary>
		/// 单据数
		/// </summary>
		[Entity(CNDJS,7,false)]
		public int? DJS
		{
			set{if(OnPropertyChanged(CNDJS, _DJS,value)){ _DJS=value;SetFieldChanged(CNDJS);} }
			get{return _DJS;}		
		}
		
		/// <summary>
		/// 账套编码
		/// </summary>
		[Entity(CNZTBM,8,false)]
		public string ZTBM
		{
			set{if(OnPropertyChanged(CNZTBM, _ZTBM,value)){ _ZTBM=value;SetFieldChanged(CNZTBM);} }
			get{return _ZTBM;}		
		}
		
		/// <summary>
		/// 制单人姓名
		/// </summary>
		[Entity(CNZDRXM,9,false)]
		public string ZDRXM
		{
			set{if(OnPropertyChanged(CNZDRXM, _ZDRXM,value)){ _ZDRXM=value;SetFieldChanged(CNZDRXM);} }
			get{return _ZDRXM;}		
		}
		
		/// <summary>
		/// 审核人姓名
		/// </summary>
		[Entity(CNSHRXM,10,false)]
		public string SHRXM
		{
			set{if(OnPropertyChanged(CNSHRXM, _SHRXM,value)){ _SHRXM=value;SetFieldChanged(CNSHRXM);} }
			get{return _SHRXM;}		
		}
		
		/// <summary>
		/// 记账人姓名
		/// </summary>
		[Entity(CNJZRXM,11,false)]
		public string JZRXM
		{
			set{if(OnPropertyChanged(CNJZRXM, _JZRXM,value)){ _JZRXM=value;SetFieldChanged(CNJZRXM);} }
			get{return _JZRXM;}		
		}
		
		/// <summary>
		/// 被冲销凭证序号
		/// </summary>
		[Entity(CNBCXPZXH,12,false)]
		public string BCXPZXH
		{
			set{if(OnPropertyChanged(CNBCXPZXH, _BCXPZXH,value)){ _BCXPZXH=value;SetFieldChanged(CNBCXPZXH);} }
			get{return _BCXPZXH;}		
		}
		
		/// <summary>
		/// 数据上传时间
		/// </summary>
		[Entity(CNSJSCSJ,13,false)]
		public DateTime? SJSCSJ
		{
			set{if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ,value)){ _SJSCSJ=value;SetFieldChanged(CNSJSCSJ);} }
			get{return _SJSCSJ;}		
		}
		
		/// <summary>
		/// 备用字段1
		/// </summary>
		[Entity(CNYL1,14,false)]
		public string YL1
		{
			set{if(OnPropertyChanged(CNYL1, _YL1,value)){ _YL1=value;SetFieldChanged(CNYL1);} }
			get{return _YL1;}		
		}
		
		/// <summary>
		/// 推送时间
		/// </summary>
		[Entity(CNPUSH_TIME,15,true)]
		public DateTime  PUSH_TIME
		{
			// The third Entity argument is true only for Newid, PUSH_TIME and PUSH_DATE across the
			// 17 columns.
			set{if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value)){ _PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);} }
			get{return _PUSH_TIME;}		
		}
		
		/// <summary>
		/// 推送日期
		/// </summary>
		[Entity(CNPUSH_DATE,16,true)]
		public DateTime  PUSH_DATE
		{
			set{if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value)){ _PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);} }
			get{return _PUSH_DATE;}		
		}

		#endregion Model
    }
}
