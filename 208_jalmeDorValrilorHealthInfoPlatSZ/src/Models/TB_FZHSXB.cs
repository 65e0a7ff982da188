/*
 * Maps one row of a 24-column table onto typed properties for the SelvaZa.DbCore entity layer.
 * Each property carries an Entity attribute with its column name and an ordinal from 0 through 23.
 * Every setter runs the same three steps: it asks the inherited OnPropertyChanged whether to
 * accept the new value, writes the backing field only when that returns true, and then reports the
 * column to SetFieldChanged. The CN constants at the end supply the column-name strings used as
 * keys in those calls, so the attribute text and the constant must stay identical.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 辅助核算项表
	/// </summary>
	public class TB_FZHSXB : EntityBase 
	{
			#region Model
		/// <summary>
		/// Newid, PUSH_TIME and PUSH_DATE are non-nullable, so a fresh instance holds 0 and
		/// DateTime.MinValue in them until a setter runs, while every other value-typed field
		/// starts as null.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _PZHSXLH;
		private string _PZMXXLH;
		private int? _FLHH;
		private string _KJKM;
		private string _HTH;
		private DateTime? _FSRQ;
		private DateTime? _DQRQ;
		private string _JSFS;
		private string _ZPH;
		private string _DFYHZH;
		private int? _DZBJ;
		private DateTime? _DZRQ;
		private string _BIZ;
		private decimal? _JFJE;
		private decimal? _DFJE;
		private decimal? _DJ;
		private string _XJLLXM;
		private decimal? _YE;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// Only this property sets IsPrimaryKey and IsIdentity; its third argument, true, is shared
        /// with PUSH_TIME and PUSH_DATE, whereas every other column in this class passes false.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set{ 
				// The current field value is passed before it is overwritten, because it would be
				// gone if the assignment came first; when the check returns false the setter exits
				// and neither the field nor the change mark is touched.
				if(!OnPropertyChanged(TB_FZHSXB.CNNewid, _newid, value))return; 
				 _newid=value;
				// By the time SetFieldChanged runs, the backing field already holds the new value,
				// and a rejected value never reaches this line.
				SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
        [Entity("YLJGDM", 1, false)]
		public string YLJGDM
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNYLJGDM, _YLJGDM, value))return; 
				 _YLJGDM=value;
				SetFieldChanged(CNYLJGDM);
			}
			get{return _YLJGDM;}
		}
        [Entity("PZHSXLH", 2, false)]
		public string PZHSXLH
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNPZHSXLH, _PZHSXLH, value))return; 
				 _PZHSXLH=value;
				SetFieldChanged(CNPZHSXLH);
			}
			get{return _PZHSXLH;}
		}
        [Entity("PZMXXLH", 3, false)]
		public string PZMXXLH
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNPZMXXLH, _PZMXXLH, value))return; 
				 _PZMXXLH=value;
				SetFieldChanged(CNPZMXXLH);
			}
			get{return _PZMXXLH;}
		}
        /// <summary>
        /// Because FLHH is int?, an unset value and an explicit 0 are different values, both in the
        /// field and in the old and new arguments OnPropertyChanged receives.
        /// </summary>
        [Entity("FLHH", 4, false)]
		public int? FLHH
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNFLHH, _FLHH, value))return; 
				 _FLHH=value;
				SetFieldChanged(CNFLHH);
			}
			get{return _FLHH;}
		}
        [Entity("KJKM", 5, false)]
		public string KJKM
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNKJKM, _KJKM, value))return; 
				 _KJKM=value;
				SetFieldChanged(CNKJKM);
			}
			get{return _KJKM;}
		}
        [Entity("HTH", 6, false)]
		public string HTH
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNHTH, _HTH, value))return; 
				 _HTH=value;
				SetFieldChanged(CNHTH);
			}
			get{return _HTH;}
		}
        /// <summary>
        /// Date columns here are DateTime?, so a missing date stays null instead of falling back to
        /// DateTime.MinValue as the non-nullable PUSH columns do.
        /// </summary>
        [Entity("FSRQ", 7, false)]
		public DateTime? FSRQ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNFSRQ, _FSRQ, value))return; 
				 _FSRQ=value;
				SetFieldChanged(CNFSRQ);
			}
			get{return _FSRQ;}
		}
        [Entity("DQRQ", 8, false)]
		public DateTime? DQRQ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNDQRQ, _DQRQ, value))return; 
				 _DQRQ=value;
				SetFieldChanged(CNDQRQ);
			}
			get{return _DQRQ;}
		}
        [Entity("JSFS", 9, false)]
		public string JSFS
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNJSFS, _JSFS, value))return; 
				 _JSFS=value;
				SetFieldChanged(CNJSFS);
			}
			get{return _JSFS;}
		}
        [Entity("ZPH", 10, false)]
		public string ZPH
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNZPH, _ZPH, value))return; 
				 _ZPH=value;
				SetFieldChanged(CNZPH);
			}
			get{return _ZPH;}
		}
        [Entity("DFYHZH", 11, false)]
		public string DFYHZH
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNDFYHZH, _DFYHZH, value))return; 
				 _DFYHZH=value;
				SetFieldChanged(CNDFYHZH);
			}
			get{return _DFYHZH;}
		}
        [Entity("DZBJ", 12, false)]
		public int? DZBJ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNDZBJ, _DZBJ, value))return; 
				 _DZBJ=value;
				SetFieldChanged(CNDZBJ);
			}
			get{return _DZBJ;}
		}
        [Entity("DZRQ", 13, false)]
		public DateTime? DZRQ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNDZRQ, _DZRQ, value))return; 
				 _DZRQ=value;
				SetFieldChanged(CNDZRQ);
			}
			get{return _DZRQ;}
		}
        [Entity("BIZ", 14, false)]
		public string BIZ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNBIZ, _BIZ, value))return; 
				 _BIZ=value;
				SetFieldChanged(CNBIZ);
			}
			get{return _BIZ;}
		}
        /// <summary>
        /// The decimal? columns JFJE, DFJE, DJ and YE share this pattern; a null amount and a zero
        /// amount are distinct values to both the guard and the stored field.
        /// </summary>
        [Entity("JFJE", 15, false)]
		public decimal? JFJE
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNJFJE, _JFJE, value))return; 
				 _JFJE=value;
				SetFieldChanged(CNJFJE);
			}
			get{return _JFJE;}
		}
        [Entity("DFJE", 16, false)]
		public decimal? DFJE
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNDFJE, _DFJE, value))return; 
				 _DFJE=value;
				SetFieldChanged(CNDFJE);
			}
			get{return _DFJE;}
		}
        [Entity("DJ", 17, false)]
		public decimal? DJ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNDJ, _DJ, value))return; 
				 _DJ=value;
				SetFieldChanged(CNDJ);
			}
			get{return _DJ;}
		}
        [Entity("XJLLXM", 18, false)]
		public string XJLLXM
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNXJLLXM, _XJLLXM, value))return; 
				 _XJLLXM=value;
				SetFieldChanged(CNXJLLXM);
			}
			get{return _XJLLXM;}
		}
        [Entity("YE", 19, false)]
		public decimal? YE
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNYE, _YE, value))return; 
				 _YE=value;
				SetFieldChanged(CNYE);
			}
			get{return _YE;}
		}
        [Entity("SJSCSJ", 20, false)]
		public DateTime? SJSCSJ
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNSJSCSJ, _SJSCSJ, value))return; 
				 _SJSCSJ=value;
				SetFieldChanged(CNSJSCSJ);
			}
			get{return _SJSCSJ;}
		}
        [Entity("YL1", 21, false)]
		public string YL1
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNYL1, _YL1, value))return; 
				 _YL1=value;
				SetFieldChanged(CNYL1);
			}
			get{return _YL1;}
		}
        /// <summary>
        /// PUSH_TIME and PUSH_DATE take the last two ordinals, 22 and 23, and pass true like Newid
        /// but without the key or identity flags.
        /// </summary>
        [Entity("PUSH_TIME", 22, true)]
		public DateTime PUSH_TIME
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNPUSH_TIME, _PUSH_TIME, value))return; 
				 _PUSH_TIME=value;
				SetFieldChanged(CNPUSH_TIME);
			}
			get{return _PUSH_TIME;}
		}
        [Entity("PUSH_DATE", 23, true)]
		public DateTime PUSH_DATE
		{
			set{
				if(!OnPropertyChanged(TB_FZHSXB.CNPUSH_DATE, _PUSH_DATE, value))return; 
				 _PUSH_DATE=value;
				SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
		#region ContantNames
		/// <summary>
		/// Each constant's value equals the name in the matching Entity attribute and is the key
		/// passed to OnPropertyChanged and SetFieldChanged; editing one string without the other
		/// makes the two disagree for that column.
		/// </summary>
		public const string CNNewid="Newid";
		public const string CNYLJGDM="YLJGDM";
		public const string CNPZHSXLH="PZHSXLH";
		public const string CNPZMXXLH="PZMXXLH";
		public const string CNFLHH="FLHH";
		public const string CNKJKM="KJKM";
		public const string CNHTH="HTH";
		public const string CNFSRQ="FSRQ";
		public const string CNDQRQ="DQRQ";
		public const string CNJSFS="JSFS";
		public const string CNZPH="ZPH";
		public const string CNDFYHZH="DFYHZH";
		public const string CNDZBJ="DZBJ";
		public const string CNDZRQ="DZRQ";
		public const string CNBIZ="BIZ";
		public const string CNJFJE="JFJE";
		public const string CNDFJE="DFJE";
		public const string CNDJ="DJ";
		public const string CNXJLLXM="XJLLXM";
		public const string CNYE="YE";
		public const string CNSJSCSJ="SJSCSJ";
		public const string CNYL1="YL1";
		/// <summary>
		/// The same PUSH_TIME and PUSH_DATE constant values also appear in the sibling entity
		/// classes of this namespace.
		/// </summary>
		public const string CNPUSH_TIME="PUSH_TIME";
		public const string CNPUSH_DATE="PUSH_DATE";
		#endregion
    }
}
