/*
 * Represents one row of a cash-flow table as an EntityBase subclass with ten columns at attribute
 * indexes 0 to 9. Every setter runs the same sequence: OnPropertyChanged gets the column name, the
 * old value and the new one, and a false result ends the setter. Otherwise the field is stored and
 * SetFieldChanged is called with the same name constant.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
	/// 现金流量表
	/// 存储现金流量相关数据
	/// </summary>
	public class TB_XJLLB : EntityBase
	{
		private int _newid;
		/// <summary>
		/// [Newid] int NOT NULL 新自增ID
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			get { return _newid; }
			set
			{
			   // The setter exits here when OnPropertyChanged refuses the change, so the field and
			   // its change mark stay as they were.
			   if (!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid = value;
			   
			   SetFieldChanged(CNNewid);
			}
		}

		private string _YLJGDM;
		/// <summary>
		/// [YLJGDM] nvarchar(100) NOT NULL 医疗机构代码
		/// </summary>
		[Entity(CNYLJGDM, 1, false)]
		public string YLJGDM
		{
			get { return _YLJGDM; }
			set
			{
			   if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
				_YLJGDM = value;
			   
			   SetFieldChanged(CNYLJGDM);
			}
		}

		private string _XJLLXM;
		/// <summary>
		/// [XJLLXM] nvarchar(50) NOT NULL 现金流量项目
		/// </summary>
		[Entity(CNXJLLXM, 2, false)]
		public string XJLLXM
		{
			get { return _XJLLXM; }
			set
			{
			   if (!OnPropertyChanged(CNXJLLXM, _XJLLXM, value)) return;
				_XJLLXM = value;
			   
			   SetFieldChanged(CNXJLLXM);
			}
		}

		/// <summary>
		/// Nullable decimal, so an amount not yet set is null rather than 0m; a negative value is
		/// stored as given.
		/// </summary>
		private Nullable<decimal> _FSJE;
		/// <summary>
		/// [FSJE] decimal 发生金额
		/// </summary>
		[Entity(CNFSJE, 3, false)]
		public Nullable<decimal> FSJE
		{
			get { return _FSJE; }
			set
			{
			   if (!OnPropertyChanged(CNFSJE, _FSJE, value)) return;
				_FSJE = value;
			   
			   SetFieldChanged(CNFSJE);
			}
		}

		/// <summary>
		/// KJND is a string while KJYF is a nullable int, so year and month use different types,
		/// and this class neither combines nor validates them.
		/// </summary>
		private string _KJND;
		/// <summary>
		/// [KJND] nvarchar(50) NOT NULL 会计年度
		/// </summary>
		[Entity(CNKJND, 4, false)]
		public string KJND
		{
			get { return _KJND; }
			set
			{
			   if (!OnPropertyChanged(CNKJND, _KJND, value)) return;
				_KJND = value;
			   
			   SetFieldChanged(CNKJND);
			}
		}

		/// <summary>
		/// No range check: any int, including 0 or 13, is stored as long as OnPropertyChanged
		/// returns true.
		/// </summary>
		private Nullable<int> _KJYF;
		/// <summary>
		/// [KJYF] int 会计月份
		/// </summary>
		[Entity(CNKJYF, 5, false)]
		public Nullable<int> KJYF
		{
			get { return _KJYF; }
			set
			{
			   if (!OnPropertyChanged(CNKJYF, _KJYF, value)) return;
				_KJYF = value;
			   
			   SetFieldChanged(CNKJYF);
			}
		}

        /// <summary>
        /// Nullable record time at index 6, placed between the data columns and the spare column.
        /// </summary>
        private Nullable<DateTime> _SJSCSJ;
        /// <summary>
        /// [SJSCSJ] datetime NULL 数据生产时间
        /// </summary>
        [Entity(CNSJSCSJ, 6, false)]
        public Nullable<DateTime> SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
               if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value;
               
               SetFieldChanged(CNSJSCSJ);
            }
        }

		private string _YL1;
		/// <summary>
		/// [YL1] nvarchar(50) NULL 预留字段1
		/// </summary>
		[Entity(CNYL1, 7, false)]
		public string YL1
		{
			get { return _YL1; }
			set
			{
			   if (!OnPropertyChanged(CNYL1, _YL1, value)) return;
				_YL1 = value;
			   
			   SetFieldChanged(CNYL1);
			}
		}

        /// <summary>
        /// Not nullable, so it reads default(DateTime) until set. Like the attributes for PUSH_DATE
        /// and Newid, its attribute passes true as the third argument.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// [PUSH_TIME] datetime NOT NULL 推送时间
        /// </summary>
        [Entity(CNPUSH_TIME, 8, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
               if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
               
               SetFieldChanged(CNPUSH_TIME);
            }
        }

        private DateTime _PUSH_DATE;
        /// <summary>
        /// [PUSH_DATE] datetime 推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 9, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
               if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
               
               SetFieldChanged(CNPUSH_DATE);
            }
        }

        #region 字段名称
        /// <summary>
        /// These are compile-time constants so they can appear in the Entity attributes; each one
        /// is also the name passed to OnPropertyChanged and SetFieldChanged.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNXJLLXM = "XJLLXM";
        public const string CNFSJE = "FSJE";
        public const string CNKJND = "KJND";
        public const string CNKJYF = "KJYF";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
	}
}
