/*
 * Maps a 37-column record onto a change-tracked object, with the Entity attributes numbering the
 * columns 0 to 36. Thirty of the columns are strings, so this class does no numeric parsing or
 * range checking on them. BGRQ, YWSCSJ and SJSCSJ are nullable dates, DYXH is a nullable int, and
 * PUSH_TIME and PUSH_DATE are plain DateTime. Each setter hands the column constant, the old field
 * value and the new one to OnPropertyChanged, and only if that returns true does it store the
 * value and call SetFieldChanged. Newid is the single primary key and identity column.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// TB_LIS_Allergy_Result:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TB_LIS_Allergy_Result : EntityBase
	{
        #region Model
		/// <summary>
		/// Plain int defaulting to 0, the only column here that is neither a date nor able to hold
		/// null.
		/// </summary>
		private int _newid;
        private string _YMJGLSH;
        private string _YLJGDM;
        private string _BGDH;
		/// <summary>
		/// Nullable, so a record without BGRQ keeps null; the setter supplies no default date.
		/// </summary>
		private DateTime? _BGRQ;
        private string _WJZZT;
        private string _WSWXJBM;
        private string _WSWXJYWMC;
        private string _WSWXJZWMC;
        private string _WSWXJXH;
        /// <summary>
        /// XJJG is kept as text, so any value is stored exactly as supplied, without parsing.
        /// </summary>
        private string _XJJG;
        private string _JLJS;
		/// <summary>
		/// A nullable int covers every SMALLINT value from -32768 to 32767 and more, and the setter
		/// adds no range check of its own.
		/// </summary>
		private int? _DYXH;
        private string _YMDM;
        private string _YMYWMC;
        private string _YMMC;
        private string _KYJGDM;
        private string _KYJGMC;
        private string _JCJG;
        /// <summary>
        /// ZPHYL and ZPHYLDW are separate fields with separate setters, so changing one does not
        /// mark the other as changed.
        /// </summary>
        private string _ZPHYL;
        private string _ZPHYLDW;
        private string _YJND;
        private string _YJHZJ;
        /// <summary>
        /// KSSCKJLXX and KSSCKJLSX are both strings, so nothing here compares them or checks that
        /// one lies below the other.
        /// </summary>
        private string _KSSCKJLXX;
        private string _KSSCKJLSX;
        private string _SYBXH;
        private string _KSSJCJGZ;
        private string _YFYL;
        private string _JCFF;
        private string _MJ;
        private string _XGBZ;
		/// <summary>
		/// YWSCSJ and SJSCSJ are independent nullable dates; no code here orders them or copies one
		/// into the other.
		/// </summary>
		private DateTime? _YWSCSJ;
		private DateTime? _SJSCSJ;
        /// <summary>
        /// YLYL1 and YLYL2 follow a different naming pattern from the YL1 column of the other
        /// models, so code that looks up a CNYL1 constant finds none in this class.
        /// </summary>
        private string _YLYL1;
        private string _YLYL2;
		/// <summary>
		/// Non-nullable, so both push fields read DateTime.MinValue until they are set.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
        /// <summary>
        /// Each constant's value equals the name of the property it serves, which keeps the column
        /// name, the property name and the change-tracking key as one string.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYMJGLSH = "YMJGLSH";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNBGDH = "BGDH";
        public const string CNBGRQ = "BGRQ";
        public const string CNWJZZT = "WJZZT";
        public const string CNWSWXJBM = "WSWXJBM";
        public const string CNWSWXJYWMC = "WSWXJYWMC";
        public const string CNWSWXJZWMC = "WSWXJZWMC";
        public const string CNWSWXJXH = "WSWXJXH";
        public const string CNXJJG = "XJJG";
        public const string CNJLJS = "JLJS";
        public const string CNDYXH = "DYXH";
        public const string CNYMDM = "YMDM";
        public const string CNYMYWMC = "YMYWMC";
        public const string CNYMMC = "YMMC";
        public const string CNKYJGDM = "KYJGDM";
        public const string CNKYJGMC = "KYJGMC";
        public const string CNJCJG = "JCJG";
        public const string CNZPHYL = "ZPHYL";
        public const string CNZPHYLDW = "ZPHYLDW";
        public const string CNYJND = "YJND";
        public const string CNYJHZJ = "YJHZJ";
        public const string CNKSSCKJLXX = "KSSCKJLXX";
        public const string CNKSSCKJLSX = "KSSCKJLSX";
        public const string CNSYBXH = "SYBXH";
        public const string CNKSSJCJGZ = "KSSJCJGZ";
        public const string CNYFYL = "YFYL";
        public const string CNJCFF = "JCFF";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		/// <summary>
		/// Positions continue without gaps up to 36 at PUSH_DATE; keeping that sequence unbroken
		/// means a column inserted mid-list needs every later position raised by one.
		/// </summary>
		[Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set
			{
                // The check takes the field's current value as the old one, so a false result
                // leaves _newid and its change mark untouched.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid=value;
                SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
		/// <summary>
		/// YMJGLSH takes position 1, ahead of YLJGDM, whereas in the other models YLJGDM directly
		/// follows Newid.
		/// </summary>
		[Entity(CNYMJGLSH, 1, false)]
		public string YMJGLSH
		{
			set
			{
                if (!OnPropertyChanged(CNYMJGLSH, _YMJGLSH, value)) return;
				_YMJGLSH=value;
                SetFieldChanged(CNYMJGLSH);
			}
			get{return _YMJGLSH;}
		}
		/// <summary>
		/// 医院代码
		/// </summary>
		[Entity(CNYLJGDM, 2, false)]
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
		/// 报告单号，医院网站报告单号, 标识每一个报告单
		/// </summary>
		[Entity(CNBGDH, 3, false)]
		public string BGDH
		{
			set
			{
                if (!OnPropertyChanged(CNBGDH, _BGDH, value)) return;
				_BGDH=value;
                SetFieldChanged(CNBGDH);
			}
			get{return _BGDH;}
		}
		/// <summary>
		/// 报告日期，
		/// </summary>
		[Entity(CNBGRQ, 4, false)]
		public DateTime? BGRQ
		{
			set
			{
                if (!OnPropertyChanged(CNBGRQ, _BGRQ, value)) return;
				_BGRQ=value;
                SetFieldChanged(CNBGRQ);
			}
			get{return _BGRQ;}
		}
		/// <summary>
		/// 完结状态。
		/// 注：
		/// 1、进行中 标识已登记的记录，相关数据录入未完成，或相关效期未完成。
		/// 2、完成  标识相关数据录入完成、相关效期超出，该报告基本确定。
		/// </summary>
		[Entity(CNWJZZT, 5, false)]
		public string WJZZT
		{
			set
			{
                if (!OnPropertyChanged(CNWJZZT, _WJZZT, value)) return;
				_WJZZT=value;
                SetFieldChanged(CNWJZZT);
			}
			get{return _WJZZT;}
		}
		/// <summary>
		/// WSWXJBM through WSWXJXH occupy positions 6 to 9 as four independent strings, each with
		/// its own setter.
		/// </summary>
		[Entity(CNWSWXJBM, 6, false)]
		public string WSWXJBM
		{
			set
			{
                if (!OnPropertyChanged(CNWSWXJBM, _WSWXJBM, value)) return;
				_WSWXJBM=value;
                SetFieldChanged(CNWSWXJBM);
			}
			get{return _WSWXJBM;}
		}
		[Entity(CNWSWXJYWMC, 7, false)]
		public string WSWXJYWMC
		{
			set
			{
                if (!OnPropertyChanged(CNWSWXJYWMC, _WSWXJYWMC, value)) return;
				_WSWXJYWMC=value;
                SetFieldChanged(CNWSWXJYWMC);
			}
			get{return _WSWXJYWMC;}
		}
		[Entity(CNWSWXJZWMC, 8, false)]
		public string WSWXJZWMC
		{
			set
			{
                if (!OnPropertyChanged(CNWSWXJZWMC, _WSWXJZWMC, value)) return;
				_WSWXJZWMC=value;
                SetFieldChanged(CNWSWXJZWMC);
			}
			get{return _WSWXJZWMC;}
		}
		[Entity(CNWSWXJXH, 9, false)]
		public string WSWXJXH
		{
			set
			{
                if (!OnPropertyChanged(CNWSWXJXH, _WSWXJXH, value)) return;
				_WSWXJXH=value;
                SetFieldChanged(CNWSWXJXH);
			}
			get{return _WSWXJXH;}
		}
		/// <summary>
		/// XJJG and JLJS, at positions 10 and 11, carry no description and use the same check,
		/// store and mark setter.
		/// </summary>
		[Entity(CNXJJG, 10, false)]
		public string XJJG
		{
			set
			{
                if (!OnPropertyChanged(CNXJJG, _XJJG, value)) return;
				_XJJG=value;
                SetFieldChanged(CNXJJG);
			}
			get{return _XJJG;}
		}
		[Entity(CNJLJS, 11, false)]
		public string JLJS
		{
			set
			{
                if (!OnPropertyChanged(CNJLJS, _JLJS, value)) return;
				_JLJS=value;
                SetFieldChanged(CNJLJS);
			}
			get{return _JLJS;}
		}
		/// <summary>
		/// 类型为SMALLINT，打印序号
		/// </summary>
		[Entity(CNDYXH, 12, false)]
		public int? DYXH
		{
			set
			{
                // A null DYXH goes through the same OnPropertyChanged check as any number before
                // it is stored.
                if (!OnPropertyChanged(CNDYXH, _DYXH, value)) return;
				_DYXH=value;
                SetFieldChanged(CNDYXH);
			}
			get{return _DYXH;}
		}
		/// <summary>
		/// 医疗机构项目编码，医院内部编码字典  （记录和项目字典TB_SFYL_HZDMML唯一匹配）
		/// </summary>
		[Entity(CNYMDM, 13, false)]
		public string YMDM
		{
			set
			{
                if (!OnPropertyChanged(CNYMDM, _YMDM, value)) return;
				_YMDM=value;
                SetFieldChanged(CNYMDM);
			}
			get{return _YMDM;}
		}
		/// <summary>
		/// 项目英文名称
		/// </summary>
		[Entity(CNYMYWMC, 14, false)]
		public string YMYWMC
		{
			set
			{
                if (!OnPropertyChanged(CNYMYWMC, _YMYWMC, value)) return;
				_YMYWMC=value;
                SetFieldChanged(CNYMYWMC);
			}
			get{return _YMYWMC;}
		}
		/// <summary>
		/// 项目名称
		/// </summary>
		[Entity(CNYMMC, 15, false)]
		public string YMMC
		{
			set
			{
                if (!OnPropertyChanged(CNYMMC, _YMMC, value)) return;
				_YMMC=value;
                SetFieldChanged(CNYMMC);
			}
			get{return _YMMC;}
		}
		/// <summary>
		/// 实验室内项目编码
		/// </summary>
		[Entity(CNKYJGDM, 16, false)]
		public string KYJGDM
		{
			set
			{
                if (!OnPropertyChanged(CNKYJGDM, _KYJGDM, value)) return;
				_KYJGDM=value;
                SetFieldChanged(CNKYJGDM);
			}
			get{return _KYJGDM;}
		}
		/// <summary>
		/// 实验室内项目名称
		/// </summary>
		[Entity(CNKYJGMC, 17, false)]
		public string KYJGMC
		{
			set
			{
                if (!OnPropertyChanged(CNKYJGMC, _KYJGMC, value)) return;
				_KYJGMC=value;
                SetFieldChanged(CNKYJGMC);
			}
			get{return _KYJGMC;}
		}
		/// <summary>
		/// JCJG at position 18 is a string, so any text, numeric-looking or not, is stored
		/// unchanged.
		/// </summary>
		[Entity(CNJCJG, 18, false)]
		public string JCJG
		{
			set
			{
                if (!OnPropertyChanged(CNJCJG, _JCJG, value)) return;
				_JCJG=value;
                SetFieldChanged(CNJCJG);
			}
			get{return _JCJG;}
		}
		[Entity(CNZPHYL, 19, false)]
		public string ZPHYL
		{
			set
			{
                if (!OnPropertyChanged(CNZPHYL, _ZPHYL, value)) return;
				_ZPHYL=value;
                SetFieldChanged(CNZPHYL);
			}
			get{return _ZPHYL;}
		}
		[Entity(CNZPHYLDW, 20, false)]
		public string ZPHYLDW
		{
			set
			{
                if (!OnPropertyChanged(CNZPHYLDW, _ZPHYLDW, value)) return;
				_ZPHYLDW=value;
                SetFieldChanged(CNZPHYLDW);
			}
			get{return _ZPHYLDW;}
		}
		/// <summary>
		/// YJND and YJHZJ, at positions 21 and 22, have no description and plain string setters.
		/// </summary>
		[Entity(CNYJND, 21, false)]
		public string YJND
		{
			set
			{
                if (!OnPropertyChanged(CNYJND, _YJND, value)) return;
				_YJND=value;
                SetFieldChanged(CNYJND);
			}
			get{return _YJND;}
		}
		[Entity(CNYJHZJ, 22, false)]
		public string YJHZJ
		{
			set
			{
                if (!OnPropertyChanged(CNYJHZJ, _YJHZJ, value)) return;
				_YJHZJ=value;
                SetFieldChanged(CNYJHZJ);
			}
			get{return _YJHZJ;}
		}
		/// <summary>
		/// Position 23, paired at 24 with KSSCKJLSX, which does carry a description.
		/// </summary>
		[Entity(CNKSSCKJLXX, 23, false)]
		public string KSSCKJLXX
		{
			set
			{
                if (!OnPropertyChanged(CNKSSCKJLXX, _KSSCKJLXX, value)) return;
				_KSSCKJLXX=value;
                SetFieldChanged(CNKSSCKJLXX);
			}
			get{return _KSSCKJLXX;}
		}
		/// <summary>
		/// 可参考检测结果上限
		/// </summary>
		[Entity(CNKSSCKJLSX, 24, false)]
		public string KSSCKJLSX
		{
			set
			{
                if (!OnPropertyChanged(CNKSSCKJLSX, _KSSCKJLSX, value)) return;
				_KSSCKJLSX=value;
                SetFieldChanged(CNKSSCKJLSX);
			}
			get{return _KSSCKJLSX;}
		}
		/// <summary>
		/// SYBXH, KSSJCJGZ and YFYL fill positions 25 to 27 with the standard string pattern.
		/// </summary>
		[Entity(CNSYBXH, 25, false)]
		public string SYBXH
		{
			set
			{
                if (!OnPropertyChanged(CNSYBXH, _SYBXH, value)) return;
				_SYBXH=value;
                SetFieldChanged(CNSYBXH);
			}
			get{return _SYBXH;}
		}
		[Entity(CNKSSJCJGZ, 26, false)]
		public string KSSJCJGZ
		{
			set
			{
                if (!OnPropertyChanged(CNKSSJCJGZ, _KSSJCJGZ, value)) return;
				_KSSJCJGZ=value;
                SetFieldChanged(CNKSSJCJGZ);
			}
			get{return _KSSJCJGZ;}
		}
		[Entity(CNYFYL, 27, false)]
		public string YFYL
		{
			set
			{
                if (!OnPropertyChanged(CNYFYL, _YFYL, value)) return;
				_YFYL=value;
                SetFieldChanged(CNYFYL);
			}
			get{return _YFYL;}
		}
		/// <summary>
		/// 检测方法
		/// </summary>
		[Entity(CNJCFF, 28, false)]
		public string JCFF
		{
			set
			{
                if (!OnPropertyChanged(CNJCFF, _JCFF, value)) return;
				_JCFF=value;
                SetFieldChanged(CNJCFF);
			}
			get{return _JCFF;}
		}
		/// <summary>
		/// MJ at position 29 is a string column, and its setter keeps the same guard, store and
		/// mark order as the rest.
		/// </summary>
		[Entity(CNMJ, 29, false)]
		public string MJ
		{
			set
			{
                if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
				_MJ=value;
                SetFieldChanged(CNMJ);
			}
			get{return _MJ;}
		}
		/// <summary>
		/// 最新修改标志
		/// </summary>
		[Entity(CNXGBZ, 30, false)]
		public string XGBZ
		{
			set
			{
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
				_XGBZ=value;
                SetFieldChanged(CNXGBZ);
			}
			get{return _XGBZ;}
		}
		/// <summary>
		/// 业务时间
		/// </summary>
		[Entity(CNYWSCSJ, 31, false)]
		public DateTime? YWSCSJ
		{
			set
			{
                if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) return;
				// The nullable date is stored as given, with no conversion and no check against
				// SJSCSJ or BGRQ.
				_YWSCSJ=value;
                SetFieldChanged(CNYWSCSJ);
			}
			get{return _YWSCSJ;}
		}
		/// <summary>
		/// 数据生成时间
		/// </summary>
		[Entity(CNSJSCSJ, 32, false)]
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
		[Entity(CNYLYL1, 33, false)]
		public string YLYL1
		{
			set
			{
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
				_YLYL1=value;
                SetFieldChanged(CNYLYL1);
			}
			get{return _YLYL1;}
		}
		/// <summary>
		/// 预留2
		/// </summary>
		[Entity(CNYLYL2, 34, false)]
		public string YLYL2
		{
			set
			{
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
				_YLYL2=value;
                SetFieldChanged(CNYLYL2);
			}
			get{return _YLYL2;}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		[Entity(CNPUSH_TIME, 35, true)]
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
		[Entity(CNPUSH_DATE, 36, true)]
		public DateTime PUSH_DATE
		{
			set
			{
                // PUSH_DATE, the last column at position 36, keeps any time of day it is given,
                // because nothing in the setter cuts the value down to a date.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				_PUSH_DATE=value;
                SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion
	}
}
