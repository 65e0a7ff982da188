/*
 * Holds one row of a 22-column table as properties of an EntityBase subclass, tagged with Entity
 * attributes at ordinals 0 to 21 in declaration order. A setter first hands the column constant,
 * the old field value and the incoming value to OnPropertyChanged. Only when that returns true
 * does it store the value and call SetFieldChanged with the same constant. Getters simply return
 * the field with no check. The layout, flags and setter pattern match the other entity classes in
 * this namespace and differ only in the columns between Newid and the two PUSH columns.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 固定资产安装信息表
	/// </summary>
	public class TB_GDZCAZXXB : EntityBase 
	{
			#region Model
		/// <summary>
		/// Field order mirrors the attribute ordinals below, from _newid at 0 to _PUSH_DATE at 21;
		/// inserting a field in the middle means renumbering every later attribute to keep the
		/// ordinals consecutive.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _HTH;
		private string _GDZCBM;
		private string _AZDD;
		private int? _AZSL;
		private DateTime? _AZRQ;
		private string _AZDW;
		private string _AZGCS;
		private string _YSRXM;
		private string _ZDRXM;
		private DateTime? _ZDRQ;
		private string _SHRXM;
		private DateTime? _SHRQ;
		private string _ZT;
		private DateTime? _DHRQ;
		private int? _BZSL;
		private string _SFFJ;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// The primary-key and identity flags appear only here, on an int that reads 0 in a new
        /// instance until it is assigned.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set{ 
				// Returning early leaves both _newid and the SetFieldChanged record as they were,
				// so a rejected value is not stored.
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNNewid, _newid, value))return; 
				 _newid=value;
				SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
        [Entity("YLJGDM", 1, false)]
		public string YLJGDM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNYLJGDM, _YLJGDM, value))return; 
				 _YLJGDM=value;
				SetFieldChanged(CNYLJGDM);
			}
			get{return _YLJGDM;}
		}
        [Entity("HTH", 2, false)]
		public string HTH
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNHTH, _HTH, value))return; 
				 _HTH=value;
				SetFieldChanged(CNHTH);
			}
			get{return _HTH;}
		}
        [Entity("GDZCBM", 3, false)]
		public string GDZCBM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNGDZCBM, _GDZCBM, value))return; 
				 _GDZCBM=value;
				SetFieldChanged(CNGDZCBM);
			}
			get{return _GDZCBM;}
		}
        [Entity("AZDD", 4, false)]
		public string AZDD
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNAZDD, _AZDD, value))return; 
				 _AZDD=value;
				SetFieldChanged(CNAZDD);
			}
			get{return _AZDD;}
		}
        /// <summary>
        /// AZSL and BZSL are int?, so null stays distinct from 0 in the field and in the old and
        /// new values the guard receives.
        /// </summary>
        [Entity("AZSL", 5, false)]
		public int? AZSL
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNAZSL, _AZSL, value))return; 
				 _AZSL=value;
				SetFieldChanged(CNAZSL);
			}
			get{return _AZSL;}
		}
        /// <summary>
        /// The five nullable date columns here, AZRQ, ZDRQ, SHRQ, DHRQ and SJSCSJ, can hold null,
        /// unlike PUSH_TIME and PUSH_DATE, which default to DateTime.MinValue.
        /// </summary>
        [Entity("AZRQ", 6, false)]
		public DateTime? AZRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNAZRQ, _AZRQ, value))return; 
				 _AZRQ=value;
				SetFieldChanged(CNAZRQ);
			}
			get{return _AZRQ;}
		}
        [Entity("AZDW", 7, false)]
		public string AZDW
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNAZDW, _AZDW, value))return; 
				 _AZDW=value;
				SetFieldChanged(CNAZDW);
			}
			get{return _AZDW;}
		}
        [Entity("AZGCS", 8, false)]
		public string AZGCS
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNAZGCS, _AZGCS, value))return; 
				 _AZGCS=value;
				SetFieldChanged(CNAZGCS);
			}
			get{return _AZGCS;}
		}
        [Entity("YSRXM", 9, false)]
		public string YSRXM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNYSRXM, _YSRXM, value))return; 
				 _YSRXM=value;
				SetFieldChanged(CNYSRXM);
			}
			get{return _YSRXM;}
		}
        [Entity("ZDRXM", 10, false)]
		public string ZDRXM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNZDRXM, _ZDRXM, value))return; 
				 _ZDRXM=value;
				SetFieldChanged(CNZDRXM);
			}
			get{return _ZDRXM;}
		}
        [Entity("ZDRQ", 11, false)]
		public DateTime? ZDRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNZDRQ, _ZDRQ, value))return; 
				 _ZDRQ=value;
				SetFieldChanged(CNZDRQ);
			}
			get{return _ZDRQ;}
		}
        [Entity("SHRXM", 12, false)]
		public string SHRXM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNSHRXM, _SHRXM, value))return; 
				 _SHRXM=value;
				SetFieldChanged(CNSHRXM);
			}
			get{return _SHRXM;}
		}
        [Entity("SHRQ", 13, false)]
		public DateTime? SHRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNSHRQ, _SHRQ, value))return; 
				 _SHRQ=value;
				SetFieldChanged(CNSHRQ);
			}
			get{return _SHRQ;}
		}
        /// <summary>
        /// String columns such as ZT need no nullable wrapper; a null reference goes to the guard
        /// the same way as any other value.
        /// </summary>
        [Entity("ZT", 14, false)]
		public string ZT
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNZT, _ZT, value))return; 
				 _ZT=value;
				SetFieldChanged(CNZT);
			}
			get{return _ZT;}
		}
        [Entity("DHRQ", 15, false)]
		public DateTime? DHRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNDHRQ, _DHRQ, value))return; 
				 _DHRQ=value;
				SetFieldChanged(CNDHRQ);
			}
			get{return _DHRQ;}
		}
        [Entity("BZSL", 16, false)]
		public int? BZSL
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNBZSL, _BZSL, value))return; 
				 _BZSL=value;
				SetFieldChanged(CNBZSL);
			}
			get{return _BZSL;}
		}
        [Entity("SFFJ", 17, false)]
		public string SFFJ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNSFFJ, _SFFJ, value))return; 
				 _SFFJ=value;
				SetFieldChanged(CNSFFJ);
			}
			get{return _SFFJ;}
		}
        [Entity("SJSCSJ", 18, false)]
		public DateTime? SJSCSJ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNSJSCSJ, _SJSCSJ, value))return; 
				 _SJSCSJ=value;
				SetFieldChanged(CNSJSCSJ);
			}
			get{return _SJSCSJ;}
		}
        [Entity("YL1", 19, false)]
		public string YL1
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNYL1, _YL1, value))return; 
				 _YL1=value;
				SetFieldChanged(CNYL1);
			}
			get{return _YL1;}
		}
        /// <summary>
        /// Ordinals 20 and 21 close the list; their third argument is true, matching Newid, while
        /// every column from 1 to 19 passes false.
        /// </summary>
        [Entity("PUSH_TIME", 20, true)]
		public DateTime PUSH_TIME
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNPUSH_TIME, _PUSH_TIME, value))return; 
				 _PUSH_TIME=value;
				SetFieldChanged(CNPUSH_TIME);
			}
			get{return _PUSH_TIME;}
		}
        [Entity("PUSH_DATE", 21, true)]
		public DateTime PUSH_DATE
		{
			set{
				if(!OnPropertyChanged(TB_GDZCAZXXB.CNPUSH_DATE, _PUSH_DATE, value))return; 
				 _PUSH_DATE=value;
				SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
		#region ContantNames
		/// <summary>
		/// The constants repeat the attribute names character for character and serve as the keys
		/// each setter passes; a mismatch would make a setter report a name different from its
		/// attribute.
		/// </summary>
		public const string CNNewid="Newid";
		public const string CNYLJGDM="YLJGDM";
		public const string CNHTH="HTH";
		public const string CNGDZCBM="GDZCBM";
		public const string CNAZDD="AZDD";
		public const string CNAZSL="AZSL";
		public const string CNAZRQ="AZRQ";
		public const string CNAZDW="AZDW";
		public const string CNAZGCS="AZGCS";
		public const string CNYSRXM="YSRXM";
		public const string CNZDRXM="ZDRXM";
		public const string CNZDRQ="ZDRQ";
		public const string CNSHRXM="SHRXM";
		public const string CNSHRQ="SHRQ";
		public const string CNZT="ZT";
		public const string CNDHRQ="DHRQ";
		public const string CNBZSL="BZSL";
		public const string CNSFFJ="SFFJ";
		public const string CNSJSCSJ="SJSCSJ";
		public const string CNYL1="YL1";
		public const string CNPUSH_TIME="PUSH_TIME";
		public const string CNPUSH_DATE="PUSH_DATE";
		#endregion
    }
}
