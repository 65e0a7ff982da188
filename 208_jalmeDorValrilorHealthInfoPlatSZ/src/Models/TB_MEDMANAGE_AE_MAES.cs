/*
 * Maps one table row of 35 columns onto a change-tracking entity derived from EntityBase. Each
 * column has a private backing field, a CN-prefixed constant holding its name, and a property. The
 * property's Entity attribute gives the column name and a position, numbered 0 to 34 in
 * declaration order. Every setter first calls the inherited OnPropertyChanged with the name, the
 * old value and the new value. If that returns false, the setter stops. Otherwise it stores the
 * value and then records the column through SetFieldChanged.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
	/// <summary>
	/// The class has no logic beyond its setters. All change handling goes through
	/// OnPropertyChanged and SetFieldChanged, which it inherits from EntityBase.
	/// </summary>
	public class TB_MEDMANAGE_AE_MAES : EntityBase {

		/// <summary>
		/// The key's backing field is a plain int, so a new entity reads 0 until a value is
		/// assigned.
		/// </summary>
		private int _newid;
		/// <summary>
		/// The setter's two calls use this constant for the column name, while the attribute
		/// repeats it as a literal. Renaming a column therefore means changing both so they still
		/// match.
		/// </summary>
		public const string CNNewid = "Newid";
		/// <summary>
		/// Only this column has IsPrimaryKey and IsIdentity. It is also one of three columns, along
		/// with PUSH_TIME and PUSH_DATE, whose attribute passes true as the third positional
		/// argument.
		/// </summary>
		[Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid {
			get { return _newid; }
			set {
				// When the base returns false, the setter exits before assigning, so _newid keeps
				// its old value and nothing is marked. For example, setting Newid from 0 to 5 with
				// a true result stores 5 and then marks Newid.
				if(!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid = value;
				// Marking comes only after the store, so a rejected value is never recorded. The
				// name passed here must be the same constant used in the check above.
				SetFieldChanged(CNNewid);
			}
		}

		/// <summary>
		/// String columns like this one start as null until set. The setter sends null through the
		/// same OnPropertyChanged gate as any other value.
		/// </summary>
		private string _JLBH;
		public const string CNJLBH = "JLBH";
		/// <summary>
		/// Positions follow declaration order and each later property takes the next index, up to
		/// 34. A column inserted in the middle would have to shift the indices after it to keep the
		/// sequence unbroken.
		/// </summary>
		[Entity("JLBH", 1)]
		public string JLBH {
			get { return _JLBH; }
			set {
				if(!OnPropertyChanged(CNJLBH, _JLBH, value)) return;
				_JLBH = value;
				SetFieldChanged(CNJLBH);
			}
		}

		private string _YLJGDM;
		public const string CNYLJGDM = "YLJGDM";
		[Entity("YLJGDM", 2)]
		public string YLJGDM {
			get { return _YLJGDM; }
			set {
				if(!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
				_YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
			}
		}

		private string _JZLSH;
		public const string CNJZLSH = "JZLSH";
		[Entity("JZLSH", 3)]
		public string JZLSH {
			get { return _JZLSH; }
			set {
				if(!OnPropertyChanged(CNJZLSH, _JZLSH, value)) return;
				_JZLSH = value;
				SetFieldChanged(CNJZLSH);
			}
		}

		private string _HZDAH;
		public const string CNHZDAH = "HZDAH";
		[Entity("HZDAH", 4)]
		public string HZDAH {
			get { return _HZDAH; }
			set {
				if(!OnPropertyChanged(CNHZDAH, _HZDAH, value)) return;
				_HZDAH = value;
				SetFieldChanged(CNHZDAH);
			}
		}

		private string _MZZYBZ;
		public const string CNMZZYBZ = "MZZYBZ";
		[Entity("MZZYBZ", 5)]
		public string MZZYBZ {
			get { return _MZZYBZ; }
			set {
				if(!OnPropertyChanged(CNMZZYBZ, _MZZYBZ, value)) return;
				_MZZYBZ = value;
				SetFieldChanged(CNMZZYBZ);
			}
		}

		/// <summary>
		/// A nullable DateTime lets this column hold no value. It stays null until assigned, unlike
		/// the two non-nullable push columns at the end.
		/// </summary>
		private DateTime? _BGRQ;
		public const string CNBGRQ = "BGRQ";
		[Entity("BGRQ", 6)]
		public DateTime? BGRQ {
			get { return _BGRQ; }
			set {
				if(!OnPropertyChanged(CNBGRQ, _BGRQ, value)) return;
				_BGRQ = value;
				SetFieldChanged(CNBGRQ);
			}
		}

		private DateTime? _BLSJFSSJ;
		public const string CNBLSJFSSJ = "BLSJFSSJ";
		[Entity("BLSJFSSJ", 7)]
		public DateTime? BLSJFSSJ {
			get { return _BLSJFSSJ; }
			set {
				if(!OnPropertyChanged(CNBLSJFSSJ, _BLSJFSSJ, value)) return;
				_BLSJFSSJ = value;
				SetFieldChanged(CNBLSJFSSJ);
			}
		}

		private string _HZXM;
		public const string CNHZXM = "HZXM";
		[Entity("HZXM", 8)]
		public string HZXM {
			get { return _HZXM; }
			set {
				if(!OnPropertyChanged(CNHZXM, _HZXM, value)) return;
				_HZXM = value;
				SetFieldChanged(CNHZXM);
			}
		}

		private string _XBDM;
		public const string CNXBDM = "XBDM";
		[Entity("XBDM", 9)]
		public string XBDM {
			get { return _XBDM; }
			set {
				if(!OnPropertyChanged(CNXBDM, _XBDM, value)) return;
				_XBDM = value;
				SetFieldChanged(CNXBDM);
			}
		}

		/// <summary>
		/// NLS and NLY are separate nullable int columns at indices 10 and 11. Neither setter
		/// checks a range or relates one value to the other.
		/// </summary>
		private int? _NLS;
		public const string CNNLS = "NLS";
		[Entity("NLS", 10)]
		public int? NLS {
			get { return _NLS; }
			set {
				if(!OnPropertyChanged(CNNLS, _NLS, value)) return;
				_NLS = value;
				SetFieldChanged(CNNLS);
			}
		}

		private int? _NLY;
		public const string CNNLY = "NLY";
		[Entity("NLY", 11)]
		public int? NLY {
			get { return _NLY; }
			set {
				if(!OnPropertyChanged(CNNLY, _NLY, value)) return;
				_NLY = value;
				SetFieldChanged(CNNLY);
			}
		}

		private string _CYZKDM;
		public const string CNCYZKDM = "CYZKDM";
		[Entity("CYZKDM", 12)]
		public string CYZKDM {
			get { return _CYZKDM; }
			set {
				if(!OnPropertyChanged(CNCYZKDM, _CYZKDM, value)) return;
				_CYZKDM = value;
				SetFieldChanged(CNCYZKDM);
			}
		}

		private DateTime? _JZRQSJ;
		public const string CNJZRQSJ = "JZRQSJ";
		[Entity("JZRQSJ", 13)]
		public DateTime? JZRQSJ {
			get { return _JZRQSJ; }
			set {
				if(!OnPropertyChanged(CNJZRQSJ, _JZRQSJ, value)) return;
				_JZRQSJ = value;
				SetFieldChanged(CNJZRQSJ);
			}
		}

		private string _ZDMC;
		public const string CNZDMC = "ZDMC";
		[Entity("ZDMC", 14)]
		public string ZDMC {
			get { return _ZDMC; }
			set {
				if(!OnPropertyChanged(CNZDMC, _ZDMC, value)) return;
				_ZDMC = value;
				SetFieldChanged(CNZDMC);
			}
		}

		private string _ZDDM;
		public const string CNZDDM = "ZDDM";
		[Entity("ZDDM", 15)]
		public string ZDDM {
			get { return _ZDDM; }
			set {
				if(!OnPropertyChanged(CNZDDM, _ZDDM, value)) return;
				_ZDDM = value;
				SetFieldChanged(CNZDDM);
			}
		}

		private string _KSMC;
		public const string CNKSMC = "KSMC";
		[Entity("KSMC", 16)]
		public string KSMC {
			get { return _KSMC; }
			set {
				if(!OnPropertyChanged(CNKSMC, _KSMC, value)) return;
				_KSMC = value;
				SetFieldChanged(CNKSMC);
			}
		}

		private string _KSDM;
		public const string CNKSDM = "KSDM";
		[Entity("KSDM", 17)]
		public string KSDM {
			get { return _KSDM; }
			set {
				if(!OnPropertyChanged(CNKSDM, _KSDM, value)) return;
				_KSDM = value;
				SetFieldChanged(CNKSDM);
			}
		}

		private string _SJFSCSMC;
		public const string CNSJFSCSMC = "SJFSCSMC";
		[Entity("SJFSCSMC", 18)]
		public string SJFSCSMC {
			get { return _SJFSCSMC; }
			set {
				if(!OnPropertyChanged(CNSJFSCSMC, _SJFSCSMC, value)) return;
				_SJFSCSMC = value;
				SetFieldChanged(CNSJFSCSMC);
			}
		}

		private string _SJFSCSDM;
		public const string CNSJFSCSDM = "SJFSCSDM";
		[Entity("SJFSCSDM", 19)]
		public string SJFSCSDM {
			get { return _SJFSCSDM; }
			set {
				if(!OnPropertyChanged(CNSJFSCSDM, _SJFSCSDM, value)) return;
				_SJFSCSDM = value;
				SetFieldChanged(CNSJFSCSDM);
			}
		}

		private string _BLHGBZ;
		public const string CNBLHGBZ = "BLHGBZ";
		[Entity("BLHGBZ", 20)]
		public string BLHGBZ {
			get { return _BLHGBZ; }
			set {
				if(!OnPropertyChanged(CNBLHGBZ, _BLHGBZ, value)) return;
				_BLHGBZ = value;
				SetFieldChanged(CNBLHGBZ);
			}
		}

		private string _BLSJLBMC;
		public const string CNBLSJLBMC = "BLSJLBMC";
		[Entity("BLSJLBMC", 21)]
		public string BLSJLBMC {
			get { return _BLSJLBMC; }
			set {
				if(!OnPropertyChanged(CNBLSJLBMC, _BLSJLBMC, value)) return;
				_BLSJLBMC = value;
				SetFieldChanged(CNBLSJLBMC);
			}
		}

		private string _BLSJLBDM;
		public const string CNBLSJLBDM = "BLSJLBDM";
		[Entity("BLSJLBDM", 22)]
		public string BLSJLBDM {
			get { return _BLSJLBDM; }
			set {
				if(!OnPropertyChanged(CNBLSJLBDM, _BLSJLBDM, value)) return;
				_BLSJLBDM = value;
				SetFieldChanged(CNBLSJLBDM);
			}
		}

		private string _BLSJDJDM;
		public const string CNBLSJDJDM = "BLSJDJDM";
		[Entity("BLSJDJDM", 23)]
		public string BLSJDJDM {
			get { return _BLSJDJDM; }
			set {
				if(!OnPropertyChanged(CNBLSJDJDM, _BLSJDJDM, value)) return;
				_BLSJDJDM = value;
				SetFieldChanged(CNBLSJDJDM);
			}
		}

		private string _BLSJDSRLBDM;
		public const string CNBLSJDSRLBDM = "BLSJDSRLBDM";
		[Entity("BLSJDSRLBDM", 24)]
		public string BLSJDSRLBDM {
			get { return _BLSJDSRLBDM; }
			set {
				if(!OnPropertyChanged(CNBLSJDSRLBDM, _BLSJDSRLBDM, value)) return;
				_BLSJDSRLBDM = value;
				SetFieldChanged(CNBLSJDSRLBDM);
			}
		}

		private string _BGYSGH;
		public const string CNBGYSGH = "BGYSGH";
		[Entity("BGYSGH", 25)]
		public string BGYSGH {
			get { return _BGYSGH; }
			set {
				if(!OnPropertyChanged(CNBGYSGH, _BGYSGH, value)) return;
				_BGYSGH = value;
				SetFieldChanged(CNBGYSGH);
			}
		}

		private string _BGYSXM;
		public const string CNBGYSXM = "BGYSXM";
		[Entity("BGYSXM", 26)]
		public string BGYSXM {
			get { return _BGYSXM; }
			set {
				if(!OnPropertyChanged(CNBGYSXM, _BGYSXM, value)) return;
				_BGYSXM = value;
				SetFieldChanged(CNBGYSXM);
			}
		}

		private string _MJ;
		public const string CNMJ = "MJ";
		[Entity("MJ", 27)]
		public string MJ {
			get { return _MJ; }
			set {
				if(!OnPropertyChanged(CNMJ, _MJ, value)) return;
				_MJ = value;
				SetFieldChanged(CNMJ);
			}
		}

		private string _XGBZ;
		public const string CNXGBZ = "XGBZ";
		[Entity("XGBZ", 28)]
		public string XGBZ {
			get { return _XGBZ; }
			set {
				if(!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
				_XGBZ = value;
				SetFieldChanged(CNXGBZ);
			}
		}

		/// <summary>
		/// YWSCSJ and SJSCSJ are nullable timestamps at indices 29 and 30. Each is gated and marked
		/// on its own, so setting one never touches the other.
		/// </summary>
		private DateTime? _YWSCSJ;
		public const string CNYWSCSJ = "YWSCSJ";
		[Entity("YWSCSJ", 29)]
		public DateTime? YWSCSJ {
			get { return _YWSCSJ; }
			set {
				if(!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) return;
				_YWSCSJ = value;
				SetFieldChanged(CNYWSCSJ);
			}
		}

		private DateTime? _SJSCSJ;
		public const string CNSJSCSJ = "SJSCSJ";
		[Entity("SJSCSJ", 30)]
		public DateTime? SJSCSJ {
			get { return _SJSCSJ; }
			set {
				if(!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
				_SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
			}
		}

		private string _YLYL1;
		public const string CNYLYL1 = "YLYL1";
		[Entity("YLYL1", 31)]
		public string YLYL1 {
			get { return _YLYL1; }
			set {
				if(!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
				_YLYL1 = value;
				SetFieldChanged(CNYLYL1);
			}
		}

		private string _YLYL2;
		public const string CNYLYL2 = "YLYL2";
		[Entity("YLYL2", 32)]
		public string YLYL2 {
			get { return _YLYL2; }
			set {
				if(!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
				_YLYL2 = value;
				SetFieldChanged(CNYLYL2);
			}
		}

		/// <summary>
		/// This is the first of the only two non-nullable DateTime columns. An entity that never
		/// sets it reads DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _PUSH_TIME;
		public const string CNPUSH_TIME = "PUSH_TIME";
		/// <summary>
		/// Index 33 passes true as the third positional argument, the same as PUSH_DATE and Newid.
		/// No other column does this.
		/// </summary>
		[Entity("PUSH_TIME", 33, true)]
		public DateTime PUSH_TIME {
			get { return _PUSH_TIME; }
			set {
				if(!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
				_PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
		}

		/// <summary>
		/// PUSH_DATE is also non-nullable and defaults to DateTime.MinValue. Nothing here derives
		/// it from PUSH_TIME, so callers must set each one themselves.
		/// </summary>
		private DateTime _PUSH_DATE;
		public const string CNPUSH_DATE = "PUSH_DATE";
		[Entity("PUSH_DATE", 34, true)]
		public DateTime PUSH_DATE {
			get { return _PUSH_DATE; }
			set {
				// This is the same gate as every other setter: a false result from the base leaves
				// PUSH_DATE at its previous value and unmarked.
				if(!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				_PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
			}
		}
	}
}
