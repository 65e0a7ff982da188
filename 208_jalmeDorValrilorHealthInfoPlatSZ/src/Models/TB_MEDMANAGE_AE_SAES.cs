/*
 * Holds one record as an object whose 59 properties each map to a named column through an Entity
 * attribute that carries the column name, a position from 0 to 58 and a true or false flag. Every
 * setter takes the same path: it passes the column-name constant, the current value and the new
 * value to OnPropertyChanged from EntityBase, stops if that returns false, and otherwise stores
 * the value and then calls SetFieldChanged with the same constant. The base class therefore sees
 * each accepted change in a fixed order, check first and mark last, while the values themselves
 * live only in private backing fields.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Derives from EntityBase, which supplies OnPropertyChanged and SetFieldChanged; this class
    /// adds no logic of its own beyond the per-property guard, store and mark sequence, so there is
    /// no validation of lengths, ranges or formats here and any value the base accepts is kept as
    /// given.
    /// </summary>
    public class TB_MEDMANAGE_AE_SAES : EntityBase
    {
        #region 字段名
        /// <summary>
        /// Each constant's value is spelled exactly like the property it belongs to and like the
        /// first argument of that property's Entity attribute, for example CNJLBH is "JLBH" and
        /// JLBH carries Entity("JLBH", 1, false). Setters use the constant rather than a literal,
        /// so renaming a column means changing the constant, the attribute string and the property
        /// together to keep all three in step.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNJLBH = "JLBH";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNJZLSH = "JZLSH";
        public const string CNMZZYBZ = "MZZYBZ";
        public const string CNHZDAH = "HZDAH";
        public const string CNHZXM = "HZXM";
        public const string CNCSRQ = "CSRQ";
        public const string CNXBDM = "XBDM";
        public const string CNTZ = "TZ";
        public const string CNSG = "SG";
        public const string CNXYLCYJPZWH = "XYLCYJPZWH";
        public const string CNBLSJBGLXDM = "BLSJBGLXDM";
        public const string CNBGRQ = "BGRQ";
        public const string CNSBDWMC = "SBDWMC";
        public const string CNBLSJDWDH = "BLSJDWDH";
        public const string CNGZDWDH = "GZDWDH";
        public const string CNSYYYZWMC = "SYYYZWMC";
        public const string CNSYYYZWSPMC = "SYYYZWSPMC";
        public const string CNSYYYYWMC = "SYYYYWMC";
        public const string CNSYYYYWSPMC = "SYYYYWSPMC";
        public const string CNBLSJYPZCFL = "BLSJYPZCFL";
        public const string CNBLSJYPZCJX = "BLSJYPZCJX";
        public const string CNBLSJYPFLMC = "BLSJYPFLMC";
        public const string CNBLSJYPFLDM = "BLSJYPFLDM";
        public const string CNBLSJLCYJFLMC = "BLSJLCYJFLMC";
        public const string CNBLSJLCYJFLDM = "BLSJLCYJFLDM";
        public const string CNBLSJLCSYSYZ = "BLSJLCSYSYZ";
        public const string CNSSZXMPYSX = "SSZXMPYSX";
        public const string CNHBJBJZLBS = "HBJBJZLBS";
        public const string CNHBJB = "HBJB";
        public const string CNHBJBZLYW = "HBJBZLYW";
        public const string CNYFYL = "YFYL";
        public const string CNSAEYXSYZD = "SAEYXSYZD";
        public const string CNSAEQKMC = "SAEQKMC";
        public const string CNSAEQKDM = "SAEQKDM";
        public const string CNSWRQSJ = "SWRQSJ";
        public const string CNSAEFSSJ = "SAEFSSJ";
        public const string CNYJSHQSAESJ = "YJSHQSAESJ";
        public const string CNSYYYCSDM = "SYYYCSDM";
        public const string CNSYYYCSMC = "SYYYCSMC";
        public const string CNSAEZG = "SAEZG";
        public const string CNSAESYYGXMC = "SAESYYGXMC";
        public const string CNSAESYYGXDM = "SAESYYGXDM";
        public const string CNSAEGNBDDM = "SAEGNBDDM";
        public const string CNSAEGWBDDM = "SAEGWBDDM";
        public const string CNSAEFSCLXXQK = "SAEFSCLXXQK";
        public const string CNBLSJBGDWMC = "BLSJBGDWMC";
        public const string CNBLSJBGRQM = "BLSJBGRQM";
        public const string CNBLSJBGRZY = "BLSJBGRZY";
        public const string CNBGRZWJBDM = "BGRZWJBDM";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are the only names here with an underscore, and their constants
        /// still match the property and attribute spelling character for character.
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        #endregion

        /// <summary>
        /// Backing field for the key column; an instance built with no assignment holds 0 here
        /// until a value is set or loaded.
        /// </summary>
        private int _newid;
        /// <summary>
        /// Position 0 and the only attribute in the class that sets IsPrimaryKey and IsIdentity;
        /// its third argument is true, which it shares only with PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // OnPropertyChanged runs before the assignment, so it receives the old value in
                // _newid alongside the incoming one; a false result returns at once, leaving both
                // the field and the change mark as they were.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                // The change is marked only after the store succeeds, so a mark never exists for a
                // value that was turned away; moving this call above the guard would mark rejected
                // values too.
                SetFieldChanged(CNNewid);
            }
        }
        /// <summary>
        /// String backing fields start as null, and null is passed through the setter like any
        /// other string since nothing here checks for empty or missing text.
        /// </summary>
        private string _JLBH;
        /// <summary>
        /// Third argument is false here and on every property from position 1 through 56; only
        /// positions 0, 57 and 58 use true.
        /// </summary>
        [Entity("JLBH", 1, false)]
        public string JLBH
        {
            get { return _JLBH; }
            set
            {
                // Same guard as Newid: when the base call returns false the new JLBH is discarded
                // and SetFieldChanged is not reached.
                if (!OnPropertyChanged(CNJLBH, _JLBH, value)) return;
                _JLBH = value;
                SetFieldChanged(CNJLBH);
            }
        }
        private string _YLJGDM;
        [Entity("YLJGDM", 2, false)]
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
        private string _JZLSH;
        [Entity("JZLSH", 3, false)]
        public string JZLSH
        {
            get { return _JZLSH; }
            set
            {
                if (!OnPropertyChanged(CNJZLSH, _JZLSH, value)) return;
                _JZLSH = value;
                SetFieldChanged(CNJZLSH);
            }
        }
        private string _MZZYBZ;
        [Entity("MZZYBZ", 4, false)]
        public string MZZYBZ
        {
            get { return _MZZYBZ; }
            set
            {
                if (!OnPropertyChanged(CNMZZYBZ, _MZZYBZ, value)) return;
                _MZZYBZ = value;
                SetFieldChanged(CNMZZYBZ);
            }
        }
        private string _HZDAH;
        [Entity("HZDAH", 5, false)]
        public string HZDAH
        {
            get { return _HZDAH; }
            set
            {
                if (!OnPropertyChanged(CNHZDAH, _HZDAH, value)) return;
                _HZDAH = value;
                SetFieldChanged(CNHZDAH);
            }
        }
        private string _HZXM;
        [Entity("HZXM", 6, false)]
        public string HZXM
        {
            get { return _HZXM; }
            set
            {
                if (!OnPropertyChanged(CNHZXM, _HZXM, value)) return;
                _HZXM = value;
                SetFieldChanged(CNHZXM);
            }
        }
        /// <summary>
        /// First date column; being DateTime? it stays null until set, and null can be assigned
        /// back later through the same guarded setter.
        /// </summary>
        private DateTime? _CSRQ;
        [Entity("CSRQ", 7, false)]
        public DateTime? CSRQ
        {
            get { return _CSRQ; }
            set
            {
                // Both the previous and the incoming DateTime? go to the base call, so a change
                // from a date to null, or from null to a date, follows the same path as any other
                // change.
                if (!OnPropertyChanged(CNCSRQ, _CSRQ, value)) return;
                _CSRQ = value;
                SetFieldChanged(CNCSRQ);
            }
        }
        private string _XBDM;
        [Entity("XBDM", 8, false)]
        public string XBDM
        {
            get { return _XBDM; }
            set
            {
                if (!OnPropertyChanged(CNXBDM, _XBDM, value)) return;
                _XBDM = value;
                SetFieldChanged(CNXBDM);
            }
        }
        /// <summary>
        /// TZ and SG are the only decimal? columns; together with Newid they are the only numeric
        /// properties in the class.
        /// </summary>
        private decimal? _TZ;
        [Entity("TZ", 9, false)]
        public decimal? TZ
        {
            get { return _TZ; }
            set
            {
                // No bounds are applied, so zero, negative or very large decimals reach
                // OnPropertyChanged unchanged and are stored whenever it returns true.
                if (!OnPropertyChanged(CNTZ, _TZ, value)) return;
                _TZ = value;
                SetFieldChanged(CNTZ);
            }
        }
        private decimal? _SG;
        [Entity("SG", 10, false)]
        public decimal? SG
        {
            get { return _SG; }
            set
            {
                if (!OnPropertyChanged(CNSG, _SG, value)) return;
                _SG = value;
                SetFieldChanged(CNSG);
            }
        }
        /// <summary>
        /// Position 11 continues the gap-free numbering; positions run 0 to 58 in the same order
        /// the properties are declared.
        /// </summary>
        private string _XYLCYJPZWH;
        [Entity("XYLCYJPZWH", 11, false)]
        public string XYLCYJPZWH
        {
            get { return _XYLCYJPZWH; }
            set
            {
                if (!OnPropertyChanged(CNXYLCYJPZWH, _XYLCYJPZWH, value)) return;
                _XYLCYJPZWH = value;
                SetFieldChanged(CNXYLCYJPZWH);
            }
        }
        private string _BLSJBGLXDM;
        [Entity("BLSJBGLXDM", 12, false)]
        public string BLSJBGLXDM
        {
            get { return _BLSJBGLXDM; }
            set
            {
                if (!OnPropertyChanged(CNBLSJBGLXDM, _BLSJBGLXDM, value)) return;
                _BLSJBGLXDM = value;
                SetFieldChanged(CNBLSJBGLXDM);
            }
        }
        /// <summary>
        /// Nullable date at position 13; like CSRQ it starts null.
        /// </summary>
        private DateTime? _BGRQ;
        [Entity("BGRQ", 13, false)]
        public DateTime? BGRQ
        {
            get { return _BGRQ; }
            set
            {
                // The constant CNBGRQ keys both the base check and the change mark, so the two
                // calls always refer to the same column.
                if (!OnPropertyChanged(CNBGRQ, _BGRQ, value)) return;
                _BGRQ = value;
                SetFieldChanged(CNBGRQ);
            }
        }
        private string _SBDWMC;
        [Entity("SBDWMC", 14, false)]
        public string SBDWMC
        {
            get { return _SBDWMC; }
            set
            {
                if (!OnPropertyChanged(CNSBDWMC, _SBDWMC, value)) return;
                _SBDWMC = value;
                SetFieldChanged(CNSBDWMC);
            }
        }
        private string _BLSJDWDH;
        [Entity("BLSJDWDH", 15, false)]
        public string BLSJDWDH
        {
            get { return _BLSJDWDH; }
            set
            {
                if (!OnPropertyChanged(CNBLSJDWDH, _BLSJDWDH, value)) return;
                _BLSJDWDH = value;
                SetFieldChanged(CNBLSJDWDH);
            }
        }
        private string _GZDWDH;
        [Entity("GZDWDH", 16, false)]
        public string GZDWDH
        {
            get { return _GZDWDH; }
            set
            {
                if (!OnPropertyChanged(CNGZDWDH, _GZDWDH, value)) return;
                _GZDWDH = value;
                SetFieldChanged(CNGZDWDH);
            }
        }
        /// <summary>
        /// Position 17 begins a run of four string columns, 17 to 20, that share the same prefix
        /// and differ only in their endings; each keeps its own constant and backing field.
        /// </summary>
        private string _SYYYZWMC;
        [Entity("SYYYZWMC", 17, false)]
        public string SYYYZWMC
        {
            get { return _SYYYZWMC; }
            set
            {
                if (!OnPropertyChanged(CNSYYYZWMC, _SYYYZWMC, value)) return;
                _SYYYZWMC = value;
                SetFieldChanged(CNSYYYZWMC);
            }
        }
        private string _SYYYZWSPMC;
        [Entity("SYYYZWSPMC", 18, false)]
        public string SYYYZWSPMC
        {
            get { return _SYYYZWSPMC; }
            set
            {
                if (!OnPropertyChanged(CNSYYYZWSPMC, _SYYYZWSPMC, value)) return;
                _SYYYZWSPMC = value;
                SetFieldChanged(CNSYYYZWSPMC);
            }
        }
        private string _SYYYYWMC;
        [Entity("SYYYYWMC", 19, false)]
        public string SYYYYWMC
        {
            get { return _SYYYYWMC; }
            set
            {
                if (!OnPropertyChanged(CNSYYYYWMC, _SYYYYWMC, value)) return;
                _SYYYYWMC = value;
                SetFieldChanged(CNSYYYYWMC);
            }
        }
        private string _SYYYYWSPMC;
        [Entity("SYYYYWSPMC", 20, false)]
        public string SYYYYWSPMC
        {
            get { return _SYYYYWSPMC; }
            set
            {
                if (!OnPropertyChanged(CNSYYYYWSPMC, _SYYYYWSPMC, value)) return;
                _SYYYYWSPMC = value;
                SetFieldChanged(CNSYYYYWSPMC);
            }
        }
        /// <summary>
        /// Positions 21 to 28 are further plain string columns with no checks; the pattern of
        /// field, attribute, guarded setter is unchanged throughout.
        /// </summary>
        private string _BLSJYPZCFL;
        [Entity("BLSJYPZCFL", 21, false)]
        public string BLSJYPZCFL
        {
            get { return _BLSJYPZCFL; }
            set
            {
                if (!OnPropertyChanged(CNBLSJYPZCFL, _BLSJYPZCFL, value)) return;
                _BLSJYPZCFL = value;
                SetFieldChanged(CNBLSJYPZCFL);
            }
        }
        private string _BLSJYPZCJX;
        [Entity("BLSJYPZCJX", 22, false)]
        public string BLSJYPZCJX
        {
            get { return _BLSJYPZCJX; }
            set
            {
                if (!OnPropertyChanged(CNBLSJYPZCJX, _BLSJYPZCJX, value)) return;
                _BLSJYPZCJX = value;
                SetFieldChanged(CNBLSJYPZCJX);
            }
        }
        private string _BLSJYPFLMC;
        [Entity("BLSJYPFLMC", 23, false)]
        public string BLSJYPFLMC
        {
            get { return _BLSJYPFLMC; }
            set
            {
                if (!OnPropertyChanged(CNBLSJYPFLMC, _BLSJYPFLMC, value)) return;
                _BLSJYPFLMC = value;
                SetFieldChanged(CNBLSJYPFLMC);
            }
        }
        private string _BLSJYPFLDM;
        [Entity("BLSJYPFLDM", 24, false)]
        public string BLSJYPFLDM
        {
            get { return _BLSJYPFLDM; }
            set
            {
                if (!OnPropertyChanged(CNBLSJYPFLDM, _BLSJYPFLDM, value)) return;
                _BLSJYPFLDM = value;
                SetFieldChanged(CNBLSJYPFLDM);
            }
        }
        private string _BLSJLCYJFLMC;
        [Entity("BLSJLCYJFLMC", 25, false)]
        public string BLSJLCYJFLMC
        {
            get { return _BLSJLCYJFLMC; }
            set
            {
                if (!OnPropertyChanged(CNBLSJLCYJFLMC, _BLSJLCYJFLMC, value)) return;
                _BLSJLCYJFLMC = value;
                SetFieldChanged(CNBLSJLCYJFLMC);
            }
        }
        private string _BLSJLCYJFLDM;
        [Entity("BLSJLCYJFLDM", 26, false)]
        public string BLSJLCYJFLDM
        {
            get { return _BLSJLCYJFLDM; }
            set
            {
                if (!OnPropertyChanged(CNBLSJLCYJFLDM, _BLSJLCYJFLDM, value)) return;
                _BLSJLCYJFLDM = value;
                SetFieldChanged(CNBLSJLCYJFLDM);
            }
        }
        private string _BLSJLCSYSYZ;
        [Entity("BLSJLCSYSYZ", 27, false)]
        public string BLSJLCSYSYZ
        {
            get { return _BLSJLCSYSYZ; }
            set
            {
                if (!OnPropertyChanged(CNBLSJLCSYSYZ, _BLSJLCSYSYZ, value)) return;
                _BLSJLCSYSYZ = value;
                SetFieldChanged(CNBLSJLCSYSYZ);
            }
        }
        private string _SSZXMPYSX;
        [Entity("SSZXMPYSX", 28, false)]
        public string SSZXMPYSX
        {
            get { return _SSZXMPYSX; }
            set
            {
                if (!OnPropertyChanged(CNSSZXMPYSX, _SSZXMPYSX, value)) return;
                _SSZXMPYSX = value;
                SetFieldChanged(CNSSZXMPYSX);
            }
        }
        /// <summary>
        /// Position 29; string columns here accept null, empty or any length, as no setter in the
        /// class inspects the text.
        /// </summary>
        private string _HBJBJZLBS;
        [Entity("HBJBJZLBS", 29, false)]
        public string HBJBJZLBS
        {
            get { return _HBJBJZLBS; }
            set
            {
                if (!OnPropertyChanged(CNHBJBJZLBS, _HBJBJZLBS, value)) return;
                _HBJBJZLBS = value;
                SetFieldChanged(CNHBJBJZLBS);
            }
        }
        private string _HBJB;
        [Entity("HBJB", 30, false)]
        public string HBJB
        {
            get { return _HBJB; }
            set
            {
                if (!OnPropertyChanged(CNHBJB, _HBJB, value)) return;
                _HBJB = value;
                SetFieldChanged(CNHBJB);
            }
        }
        private string _HBJBZLYW;
        [Entity("HBJBZLYW", 31, false)]
        public string HBJBZLYW
        {
            get { return _HBJBZLYW; }
            set
            {
                if (!OnPropertyChanged(CNHBJBZLYW, _HBJBZLYW, value)) return;
                _HBJBZLYW = value;
                SetFieldChanged(CNHBJBZLYW);
            }
        }
        private string _YFYL;
        [Entity("YFYL", 32, false)]
        public string YFYL
        {
            get { return _YFYL; }
            set
            {
                if (!OnPropertyChanged(CNYFYL, _YFYL, value)) return;
                _YFYL = value;
                SetFieldChanged(CNYFYL);
            }
        }
        private string _SAEYXSYZD;
        [Entity("SAEYXSYZD", 33, false)]
        public string SAEYXSYZD
        {
            get { return _SAEYXSYZD; }
            set
            {
                if (!OnPropertyChanged(CNSAEYXSYZD, _SAEYXSYZD, value)) return;
                _SAEYXSYZD = value;
                SetFieldChanged(CNSAEYXSYZD);
            }
        }
        private string _SAEQKMC;
        [Entity("SAEQKMC", 34, false)]
        public string SAEQKMC
        {
            get { return _SAEQKMC; }
            set
            {
                if (!OnPropertyChanged(CNSAEQKMC, _SAEQKMC, value)) return;
                _SAEQKMC = value;
                SetFieldChanged(CNSAEQKMC);
            }
        }
        private string _SAEQKDM;
        [Entity("SAEQKDM", 35, false)]
        public string SAEQKDM
        {
            get { return _SAEQKDM; }
            set
            {
                if (!OnPropertyChanged(CNSAEQKDM, _SAEQKDM, value)) return;
                _SAEQKDM = value;
                SetFieldChanged(CNSAEQKDM);
            }
        }
        /// <summary>
        /// Positions 36, 37 and 38 are three consecutive DateTime? columns; each is independent,
        /// and nothing here compares one date with another or requires any order between them.
        /// </summary>
        private DateTime? _SWRQSJ;
        [Entity("SWRQSJ", 36, false)]
        public DateTime? SWRQSJ
        {
            get { return _SWRQSJ; }
            set
            {
                if (!OnPropertyChanged(CNSWRQSJ, _SWRQSJ, value)) return;
                _SWRQSJ = value;
                SetFieldChanged(CNSWRQSJ);
            }
        }
        private DateTime? _SAEFSSJ;
        [Entity("SAEFSSJ", 37, false)]
        public DateTime? SAEFSSJ
        {
            get { return _SAEFSSJ; }
            set
            {
                if (!OnPropertyChanged(CNSAEFSSJ, _SAEFSSJ, value)) return;
                _SAEFSSJ = value;
                SetFieldChanged(CNSAEFSSJ);
            }
        }
        private DateTime? _YJSHQSAESJ;
        [Entity("YJSHQSAESJ", 38, false)]
        public DateTime? YJSHQSAESJ
        {
            get { return _YJSHQSAESJ; }
            set
            {
                if (!OnPropertyChanged(CNYJSHQSAESJ, _YJSHQSAESJ, value)) return;
                _YJSHQSAESJ = value;
                SetFieldChanged(CNYJSHQSAESJ);
            }
        }
        /// <summary>
        /// Positions 39 and 40 form a pair of string columns ending in DM and MC; they are set
        /// separately, so one can change while the other keeps its old value.
        /// </summary>
        private string _SYYYCSDM;
        [Entity("SYYYCSDM", 39, false)]
        public string SYYYCSDM
        {
            get { return _SYYYCSDM; }
            set
            {
                if (!OnPropertyChanged(CNSYYYCSDM, _SYYYCSDM, value)) return;
                _SYYYCSDM = value;
                SetFieldChanged(CNSYYYCSDM);
            }
        }
        private string _SYYYCSMC;
        [Entity("SYYYCSMC", 40, false)]
        public string SYYYCSMC
        {
            get { return _SYYYCSMC; }
            set
            {
                if (!OnPropertyChanged(CNSYYYCSMC, _SYYYCSMC, value)) return;
                _SYYYCSMC = value;
                SetFieldChanged(CNSYYYCSMC);
            }
        }
        private string _SAEZG;
        [Entity("SAEZG", 41, false)]
        public string SAEZG
        {
            get { return _SAEZG; }
            set
            {
                if (!OnPropertyChanged(CNSAEZG, _SAEZG, value)) return;
                _SAEZG = value;
                SetFieldChanged(CNSAEZG);
            }
        }
        private string _SAESYYGXMC;
        [Entity("SAESYYGXMC", 42, false)]
        public string SAESYYGXMC
        {
            get { return _SAESYYGXMC; }
            set
            {
                if (!OnPropertyChanged(CNSAESYYGXMC, _SAESYYGXMC, value)) return;
                _SAESYYGXMC = value;
                SetFieldChanged(CNSAESYYGXMC);
            }
        }
        /// <summary>
        /// Positions 42 and 43 are another DM and MC pair, again stored and marked one at a time
        /// through their own constants.
        /// </summary>
        private string _SAESYYGXDM;
        [Entity("SAESYYGXDM", 43, false)]
        public string SAESYYGXDM
        {
            get { return _SAESYYGXDM; }
            set
            {
                if (!OnPropertyChanged(CNSAESYYGXDM, _SAESYYGXDM, value)) return;
                _SAESYYGXDM = value;
                SetFieldChanged(CNSAESYYGXDM);
            }
        }
        private string _SAEGNBDDM;
        [Entity("SAEGNBDDM", 44, false)]
        public string SAEGNBDDM
        {
            get { return _SAEGNBDDM; }
            set
            {
                if (!OnPropertyChanged(CNSAEGNBDDM, _SAEGNBDDM, value)) return;
                _SAEGNBDDM = value;
                SetFieldChanged(CNSAEGNBDDM);
            }
        }
        private string _SAEGWBDDM;
        [Entity("SAEGWBDDM", 45, false)]
        public string SAEGWBDDM
        {
            get { return _SAEGWBDDM; }
            set
            {
                if (!OnPropertyChanged(CNSAEGWBDDM, _SAEGWBDDM, value)) return;
                _SAEGWBDDM = value;
                SetFieldChanged(CNSAEGWBDDM);
            }
        }
        private string _SAEFSCLXXQK;
        [Entity("SAEFSCLXXQK", 46, false)]
        public string SAEFSCLXXQK
        {
            get { return _SAEFSCLXXQK; }
            set
            {
                if (!OnPropertyChanged(CNSAEFSCLXXQK, _SAEFSCLXXQK, value)) return;
                _SAEFSCLXXQK = value;
                SetFieldChanged(CNSAEFSCLXXQK);
            }
        }
        private string _BLSJBGDWMC;
        [Entity("BLSJBGDWMC", 47, false)]
        public string BLSJBGDWMC
        {
            get { return _BLSJBGDWMC; }
            set
            {
                if (!OnPropertyChanged(CNBLSJBGDWMC, _BLSJBGDWMC, value)) return;
                _BLSJBGDWMC = value;
                SetFieldChanged(CNBLSJBGDWMC);
            }
        }
        private string _BLSJBGRQM;
        [Entity("BLSJBGRQM", 48, false)]
        public string BLSJBGRQM
        {
            get { return _BLSJBGRQM; }
            set
            {
                if (!OnPropertyChanged(CNBLSJBGRQM, _BLSJBGRQM, value)) return;
                _BLSJBGRQM = value;
                SetFieldChanged(CNBLSJBGRQM);
            }
        }
        private string _BLSJBGRZY;
        [Entity("BLSJBGRZY", 49, false)]
        public string BLSJBGRZY
        {
            get { return _BLSJBGRZY; }
            set
            {
                if (!OnPropertyChanged(CNBLSJBGRZY, _BLSJBGRZY, value)) return;
                _BLSJBGRZY = value;
                SetFieldChanged(CNBLSJBGRZY);
            }
        }
        /// <summary>
        /// Position 50; same guarded pattern, with CNBGRZWJBDM as the key for both base calls.
        /// </summary>
        private string _BGRZWJBDM;
        [Entity("BGRZWJBDM", 50, false)]
        public string BGRZWJBDM
        {
            get { return _BGRZWJBDM; }
            set
            {
                if (!OnPropertyChanged(CNBGRZWJBDM, _BGRZWJBDM, value)) return;
                _BGRZWJBDM = value;
                SetFieldChanged(CNBGRZWJBDM);
            }
        }
        private string _MJ;
        [Entity("MJ", 51, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }
        private string _XGBZ;
        [Entity("XGBZ", 52, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }
        /// <summary>
        /// YWSCSJ and SJSCSJ, positions 53 and 54, are the last nullable dates; both start null.
        /// </summary>
        private DateTime? _YWSCSJ;
        [Entity("YWSCSJ", 53, false)]
        public DateTime? YWSCSJ
        {
            get { return _YWSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) return;
                _YWSCSJ = value;
                SetFieldChanged(CNYWSCSJ);
            }
        }
        private DateTime? _SJSCSJ;
        [Entity("SJSCSJ", 54, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
        /// <summary>
        /// YLYL1 and YLYL2, positions 55 and 56, are the final string columns and the last ones
        /// whose third attribute argument is false.
        /// </summary>
        private string _YLYL1;
        [Entity("YLYL1", 55, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }
        private string _YLYL2;
        [Entity("YLYL2", 56, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }
        /// <summary>
        /// Non-nullable DateTime, so a fresh instance holds DateTime.MinValue here rather than null
        /// until a value is assigned or loaded.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// Position 57 with the third argument true, matching Newid and PUSH_DATE, the two other
        /// non-nullable properties.
        /// </summary>
        [Entity("PUSH_TIME", 57, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // The guard works the same for a non-nullable value: old and new DateTime go to
                // OnPropertyChanged, and a false result leaves _PUSH_TIME unchanged.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        /// <summary>
        /// Also non-nullable, so DateTime.MinValue is its starting value as well.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Position 58 is the highest in use; a column appended after this one would continue the
        /// sequence at 59 with its own constant, field and guarded setter.
        /// </summary>
        [Entity("PUSH_DATE", 58, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // Last setter in the class; like all others it is the sole place its backing field
                // is written, so every write to PUSH_DATE goes through the base check and mark.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
