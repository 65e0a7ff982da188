/*
 * Holds one indicator-type result record as a change-tracked entity on EntityBase, laid out the
 * same way as the bacteria result class. It has private backing fields, public properties whose
 * setters ask OnPropertyChanged before storing and then report the name through SetFieldChanged,
 * and a region of name constants. Its 42 properties run from ordinal 0 to 41 without gaps. Fifteen
 * property names also appear in the bacteria result class with the same types, and their constants
 * hold equal strings. Only ordinals 0, 2, 3 and 4 line up between the two classes.
 */
using System;

using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 指标型检验结果
	/// </summary>
	public class TB_LIS_Indicators : EntityBase
	{
		/// <summary>
		/// Starts at 0 like any int field. As in the bacteria class, Newid is the only property
		/// flagged as primary key and identity.
		/// </summary>
		private int _newid;
		private string _JYZBLSH;
		private string _YLJGDM;
		private string _BGDH;
		/// <summary>
		/// BGRQ and JYRQ are nullable dates, so null means the value was never set. YWSCSJ and
		/// SJSCSJ further down are nullable in the same way.
		/// </summary>
		private DateTime? _BGRQ;
		private DateTime? _JYRQ;
		private string _JCRGH;
		private string _JCRXM;
		private string _SHRGH;
		private string _SHRXM;
		private string _YBSFDM;
		private string _YBSFDMYB;
		private string _JCXMMC;
		private string _JCZBDM;
		private string _JCFF;
		private string _JCZBMC;
		private string _JCZBJGDX;
		private string _JCZBJGDL;
		private string _JCZBJGDW;
		private string _LOINC;
		private string _SBBM;
		private string _YQBH;
		private string _YQMC;
		private string _CKZFWDX;
		private string _CKZFWXX;
		private string _CKZFWSX;
		private string _JLDW;
		private string _YCTS;
		private string _YCTSSM;
		private string _SFWJZ;
		private string _WJZCZ;
		private string _YZID;
		/// <summary>
		/// XSSX and DYFZ are the only numeric fields besides _newid. Both are nullable, so an unset
		/// value is null rather than 0.
		/// </summary>
		private int? _XSSX;
		private int? _DYFZ;
		private string _MJ;
		private DateTime? _YWSCSJ;
		private DateTime? _SJSCSJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// Non-nullable, so until it is set it holds DateTime.MinValue. Together with PUSH_DATE, it
		/// is one of the two DateTime properties whose attribute gets true as the third argument.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		#region Model
		/// <summary>
		/// Ordinal 0, with the primary-key and identity flags. Its true third argument is shared
		/// only with PUSH_TIME and PUSH_DATE, at ordinals 40 and 41.
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set
			{
				// If OnPropertyChanged returns false, the setter returns before the assignment, so
				// _newid keeps its prior value and no change is recorded. The call gets the old
				// value because _newid has not been overwritten yet.
				if(!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid = value;
				// Called after the store, so the field is reported only once it holds the accepted
				// value. Moving this call above the guard would report rejected writes as changes.
				SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
		[Entity(CNJYZBLSH, 1, false)]
		public string JYZBLSH
		{
			set
			{
				if(!OnPropertyChanged(CNJYZBLSH, _JYZBLSH, value)) return;
				_JYZBLSH = value;
				SetFieldChanged(CNJYZBLSH);
			}
			get{return _JYZBLSH;}
		}
		[Entity(CNYLJGDM, 2, false)]
		public string YLJGDM
		{
			set
			{
				if(!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
				_YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
			}
			get{return _YLJGDM;}
		}
		[Entity(CNBGDH, 3, false)]
		public string BGDH
		{
			set
			{
				if(!OnPropertyChanged(CNBGDH, _BGDH, value)) return;
				_BGDH = value;
				SetFieldChanged(CNBGDH);
			}
			get{return _BGDH;}
		}
		/// <summary>
		/// Ordinals 0 through 4 match the bacteria result class position for position, except at 1,
		/// which is JYZBLSH here and XJJGLSH there. From 5 onward the two layouts diverge.
		/// </summary>
		[Entity(CNBGRQ, 4, false)]
		public DateTime? BGRQ
		{
			set
			{
				if(!OnPropertyChanged(CNBGRQ, _BGRQ, value)) return;
				_BGRQ = value;
				SetFieldChanged(CNBGRQ);
			}
			get{return _BGRQ;}
		}
		[Entity(CNJYRQ, 5, false)]
		public DateTime? JYRQ
		{
			set
			{
				if(!OnPropertyChanged(CNJYRQ, _JYRQ, value)) return;
				_JYRQ = value;
				SetFieldChanged(CNJYRQ);
			}
			get{return _JYRQ;}
		}
		[Entity(CNJCRGH, 6, false)]
		public string JCRGH
		{
			set
			{
				if(!OnPropertyChanged(CNJCRGH, _JCRGH, value)) return;
				_JCRGH = value;
				SetFieldChanged(CNJCRGH);
			}
			get{return _JCRGH;}
		}
		[Entity(CNJCRXM, 7, false)]
		public string JCRXM
		{
			set
			{
				if(!OnPropertyChanged(CNJCRXM, _JCRXM, value)) return;
				_JCRXM = value;
				SetFieldChanged(CNJCRXM);
			}
			get{return _JCRXM;}
		}
		[Entity(CNSHRGH, 8, false)]
		public string SHRGH
		{
			set
			{
				if(!OnPropertyChanged(CNSHRGH, _SHRGH, value)) return;
				_SHRGH = value;
				SetFieldChanged(CNSHRGH);
			}
			get{return _SHRGH;}
		}
		[Entity(CNSHRXM, 9, false)]
		public string SHRXM
		{
			set
			{
				if(!OnPropertyChanged(CNSHRXM, _SHRXM, value)) return;
				_SHRXM = value;
				SetFieldChanged(CNSHRXM);
			}
			get{return _SHRXM;}
		}
		[Entity(CNYBSFDM, 10, false)]
		public string YBSFDM
		{
			set
			{
				if(!OnPropertyChanged(CNYBSFDM, _YBSFDM, value)) return;
				_YBSFDM = value;
				SetFieldChanged(CNYBSFDM);
			}
			get{return _YBSFDM;}
		}
		[Entity(CNYBSFDMYB, 11, false)]
		public string YBSFDMYB
		{
			set
			{
				if(!OnPropertyChanged(CNYBSFDMYB, _YBSFDMYB, value)) return;
				_YBSFDMYB = value;
				SetFieldChanged(CNYBSFDMYB);
			}
			get{return _YBSFDMYB;}
		}
		[Entity(CNJCXMMC, 12, false)]
		public string JCXMMC
		{
			set
			{
				if(!OnPropertyChanged(CNJCXMMC, _JCXMMC, value)) return;
				_JCXMMC = value;
				SetFieldChanged(CNJCXMMC);
			}
			get{return _JCXMMC;}
		}
		[Entity(CNJCZBDM, 13, false)]
		public string JCZBDM
		{
			set
			{
				if(!OnPropertyChanged(CNJCZBDM, _JCZBDM, value)) return;
				_JCZBDM = value;
				SetFieldChanged(CNJCZBDM);
			}
			get{return _JCZBDM;}
		}
		[Entity(CNJCFF, 14, false)]
		public string JCFF
		{
			set
			{
				if(!OnPropertyChanged(CNJCFF, _JCFF, value)) return;
				_JCFF = value;
				SetFieldChanged(CNJCFF);
			}
			get{return _JCFF;}
		}
		[Entity(CNJCZBMC, 15, false)]
		public string JCZBMC
		{
			set
			{
				if(!OnPropertyChanged(CNJCZBMC, _JCZBMC, value)) return;
				_JCZBMC = value;
				SetFieldChanged(CNJCZBMC);
			}
			get{return _JCZBMC;}
		}
		[Entity(CNJCZBJGDX, 16, false)]
		public string JCZBJGDX
		{
			set
			{
				if(!OnPropertyChanged(CNJCZBJGDX, _JCZBJGDX, value)) return;
				_JCZBJGDX = value;
				SetFieldChanged(CNJCZBJGDX);
			}
			get{return _JCZBJGDX;}
		}
		[Entity(CNJCZBJGDL, 17, false)]
		public string JCZBJGDL
		{
			set
			{
				if(!OnPropertyChanged(CNJCZBJGDL, _JCZBJGDL, value)) return;
				_JCZBJGDL = value;
				SetFieldChanged(CNJCZBJGDL);
			}
			get{return _JCZBJGDL;}
		}
		[Entity(CNJCZBJGDW, 18, false)]
		public string JCZBJGDW
		{
			set
			{
				if(!OnPropertyChanged(CNJCZBJGDW, _JCZBJGDW, value)) return;
				_JCZBJGDW = value;
				SetFieldChanged(CNJCZBJGDW);
			}
			get{return _JCZBJGDW;}
		}
		[Entity(CNLOINC, 19, false)]
		public string LOINC
		{
			set
			{
				if(!OnPropertyChanged(CNLOINC, _LOINC, value)) return;
				_LOINC = value;
				SetFieldChanged(CNLOINC);
			}
			get{return _LOINC;}
		}
		/// <summary>
		/// SBBM sits at 20 here but at 16 in the bacteria result class. Code that relies on
		/// ordinals cannot reuse a position from one class for the other.
		/// </summary>
		[Entity(CNSBBM, 20, false)]
		public string SBBM
		{
			set
			{
				if(!OnPropertyChanged(CNSBBM, _SBBM, value)) return;
				_SBBM = value;
				SetFieldChanged(CNSBBM);
			}
			get{return _SBBM;}
		}
		[Entity(CNYQBH, 21, false)]
		public string YQBH
		{
			set
			{
				if(!OnPropertyChanged(CNYQBH, _YQBH, value)) return;
				_YQBH = value;
				SetFieldChanged(CNYQBH);
			}
			get{return _YQBH;}
		}
		[Entity(CNYQMC, 22, false)]
		public string YQMC
		{
			set
			{
				if(!OnPropertyChanged(CNYQMC, _YQMC, value)) return;
				_YQMC = value;
				SetFieldChanged(CNYQMC);
			}
			get{return _YQMC;}
		}
		/// <summary>
		/// CKZFWDX, CKZFWXX and CKZFWSX are stored as strings, and nothing here parses or validates
		/// them. Whatever text OnPropertyChanged accepts is kept as is.
		/// </summary>
		[Entity(CNCKZFWDX, 23, false)]
		public string CKZFWDX
		{
			set
			{
				if(!OnPropertyChanged(CNCKZFWDX, _CKZFWDX, value)) return;
				_CKZFWDX = value;
				SetFieldChanged(CNCKZFWDX);
			}
			get{return _CKZFWDX;}
		}
		[Entity(CNCKZFWXX, 24, false)]
		public string CKZFWXX
		{
			set
			{
				if(!OnPropertyChanged(CNCKZFWXX, _CKZFWXX, value)) return;
				_CKZFWXX = value;
				SetFieldChanged(CNCKZFWXX);
			}
			get{return _CKZFWXX;}
		}
		[Entity(CNCKZFWSX, 25, false)]
		public string CKZFWSX
		{
			set
			{
				if(!OnPropertyChanged(CNCKZFWSX, _CKZFWSX, value)) return;
				_CKZFWSX = value;
				SetFieldChanged(CNCKZFWSX);
			}
			get{return _CKZFWSX;}
		}
		[Entity(CNJLDW, 26, false)]
		public string JLDW
		{
			set
			{
				if(!OnPropertyChanged(CNJLDW, _JLDW, value)) return;
				_JLDW = value;
				SetFieldChanged(CNJLDW);
			}
			get{return _JLDW;}
		}
		[Entity(CNYCTS, 27, false)]
		public string YCTS
		{
			set
			{
				if(!OnPropertyChanged(CNYCTS, _YCTS, value)) return;
				_YCTS = value;
				SetFieldChanged(CNYCTS);
			}
			get{return _YCTS;}
		}
		[Entity(CNYCTSSM, 28, false)]
		public string YCTSSM
		{
			set
			{
				if(!OnPropertyChanged(CNYCTSSM, _YCTSSM, value)) return;
				_YCTSSM = value;
				SetFieldChanged(CNYCTSSM);
			}
			get{return _YCTSSM;}
		}
		[Entity(CNSFWJZ, 29, false)]
		public string SFWJZ
		{
			set
			{
				if(!OnPropertyChanged(CNSFWJZ, _SFWJZ, value)) return;
				_SFWJZ = value;
				SetFieldChanged(CNSFWJZ);
			}
			get{return _SFWJZ;}
		}
		[Entity(CNWJZCZ, 30, false)]
		public string WJZCZ
		{
			set
			{
				if(!OnPropertyChanged(CNWJZCZ, _WJZCZ, value)) return;
				_WJZCZ = value;
				SetFieldChanged(CNWJZCZ);
			}
			get{return _WJZCZ;}
		}
		[Entity(CNYZID, 31, false)]
		public string YZID
		{
			set
			{
				if(!OnPropertyChanged(CNYZID, _YZID, value)) return;
				_YZID = value;
				SetFieldChanged(CNYZID);
			}
			get{return _YZID;}
		}
		/// <summary>
		/// Nullable int with ordinal 32. Assigning null is a valid value and goes through the same
		/// guard as any other value.
		/// </summary>
		[Entity(CNXSSX, 32, false)]
		public int? XSSX
		{
			set
			{
				if(!OnPropertyChanged(CNXSSX, _XSSX, value)) return;
				_XSSX = value;
				SetFieldChanged(CNXSSX);
			}
			get{return _XSSX;}
		}
		[Entity(CNDYFZ, 33, false)]
		public int? DYFZ
		{
			set
			{
				if(!OnPropertyChanged(CNDYFZ, _DYFZ, value)) return;
				_DYFZ = value;
				SetFieldChanged(CNDYFZ);
			}
			get{return _DYFZ;}
		}
		/// <summary>
		/// MJ has ordinal 34 here against 21 in the bacteria result class, although CNMJ is "MJ" in
		/// both.
		/// </summary>
		[Entity(CNMJ, 34, false)]
		public string MJ
		{
			set
			{
				if(!OnPropertyChanged(CNMJ, _MJ, value)) return;
				_MJ = value;
				SetFieldChanged(CNMJ);
			}
			get{return _MJ;}
		}
		[Entity(CNYWSCSJ, 35, false)]
		public DateTime? YWSCSJ
		{
			set
			{
				if(!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) return;
				_YWSCSJ = value;
				SetFieldChanged(CNYWSCSJ);
			}
			get{return _YWSCSJ;}
		}
		[Entity(CNSJSCSJ, 36, false)]
		public DateTime? SJSCSJ
		{
			set
			{
				if(!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
				_SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
			}
			get{return _SJSCSJ;}
		}
		[Entity(CNXGBZ, 37, false)]
		public string XGBZ
		{
			set
			{
				if(!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
				_XGBZ = value;
				SetFieldChanged(CNXGBZ);
			}
			get{return _XGBZ;}
		}
		[Entity(CNYLYL1, 38, false)]
		public string YLYL1
		{
			set
			{
				if(!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
				_YLYL1 = value;
				SetFieldChanged(CNYLYL1);
			}
			get{return _YLYL1;}
		}
		[Entity(CNYLYL2, 39, false)]
		public string YLYL2
		{
			set
			{
				if(!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
				_YLYL2 = value;
				SetFieldChanged(CNYLYL2);
			}
			get{return _YLYL2;}
		}
		/// <summary>
		/// Ordinals 40 and 41 end the sequence. A new property would take 42, along with a new
		/// backing field and a CN constant so its setter can pass the same name to both base-class
		/// calls.
		/// </summary>
		[Entity(CNPUSH_TIME, 40, true)]
		public DateTime PUSH_TIME
		{
			set
			{
				if(!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
				_PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
			get{return _PUSH_TIME;}
		}
		[Entity(CNPUSH_DATE, 41, true)]
		public DateTime PUSH_DATE
		{
			set
			{
				if(!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				_PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
		
		#region 字段名
		/// <summary>
		/// Each value matches the property name after the CN prefix. The same constant is passed to
		/// the Entity attribute, OnPropertyChanged and SetFieldChanged, so a typo here would affect
		/// all three at once. As const members, these values are compiled into every assembly that
		/// references them.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNJYZBLSH = "JYZBLSH";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNBGDH = "BGDH";
		public const string CNBGRQ = "BGRQ";
		public const string CNJYRQ = "JYRQ";
		public const string CNJCRGH = "JCRGH";
		public const string CNJCRXM = "JCRXM";
		public const string CNSHRGH = "SHRGH";
		public const string CNSHRXM = "SHRXM";
		public const string CNYBSFDM = "YBSFDM";
		public const string CNYBSFDMYB = "YBSFDMYB";
		public const string CNJCXMMC = "JCXMMC";
		public const string CNJCZBDM = "JCZBDM";
		public const string CNJCFF = "JCFF";
		public const string CNJCZBMC = "JCZBMC";
		public const string CNJCZBJGDX = "JCZBJGDX";
		public const string CNJCZBJGDL = "JCZBJGDL";
		public const string CNJCZBJGDW = "JCZBJGDW";
		public const string CNLOINC = "LOINC";
		public const string CNSBBM = "SBBM";
		public const string CNYQBH = "YQBH";
		public const string CNYQMC = "YQMC";
		public const string CNCKZFWDX = "CKZFWDX";
		public const string CNCKZFWXX = "CKZFWXX";
		public const string CNCKZFWSX = "CKZFWSX";
		public const string CNJLDW = "JLDW";
		public const string CNYCTS = "YCTS";
		public const string CNYCTSSM = "YCTSSM";
		public const string CNSFWJZ = "SFWJZ";
		public const string CNWJZCZ = "WJZCZ";
		public const string CNYZID = "YZID";
		public const string CNXSSX = "XSSX";
		public const string CNDYFZ = "DYFZ";
		public const string CNMJ = "MJ";
		public const string CNYWSCSJ = "YWSCSJ";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNXGBZ = "XGBZ";
		public const string CNYLYL1 = "YLYL1";
		public const string CNYLYL2 = "YLYL2";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";
		#endregion
	}
}
