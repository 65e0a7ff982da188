/*
 * Maps one row of the TB_KSLYSQB table onto an entity derived from EntityBase. The entity has 21
 * columns, each with a backing field, a column-name constant and a property whose Entity attribute
 * gives that constant an index from 0 to 20. Every setter passes the constant, the current value
 * and the new value to OnPropertyChanged. Only on a true result does it store the value and call
 * SetFieldChanged with the same constant. Properties are independent of one another: setting one
 * never updates another, so related columns must be kept in step by whoever fills the entity.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 科室领药申请表：TB_KSLYSQB 的实体类 
    /// </summary>
    public class TB_KSLYSQB : EntityBase
    {
		#region Model
		/// <summary>
		/// Newid holds 0 until set. Its attribute alone carries IsPrimaryKey and IsIdentity.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _LYSQDH;
		private DateTime? _SQRQ;
		/// <summary>
		/// SQKSBM and SQKS are separate strings. Changing one does not change the other, so a
		/// caller that edits one must set the other to match.
		/// </summary>
		private string _SQKSBM;
		private string _SQKS;
		private string _SM;
		private string _SQRXM;
		/// <summary>
		/// SHZT, KFSHZT and WCZT are free-text status fields with no allowed-value check in this
		/// class.
		/// </summary>
		private string _SHZT;
		private string _SHRXM;
		private string _KFSHRXM;
		/// <summary>
		/// KFSHRQ, CKDRQ, WCRQ, SQRQ and SJSCSJ are nullable, so null marks a step with no date
		/// yet. Nothing here ties a date to its status: setting WCZT leaves WCRQ unchanged.
		/// </summary>
		private DateTime? _KFSHRQ;
		private string _CKDCZRXM;
		private DateTime? _CKDRQ;
		private string _KFSHZT;
		private string _WCZT;
		private DateTime? _WCRQ;
		private DateTime? _SJSCSJ;
		private string _YL1;
		/// <summary>
		/// The two push columns are non-nullable DateTime and read as DateTime.MinValue if never
		/// assigned.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

		/// <summary>
		/// Each constant is shared by one attribute and one setter, so the names reported to
		/// SetFieldChanged always match the attribute names. As const values, they are compiled
		/// into callers and need a rebuild there after any change.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNLYSQDH = "LYSQDH";
		public const string CNSQRQ = "SQRQ";
		public const string CNSQKSBM = "SQKSBM";
		public const string CNSQKS = "SQKS";
		public const string CNSM = "SM";
		public const string CNSQRXM = "SQRXM";
		public const string CNSHZT = "SHZT";
		public const string CNSHRXM = "SHRXM";
		public const string CNKFSHRXM = "KFSHRXM";
		public const string CNKFSHRQ = "KFSHRQ";
		public const string CNCKDCZRXM = "CKDCZRXM";
		public const string CNCKDRQ = "CKDRQ";
		public const string CNKFSHZT = "KFSHZT";
		public const string CNWCZT = "WCZT";
		public const string CNWCRQ = "WCRQ";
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
			// OnPropertyChanged runs first, while _newid still holds the old value. Assignment and
			// SetFieldChanged follow only when it returns true.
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
		/// 领药申请单号
		/// </summary>
		[Entity(CNLYSQDH,2,false)]
		public string LYSQDH
		{
			set{if(OnPropertyChanged(CNLYSQDH, _LYSQDH,value)){ _LYSQDH=value;SetFieldChanged(CNLYSQDH);} }
			get{return _LYSQDH;}		
		}
		
		/// <summary>
		/// 申请日期
		/// </summary>
		[Entity(CNSQRQ,3,false)]
		public DateTime? SQRQ
		{
			set{if(OnPropertyChanged(CNSQRQ, _SQRQ,value)){ _SQRQ=value;SetFieldChanged(CNSQRQ);} }
			get{return _SQRQ;}		
		}
		
		/// <summary>
		/// 申请科室编码
		/// </summary>
		[Entity(CNSQKSBM,4,false)]
		public string SQKSBM
		{
			set{if(OnPropertyChanged(CNSQKSBM, _SQKSBM,value)){ _SQKSBM=value;SetFieldChanged(CNSQKSBM);} }
			get{return _SQKSBM;}		
		}
		
		/// <summary>
		/// 申请科室
		/// </summary>
		[Entity(CNSQKS,5,false)]
		public string SQKS
		{
			set{if(OnPropertyChanged(CNSQKS, _SQKS,value)){ _SQKS=value;SetFieldChanged(CNSQKS);} }
			get{return _SQKS;}		
		}
		
		/// <summary>
		/// 说明
		/// </summary>
		[Entity(CNSM,6,false)]
		public string SM
		{
			set{if(OnPropertyChanged(CNSM, _SM,value)){ _SM=value;SetFieldChanged(CNSM);} }
			get{return _SM;}		
		}
		
		/// <summary>
		/// 申请人姓名
		/// </summary>
		[Entity(CNSQRXM,7,false)]
		public string SQRXM
		{
			set{if(OnPropertyChanged(CNSQRXM, _SQRXM,value)){ _SQRXM=value;SetFieldChanged(CNSQRXM);} }
			get{return _SQRXM;}		
		}
		
		/// <summary>
		/// 审核状态
		/// </summary>
		[Entity(CNSHZT,8,false)]
		public string SHZT
		{
			// For example, setting SHZT to "1" while _SHZT is null calls OnPropertyChanged(CNSHZT,
			// null, "1"). If that returns true, _SHZT becomes "1" and SetFieldChanged("SHZT")
			// runs. If it returns false, nothing is stored or marked.
			set{if(OnPropertyChanged(CNSHZT, _SHZT,value)){ _SHZT=value;SetFieldChanged(CNSHZT);} }
			get{return _SHZT;}		
		}
		
		/// <summary>
		/// 审核人姓名
		/// </summary>
		[Entity(CNSHRXM,9,false)]
		public string SHRXM
		{
			set{if(OnPropertyChanged(CNSHRXM, _SHRXM,value)){ _SHRXM=value;SetFieldChanged(CNSHRXM);} }
			get{return _SHRXM;}		
		}
		
		/// <summary>
		/// 库房审核人姓名
		/// </summary>
		[Entity(CNKFSHRXM,10,false)]
		public string KFSHRXM
		{
			set{if(OnPropertyChanged(CNKFSHRXM, _KFSHRXM,value)){ _KFSHRXM=value;SetFieldChanged(CNKFSHRXM);} }
			get{return _KFSHRXM;}		
		}
		
		/// <summary>
		/// 库房审核日期
		/// </summary>
		[Entity(CNKFSHRQ,11,false)]
		public DateTime? KFSHRQ
		{
			set{if(OnPropertyChanged(CNKFSHRQ, _KFSHRQ,value)){ _KFSHRQ=value;SetFieldChanged(CNKFSHRQ);} }
			get{return _KFSHRQ;}		
		}
		
		/// <summary>
		/// 出库单操作人姓名
		/// </summary>
		[Entity(CNCKDCZRXM,12,false)]
		public string CKDCZRXM
		{
			set{if(OnPropertyChanged(CNCKDCZRXM, _CKDCZRXM,value)){ _CKDCZRXM=value;SetFieldChanged(CNCKDCZRXM);} }
			get{return _CKDCZRXM;}		
		}
		
		/// <summary>
		/// 出库单日期
		/// </summary>
		[Entity(CNCKDRQ,13,false)]
		public DateTime? CKDRQ
		{
			set{if(OnPropertyChanged(CNCKDRQ, _CKDRQ,value)){ _CKDRQ=value;SetFieldChanged(CNCKDRQ);} }
			get{return _CKDRQ;}		
		}
		
		/// <summary>
		/// 库房审核状态
		/// </summary>
		[Entity(CNKFSHZT,14,false)]
		public string KFSHZT
		{
			set{if(OnPropertyChanged(CNKFSHZT, _KFSHZT,value)){ _KFSHZT=value;SetFieldChanged(CNKFSHZT);} }
			get{return _KFSHZT;}		
		}
		
		/// <summary>
		/// 完成状态
		/// </summary>
		[Entity(CNWCZT,15,false)]
		public string WCZT
		{
			// Setting WCZT alone changes only WCZT. WCRQ keeps whatever it held, including null.
			set{if(OnPropertyChanged(CNWCZT, _WCZT,value)){ _WCZT=value;SetFieldChanged(CNWCZT);} }
			get{return _WCZT;}		
		}
		
		/// <summary>
		/// 完成日期
		/// </summary>
		[Entity(CNWCRQ,16,false)]
		public DateTime? WCRQ
		{
			set{if(OnPropertyChanged(CNWCRQ, _WCRQ,value)){ _WCRQ=value;SetFieldChanged(CNWCRQ);} }
			get{return _WCRQ;}		
		}
		
		/// <summary>
		/// 数据上传时间
		/// </summary>
		[Entity(CNSJSCSJ,17,false)]
		public DateTime? SJSCSJ
		{
			set{if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ,value)){ _SJSCSJ=value;SetFieldChanged(CNSJSCSJ);} }
			get{return _SJSCSJ;}		
		}
		
		/// <summary>
		/// 备用字段1
		/// </summary>
		[Entity(CNYL1,18,false)]
		public string YL1
		{
			set{if(OnPropertyChanged(CNYL1, _YL1,value)){ _YL1=value;SetFieldChanged(CNYL1);} }
			get{return _YL1;}		
		}
		
		/// <summary>
		/// 推送时间
		/// </summary>
		[Entity(CNPUSH_TIME,19,true)]
		public DateTime  PUSH_TIME
		{
			// Only Newid, PUSH_TIME and PUSH_DATE pass true as the third Entity argument; the
			// other 18 columns pass false.
			set{if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value)){ _PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);} }
			get{return _PUSH_TIME;}		
		}
		
		/// <summary>
		/// 推送日期
		/// </summary>
		[Entity(CNPUSH_DATE,20,true)]
		public DateTime  PUSH_DATE
		{
			set{if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value)){ _PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);} }
			get{return _PUSH_DATE;}		
		}

		#endregion Model
    }
}
