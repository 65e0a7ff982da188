/*
 * Holds one row of a materials master table as an EntityBase subclass with 25 mapped columns,
 * whose attribute indexes run from 0 to 24 in declaration order. Each property keeps a private
 * field. Its setter hands the column-name constant, the old value and the new value to
 * OnPropertyChanged, and stops if that returns false. Otherwise it stores the value and then calls
 * SetFieldChanged. The constants at the bottom supply the same names to the Entity attributes and
 * to those two calls. LJ, ZBJ and JJ are nullable decimals, and SJSCSJ is a nullable DateTime,
 * while the two push columns are plain DateTime values.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 物资基础信息
    /// </summary>
    public class TB_WZJCXXB : EntityBase
    {
        /// <summary>
        /// Key field, marked primary key and identity in its attribute; as an int it reads 0 on a
        /// new instance until assigned.
        /// </summary>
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
               // A false result from OnPropertyChanged leaves both the field and the change mark
               // untouched; every setter in the class uses this guard.
               if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
               
               // Marks the column only after the field holds the new value.
               SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// String columns start as null, and these setters do not enforce the nvarchar lengths or
        /// NOT NULL notes in the doc comments.
        /// </summary>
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

        /// <summary>
        /// The note gives WZBM a 32-character limit, the shortest of the codes here, but the setter
        /// neither truncates nor rejects longer text.
        /// </summary>
        private string _WZBM;
        /// <summary>
        /// [WZBM] nvarchar(32) NOT NULL 物资编码
        /// </summary>
        [Entity(CNWZBM, 2, false)]
        public string WZBM
        {
            get { return _WZBM; }
            set
            {
               if (!OnPropertyChanged(CNWZBM, _WZBM, value)) return;
                _WZBM = value;
               
               SetFieldChanged(CNWZBM);
            }
        }

        private string _WZMC;
        /// <summary>
        /// [WZMC] nvarchar(100) NOT NULL 物资名称
        /// </summary>
        [Entity(CNWZMC, 3, false)]
        public string WZMC
        {
            get { return _WZMC; }
            set
            {
               if (!OnPropertyChanged(CNWZMC, _WZMC, value)) return;
                _WZMC = value;
               
               SetFieldChanged(CNWZMC);
            }
        }

        /// <summary>
        /// Optional code at index 4; ZTBM, GGXH and JLDW are the first nullable strings, following
        /// the required ones above.
        /// </summary>
        private string _ZTBM;
        /// <summary>
        /// [ZTBM] nvarchar(32) NULL 主题编码
        /// </summary>
        [Entity(CNZTBM, 4, false)]
        public string ZTBM
        {
            get { return _ZTBM; }
            set
            {
               if (!OnPropertyChanged(CNZTBM, _ZTBM, value)) return;
                _ZTBM = value;
               
               SetFieldChanged(CNZTBM);
            }
        }

        private string _GGXH;
        /// <summary>
        /// [GGXH] nvarchar(250) NULL 规格型号
        /// </summary>
        [Entity(CNGGXH, 5, false)]
        public string GGXH
        {
            get { return _GGXH; }
            set
            {
               if (!OnPropertyChanged(CNGGXH, _GGXH, value)) return;
                _GGXH = value;
               
               SetFieldChanged(CNGGXH);
            }
        }

        private string _JLDW;
        /// <summary>
        /// [JLDW] nvarchar(50) NULL 计量单位
        /// </summary>
        [Entity(CNJLDW, 6, false)]
        public string JLDW
        {
            get { return _JLDW; }
            set
            {
               if (!OnPropertyChanged(CNJLDW, _JLDW, value)) return;
                _JLDW = value;
               
               SetFieldChanged(CNJLDW);
            }
        }

        /// <summary>
        /// TYBZ, CD, JJSX, PZWH, CPSX and ZBBH are noted NOT NULL, yet like every string here they
        /// are null until assigned.
        /// </summary>
        private string _TYBZ;
        /// <summary>
        /// [TYBZ] nvarchar(50) NOT NULL 统一标准物资名称
        /// </summary>
        [Entity(CNTYBZ, 7, false)]
        public string TYBZ
        {
            get { return _TYBZ; }
            set
            {
               if (!OnPropertyChanged(CNTYBZ, _TYBZ, value)) return;
                _TYBZ = value;
               
               SetFieldChanged(CNTYBZ);
            }
        }

        private string _CD;
        /// <summary>
        /// [CD] nvarchar(50) NOT NULL 产地
        /// </summary>
        [Entity(CNCD, 8, false)]
        public string CD
        {
            get { return _CD; }
            set
            {
               if (!OnPropertyChanged(CNCD, _CD, value)) return;
                _CD = value;
               
               SetFieldChanged(CNCD);
            }
        }

        private string _JJSX;
        /// <summary>
        /// [JJSX] nvarchar(50) NOT NULL 价格属性
        /// </summary>
        [Entity(CNJJSX, 9, false)]
        public string JJSX
        {
            get { return _JJSX; }
            set
            {
               if (!OnPropertyChanged(CNJJSX, _JJSX, value)) return;
                _JJSX = value;
               
               SetFieldChanged(CNJJSX);
            }
        }

        private string _PZWH;
        /// <summary>
        /// [PZWH] nvarchar(50) NOT NULL 批准文号
        /// </summary>
        [Entity(CNPZWH, 10, false)]
        public string PZWH
        {
            get { return _PZWH; }
            set
            {
               if (!OnPropertyChanged(CNPZWH, _PZWH, value)) return;
                _PZWH = value;
               
               SetFieldChanged(CNPZWH);
            }
        }

        /// <summary>
        /// Nullable, so a missing price is null rather than 0m; decimal keeps the amount exact in
        /// base ten.
        /// </summary>
        private Nullable<decimal> _LJ;
        /// <summary>
        /// [LJ] decimal NULL 零价
        /// </summary>
        [Entity(CNLJ, 11, false)]
        public Nullable<decimal> LJ
        {
            get { return _LJ; }
            set
            {
               if (!OnPropertyChanged(CNLJ, _LJ, value)) return;
                _LJ = value;
               
               SetFieldChanged(CNLJ);
            }
        }

        /// <summary>
        /// Nullable string at index 12; it has no description in its note and is set and read like
        /// the other text columns.
        /// </summary>
        private string _GMPBZW;
        /// <summary>
        /// [GMPBZW] nvarchar(50) NULL
        /// </summary>
        [Entity(CNGMPBZW, 12, false)]
        public string GMPBZW
        {
            get { return _GMPBZW; }
            set
            {
               if (!OnPropertyChanged(CNGMPBZW, _GMPBZW, value)) return;
                _GMPBZW = value;
               
               SetFieldChanged(CNGMPBZW);
            }
        }

        private string _CPSX;
        /// <summary>
        /// [CPSX] nvarchar(50) NOT NULL 材料属性
        /// </summary>
        [Entity(CNCPSX, 13, false)]
        public string CPSX
        {
            get { return _CPSX; }
            set
            {
               if (!OnPropertyChanged(CNCPSX, _CPSX, value)) return;
                _CPSX = value;
               
               SetFieldChanged(CNCPSX);
            }
        }

        /// <summary>
        /// Nullable int, so null is distinct from 0 years; the setter checks no range.
        /// </summary>
        private Nullable<int> _SYNX;
        /// <summary>
        /// [SYNX] int NULL 使用年限,单位年
        /// </summary>
        [Entity(CNSYNX, 14, false)]
        public Nullable<int> SYNX
        {
            get { return _SYNX; }
            set
            {
               if (!OnPropertyChanged(CNSYNX, _SYNX, value)) return;
                _SYNX = value;
               
               SetFieldChanged(CNSYNX);
            }
        }

        private string _ZBBH;
        /// <summary>
        /// [ZBBH] nvarchar(50) NOT NULL 招标编号
        /// </summary>
        [Entity(CNZBBH, 15, false)]
        public string ZBBH
        {
            get { return _ZBBH; }
            set
            {
               if (!OnPropertyChanged(CNZBBH, _ZBBH, value)) return;
                _ZBBH = value;
               
               SetFieldChanged(CNZBBH);
            }
        }

        /// <summary>
        /// Nullable decimal like LJ and JJ. Check HasValue before doing arithmetic, because reading
        /// .Value when it is null throws InvalidOperationException.
        /// </summary>
        private Nullable<decimal> _ZBJ;
        /// <summary>
        /// [ZBJ] decimal 招标价格
        /// </summary>
        [Entity(CNZBJ, 16, false)]
        public Nullable<decimal> ZBJ
        {
            get { return _ZBJ; }
            set
            {
               if (!OnPropertyChanged(CNZBJ, _ZBJ, value)) return;
                _ZBJ = value;
               
               SetFieldChanged(CNZBJ);
            }
        }

        /// <summary>
        /// Stored independently of LJ and ZBJ; nothing here derives one price from another or
        /// compares them.
        /// </summary>
        private Nullable<decimal> _JJ;
        /// <summary>
        /// [JJ] decimal 进价价格
        /// </summary>
        [Entity(CNJJ, 17, false)]
        public Nullable<decimal> JJ
        {
            get { return _JJ; }
            set
            {
               if (!OnPropertyChanged(CNJJ, _JJ, value)) return;
                _JJ = value;
               
               SetFieldChanged(CNJJ);
            }
        }

        /// <summary>
        /// Stored as a string. The setter does not limit it to one character or to the values 0 and
        /// 1 given in its note, so any text is passed on to OnPropertyChanged.
        /// </summary>
        private string _GZHCBJ;
        /// <summary>
        /// [GZHCBJ] char(1) NOT NULL 高值耗材标记(0/1)
        /// </summary>
        [Entity(CNGZHCBJ, 18, false)]
        public string GZHCBJ
        {
            get { return _GZHCBJ; }
            set
            {
               if (!OnPropertyChanged(CNGZHCBJ, _GZHCBJ, value)) return;
                _GZHCBJ = value;
               
               SetFieldChanged(CNGZHCBJ);
            }
        }

        private string _GJMYHPBM;
        /// <summary>
        /// [GJMYHPBM] nvarchar(50) NULL 国家医用耗材分类编码
        /// </summary>
        [Entity(CNGJMYHPBM, 19, false)]
        public string GJMYHPBM
        {
            get { return _GJMYHPBM; }
            set
            {
               if (!OnPropertyChanged(CNGJMYHPBM, _GJMYHPBM, value)) return;
                _GJMYHPBM = value;
               
               SetFieldChanged(CNGJMYHPBM);
            }
        }

        /// <summary>
        /// The note marks SCCSMC as a nullable column, so leaving it unset matches that note.
        /// </summary>
        private string _SCCSMC;
        /// <summary>
        /// [SCCSMC] nvarchar(50) NULL 生产厂商名称
        /// </summary>
        [Entity(CNSCCSMC, 20, false)]
        public string SCCSMC
        {
            get { return _SCCSMC; }
            set
            {
               if (!OnPropertyChanged(CNSCCSMC, _SCCSMC, value)) return;
                _SCCSMC = value;
               
               SetFieldChanged(CNSCCSMC);
            }
        }

        /// <summary>
        /// Index 21; nullable, unlike the two push columns that follow.
        /// </summary>
        private Nullable<DateTime> _SJSCSJ;
        /// <summary>
        /// [SJSCSJ] datetime NULL 数据生产时间
        /// </summary>
        [Entity(CNSJSCSJ, 21, false)]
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

        /// <summary>
        /// Spare nullable string at index 22, mapped and tracked like every other column.
        /// </summary>
        private string _YL1;
        /// <summary>
        /// [YL1] nvarchar(50) NULL 预留字段1
        /// </summary>
        [Entity(CNYL1, 22, false)]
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
        /// A plain DateTime: it is never null and holds default(DateTime), 0001-01-01, when unset.
        /// It and PUSH_DATE pass true as the third Entity argument, as Newid does, while every
        /// other column passes false.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// [PUSH_TIME] datetime NOT NULL 推送时间
        /// </summary>
        [Entity(CNPUSH_TIME, 23, true)]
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

        /// <summary>
        /// Last column, index 24, with the same guard-store-mark setter as the rest.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// [PUSH_DATE] datetime 推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 24, true)]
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
        /// These are constants rather than readonly fields because attribute arguments must be
        /// compile-time constants. Each value is used by its property's attribute, its
        /// OnPropertyChanged call and its SetFieldChanged call, so editing one renames the column
        /// in all three places.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNWZBM = "WZBM";
        public const string CNWZMC = "WZMC";
        public const string CNZTBM = "ZTBM";
        public const string CNGGXH = "GGXH";
        public const string CNJLDW = "JLDW";
        public const string CNTYBZ = "TYBZ";
        public const string CNCD = "CD";
        public const string CNJJSX = "JJSX";
        public const string CNPZWH = "PZWH";
        public const string CNLJ = "LJ";
        public const string CNGMPBZW = "GMPBZW";
        public const string CNCPSX = "CPSX";
        public const string CNSYNX = "SYNX";
        public const string CNZBBH = "ZBBH";
        public const string CNZBJ = "ZBJ";
        public const string CNJJ = "JJ";
        public const string CNGZHCBJ = "GZHCBJ";
        public const string CNGJMYHPBM = "GJMYHPBM";
        public const string CNSCCSMC = "SCCSMC";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

    }
}
