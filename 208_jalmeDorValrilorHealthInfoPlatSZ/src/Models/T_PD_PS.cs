/*
 * Carries one row of the T_PD_PS table through EntityBase as 28 properties. Each property is bound
 * by an Entity attribute to a column-name constant and a position from 0 to 27 in declaration
 * order. The day and night settings form two parallel groups of four columns: an int? exchange
 * count, an int? abdomen time, a decimal? glucose concentration and a free-text other. Nothing
 * here keeps the two groups consistent with each other or with PD_MODE. Each setter reads the old
 * field, asks OnPropertyChanged, then writes and calls SetFieldChanged with the same constant.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Change-tracked row for one peritoneal dialysis prescription. It holds the prescription
    /// number, hjalriria, patient, dose, the day and night exchange settings and the dialysate
    /// details. Setters use the same pattern as the other records. The field is written and the
    /// column marked changed only when OnPropertyChanged returns true for the old and new value;
    /// otherwise both stay as they were.
    /// </summary>
    public class T_PD_PS : EntityBase
    {

       /// <summary>
       /// Initial values come from C#: null for every string and nullable field, 0 for _newid, and
       /// DateTime.MinValue for _PUSH_TIME and _PUSH_DATE. A fresh object therefore reports null,
       /// not 0, for its counts and concentrations.
       /// </summary>
       private int _newid;
		private string _PRESCRIBE_ID;
		private string _HJALRIRIA_ID;
		private string _PATIENT_NK;
		private DateTime? _OPEN_TIME;
		private string _PD_MODE;
		/// <summary>
		/// PD_DOSE_TIME and PD_DOSE_BOUT are whole numbers, so a caller cannot assign a fractional
		/// value to them without an explicit conversion.
		/// </summary>
		private int? _PD_DOSE_TIME;
		private int? _PD_DOSE_BOUT;
		private int? _DAY_EXCHANGE_BOUT;
		private int? _DAY_ABDOMEN_TIME;
		/// <summary>
		/// The two glucose concentrations are decimal?, so a value such as 1.5 keeps its exact
		/// decimal digits instead of being rounded the way a binary double would be.
		/// </summary>
		private decimal? _DAY_GLUCOSE_CONCENTRATION;
		private string _DAY_OTHER;
		private int? _NIGHT_EXCHANGE_BOUT;
		private int? _NIGHT_ABDOMEN_TIME;
		private decimal? _NIGHT_GLUCOSE_CONCENTRATION;
		private string _NIGHT_OTHER;
		private DateTime? _CREATE_TIME;
		private string _OPERATOR_TYPE;
		private string _DIALYZATE_TYPE;
		private string _DIALYZATE_BRAND;
		private string _BUFFER_TYPE;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// These non-nullable DateTime fields cannot store null, so an unset push time cannot be
		/// told apart from an explicit DateTime.MinValue.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
	
        
        /// <summary>
        /// Each constant is the single string used by its property's Entity attribute,
        /// OnPropertyChanged call and SetFieldChanged call. The same strings appear in T_PD_PET and
        /// T_PD_PS_MODULE for the columns the classes share.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNPRESCRIBE_ID = "PRESCRIBE_ID";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNOPEN_TIME = "OPEN_TIME";
        public const string CNPD_MODE = "PD_MODE";
        public const string CNPD_DOSE_TIME = "PD_DOSE_TIME";
        public const string CNPD_DOSE_BOUT = "PD_DOSE_BOUT";
        public const string CNDAY_EXCHANGE_BOUT = "DAY_EXCHANGE_BOUT";
        public const string CNDAY_ABDOMEN_TIME = "DAY_ABDOMEN_TIME";
        public const string CNDAY_GLUCOSE_CONCENTRATION = "DAY_GLUCOSE_CONCENTRATION";
        public const string CNDAY_OTHER = "DAY_OTHER";
        public const string CNNIGHT_EXCHANGE_BOUT = "NIGHT_EXCHANGE_BOUT";
        public const string CNNIGHT_ABDOMEN_TIME = "NIGHT_ABDOMEN_TIME";
        public const string CNNIGHT_GLUCOSE_CONCENTRATION = "NIGHT_GLUCOSE_CONCENTRATION";
        public const string CNNIGHT_OTHER = "NIGHT_OTHER";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNOPERATOR_TYPE = "OPERATOR_TYPE";
        public const string CNDIALYZATE_TYPE = "DIALYZATE_TYPE";
        public const string CNDIALYZATE_BRAND = "DIALYZATE_BRAND";
        public const string CNBUFFER_TYPE = "BUFFER_TYPE";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
		 
        /// <summary>
        ///     Newid
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get
            {
               return _newid;
            }
            set
            {
               // Reading _newid before the assignment is what lets OnPropertyChanged see the old
               // key. The attribute flags the key IsPrimaryKey and IsIdentity, while this setter
               // accepts any int that passes the check.
               if (OnPropertyChanged(CNNewid, _newid, value))
               {
                   _newid = value;
                   SetFieldChanged(CNNewid);
               }
            }
        }

        /// <summary>
        ///     处方单编号
        /// </summary>
        [Entity(CNPRESCRIBE_ID, 1)]
        public string PRESCRIBE_ID
        {
            get
            {
               return _PRESCRIBE_ID;
            }
            set
            {
               // PRESCRIBE_ID uses the same column name as T_PD_PS_MODULE.PRESCRIBE_ID, and
               // nothing in this class checks that a matching module row exists.
               if (OnPropertyChanged(CNPRESCRIBE_ID, _PRESCRIBE_ID, value))
               {
                   _PRESCRIBE_ID = value;
                   SetFieldChanged(CNPRESCRIBE_ID);
               }
            }
        }

        /// <summary>
        ///     医院编码
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 2)]
        public string HJALRIRIA_ID
        {
            get
            {
               return _HJALRIRIA_ID;
            }
            set
            {
               // HJALRIRIA_ID is a column name shared with the other two records in this
               // namespace, and nothing here checks that the value is non-empty.
               if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value))
               {
                   _HJALRIRIA_ID = value;
                   SetFieldChanged(CNHJALRIRIA_ID);
               }
            }
        }

        /// <summary>
        ///     患者主键
        /// </summary>
        [Entity(CNPATIENT_NK, 3)]
        public string PATIENT_NK
        {
            get
            {
               return _PATIENT_NK;
            }
            set
            {
               // PATIENT_NK ties the prescription to a patient only by a string, with no lookup or
               // format check in the setter.
               if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value))
               {
                   _PATIENT_NK = value;
                   SetFieldChanged(CNPATIENT_NK);
               }
            }
        }

        /// <summary>
        ///     PD开腹时间
        /// </summary>
        [Entity(CNOPEN_TIME, 4)]
        public DateTime? OPEN_TIME
        {
            get
            {
               return _OPEN_TIME;
            }
            set
            {
               // OPEN_TIME is nullable, so assigning null after a date runs the same check with
               // the date as the old value and null as the new one.
               if (OnPropertyChanged(CNOPEN_TIME, _OPEN_TIME, value))
               {
                   _OPEN_TIME = value;
                   SetFieldChanged(CNOPEN_TIME);
               }
            }
        }

        /// <summary>
        ///     PD模式
        /// </summary>
        [Entity(CNPD_MODE, 5)]
        public string PD_MODE
        {
            get
            {
               return _PD_MODE;
            }
            set
            {
               // PD_MODE is free text, and nothing here requires the day or night groups to be
               // filled for any particular mode.
               if (OnPropertyChanged(CNPD_MODE, _PD_MODE, value))
               {
                   _PD_MODE = value;
                   SetFieldChanged(CNPD_MODE);
               }
            }
        }

        /// <summary>
        ///     PD疗程时间
        /// </summary>
        [Entity(CNPD_DOSE_TIME, 6)]
        public int? PD_DOSE_TIME
        {
            get
            {
               return _PD_DOSE_TIME;
            }
            set
            {
               // There is no range check: zero or negative values reach OnPropertyChanged exactly
               // as given, and null stays distinct from 0.
               if (OnPropertyChanged(CNPD_DOSE_TIME, _PD_DOSE_TIME, value))
               {
                   _PD_DOSE_TIME = value;
                   SetFieldChanged(CNPD_DOSE_TIME);
               }
            }
        }

        /// <summary>
        ///     PD疗程剂量
        /// </summary>
        [Entity(CNPD_DOSE_BOUT, 7)]
        public int? PD_DOSE_BOUT
        {
            get
            {
               return _PD_DOSE_BOUT;
            }
            set
            {
               // PD_DOSE_BOUT is independent of PD_DOSE_TIME; neither is computed from the other
               // or from the exchange counts.
               if (OnPropertyChanged(CNPD_DOSE_BOUT, _PD_DOSE_BOUT, value))
               {
                   _PD_DOSE_BOUT = value;
                   SetFieldChanged(CNPD_DOSE_BOUT);
               }
            }
        }

        /// <summary>
        ///     白天交换次数
        /// </summary>
        [Entity(CNDAY_EXCHANGE_BOUT, 8)]
        public int? DAY_EXCHANGE_BOUT
        {
            get
            {
               return _DAY_EXCHANGE_BOUT;
            }
            set
            {
               // Example: on a new object, setting DAY_EXCHANGE_BOUT to 4 calls
               // OnPropertyChanged("DAY_EXCHANGE_BOUT", null, 4). If that returns true, the field
               // becomes 4 and the column is marked changed; if it returns false, the field stays
               // null and no column is marked.
               if (OnPropertyChanged(CNDAY_EXCHANGE_BOUT, _DAY_EXCHANGE_BOUT, value))
               {
                   _DAY_EXCHANGE_BOUT = value;
                   SetFieldChanged(CNDAY_EXCHANGE_BOUT);
               }
            }
        }

        /// <summary>
        ///     白天腹内停留时间
        /// </summary>
        [Entity(CNDAY_ABDOMEN_TIME, 9)]
        public int? DAY_ABDOMEN_TIME
        {
            get
            {
               return _DAY_ABDOMEN_TIME;
            }
            set
            {
               // DAY_ABDOMEN_TIME holds an int? with no unit conversion here, so whatever number
               // the caller supplies is stored as it is.
               if (OnPropertyChanged(CNDAY_ABDOMEN_TIME, _DAY_ABDOMEN_TIME, value))
               {
                   _DAY_ABDOMEN_TIME = value;
                   SetFieldChanged(CNDAY_ABDOMEN_TIME);
               }
            }
        }

        /// <summary>
        ///     白天葡萄糖浓度
        /// </summary>
        [Entity(CNDAY_GLUCOSE_CONCENTRATION, 10)]
        public decimal? DAY_GLUCOSE_CONCENTRATION
        {
            get
            {
               return _DAY_GLUCOSE_CONCENTRATION;
            }
            set
            {
               // Setting 1.50m after 1.5m passes two decimals that compare equal but carry
               // different scales. Whether that counts as a change is decided only by
               // OnPropertyChanged.
               if (OnPropertyChanged(CNDAY_GLUCOSE_CONCENTRATION, _DAY_GLUCOSE_CONCENTRATION, value))
               {
                   _DAY_GLUCOSE_CONCENTRATION = value;
                   SetFieldChanged(CNDAY_GLUCOSE_CONCENTRATION);
               }
            }
        }

        /// <summary>
        ///     白天其他
        /// </summary>
        [Entity(CNDAY_OTHER, 11)]
        public string DAY_OTHER
        {
            get
            {
               return _DAY_OTHER;
            }
            set
            {
               if (OnPropertyChanged(CNDAY_OTHER, _DAY_OTHER, value))
               {
                   _DAY_OTHER = value;
                   SetFieldChanged(CNDAY_OTHER);
               }
            }
        }

        /// <summary>
        ///     夜间交换次数
        /// </summary>
        [Entity(CNNIGHT_EXCHANGE_BOUT, 12)]
        public int? NIGHT_EXCHANGE_BOUT
        {
            get
            {
               return _NIGHT_EXCHANGE_BOUT;
            }
            set
            {
               // The night group mirrors the day group column for column, and setting a night
               // value never touches its day counterpart.
               if (OnPropertyChanged(CNNIGHT_EXCHANGE_BOUT, _NIGHT_EXCHANGE_BOUT, value))
               {
                   _NIGHT_EXCHANGE_BOUT = value;
                   SetFieldChanged(CNNIGHT_EXCHANGE_BOUT);
               }
            }
        }

        /// <summary>
        ///     夜间腹腔停留时间
        /// </summary>
        [Entity(CNNIGHT_ABDOMEN_TIME, 13)]
        public int? NIGHT_ABDOMEN_TIME
        {
            get
            {
               return _NIGHT_ABDOMEN_TIME;
            }
            set
            {
               // Example: changing NIGHT_ABDOMEN_TIME from 600 to null sends 600 as the old value
               // and null as the new one. If the change is accepted, the column is marked changed
               // and later reads return null.
               if (OnPropertyChanged(CNNIGHT_ABDOMEN_TIME, _NIGHT_ABDOMEN_TIME, value))
               {
                   _NIGHT_ABDOMEN_TIME = value;
                   SetFieldChanged(CNNIGHT_ABDOMEN_TIME);
               }
            }
        }

        /// <summary>
        ///     夜间葡萄糖浓度
        /// </summary>
        [Entity(CNNIGHT_GLUCOSE_CONCENTRATION, 14)]
        public decimal? NIGHT_GLUCOSE_CONCENTRATION
        {
            get
            {
               return _NIGHT_GLUCOSE_CONCENTRATION;
            }
            set
            {
               // This uses the same decimal? handling as DAY_GLUCOSE_CONCENTRATION: null means no
               // value and is distinct from 0m.
               if (OnPropertyChanged(CNNIGHT_GLUCOSE_CONCENTRATION, _NIGHT_GLUCOSE_CONCENTRATION, value))
               {
                   _NIGHT_GLUCOSE_CONCENTRATION = value;
                   SetFieldChanged(CNNIGHT_GLUCOSE_CONCENTRATION);
               }
            }
        }

        /// <summary>
        ///     夜间其他
        /// </summary>
        [Entity(CNNIGHT_OTHER, 15)]
        public string NIGHT_OTHER
        {
            get
            {
               return _NIGHT_OTHER;
            }
            set
            {
               // DAY_OTHER and NIGHT_OTHER are free text with no length limit in this class.
               if (OnPropertyChanged(CNNIGHT_OTHER, _NIGHT_OTHER, value))
               {
                   _NIGHT_OTHER = value;
                   SetFieldChanged(CNNIGHT_OTHER);
               }
            }
        }

        /// <summary>
        ///     创建时间
        /// </summary>
        [Entity(CNCREATE_TIME, 16)]
        public DateTime? CREATE_TIME
        {
            get
            {
               return _CREATE_TIME;
            }
            set
            {
               if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value))
               {
                   _CREATE_TIME = value;
                   SetFieldChanged(CNCREATE_TIME);
               }
            }
        }

        /// <summary>
        ///     操作者类型
        /// </summary>
        [Entity(CNOPERATOR_TYPE, 17)]
        public string OPERATOR_TYPE
        {
            get
            {
               return _OPERATOR_TYPE;
            }
            set
            {
               // OPERATOR_TYPE, DIALYZATE_TYPE, DIALYZATE_BRAND and BUFFER_TYPE are plain strings,
               // and no list of allowed values is kept here.
               if (OnPropertyChanged(CNOPERATOR_TYPE, _OPERATOR_TYPE, value))
               {
                   _OPERATOR_TYPE = value;
                   SetFieldChanged(CNOPERATOR_TYPE);
               }
            }
        }

        /// <summary>
        ///     透析液类型
        /// </summary>
        [Entity(CNDIALYZATE_TYPE, 18)]
        public string DIALYZATE_TYPE
        {
            get
            {
               return _DIALYZATE_TYPE;
            }
            set
            {
               // Changing DIALYZATE_TYPE from null to an empty string is a change of value, and
               // whether it is tracked depends only on OnPropertyChanged.
               if (OnPropertyChanged(CNDIALYZATE_TYPE, _DIALYZATE_TYPE, value))
               {
                   _DIALYZATE_TYPE = value;
                   SetFieldChanged(CNDIALYZATE_TYPE);
               }
            }
        }

        /// <summary>
        ///     透析液品牌
        /// </summary>
        [Entity(CNDIALYZATE_BRAND, 19)]
        public string DIALYZATE_BRAND
        {
            get
            {
               return _DIALYZATE_BRAND;
            }
            set
            {
               if (OnPropertyChanged(CNDIALYZATE_BRAND, _DIALYZATE_BRAND, value))
               {
                   _DIALYZATE_BRAND = value;
                   SetFieldChanged(CNDIALYZATE_BRAND);
               }
            }
        }

        /// <summary>
        ///     透析液缓冲剂种类
        /// </summary>
        [Entity(CNBUFFER_TYPE, 20)]
        public string BUFFER_TYPE
        {
            get
            {
               return _BUFFER_TYPE;
            }
            set
            {
               if (OnPropertyChanged(CNBUFFER_TYPE, _BUFFER_TYPE, value))
               {
                   _BUFFER_TYPE = value;
                   // SetFieldChanged follows the write, so by the time the column is marked
                   // changed the field already holds the new value.
                   SetFieldChanged(CNBUFFER_TYPE);
               }
            }
        }

        /// <summary>
        ///     时间戳（医院数据采集时间）
        /// </summary>
        [Entity(CNSJSCSJ, 21)]
        public DateTime? SJSCSJ
        {
            get
            {
               return _SJSCSJ;
            }
            set
            {
               // SJSCSJ is set only by callers. It is independent of CREATE_TIME, and nothing here
               // fills either one with the current time.
               if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
               {
                   _SJSCSJ = value;
                   SetFieldChanged(CNSJSCSJ);
               }
            }
        }

        /// <summary>
        ///     密级
        /// </summary>
        [Entity(CNMJ, 22)]
        public string MJ
        {
            get
            {
               return _MJ;
            }
            set
            {
               if (OnPropertyChanged(CNMJ, _MJ, value))
               {
                   _MJ = value;
                   SetFieldChanged(CNMJ);
               }
            }
        }

        /// <summary>
        ///     修改标志（0：不修改；1：修改）
        /// </summary>
        [Entity(CNXGBZ, 23)]
        public string XGBZ
        {
            get
            {
               return _XGBZ;
            }
            set
            {
               // Any string reaches storage if OnPropertyChanged allows it; this setter does not
               // enforce the two values listed in the summary.
               if (OnPropertyChanged(CNXGBZ, _XGBZ, value))
               {
                   _XGBZ = value;
                   SetFieldChanged(CNXGBZ);
               }
            }
        }

        /// <summary>
        ///     预留原因1
        /// </summary>
        [Entity(CNYLYL1, 24)]
        public string YLYL1
        {
            get
            {
               return _YLYL1;
            }
            set
            {
               // YLYL1 and YLYL2 sit at positions 24 and 25 and take any string.
               if (OnPropertyChanged(CNYLYL1, _YLYL1, value))
               {
                   _YLYL1 = value;
                   SetFieldChanged(CNYLYL1);
               }
            }
        }

        /// <summary>
        ///     预留原因2
        /// </summary>
        [Entity(CNYLYL2, 25)]
        public string YLYL2
        {
            get
            {
               return _YLYL2;
            }
            set
            {
               if (OnPropertyChanged(CNYLYL2, _YLYL2, value))
               {
                   _YLYL2 = value;
                   SetFieldChanged(CNYLYL2);
               }
            }
        }

        /// <summary>
        ///     推送时间
        /// </summary>
        [Entity(CNPUSH_TIME, 26, true)]
        public DateTime PUSH_TIME
        {
            get
            {
               return _PUSH_TIME;
            }
            set
            {
               // PUSH_TIME and PUSH_DATE carry the same third attribute argument, true, as Newid.
               // Because they are non-nullable, they read as DateTime.MinValue until a setter
               // stores a value.
               if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
               {
                   _PUSH_TIME = value;
                   SetFieldChanged(CNPUSH_TIME);
               }
            }
        }

        /// <summary>
        ///     推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 27, true)]
        public DateTime PUSH_DATE
        {
            get
            {
               return _PUSH_DATE;
            }
            set
            {
               // PUSH_DATE is stored separately from PUSH_TIME. Assigning one leaves the other
               // unchanged, including any time of day held inside PUSH_DATE.
               if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
               {
                   _PUSH_DATE = value;
                   SetFieldChanged(CNPUSH_DATE);
               }
            }
        }
		
    }
}
