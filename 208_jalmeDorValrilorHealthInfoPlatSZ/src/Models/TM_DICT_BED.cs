/*
 * Holds one row of a 24-column table as an EntityBase subclass, with one backing field, one
 * column-name constant and one property per column. Each setter calls the base class in a fixed
 * order. First OnPropertyChanged receives the column name with the old and new values. Only if it
 * accepts does the field take the value and SetFieldChanged mark that column. The Entity attribute
 * on each property ties it to its column constant and to an ordinal that runs from 0 for Newid to
 * 23 for PUSH_DATE, in declaration order.
 */
using System;
using System.Xml.Serialization;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Entity for a bed record mapped by SelvaZa.DbCore. Every setter passes the column name, old
    /// value and new value to OnPropertyChanged. When that returns false, the setter exits before
    /// storing the value or calling SetFieldChanged, so a rejected assignment leaves both the field
    /// and its changed mark as they were.
    /// </summary>
    public class TM_DICT_BED : EntityBase
    {
        /// <summary>
        /// Backing field for the identity key; as an int it reads 0 until a value is assigned or
        /// loaded.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _CWBM;
        private string _CH;
        private string _SSBQDM;
        private string _SSBQMC;
        private string _SSKSDM;
        private string _SSKSMC;
        private string _CWLX;
        private string _CWZT;
        private string _TXCWBZ;
        private string _FYCWBZ;
        private string _DYZLXMDM;
        private string _DYZLXMMC;
        /// <summary>
        /// The only decimal column here, and nullable, so it can hold null as a state distinct from
        /// 0.
        /// </summary>
        private decimal? _DYZLXMDJ;
        private string _CWZTBGYY;
        private string _ZYH;
        private string _XGBZ;
        /// <summary>
        /// YWSCSJ and SJSCSJ are nullable and start as null, while PUSH_TIME and PUSH_DATE below
        /// are plain DateTime and start at DateTime.MinValue until set.
        /// </summary>
        private DateTime? _YWSCSJ;
        private DateTime? _SJSCSJ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant is used both in its property's Entity attribute and in that property's
        /// setter calls, so editing one string renames the column in both places at once. They have
        /// to be const because attribute arguments must be compile-time constants.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNCWBM = "CWBM";
        public const string CNCH = "CH";
        public const string CNSSBQDM = "SSBQDM";
        public const string CNSSBQMC = "SSBQMC";
        public const string CNSSKSDM = "SSKSDM";
        public const string CNSSKSMC = "SSKSMC";
        public const string CNCWLX = "CWLX";
        public const string CNCWZT = "CWZT";
        public const string CNTXCWBZ = "TXCWBZ";
        public const string CNFYCWBZ = "FYCWBZ";
        public const string CNDYZLXMDM = "DYZLXMDM";
        public const string CNDYZLXMMC = "DYZLXMMC";
        public const string CNDYZLXMDJ = "DYZLXMDJ";
        public const string CNCWZTBGYY = "CWZTBGYY";
        public const string CNZYH = "ZYH";
        public const string CNXGBZ = "XGBZ";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the only member flagged as primary key and identity. Its third attribute
        /// argument is true, as it is for PUSH_TIME and PUSH_DATE and for no other property.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // OnPropertyChanged runs before the store so it receives the current field as the
                // old value; putting the assignment first would pass the new value twice. Example:
                // setting Newid from 0 to 5 calls OnPropertyChanged("Newid", 0, 5). On true the
                // field becomes 5 and Newid is marked changed; on false Newid stays 0 and
                // unmarked.
                if (!OnPropertyChanged(CNNewid, _newid, value))return;
                _newid = value;
                // SetFieldChanged comes after the store, so a column is marked only once its field
                // holds the new value.
                SetFieldChanged(CNNewid);
            }
        }
         /// <summary>
         /// Ordinal 1 follows Newid's 0, and each later property takes the next number in
         /// declaration order.
         /// </summary>
         [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                // The setter has no null check of its own. Assigning null passes null as the new
                // value, so whether null is stored is decided only by OnPropertyChanged.
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value))return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
        }
         [Entity(CNCWBM, 2, false)]
        public string CWBM
        {
            get { return _CWBM; }
            set
            {
                if (!OnPropertyChanged(CNCWBM, _CWBM, value))return;
                _CWBM = value;
                SetFieldChanged(CNCWBM);
            }
        }
         [Entity(CNCH, 3, false)]
        public string CH
        {
            get { return _CH; }
            set
            {
                if (!OnPropertyChanged(CNCH, _CH, value))return;
                _CH = value;
                SetFieldChanged(CNCH);
            }
        }
         [Entity(CNSSBQDM, 4, false)]
        public string SSBQDM
        {
            get { return _SSBQDM; }
            set
            {
                if (!OnPropertyChanged(CNSSBQDM, _SSBQDM, value))return;
                _SSBQDM = value;
                SetFieldChanged(CNSSBQDM);
            }
        }
         [Entity(CNSSBQMC, 5, false)]
        public string SSBQMC
        {
            get { return _SSBQMC; }
            set
            {
                if (!OnPropertyChanged(CNSSBQMC, _SSBQMC, value))return;
                _SSBQMC = value;
                SetFieldChanged(CNSSBQMC);
            }
        }
         [Entity(CNSSKSDM, 6, false)]
        public string SSKSDM
        {
            get { return _SSKSDM; }
            set
            {
                if (!OnPropertyChanged(CNSSKSDM, _SSKSDM, value))return;
                _SSKSDM = value;
                SetFieldChanged(CNSSKSDM);
            }
        }
         [Entity(CNSSKSMC, 7, false)]
        public string SSKSMC
        {
            get { return _SSKSMC; }
            set
            {
                if (!OnPropertyChanged(CNSSKSMC, _SSKSMC, value))return;
                _SSKSMC = value;
                SetFieldChanged(CNSSKSMC);
            }
        }
         [Entity(CNCWLX, 8, false)]
        public string CWLX
        {
            get { return _CWLX; }
            set
            {
                if (!OnPropertyChanged(CNCWLX, _CWLX, value))return;
                _CWLX = value;
                SetFieldChanged(CNCWLX);
            }
        }
         [Entity(CNCWZT, 9, false)]
        public string CWZT
        {
            get { return _CWZT; }
            set
            {
                if (!OnPropertyChanged(CNCWZT, _CWZT, value))return;
                _CWZT = value;
                SetFieldChanged(CNCWZT);
            }
        }
         [Entity(CNTXCWBZ, 10, false)]
        public string TXCWBZ
        {
            get { return _TXCWBZ; }
            set
            {
                if (!OnPropertyChanged(CNTXCWBZ, _TXCWBZ, value))return;
                _TXCWBZ = value;
                SetFieldChanged(CNTXCWBZ);
            }
        }
         [Entity(CNFYCWBZ, 11, false)]
        public string FYCWBZ
        {
            get { return _FYCWBZ; }
            set
            {
                if (!OnPropertyChanged(CNFYCWBZ, _FYCWBZ, value))return;
                _FYCWBZ = value;
                SetFieldChanged(CNFYCWBZ);
            }
        }
         [Entity(CNDYZLXMDM, 12, false)]
        public string DYZLXMDM
        {
            get { return _DYZLXMDM; }
            set
            {
                if (!OnPropertyChanged(CNDYZLXMDM, _DYZLXMDM, value))return;
                _DYZLXMDM = value;
                SetFieldChanged(CNDYZLXMDM);
            }
        }
         [Entity(CNDYZLXMMC, 13, false)]
        public string DYZLXMMC
        {
            get { return _DYZLXMMC; }
            set
            {
                if (!OnPropertyChanged(CNDYZLXMMC, _DYZLXMMC, value))return;
                _DYZLXMMC = value;
                SetFieldChanged(CNDYZLXMMC);
            }
        }
         [Entity(CNDYZLXMDJ, 14, false)]
        public decimal? DYZLXMDJ
        {
            get { return _DYZLXMDJ; }
            set
            {
                // Old and new values travel as decimal?, so a null on either side reaches
                // OnPropertyChanged as null rather than 0.
                if (!OnPropertyChanged(CNDYZLXMDJ, _DYZLXMDJ, value))return;
                _DYZLXMDJ = value;
                SetFieldChanged(CNDYZLXMDJ);
            }
        }
         [Entity(CNCWZTBGYY, 15, false)]
        public string CWZTBGYY
        {
            get { return _CWZTBGYY; }
            set
            {
                if (!OnPropertyChanged(CNCWZTBGYY, _CWZTBGYY, value))return;
                _CWZTBGYY = value;
                SetFieldChanged(CNCWZTBGYY);
            }
        }
         [Entity(CNZYH, 16, false)]
        public string ZYH
        {
            get { return _ZYH; }
            set
            {
                if (!OnPropertyChanged(CNZYH, _ZYH, value))return;
                _ZYH = value;
                SetFieldChanged(CNZYH);
            }
        }
         [Entity(CNXGBZ, 17, false)]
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
         [Entity(CNYWSCSJ, 18, false)]
        public DateTime? YWSCSJ
        {
            get { return _YWSCSJ; }
            set
            {
                // Clearing this timestamp with null goes through the same OnPropertyChanged check
                // as any other value.
                if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value))return;
                _YWSCSJ = value;
                SetFieldChanged(CNYWSCSJ);
            }
        }
         [Entity(CNSJSCSJ, 19, false)]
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
         [Entity(CNYLYL1, 20, false)]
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
         [Entity(CNYLYL2, 21, false)]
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
         /// <summary>
         /// PUSH_TIME and PUSH_DATE carry true as the third attribute argument and are
         /// non-nullable, unlike the two timestamps above.
         /// </summary>
         [Entity(CNPUSH_TIME, 22, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // On a fresh instance the first assignment passes DateTime.MinValue as the old
                // value, not null.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
         [Entity(CNPUSH_DATE, 23, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // This is the last ordinal, 23, so the entity maps 24 columns numbered 0 through
                // 23.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
