/*
 * Represents one row of a 15-column table, with ordinals 0 to 14, through EntityBase properties
 * whose setters gate each write on OnPropertyChanged and then report the column to
 * SetFieldChanged. Newid carries the only key and identity flags, PUSH_TIME and PUSH_DATE close
 * the list, and the CN constants at the end name every column for those calls.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 固定资产采购合同表
	/// </summary>
	public class TB_GDZCCGHTB : EntityBase 
	{
			#region Model
		/// <summary>
		/// HTJE is the only decimal column and is nullable; Newid, PUSH_TIME and PUSH_DATE are the
		/// only value-typed fields without a null state.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _HTH;
		private string _CGJHDH;
		private DateTime? _QDRQ;
		private DateTime? _HTKSRQ;
		private DateTime? _HTJSRQ;
		private string _HTLB;
		private string _GHSBM;
		private string _HTJJ;
		private decimal? _HTJE;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set{ 
				// The setter makes no comparison of its own; whether an equal or unwanted value is
				// dropped depends entirely on what OnPropertyChanged returns.
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNNewid, _newid, value))return; 
				 _newid=value;
				SetFieldChanged(CNNewid);
			}
			// Reading Newid never calls into the base class; the getter returns the backing field
			// directly.
			get{return _newid;}
		}
        [Entity("YLJGDM", 1, false)]
		public string YLJGDM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNYLJGDM, _YLJGDM, value))return; 
				 _YLJGDM=value;
				SetFieldChanged(CNYLJGDM);
			}
			get{return _YLJGDM;}
		}
        [Entity("HTH", 2, false)]
		public string HTH
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNHTH, _HTH, value))return; 
				 _HTH=value;
				SetFieldChanged(CNHTH);
			}
			get{return _HTH;}
		}
        [Entity("CGJHDH", 3, false)]
		public string CGJHDH
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNCGJHDH, _CGJHDH, value))return; 
				 _CGJHDH=value;
				SetFieldChanged(CNCGJHDH);
			}
			get{return _CGJHDH;}
		}
        /// <summary>
        /// QDRQ, HTKSRQ and HTJSRQ are independent DateTime? fields, and nothing in this class
        /// relates them to each other, so any combination passes unless OnPropertyChanged rejects
        /// it.
        /// </summary>
        [Entity("QDRQ", 4, false)]
		public DateTime? QDRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNQDRQ, _QDRQ, value))return; 
				 _QDRQ=value;
				SetFieldChanged(CNQDRQ);
			}
			get{return _QDRQ;}
		}
        [Entity("HTKSRQ", 5, false)]
		public DateTime? HTKSRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNHTKSRQ, _HTKSRQ, value))return; 
				 _HTKSRQ=value;
				SetFieldChanged(CNHTKSRQ);
			}
			get{return _HTKSRQ;}
		}
        [Entity("HTJSRQ", 6, false)]
		public DateTime? HTJSRQ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNHTJSRQ, _HTJSRQ, value))return; 
				 _HTJSRQ=value;
				SetFieldChanged(CNHTJSRQ);
			}
			get{return _HTJSRQ;}
		}
        [Entity("HTLB", 7, false)]
		public string HTLB
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNHTLB, _HTLB, value))return; 
				 _HTLB=value;
				SetFieldChanged(CNHTLB);
			}
			get{return _HTLB;}
		}
        [Entity("GHSBM", 8, false)]
		public string GHSBM
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNGHSBM, _GHSBM, value))return; 
				 _GHSBM=value;
				SetFieldChanged(CNGHSBM);
			}
			get{return _GHSBM;}
		}
        [Entity("HTJJ", 9, false)]
		public string HTJJ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNHTJJ, _HTJJ, value))return; 
				 _HTJJ=value;
				SetFieldChanged(CNHTJJ);
			}
			get{return _HTJJ;}
		}
        /// <summary>
        /// A null HTJE and an HTJE of 0 are different values, both for the stored field and for the
        /// old and new arguments the guard receives.
        /// </summary>
        [Entity("HTJE", 10, false)]
		public decimal? HTJE
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNHTJE, _HTJE, value))return; 
				 _HTJE=value;
				SetFieldChanged(CNHTJE);
			}
			get{return _HTJE;}
		}
        [Entity("SJSCSJ", 11, false)]
		public DateTime? SJSCSJ
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNSJSCSJ, _SJSCSJ, value))return; 
				 _SJSCSJ=value;
				SetFieldChanged(CNSJSCSJ);
			}
			get{return _SJSCSJ;}
		}
        [Entity("YL1", 12, false)]
		public string YL1
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNYL1, _YL1, value))return; 
				 _YL1=value;
				SetFieldChanged(CNYL1);
			}
			get{return _YL1;}
		}
        /// <summary>
        /// Like Newid, these two columns pass true as the attribute's third argument; they sit at
        /// ordinals 13 and 14, the last two.
        /// </summary>
        [Entity("PUSH_TIME", 13, true)]
		public DateTime PUSH_TIME
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNPUSH_TIME, _PUSH_TIME, value))return; 
				 _PUSH_TIME=value;
				SetFieldChanged(CNPUSH_TIME);
			}
			get{return _PUSH_TIME;}
		}
        [Entity("PUSH_DATE", 14, true)]
		public DateTime PUSH_DATE
		{
			set{
				if(!OnPropertyChanged(TB_GDZCCGHTB.CNPUSH_DATE, _PUSH_DATE, value))return; 
				 _PUSH_DATE=value;
				SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
		#region ContantNames
		/// <summary>
		/// Every setter above uses one of these constants twice, once for the guard and once for
		/// SetFieldChanged, so both calls always name the same column.
		/// </summary>
		public const string CNNewid="Newid";
		public const string CNYLJGDM="YLJGDM";
		public const string CNHTH="HTH";
		public const string CNCGJHDH="CGJHDH";
		public const string CNQDRQ="QDRQ";
		public const string CNHTKSRQ="HTKSRQ";
		public const string CNHTJSRQ="HTJSRQ";
		public const string CNHTLB="HTLB";
		public const string CNGHSBM="GHSBM";
		public const string CNHTJJ="HTJJ";
		public const string CNHTJE="HTJE";
		public const string CNSJSCSJ="SJSCSJ";
		public const string CNYL1="YL1";
		public const string CNPUSH_TIME="PUSH_TIME";
		public const string CNPUSH_DATE="PUSH_DATE";
		#endregion
    }
}
