/*
 * Holds one funding record as an EntityBase subclass with 24 mapped columns, numbered 0 to 23 in
 * their Entity attributes. Each CN constant gives the name that a property's setter passes to the
 * inherited OnPropertyChanged, together with the old and new values. A false result leaves the
 * field untouched; otherwise the field is written and the same name goes to SetFieldChanged. The
 * period columns are nullable integers, the amount columns are nullable decimals, and the yes/no
 * columns are plain strings. Nothing in the class validates, converts or cross-checks any of them,
 * and Newid is the only column marked as primary key and identity.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 定点机构资金
    /// </summary>
    public class TB_GDZCZJB : EntityBase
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
        /// 资金年度
        /// </summary>
        public const string CNZJND = "ZJND";

        /// <summary>
        /// 资金月
        /// </summary>
        public const string CNZJY = "ZJY";

        /// <summary>
        /// 资金季
        /// </summary>
        public const string CNZJQJ = "ZJQJ";

        /// <summary>
        /// 支出凭证编号
        /// </summary>
        public const string CNZCKPH = "ZCKPH";

        /// <summary>
        /// 资金来源
        /// </summary>
        public const string CNZJLY = "ZJLY";

        /// <summary>
        /// 使用科室
        /// </summary>
        public const string CNSYKS = "SYKS";

        /// <summary>
        /// 本期资金
        /// </summary>
        public const string CNBQZJ = "BQZJ";

        /// <summary>
        /// 累计资金金额
        /// </summary>
        public const string CNLJZJJE = "LJZJJE";

        /// <summary>
        /// 操作员
        /// </summary>
        public const string CNCZY = "CZY";

        /// <summary>
        /// 处理日期
        /// </summary>
        public const string CNCLRQ = "CLRQ";

        /// <summary>
        /// 是否生成凭证
        /// </summary>
        public const string CNSFSCPZ = "SFSCPZ";

        /// <summary>
        /// 生成凭证日期
        /// </summary>
        public const string CNSCPZRQ = "SCPZRQ";

        /// <summary>
        /// 是否结转冲抵
        /// </summary>
        public const string CNSFJTCB = "SFJTCB";

        /// <summary>
        /// 结转冲抵日期
        /// </summary>
        public const string CNJTCBRQ = "JTCBRQ";

        /// <summary>
        /// 使用资金方法
        /// </summary>
        public const string CNSYZJFF = "SYZJFF";

        /// <summary>
        /// 仓库编码
        /// </summary>
        public const string CNCKBM = "CKBM";

        /// <summary>
        /// 预支冲抵金额
        /// </summary>
        public const string CNYZJL = "YZJL";

        /// <summary>
        /// 固定资产编码
        /// </summary>
        public const string CNGDZCBM = "GDZCBM";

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
        /// Plain int backing field. It reads 0 until Newid is assigned or loaded.
        /// </summary>
        int _newid;
        /// <summary>
        /// Newid
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // The value is written only after OnPropertyChanged has compared it with the current
            // one. SetFieldChanged is called last, once the field holds the new value.
            set
            {
                // A false return here means the new value is dropped. Callers cannot tell from the
                // setter itself whether the value was stored, because a set property expression
                // still yields the value on its right-hand side.
                if (OnPropertyChanged(CNNewid, _newid, value) == false) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
            get { return _newid; }
        }

        /// <summary>
        /// String field, null until assigned. Null is passed through the same change check as any
        /// other value.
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
                if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value) == false) return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get { return _YLJGDM; }
        }

        /// <summary>
        /// ZJND, ZJY and ZJQJ are nullable ints, so a period part that is not known is null rather
        /// than 0.
        /// </summary>
        int? _ZJND;
        /// <summary>
        /// 资金年度
        /// </summary>
        [Entity("ZJND", 2, false)]
        public int? ZJND
        {
            set
            {
                // No range check is made. A value such as 13 passed to ZJY, or 5 passed to ZJQJ,
                // is offered to OnPropertyChanged and stored if that call allows it.
                if (OnPropertyChanged(CNZJND, _ZJND, value) == false) return;
                _ZJND = value;
                SetFieldChanged(CNZJND);
            }
            get { return _ZJND; }
        }

        int? _ZJY;
        /// <summary>
        /// 资金月
        /// </summary>
        [Entity("ZJY", 3, false)]
        public int? ZJY
        {
            set
            {
                if (OnPropertyChanged(CNZJY, _ZJY, value) == false) return;
                _ZJY = value;
                SetFieldChanged(CNZJY);
            }
            get { return _ZJY; }
        }

        /// <summary>
        /// Nothing here keeps ZJQJ consistent with ZJY. For example, ZJY = 2 with ZJQJ = 3 is
        /// stored as given, and any such rule must be enforced outside this class.
        /// </summary>
        int? _ZJQJ;
        /// <summary>
        /// 资金季
        /// </summary>
        [Entity("ZJQJ", 4, false)]
        public int? ZJQJ
        {
            set
            {
                if (OnPropertyChanged(CNZJQJ, _ZJQJ, value) == false) return;
                _ZJQJ = value;
                SetFieldChanged(CNZJQJ);
            }
            get { return _ZJQJ; }
        }

        string _ZCKPH;
        /// <summary>
        /// 支出凭证编号
        /// </summary>
        [Entity("ZCKPH", 5, false)]
        public string ZCKPH
        {
            set
            {
                if (OnPropertyChanged(CNZCKPH, _ZCKPH, value) == false) return;
                _ZCKPH = value;
                SetFieldChanged(CNZCKPH);
            }
            get { return _ZCKPH; }
        }

        string _ZJLY;
        /// <summary>
        /// 资金来源
        /// </summary>
        [Entity("ZJLY", 6, false)]
        public string ZJLY
        {
            set
            {
                if (OnPropertyChanged(CNZJLY, _ZJLY, value) == false) return;
                _ZJLY = value;
                SetFieldChanged(CNZJLY);
            }
            get { return _ZJLY; }
        }

        string _SYKS;
        /// <summary>
        /// 使用科室
        /// </summary>
        [Entity("SYKS", 7, false)]
        public string SYKS
        {
            set
            {
                if (OnPropertyChanged(CNSYKS, _SYKS, value) == false) return;
                _SYKS = value;
                SetFieldChanged(CNSYKS);
            }
            get { return _SYKS; }
        }

        /// <summary>
        /// Nullable decimal, so an amount that has not been set is null, not 0. Arithmetic on it
        /// yields null when either side is null, unless the value is checked or coalesced first.
        /// </summary>
        decimal? _BQZJ;
        /// <summary>
        /// 本期资金
        /// </summary>
        [Entity("BQZJ", 8, false)]
        public decimal? BQZJ
        {
            set
            {
                // The decimal is stored with the scale it arrives with. The class does no
                // rounding, so 12.5 and 12.50 are stored as given.
                if (OnPropertyChanged(CNBQZJ, _BQZJ, value) == false) return;
                _BQZJ = value;
                SetFieldChanged(CNBQZJ);
            }
            get { return _BQZJ; }
        }

        /// <summary>
        /// LJZJJE is stored independently of BQZJ. For example, setting BQZJ to 100 leaves LJZJJE
        /// unchanged, and whatever running total it should hold has to be computed elsewhere.
        /// </summary>
        decimal? _LJZJJE;
        /// <summary>
        /// 累计资金金额
        /// </summary>
        [Entity("LJZJJE", 9, false)]
        public decimal? LJZJJE
        {
            set
            {
                if (OnPropertyChanged(CNLJZJJE, _LJZJJE, value) == false) return;
                _LJZJJE = value;
                SetFieldChanged(CNLJZJJE);
            }
            get { return _LJZJJE; }
        }

        string _CZY;
        /// <summary>
        /// 操作员
        /// </summary>
        [Entity("CZY", 10, false)]
        public string CZY
        {
            set
            {
                if (OnPropertyChanged(CNCZY, _CZY, value) == false) return;
                _CZY = value;
                SetFieldChanged(CNCZY);
            }
            get { return _CZY; }
        }

        DateTime? _CLRQ;
        /// <summary>
        /// 处理日期
        /// </summary>
        [Entity("CLRQ", 11, false)]
        public DateTime? CLRQ
        {
            set
            {
                if (OnPropertyChanged(CNCLRQ, _CLRQ, value) == false) return;
                _CLRQ = value;
                SetFieldChanged(CNCLRQ);
            }
            get { return _CLRQ; }
        }

        /// <summary>
        /// Flag held as a string. The class checks no format, so any text, or null, is accepted.
        /// </summary>
        string _SFSCPZ;
        /// <summary>
        /// 是否生成凭证
        /// </summary>
        [Entity("SFSCPZ", 12, false)]
        public string SFSCPZ
        {
            set
            {
                if (OnPropertyChanged(CNSFSCPZ, _SFSCPZ, value) == false) return;
                _SFSCPZ = value;
                SetFieldChanged(CNSFSCPZ);
            }
            get { return _SFSCPZ; }
        }

        /// <summary>
        /// SCPZRQ is not tied to SFSCPZ. Either one can be set, changed or left null without
        /// affecting the other.
        /// </summary>
        DateTime? _SCPZRQ;
        /// <summary>
        /// 生成凭证日期
        /// </summary>
        [Entity("SCPZRQ", 13, false)]
        public DateTime? SCPZRQ
        {
            set
            {
                if (OnPropertyChanged(CNSCPZRQ, _SCPZRQ, value) == false) return;
                _SCPZRQ = value;
                SetFieldChanged(CNSCPZRQ);
            }
            get { return _SCPZRQ; }
        }

        /// <summary>
        /// Same string-flag pattern as SFSCPZ. Its date lives separately in JTCBRQ and is updated
        /// only through its own setter.
        /// </summary>
        string _SFJTCB;
        /// <summary>
        /// 是否结转冲抵
        /// </summary>
        [Entity("SFJTCB", 14, false)]
        public string SFJTCB
        {
            set
            {
                if (OnPropertyChanged(CNSFJTCB, _SFJTCB, value) == false) return;
                _SFJTCB = value;
                SetFieldChanged(CNSFJTCB);
            }
            get { return _SFJTCB; }
        }

        DateTime? _JTCBRQ;
        /// <summary>
        /// 结转冲抵日期
        /// </summary>
        [Entity("JTCBRQ", 15, false)]
        public DateTime? JTCBRQ
        {
            set
            {
                if (OnPropertyChanged(CNJTCBRQ, _JTCBRQ, value) == false) return;
                _JTCBRQ = value;
                SetFieldChanged(CNJTCBRQ);
            }
            get { return _JTCBRQ; }
        }

        string _SYZJFF;
        /// <summary>
        /// 使用资金方法
        /// </summary>
        [Entity("SYZJFF", 16, false)]
        public string SYZJFF
        {
            set
            {
                if (OnPropertyChanged(CNSYZJFF, _SYZJFF, value) == false) return;
                _SYZJFF = value;
                SetFieldChanged(CNSYZJFF);
            }
            get { return _SYZJFF; }
        }

        string _CKBM;
        /// <summary>
        /// 仓库编码
        /// </summary>
        [Entity("CKBM", 17, false)]
        public string CKBM
        {
            set
            {
                if (OnPropertyChanged(CNCKBM, _CKBM, value) == false) return;
                _CKBM = value;
                SetFieldChanged(CNCKBM);
            }
            get { return _CKBM; }
        }

        /// <summary>
        /// A third nullable decimal amount. Like BQZJ and LJZJJE, it is stored as given and not
        /// combined with the other amounts in this class.
        /// </summary>
        decimal? _YZJL;
        /// <summary>
        /// 预支冲抵金额
        /// </summary>
        [Entity("YZJL", 18, false)]
        public decimal? YZJL
        {
            set
            {
                // A change from null to 0 counts as a change in value, so it goes to
                // OnPropertyChanged and, if accepted, is marked through SetFieldChanged.
                if (OnPropertyChanged(CNYZJL, _YZJL, value) == false) return;
                _YZJL = value;
                SetFieldChanged(CNYZJL);
            }
            get { return _YZJL; }
        }

        string _GDZCBM;
        /// <summary>
        /// 固定资产编码
        /// </summary>
        [Entity("GDZCBM", 19, false)]
        public string GDZCBM
        {
            set
            {
                if (OnPropertyChanged(CNGDZCBM, _GDZCBM, value) == false) return;
                _GDZCBM = value;
                SetFieldChanged(CNGDZCBM);
            }
            get { return _GDZCBM; }
        }

        /// <summary>
        /// This time is stored as given. Nothing in the class fills it when the record is saved or
        /// changed.
        /// </summary>
        DateTime? _SJSCSJ;
        /// <summary>
        /// 数据上传时间
        /// </summary>
        [Entity("SJSCSJ", 20, false)]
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
        /// Ordinal 21 is the last nullable column. The push columns continue the sequence at 22 and
        /// 23.
        /// </summary>
        string _YL1;
        /// <summary>
        /// 预留1
        /// </summary>
        [Entity("YL1", 21, false)]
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
        [Entity("PUSH_TIME", 22, true)]
        public DateTime PUSH_TIME
        {
            // This setter follows the same check, store and mark pattern as the other columns.
            // Because the type is non-nullable DateTime, the column always holds a date.
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value) == false) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get { return _PUSH_TIME; }
        }
        /// <summary>
        /// This field is declared after its property. Until assigned it holds default(DateTime),
        /// 0001-01-01 00:00:00.
        /// </summary>
        DateTime _PUSH_TIME;

        /// <summary>
        /// 推送日期
        /// </summary>
        [Entity("PUSH_DATE", 23, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                // PUSH_DATE is written on its own. Setting PUSH_TIME does not update it, and
                // setting it does not update PUSH_TIME.
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value) == false) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get { return _PUSH_DATE; }
        }
        /// <summary>
        /// Like _PUSH_TIME, this field defaults to 0001-01-01 00:00:00 until set.
        /// </summary>
        DateTime _PUSH_DATE;
        #endregion
    }
}
