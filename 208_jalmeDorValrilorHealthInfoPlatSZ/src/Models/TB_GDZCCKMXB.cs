/*
 * Follows the same change-tracked pattern as TB_GDZCCKB. Each setter passes the column name, old
 * value and new value to OnPropertyChanged, stores the value only on true, and then calls
 * SetFieldChanged. Its eleven properties take positions 0 to 10. It declares YLJGDM and CKDH with
 * the same column strings as TB_GDZCCKB, but it holds no reference to a TB_GDZCCKB instance, so
 * pairing rows by those values is left to callers.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 固定资产出库明细表
    /// </summary>
    public class TB_GDZCCKMXB : EntityBase
    {
        #region 属性列表
        public const string CNNewid = "Newid";
        private int _newid;
        /// <summary>
        /// Newid is this class's own identity key, declared independently of the Newid in
        /// TB_GDZCCKB.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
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
        public const string CNGDZCKPH = "GDZCKPH";
        private string _GDZCKPH;
        [Entity(CNGDZCKPH, 3)]
        public string GDZCKPH
        {
            get { return _GDZCKPH; }
            set
            {
                if (!OnPropertyChanged(CNGDZCKPH, _GDZCKPH, value)) return;
                _GDZCKPH = value;
                SetFieldChanged(CNGDZCKPH);
            }
        }
        public const string CNLYSL = "LYSL";
        /// <summary>
        /// LYSL and LYJE are both nullable and set separately. No code here computes LYJE from LYSL
        /// or checks that either is positive, so 0, negative values and null all pass through to
        /// OnPropertyChanged.
        /// </summary>
        private Nullable<int> _LYSL;
        [Entity(CNLYSL, 4)]
        public Nullable<int> LYSL
        {
            get { return _LYSL; }
            set
            {
                // A null LYSL is passed on like any other value. If it is accepted, the stored
                // null replaces an earlier count and the column is still marked changed.
                if (!OnPropertyChanged(CNLYSL, _LYSL, value)) return;
                _LYSL = value;
                SetFieldChanged(CNLYSL);
            }
        }
        public const string CNLYJE = "LYJE";
        private Nullable<decimal> _LYJE;
        [Entity(CNLYJE, 5)]
        public Nullable<decimal> LYJE
        {
            get { return _LYJE; }
            set
            {
                if (!OnPropertyChanged(CNLYJE, _LYJE, value)) return;
                _LYJE = value;
                SetFieldChanged(CNLYJE);
            }
        }
        public const string CNBZ = "BZ";
        private string _BZ;
        [Entity(CNBZ, 6)]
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
        /// <summary>
        /// Positions are counted within each class: SJSCSJ is 7 here but 18 in TB_GDZCCKB, so the
        /// numbers cannot be compared across classes.
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        private Nullable<DateTime> _SJSCSJ;
        [Entity(CNSJSCSJ, 7)]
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
        [Entity(CNYL1, 8)]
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
        /// PUSH_TIME and PUSH_DATE again carry the extra true flag, at positions 9 and 10. As plain
        /// DateTime values they hold DateTime.MinValue until set.
        /// </summary>
        [Entity(CNPUSH_TIME, 9, true)]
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
        [Entity(CNPUSH_DATE, 10, true)]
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
