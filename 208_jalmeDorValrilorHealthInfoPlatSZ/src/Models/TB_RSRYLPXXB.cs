/*
 * Maps one record of 55 columns onto a class derived from EntityBase. Each column has a public
 * const string holding the column name, a private backing field, and a property whose Entity
 * attribute repeats that name with an ordinal from 0 to 54. Every setter runs the same steps in
 * the same order. It calls OnPropertyChanged with the constant, the old field value and the new
 * value, and returns if that answers false. Otherwise it stores the value and then passes the same
 * constant to SetFieldChanged. Besides int Newid and the two non-nullable DateTime columns at the
 * end, every column is string or DateTime?.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    ///  人社人员流聘信息表
    /// </summary>
    public class TB_RSRYLPXXB : EntityBase
    {
        #region 变量
        /// <summary>
        /// The setter passes column-name constants like this one to OnPropertyChanged and
        /// SetFieldChanged, while the Entity attribute repeats the same text as a separate literal.
        /// Renaming a column means changing both, or the name used on change would no longer match
        /// the name in the attribute.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// Being an int, this field reads 0 on a new instance until a value is assigned.
        /// </summary>
        private int _newid;
        /// <summary>
        /// This is the only member flagged IsPrimaryKey and IsIdentity. Its ordinal 0 starts a
        /// sequence that runs without gaps to 54 at PUSH_DATE, one number per property in
        /// declaration order.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The guard runs while the field still holds the old value. If OnPropertyChanged
                // returns false, the setter returns at once, so the field keeps its previous value
                // and SetFieldChanged is not called for this assignment.
                if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
                // The value is stored before SetFieldChanged is called, so anything that reads the
                // property back during that call gets the new value.
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }
        public const string CNYLJGDM = "YLJGDM";
        private string _YLJGDM;
        /// <summary>
        /// The third Entity argument is false here and on every other string and DateTime?
        /// property. It is true only on Newid, PUSH_TIME and PUSH_DATE, the three properties whose
        /// types cannot hold null.
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                // The setter does no trimming or validation, so null, empty and whitespace strings
                // reach OnPropertyChanged exactly as given.
                if (!OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)) return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
        }
        public const string CNRYBH = "RYBH";
        private string _RYBH;
        /// <summary>
        /// Ordinals match declaration position, counting Newid as 0, so RYBH, the third property,
        /// gets 2. A column added in the middle would leave every later number out of step with its
        /// position unless those numbers were changed too.
        /// </summary>
        [Entity("RYBH", 2, false)]
        public string RYBH
        {
            get { return _RYBH; }
            set
            {
                if (!OnPropertyChanged(CNRYBH, this._RYBH, value)) return;
                _RYBH = value;
                SetFieldChanged(CNRYBH);
            }
        }
        /// <summary>
        /// These constants are public const, so other code can name a column without its own
        /// literal. The C# compiler copies a const value into each assembly that uses it, so a
        /// changed value only reaches those assemblies once they are rebuilt.
        /// </summary>
        public const string CNXM = "XM";
        private string _XM;
        [Entity("XM", 3, false)]
        public string XM
        {
            get { return _XM; }
            set
            {
                if (!OnPropertyChanged(CNXM, this._XM, value)) return;
                _XM = value;
                SetFieldChanged(CNXM);
            }
        }
        public const string CNXBBM = "XBBM";
        private string _XBBM;
        [Entity("XBBM", 4, false)]
        public string XBBM
        {
            get { return _XBBM; }
            set
            {
                if (!OnPropertyChanged(CNXBBM, this._XBBM, value)) return;
                _XBBM = value;
                SetFieldChanged(CNXBBM);
            }
        }
        public const string CNYXZJLB = "YXZJLB";
        private string _YXZJLB;
        [Entity("YXZJLB", 5, false)]
        public string YXZJLB
        {
            get { return _YXZJLB; }
            set
            {
                if (!OnPropertyChanged(CNYXZJLB, this._YXZJLB, value)) return;
                _YXZJLB = value;
                SetFieldChanged(CNYXZJLB);
            }
        }
        public const string CNZJHM = "ZJHM";
        private string _ZJHM;
        [Entity("ZJHM", 6, false)]
        public string ZJHM
        {
            get { return _ZJHM; }
            set
            {
                if (!OnPropertyChanged(CNZJHM, this._ZJHM, value)) return;
                _ZJHM = value;
                SetFieldChanged(CNZJHM);
            }
        }
        public const string CNCSRQ = "CSRQ";
        /// <summary>
        /// As a DateTime?, CSRQ can be cleared to null, unlike PUSH_TIME and PUSH_DATE at the end
        /// of the class.
        /// </summary>
        private DateTime? _CSRQ;
        [Entity("CSRQ", 7, false)]
        public DateTime? CSRQ
        {
            get { return _CSRQ; }
            set
            {
                // For nullable dates, either value passed to OnPropertyChanged may be null.
                // Clearing a date that was set passes the old date and null; setting a first date
                // passes null and the new date.
                if (!OnPropertyChanged(CNCSRQ, this._CSRQ, value)) return;
                _CSRQ = value;
                SetFieldChanged(CNCSRQ);
            }
        }
        public const string CNHYZK = "HYZK";
        private string _HYZK;
        [Entity("HYZK", 8, false)]
        public string HYZK
        {
            get { return _HYZK; }
            set
            {
                if (!OnPropertyChanged(CNHYZK, this._HYZK, value)) return;
                _HYZK = value;
                SetFieldChanged(CNHYZK);
            }
        }
        public const string CNGRSBH = "GRSBH";
        private string _GRSBH;
        [Entity("GRSBH", 9, false)]
        public string GRSBH
        {
            get { return _GRSBH; }
            set
            {
                if (!OnPropertyChanged(CNGRSBH, this._GRSBH, value)) return;
                _GRSBH = value;
                SetFieldChanged(CNGRSBH);
            }
        }
        public const string CNXL = "XL";
        private string _XL;
        /// <summary>
        /// Ordinal 10 follows the count. XL is the eleventh property, after Newid, YLJGDM, RYBH,
        /// XM, XBBM, YXZJLB, ZJHM, CSRQ, HYZK and GRSBH.
        /// </summary>
        [Entity("XL", 10, false)]
        public string XL
        {
            get { return _XL; }
            set
            {
                if (!OnPropertyChanged(CNXL, this._XL, value)) return;
                _XL = value;
                SetFieldChanged(CNXL);
            }
        }
        public const string CNXW = "XW";
        private string _XW;
        [Entity("XW", 11, false)]
        public string XW
        {
            get { return _XW; }
            set
            {
                if (!OnPropertyChanged(CNXW, this._XW, value)) return;
                _XW = value;
                SetFieldChanged(CNXW);
            }
        }
        public const string CNZYJSDJ = "ZYJSDJ";
        private string _ZYJSDJ;
        [Entity("ZYJSDJ", 12, false)]
        public string ZYJSDJ
        {
            get { return _ZYJSDJ; }
            set
            {
                if (!OnPropertyChanged(CNZYJSDJ, this._ZYJSDJ, value)) return;
                _ZYJSDJ = value;
                SetFieldChanged(CNZYJSDJ);
            }
        }
        public const string CNGRJSDJ = "GRJSDJ";
        private string _GRJSDJ;
        [Entity("GRJSDJ", 13, false)]
        public string GRJSDJ
        {
            get { return _GRJSDJ; }
            set
            {
                if (!OnPropertyChanged(CNGRJSDJ, this._GRJSDJ, value)) return;
                _GRJSDJ = value;
                SetFieldChanged(CNGRJSDJ);
            }
        }
        public const string CNZGDW = "ZGDW";
        private string _ZGDW;
        [Entity("ZGDW", 14, false)]
        public string ZGDW
        {
            get { return _ZGDW; }
            set
            {
                if (!OnPropertyChanged(CNZGDW, this._ZGDW, value)) return;
                _ZGDW = value;
                SetFieldChanged(CNZGDW);
            }
        }
        public const string CNGZDW = "GZDW";
        private string _GZDW;
        [Entity("GZDW", 15, false)]
        public string GZDW
        {
            get { return _GZDW; }
            set
            {
                if (!OnPropertyChanged(CNGZDW, this._GZDW, value)) return;
                _GZDW = value;
                SetFieldChanged(CNGZDW);
            }
        }
        public const string CNPYFS = "PYFS";
        private string _PYFS;
        [Entity("PYFS", 16, false)]
        public string PYFS
        {
            get { return _PYFS; }
            set
            {
                // The guard and the later SetFieldChanged call must use the same constant as this
                // property. A block copied from a neighbour with one name left unchanged would
                // guard or report this property under another column.
                if (!OnPropertyChanged(CNPYFS, this._PYFS, value)) return;
                _PYFS = value;
                SetFieldChanged(CNPYFS);
            }
        }
        public const string CNLDHTH = "LDHTH";
        private string _LDHTH;
        [Entity("LDHTH", 17, false)]
        public string LDHTH
        {
            get { return _LDHTH; }
            set
            {
                if (!OnPropertyChanged(CNLDHTH, this._LDHTH, value)) return;
                _LDHTH = value;
                SetFieldChanged(CNLDHTH);
            }
        }
        public const string CNPYQSRQ = "PYQSRQ";
        private DateTime? _PYQSRQ;
        [Entity("PYQSRQ", 18, false)]
        public DateTime? PYQSRQ
        {
            get { return _PYQSRQ; }
            set
            {
                // The guard compares only this property's old and new values, so setting PYQSRQ
                // never touches or checks any other date in the record.
                if (!OnPropertyChanged(CNPYQSRQ, this._PYQSRQ, value)) return;
                _PYQSRQ = value;
                SetFieldChanged(CNPYQSRQ);
            }
        }
        public const string CNSYDWGWJB = "SYDWGWJB";
        private string _SYDWGWJB;
        [Entity("SYDWGWJB", 19, false)]
        public string SYDWGWJB
        {
            get { return _SYDWGWJB; }
            set
            {
                if (!OnPropertyChanged(CNSYDWGWJB, this._SYDWGWJB, value)) return;
                _SYDWGWJB = value;
                SetFieldChanged(CNSYDWGWJB);
            }
        }
        public const string CNGW = "GW";
        private string _GW;
        [Entity("GW", 20, false)]
        public string GW
        {
            get { return _GW; }
            set
            {
                if (!OnPropertyChanged(CNGW, this._GW, value)) return;
                _GW = value;
                SetFieldChanged(CNGW);
            }
        }
        public const string CNJFXS = "JFXS";
        private string _JFXS;
        [Entity("JFXS", 21, false)]
        public string JFXS
        {
            get { return _JFXS; }
            set
            {
                if (!OnPropertyChanged(CNJFXS, this._JFXS, value)) return;
                _JFXS = value;
                SetFieldChanged(CNJFXS);
            }
        }
        public const string CNCJRYXM = "CJRYXM";
        private string _CJRYXM;
        [Entity("CJRYXM", 22, false)]
        public string CJRYXM
        {
            // A getter only returns its field. Reading a property never calls into EntityBase and
            // never causes anything to be passed to SetFieldChanged.
            get { return _CJRYXM; }
            set
            {
                if (!OnPropertyChanged(CNCJRYXM, this._CJRYXM, value)) return;
                _CJRYXM = value;
                SetFieldChanged(CNCJRYXM);
            }
        }
        public const string CNCJRQ = "CJRQ";
        private DateTime? _CJRQ;
        [Entity("CJRQ", 23, false)]
        public DateTime? CJRQ
        {
            get { return _CJRQ; }
            set
            {
                if (!OnPropertyChanged(CNCJRQ, this._CJRQ, value)) return;
                _CJRQ = value;
                SetFieldChanged(CNCJRQ);
            }
        }
        public const string CNGXRYXM = "GXRYXM";
        private string _GXRYXM;
        [Entity("GXRYXM", 24, false)]
        public string GXRYXM
        {
            get { return _GXRYXM; }
            set
            {
                if (!OnPropertyChanged(CNGXRYXM, this._GXRYXM, value)) return;
                _GXRYXM = value;
                SetFieldChanged(CNGXRYXM);
            }
        }
        public const string CNGXRQ = "GXRQ";
        private DateTime? _GXRQ;
        [Entity("GXRQ", 25, false)]
        public DateTime? GXRQ
        {
            get { return _GXRQ; }
            set
            {
                if (!OnPropertyChanged(CNGXRQ, this._GXRQ, value)) return;
                _GXRQ = value;
                SetFieldChanged(CNGXRQ);
            }
        }
        public const string CNZWSX = "ZWSX";
        private string _ZWSX;
        [Entity("ZWSX", 26, false)]
        public string ZWSX
        {
            get { return _ZWSX; }
            set
            {
                if (!OnPropertyChanged(CNZWSX, this._ZWSX, value)) return;
                _ZWSX = value;
                SetFieldChanged(CNZWSX);
            }
        }
        public const string CNMZ = "MZ";
        private string _MZ;
        [Entity("MZ", 27, false)]
        public string MZ
        {
            get { return _MZ; }
            set
            {
                if (!OnPropertyChanged(CNMZ, this._MZ, value)) return;
                _MZ = value;
                SetFieldChanged(CNMZ);
            }
        }
        public const string CNDPLX = "DPLX";
        private string _DPLX;
        [Entity("DPLX", 28, false)]
        public string DPLX
        {
            get { return _DPLX; }
            set
            {
                if (!OnPropertyChanged(CNDPLX, this._DPLX, value)) return;
                _DPLX = value;
                SetFieldChanged(CNDPLX);
            }
        }
        public const string CNRDRQ = "RDRQ";
        private DateTime? _RDRQ;
        [Entity("RDRQ", 29, false)]
        public DateTime? RDRQ
        {
            get { return _RDRQ; }
            set
            {
                // Assigning null to RDRQ when it already holds null still goes through
                // OnPropertyChanged. Whether that counts as a change is decided there, not in this
                // setter.
                if (!OnPropertyChanged(CNRDRQ, this._RDRQ, value)) return;
                _RDRQ = value;
                SetFieldChanged(CNRDRQ);
            }
        }
        public const string CNBYXX = "BYXX";
        private string _BYXX;
        [Entity("BYXX", 30, false)]
        public string BYXX
        {
            get { return _BYXX; }
            set
            {
                if (!OnPropertyChanged(CNBYXX, this._BYXX, value)) return;
                _BYXX = value;
                SetFieldChanged(CNBYXX);
            }
        }
        public const string CNZY = "ZY";
        private string _ZY;
        [Entity("ZY", 31, false)]
        public string ZY
        {
            get { return _ZY; }
            set
            {
                if (!OnPropertyChanged(CNZY, this._ZY, value)) return;
                _ZY = value;
                SetFieldChanged(CNZY);
            }
        }
        public const string CNBYRQ = "BYRQ";
        private DateTime? _BYRQ;
        [Entity("BYRQ", 32, false)]
        public DateTime? BYRQ
        {
            get { return _BYRQ; }
            set
            {
                if (!OnPropertyChanged(CNBYRQ, this._BYRQ, value)) return;
                _BYRQ = value;
                SetFieldChanged(CNBYRQ);
            }
        }
        public const string CNGZKSRQ = "GZKSRQ";
        private DateTime? _GZKSRQ;
        [Entity("GZKSRQ", 33, false)]
        public DateTime? GZKSRQ
        {
            get { return _GZKSRQ; }
            set
            {
                if (!OnPropertyChanged(CNGZKSRQ, this._GZKSRQ, value)) return;
                _GZKSRQ = value;
                SetFieldChanged(CNGZKSRQ);
            }
        }
        public const string CNZW = "ZW";
        private string _ZW;
        [Entity("ZW", 34, false)]
        public string ZW
        {
            get { return _ZW; }
            set
            {
                if (!OnPropertyChanged(CNZW, this._ZW, value)) return;
                _ZW = value;
                SetFieldChanged(CNZW);
            }
        }
        public const string CNZWQSRQ = "ZWQSRQ";
        private DateTime? _ZWQSRQ;
        [Entity("ZWQSRQ", 35, false)]
        public DateTime? ZWQSRQ
        {
            get { return _ZWQSRQ; }
            set
            {
                if (!OnPropertyChanged(CNZWQSRQ, this._ZWQSRQ, value)) return;
                _ZWQSRQ = value;
                SetFieldChanged(CNZWQSRQ);
            }
        }
        public const string CNZWJB = "ZWJB";
        private string _ZWJB;
        [Entity("ZWJB", 36, false)]
        public string ZWJB
        {
            get { return _ZWJB; }
            set
            {
                if (!OnPropertyChanged(CNZWJB, this._ZWJB, value)) return;
                _ZWJB = value;
                SetFieldChanged(CNZWJB);
            }
        }
        public const string CNZJQSRQ = "ZJQSRQ";
        private DateTime? _ZJQSRQ;
        [Entity("ZJQSRQ", 37, false)]
        public DateTime? ZJQSRQ
        {
            get { return _ZJQSRQ; }
            set
            {
                if (!OnPropertyChanged(CNZJQSRQ, this._ZJQSRQ, value)) return;
                _ZJQSRQ = value;
                SetFieldChanged(CNZJQSRQ);
            }
        }
        public const string CNRYSF = "RYSF";
        private string _RYSF;
        [Entity("RYSF", 38, false)]
        public string RYSF
        {
            get { return _RYSF; }
            set
            {
                if (!OnPropertyChanged(CNRYSF, this._RYSF, value)) return;
                _RYSF = value;
                SetFieldChanged(CNRYSF);
            }
        }
        public const string CNJRBDWFS = "JRBDWFS";
        private string _JRBDWFS;
        [Entity("JRBDWFS", 39, false)]
        public string JRBDWFS
        {
            get { return _JRBDWFS; }
            set
            {
                if (!OnPropertyChanged(CNJRBDWFS, this._JRBDWFS, value)) return;
                _JRBDWFS = value;
                SetFieldChanged(CNJRBDWFS);
            }
        }
        public const string CNZBZT = "ZBZT";
        private string _ZBZT;
        [Entity("ZBZT", 40, false)]
        public string ZBZT
        {
            get { return _ZBZT; }
            set
            {
                // The setter accepts any string. Nothing here limits its length or checks it
                // against a code list, so such checks happen outside this class or not at all.
                if (!OnPropertyChanged(CNZBZT, this._ZBZT, value)) return;
                _ZBZT = value;
                SetFieldChanged(CNZBZT);
            }
        }
        public const string CNRBRQ = "RBRQ";
        private DateTime? _RBRQ;
        [Entity("RBRQ", 41, false)]
        public DateTime? RBRQ
        {
            get { return _RBRQ; }
            set
            {
                if (!OnPropertyChanged(CNRBRQ, this._RBRQ, value)) return;
                _RBRQ = value;
                SetFieldChanged(CNRBRQ);
            }
        }
        public const string CNBZLX = "BZLX";
        private string _BZLX;
        [Entity("BZLX", 42, false)]
        public string BZLX
        {
            get { return _BZLX; }
            set
            {
                if (!OnPropertyChanged(CNBZLX, this._BZLX, value)) return;
                _BZLX = value;
                SetFieldChanged(CNBZLX);
            }
        }
        public const string CNLPGZLY = "LPGZLY";
        private string _LPGZLY;
        [Entity("LPGZLY", 43, false)]
        public string LPGZLY
        {
            get { return _LPGZLY; }
            set
            {
                if (!OnPropertyChanged(CNLPGZLY, this._LPGZLY, value)) return;
                _LPGZLY = value;
                SetFieldChanged(CNLPGZLY);
            }
        }
        public const string CNPRZYJSZW = "PRZYJSZW";
        private string _PRZYJSZW;
        [Entity("PRZYJSZW", 44, false)]
        public string PRZYJSZW
        {
            get { return _PRZYJSZW; }
            set
            {
                if (!OnPropertyChanged(CNPRZYJSZW, this._PRZYJSZW, value)) return;
                _PRZYJSZW = value;
                SetFieldChanged(CNPRZYJSZW);
            }
        }
        public const string CNBZ = "BZ";
        private string _BZ;
        [Entity("BZ", 45, false)]
        public string BZ
        {
            get { return _BZ; }
            set
            {
                if (!OnPropertyChanged(CNBZ, this._BZ, value)) return;
                _BZ = value;
                SetFieldChanged(CNBZ);
            }
        }
        public const string CNJG = "JG";
        private string _JG;
        [Entity("JG", 46, false)]
        public string JG
        {
            get { return _JG; }
            set
            {
                if (!OnPropertyChanged(CNJG, this._JG, value)) return;
                _JG = value;
                SetFieldChanged(CNJG);
            }
        }
        public const string CNLPRYCSD = "LPRYCSD";
        private string _LPRYCSD;
        [Entity("LPRYCSD", 47, false)]
        public string LPRYCSD
        {
            get { return _LPRYCSD; }
            set
            {
                if (!OnPropertyChanged(CNLPRYCSD, this._LPRYCSD, value)) return;
                _LPRYCSD = value;
                SetFieldChanged(CNLPRYCSD);
            }
        }
        public const string CNLPRYBYXX = "LPRYBYXX";
        private string _LPRYBYXX;
        [Entity("LPRYBYXX", 48, false)]
        public string LPRYBYXX
        {
            get { return _LPRYBYXX; }
            set
            {
                if (!OnPropertyChanged(CNLPRYBYXX, this._LPRYBYXX, value)) return;
                _LPRYBYXX = value;
                SetFieldChanged(CNLPRYBYXX);
            }
        }
        public const string CNLPHTKSRQ = "LPHTKSRQ";
        private DateTime? _LPHTKSRQ;
        [Entity("LPHTKSRQ", 49, false)]
        public DateTime? LPHTKSRQ
        {
            get { return _LPHTKSRQ; }
            set
            {
                // The LPHTKSRQ and LPHTJSRQ setters are independent, so the relative order of the
                // two dates is not enforced here. Either can be set first, and either can be null
                // while the other holds a value.
                if (!OnPropertyChanged(CNLPHTKSRQ, this._LPHTKSRQ, value)) return;
                _LPHTKSRQ = value;
                SetFieldChanged(CNLPHTKSRQ);
            }
        }
        public const string CNLPHTJSRQ = "LPHTJSRQ";
        private DateTime? _LPHTJSRQ;
        [Entity("LPHTJSRQ", 50, false)]
        public DateTime? LPHTJSRQ
        {
            get { return _LPHTJSRQ; }
            set
            {
                if (!OnPropertyChanged(CNLPHTJSRQ, this._LPHTJSRQ, value)) return;
                _LPHTJSRQ = value;
                SetFieldChanged(CNLPHTJSRQ);
            }
        }
        public const string CNSJSCSJ = "SJSCSJ";
        private DateTime? _SJSCSJ;
        /// <summary>
        /// SJSCSJ also appears in TB_RZDLGLB with the same name and type, but with ordinal 8 there
        /// instead of 51 here, so an ordinal cannot be copied between the two classes.
        /// </summary>
        [Entity("SJSCSJ", 51, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
        public const string CNYL1 = "YL1";
        private string _YL1;
        [Entity("YL1", 52, false)]
        public string YL1
        {
            get { return _YL1; }
            set
            {
                // YL1 is a plain string like the others, with the same guard and change call, and
                // ordinal 52 keeps the sequence unbroken before the two push columns.
                if (!OnPropertyChanged(CNYL1, this._YL1, value)) return;
                _YL1 = value;
                SetFieldChanged(CNYL1);
            }
        }
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// This field is a non-nullable DateTime, so until it is assigned it holds
        /// DateTime.MinValue, not null.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// This is one of the two Entity attributes after Newid whose third argument is true, both
        /// on DateTime properties that cannot be null.
        /// </summary>
        [Entity("PUSH_TIME", 53, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // Since the type is DateTime, OnPropertyChanged here never receives null for
                // either the old or the new value.
                if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        public const string CNPUSH_DATE = "PUSH_DATE";
        private DateTime _PUSH_DATE;
        /// <summary>
        /// With ordinal 54 this is the last of the 55 mapped properties. A new column appended
        /// after it would take 55.
        /// </summary>
        [Entity("PUSH_DATE", 54, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // Nothing here removes the time of day, so PUSH_DATE stores exactly what it is
                // given, including any hours and minutes.
                if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
