/*
 * Maps one row of the TB_JXXXXXB table onto an entity derived from EntityBase. Each column has
 * three parts: a private backing field, a public constant holding the column name, and a property
 * whose Entity attribute carries that constant and a column index. The indexes run from 0 to 11 in
 * declaration order. Every setter passes the constant, the stored value and the incoming value to
 * OnPropertyChanged. Only when that call returns true does the setter store the value and then
 * call SetFieldChanged with the same constant.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 进修学习学习简历：TB_JXXXXXB 的实体类 
    /// </summary>
    public class TB_JXXXXXB : EntityBase
    {
		#region Model
		/// <summary>
		/// Newid is a plain int, so a new instance holds 0 until it is set. Its property is the
		/// only one in this class whose attribute sets IsPrimaryKey and IsIdentity.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _RYBH;
		private string _JXJB;
		private string _JXDW;
		private string _JXKM;
		/// <summary>
		/// The start date, end date and upload time are nullable, so null stands for no value. The
		/// class stores each date as given and never compares the start with the end.
		/// </summary>
		private DateTime? _JXKSRQ;
		private DateTime? _JXJSRQ;
		private DateTime? _SJSCSJ;
		private string _YL1;
		/// <summary>
		/// PUSH_TIME and PUSH_DATE are non-nullable DateTime, so an instance that never sets them
		/// holds DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

		/// <summary>
		/// Each constant feeds both the Entity attribute and the setter of its property, so editing
		/// one string renames the column in both places at once. C# copies const values into every
		/// assembly that uses them, so those callers must be rebuilt after a change.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNRYBH = "RYBH";
		public const string CNJXJB = "JXJB";
		public const string CNJXDW = "JXDW";
		public const string CNJXKM = "JXKM";
		public const string CNJXKSRQ = "JXKSRQ";
		public const string CNJXJSRQ = "JXJSRQ";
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
			// The order matters. OnPropertyChanged must receive the old value while _newid still
			// holds it, and SetFieldChanged runs only after the assignment. When OnPropertyChanged
			// returns false, the field keeps its old value and no change is marked.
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
		/// 人员编号
		/// </summary>
		[Entity(CNRYBH,2,false)]
		public string RYBH
		{
			set{if(OnPropertyChanged(CNRYBH, _RYBH,value)){ _RYBH=value;SetFieldChanged(CNRYBH);} }
			get{return _RYBH;}		
		}
		
		/// <summary>
		/// 进修级别
		/// </summary>
		[Entity(CNJXJB,3,false)]
		public string JXJB
		{
			set{if(OnPropertyChanged(CNJXJB, _JXJB,value)){ _JXJB=value;SetFieldChanged(CNJXJB);} }
			get{return _JXJB;}		
		}
		
		/// <summary>
		/// 进修单位
		/// </summary>
		[Entity(CNJXDW,4,false)]
		public string JXDW
		{
			set{if(OnPropertyChanged(CNJXDW, _JXDW,value)){ _JXDW=value;SetFieldChanged(CNJXDW);} }
			get{return _JXDW;}		
		}
		
		/// <summary>
		/// 进修科目
		/// </summary>
		[Entity(CNJXKM,5,false)]
		public string JXKM
		{
			set{if(OnPropertyChanged(CNJXKM, _JXKM,value)){ _JXKM=value;SetFieldChanged(CNJXKM);} }
			get{return _JXKM;}		
		}
		
		/// <summary>
		/// 进修开始日期
		/// </summary>
		[Entity(CNJXKSRQ,6,false)]
		public DateTime? JXKSRQ
		{
			set{if(OnPropertyChanged(CNJXKSRQ, _JXKSRQ,value)){ _JXKSRQ=value;SetFieldChanged(CNJXKSRQ);} }
			get{return _JXKSRQ;}		
		}
		
		/// <summary>
		/// 进修结束日期
		/// </summary>
		[Entity(CNJXJSRQ,7,false)]
		public DateTime? JXJSRQ
		{
			set{if(OnPropertyChanged(CNJXJSRQ, _JXJSRQ,value)){ _JXJSRQ=value;SetFieldChanged(CNJXJSRQ);} }
			get{return _JXJSRQ;}		
		}
		
		/// <summary>
		/// 数据上传时间
		/// </summary>
		[Entity(CNSJSCSJ,8,false)]
		public DateTime? SJSCSJ
		{
			set{if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ,value)){ _SJSCSJ=value;SetFieldChanged(CNSJSCSJ);} }
			get{return _SJSCSJ;}		
		}
		
		/// <summary>
		/// 备用字段1
		/// </summary>
		[Entity(CNYL1,9,false)]
		public string YL1
		{
			set{if(OnPropertyChanged(CNYL1, _YL1,value)){ _YL1=value;SetFieldChanged(CNYL1);} }
			get{return _YL1;}		
		}
		
		/// <summary>
		/// 推送时间
		/// </summary>
		[Entity(CNPUSH_TIME,10,true)]
		public DateTime  PUSH_TIME
		{
			// The third Entity argument is true here, on PUSH_DATE and on Newid, and false on
			// every other column of this class.
			set{if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value)){ _PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);} }
			get{return _PUSH_TIME;}		
		}
		
		/// <summary>
		/// 推送日期
		/// </summary>
		[Entity(CNPUSH_DATE,11,true)]
		public DateTime  PUSH_DATE
		{
			set{if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value)){ _PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);} }
			get{return _PUSH_DATE;}		
		}

		#endregion Model
    }
}
