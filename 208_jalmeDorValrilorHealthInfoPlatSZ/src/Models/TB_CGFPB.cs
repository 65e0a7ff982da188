/*
 * Holds one row of a seventeen-column table as a change-tracked object built on EntityBase. Each
 * column has three parts: a private backing field, a public property whose Entity attribute gives
 * the column name and an ordinal, and a CN string constant holding the same name. Every setter
 * runs in one order. It asks the inherited OnPropertyChanged about the column name, old value and
 * new value, stops if that returns false, and otherwise stores the value and then reports the
 * column to SetFieldChanged. Nothing here computes or cross-checks values, so every column holds
 * exactly what was last accepted through its setter.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// Adds no methods to EntityBase; its members are only the backing fields, the mapped
	/// properties and the name constants.
	/// </summary>
	public class TB_CGFPB: EntityBase
	{
		#region Model
		/// <summary>
		/// Writing a backing field directly inside this class would skip both OnPropertyChanged and
		/// SetFieldChanged, so no change mark would be set for that column.
		/// </summary>
		private int _newid;
		private string _YLJGDM;
		private string _FPHM;
		private string _CGLX;
		/// <summary>
		/// KPRQ, FPJE and SJSCSJ are nullable and may stay null. PUSH_TIME and PUSH_DATE are plain
		/// DateTime, so they read as DateTime.MinValue until assigned.
		/// </summary>
		private DateTime? _KPRQ;
		private string _GYSBM;
		private string _FGKS;
		private string _CGYXM;
		private string _FKTJ;
		private string _RKDH;
		private string _CKBM;
		private string _ZY;
		private decimal? _FPJE;
		private DateTime? _SJSCSJ;
		private string _YL1;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		/// <summary>
		/// Newid is the only column flagged IsPrimaryKey and IsIdentity. Its ordinal 0 starts a
		/// sequence that runs without gaps, in declaration order, to 16 on PUSH_DATE.
		/// </summary>
		[Entity("Newid", 0, true, IsPrimaryKey=true,IsIdentity=true)]
		public int Newid
		{
			get{ return _newid; }
			set
            {
                // A false result from OnPropertyChanged aborts the set: the field keeps its old
                // value and no change mark is recorded. Because the assignment comes first, the
                // field already holds the new value when SetFieldChanged runs.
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
		///  发票号码
		/// </summary>
		[Entity("FPHM", 2, false)]
		public string FPHM
		{
			get{ return _FPHM; }
			set
            {
                if (!OnPropertyChanged(CNFPHM, _FPHM, value))
                    return;
                _FPHM = value;
                this.SetFieldChanged(CNFPHM);
            }
		}
		/// <summary>
		///  采购类型
		/// </summary>
		[Entity("CGLX", 3, false)]
		public string CGLX
		{
			get{ return _CGLX; }
			set
            {
                if (!OnPropertyChanged(CNCGLX, _CGLX, value))
                    return;
                _CGLX = value;
                this.SetFieldChanged(CNCGLX);
            }
		}
		/// <summary>
		///  开票日期
		/// </summary>
		[Entity("KPRQ", 4, false)]
		public DateTime? KPRQ
		{
			get{ return _KPRQ; }
			set
            {
                if (!OnPropertyChanged(CNKPRQ, _KPRQ, value))
                    return;
                _KPRQ = value;
                this.SetFieldChanged(CNKPRQ);
            }
		}
		/// <summary>
		///  供应商编码
		/// </summary>
		[Entity("GYSBM", 5, false)]
		public string GYSBM
		{
			get{ return _GYSBM; }
			set
            {
                if (!OnPropertyChanged(CNGYSBM, _GYSBM, value))
                    return;
                _GYSBM = value;
                this.SetFieldChanged(CNGYSBM);
            }
		}
		/// <summary>
		///  返购科室
		/// </summary>
		[Entity("FGKS", 6, false)]
		public string FGKS
		{
			get{ return _FGKS; }
			set
            {
                if (!OnPropertyChanged(CNFGKS, _FGKS, value))
                    return;
                _FGKS = value;
                this.SetFieldChanged(CNFGKS);
            }
		}
		/// <summary>
		///  采购员姓名
		/// </summary>
		[Entity("CGYXM", 7, false)]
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
		///  付款条件
		/// </summary>
		[Entity("FKTJ", 8, false)]
		public string FKTJ
		{
			get{ return _FKTJ; }
			set
            {
                if (!OnPropertyChanged(CNFKTJ, _FKTJ, value))
                    return;
                _FKTJ = value;
                this.SetFieldChanged(CNFKTJ);
            }
		}
		/// <summary>
		///  入库单号
		/// </summary>
		[Entity("RKDH", 9, false)]
		public string RKDH
		{
			get{ return _RKDH; }
			set
            {
                if (!OnPropertyChanged(CNRKDH, _RKDH, value))
                    return;
                _RKDH = value;
                this.SetFieldChanged(CNRKDH);
            }
		}
		/// <summary>
		///  仓库编码
		/// </summary>
		[Entity("CKBM", 10, false)]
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
		///  摘要
		/// </summary>
		[Entity("ZY", 11, false)]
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
		///  发票金额
		/// </summary>
		[Entity("FPJE", 12, false)]
		public decimal? FPJE
		{
			get{ return _FPJE; }
			set
            {
                // Null and 0 are distinct amounts here, and neither the setter nor anything else
                // in this class checks sign or range.
                if (!OnPropertyChanged(CNFPJE, _FPJE, value))
                    return;
                _FPJE = value;
                this.SetFieldChanged(CNFPJE);
            }
		}
		/// <summary>
		///  数据生成时间
		/// </summary>
		[Entity("SJSCSJ", 13, false)]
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
		[Entity("YL1", 14, false)]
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
		/// PUSH_TIME and PUSH_DATE pass true as the third Entity argument, as Newid does, while
		/// ordinals 1 to 14 pass false.
		/// </summary>
		[Entity("PUSH_TIME", 15, true)]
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
		[Entity("PUSH_DATE", 16, true)]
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
        /// Each constant's text equals its property name and the first Entity argument of that
        /// property. Renaming a column therefore means editing the attribute and the constant
        /// together.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNFPHM = "FPHM";
        public const string CNCGLX = "CGLX";
        public const string CNKPRQ = "KPRQ";
        public const string CNGYSBM = "GYSBM";
        public const string CNFGKS = "FGKS";
        public const string CNCGYXM = "CGYXM";
        public const string CNFKTJ = "FKTJ";
        public const string CNRKDH = "RKDH";
        public const string CNCKBM = "CKBM";
        public const string CNZY = "ZY";
        public const string CNFPJE = "FPJE";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		#endregion 
	}
}
