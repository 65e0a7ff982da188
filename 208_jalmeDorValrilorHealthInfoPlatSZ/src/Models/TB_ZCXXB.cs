/*
 * Maps one row of the TB_ZCXXB table onto a change-tracked entity. Each property is bound to a
 * column by its Entity attribute, which gives the column name and the column's position, numbered
 * 0 to 12. Every setter first asks the base class's OnPropertyChanged. Only when that returns true
 * does it store the value and call SetFieldChanged with the matching CN constant, so the base
 * class learns which columns were written.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	public class TB_ZCXXB:EntityBase
	{
			
		/// <summary>
		/// Backing field for the key column, which the attribute flags as both primary key and
		/// identity.
		/// </summary>
		private int _newid; 
		[Entity("Newid",0,true,IsPrimaryKey=true, IsIdentity=true)]
		public int Newid
		{
		get{return _newid;}
		set
		{
			// When OnPropertyChanged returns false, the assignment is dropped: the field keeps its
			// old value and is not marked as changed.
			if (!OnPropertyChanged(CNNewid,_newid, value)) return;
			_newid = value;
			// Called only after the store, so a column is flagged only once its new value is
			// actually held.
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
			
		private string _RYBH; 
		[Entity("RYBH",2,false)]
		public string RYBH
		{
		get{return _RYBH;}
		set
		{
			if (!OnPropertyChanged(CNRYBH,_RYBH, value)) return;
			_RYBH = value;
			SetFieldChanged(CNRYBH);
		}
		}
			
		/// <summary>
		/// Nullable, so an unset or cleared date stays null instead of taking a default date.
		/// </summary>
		private DateTime? _PPRQ; 
		[Entity("PPRQ",3,false)]
		public DateTime? PPRQ
		{
		get{return _PPRQ;}
		set
		{
			if (!OnPropertyChanged(CNPPRQ,_PPRQ, value)) return;
			_PPRQ = value;
			SetFieldChanged(CNPPRQ);
		}
		}
			
		private string _PPDW; 
		[Entity("PPDW",4,false)]
		public string PPDW
		{
		get{return _PPDW;}
		set
		{
			if (!OnPropertyChanged(CNPPDW,_PPDW, value)) return;
			_PPDW = value;
			SetFieldChanged(CNPPDW);
		}
		}
			
		private string _ZC; 
		[Entity("ZC",5,false)]
		public string ZC
		{
		get{return _ZC;}
		set
		{
			if (!OnPropertyChanged(CNZC,_ZC, value)) return;
			_ZC = value;
			SetFieldChanged(CNZC);
		}
		}
			
		private string _ZCDJ; 
		[Entity("ZCDJ",6,false)]
		public string ZCDJ
		{
		get{return _ZCDJ;}
		set
		{
			if (!OnPropertyChanged(CNZCDJ,_ZCDJ, value)) return;
			_ZCDJ = value;
			SetFieldChanged(CNZCDJ);
		}
		}
			
		private string _ZCRZDW; 
		[Entity("ZCRZDW",7,false)]
		public string ZCRZDW
		{
		get{return _ZCRZDW;}
		set
		{
			if (!OnPropertyChanged(CNZCRZDW,_ZCRZDW, value)) return;
			_ZCRZDW = value;
			SetFieldChanged(CNZCRZDW);
		}
		}
			
		private string _ZCPPZY; 
		[Entity("ZCPPZY",8,false)]
		public string ZCPPZY
		{
		get{return _ZCPPZY;}
		set
		{
			if (!OnPropertyChanged(CNZCPPZY,_ZCPPZY, value)) return;
			_ZCPPZY = value;
			SetFieldChanged(CNZCPPZY);
		}
		}
			
		private DateTime? _SJSCSJ; 
		[Entity("SJSCSJ",9,false)]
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
		[Entity("YL1",10,false)]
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
		/// Not nullable: if it is never set, it holds DateTime.MinValue. Like Newid and PUSH_DATE,
		/// its attribute passes true as the third argument, while every other column passes false.
		/// </summary>
		private DateTime _PUSH_TIME; 
		[Entity("PUSH_TIME",11,true)]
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
		[Entity("PUSH_DATE",12,true)]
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
		    /// Each constant repeats the column name given in its Entity attribute, and the setters
		    /// pass it to both OnPropertyChanged and SetFieldChanged. Renaming a column therefore
		    /// means changing the attribute string and the constant together.
		    /// </summary>
		    public const string CNNewid= "Newid";
		    public const string CNYLJGDM= "YLJGDM";
		    public const string CNRYBH= "RYBH";
		    public const string CNPPRQ= "PPRQ";
		    public const string CNPPDW= "PPDW";
		    public const string CNZC= "ZC";
		    public const string CNZCDJ= "ZCDJ";
		    public const string CNZCRZDW= "ZCRZDW";
		    public const string CNZCPPZY= "ZCPPZY";
		    public const string CNSJSCSJ= "SJSCSJ";
		    public const string CNYL1= "YL1";
		    public const string CNPUSH_TIME= "PUSH_TIME";
		    public const string CNPUSH_DATE= "PUSH_DATE";
		}

}
