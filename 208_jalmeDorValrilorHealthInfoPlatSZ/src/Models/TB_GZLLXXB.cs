/*
 * Represents one TB_GZLLXXB row as an EntityBase subclass with 13 columns, ordinals 0 to 12. Each
 * property has a backing field, a name constant and an Entity attribute. Every setter asks the
 * inherited OnPropertyChanged with the name, the old value and the new value, and only on true
 * stores the value and calls SetFieldChanged.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	public class TB_GZLLXXB:EntityBase
	{
	    /// <summary>
	    /// Three fields are DateTime? and start as null. The two push fields start at
	    /// DateTime.MinValue, and _newid starts at 0.
	    /// </summary>
	    private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private DateTime? _GZKSRQ;
        private DateTime? _GZJSRQ;
        private string _GZDW;
        private string _GZKS;
        private string _DRZW;
        private string _JSZC;
        private DateTime? _SJSCSJ;
        private string _YL1;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
	    /// <summary>
	    /// The constant text must match the Entity attribute name and the property name, since the
	    /// setters report changes to the base class under these constants.
	    /// </summary>
	    public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNRYBH = "RYBH";
        public const string CNGZKSRQ = "GZKSRQ";
        public const string CNGZJSRQ = "GZJSRQ";
        public const string CNGZDW = "GZDW";
        public const string CNGZKS = "GZKS";
        public const string CNDRZW = "DRZW";
        public const string CNJSZC = "JSZC";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid, at ordinal 0, is the identity primary key and one of only three columns passing
        /// true as the third attribute argument.
        /// </summary>
        [Entity("Newid", 0,true,IsPrimaryKey=true,IsIdentity=true)]
        public int Newid
        {
            get{return  _newid;}
            set
            {
                // A false result from OnPropertyChanged leaves _newid and the change record
                // untouched. SetFieldChanged follows the assignment, so it runs only after the new
                // value is stored.
                if (OnPropertyChanged(CNNewid,_newid,value))
                {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
        }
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
        /// <summary>
        /// RYBH is at ordinal 2, matching its position in TB_GYXXB.
        /// </summary>
        [Entity("RYBH", 2)]
        public string RYBH
        {
            get{return  _RYBH;}
            set
            {
                if (OnPropertyChanged(CNRYBH,_RYBH,value))
                {
                    _RYBH = value;
                    SetFieldChanged(CNRYBH);
                }
            }
        }
        /// <summary>
        /// GZKSRQ and GZJSRQ are stored separately as nullable dates. Neither setter checks the
        /// other value, so any end-after-start rule would have to be enforced elsewhere.
        /// </summary>
        [Entity("GZKSRQ", 3)]
        public DateTime? GZKSRQ
        {
            get{return  _GZKSRQ;}
            set
            {
                if (OnPropertyChanged(CNGZKSRQ,_GZKSRQ,value))
                {
                    _GZKSRQ = value;
                    SetFieldChanged(CNGZKSRQ);
                }
            }
        }
        [Entity("GZJSRQ", 4)]
        public DateTime? GZJSRQ
        {
            get{return  _GZJSRQ;}
            set
            {
                if (OnPropertyChanged(CNGZJSRQ,_GZJSRQ,value))
                {
                    _GZJSRQ = value;
                    SetFieldChanged(CNGZJSRQ);
                }
            }
        }
        [Entity("GZDW", 5)]
        public string GZDW
        {
            get{return  _GZDW;}
            set
            {
                if (OnPropertyChanged(CNGZDW,_GZDW,value))
                {
                    _GZDW = value;
                    SetFieldChanged(CNGZDW);
                }
            }
        }
        [Entity("GZKS", 6)]
        public string GZKS
        {
            get{return  _GZKS;}
            set
            {
                if (OnPropertyChanged(CNGZKS,_GZKS,value))
                {
                    _GZKS = value;
                    SetFieldChanged(CNGZKS);
                }
            }
        }
        [Entity("DRZW", 7)]
        public string DRZW
        {
            get{return  _DRZW;}
            set
            {
                if (OnPropertyChanged(CNDRZW,_DRZW,value))
                {
                    _DRZW = value;
                    SetFieldChanged(CNDRZW);
                }
            }
        }
        [Entity("JSZC", 8)]
        public string JSZC
        {
            get{return  _JSZC;}
            set
            {
                if (OnPropertyChanged(CNJSZC,_JSZC,value))
                {
                    _JSZC = value;
                    SetFieldChanged(CNJSZC);
                }
            }
        }
        [Entity("SJSCSJ", 9)]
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
        [Entity("YL1", 10)]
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
        /// PUSH_TIME and PUSH_DATE, at ordinals 11 and 12, are non-nullable. They read
        /// DateTime.MinValue until assigned and carry the same true argument as Newid.
        /// </summary>
        [Entity("PUSH_TIME", 11,true)]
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
        [Entity("PUSH_DATE", 12,true)]
        public DateTime PUSH_DATE
        {
            get{return  _PUSH_DATE;}
            set
            {
                // PUSH_DATE is the final column, at ordinal 12, and follows the same guarded
                // store-then-mark order as the other setters.
                if (OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value))
                {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
	}
}
