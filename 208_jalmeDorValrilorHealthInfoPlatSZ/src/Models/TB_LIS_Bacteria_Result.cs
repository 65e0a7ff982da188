/*
 * Holds one bacteria-type result record as a change-tracked entity built on EntityBase from the
 * SelvaZa.DbCore library. Each private field backs a public property whose setter asks the base
 * class's OnPropertyChanged whether to accept the new value, then stores it and reports the field
 * name through SetFieldChanged. The base class can therefore tell which fields were altered. The
 * Entity attribute on each property pairs it with a string constant from the field-name region and
 * an ordinal that runs from 0 to 28 with no gaps. The constants hold the names as compile-time
 * strings, so a field can be named without a literal.
 */
using System;

using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 细菌型检验结果
	/// </summary>
	public class TB_LIS_Bacteria_Result : EntityBase
	{
		/// <summary>
		/// Backing value for Newid. As an int it starts at 0 until it is set or loaded. Newid is
		/// the only property in this class whose attribute marks it as primary key and identity.
		/// </summary>
		private int _newid;
		private string _XJJGLSH;
		private string _YLJGDM;
		private string _BGDH;
		/// <summary>
		/// Nullable, unlike PUSH_TIME and PUSH_DATE, so an unset value stays null rather than
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? _BGRQ;
		private string _WJZZT;
		private string _XJDH;
		private string _XJMC;
		private string _JLJS;
		private string _BYJ;
		private string _BYSJ;
		private string _PYTJ;
		private string _FXFS;
		private string _JCJG;
		private string _JCJGDM;
		private string _JCJGWZ;
		private string _SBBM;
		private string _YQBH;
		private string _YQMC;
		private string _SYBXH;
		private string _SYBMC;
		private string _MJ;
		private string _XGBZ;
		private DateTime? _YWSCSJ;
		private DateTime? _SJSCSJ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// PUSH_TIME and PUSH_DATE are plain DateTime. A record whose setters were never called
		/// carries DateTime.MinValue in both, not null.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		#region Model
		/// <summary>
		/// The third attribute argument is true here and on PUSH_TIME and PUSH_DATE, and false on
		/// every other property. The named arguments add the primary-key and identity flags, which
		/// no other property in this class carries.
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set
			{
				// OnPropertyChanged receives the name, the current value and the incoming value
				// while _newid still holds the old one. When it returns false the setter exits,
				// the field keeps its old value and SetFieldChanged is not called.
				if(!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid = value;
				// Runs only after the store, so by the time the field is reported as changed it
				// already holds the new value. Every setter below keeps the same order: guard,
				// store, mark.
				SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
		[Entity(CNXJJGLSH, 1, false)]
		public string XJJGLSH
		{
			set
			{
				if(!OnPropertyChanged(CNXJJGLSH, _XJJGLSH, value)) return;
				_XJJGLSH = value;
				SetFieldChanged(CNXJJGLSH);
			}
			get{return _XJJGLSH;}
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
		/// The ordinal is the property's position in the attribute sequence. BGRQ is 4 here and
		/// also 4 in the indicator entity, but shared names do not keep the same ordinal across the
		/// two classes. For example, MJ is 21 here and 34 there.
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
		[Entity(CNWJZZT, 5, false)]
		public string WJZZT
		{
			set
			{
				if(!OnPropertyChanged(CNWJZZT, _WJZZT, value)) return;
				_WJZZT = value;
				SetFieldChanged(CNWJZZT);
			}
			get{return _WJZZT;}
		}
		[Entity(CNXJDH, 6, false)]
		public string XJDH
		{
			set
			{
				if(!OnPropertyChanged(CNXJDH, _XJDH, value)) return;
				_XJDH = value;
				SetFieldChanged(CNXJDH);
			}
			get{return _XJDH;}
		}
		[Entity(CNXJMC, 7, false)]
		public string XJMC
		{
			set
			{
				if(!OnPropertyChanged(CNXJMC, _XJMC, value)) return;
				_XJMC = value;
				SetFieldChanged(CNXJMC);
			}
			get{return _XJMC;}
		}
		[Entity(CNJLJS, 8, false)]
		public string JLJS
		{
			set
			{
				if(!OnPropertyChanged(CNJLJS, _JLJS, value)) return;
				_JLJS = value;
				SetFieldChanged(CNJLJS);
			}
			get{return _JLJS;}
		}
		[Entity(CNBYJ, 9, false)]
		public string BYJ
		{
			set
			{
				if(!OnPropertyChanged(CNBYJ, _BYJ, value)) return;
				_BYJ = value;
				SetFieldChanged(CNBYJ);
			}
			get{return _BYJ;}
		}
		[Entity(CNBYSJ, 10, false)]
		public string BYSJ
		{
			set
			{
				if(!OnPropertyChanged(CNBYSJ, _BYSJ, value)) return;
				_BYSJ = value;
				SetFieldChanged(CNBYSJ);
			}
			get{return _BYSJ;}
		}
		[Entity(CNPYTJ, 11, false)]
		public string PYTJ
		{
			set
			{
				if(!OnPropertyChanged(CNPYTJ, _PYTJ, value)) return;
				_PYTJ = value;
				SetFieldChanged(CNPYTJ);
			}
			get{return _PYTJ;}
		}
		[Entity(CNFXFS, 12, false)]
		public string FXFS
		{
			set
			{
				if(!OnPropertyChanged(CNFXFS, _FXFS, value)) return;
				_FXFS = value;
				SetFieldChanged(CNFXFS);
			}
			get{return _FXFS;}
		}
		[Entity(CNJCJG, 13, false)]
		public string JCJG
		{
			set
			{
				if(!OnPropertyChanged(CNJCJG, _JCJG, value)) return;
				_JCJG = value;
				SetFieldChanged(CNJCJG);
			}
			get{return _JCJG;}
		}
		[Entity(CNJCJGDM, 14, false)]
		public string JCJGDM
		{
			set
			{
				if(!OnPropertyChanged(CNJCJGDM, _JCJGDM, value)) return;
				_JCJGDM = value;
				SetFieldChanged(CNJCJGDM);
			}
			get{return _JCJGDM;}
		}
		[Entity(CNJCJGWZ, 15, false)]
		public string JCJGWZ
		{
			set
			{
				if(!OnPropertyChanged(CNJCJGWZ, _JCJGWZ, value)) return;
				_JCJGWZ = value;
				SetFieldChanged(CNJCJGWZ);
			}
			get{return _JCJGWZ;}
		}
		[Entity(CNSBBM, 16, false)]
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
		[Entity(CNYQBH, 17, false)]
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
		[Entity(CNYQMC, 18, false)]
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
		[Entity(CNSYBXH, 19, false)]
		public string SYBXH
		{
			set
			{
				if(!OnPropertyChanged(CNSYBXH, _SYBXH, value)) return;
				_SYBXH = value;
				SetFieldChanged(CNSYBXH);
			}
			get{return _SYBXH;}
		}
		[Entity(CNSYBMC, 20, false)]
		public string SYBMC
		{
			set
			{
				if(!OnPropertyChanged(CNSYBMC, _SYBMC, value)) return;
				_SYBMC = value;
				SetFieldChanged(CNSYBMC);
			}
			get{return _SYBMC;}
		}
		[Entity(CNMJ, 21, false)]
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
		[Entity(CNXGBZ, 22, false)]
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
		[Entity(CNYWSCSJ, 23, false)]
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
		[Entity(CNSJSCSJ, 24, false)]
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
		[Entity(CNYLYL1, 25, false)]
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
		[Entity(CNYLYL2, 26, false)]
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
		/// Ordinals 27 and 28 close the sequence. A new property would need the next free ordinal,
		/// its own backing field and a matching CN constant to follow the same layout.
		/// </summary>
		[Entity(CNPUSH_TIME, 27, true)]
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
		[Entity(CNPUSH_DATE, 28, true)]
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
		/// Each constant's value equals its own suffix and the property it names; for example,
		/// CNBGDH is "BGDH" for BGDH. Because these are const, their values are compiled into any
		/// assembly that uses them, so changing one requires rebuilding those users.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNXJJGLSH = "XJJGLSH";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNBGDH = "BGDH";
		public const string CNBGRQ = "BGRQ";
		public const string CNWJZZT = "WJZZT";
		public const string CNXJDH = "XJDH";
		public const string CNXJMC = "XJMC";
		public const string CNJLJS = "JLJS";
		public const string CNBYJ = "BYJ";
		public const string CNBYSJ = "BYSJ";
		public const string CNPYTJ = "PYTJ";
		public const string CNFXFS = "FXFS";
		public const string CNJCJG = "JCJG";
		public const string CNJCJGDM = "JCJGDM";
		public const string CNJCJGWZ = "JCJGWZ";
		public const string CNSBBM = "SBBM";
		public const string CNYQBH = "YQBH";
		public const string CNYQMC = "YQMC";
		public const string CNSYBXH = "SYBXH";
		public const string CNSYBMC = "SYBMC";
		public const string CNMJ = "MJ";
		public const string CNXGBZ = "XGBZ";
		public const string CNYWSCSJ = "YWSCSJ";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNYLYL1 = "YLYL1";
		public const string CNYLYL2 = "YLYL2";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";
		#endregion
	}
}
