/*
 * Holds one row of a twenty-column table as a change-tracked EntityBase object, with each column
 * split into a private field, a mapped property and a CN name constant. The properties run from
 * Newid at ordinal 0 to PUSH_DATE at ordinal 19. Every setter follows the same gate:
 * OnPropertyChanged receives the column name, old value and new value. A false result leaves the
 * field untouched; otherwise the field is assigned and SetFieldChanged records the column. The
 * CGJHDH column also appears in TB_CGJHMXB with the same string type, so rows of the two classes
 * can be matched on equal values; nothing here enforces such a match.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// Adds no behaviour beyond the property pattern, so validation or status transitions are not
	/// handled by this class.
	/// </summary>
	public class TB_CGJHB: EntityBase
	{
		#region Model
		/// <summary>
		/// Backing fields change only through their setters; assigning one directly would bypass
		/// OnPropertyChanged and leave SetFieldChanged uncalled for that column.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _CGJHDH;
		private string _SQDMC;
		private string _ZY;
		private string _ZDRXM;
		private DateTime? _ZDRQ;
		private DateTime? _SHRQ;
		private string _SHRXM;
		private string _ZT;
		private string _SPRXM;
		private string _SPYJ;
		private DateTime? _SPRQ;
		private string _KSBM;
		private string _KSMC;
		private string _CKBM;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		/// <summary>
		/// Newid alone carries IsPrimaryKey and IsIdentity, and it is a non-nullable int that reads
		/// as 0 until set.
		/// </summary>
		[Entity("Newid", 0, true, IsPrimaryKey=true,IsIdentity=true)]
		public int Newid
		{
			get{ return _newid; }
			set
            {
                // The early return keeps rejected writes invisible: with a false result neither
                // the field nor the change mark moves. Storing the value before SetFieldChanged
                // ensures the field already reflects the write when the column is marked.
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
			// CGJHDH is a plain string with no format or null check in its setter, so any value,
			// including null or an empty string, is accepted if OnPropertyChanged allows it.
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
		///  申请单名称
		/// </summary>
		[Entity("SQDMC", 3, false)]
		public string SQDMC
		{
			get{ return _SQDMC; }
			set
            {
                if (!OnPropertyChanged(CNSQDMC, _SQDMC, value))
                    return;
                _SQDMC = value;
                this.SetFieldChanged(CNSQDMC);
            }
		}
		/// <summary>
		///  摘要
		/// </summary>
		[Entity("ZY", 4, false)]
		public string ZY
		{
			get{ return _ZY; }
			set
            {
                if (!OnPropertyChanged(CNZY, _ZY, value))
                    return;
                _ZY = value;
                this.SetFieldChanged(CNZY);
            }
		}
		/// <summary>
		///  制单人姓名
		/// </summary>
		[Entity("ZDRXM", 5, false)]
		public string ZDRXM
		{
			get{ return _ZDRXM; }
			set
            {
                if (!OnPropertyChanged(CNZDRXM, _ZDRXM, value))
                    return;
                _ZDRXM = value;
                this.SetFieldChanged(CNZDRXM);
            }
		}
		/// <summary>
		///  制单日期
		/// </summary>
		[Entity("ZDRQ", 6, false)]
		public DateTime? ZDRQ
		{
			// ZDRQ, SHRQ and SPRQ are independent nullable dates. No setter compares them, so, for
			// example, an SPRQ earlier than ZDRQ is stored as given.
			get{ return _ZDRQ; }
			set
            {
                if (!OnPropertyChanged(CNZDRQ, _ZDRQ, value))
                    return;
                _ZDRQ = value;
                this.SetFieldChanged(CNZDRQ);
            }
		}
		/// <summary>
		///  审核日期
		/// </summary>
		[Entity("SHRQ", 7, false)]
		public DateTime? SHRQ
		{
			get{ return _SHRQ; }
			set
            {
                if (!OnPropertyChanged(CNSHRQ, _SHRQ, value))
                    return;
                _SHRQ = value;
                this.SetFieldChanged(CNSHRQ);
            }
		}
		/// <summary>
		///  审核人姓名
		/// </summary>
		[Entity("SHRXM", 8, false)]
		public string SHRXM
		{
			get{ return _SHRXM; }
			set
            {
                if (!OnPropertyChanged(CNSHRXM, _SHRXM, value))
                    return;
                _SHRXM = value;
                this.SetFieldChanged(CNSHRXM);
            }
		}
		/// <summary>
		///  状态（未生成采购计划、采购中、已完成、取消）
		/// </summary>
		[Entity("ZT", 9, false)]
		public string ZT
		{
			// ZT is free text. The setter does not restrict it to the states listed in the doc
			// comment, so any string reaches OnPropertyChanged unchanged.
			get{ return _ZT; }
			set
            {
                if (!OnPropertyChanged(CNZT, _ZT, value))
                    return;
                _ZT = value;
                this.SetFieldChanged(CNZT);
            }
		}
		/// <summary>
		///  审批人姓名
		/// </summary>
		[Entity("SPRXM", 10, false)]
		public string SPRXM
		{
			get{ return _SPRXM; }
			set
            {
                if (!OnPropertyChanged(CNSPRXM, _SPRXM, value))
                    return;
                _SPRXM = value;
                this.SetFieldChanged(CNSPRXM);
            }
		}
		/// <summary>
		///  审批意见
		/// </summary>
		[Entity("SPYJ", 11, false)]
		public string SPYJ
		{
			get{ return _SPYJ; }
			set
            {
                if (!OnPropertyChanged(CNSPYJ, _SPYJ, value))
                    return;
                _SPYJ = value;
                this.SetFieldChanged(CNSPYJ);
            }
		}
		/// <summary>
		///  审批日期
		/// </summary>
		[Entity("SPRQ", 12, false)]
		public DateTime? SPRQ
		{
			get{ return _SPRQ; }
			set
            {
                if (!OnPropertyChanged(CNSPRQ, _SPRQ, value))
                    return;
                _SPRQ = value;
                this.SetFieldChanged(CNSPRQ);
            }
		}
		/// <summary>
		///  科室编码
		/// </summary>
		[Entity("KSBM", 13, false)]
		public string KSBM
		{
			get{ return _KSBM; }
			set
            {
                if (!OnPropertyChanged(CNKSBM, _KSBM, value))
                    return;
                _KSBM = value;
                this.SetFieldChanged(CNKSBM);
            }
		}
		/// <summary>
		///  科室名称
		/// </summary>
		[Entity("KSMC", 14, false)]
		public string KSMC
		{
			get{ return _KSMC; }
			set
            {
                if (!OnPropertyChanged(CNKSMC, _KSMC, value))
                    return;
                _KSMC = value;
                this.SetFieldChanged(CNKSMC);
            }
		}
		/// <summary>
		///  仓库编码
		/// </summary>
		[Entity("CKBM", 15, false)]
		public string CKBM
		{
			get{ return _CKBM; }
			set
            {
                if (!OnPropertyChanged(CNCKBM, _CKBM, value))
                    return;
                _CKBM = value;
                this.SetFieldChanged(CNCKBM);
            }
		}
		/// <summary>
		///  数据生成时间
		/// </summary>
		[Entity("SJSCSJ", 16, false)]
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
		[Entity("YL1", 17, false)]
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
		/// Unlike the nullable dates above, PUSH_TIME and PUSH_DATE are plain DateTime and hold
		/// DateTime.MinValue until assigned. Both pass true as the third Entity argument, as Newid
		/// does, while ordinals 1 to 17 pass false.
		/// </summary>
		[Entity("PUSH_TIME", 18, true)]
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
		[Entity("PUSH_DATE", 19, true)]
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
        /// Each constant repeats the first Entity argument and the property name of its column.
        /// Setters pass these constants rather than literals, so the attribute and the constant
        /// must be changed in step when a column is renamed.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNCGJHDH = "CGJHDH";
        public const string CNSQDMC = "SQDMC";
        public const string CNZY = "ZY";
        public const string CNZDRXM = "ZDRXM";
        public const string CNZDRQ = "ZDRQ";
        public const string CNSHRQ = "SHRQ";
        public const string CNSHRXM = "SHRXM";
        public const string CNZT = "ZT";
        public const string CNSPRXM = "SPRXM";
        public const string CNSPYJ = "SPYJ";
        public const string CNSPRQ = "SPRQ";
        public const string CNKSBM = "KSBM";
        public const string CNKSMC = "KSMC";
        public const string CNCKBM = "CKBM";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		#endregion 
	}
}
