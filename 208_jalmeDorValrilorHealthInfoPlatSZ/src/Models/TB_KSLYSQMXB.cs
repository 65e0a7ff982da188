/*
 * Maps one table row onto a change-tracked object: every column has a private backing field, a
 * public string constant holding its column name, and a property whose Entity attribute gives that
 * name and a position from 0 to 11. Each setter first passes the column name, the current field
 * value and the new one to the inherited OnPropertyChanged. Only when that call returns true does
 * the setter store the value and then call SetFieldChanged with the same name, so a refused change
 * leaves both the field and its change mark untouched. Newid is the only property flagged as
 * primary key and identity.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// TB_KSLYSQMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TB_KSLYSQMXB : EntityBase
	{
        #region Model
		/// <summary>
		/// Plain int, so Newid reads 0 on a fresh instance until a setter call succeeds.
		/// </summary>
		private int _newid;
        private string _YLJGDM;
        private string _LYSQDH;
        private string _WZBM;
        private string _WZFLBM;
		/// <summary>
		/// Nullable, so SQSL, JG and FFSL can stay null instead of reading as zero when no value
		/// was supplied.
		/// </summary>
		private decimal? _SQSL;
		private decimal? _JG;
		private decimal? _FFSL;
		private DateTime? _SJSCSJ;
        private string _YL1;
		/// <summary>
		/// Non-nullable, unlike SJSCSJ, so PUSH_TIME and PUSH_DATE read DateTime.MinValue on a new
		/// instance until assigned.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// Each constant is the exact string handed both to the Entity attribute and to the change
        /// calls in the setter, so editing one value renames the column for mapping and change
        /// tracking together; as a const it is also compiled into any other assembly that reads it.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNLYSQDH = "LYSQDH";
        public const string CNWZBM = "WZBM";
        public const string CNWZFLBM = "WZFLBM";
        public const string CNSQSL = "SQSL";
        public const string CNJG = "JG";
        public const string CNFFSL = "FFSL";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		/// <summary>
		/// The second argument is the column position; positions here run 0 to 11 without gaps in
		/// declaration order, and the third argument is true only for Newid, PUSH_TIME and
		/// PUSH_DATE.
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set
			{
                // Returning here on false skips both the assignment and SetFieldChanged, so a
                // rejected value never reaches the field.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid=value;
                // Runs after the assignment, so the field already holds the new value when it is
                // marked as changed.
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
		/// 领药申请单号
		/// </summary>
		[Entity(CNLYSQDH, 2, false)]
		public string LYSQDH
		{
			set
			{
                if (!OnPropertyChanged(CNLYSQDH, _LYSQDH, value)) return;
				_LYSQDH=value;
                SetFieldChanged(CNLYSQDH);
			}
			get{return _LYSQDH;}
		}
		/// <summary>
		/// 物资编码
		/// </summary>
		[Entity(CNWZBM, 3, false)]
		public string WZBM
		{
			set
			{
                if (!OnPropertyChanged(CNWZBM, _WZBM, value)) return;
				_WZBM=value;
                SetFieldChanged(CNWZBM);
			}
			get{return _WZBM;}
		}
		/// <summary>
		/// 物资管理分类(01药品、02卫生材料;03试剂)
		/// </summary>
		[Entity(CNWZFLBM, 4, false)]
		public string WZFLBM
		{
			set
			{
                if (!OnPropertyChanged(CNWZFLBM, _WZFLBM, value)) return;
				_WZFLBM=value;
                SetFieldChanged(CNWZFLBM);
			}
			get{return _WZFLBM;}
		}
		/// <summary>
		/// 申请数量
		/// </summary>
		[Entity(CNSQSL, 5, false)]
		public decimal? SQSL
		{
			set
			{
                if (!OnPropertyChanged(CNSQSL, _SQSL, value)) return;
				_SQSL=value;
                SetFieldChanged(CNSQSL);
			}
			get{return _SQSL;}
		}
		/// <summary>
		/// 价格
		/// </summary>
		[Entity(CNJG, 6, false)]
		public decimal? JG
		{
			set
			{
                if (!OnPropertyChanged(CNJG, _JG, value)) return;
				_JG=value;
                SetFieldChanged(CNJG);
			}
			get{return _JG;}
		}
		/// <summary>
		/// 发放数量
		/// </summary>
		[Entity(CNFFSL, 7, false)]
		public decimal? FFSL
		{
			set
			{
                if (!OnPropertyChanged(CNFFSL, _FFSL, value)) return;
				_FFSL=value;
                SetFieldChanged(CNFFSL);
			}
			get{return _FFSL;}
		}
		/// <summary>
		/// 数据生成时间
		/// </summary>
		[Entity(CNSJSCSJ, 8, false)]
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
		[Entity(CNYL1, 9, false)]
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
		[Entity(CNPUSH_TIME, 10, true)]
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
		[Entity(CNPUSH_DATE, 11, true)]
		public DateTime PUSH_DATE
		{
			set
			{
                // PUSH_DATE keeps the same check, store and mark order; the DateTime is stored
                // with whatever time of day it carries, and nothing here cuts it down to a date.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				_PUSH_DATE=value;
                SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
	}
}
