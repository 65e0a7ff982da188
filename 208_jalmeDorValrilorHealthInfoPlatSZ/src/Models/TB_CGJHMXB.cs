/*
 * Holds one row of a nineteen-column table as a change-tracked EntityBase object that shares the
 * CGJHDH column with TB_CGJHB. Each column pairs a private field with a mapped property, whose
 * Entity attribute sets the name and ordinal, and a CN constant repeating that name. A write goes
 * first to the inherited OnPropertyChanged with name, old value and new value. Only when that
 * returns true is the field stored and the column passed to SetFieldChanged, in that order.
 * Quantities, prices and stock are kept side by side, but no member derives one from another.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// Declares no methods; all behaviour comes from the inherited OnPropertyChanged and
	/// SetFieldChanged that the setters call.
	/// </summary>
	public class TB_CGJHMXB: EntityBase
	{
		#region Model
		/// <summary>
		/// These fields are reached only through their setters; writing one directly would leave
		/// OnPropertyChanged unconsulted and the column unmarked.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _CGJHDH;
		private string _WZFLBM;
		private string _WZBM;
		private string _WZMC;
		private string _GGXH;
		private string _JLDW;
		private decimal? _CGSL;
		private decimal? _JHDJ;
		private DateTime? _JHDHRQ;
		private string _CGYXM;
		private string _GYSMC;
		private string _SHYQ;
		private decimal? _DQKC;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		/// <summary>
		/// Newid is the sole column flagged IsPrimaryKey and IsIdentity. Ordinals continue without
		/// gaps in declaration order up to 18 on PUSH_DATE.
		/// </summary>
		[Entity("Newid", 0, true, IsPrimaryKey=true,IsIdentity=true)]
		public int Newid
		{
			get{ return _newid; }
			set
            {
                // If OnPropertyChanged returns false, the method returns before both the
                // assignment and SetFieldChanged, so a rejected value never becomes visible. On
                // success the field is updated before the column is marked.
                if (!OnPropertyChanged(CNNewid, _newid, value))
                    return;
                _newid = value;
                this.SetFieldChanged(CNNewid);
            }
		}
		/// <summary>
		///  医院合作单位编码
		/// </summary>
		[Entity("YLJGDM", 1, false)]
		public string YLJGDM
		{
			get{ return _YLJGDM; }
			set
            {
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
                    return;
                _YLJGDM = value;
                this.SetFieldChanged(CNYLJGDM);
            }
		}
		/// <summary>
		///  采购计划单号
		/// </summary>
		[Entity("CGJHDH", 2, false)]
		public string CGJHDH
		{
			get{ return _CGJHDH; }
			set
            {
                if (!OnPropertyChanged(CNCGJHDH, _CGJHDH, value))
                    return;
                _CGJHDH = value;
                this.SetFieldChanged(CNCGJHDH);
            }
		}
		/// <summary>
		///  物资分类编码
		/// </summary>
		[Entity("WZFLBM", 3, false)]
		public string WZFLBM
		{
			get{ return _WZFLBM; }
			set
            {
                if (!OnPropertyChanged(CNWZFLBM, _WZFLBM, value))
                    return;
                _WZFLBM = value;
                this.SetFieldChanged(CNWZFLBM);
            }
		}
		/// <summary>
		///  物资编码
		/// </summary>
		[Entity("WZBM", 4, false)]
		public string WZBM
		{
			get{ return _WZBM; }
			set
            {
                if (!OnPropertyChanged(CNWZBM, _WZBM, value))
                    return;
                _WZBM = value;
                this.SetFieldChanged(CNWZBM);
            }
		}
		/// <summary>
		///  物资名称
		/// </summary>
		[Entity("WZMC", 5, false)]
		public string WZMC
		{
			get{ return _WZMC; }
			set
            {
                if (!OnPropertyChanged(CNWZMC, _WZMC, value))
                    return;
                _WZMC = value;
                this.SetFieldChanged(CNWZMC);
            }
		}
		/// <summary>
		///  规格型号
		/// </summary>
		[Entity("GGXH", 6, false)]
		public string GGXH
		{
			get{ return _GGXH; }
			set
            {
                if (!OnPropertyChanged(CNGGXH, _GGXH, value))
                    return;
                _GGXH = value;
                this.SetFieldChanged(CNGGXH);
            }
		}
		/// <summary>
		///  计量单位
		/// </summary>
		[Entity("JLDW", 7, false)]
		public string JLDW
		{
			get{ return _JLDW; }
			set
            {
                if (!OnPropertyChanged(CNJLDW, _JLDW, value))
                    return;
                _JLDW = value;
                this.SetFieldChanged(CNJLDW);
            }
		}
		/// <summary>
		///  采购数量
		/// </summary>
		[Entity("CGSL", 8, false)]
		public decimal? CGSL
		{
			// CGSL and JHDJ are separate nullable decimals, and no column stores their product.
			// With C# lifted arithmetic, 3 times 2.5 gives 7.5, but a null in either gives null.
			get{ return _CGSL; }
			set
            {
                if (!OnPropertyChanged(CNCGSL, _CGSL, value))
                    return;
                _CGSL = value;
                this.SetFieldChanged(CNCGSL);
            }
		}
		/// <summary>
		///  计划单价
		/// </summary>
		[Entity("JHDJ", 9, false)]
		public decimal? JHDJ
		{
			get{ return _JHDJ; }
			set
            {
                if (!OnPropertyChanged(CNJHDJ, _JHDJ, value))
                    return;
                _JHDJ = value;
                this.SetFieldChanged(CNJHDJ);
            }
		}
		/// <summary>
		///  交货到货日期
		/// </summary>
		[Entity("JHDHRQ", 10, false)]
		public DateTime? JHDHRQ
		{
			get{ return _JHDHRQ; }
			set
            {
                if (!OnPropertyChanged(CNJHDHRQ, _JHDHRQ, value))
                    return;
                _JHDHRQ = value;
                this.SetFieldChanged(CNJHDHRQ);
            }
		}
		/// <summary>
		///  采购员姓名
		/// </summary>
		[Entity("CGYXM", 11, false)]
		public string CGYXM
		{
			get{ return _CGYXM; }
			set
            {
                if (!OnPropertyChanged(CNCGYXM, _CGYXM, value))
                    return;
                _CGYXM = value;
                this.SetFieldChanged(CNCGYXM);
            }
		}
		/// <summary>
		///  供应商名称
		/// </summary>
		[Entity("GYSMC", 12, false)]
		public string GYSMC
		{
			get{ return _GYSMC; }
			set
            {
                if (!OnPropertyChanged(CNGYSMC, _GYSMC, value))
                    return;
                _GYSMC = value;
                this.SetFieldChanged(CNGYSMC);
            }
		}
		/// <summary>
		///  失效时间
		/// </summary>
		[Entity("SHYQ", 13, false)]
		public string SHYQ
		{
			// SHYQ is stored as a string, not a DateTime?, so no date conversion or check happens
			// when it is set.
			get{ return _SHYQ; }
			set
            {
                if (!OnPropertyChanged(CNSHYQ, _SHYQ, value))
                    return;
                _SHYQ = value;
                this.SetFieldChanged(CNSHYQ);
            }
		}
		/// <summary>
		///  当前库存
		/// </summary>
		[Entity("DQKC", 14, false)]
		public decimal? DQKC
		{
			// DQKC is nullable, and null is distinct from a stock of 0. No setter compares it with
			// CGSL.
			get{ return _DQKC; }
			set
            {
                if (!OnPropertyChanged(CNDQKC, _DQKC, value))
                    return;
                _DQKC = value;
                this.SetFieldChanged(CNDQKC);
            }
		}
		/// <summary>
		///  数据生成时间
		/// </summary>
		[Entity("SJSCSJ", 15, false)]
		public DateTime? SJSCSJ
		{
			get{ return _SJSCSJ; }
			set
            {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
                    return;
                _SJSCSJ = value;
                this.SetFieldChanged(CNSJSCSJ);
            }
		}
		/// <summary>
		///  空
		/// </summary>
		[Entity("YL1", 16, false)]
		public string YL1
		{
			get{ return _YL1; }
			set
            {
                if (!OnPropertyChanged(CNYL1, _YL1, value))
                    return;
                _YL1 = value;
                this.SetFieldChanged(CNYL1);
            }
		}
		/// <summary>
		/// PUSH_TIME and PUSH_DATE are non-nullable and read as DateTime.MinValue until set. They
		/// pass true as the third Entity argument, as Newid does, while ordinals 1 to 16 pass
		/// false.
		/// </summary>
		[Entity("PUSH_TIME", 17, true)]
		public DateTime PUSH_TIME
		{
			get{ return _PUSH_TIME; }
			set
            {
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                    return;
                _PUSH_TIME = value;
                this.SetFieldChanged(CNPUSH_TIME);
            }
		}
		[Entity("PUSH_DATE", 18, true)]
		public DateTime PUSH_DATE
		{
			get{ return _PUSH_DATE; }
			set
            {
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
                    return;
                _PUSH_DATE = value;
                this.SetFieldChanged(CNPUSH_DATE);
            }
		}
        /// <summary>
        /// Each constant matches both its property name and the first Entity argument, and the
        /// setters rely on these constants. A renamed column therefore needs its attribute and
        /// constant edited together.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNCGJHDH = "CGJHDH";
        public const string CNWZFLBM = "WZFLBM";
        public const string CNWZBM = "WZBM";
        public const string CNWZMC = "WZMC";
        public const string CNGGXH = "GGXH";
        public const string CNJLDW = "JLDW";
        public const string CNCGSL = "CGSL";
        public const string CNJHDJ = "JHDJ";
        public const string CNJHDHRQ = "JHDHRQ";
        public const string CNCGYXM = "CGYXM";
        public const string CNGYSMC = "GYSMC";
        public const string CNSHYQ = "SHYQ";
        public const string CNDQKC = "DQKC";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		#endregion 
	}
}
