/*
 * Maps one table row to an entity derived from EntityBase, with one private field, one column-name
 * constant and one attributed property per column. Every setter passes its column constant, the
 * stored value and the incoming value to OnPropertyChanged, and returns without storing anything
 * when that call yields false. Otherwise it stores the value and then reports the same column name
 * to SetFieldChanged. Each Entity attribute pairs a column name with a position from 0 to 17, and
 * Newid is also flagged as primary key and identity.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    public class TB_EMR_MZCGJCJL : EntityBase
    {
    

        #region 字段

		/// <summary>
		/// Holds 0 until a value is set, because the field has no initializer and the attribute
		/// marks the column as an identity key.
		/// </summary>
		private int _newid;

		private string _YLJGDM;

		private string _JCJLLSH;

		private string _ZLJLLSH;

		/// <summary>
		/// JCSJ, JLRQSJ and SJSCSJ are nullable, so null can stand for a missing time; the two push
		/// fields further down are not nullable.
		/// </summary>
		private DateTime? _JCSJ;

		private string _MZZYBZ;

		private string _JZLSH;

		private string _ZYH;

		private string _MJZH;

		private string _CGJCXMMC;

		private string _CGJCXMJG;

		private DateTime? _JLRQSJ;

		private DateTime? _SJSCSJ;

		private string _XGBZ;

		private string _YLYL1;

		private string _YLYL2;

		/// <summary>
		/// Not nullable, so an instance that never had this set holds DateTime.MinValue rather than
		/// null; the same holds for _PUSH_DATE.
		/// </summary>
		private DateTime _PUSH_TIME;

		private DateTime _PUSH_DATE;

        #endregion

        #region 列名常量

        /// <summary>
        /// Each constant must equal the literal string in the matching Entity attribute. The
        /// attributes repeat the names as separate literals instead of using these constants, so
        /// renaming a column means editing both places.
        /// </summary>
        public const string CNNewid = "Newid";

        public const string CNYLJGDM = "YLJGDM";

        public const string CNJCJLLSH = "JCJLLSH";

        public const string CNZLJLLSH = "ZLJLLSH";

        public const string CNJCSJ = "JCSJ";

        public const string CNMZZYBZ = "MZZYBZ";

        public const string CNJZLSH = "JZLSH";

        public const string CNZYH = "ZYH";

        public const string CNMJZH = "MJZH";

        public const string CNCGJCXMMC = "CGJCXMMC";

        public const string CNCGJCXMJG = "CGJCXMJG";

        public const string CNJLRQSJ = "JLRQSJ";

        public const string CNSJSCSJ = "SJSCSJ";

        public const string CNXGBZ = "XGBZ";

        public const string CNYLYL1 = "YLYL1";

        public const string CNYLYL2 = "YLYL2";

        public const string CNPUSH_TIME = "PUSH_TIME";

        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

        #region 属性
        /// <summary>
        /// Position 0, marked as primary key and identity. The third positional argument is true
        /// here and on PUSH_TIME and PUSH_DATE only; every other column omits it.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // OnPropertyChanged receives the old field value before the assignment on the next
                // line. Swapping the two steps would pass identical old and new values. A false
                // result leaves the field unchanged and skips SetFieldChanged.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value; SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// Positions run 0 to 17 in declaration order with no gaps or repeats, so a new column
        /// would take 18.
        /// </summary>
        [Entity("YLJGDM", 1)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
                _YLJGDM = value; SetFieldChanged(CNYLJGDM);
            }
        }

        /// <summary>
		/// 检查记录唯一流水号
		/// </summary>
        [Entity("JCJLLSH", 2)]
        public string JCJLLSH
        {
            get { return _JCJLLSH; }
            set
            {
                if (!OnPropertyChanged(CNJCJLLSH, _JCJLLSH, value)) return;
                _JCJLLSH = value; SetFieldChanged(CNJCJLLSH);
            }
        }

        /// <summary>
		/// 诊疗记录唯一流水号
		/// </summary>
        [Entity("ZLJLLSH", 3)]
        public string ZLJLLSH
        {
            get { return _ZLJLLSH; }
            set
            {
                if (!OnPropertyChanged(CNZLJLLSH, _ZLJLLSH, value)) return;
                _ZLJLLSH = value; SetFieldChanged(CNZLJLLSH);
            }
        }

        [Entity("JCSJ", 4)]
        public DateTime? JCSJ
        {
            get { return _JCSJ; }
            set
            {
                // On nullable properties the setter passes null through the same check, so
                // clearing a time follows the same path as changing it.
                if (!OnPropertyChanged(CNJCSJ, _JCSJ, value)) return;
                _JCSJ = value; SetFieldChanged(CNJCSJ);
            }
        }

        /// <summary>
		/// 门诊住院标识；门诊（1）；住院（2）；急诊（3）；体检（4）；在线诊疗（5）
		/// </summary>
        [Entity("MZZYBZ", 5)]
        public string MZZYBZ
        {
            get { return _MZZYBZ; }
            set
            {
                // The codes in the summary are kept as text such as "1", and this setter does not
                // check the value against that list, so any string is stored.
                if (!OnPropertyChanged(CNMZZYBZ, _MZZYBZ, value)) return;
                _MZZYBZ = value; SetFieldChanged(CNMZZYBZ);
            }
        }

        [Entity("JZLSH", 6)]
        public string JZLSH
        {
            get { return _JZLSH; }
            set
            {
                if (!OnPropertyChanged(CNJZLSH, _JZLSH, value)) return;
                _JZLSH = value; SetFieldChanged(CNJZLSH);
            }
        }

        [Entity("ZYH", 7)]
        public string ZYH
        {
            get { return _ZYH; }
            set
            {
                if (!OnPropertyChanged(CNZYH, _ZYH, value)) return;
                _ZYH = value; SetFieldChanged(CNZYH);
            }
        }

        [Entity("MJZH", 8)]
        public string MJZH
        {
            get { return _MJZH; }
            set
            {
                if (!OnPropertyChanged(CNMJZH, _MJZH, value)) return;
                _MJZH = value; SetFieldChanged(CNMJZH);
            }
        }

        /// <summary>
		/// 1、影像学A7trong是A7tring临床检查，表A7格数据来源于影像学临床科室电子申请；
		/// 2、B6trong是B6tring临床检验，表B6格数据来源于B6tring临床检验科电子申请;
		/// 3、D4trong是D4tring医嘱申请，表D格数据来源于D4tring临床科室申请
         /// </summary>
        [Entity("CGJCXMMC", 9)]
        public string CGJCXMMC
        {
            get { return _CGJCXMMC; }
            set
            {
                // No length or format check is made on this free text before it is stored and
                // marked changed.
                if (!OnPropertyChanged(CNCGJCXMMC, _CGJCXMMC, value)) return;
                _CGJCXMMC = value; SetFieldChanged(CNCGJCXMMC);
            }
        }

        /// <summary>
		/// 1、表A.7中影像学A202trong检查结果为影像学A203trong诊断报告中的病理学诊断
		/// 2、表B.6中B6trong检验结果为报告单中明确结论，或A303trong是A304trong标志结果
		/// 3、表D.4中医嘱结果为N/A，
		///     保证唯一性
         /// </summary>
        [Entity("CGJCXMJG", 10)]
        public string CGJCXMJG
        {
            get { return _CGJCXMJG; }
            set
            {
                // The summary says this value keeps a row unique, but nothing in this setter
                // enforces that.
                if (!OnPropertyChanged(CNCGJCXMJG, _CGJCXMJG, value)) return;
                _CGJCXMJG = value; SetFieldChanged(CNCGJCXMJG);
            }
        }

        /// <summary>
		/// 报告的时间
		/// </summary>
        [Entity("JLRQSJ", 11)]
        public DateTime? JLRQSJ
        {
            get { return _JLRQSJ; }
            set
            {
                if (!OnPropertyChanged(CNJLRQSJ, _JLRQSJ, value)) return;
                _JLRQSJ = value; SetFieldChanged(CNJLRQSJ);
            }
        }

        [Entity("SJSCSJ", 12)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value; SetFieldChanged(CNSJSCSJ);
            }
        }

        [Entity("XGBZ", 13)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
                _XGBZ = value; SetFieldChanged(CNXGBZ);
            }
        }

        [Entity("YLYL1", 14)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
                _YLYL1 = value; SetFieldChanged(CNYLYL1);
            }
        }

        [Entity("YLYL2", 15)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
                _YLYL2 = value; SetFieldChanged(CNYLYL2);
            }
        }

        /// <summary>
		/// 上传时间
		/// </summary>
        [Entity("PUSH_TIME", 16, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// Declared as a full DateTime like PUSH_TIME, and nothing here strips the time part or
        /// keeps it in step with PUSH_TIME, so each is set separately.
        /// </summary>
        [Entity("PUSH_DATE", 17, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
