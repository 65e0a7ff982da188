/*
 * Maps one row of the TB_GYXXB table onto an EntityBase subclass with 32 columns, ordinals 0 to
 * 31. Every property pairs a backing field with a CN-prefixed name constant and an Entity
 * attribute. Each setter calls the inherited OnPropertyChanged with the name, the current value
 * and the incoming value, and stores the value and calls SetFieldChanged only when that returns
 * true. Values are stored exactly as given; no format or range check appears in these setters.
 * Several column names recur in the sibling models (Newid, YLJGDM, RYBH, SJSCSJ, YL1, PUSH_TIME,
 * PUSH_DATE), so code handling several tables can use the same names.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	public class TB_GYXXB:EntityBase
	{
	    /// <summary>
	    /// Seven of these fields are DateTime?, so they default to null. The rest are strings
	    /// defaulting to null, apart from _newid, which starts at 0, and the two push fields, which
	    /// start at DateTime.MinValue.
	    /// </summary>
	    private int _newid;
        private string _YLJGDM;
        private string _RYBH;
        private DateTime? _XGYPYQSRQ;
        private string _PYQX;
        private DateTime? _XGYPYZZRQ;
        private string _PYZT;
        private string _GYHTZZLX;
        private string _SYQX;
        private string _BZSZGYDW;
        private string _XGYPYDW;
        private string _ZGDW;
        private string _XGYGYLB;
        private string _XGYPYPZJG;
        private DateTime? _XGYPYPZRQ;
        private DateTime? _XGYSYZZRQ;
        private string _XGYGYFS;
        private string _XGYHTZT;
        private string _XGYJBXC;
        private DateTime? _XGYJCGYBARQ;
        private string _PRHTH;
        private DateTime? _SYQQSRQ;
        private string _SYDWGW;
        private string _SYDWGWMS;
        private string _SYDWGWJB;
        private string _PRQK;
        private string _PRZWMS;
        private string _PRZW;
        private DateTime? _SJSCSJ;
        private string _YL1;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
	    /// <summary>
	    /// The constant strings are the column names the setters report to the base class. Each
	    /// must stay identical to its property's Entity attribute name, or the base would receive a
	    /// name that no attribute declares.
	    /// </summary>
	    public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNRYBH = "RYBH";
        public const string CNXGYPYQSRQ = "XGYPYQSRQ";
        public const string CNPYQX = "PYQX";
        public const string CNXGYPYZZRQ = "XGYPYZZRQ";
        public const string CNPYZT = "PYZT";
        public const string CNGYHTZZLX = "GYHTZZLX";
        public const string CNSYQX = "SYQX";
        public const string CNBZSZGYDW = "BZSZGYDW";
        public const string CNXGYPYDW = "XGYPYDW";
        public const string CNZGDW = "ZGDW";
        public const string CNXGYGYLB = "XGYGYLB";
        public const string CNXGYPYPZJG = "XGYPYPZJG";
        public const string CNXGYPYPZRQ = "XGYPYPZRQ";
        public const string CNXGYSYZZRQ = "XGYSYZZRQ";
        public const string CNXGYGYFS = "XGYGYFS";
        public const string CNXGYHTZT = "XGYHTZT";
        public const string CNXGYJBXC = "XGYJBXC";
        public const string CNXGYJCGYBARQ = "XGYJCGYBARQ";
        public const string CNPRHTH = "PRHTH";
        public const string CNSYQQSRQ = "SYQQSRQ";
        public const string CNSYDWGW = "SYDWGW";
        public const string CNSYDWGWMS = "SYDWGWMS";
        public const string CNSYDWGWJB = "SYDWGWJB";
        public const string CNPRQK = "PRQK";
        public const string CNPRZWMS = "PRZWMS";
        public const string CNPRZW = "PRZW";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// The key column, at ordinal 0, is marked IsPrimaryKey and IsIdentity and carries the
        /// extra true argument. Being an int rather than int?, it reads 0 until a value is
        /// assigned.
        /// </summary>
        [Entity("Newid", 0,true,IsPrimaryKey=true,IsIdentity=true)]
        public int Newid
        {
            get{return  _newid;}
            set
            {
                // The old value must be read before assignment so OnPropertyChanged can receive
                // both values. SetFieldChanged follows the store, so the name is recorded only
                // once the field holds the new value; a false result leaves both untouched.
                if (OnPropertyChanged(CNNewid,_newid,value))
                {
                    _newid = value;
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// YLJGDM sits at ordinal 1 here and in both sibling models, with the same constant text,
        /// and has no true argument in its attribute.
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
        /// <summary>
        /// RYBH takes ordinal 2, the same position and name as in TB_GZLLXXB.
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
        /// XGYPYQSRQ is the first nullable date column. Null is kept as null and passed to
        /// OnPropertyChanged unchanged, so an unset date is distinct from DateTime.MinValue.
        /// </summary>
        [Entity("XGYPYQSRQ", 3)]
        public DateTime? XGYPYQSRQ
        {
            get{return  _XGYPYQSRQ;}
            set
            {
                if (OnPropertyChanged(CNXGYPYQSRQ,_XGYPYQSRQ,value))
                {
                    _XGYPYQSRQ = value;
                    SetFieldChanged(CNXGYPYQSRQ);
                }
            }
        }
        [Entity("PYQX", 4)]
        public string PYQX
        {
            get{return  _PYQX;}
            set
            {
                if (OnPropertyChanged(CNPYQX,_PYQX,value))
                {
                    _PYQX = value;
                    SetFieldChanged(CNPYQX);
                }
            }
        }
        /// <summary>
        /// XGYPYZZRQ is stored independently of XGYPYQSRQ. No setter here compares the two dates or
        /// enforces any order between them.
        /// </summary>
        [Entity("XGYPYZZRQ", 5)]
        public DateTime? XGYPYZZRQ
        {
            get{return  _XGYPYZZRQ;}
            set
            {
                if (OnPropertyChanged(CNXGYPYZZRQ,_XGYPYZZRQ,value))
                {
                    _XGYPYZZRQ = value;
                    SetFieldChanged(CNXGYPYZZRQ);
                }
            }
        }
        [Entity("PYZT", 6)]
        public string PYZT
        {
            get{return  _PYZT;}
            set
            {
                if (OnPropertyChanged(CNPYZT,_PYZT,value))
                {
                    _PYZT = value;
                    SetFieldChanged(CNPYZT);
                }
            }
        }
        /// <summary>
        /// Ordinals continue to rise by one per property: GYHTZZLX is 7, and each later column adds
        /// one up to PUSH_DATE at 31. A new column placed between others would shift every ordinal
        /// after it.
        /// </summary>
        [Entity("GYHTZZLX", 7)]
        public string GYHTZZLX
        {
            get{return  _GYHTZZLX;}
            set
            {
                if (OnPropertyChanged(CNGYHTZZLX,_GYHTZZLX,value))
                {
                    _GYHTZZLX = value;
                    SetFieldChanged(CNGYHTZZLX);
                }
            }
        }
        [Entity("SYQX", 8)]
        public string SYQX
        {
            get{return  _SYQX;}
            set
            {
                if (OnPropertyChanged(CNSYQX,_SYQX,value))
                {
                    _SYQX = value;
                    SetFieldChanged(CNSYQX);
                }
            }
        }
        [Entity("BZSZGYDW", 9)]
        public string BZSZGYDW
        {
            get{return  _BZSZGYDW;}
            set
            {
                if (OnPropertyChanged(CNBZSZGYDW,_BZSZGYDW,value))
                {
                    _BZSZGYDW = value;
                    SetFieldChanged(CNBZSZGYDW);
                }
            }
        }
        [Entity("XGYPYDW", 10)]
        public string XGYPYDW
        {
            get{return  _XGYPYDW;}
            set
            {
                if (OnPropertyChanged(CNXGYPYDW,_XGYPYDW,value))
                {
                    _XGYPYDW = value;
                    SetFieldChanged(CNXGYPYDW);
                }
            }
        }
        [Entity("ZGDW", 11)]
        public string ZGDW
        {
            get{return  _ZGDW;}
            set
            {
                if (OnPropertyChanged(CNZGDW,_ZGDW,value))
                {
                    _ZGDW = value;
                    SetFieldChanged(CNZGDW);
                }
            }
        }
        [Entity("XGYGYLB", 12)]
        public string XGYGYLB
        {
            get{return  _XGYGYLB;}
            set
            {
                if (OnPropertyChanged(CNXGYGYLB,_XGYGYLB,value))
                {
                    _XGYGYLB = value;
                    SetFieldChanged(CNXGYGYLB);
                }
            }
        }
        [Entity("XGYPYPZJG", 13)]
        public string XGYPYPZJG
        {
            get{return  _XGYPYPZJG;}
            set
            {
                if (OnPropertyChanged(CNXGYPYPZJG,_XGYPYPZJG,value))
                {
                    _XGYPYPZJG = value;
                    SetFieldChanged(CNXGYPYPZJG);
                }
            }
        }
        /// <summary>
        /// XGYPYPZRQ and XGYSYZZRQ, at ordinals 14 and 15, are nullable dates stored with the same
        /// guarded assignment as the other date columns.
        /// </summary>
        [Entity("XGYPYPZRQ", 14)]
        public DateTime? XGYPYPZRQ
        {
            get{return  _XGYPYPZRQ;}
            set
            {
                if (OnPropertyChanged(CNXGYPYPZRQ,_XGYPYPZRQ,value))
                {
                    _XGYPYPZRQ = value;
                    SetFieldChanged(CNXGYPYPZRQ);
                }
            }
        }
        [Entity("XGYSYZZRQ", 15)]
        public DateTime? XGYSYZZRQ
        {
            get{return  _XGYSYZZRQ;}
            set
            {
                if (OnPropertyChanged(CNXGYSYZZRQ,_XGYSYZZRQ,value))
                {
                    _XGYSYZZRQ = value;
                    SetFieldChanged(CNXGYSYZZRQ);
                }
            }
        }
        [Entity("XGYGYFS", 16)]
        public string XGYGYFS
        {
            get{return  _XGYGYFS;}
            set
            {
                if (OnPropertyChanged(CNXGYGYFS,_XGYGYFS,value))
                {
                    _XGYGYFS = value;
                    SetFieldChanged(CNXGYGYFS);
                }
            }
        }
        [Entity("XGYHTZT", 17)]
        public string XGYHTZT
        {
            get{return  _XGYHTZT;}
            set
            {
                if (OnPropertyChanged(CNXGYHTZT,_XGYHTZT,value))
                {
                    _XGYHTZT = value;
                    SetFieldChanged(CNXGYHTZT);
                }
            }
        }
        [Entity("XGYJBXC", 18)]
        public string XGYJBXC
        {
            get{return  _XGYJBXC;}
            set
            {
                if (OnPropertyChanged(CNXGYJBXC,_XGYJBXC,value))
                {
                    _XGYJBXC = value;
                    SetFieldChanged(CNXGYJBXC);
                }
            }
        }
        /// <summary>
        /// XGYJCGYBARQ, at ordinal 19, is another DateTime? column that defaults to null until set.
        /// </summary>
        [Entity("XGYJCGYBARQ", 19)]
        public DateTime? XGYJCGYBARQ
        {
            get{return  _XGYJCGYBARQ;}
            set
            {
                if (OnPropertyChanged(CNXGYJCGYBARQ,_XGYJCGYBARQ,value))
                {
                    _XGYJCGYBARQ = value;
                    SetFieldChanged(CNXGYJCGYBARQ);
                }
            }
        }
        [Entity("PRHTH", 20)]
        public string PRHTH
        {
            get{return  _PRHTH;}
            set
            {
                if (OnPropertyChanged(CNPRHTH,_PRHTH,value))
                {
                    _PRHTH = value;
                    SetFieldChanged(CNPRHTH);
                }
            }
        }
        /// <summary>
        /// SYQQSRQ, at ordinal 21, is the sixth nullable date. SJSCSJ below is the seventh and last
        /// DateTime? column.
        /// </summary>
        [Entity("SYQQSRQ", 21)]
        public DateTime? SYQQSRQ
        {
            get{return  _SYQQSRQ;}
            set
            {
                if (OnPropertyChanged(CNSYQQSRQ,_SYQQSRQ,value))
                {
                    _SYQQSRQ = value;
                    SetFieldChanged(CNSYQQSRQ);
                }
            }
        }
        [Entity("SYDWGW", 22)]
        public string SYDWGW
        {
            get{return  _SYDWGW;}
            set
            {
                if (OnPropertyChanged(CNSYDWGW,_SYDWGW,value))
                {
                    _SYDWGW = value;
                    SetFieldChanged(CNSYDWGW);
                }
            }
        }
        [Entity("SYDWGWMS", 23)]
        public string SYDWGWMS
        {
            get{return  _SYDWGWMS;}
            set
            {
                if (OnPropertyChanged(CNSYDWGWMS,_SYDWGWMS,value))
                {
                    _SYDWGWMS = value;
                    SetFieldChanged(CNSYDWGWMS);
                }
            }
        }
        [Entity("SYDWGWJB", 24)]
        public string SYDWGWJB
        {
            get{return  _SYDWGWJB;}
            set
            {
                if (OnPropertyChanged(CNSYDWGWJB,_SYDWGWJB,value))
                {
                    _SYDWGWJB = value;
                    SetFieldChanged(CNSYDWGWJB);
                }
            }
        }
        [Entity("PRQK", 25)]
        public string PRQK
        {
            get{return  _PRQK;}
            set
            {
                if (OnPropertyChanged(CNPRQK,_PRQK,value))
                {
                    _PRQK = value;
                    SetFieldChanged(CNPRQK);
                }
            }
        }
        /// <summary>
        /// PRZWMS, at ordinal 26, precedes PRZW at 27. The declaration order here, not alphabetical
        /// order, fixes each ordinal.
        /// </summary>
        [Entity("PRZWMS", 26)]
        public string PRZWMS
        {
            get{return  _PRZWMS;}
            set
            {
                if (OnPropertyChanged(CNPRZWMS,_PRZWMS,value))
                {
                    _PRZWMS = value;
                    SetFieldChanged(CNPRZWMS);
                }
            }
        }
        [Entity("PRZW", 27)]
        public string PRZW
        {
            get{return  _PRZW;}
            set
            {
                if (OnPropertyChanged(CNPRZW,_PRZW,value))
                {
                    _PRZW = value;
                    SetFieldChanged(CNPRZW);
                }
            }
        }
        /// <summary>
        /// SJSCSJ is nullable here, as in the two sibling models, and takes ordinal 28.
        /// </summary>
        [Entity("SJSCSJ", 28)]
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
        /// YL1, at ordinal 29, is the last plain string column before the two push columns.
        /// </summary>
        [Entity("YL1", 29)]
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
        /// PUSH_TIME, at ordinal 30, is non-nullable and flagged with the same true argument as
        /// Newid. An instance that never sets it still holds DateTime.MinValue.
        /// </summary>
        [Entity("PUSH_TIME", 30,true)]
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
        [Entity("PUSH_DATE", 31,true)]
        public DateTime PUSH_DATE
        {
            get{return  _PUSH_DATE;}
            set
            {
                // PUSH_DATE, at ordinal 31, closes the column list. It uses the same
                // check-store-mark sequence, so a false result from OnPropertyChanged leaves the
                // earlier value in place.
                if (OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value))
                {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
	}
}
