/*
 * Maps one T_PD_PS_MODULE row onto EntityBase as 13 properties at positions 0 to 12 in declaration
 * order. Its link to a prescription exists only by value: PRESCRIBE_ID and PD_MODE are plain
 * strings under the same column names as in T_PD_PS. No reference or check ties the two objects
 * together.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Change-tracked row for one prescription mode. It shares the PRESCRIBE_ID, HJALRIRIA_ID and
    /// PD_MODE column names with T_PD_PS and has no PATIENT_NK column. Setters write the field and
    /// mark the column changed only when OnPropertyChanged returns true.
    /// </summary>
    public class T_PD_PS_MODULE : EntityBase
    {

       /// <summary>
       /// The fields start at C# defaults: null for the strings and the two nullable times, 0 for
       /// _newid, and DateTime.MinValue for _PUSH_TIME and _PUSH_DATE.
       /// </summary>
       private int _newid;
		private string _PRESCRIBE_ID;
		private string _SN;
		private string _HJALRIRIA_ID;
		private string _PD_MODE;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private string _MJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
	
        
        /// <summary>
        /// Each constant names one column and is shared by the property's Entity attribute,
        /// OnPropertyChanged call and SetFieldChanged call. PRESCRIBE_ID and PD_MODE match the
        /// strings used in T_PD_PS.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNPRESCRIBE_ID = "PRESCRIBE_ID";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPD_MODE = "PD_MODE";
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
               // The old key is read before the assignment so that OnPropertyChanged compares old
               // against new. The attribute marks Newid as primary key and identity.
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
               // Setting PRESCRIBE_ID here does not change any T_PD_PS object with the same
               // number, and setting it there does not change this one.
               if (OnPropertyChanged(CNPRESCRIBE_ID, _PRESCRIBE_ID, value))
               {
                   _PRESCRIBE_ID = value;
                   SetFieldChanged(CNPRESCRIBE_ID);
               }
            }
        }

        /// <summary>
        /// SN has no summary. It sits at position 2 here, after PRESCRIBE_ID, whereas in T_PD_PET
        /// it sits at position 1.
        /// </summary>
        [Entity(CNSN, 2)]
        public string SN
        {
            get
            {
               return _SN;
            }
            set
            {
               // Example: setting SN from null to a value calls OnPropertyChanged("SN", null,
               // value). On true, _SN takes the value and "SN" is marked changed; on false, _SN
               // stays null.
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
        [Entity(CNHJALRIRIA_ID, 3)]
        public string HJALRIRIA_ID
        {
            get
            {
               return _HJALRIRIA_ID;
            }
            set
            {
               // HJALRIRIA_ID is at position 3 here but at position 2 in T_PD_PET and T_PD_PS, so
               // positions belong to each class and are not shared across the records.
               if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value))
               {
                   _HJALRIRIA_ID = value;
                   SetFieldChanged(CNHJALRIRIA_ID);
               }
            }
        }

        /// <summary>
        ///     PD模式
        /// </summary>
        [Entity(CNPD_MODE, 4)]
        public string PD_MODE
        {
            get
            {
               return _PD_MODE;
            }
            set
            {
               // PD_MODE is stored as any string, and nothing compares it with the PD_MODE of a
               // T_PD_PS row that holds the same PRESCRIBE_ID.
               if (OnPropertyChanged(CNPD_MODE, _PD_MODE, value))
               {
                   _PD_MODE = value;
                   SetFieldChanged(CNPD_MODE);
               }
            }
        }

        /// <summary>
        ///     创建时间
        /// </summary>
        [Entity(CNCREATE_TIME, 5)]
        public DateTime? CREATE_TIME
        {
            get
            {
               return _CREATE_TIME;
            }
            set
            {
               // A null CREATE_TIME is valid, and no default time is supplied when the object is
               // built.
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
        [Entity(CNSJSCSJ, 6)]
        public DateTime? SJSCSJ
        {
            get
            {
               return _SJSCSJ;
            }
            set
            {
               // SJSCSJ and CREATE_TIME are independent nullable times, and neither is filled
               // automatically.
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
        [Entity(CNMJ, 7)]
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
        [Entity(CNXGBZ, 8)]
        public string XGBZ
        {
            get
            {
               return _XGBZ;
            }
            set
            {
               // The setter stores any string that OnPropertyChanged accepts; the two values in
               // the summary are not enforced here.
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
        [Entity(CNYLYL1, 9)]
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
        [Entity(CNYLYL2, 10)]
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
        [Entity(CNPUSH_TIME, 11, true)]
        public DateTime PUSH_TIME
        {
            get
            {
               return _PUSH_TIME;
            }
            set
            {
               // PUSH_TIME and PUSH_DATE share the third attribute argument, true, with Newid, and
               // read as DateTime.MinValue until they are assigned.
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
        [Entity(CNPUSH_DATE, 12, true)]
        public DateTime PUSH_DATE
        {
            get
            {
               return _PUSH_DATE;
            }
            set
            {
               // PUSH_DATE is written independently of PUSH_TIME, and this setter never changes
               // PUSH_TIME.
               if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
               {
                   _PUSH_DATE = value;
                   SetFieldChanged(CNPUSH_DATE);
               }
            }
        }
		
    }
}
