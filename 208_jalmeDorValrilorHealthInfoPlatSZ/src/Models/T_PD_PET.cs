/*
 * Holds one T_PD_PET row as a change-tracked entity with fourteen properties. Each property has a
 * private backing field and an Entity attribute that ties it to a column-name constant and a
 * position number. Every setter passes the column name, the current field value and the new value
 * to OnPropertyChanged from EntityBase. Only when that call returns true does the setter store the
 * value and call SetFieldChanged with the same name. A property no caller sets keeps its default
 * and is never marked changed.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    public class T_PD_PET : EntityBase
    {

       /// <summary>
       /// The backing fields start at C# defaults: null for the strings and nullable times, 0 for
       /// _newid, and DateTime.MinValue for _PUSH_TIME and _PUSH_DATE, which cannot hold null.
       /// </summary>
       private int _newid;
		private string _SN;
		private string _HJALRIRIA_ID;
		private string _PATIENT_NK;
		private string _EXPERIMENT_METHOD;
		private string _IS_COMPLETED;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
	
        
        /// <summary>
        /// Each property uses its constant three times: in the Entity attribute, in
        /// OnPropertyChanged and in SetFieldChanged. Changing one string therefore renames the
        /// column in all three places at once.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNEXPERIMENT_METHOD = "EXPERIMENT_METHOD";
        public const string CNIS_COMPLETED = "IS_COMPLETED";
        public const string CNCREATE_TIME = "CREATE_TIME";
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
               // The old value is read from _newid before the assignment below. Swapping the two
               // lines would hand OnPropertyChanged the new value as both old and new. Newid is
               // flagged IsIdentity, yet this setter still accepts any int that passes the check.
               if (OnPropertyChanged(CNNewid, _newid, value))
               {
                   _newid = value;
                   SetFieldChanged(CNNewid);
               }
            }
        }

        /// <summary>
        /// Positions in the Entity attributes run from 0 to 13 in declaration order with no gaps.
        /// Newid, PUSH_TIME and PUSH_DATE are the only attributes with a third argument of true.
        /// </summary>
        [Entity(CNSN, 1)]
        public string SN
        {
            get
            {
               return _SN;
            }
            set
            {
               if (OnPropertyChanged(CNSN, _SN, value))
               {
                   _SN = value;
                   SetFieldChanged(CNSN);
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
               if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value))
               {
                   _PATIENT_NK = value;
                   SetFieldChanged(CNPATIENT_NK);
               }
            }
        }

        /// <summary>
        ///     操作方式
        /// </summary>
        [Entity(CNEXPERIMENT_METHOD, 4)]
        public string EXPERIMENT_METHOD
        {
            get
            {
               return _EXPERIMENT_METHOD;
            }
            set
            {
               if (OnPropertyChanged(CNEXPERIMENT_METHOD, _EXPERIMENT_METHOD, value))
               {
                   _EXPERIMENT_METHOD = value;
                   SetFieldChanged(CNEXPERIMENT_METHOD);
               }
            }
        }

        /// <summary>
        ///     是否执行完成
        /// </summary>
        [Entity(CNIS_COMPLETED, 5)]
        public string IS_COMPLETED
        {
            get
            {
               return _IS_COMPLETED;
            }
            set
            {
               // IS_COMPLETED is stored as a string, not a bool. The setter accepts any text,
               // including null or empty, as long as OnPropertyChanged returns true.
               if (OnPropertyChanged(CNIS_COMPLETED, _IS_COMPLETED, value))
               {
                   _IS_COMPLETED = value;
                   SetFieldChanged(CNIS_COMPLETED);
               }
            }
        }

        /// <summary>
        ///     创建时间
        /// </summary>
        [Entity(CNCREATE_TIME, 6)]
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
        ///     时间戳（医院数据采集时间）
        /// </summary>
        [Entity(CNSJSCSJ, 7)]
        public DateTime? SJSCSJ
        {
            get
            {
               return _SJSCSJ;
            }
            set
            {
               // SJSCSJ and CREATE_TIME are separate nullable values, and nothing here derives one
               // from the other or fills either automatically.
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
        [Entity(CNMJ, 8)]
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
        [Entity(CNXGBZ, 9)]
        public string XGBZ
        {
            get
            {
               return _XGBZ;
            }
            set
            {
               // No check here limits XGBZ to the two values its summary lists; any string that
               // passes OnPropertyChanged is stored.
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
        [Entity(CNYLYL1, 10)]
        public string YLYL1
        {
            get
            {
               return _YLYL1;
            }
            set
            {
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
        [Entity(CNYLYL2, 11)]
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
        [Entity(CNPUSH_TIME, 12, true)]
        public DateTime PUSH_TIME
        {
            get
            {
               return _PUSH_TIME;
            }
            set
            {
               // Example: setting PUSH_TIME on a new object compares DateTime.MinValue with the
               // new time. If OnPropertyChanged returns true, _PUSH_TIME takes the time and
               // "PUSH_TIME" is marked changed; otherwise both stay as they were.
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
        [Entity(CNPUSH_DATE, 13, true)]
        public DateTime PUSH_DATE
        {
            get
            {
               return _PUSH_DATE;
            }
            set
            {
               // PUSH_DATE is a separate DateTime from PUSH_TIME, and setting one never updates
               // the other.
               if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
               {
                   _PUSH_DATE = value;
                   SetFieldChanged(CNPUSH_DATE);
               }
            }
        }
		
    }
}
