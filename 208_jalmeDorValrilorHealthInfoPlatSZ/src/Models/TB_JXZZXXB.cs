/*
 * Maps one row of the TB_JXZZXXB table onto an entity derived from EntityBase. It follows the same
 * pattern of backing field, column-name constant and attributed property for 15 columns, with
 * Entity indexes from 0 to 14. Each setter hands the column constant, the current value and the
 * new value to OnPropertyChanged. It writes the field and calls SetFieldChanged with that constant
 * only when OnPropertyChanged returns true, so rejected values leave both the field and the change
 * marks untouched.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 进修证照信息表：TB_JXZZXXB 的实体类 
    /// </summary>
    public class TB_JXZZXXB : EntityBase
    {
		#region Model
		/// <summary>
		/// Newid defaults to 0 on a new instance. Its attribute alone is flagged IsPrimaryKey and
		/// IsIdentity.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _RYBH;
		private string _ZZLX;
		/// <summary>
		/// YXQX and SJSCSJ are nullable DateTime, so null means no value. In contrast, PUSH_TIME
		/// and PUSH_DATE below default to DateTime.MinValue.
		/// </summary>
		private DateTime? _YXQX;
		/// <summary>
		/// The string columns accept any text, including null or empty. Setters pass the value
		/// through unchanged, with no trimming or length check.
		/// </summary>
		private string _ZYDD;
		private string _ZYFW;
		private string _ZYLB;
		private string _YSJB;
		private string _FZJG;
		private string _ZZZSBH;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

		/// <summary>
		/// The constants must match the strings the attributes use, because the setters report
		/// changes under the same names. Since they are const, a changed value reaches other
		/// assemblies only after those assemblies are rebuilt.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNRYBH = "RYBH";
		public const string CNZZLX = "ZZLX";
		public const string CNYXQX = "YXQX";
		public const string CNZYDD = "ZYDD";
		public const string CNZYFW = "ZYFW";
		public const string CNZYLB = "ZYLB";
		public const string CNYSJB = "YSJB";
		public const string CNFZJG = "FZJG";
		public const string CNZZZSBH = "ZZZSBH";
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
			// OnPropertyChanged is called before the assignment so it can compare the old and new
			// values. Reversing these steps would hand it the new value twice.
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
		/// 证照类型
		/// </summary>
		[Entity(CNZZLX,3,false)]
		public string ZZLX
		{
			set{if(OnPropertyChanged(CNZZLX, _ZZLX,value)){ _ZZLX=value;SetFieldChanged(CNZZLX);} }
			get{return _ZZLX;}		
		}
		
		/// <summary>
		/// 执业资格取得时间
		/// </summary>
		[Entity(CNYXQX,4,false)]
		public DateTime? YXQX
		{
			// The same guard applies to nullable values. For example, setting YXQX from null to a
			// date calls OnPropertyChanged(CNYXQX, null, date). If that returns true, _YXQX takes
			// the date and SetFieldChanged("YXQX") runs.
			set{if(OnPropertyChanged(CNYXQX, _YXQX,value)){ _YXQX=value;SetFieldChanged(CNYXQX);} }
			get{return _YXQX;}		
		}
		
		/// <summary>
		/// 资源执业地点(取编码表)
		/// </summary>
		[Entity(CNZYDD,5,false)]
		public string ZYDD
		{
			set{if(OnPropertyChanged(CNZYDD, _ZYDD,value)){ _ZYDD=value;SetFieldChanged(CNZYDD);} }
			get{return _ZYDD;}		
		}
		
		/// <summary>
		/// 执业范围（中）
		/// </summary>
		[Entity(CNZYFW,6,false)]
		public string ZYFW
		{
			set{if(OnPropertyChanged(CNZYFW, _ZYFW,value)){ _ZYFW=value;SetFieldChanged(CNZYFW);} }
			get{return _ZYFW;}		
		}
		
		/// <summary>
		/// 执业类别(编码表2322)
		/// </summary>
		[Entity(CNZYLB,7,false)]
		public string ZYLB
		{
			set{if(OnPropertyChanged(CNZYLB, _ZYLB,value)){ _ZYLB=value;SetFieldChanged(CNZYLB);} }
			get{return _ZYLB;}		
		}
		
		/// <summary>
		/// 医师级别
		/// </summary>
		[Entity(CNYSJB,8,false)]
		public string YSJB
		{
			set{if(OnPropertyChanged(CNYSJB, _YSJB,value)){ _YSJB=value;SetFieldChanged(CNYSJB);} }
			get{return _YSJB;}		
		}
		
		/// <summary>
		/// 发证机关
		/// </summary>
		[Entity(CNFZJG,9,false)]
		public string FZJG
		{
			set{if(OnPropertyChanged(CNFZJG, _FZJG,value)){ _FZJG=value;SetFieldChanged(CNFZJG);} }
			get{return _FZJG;}		
		}
		
		/// <summary>
		/// 执业证书编号
		/// </summary>
		[Entity(CNZZZSBH,10,false)]
		public string ZZZSBH
		{
			set{if(OnPropertyChanged(CNZZZSBH, _ZZZSBH,value)){ _ZZZSBH=value;SetFieldChanged(CNZZZSBH);} }
			get{return _ZZZSBH;}		
		}
		
		/// <summary>
		/// 数据上传时间
		/// </summary>
		[Entity(CNSJSCSJ,11,false)]
		public DateTime? SJSCSJ
		{
			set{if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ,value)){ _SJSCSJ=value;SetFieldChanged(CNSJSCSJ);} }
			get{return _SJSCSJ;}		
		}
		
		/// <summary>
		/// 备用字段1
		/// </summary>
		[Entity(CNYL1,12,false)]
		public string YL1
		{
			set{if(OnPropertyChanged(CNYL1, _YL1,value)){ _YL1=value;SetFieldChanged(CNYL1);} }
			get{return _YL1;}		
		}
		
		/// <summary>
		/// 推送时间
		/// </summary>
		[Entity(CNPUSH_TIME,13,true)]
		public DateTime  PUSH_TIME
		{
			// Only Newid, PUSH_TIME and PUSH_DATE pass true as the third Entity argument; the
			// other twelve columns pass false.
			set{if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value)){ _PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);} }
			get{return _PUSH_TIME;}		
		}
		
		/// <summary>
		/// 推送日期
		/// </summary>
		[Entity(CNPUSH_DATE,14,true)]
		public DateTime  PUSH_DATE
		{
			set{if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value)){ _PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);} }
			get{return _PUSH_DATE;}		
		}

		#endregion Model
    }
}
