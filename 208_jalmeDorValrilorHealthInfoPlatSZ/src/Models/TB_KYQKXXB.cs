/*
 * Holds one row of a second table in the same change-tracked shape: fourteen columns, each with a
 * private field, a public name constant and a property whose Entity attribute places it at
 * positions 0 to 13. Every setter runs the same three steps, all keyed by the column constant: ask
 * OnPropertyChanged, store, then call SetFieldChanged. It stops after the first step if that call
 * returns false. Newid alone carries the primary key and identity flags, and PUSH_TIME and
 * PUSH_DATE share its true third attribute argument.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// TB_KYQKXXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TB_KYQKXXB : EntityBase
	{
        #region Model
		private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private string _KTBM;
        private string _KTMC;
		/// <summary>
		/// Nullable int, so an absent LXND stays null instead of becoming 0.
		/// </summary>
		private int? _LXND;
		/// <summary>
		/// KYKSRQ and WCRQ are both nullable dates, so either can be left unset, and nothing in
		/// this class checks that one falls before the other.
		/// </summary>
		private DateTime? _KYKSRQ;
		private DateTime? _WCRQ;
		/// <summary>
		/// Nullable decimal; the setter stores whatever precision it is given, with no rounding
		/// applied in this class.
		/// </summary>
		private decimal? _KYJF;
        private string _KYJB;
		private DateTime? _SJSCSJ;
        private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// These hold the same strings as the matching constants of the neighbouring model classes
        /// (Newid, YLJGDM, SJSCSJ, YL1, PUSH_TIME, PUSH_DATE), but each class declares its own, so
        /// changing one class's constant leaves the others as they are.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNRYBH = "RYBH";
        public const string CNKTBM = "KTBM";
        public const string CNKTMC = "KTMC";
        public const string CNLXND = "LXND";
        public const string CNKYKSRQ = "KYKSRQ";
        public const string CNWCRQ = "WCRQ";
        public const string CNKYJF = "KYJF";
        public const string CNKYJB = "KYJB";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		[Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set
			{
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid=value;
                SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
		/// <summary>
		/// 医疗机构代码
		/// </summary>
		[Entity(CNYLJGDM, 1, false)]
		public string YLJGDM
		{
			set
			{
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
				_YLJGDM=value;
                SetFieldChanged(CNYLJGDM);
			}
			get{return _YLJGDM;}
		}
		/// <summary>
		/// RYBH has the standard mapping at position 2, between YLJGDM and KTBM, with no
		/// description of its own.
		/// </summary>
		[Entity(CNRYBH, 2, false)]
		public string RYBH
		{
			set
			{
                if (!OnPropertyChanged(CNRYBH, _RYBH, value)) return;
				_RYBH=value;
                SetFieldChanged(CNRYBH);
			}
			get{return _RYBH;}
		}
		/// <summary>
		/// 开题报告编码
		/// </summary>
		[Entity(CNKTBM, 3, false)]
		public string KTBM
		{
			set
			{
                if (!OnPropertyChanged(CNKTBM, _KTBM, value)) return;
				_KTBM=value;
                SetFieldChanged(CNKTBM);
			}
			get{return _KTBM;}
		}
		/// <summary>
		/// 开题报告名称
		/// </summary>
		[Entity(CNKTMC, 4, false)]
		public string KTMC
		{
			set
			{
                if (!OnPropertyChanged(CNKTMC, _KTMC, value)) return;
				_KTMC=value;
                SetFieldChanged(CNKTMC);
			}
			get{return _KTMC;}
		}
		/// <summary>
		/// 类型为Int，立项年度
		/// </summary>
		[Entity(CNLXND, 5, false)]
		public int? LXND
		{
			set
			{
                // The old value is read from the field before the assignment, so OnPropertyChanged
                // receives the previous LXND and the incoming one together.
                if (!OnPropertyChanged(CNLXND, _LXND, value)) return;
				_LXND=value;
                SetFieldChanged(CNLXND);
			}
			get{return _LXND;}
		}
		/// <summary>
		/// Position 6, followed by WCRQ at 7; both setters pass their old and new nullable dates to
		/// OnPropertyChanged before storing anything.
		/// </summary>
		[Entity(CNKYKSRQ, 6, false)]
		public DateTime? KYKSRQ
		{
			set
			{
                if (!OnPropertyChanged(CNKYKSRQ, _KYKSRQ, value)) return;
				_KYKSRQ=value;
                SetFieldChanged(CNKYKSRQ);
			}
			get{return _KYKSRQ;}
		}
		[Entity(CNWCRQ, 7, false)]
		public DateTime? WCRQ
		{
			set
			{
                if (!OnPropertyChanged(CNWCRQ, _WCRQ, value)) return;
				_WCRQ=value;
                SetFieldChanged(CNWCRQ);
			}
			get{return _WCRQ;}
		}
		/// <summary>
		/// 类型为decimal（18,4），科研经费
		/// </summary>
		[Entity(CNKYJF, 8, false)]
		public decimal? KYJF
		{
			set
			{
                if (!OnPropertyChanged(CNKYJF, _KYJF, value)) return;
				_KYJF=value;
                SetFieldChanged(CNKYJF);
			}
			get{return _KYJF;}
		}
		/// <summary>
		/// 科研经费级别（A类经费、B类经费、C类经费、企业经费、自筹经费、地方经费、国家级经费、省级经费、市级经费、区级经费、院级经费、其他）
		/// </summary>
		[Entity(CNKYJB, 9, false)]
		public string KYJB
		{
			set
			{
                if (!OnPropertyChanged(CNKYJB, _KYJB, value)) return;
				_KYJB=value;
                SetFieldChanged(CNKYJB);
			}
			get{return _KYJB;}
		}
		/// <summary>
		/// 数据生成时间
		/// </summary>
		[Entity(CNSJSCSJ, 10, false)]
		public DateTime? SJSCSJ
		{
			set
			{
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
				_SJSCSJ=value;
                SetFieldChanged(CNSJSCSJ);
			}
			get{return _SJSCSJ;}
		}
		/// <summary>
		/// 预留1
		/// </summary>
		[Entity(CNYL1, 11, false)]
		public string YL1
		{
			set
			{
                if (!OnPropertyChanged(CNYL1, _YL1, value)) return;
				_YL1=value;
                SetFieldChanged(CNYL1);
			}
			get{return _YL1;}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		[Entity(CNPUSH_TIME, 12, true)]
		public DateTime PUSH_TIME
		{
			set
			{
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
				_PUSH_TIME=value;
                SetFieldChanged(CNPUSH_TIME);
			}
			get{return _PUSH_TIME;}
		}
		/// <summary>
		/// 类型为DATE，发布日期
		/// </summary>
		[Entity(CNPUSH_DATE, 13, true)]
		public DateTime PUSH_DATE
		{
			set
			{
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				_PUSH_DATE=value;
                // Marking comes last, after both the check and the store, which is the order every
                // setter in this class keeps.
                SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
	}
}
