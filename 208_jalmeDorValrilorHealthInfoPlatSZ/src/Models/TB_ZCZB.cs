/*
 * Maps one row of the TB_ZCZB table onto a change-tracked entity, with columns numbered 0 to 11 by
 * their Entity attributes. Every setter asks the base class's OnPropertyChanged first. If that
 * returns false, the new value is discarded. Otherwise it is stored and SetFieldChanged is called
 * with the column's CN constant, so the base class can tell which columns were written.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	public class TB_ZCZB:EntityBase
	{
			
		/// <summary>
		/// Key column, flagged by its attribute as primary key and identity.
		/// </summary>
		private int _newid; 
		[Entity("Newid",0,true,IsPrimaryKey=true, IsIdentity=true)]
		public int Newid
		{
		get{return _newid;}
		set
		{
			// A false result leaves _newid unchanged and unflagged; this guard is the same in
			// every setter below.
			if (!OnPropertyChanged(CNNewid,_newid, value)) return;
			_newid = value;
			SetFieldChanged(CNNewid);
		}
		}
			
		private string _YLJGDM; 
		/// <summary>
		/// 源数据机构代码
		/// </summary>
		[Entity("YLJGDM",1,false)]
		public string YLJGDM
		{
		get{return _YLJGDM;}
		set
		{
			if (!OnPropertyChanged(CNYLJGDM,_YLJGDM, value)) return;
			_YLJGDM = value;
			SetFieldChanged(CNYLJGDM);
		}
		}
			
		private string _ZCZ; 
		[Entity("ZCZ",2,false)]
		public string ZCZ
		{
		get{return _ZCZ;}
		set
		{
			if (!OnPropertyChanged(CNZCZ,_ZCZ, value)) return;
			_ZCZ = value;
			SetFieldChanged(CNZCZ);
		}
		}
			
		private string _WZBM; 
		[Entity("WZBM",3,false)]
		public string WZBM
		{
		get{return _WZBM;}
		set
		{
			if (!OnPropertyChanged(CNWZBM,_WZBM, value)) return;
			_WZBM = value;
			SetFieldChanged(CNWZBM);
		}
		}
			
		private string _SCCSBM; 
		[Entity("SCCSBM",4,false)]
		public string SCCSBM
		{
		get{return _SCCSBM;}
		set
		{
			if (!OnPropertyChanged(CNSCCSBM,_SCCSBM, value)) return;
			_SCCSBM = value;
			SetFieldChanged(CNSCCSBM);
		}
		}
			
		private string _GYSBM; 
		[Entity("GYSBM",5,false)]
		public string GYSBM
		{
		get{return _GYSBM;}
		set
		{
			if (!OnPropertyChanged(CNGYSBM,_GYSBM, value)) return;
			_GYSBM = value;
			SetFieldChanged(CNGYSBM);
		}
		}
			
		/// <summary>
		/// Nullable, so a missing date is held as null rather than as a default value.
		/// </summary>
		private DateTime? _SPRQ; 
		[Entity("SPRQ",6,false)]
		public DateTime? SPRQ
		{
		get{return _SPRQ;}
		set
		{
			if (!OnPropertyChanged(CNSPRQ,_SPRQ, value)) return;
			_SPRQ = value;
			SetFieldChanged(CNSPRQ);
		}
		}
			
		/// <summary>
		/// Also nullable, so this date may be absent independently of SPRQ.
		/// </summary>
		private DateTime? _ZCZYXQ; 
		[Entity("ZCZYXQ",7,false)]
		public DateTime? ZCZYXQ
		{
		get{return _ZCZYXQ;}
		set
		{
			if (!OnPropertyChanged(CNZCZYXQ,_ZCZYXQ, value)) return;
			_ZCZYXQ = value;
			SetFieldChanged(CNZCZYXQ);
		}
		}
			
		private DateTime? _SJSCSJ; 
		[Entity("SJSCSJ",8,false)]
		public DateTime? SJSCSJ
		{
		get{return _SJSCSJ;}
		set
		{
			if (!OnPropertyChanged(CNSJSCSJ,_SJSCSJ, value)) return;
			_SJSCSJ = value;
			SetFieldChanged(CNSJSCSJ);
		}
		}
			
		private string _YL1; 
		[Entity("YL1",9,false)]
		public string YL1
		{
		get{return _YL1;}
		set
		{
			if (!OnPropertyChanged(CNYL1,_YL1, value)) return;
			_YL1 = value;
			SetFieldChanged(CNYL1);
		}
		}
			
		/// <summary>
		/// Not nullable: an entity that never sets it carries DateTime.MinValue. Its attribute
		/// passes true, as do Newid and PUSH_DATE, unlike the other columns.
		/// </summary>
		private DateTime _PUSH_TIME; 
		[Entity("PUSH_TIME",10,true)]
		public DateTime PUSH_TIME
		{
		get{return _PUSH_TIME;}
		set
		{
			if (!OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME, value)) return;
			_PUSH_TIME = value;
			SetFieldChanged(CNPUSH_TIME);
		}
		}
			
		private DateTime _PUSH_DATE; 
		[Entity("PUSH_DATE",11,true)]
		public DateTime PUSH_DATE
		{
		get{return _PUSH_DATE;}
		set
		{
			if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE, value)) return;
			_PUSH_DATE = value;
			SetFieldChanged(CNPUSH_DATE);
		}
		}
		    /// <summary>
		    /// These strings must equal the names in the Entity attributes above, because the
		    /// setters use them to report changes for those columns.
		    /// </summary>
		    public const string CNNewid= "Newid";
		    public const string CNYLJGDM= "YLJGDM";
		    public const string CNZCZ= "ZCZ";
		    public const string CNWZBM= "WZBM";
		    public const string CNSCCSBM= "SCCSBM";
		    public const string CNGYSBM= "GYSBM";
		    public const string CNSPRQ= "SPRQ";
		    public const string CNZCZYXQ= "ZCZYXQ";
		    public const string CNSJSCSJ= "SJSCSJ";
		    public const string CNYL1= "YL1";
		    public const string CNPUSH_TIME= "PUSH_TIME";
		    public const string CNPUSH_DATE= "PUSH_DATE";
		}

}
