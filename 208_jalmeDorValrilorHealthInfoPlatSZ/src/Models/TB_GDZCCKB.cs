/*
 * Represents one record as a set of change-tracked properties built on EntityBase. Each property
 * pairs a public CN constant with a private backing field. The Entity attribute on each property
 * names its column through that constant and gives it a position number. Every setter follows the
 * same path: it passes the column name, the old value and the new value to the inherited
 * OnPropertyChanged and stops if that returns false. Otherwise it stores the value and then
 * reports the column name to SetFieldChanged. No setter here checks the content of a value, so any
 * check happens outside these setters.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 固定资产出库表
    /// </summary>
    public class TB_GDZCCKB : EntityBase
    {
        #region 属性列表
        /// <summary>
        /// Each CN constant is used three times for its column: in the Entity attribute, in the
        /// OnPropertyChanged call and in the SetFieldChanged call. Changing the string changes the
        /// name seen at all three points at once. A setter that named a different constant would
        /// report one column but assign another field.
        /// </summary>
        public const string CNNewid = "Newid";
        private int _newid;
        /// <summary>
        /// Newid is the only property flagged as primary key and identity. The extra positional
        /// true also appears on PUSH_TIME and PUSH_DATE, and on no other property in this class.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The guard runs before the assignment, so OnPropertyChanged receives the stored
                // value as old and the incoming one as new. When it returns false, the field keeps
                // its old value and SetFieldChanged is skipped, so no change is recorded for
                // Newid.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                // SetFieldChanged comes after the store, so a read of Newid during that call
                // already returns the new value.
                SetFieldChanged(CNNewid);
            }
        }
        public const string CNYLJGDM = "YLJGDM";
        private string _YLJGDM;
        /// <summary>
        /// Position numbers rise by one in declaration order, from 0 on Newid to 21 on PUSH_DATE. A
        /// property added after PUSH_DATE would continue the sequence with 22.
        /// </summary>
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
        public const string CNCKDH = "CKDH";
        private string _CKDH;
        [Entity(CNCKDH, 2)]
        public string CKDH
        {
            get { return _CKDH; }
            set
            {
                if (!OnPropertyChanged(CNCKDH, _CKDH, value)) return;
                _CKDH = value;
                SetFieldChanged(CNCKDH);
            }
        }
        public const string CNFFRXM = "FFRXM";
        private string _FFRXM;
        [Entity(CNFFRXM, 3)]
        public string FFRXM
        {
            get { return _FFRXM; }
            set
            {
                if (!OnPropertyChanged(CNFFRXM, _FFRXM, value)) return;
                _FFRXM = value;
                SetFieldChanged(CNFFRXM);
            }
        }
        public const string CNJSRXM = "JSRXM";
        private string _JSRXM;
        [Entity(CNJSRXM, 4)]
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
        [Entity(CNBZ, 5)]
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
        public const string CNZDRXM = "ZDRXM";
        private string _ZDRXM;
        [Entity(CNZDRXM, 6)]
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
        /// <summary>
        /// ZDRQ is Nullable&lt;DateTime&gt;, so null stays distinct from any real date. A new
        /// instance holds null here, unlike the plain DateTime fields PUSH_TIME and PUSH_DATE.
        /// </summary>
        private Nullable<DateTime> _ZDRQ;
        [Entity(CNZDRQ, 7)]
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
        [Entity(CNSHRXM, 8)]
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
        /// <summary>
        /// ZT is a plain string, and its setter passes any value, null or empty included, straight
        /// to OnPropertyChanged without a check of its own.
        /// </summary>
        public const string CNZT = "ZT";
        private string _ZT;
        [Entity(CNZT, 9)]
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
        public const string CNZCCK = "ZCCK";
        private string _ZCCK;
        [Entity(CNZCCK, 10)]
        public string ZCCK
        {
            get { return _ZCCK; }
            set
            {
                if (!OnPropertyChanged(CNZCCK, _ZCCK, value)) return;
                _ZCCK = value;
                SetFieldChanged(CNZCCK);
            }
        }
        public const string CNLYKS = "LYKS";
        private string _LYKS;
        [Entity(CNLYKS, 11)]
        public string LYKS
        {
            get { return _LYKS; }
            set
            {
                if (!OnPropertyChanged(CNLYKS, _LYKS, value)) return;
                _LYKS = value;
                SetFieldChanged(CNLYKS);
            }
        }
        public const string CNQRRXM = "QRRXM";
        private string _QRRXM;
        [Entity(CNQRRXM, 12)]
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
        public const string CNGDZCGSBM = "GDZCGSBM";
        private string _GDZCGSBM;
        [Entity(CNGDZCGSBM, 13)]
        public string GDZCGSBM
        {
            get { return _GDZCGSBM; }
            set
            {
                if (!OnPropertyChanged(CNGDZCGSBM, _GDZCGSBM, value)) return;
                _GDZCGSBM = value;
                SetFieldChanged(CNGDZCGSBM);
            }
        }
        public const string CNCKBM = "CKBM";
        private string _CKBM;
        [Entity(CNCKBM, 14)]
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
        public const string CNKSDM = "KSDM";
        private string _KSDM;
        [Entity(CNKSDM, 15)]
        public string KSDM
        {
            get { return _KSDM; }
            set
            {
                if (!OnPropertyChanged(CNKSDM, _KSDM, value)) return;
                _KSDM = value;
                SetFieldChanged(CNKSDM);
            }
        }
        public const string CNJE = "JE";
        /// <summary>
        /// JE is Nullable&lt;decimal&gt;, so a new instance holds null rather than 0. Code that
        /// sums JE across rows meets null wherever it was never set.
        /// </summary>
        private Nullable<decimal> _JE;
        [Entity(CNJE, 16)]
        public Nullable<decimal> JE
        {
            get { return _JE; }
            set
            {
                if (!OnPropertyChanged(CNJE, _JE, value)) return;
                _JE = value;
                SetFieldChanged(CNJE);
            }
        }
        public const string CNCKLX = "CKLX";
        private string _CKLX;
        [Entity(CNCKLX, 17)]
        public string CKLX
        {
            get { return _CKLX; }
            set
            {
                if (!OnPropertyChanged(CNCKLX, _CKLX, value)) return;
                _CKLX = value;
                SetFieldChanged(CNCKLX);
            }
        }
        /// <summary>
        /// SJSCSJ is another nullable date, separate from ZDRQ. The two are set only through their
        /// own setters, and no code here orders or compares them.
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        private Nullable<DateTime> _SJSCSJ;
        [Entity(CNSJSCSJ, 18)]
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
        [Entity(CNYL1, 19)]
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
        /// <summary>
        /// PUSH_TIME is a plain DateTime and can never be null. A new instance holds
        /// default(DateTime), which is DateTime.MinValue, until something sets it.
        /// </summary>
        private DateTime _PUSH_TIME;
        [Entity(CNPUSH_TIME, 20, true)]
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
        /// PUSH_DATE is set independently of PUSH_TIME. Nothing here derives one from the other or
        /// checks that they agree.
        /// </summary>
        [Entity(CNPUSH_DATE, 21, true)]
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
