/*
 * Holds one row of the TB_GYSJBXXB table as an EntityBase subclass with 21 columns. Each column
 * has a backing field, a CN-prefixed name constant and a property whose Entity attribute carries
 * the same name and an ordinal from 0 to 20. Every setter passes the column name, the old value
 * and the new value to the inherited OnPropertyChanged. Only when that call returns true does the
 * setter store the value and then call SetFieldChanged with the same name. Writing a backing field
 * directly skips both base calls, so changes should go through the properties.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	public class TB_GYSJBXXB:EntityBase
	{
	    /// <summary>
	    /// Backing fields start at their type defaults until a setter stores something else: 0 for
	    /// _newid, null for every string and nullable field, and DateTime.MinValue for _PUSH_TIME
	    /// and _PUSH_DATE.
	    /// </summary>
	    private int _newid;
        private string _YLJGDM;
        private string _GYSBM;
        private string _GYSMC;
        private string _NSRDJH;
        private string _KHH;
        private string _YXZH;
        private string _FR;
        private string _DH;
        private string _CK;
        private int? _SL;
        private string _DZ;
        private string _GB;
        private string _YYZZ;
        private DateTime? _YYZZXQ;
        private string _SCJYXKZ;
        private DateTime? _SCJYXKZXQ;
        private DateTime? _SJSCSJ;
        private string _YL1;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
	    /// <summary>
	    /// Each constant's text matches both its property name and the first argument of that
	    /// property's Entity attribute. The setters hand these constants to the base class, so
	    /// renaming a column means changing the constant, the property and the attribute together.
	    /// </summary>
	    public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNGYSBM = "GYSBM";
        public const string CNGYSMC = "GYSMC";
        public const string CNNSRDJH = "NSRDJH";
        public const string CNKHH = "KHH";
        public const string CNYXZH = "YXZH";
        public const string CNFR = "FR";
        public const string CNDH = "DH";
        public const string CNCK = "CK";
        public const string CNSL = "SL";
        public const string CNDZ = "DZ";
        public const string CNGB = "GB";
        public const string CNYYZZ = "YYZZ";
        public const string CNYYZZXQ = "YYZZXQ";
        public const string CNSCJYXKZ = "SCJYXKZ";
        public const string CNSCJYXKZXQ = "SCJYXKZXQ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the only column marked IsPrimaryKey and IsIdentity, at ordinal 0. It also
        /// passes a third argument of true, which only PUSH_TIME and PUSH_DATE share.
        /// </summary>
        [Entity("Newid", 0,true,IsPrimaryKey=true,IsIdentity=true)]
        public int Newid
        {
            get{return  _newid;}
            set
            {
                // The order matters: OnPropertyChanged sees the old field value before it is
                // overwritten, and SetFieldChanged runs only after the new value is stored. When
                // the call returns false, the field is neither written nor marked.
                if (OnPropertyChanged(CNNewid,_newid,value))
                {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// From here through YL1 the attributes pass only a name and an ordinal. They omit the true
        /// argument used on Newid and the two push columns.
        /// </summary>
        [Entity("YLJGDM", 1)]
        public string YLJGDM
        {
            get{return  _YLJGDM;}
            set
            {
                if (OnPropertyChanged(CNYLJGDM,_YLJGDM,value))
                {
                    _YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
                }
            }
        }
        [Entity("GYSBM", 2)]
        public string GYSBM
        {
            get{return  _GYSBM;}
            set
            {
                if (OnPropertyChanged(CNGYSBM,_GYSBM,value))
                {
                    _GYSBM = value;
                    SetFieldChanged(CNGYSBM);
                }
            }
        }
        [Entity("GYSMC", 3)]
        public string GYSMC
        {
            get{return  _GYSMC;}
            set
            {
                if (OnPropertyChanged(CNGYSMC,_GYSMC,value))
                {
                    _GYSMC = value;
                    SetFieldChanged(CNGYSMC);
                }
            }
        }
        [Entity("NSRDJH", 4)]
        public string NSRDJH
        {
            get{return  _NSRDJH;}
            set
            {
                if (OnPropertyChanged(CNNSRDJH,_NSRDJH,value))
                {
                    _NSRDJH = value;
                    SetFieldChanged(CNNSRDJH);
                }
            }
        }
        [Entity("KHH", 5)]
        public string KHH
        {
            get{return  _KHH;}
            set
            {
                if (OnPropertyChanged(CNKHH,_KHH,value))
                {
                    _KHH = value;
                    SetFieldChanged(CNKHH);
                }
            }
        }
        [Entity("YXZH", 6)]
        public string YXZH
        {
            get{return  _YXZH;}
            set
            {
                if (OnPropertyChanged(CNYXZH,_YXZH,value))
                {
                    _YXZH = value;
                    SetFieldChanged(CNYXZH);
                }
            }
        }
        [Entity("FR", 7)]
        public string FR
        {
            get{return  _FR;}
            set
            {
                if (OnPropertyChanged(CNFR,_FR,value))
                {
                    _FR = value;
                    SetFieldChanged(CNFR);
                }
            }
        }
        [Entity("DH", 8)]
        public string DH
        {
            get{return  _DH;}
            set
            {
                if (OnPropertyChanged(CNDH,_DH,value))
                {
                    _DH = value;
                    SetFieldChanged(CNDH);
                }
            }
        }
        [Entity("CK", 9)]
        public string CK
        {
            get{return  _CK;}
            set
            {
                if (OnPropertyChanged(CNCK,_CK,value))
                {
                    _CK = value;
                    SetFieldChanged(CNCK);
                }
            }
        }
        /// <summary>
        /// SL is the only int? column here, so null and 0 are different values. Both reach
        /// OnPropertyChanged as they are, and no range check appears in this setter.
        /// </summary>
        [Entity("SL", 10)]
        public int? SL
        {
            get{return  _SL;}
            set
            {
                if (OnPropertyChanged(CNSL,_SL,value))
                {
                    _SL = value;
                    SetFieldChanged(CNSL);
                }
            }
        }
        [Entity("DZ", 11)]
        public string DZ
        {
            get{return  _DZ;}
            set
            {
                if (OnPropertyChanged(CNDZ,_DZ,value))
                {
                    _DZ = value;
                    SetFieldChanged(CNDZ);
                }
            }
        }
        [Entity("GB", 12)]
        public string GB
        {
            get{return  _GB;}
            set
            {
                if (OnPropertyChanged(CNGB,_GB,value))
                {
                    _GB = value;
                    SetFieldChanged(CNGB);
                }
            }
        }
        [Entity("YYZZ", 13)]
        public string YYZZ
        {
            get{return  _YYZZ;}
            set
            {
                if (OnPropertyChanged(CNYYZZ,_YYZZ,value))
                {
                    _YYZZ = value;
                    SetFieldChanged(CNYYZZ);
                }
            }
        }
        /// <summary>
        /// YYZZXQ, SCJYXKZXQ and SJSCSJ are nullable DateTime. An unset date stays null here,
        /// unlike the push columns, which hold DateTime.MinValue when unset.
        /// </summary>
        [Entity("YYZZXQ", 14)]
        public DateTime? YYZZXQ
        {
            get{return  _YYZZXQ;}
            set
            {
                if (OnPropertyChanged(CNYYZZXQ,_YYZZXQ,value))
                {
                    _YYZZXQ = value;
                    SetFieldChanged(CNYYZZXQ);
                }
            }
        }
        [Entity("SCJYXKZ", 15)]
        public string SCJYXKZ
        {
            get{return  _SCJYXKZ;}
            set
            {
                if (OnPropertyChanged(CNSCJYXKZ,_SCJYXKZ,value))
                {
                    _SCJYXKZ = value;
                    SetFieldChanged(CNSCJYXKZ);
                }
            }
        }
        [Entity("SCJYXKZXQ", 16)]
        public DateTime? SCJYXKZXQ
        {
            get{return  _SCJYXKZXQ;}
            set
            {
                if (OnPropertyChanged(CNSCJYXKZXQ,_SCJYXKZXQ,value))
                {
                    _SCJYXKZXQ = value;
                    SetFieldChanged(CNSCJYXKZXQ);
                }
            }
        }
        [Entity("SJSCSJ", 17)]
        public DateTime? SJSCSJ
        {
            get{return  _SJSCSJ;}
            set
            {
                if (OnPropertyChanged(CNSJSCSJ,_SJSCSJ,value))
                {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }
        /// <summary>
        /// YL1 is an ordinary string column at ordinal 18, handled with the same guarded assignment
        /// as the other strings.
        /// </summary>
        [Entity("YL1", 18)]
        public string YL1
        {
            get{return  _YL1;}
            set
            {
                if (OnPropertyChanged(CNYL1,_YL1,value))
                {
                    _YL1 = value;
                    SetFieldChanged(CNYL1);
                }
            }
        }
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable DateTime and, like Newid, pass true as the
        /// third Entity argument. A fresh instance reports DateTime.MinValue for both until they
        /// are assigned.
        /// </summary>
        [Entity("PUSH_TIME", 19,true)]
        public DateTime PUSH_TIME
        {
            get{return  _PUSH_TIME;}
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME,value))
                {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
        }
        [Entity("PUSH_DATE", 20,true)]
        public DateTime PUSH_DATE
        {
            get{return  _PUSH_DATE;}
            set
            {
                // PUSH_DATE is the last column, at ordinal 20, so a column added after it would
                // take ordinal 21 and need its own field, constant and guarded setter in the same
                // pattern.
                if (OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value))
                {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
	}
}
