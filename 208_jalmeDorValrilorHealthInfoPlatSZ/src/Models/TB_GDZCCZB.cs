/*
 * Declares TB_GDZCCZB, a change-tracked record of thirty properties on EntityBase, at positions 0
 * to 29. As in the other model classes, each setter passes its column-name constant with the old
 * and new value to OnPropertyChanged and returns early when that yields false. Otherwise it stores
 * the value and reports the name through SetFieldChanged. Several string fields ending in XM sit
 * next to nullable dates such as ZDRQ, SHRQ and QRRQ, but each is an independent property, and no
 * setter fills or checks another. The closing SJSCSJ, YL1, PUSH_TIME and PUSH_DATE columns repeat
 * the names used at the end of TB_GDZCCKB and TB_GDZCCKMXB.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Each property is independent, so setting one never touches another field or its change
    /// record. A caller building a row must set every column it needs.
    /// </summary>
    public class TB_GDZCCZB : EntityBase
    {
        #region 属性列表
        public const string CNNewid = "Newid";
        private int _newid;
        /// <summary>
        /// Newid is the only property with the primary-key and identity flags. PUSH_TIME and
        /// PUSH_DATE share only the third positional true.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // Returning false from OnPropertyChanged leaves _newid and its change record
                // untouched. The setter returns void, so the caller gets no signal that the value
                // was rejected.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }
        public const string CNYLJGDM = "YLJGDM";
        private string _YLJGDM;
        [Entity(CNYLJGDM, 1)]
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
        public const string CNCZDH = "CZDH";
        private string _CZDH;
        /// <summary>
        /// CZDH is the first string column after the key and YLJGDM. Like every string here, it may
        /// be null, which is also its starting value.
        /// </summary>
        [Entity(CNCZDH, 2)]
        public string CZDH
        {
            get { return _CZDH; }
            set
            {
                if (!OnPropertyChanged(CNCZDH, _CZDH, value)) return;
                _CZDH = value;
                SetFieldChanged(CNCZDH);
            }
        }
        public const string CNCKRQ = "CKRQ";
        /// <summary>
        /// CKRQ is the first of five Nullable&lt;DateTime&gt; properties in this class, along with
        /// ZDRQ, SHRQ, QRRQ and SJSCSJ. Each starts null and can be set back to null if
        /// OnPropertyChanged accepts it.
        /// </summary>
        private Nullable<DateTime> _CKRQ;
        [Entity(CNCKRQ, 3)]
        public Nullable<DateTime> CKRQ
        {
            get { return _CKRQ; }
            set
            {
                if (!OnPropertyChanged(CNCKRQ, _CKRQ, value)) return;
                _CKRQ = value;
                SetFieldChanged(CNCKRQ);
            }
        }
        public const string CNKSBM = "KSBM";
        /// <summary>
        /// KSBM uses a different column string from the KSDM property of TB_GDZCCKB, so code
        /// mapping between the two classes cannot rely on matching constants for this column.
        /// </summary>
        private string _KSBM;
        [Entity(CNKSBM, 4)]
        public string KSBM
        {
            get { return _KSBM; }
            set
            {
                if (!OnPropertyChanged(CNKSBM, _KSBM, value)) return;
                _KSBM = value;
                SetFieldChanged(CNKSBM);
            }
        }
        public const string CNCKBM = "CKBM";
        private string _CKBM;
        /// <summary>
        /// CKBM matches the CKBM constant of TB_GDZCCKB, though it sits at position 5 here and 14
        /// there.
        /// </summary>
        [Entity(CNCKBM, 5)]
        public string CKBM
        {
            get { return _CKBM; }
            set
            {
                if (!OnPropertyChanged(CNCKBM, _CKBM, value)) return;
                _CKBM = value;
                SetFieldChanged(CNCKBM);
            }
        }
        public const string CNJSRXM = "JSRXM";
        private string _JSRXM;
        [Entity(CNJSRXM, 6)]
        public string JSRXM
        {
            get { return _JSRXM; }
            set
            {
                if (!OnPropertyChanged(CNJSRXM, _JSRXM, value)) return;
                _JSRXM = value;
                SetFieldChanged(CNJSRXM);
            }
        }
        public const string CNBZ = "BZ";
        private string _BZ;
        [Entity(CNBZ, 7)]
        public string BZ
        {
            get { return _BZ; }
            set
            {
                if (!OnPropertyChanged(CNBZ, _BZ, value)) return;
                _BZ = value;
                SetFieldChanged(CNBZ);
            }
        }
        public const string CNSQDH = "SQDH";
        private string _SQDH;
        /// <summary>
        /// SQDH and YRDJH are plain strings like CZDH. No setter here checks their format or that
        /// they differ from each other.
        /// </summary>
        [Entity(CNSQDH, 8)]
        public string SQDH
        {
            get { return _SQDH; }
            set
            {
                if (!OnPropertyChanged(CNSQDH, _SQDH, value)) return;
                _SQDH = value;
                SetFieldChanged(CNSQDH);
            }
        }
        public const string CNZDRXM = "ZDRXM";
        private string _ZDRXM;
        [Entity(CNZDRXM, 9)]
        public string ZDRXM
        {
            get { return _ZDRXM; }
            set
            {
                if (!OnPropertyChanged(CNZDRXM, _ZDRXM, value)) return;
                _ZDRXM = value;
                SetFieldChanged(CNZDRXM);
            }
        }
        public const string CNZDRQ = "ZDRQ";
        private Nullable<DateTime> _ZDRQ;
        [Entity(CNZDRQ, 10)]
        public Nullable<DateTime> ZDRQ
        {
            get { return _ZDRQ; }
            set
            {
                if (!OnPropertyChanged(CNZDRQ, _ZDRQ, value)) return;
                _ZDRQ = value;
                SetFieldChanged(CNZDRQ);
            }
        }
        public const string CNSHRXM = "SHRXM";
        private string _SHRXM;
        [Entity(CNSHRXM, 11)]
        public string SHRXM
        {
            get { return _SHRXM; }
            set
            {
                if (!OnPropertyChanged(CNSHRXM, _SHRXM, value)) return;
                _SHRXM = value;
                SetFieldChanged(CNSHRXM);
            }
        }
        public const string CNSHRQ = "SHRQ";
        private Nullable<DateTime> _SHRQ;
        /// <summary>
        /// SHRQ is stored independently of SHRXM. Setting one leaves the other unchanged and
        /// unmarked, so a row can hold either without the other.
        /// </summary>
        [Entity(CNSHRQ, 12)]
        public Nullable<DateTime> SHRQ
        {
            get { return _SHRQ; }
            set
            {
                if (!OnPropertyChanged(CNSHRQ, _SHRQ, value)) return;
                _SHRQ = value;
                SetFieldChanged(CNSHRQ);
            }
        }
        public const string CNZT = "ZT";
        private string _ZT;
        /// <summary>
        /// ZT accepts any string, null or empty included, with no check in the setter. What counts
        /// as a valid value is not decided in this class.
        /// </summary>
        [Entity(CNZT, 13)]
        public string ZT
        {
            get { return _ZT; }
            set
            {
                if (!OnPropertyChanged(CNZT, _ZT, value)) return;
                _ZT = value;
                SetFieldChanged(CNZT);
            }
        }
        public const string CNWLDW = "WLDW";
        private string _WLDW;
        /// <summary>
        /// WLDW and WLDWLX are separate strings, and nothing here requires WLDWLX to be set when
        /// WLDW is.
        /// </summary>
        [Entity(CNWLDW, 14)]
        public string WLDW
        {
            get { return _WLDW; }
            set
            {
                if (!OnPropertyChanged(CNWLDW, _WLDW, value)) return;
                _WLDW = value;
                SetFieldChanged(CNWLDW);
            }
        }
        public const string CNWLDWLX = "WLDWLX";
        private string _WLDWLX;
        [Entity(CNWLDWLX, 15)]
        public string WLDWLX
        {
            get { return _WLDWLX; }
            set
            {
                if (!OnPropertyChanged(CNWLDWLX, _WLDWLX, value)) return;
                _WLDWLX = value;
                SetFieldChanged(CNWLDWLX);
            }
        }
        public const string CNZCXZ = "ZCXZ";
        private string _ZCXZ;
        [Entity(CNZCXZ, 16)]
        public string ZCXZ
        {
            get { return _ZCXZ; }
            set
            {
                if (!OnPropertyChanged(CNZCXZ, _ZCXZ, value)) return;
                _ZCXZ = value;
                SetFieldChanged(CNZCXZ);
            }
        }
        public const string CNQRRXM = "QRRXM";
        private string _QRRXM;
        [Entity(CNQRRXM, 17)]
        public string QRRXM
        {
            get { return _QRRXM; }
            set
            {
                if (!OnPropertyChanged(CNQRRXM, _QRRXM, value)) return;
                _QRRXM = value;
                SetFieldChanged(CNQRRXM);
            }
        }
        public const string CNQRRQ = "QRRQ";
        private Nullable<DateTime> _QRRQ;
        [Entity(CNQRRQ, 18)]
        public Nullable<DateTime> QRRQ
        {
            get { return _QRRQ; }
            set
            {
                if (!OnPropertyChanged(CNQRRQ, _QRRQ, value)) return;
                _QRRQ = value;
                SetFieldChanged(CNQRRQ);
            }
        }
        public const string CNYRDJH = "YRDJH";
        private string _YRDJH;
        [Entity(CNYRDJH, 19)]
        public string YRDJH
        {
            get { return _YRDJH; }
            set
            {
                if (!OnPropertyChanged(CNYRDJH, _YRDJH, value)) return;
                _YRDJH = value;
                SetFieldChanged(CNYRDJH);
            }
        }
        public const string CNQX = "QX";
        /// <summary>
        /// QX follows the same accept, store and mark order as every other setter, with no check of
        /// its own on the value.
        /// </summary>
        private string _QX;
        [Entity(CNQX, 20)]
        public string QX
        {
            get { return _QX; }
            set
            {
                if (!OnPropertyChanged(CNQX, _QX, value)) return;
                _QX = value;
                SetFieldChanged(CNQX);
            }
        }
        public const string CNZJHYE = "ZJHYE";
        /// <summary>
        /// ZJHYE is Nullable&lt;decimal&gt;, so null remains distinct from 0 until a value is
        /// assigned.
        /// </summary>
        private Nullable<decimal> _ZJHYE;
        [Entity(CNZJHYE, 21)]
        public Nullable<decimal> ZJHYE
        {
            get { return _ZJHYE; }
            set
            {
                if (!OnPropertyChanged(CNZJHYE, _ZJHYE, value)) return;
                _ZJHYE = value;
                SetFieldChanged(CNZJHYE);
            }
        }
        public const string CNHSN = "HSN";
        /// <summary>
        /// HSN, HSY and TZNX are Nullable&lt;int&gt; with no range check, so negative or very large
        /// values reach OnPropertyChanged as given.
        /// </summary>
        private Nullable<int> _HSN;
        [Entity(CNHSN, 22)]
        public Nullable<int> HSN
        {
            get { return _HSN; }
            set
            {
                if (!OnPropertyChanged(CNHSN, _HSN, value)) return;
                _HSN = value;
                SetFieldChanged(CNHSN);
            }
        }
        public const string CNHSY = "HSY";
        private Nullable<int> _HSY;
        [Entity(CNHSY, 23)]
        public Nullable<int> HSY
        {
            get { return _HSY; }
            set
            {
                if (!OnPropertyChanged(CNHSY, _HSY, value)) return;
                _HSY = value;
                SetFieldChanged(CNHSY);
            }
        }
        public const string CNTZNX = "TZNX";
        private Nullable<int> _TZNX;
        [Entity(CNTZNX, 24)]
        public Nullable<int> TZNX
        {
            get { return _TZNX; }
            set
            {
                if (!OnPropertyChanged(CNTZNX, _TZNX, value)) return;
                _TZNX = value;
                SetFieldChanged(CNTZNX);
            }
        }
        public const string CNTZLXMS = "TZLXMS";
        private string _TZLXMS;
        /// <summary>
        /// TZLXMS is a free string placed after TZNX, and no code ties its content to the TZNX
        /// number.
        /// </summary>
        [Entity(CNTZLXMS, 25)]
        public string TZLXMS
        {
            get { return _TZLXMS; }
            set
            {
                if (!OnPropertyChanged(CNTZLXMS, _TZLXMS, value)) return;
                _TZLXMS = value;
                SetFieldChanged(CNTZLXMS);
            }
        }
        public const string CNSJSCSJ = "SJSCSJ";
        private Nullable<DateTime> _SJSCSJ;
        /// <summary>
        /// SJSCSJ is at position 26 here, so its position differs in each of the three classes (18,
        /// 7 and 26) while its column string stays the same.
        /// </summary>
        [Entity(CNSJSCSJ, 26)]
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
        public const string CNYL1 = "YL1";
        private string _YL1;
        [Entity(CNYL1, 27)]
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
        public const string CNPUSH_TIME = "PUSH_TIME";
        private DateTime _PUSH_TIME;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are plain DateTime and start at DateTime.MinValue, unlike the
        /// nullable dates above. An unset value here therefore cannot be detected by testing for
        /// null.
        /// </summary>
        [Entity(CNPUSH_TIME, 28, true)]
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
        public const string CNPUSH_DATE = "PUSH_DATE";
        private DateTime _PUSH_DATE;
        /// <summary>
        /// PUSH_DATE holds the last position, 29, and a new property would follow as 30.
        /// </summary>
        [Entity(CNPUSH_DATE, 29, true)]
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
        #endregion
    }
}
