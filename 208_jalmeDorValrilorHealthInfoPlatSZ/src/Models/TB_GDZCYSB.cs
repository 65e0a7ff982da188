/*
 * Holds one record as an EntityBase subclass. Each CN constant holds a column name, each property
 * wraps a private field, and each Entity attribute pairs that name with an ordinal running from 0
 * for Newid to 17 for PUSH_DATE. Every setter runs the same three steps: it calls the inherited
 * OnPropertyChanged with the column name, the current value and the new value; it returns
 * unchanged if that call gives false; otherwise it stores the value and then passes the column
 * name to SetFieldChanged. Newid alone carries IsPrimaryKey and IsIdentity, and only Newid,
 * PUSH_TIME and PUSH_DATE pass true as the attribute's third argument.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 定点医疗机构
    /// </summary>
    public class TB_GDZCYSB : EntityBase
    {

        /// <summary>
        /// Newid
        /// </summary>
        public const string CNNewid = "Newid";

        /// <summary>
        /// YLJGDM
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";

        /// <summary>
        /// YSDH
        /// </summary>
        public const string CNYSDH = "YSDH";

        /// <summary>
        /// 需求科室
        /// </summary>
        public const string CNXQKS = "XQKS";

        /// <summary>
        /// 约谈日期
        /// </summary>
        public const string CNYSRQ = "YSRQ";

        /// <summary>
        /// 约谈人姓名
        /// </summary>
        public const string CNYSRXM = "YSRXM";

        /// <summary>
        /// 合同号
        /// </summary>
        public const string CNHTH = "HTH";

        /// <summary>
        /// 需求科室约谈人姓名
        /// </summary>
        public const string CNXQKSYSRXM = "XQKSYSRXM";

        /// <summary>
        /// 评议单位
        /// </summary>
        public const string CNPYDW = "PYDW";

        /// <summary>
        /// 制单人姓名
        /// </summary>
        public const string CNZDRXM = "ZDRXM";

        /// <summary>
        /// 制单时间
        /// </summary>
        public const string CNZDRQ = "ZDRQ";

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public const string CNSHRXM = "SHRXM";

        /// <summary>
        /// 审核时间
        /// </summary>
        public const string CNSHRQ = "SHRQ";

        /// <summary>
        /// 状态
        /// </summary>
        public const string CNZT = "ZT";

        /// <summary>
        /// 数据上传时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";

        /// <summary>
        /// 预留1
        /// </summary>
        public const string CNYL1 = "YL1";

        #region 表结构
        /// <summary>
        /// 推送时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";

        /// <summary>
        /// 推送日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

        /// <summary>
        /// Backing field for Newid. Because it is a plain int, a fresh instance reads 0 until a
        /// value is assigned through the setter.
        /// </summary>
        int _newid;
        /// <summary>
        /// Newid
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // The order of the steps matters. OnPropertyChanged must see the old value before it
            // is overwritten, and SetFieldChanged must run only after the field already holds the
            // new value.
            set
            {
                // When OnPropertyChanged returns false, the setter exits at once. The field keeps
                // its old value and the column is never handed to SetFieldChanged, so a rejected
                // value leaves no trace.
                if (OnPropertyChanged(CNNewid, _newid, value) == false) return;
                _newid = value;
                // Passing CNNewid rather than a literal keeps the name given here equal to the
                // name given to OnPropertyChanged and the name in the Entity attribute. Renaming
                // the column means changing only the constant and the attribute.
                SetFieldChanged(CNNewid);
            }
            get { return _newid; }
        }

        /// <summary>
        /// String fields such as this start as null. The setter sends null to OnPropertyChanged
        /// like any other value, so clearing a column goes through the same check and change
        /// marking.
        /// </summary>
        string _YLJGDM;
        /// <summary>
        /// YLJGDM
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            set
            {
                // The property name and the constant's text are the same string here. If one of
                // them is renamed, this call and the attribute must still agree on the column
                // name.
                if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value) == false) return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get { return _YLJGDM; }
        }

        string _YSDH;
        /// <summary>
        /// YSDH
        /// </summary>
        [Entity("YSDH", 2, false)]
        public string YSDH
        {
            set
            {
                if (OnPropertyChanged(CNYSDH, _YSDH, value) == false) return;
                _YSDH = value;
                SetFieldChanged(CNYSDH);
            }
            get { return _YSDH; }
        }

        string _XQKS;
        /// <summary>
        /// 需求科室
        /// </summary>
        [Entity("XQKS", 3, false)]
        public string XQKS
        {
            set
            {
                if (OnPropertyChanged(CNXQKS, _XQKS, value) == false) return;
                _XQKS = value;
                SetFieldChanged(CNXQKS);
            }
            get { return _XQKS; }
        }

        /// <summary>
        /// Nullable date, so a missing date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        DateTime? _YSRQ;
        /// <summary>
        /// 约谈日期
        /// </summary>
        [Entity("YSRQ", 4, false)]
        public DateTime? YSRQ
        {
            set
            {
                // Old and new values go to OnPropertyChanged as DateTime?. A move from null to a
                // date, or from a date back to null, is therefore checked and marked like any
                // other change.
                if (OnPropertyChanged(CNYSRQ, _YSRQ, value) == false) return;
                _YSRQ = value;
                SetFieldChanged(CNYSRQ);
            }
            get { return _YSRQ; }
        }

        string _YSRXM;
        /// <summary>
        /// 约谈人姓名
        /// </summary>
        [Entity("YSRXM", 5, false)]
        public string YSRXM
        {
            set
            {
                if (OnPropertyChanged(CNYSRXM, _YSRXM, value) == false) return;
                _YSRXM = value;
                SetFieldChanged(CNYSRXM);
            }
            get { return _YSRXM; }
        }

        string _HTH;
        /// <summary>
        /// 合同号
        /// </summary>
        [Entity("HTH", 6, false)]
        public string HTH
        {
            set
            {
                if (OnPropertyChanged(CNHTH, _HTH, value) == false) return;
                _HTH = value;
                SetFieldChanged(CNHTH);
            }
            get { return _HTH; }
        }

        string _XQKSYSRXM;
        /// <summary>
        /// 需求科室约谈人姓名
        /// </summary>
        [Entity("XQKSYSRXM", 7, false)]
        public string XQKSYSRXM
        {
            set
            {
                if (OnPropertyChanged(CNXQKSYSRXM, _XQKSYSRXM, value) == false) return;
                _XQKSYSRXM = value;
                SetFieldChanged(CNXQKSYSRXM);
            }
            get { return _XQKSYSRXM; }
        }

        string _PYDW;
        /// <summary>
        /// 评议单位
        /// </summary>
        [Entity("PYDW", 8, false)]
        public string PYDW
        {
            set
            {
                if (OnPropertyChanged(CNPYDW, _PYDW, value) == false) return;
                _PYDW = value;
                SetFieldChanged(CNPYDW);
            }
            get { return _PYDW; }
        }

        string _ZDRXM;
        /// <summary>
        /// 制单人姓名
        /// </summary>
        [Entity("ZDRXM", 9, false)]
        public string ZDRXM
        {
            set
            {
                if (OnPropertyChanged(CNZDRXM, _ZDRXM, value) == false) return;
                _ZDRXM = value;
                SetFieldChanged(CNZDRXM);
            }
            get { return _ZDRXM; }
        }

        /// <summary>
        /// ZDRQ and SHRQ are independent nullable dates. The class does not require one to come
        /// before the other, and it does not require either one to be set.
        /// </summary>
        DateTime? _ZDRQ;
        /// <summary>
        /// 制单时间
        /// </summary>
        [Entity("ZDRQ", 10, false)]
        public DateTime? ZDRQ
        {
            set
            {
                if (OnPropertyChanged(CNZDRQ, _ZDRQ, value) == false) return;
                _ZDRQ = value;
                SetFieldChanged(CNZDRQ);
            }
            get { return _ZDRQ; }
        }

        string _SHRXM;
        /// <summary>
        /// 审核人姓名
        /// </summary>
        [Entity("SHRXM", 11, false)]
        public string SHRXM
        {
            set
            {
                if (OnPropertyChanged(CNSHRXM, _SHRXM, value) == false) return;
                _SHRXM = value;
                SetFieldChanged(CNSHRXM);
            }
            get { return _SHRXM; }
        }

        DateTime? _SHRQ;
        /// <summary>
        /// 审核时间
        /// </summary>
        [Entity("SHRQ", 12, false)]
        public DateTime? SHRQ
        {
            set
            {
                if (OnPropertyChanged(CNSHRQ, _SHRQ, value) == false) return;
                _SHRQ = value;
                SetFieldChanged(CNSHRQ);
            }
            get { return _SHRQ; }
        }

        /// <summary>
        /// ZT takes any string. No list of allowed states is checked in this class.
        /// </summary>
        string _ZT;
        /// <summary>
        /// 状态
        /// </summary>
        [Entity("ZT", 13, false)]
        public string ZT
        {
            set
            {
                if (OnPropertyChanged(CNZT, _ZT, value) == false) return;
                _ZT = value;
                SetFieldChanged(CNZT);
            }
            get { return _ZT; }
        }

        /// <summary>
        /// This time is stored exactly as given. Nothing in the class sets it automatically when
        /// the record changes.
        /// </summary>
        DateTime? _SJSCSJ;
        /// <summary>
        /// 数据上传时间
        /// </summary>
        [Entity("SJSCSJ", 14, false)]
        public DateTime? SJSCSJ
        {
            set
            {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value) == false) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
            get { return _SJSCSJ; }
        }

        /// <summary>
        /// Ordinal 15 is the last nullable column. The push columns that follow continue the
        /// ordinal sequence at 16.
        /// </summary>
        string _YL1;
        /// <summary>
        /// 预留1
        /// </summary>
        [Entity("YL1", 15, false)]
        public string YL1
        {
            set
            {
                if (OnPropertyChanged(CNYL1, _YL1, value) == false) return;
                _YL1 = value;
                SetFieldChanged(CNYL1);
            }
            get { return _YL1; }
        }

        #region 表结构
        /// <summary>
        /// 推送时间
        /// </summary>
        [Entity("PUSH_TIME", 16, true)]
        public DateTime PUSH_TIME
        {
            // This setter follows the same check, store and mark sequence. The property type is
            // DateTime rather than DateTime?, so the column can never be set to null.
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value) == false) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get { return _PUSH_TIME; }
        }
        /// <summary>
        /// This field is declared after its property, which C# allows. Until it is set it holds
        /// default(DateTime), 0001-01-01 00:00:00, never null.
        /// </summary>
        DateTime _PUSH_TIME;

        /// <summary>
        /// 推送日期
        /// </summary>
        [Entity("PUSH_DATE", 17, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                // PUSH_DATE is set independently of PUSH_TIME. The class neither derives one from
                // the other nor keeps them in step.
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value) == false) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get { return _PUSH_DATE; }
        }
        /// <summary>
        /// Like _PUSH_TIME, this field defaults to 0001-01-01 00:00:00 until it is assigned.
        /// </summary>
        DateTime _PUSH_DATE;
        #endregion
    }
}
