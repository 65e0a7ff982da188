/*
 * Holds one row of a 15-column table as an EntityBase subclass, with a backing field, a
 * column-name constant and a guarded property for each column. Every setter first offers the
 * column name, old value and new value to OnPropertyChanged and returns without storing if that
 * call yields false. Otherwise it stores the value and calls SetFieldChanged for that column.
 * Entity attributes give each property its column constant and an ordinal from 0 to 14 in
 * declaration order.
 */
using System;
using SelvaZa.DbCore.Entitys;
using System.Xml.Serialization;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Shares Newid, YLJGDM, XGBZ, YLYL1, YLYL2, the two nullable timestamps and the PUSH pair with
    /// TM_DICT_BED. The shared columns do not keep the same ordinals across the two classes.
    /// </summary>
    public class T_APPORTION_COST : EntityBase
    {
        private int _newid;
        private string _YLJGDM;
        private string _BZKSDM;
        private string _BZKSMC;
        private string _HSNY;
        private string _GTCBFLMC;
        private string _GTCBFLDM;
        /// <summary>
        /// FTJE is the only nullable decimal, so null here is a state distinct from 0.
        /// </summary>
        private decimal? _FTJE;
        private DateTime? _YWSCSJ;
        private DateTime? _SJSCSJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Unlike the nullable timestamps above, these two start at DateTime.MinValue on a new
        /// instance.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant feeds both the Entity attribute and the setter calls of its property.
        /// Strings that repeat TM_DICT_BED's are separate constants, so changing one class leaves
        /// the other untouched.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNBZKSDM = "BZKSDM";
        public const string CNBZKSMC = "BZKSMC";
        public const string CNHSNY = "HSNY";
        public const string CNGTCBFLMC = "GTCBFLMC";
        public const string CNGTCBFLDM = "GTCBFLDM";
        public const string CNFTJE = "FTJE";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Primary key and identity flags appear only on Newid. The true third argument appears
        /// only here and on PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The call precedes the store so the current field value arrives as old; an int
                // Newid that was never set passes 0.
                if (!OnPropertyChanged(CNNewid, _newid, value))return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }
         [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value))return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
        }
         [Entity(CNBZKSDM, 2, false)]
        public string BZKSDM
        {
            get { return _BZKSDM; }
            set
            {
                if (!OnPropertyChanged(CNBZKSDM, _BZKSDM, value))return;
                _BZKSDM = value;
                SetFieldChanged(CNBZKSDM);
            }
        }
         [Entity(CNBZKSMC, 3, false)]
        public string BZKSMC
        {
            get { return _BZKSMC; }
            set
            {
                if (!OnPropertyChanged(CNBZKSMC, _BZKSMC, value))return;
                _BZKSMC = value;
                SetFieldChanged(CNBZKSMC);
            }
        }
         [Entity(CNHSNY, 4, false)]
        public string HSNY
        {
            get { return _HSNY; }
            set
            {
                if (!OnPropertyChanged(CNHSNY, _HSNY, value))return;
                _HSNY = value;
                SetFieldChanged(CNHSNY);
            }
        }
         [Entity(CNGTCBFLMC, 5, false)]
        public string GTCBFLMC
        {
            get { return _GTCBFLMC; }
            set
            {
                if (!OnPropertyChanged(CNGTCBFLMC, _GTCBFLMC, value))return;
                _GTCBFLMC = value;
                SetFieldChanged(CNGTCBFLMC);
            }
        }
         [Entity(CNGTCBFLDM, 6, false)]
        public string GTCBFLDM
        {
            get { return _GTCBFLDM; }
            set
            {
                if (!OnPropertyChanged(CNGTCBFLDM, _GTCBFLDM, value))return;
                _GTCBFLDM = value;
                SetFieldChanged(CNGTCBFLDM);
            }
        }
         [Entity(CNFTJE, 7, false)]
        public decimal? FTJE
        {
            get { return _FTJE; }
            set
            {
                // Example: with FTJE null, assigning 12.5 calls OnPropertyChanged("FTJE", null,
                // 12.5). A true result stores 12.5 and marks FTJE changed; a false one leaves it
                // null and unmarked.
                if (!OnPropertyChanged(CNFTJE, _FTJE, value))return;
                _FTJE = value;
                SetFieldChanged(CNFTJE);
            }
        }
         [Entity(CNYWSCSJ, 8, false)]
        public DateTime? YWSCSJ
        {
            get { return _YWSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value))return;
                _YWSCSJ = value;
                SetFieldChanged(CNYWSCSJ);
            }
        }
         [Entity(CNSJSCSJ, 9, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
         /// <summary>
         /// XGBZ sits after the two timestamps here at ordinal 10, while TM_DICT_BED places it
         /// before them at 17.
         /// </summary>
         [Entity(CNXGBZ, 10, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value))return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }
         [Entity(CNYLYL1, 11, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value))return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }
         [Entity(CNYLYL2, 12, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value))return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }
         [Entity(CNPUSH_TIME, 13, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
         [Entity(CNPUSH_DATE, 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // This is the last ordinal, 14, giving 15 mapped columns numbered 0 through 14.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
