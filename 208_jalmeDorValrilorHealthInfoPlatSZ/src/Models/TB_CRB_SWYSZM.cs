/*
 * Maps one database row onto an entity object. Each column has three parts: a private backing
 * field, a public string constant holding the column name, and a public property tagged with an
 * Entity attribute that carries the same name and a zero-based index, from 0 for Newid to 129 for
 * PUSH_DATE. Every setter uses the same sequence. It passes the constant, the old field value and
 * the new value to OnPropertyChanged from EntityBase. If that call returns false, the setter
 * returns at once. Otherwise it stores the value and then calls SetFieldChanged with the same
 * constant. Getters only read the fields, so any shared state beyond the fields lives in whatever
 * EntityBase records through those two calls.
 */
using System;
using System.Data.Common;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// TB_CRB_SWYSZM:实体类
	/// </summary>
	public class TB_CRB_SWYSZM : EntityBase
	{
		#region Model
		/// <summary>主键</summary>
		private int _newid;
		/// <summary>
		/// Each backing field is read only by its own getter and written only by its own setter,
		/// and only after OnPropertyChanged has allowed the write. String fields start as null, so
		/// an object whose properties were never set returns null for each of them. The int field
		/// _newid starts at 0.
		/// </summary>
		private string _YLJGDM;
		private string _BKBH;
		private string _XM;
		private string _ZJLX;
		private string _ZJHM;
		private string _XB;
		/// <summary>
		/// _CSNY is a nullable DateTime, so having no value and having a real date stay distinct.
		/// Passing null to CSNY is an ordinary assignment that goes through the same
		/// OnPropertyChanged check as any date.
		/// </summary>
		private DateTime? _CSNY;
		private string _MZBM;
		private string _MZMC;
		private string _GJDM;
		private string _JYZKBM;
		private string _JYZKMC;
		private string _ZY;
		private string _SFRZ;
		private string _SFYYE;
		private string _HYZK;
		private string _WHCD;
		private string _GZDW;
		private string _GZDWDH;
		private string _LXRXM;
		private string _LXRDH;
		private string _LXRDW;
		private string _LXRDZ;
		private string _LXRYB;
		private string _JHTZBZ;
		/// <summary>
		/// The HJD_ fields and the JZD_ fields form two parallel sets in the same order. Each set
		/// has five _CD/_NM pairs (SHE, SHI, XIA, XNG, VLG), then CUN, MPH, a field ending in Z and
		/// a field ending in YB.
		/// </summary>
		private string _HJD_SHE_CD;
		private string _HJD_SHE_NM;
		private string _HJD_SHI_CD;
		private string _HJD_SHI_NM;
		private string _HJD_XIA_CD;
		private string _HJD_XIA_NM;
		private string _HJD_XNG_CD;
		private string _HJD_XNG_NM;
		private string _HJD_VLG_CD;
		private string _HJD_VLG_NM;
		private string _HJD_CUN;
		private string _HJD_MPH;
		private string _HJDZ;
		private string _HJDYB;
		/// <summary>
		/// Each JZD_ field sits exactly 14 index positions after its HJD_ counterpart. For example,
		/// HJD_SHE_CD is at 26 and JZD_SHE_CD at 40, and HJDYB is at 39 and JZDYB at 53. Inserting
		/// a column into one set without the other breaks that offset.
		/// </summary>
		private string _JZD_SHE_CD;
		private string _JZD_SHE_NM;
		private string _JZD_SHI_CD;
		private string _JZD_SHI_NM;
		private string _JZD_XIA_CD;
		private string _JZD_XIA_NM;
		private string _JZD_XNG_CD;
		private string _JZD_XNG_NM;
		private string _JZD_VLG_CD;
		private string _JZD_VLG_NM;
		private string _JZD_CUN;
		private string _JZD_MPH;
		private string _JZDZ;
		private string _JZDYB;
		private string _SFRZQ;
		/// <summary>
		/// _SWSJ is nullable like the other DateTime? fields, so an unknown value is stored as null
		/// rather than as a sentinel date.
		/// </summary>
		private DateTime? _SWSJ;
		/// <summary>
		/// _SZNL is a nullable int, so an absent value and 0 are different states. The setter
		/// itself applies no range check, and NLDW is a separate string column next to it that this
		/// class never reads when SZNL changes.
		/// </summary>
		private int? _SZNL;
		private string _NLDW;
		/// <summary>
		/// The next sixteen fields repeat one block of four (MC, BM, FBRQ and FBDSWDSC) with the
		/// suffixes A, B, C and D. In each block only the FBRQ field is a nullable DateTime; the
		/// other three are strings.
		/// </summary>
		private string _ZJYYMCA;
		private string _ZJYYBMA;
		private DateTime? _FBRQA;
		private string _FBDSWDSCA;
		private string _ZJYYMCB;
		private string _ZJYYBMB;
		private DateTime? _FBRQB;
		private string _FBDSWDSCB;
		private string _ZJYYMCC;
		private string _ZJYYBMC;
		private DateTime? _FBRQC;
		private string _FBDSWDSCC;
		private string _ZJYYMCD;
		private string _ZJYYBMD;
		private DateTime? _FBRQD;
		private string _FBDSWDSCD;
		/// <summary>
		/// Three QTJBMC/QTQKBM string pairs follow. They are numbered 1 to 3 instead of lettered
		/// like the block above, and they take indices 74 to 79.
		/// </summary>
		private string _QTJBMC1;
		private string _QTQKBM1;
		private string _QTJBMC2;
		private string _QTQKBM2;
		private string _QTJBMC3;
		private string _QTQKBM3;
		private string _JBZGZDYYDM;
		private string _JBDZGZDYYMC;
		private string _ZGJGJBDM;
		private string _ZGJGJBMC;
		private string _SWYYDM;
		private string _SWYYMC;
		private string _ZYH;
		private string _SWDDLBDM;
		private string _SWDDLBMC;
		private string _ZGZDYJLBDM;
		private string _ZGZDYJLBMC;
		private string _SZBSZZTZ;
		private string _SYTD;
		private string _BDCZ_XM;
		private string _BDCZGX;
		private string _BDCZLXDZ;
		private string _BDCZGZDW;
		private string _BDCZLXDH;
		private string _DCZ_XM;
		private DateTime? _DCRQ;
		private string _SBR_XM;
		private string _SBRGX;
		private string _SBRLXDZ;
		private string _SBRGZDW;
		private string _SBRLXDH;
		private string _TDZ_XM;
		private DateTime? _TDRQ;
		private string _SWQRZ;
		private string _SWQRDW;
		private DateTime? _SWQRRQ;
		private string _SWQRYJ;
		private string _STJYJL;
		private string _GBSYDM;
		private string _BGYSGH;
		private string _BGZXM;
		private DateTime? _BGRQ;
		private DateTime? _TJRQ;
		private string _LRYS_GH;
		private string _LRYS_XM;
		private string _LRDWDM;
		private string _LRKSDM;
		private string _LRKSMC;
		private string _XGBZ;
		private string _MJ;
		private DateTime? _YWSCSJ;
		private DateTime? _SJSCSJ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// _PUSH_TIME and _PUSH_DATE are plain DateTime, not nullable. Until a setter stores a
		/// value they hold default(DateTime), which is 0001-01-01 00:00:00, and the getters return
		/// that date instead of a missing value.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

		/// <summary>
		/// Every setter passes its constant to OnPropertyChanged and SetFieldChanged, so EntityBase
		/// always receives the same key for a given column. Each constant's text matches the name
		/// in its property's Entity attribute. The attribute repeats the literal instead of using
		/// the constant, so renaming a column means editing both. As public const fields, these
		/// values are compiled into any assembly that reads them, so changing one requires
		/// rebuilding those callers.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNYLJGDM = "YLJGDM";
		public const string CNBKBH = "BKBH";
		public const string CNXM = "XM";
		public const string CNZJLX = "ZJLX";
		public const string CNZJHM = "ZJHM";
		public const string CNXB = "XB";
		public const string CNCSNY = "CSNY";
		public const string CNMZBM = "MZBM";
		public const string CNMZMC = "MZMC";
		public const string CNGJDM = "GJDM";
		public const string CNJYZKBM = "JYZKBM";
		public const string CNJYZKMC = "JYZKMC";
		public const string CNZY = "ZY";
		public const string CNSFRZ = "SFRZ";
		public const string CNSFYYE = "SFYYE";
		public const string CNHYZK = "HYZK";
		public const string CNWHCD = "WHCD";
		public const string CNGZDW = "GZDW";
		public const string CNGZDWDH = "GZDWDH";
		public const string CNLXRXM = "LXRXM";
		public const string CNLXRDH = "LXRDH";
		public const string CNLXRDW = "LXRDW";
		public const string CNLXRDZ = "LXRDZ";
		public const string CNLXRYB = "LXRYB";
		public const string CNJHTZBZ = "JHTZBZ";
		public const string CNHJD_SHE_CD = "HJD_SHE_CD";
		public const string CNHJD_SHE_NM = "HJD_SHE_NM";
		public const string CNHJD_SHI_CD = "HJD_SHI_CD";
		public const string CNHJD_SHI_NM = "HJD_SHI_NM";
		public const string CNHJD_XIA_CD = "HJD_XIA_CD";
		public const string CNHJD_XIA_NM = "HJD_XIA_NM";
		public const string CNHJD_XNG_CD = "HJD_XNG_CD";
		public const string CNHJD_XNG_NM = "HJD_XNG_NM";
		public const string CNHJD_VLG_CD = "HJD_VLG_CD";
		public const string CNHJD_VLG_NM = "HJD_VLG_NM";
		public const string CNHJD_CUN = "HJD_CUN";
		public const string CNHJD_MPH = "HJD_MPH";
		public const string CNHJDZ = "HJDZ";
		public const string CNHJDYB = "HJDYB";
		public const string CNJZD_SHE_CD = "JZD_SHE_CD";
		public const string CNJZD_SHE_NM = "JZD_SHE_NM";
		public const string CNJZD_SHI_CD = "JZD_SHI_CD";
		public const string CNJZD_SHI_NM = "JZD_SHI_NM";
		public const string CNJZD_XIA_CD = "JZD_XIA_CD";
		public const string CNJZD_XIA_NM = "JZD_XIA_NM";
		public const string CNJZD_XNG_CD = "JZD_XNG_CD";
		public const string CNJZD_XNG_NM = "JZD_XNG_NM";
		public const string CNJZD_VLG_CD = "JZD_VLG_CD";
		public const string CNJZD_VLG_NM = "JZD_VLG_NM";
		public const string CNJZD_CUN = "JZD_CUN";
		public const string CNJZD_MPH = "JZD_MPH";
		public const string CNJZDZ = "JZDZ";
		public const string CNJZDYB = "JZDYB";
		public const string CNSFRZQ = "SFRZQ";
		public const string CNSWSJ = "SWSJ";
		public const string CNSZNL = "SZNL";
		public const string CNNLDW = "NLDW";
		public const string CNZJYYMCA = "ZJYYMCA";
		public const string CNZJYYBMA = "ZJYYBMA";
		public const string CNFBRQA = "FBRQA";
		public const string CNFBDSWDSCA = "FBDSWDSCA";
		public const string CNZJYYMCB = "ZJYYMCB";
		public const string CNZJYYBMB = "ZJYYBMB";
		public const string CNFBRQB = "FBRQB";
		public const string CNFBDSWDSCB = "FBDSWDSCB";
		public const string CNZJYYMCC = "ZJYYMCC";
		public const string CNZJYYBMC = "ZJYYBMC";
		public const string CNFBRQC = "FBRQC";
		public const string CNFBDSWDSCC = "FBDSWDSCC";
		public const string CNZJYYMCD = "ZJYYMCD";
		public const string CNZJYYBMD = "ZJYYBMD";
		public const string CNFBRQD = "FBRQD";
		public const string CNFBDSWDSCD = "FBDSWDSCD";
		public const string CNQTJBMC1 = "QTJBMC1";
		public const string CNQTQKBM1 = "QTQKBM1";
		public const string CNQTJBMC2 = "QTJBMC2";
		public const string CNQTQKBM2 = "QTQKBM2";
		public const string CNQTJBMC3 = "QTJBMC3";
		public const string CNQTQKBM3 = "QTQKBM3";
		public const string CNJBZGZDYYDM = "JBZGZDYYDM";
		public const string CNJBDZGZDYYMC = "JBDZGZDYYMC";
		public const string CNZGJGJBDM = "ZGJGJBDM";
		public const string CNZGJGJBMC = "ZGJGJBMC";
		public const string CNSWYYDM = "SWYYDM";
		public const string CNSWYYMC = "SWYYMC";
		public const string CNZYH = "ZYH";
		public const string CNSWDDLBDM = "SWDDLBDM";
		public const string CNSWDDLBMC = "SWDDLBMC";
		public const string CNZGZDYJLBDM = "ZGZDYJLBDM";
		public const string CNZGZDYJLBMC = "ZGZDYJLBMC";
		public const string CNSZBSZZTZ = "SZBSZZTZ";
		public const string CNSYTD = "SYTD";
		public const string CNBDCZ_XM = "BDCZ_XM";
		public const string CNBDCZGX = "BDCZGX";
		public const string CNBDCZLXDZ = "BDCZLXDZ";
		public const string CNBDCZGZDW = "BDCZGZDW";
		public const string CNBDCZLXDH = "BDCZLXDH";
		public const string CNDCZ_XM = "DCZ_XM";
		public const string CNDCRQ = "DCRQ";
		public const string CNSBR_XM = "SBR_XM";
		public const string CNSBRGX = "SBRGX";
		public const string CNSBRLXDZ = "SBRLXDZ";
		public const string CNSBRGZDW = "SBRGZDW";
		public const string CNSBRLXDH = "SBRLXDH";
		public const string CNTDZ_XM = "TDZ_XM";
		public const string CNTDRQ = "TDRQ";
		public const string CNSWQRZ = "SWQRZ";
		public const string CNSWQRDW = "SWQRDW";
		public const string CNSWQRRQ = "SWQRRQ";
		public const string CNSWQRYJ = "SWQRYJ";
		public const string CNSTJYJL = "STJYJL";
		public const string CNGBSYDM = "GBSYDM";
		public const string CNBGYSGH = "BGYSGH";
		public const string CNBGZXM = "BGZXM";
		public const string CNBGRQ = "BGRQ";
		public const string CNTJRQ = "TJRQ";
		public const string CNLRYS_GH = "LRYS_GH";
		public const string CNLRYS_XM = "LRYS_XM";
		public const string CNLRDWDM = "LRDWDM";
		public const string CNLRKSDM = "LRKSDM";
		public const string CNLRKSMC = "LRKSMC";
		public const string CNXGBZ = "XGBZ";
		public const string CNMJ = "MJ";
		public const string CNYWSCSJ = "YWSCSJ";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNYLYL1 = "YLYL1";
		public const string CNYLYL2 = "YLYL2";
		/// <summary>
		/// CNPUSH_TIME and CNPUSH_DATE are the last two keys and correspond to attribute indices
		/// 128 and 129.
		/// </summary>
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";

		/// <summary>
		/// 字段:主键 选项:
		/// </summary>
		[Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true) ]
		public int Newid
		{
			// Newid is the only column whose attribute sets IsPrimaryKey and IsIdentity. Its
			// setter still runs the same OnPropertyChanged check as every other column. Any
			// assignment to it, whenever it happens, gets the same check and change mark as an
			// ordinary column.
			set
			{
				// This is the template every setter follows: call OnPropertyChanged while the old
				// value is still in the field, store only on true, then mark. Passing _newid
				// before the assignment is what hands the base class both values. If the store
				// came first, both arguments would be the new value. For example, with _newid at 0
				// and value 5, the call receives "Newid", 0 and 5.
				if (!OnPropertyChanged(CNNewid, _newid, value)) return;
				_newid = value;
				// SetFieldChanged runs only after the store. When OnPropertyChanged returns false,
				// this setter neither writes _newid nor marks CNNewid.
				SetFieldChanged(CNNewid);
			}
			// Getters return the backing field directly, with no conversion or loading. Reading a
			// property therefore never calls OnPropertyChanged or SetFieldChanged.
			get { return _newid; }
		}
		/// <summary>
		/// YLJGDM, at index 1, is the first ordinary column. Its third attribute argument is false,
		/// as it is for every column through YLYL2. Only Newid, PUSH_TIME and PUSH_DATE pass true.
		/// </summary>
		[Entity("YLJGDM", 1, false) ]
		public string YLJGDM
		{
			set
			{
				if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
				_YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
			}
			get { return _YLJGDM; }
		}
		[Entity("BKBH", 2, false) ]
		public string BKBH
		{
			set
			{
				if (!OnPropertyChanged(CNBKBH, _BKBH, value)) return;
				_BKBH = value;
				SetFieldChanged(CNBKBH);
			}
			get { return _BKBH; }
		}
		/// <summary>
		/// XM is a string, so null and an empty string are two different values handed to
		/// OnPropertyChanged. The setter neither trims nor normalises either one before storing it.
		/// </summary>
		[Entity("XM", 3, false) ]
		public string XM
		{
			set
			{
				if (!OnPropertyChanged(CNXM, _XM, value)) return;
				_XM = value;
				SetFieldChanged(CNXM);
			}
			get { return _XM; }
		}
		[Entity("ZJLX", 4, false) ]
		public string ZJLX
		{
			set
			{
				if (!OnPropertyChanged(CNZJLX, _ZJLX, value)) return;
				_ZJLX = value;
				SetFieldChanged(CNZJLX);
			}
			get { return _ZJLX; }
		}
		[Entity("ZJHM", 5, false) ]
		public string ZJHM
		{
			set
			{
				if (!OnPropertyChanged(CNZJHM, _ZJHM, value)) return;
				_ZJHM = value;
				SetFieldChanged(CNZJHM);
			}
			get { return _ZJHM; }
		}
		[Entity("XB", 6, false) ]
		public string XB
		{
			set
			{
				if (!OnPropertyChanged(CNXB, _XB, value)) return;
				_XB = value;
				SetFieldChanged(CNXB);
			}
			get { return _XB; }
		}
		/// <summary>
		/// CSNY, at index 7, is the first nullable DateTime property. Its old and new values go to
		/// OnPropertyChanged as DateTime?, so moving from a date to null is checked and marked
		/// through the same path as moving between two dates.
		/// </summary>
		[Entity("CSNY", 7, false) ]
		public DateTime? CSNY
		{
			set
			{
				if (!OnPropertyChanged(CNCSNY, _CSNY, value)) return;
				_CSNY = value;
				SetFieldChanged(CNCSNY);
			}
			get { return _CSNY; }
		}
		/// <summary>
		/// MZBM and MZMC (indices 8 and 9) and JYZKBM and JYZKMC (11 and 12) are pairs that share a
		/// stem. Each setter touches only its own field, so keeping a pair consistent is left to
		/// whoever assigns them.
		/// </summary>
		[Entity("MZBM", 8, false) ]
		public string MZBM
		{
			set
			{
				if (!OnPropertyChanged(CNMZBM, _MZBM, value)) return;
				_MZBM = value;
				SetFieldChanged(CNMZBM);
			}
			get { return _MZBM; }
		}
		[Entity("MZMC", 9, false) ]
		public string MZMC
		{
			set
			{
				if (!OnPropertyChanged(CNMZMC, _MZMC, value)) return;
				_MZMC = value;
				SetFieldChanged(CNMZMC);
			}
			get { return _MZMC; }
		}
		[Entity("GJDM", 10, false) ]
		public string GJDM
		{
			set
			{
				if (!OnPropertyChanged(CNGJDM, _GJDM, value)) return;
				_GJDM = value;
				SetFieldChanged(CNGJDM);
			}
			get { return _GJDM; }
		}
		[Entity("JYZKBM", 11, false) ]
		public string JYZKBM
		{
			set
			{
				if (!OnPropertyChanged(CNJYZKBM, _JYZKBM, value)) return;
				_JYZKBM = value;
				SetFieldChanged(CNJYZKBM);
			}
			get { return _JYZKBM; }
		}
		[Entity("JYZKMC", 12, false) ]
		public string JYZKMC
		{
			set
			{
				if (!OnPropertyChanged(CNJYZKMC, _JYZKMC, value)) return;
				_JYZKMC = value;
				SetFieldChanged(CNJYZKMC);
			}
			get { return _JYZKMC; }
		}
		[Entity("ZY", 13, false) ]
		public string ZY
		{
			set
			{
				if (!OnPropertyChanged(CNZY, _ZY, value)) return;
				_ZY = value;
				SetFieldChanged(CNZY);
			}
			get { return _ZY; }
		}
		/// <summary>
		/// SFRZ (index 14) and SFRZQ (index 54) are separate columns with separate constants and
		/// fields. Setting one has no effect on the other.
		/// </summary>
		[Entity("SFRZ", 14, false) ]
		public string SFRZ
		{
			set
			{
				if (!OnPropertyChanged(CNSFRZ, _SFRZ, value)) return;
				_SFRZ = value;
				SetFieldChanged(CNSFRZ);
			}
			get { return _SFRZ; }
		}
		[Entity("SFYYE", 15, false) ]
		public string SFYYE
		{
			set
			{
				if (!OnPropertyChanged(CNSFYYE, _SFYYE, value)) return;
				_SFYYE = value;
				SetFieldChanged(CNSFYYE);
			}
			get { return _SFYYE; }
		}
		[Entity("HYZK", 16, false) ]
		public string HYZK
		{
			set
			{
				if (!OnPropertyChanged(CNHYZK, _HYZK, value)) return;
				_HYZK = value;
				SetFieldChanged(CNHYZK);
			}
			get { return _HYZK; }
		}
		[Entity("WHCD", 17, false) ]
		public string WHCD
		{
			set
			{
				if (!OnPropertyChanged(CNWHCD, _WHCD, value)) return;
				_WHCD = value;
				SetFieldChanged(CNWHCD);
			}
			get { return _WHCD; }
		}
		[Entity("GZDW", 18, false) ]
		public string GZDW
		{
			set
			{
				if (!OnPropertyChanged(CNGZDW, _GZDW, value)) return;
				_GZDW = value;
				SetFieldChanged(CNGZDW);
			}
			get { return _GZDW; }
		}
		[Entity("GZDWDH", 19, false) ]
		public string GZDWDH
		{
			set
			{
				if (!OnPropertyChanged(CNGZDWDH, _GZDWDH, value)) return;
				_GZDWDH = value;
				SetFieldChanged(CNGZDWDH);
			}
			get { return _GZDWDH; }
		}
		/// <summary>
		/// The five LXR columns take indices 20 to 24. Each setter works on its own field alone, so
		/// none of them checks or updates the other four.
		/// </summary>
		[Entity("LXRXM", 20, false) ]
		public string LXRXM
		{
			set
			{
				if (!OnPropertyChanged(CNLXRXM, _LXRXM, value)) return;
				_LXRXM = value;
				SetFieldChanged(CNLXRXM);
			}
			get { return _LXRXM; }
		}
		[Entity("LXRDH", 21, false) ]
		public string LXRDH
		{
			set
			{
				if (!OnPropertyChanged(CNLXRDH, _LXRDH, value)) return;
				_LXRDH = value;
				SetFieldChanged(CNLXRDH);
			}
			get { return _LXRDH; }
		}
		[Entity("LXRDW", 22, false) ]
		public string LXRDW
		{
			set
			{
				if (!OnPropertyChanged(CNLXRDW, _LXRDW, value)) return;
				_LXRDW = value;
				SetFieldChanged(CNLXRDW);
			}
			get { return _LXRDW; }
		}
		[Entity("LXRDZ", 23, false) ]
		public string LXRDZ
		{
			set
			{
				if (!OnPropertyChanged(CNLXRDZ, _LXRDZ, value)) return;
				_LXRDZ = value;
				SetFieldChanged(CNLXRDZ);
			}
			get { return _LXRDZ; }
		}
		[Entity("LXRYB", 24, false) ]
		public string LXRYB
		{
			set
			{
				if (!OnPropertyChanged(CNLXRYB, _LXRYB, value)) return;
				_LXRYB = value;
				SetFieldChanged(CNLXRYB);
			}
			get { return _LXRYB; }
		}
		/// <summary>
		/// JHTZBZ, at index 25, is the last column before the HJD_ set begins at index 26.
		/// </summary>
		[Entity("JHTZBZ", 25, false) ]
		public string JHTZBZ
		{
			set
			{
				if (!OnPropertyChanged(CNJHTZBZ, _JHTZBZ, value)) return;
				_JHTZBZ = value;
				SetFieldChanged(CNJHTZBZ);
			}
			get { return _JHTZBZ; }
		}
		/// <summary>
		/// Within the HJD_ set, each _CD property is followed directly by its _NM property at the
		/// next index. For example, HJD_SHE_CD is at 26 and HJD_SHE_NM at 27, and the pattern
		/// continues to HJD_VLG_NM at 35.
		/// </summary>
		[Entity("HJD_SHE_CD", 26, false) ]
		public string HJD_SHE_CD
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_SHE_CD, _HJD_SHE_CD, value)) return;
				_HJD_SHE_CD = value;
				SetFieldChanged(CNHJD_SHE_CD);
			}
			get { return _HJD_SHE_CD; }
		}
		[Entity("HJD_SHE_NM", 27, false) ]
		public string HJD_SHE_NM
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_SHE_NM, _HJD_SHE_NM, value)) return;
				_HJD_SHE_NM = value;
				SetFieldChanged(CNHJD_SHE_NM);
			}
			get { return _HJD_SHE_NM; }
		}
		[Entity("HJD_SHI_CD", 28, false) ]
		public string HJD_SHI_CD
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_SHI_CD, _HJD_SHI_CD, value)) return;
				_HJD_SHI_CD = value;
				SetFieldChanged(CNHJD_SHI_CD);
			}
			get { return _HJD_SHI_CD; }
		}
		[Entity("HJD_SHI_NM", 29, false) ]
		public string HJD_SHI_NM
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_SHI_NM, _HJD_SHI_NM, value)) return;
				_HJD_SHI_NM = value;
				SetFieldChanged(CNHJD_SHI_NM);
			}
			get { return _HJD_SHI_NM; }
		}
		[Entity("HJD_XIA_CD", 30, false) ]
		public string HJD_XIA_CD
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_XIA_CD, _HJD_XIA_CD, value)) return;
				_HJD_XIA_CD = value;
				SetFieldChanged(CNHJD_XIA_CD);
			}
			get { return _HJD_XIA_CD; }
		}
		[Entity("HJD_XIA_NM", 31, false) ]
		public string HJD_XIA_NM
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_XIA_NM, _HJD_XIA_NM, value)) return;
				_HJD_XIA_NM = value;
				SetFieldChanged(CNHJD_XIA_NM);
			}
			get { return _HJD_XIA_NM; }
		}
		[Entity("HJD_XNG_CD", 32, false) ]
		public string HJD_XNG_CD
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_XNG_CD, _HJD_XNG_CD, value)) return;
				_HJD_XNG_CD = value;
				SetFieldChanged(CNHJD_XNG_CD);
			}
			get { return _HJD_XNG_CD; }
		}
		[Entity("HJD_XNG_NM", 33, false) ]
		public string HJD_XNG_NM
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_XNG_NM, _HJD_XNG_NM, value)) return;
				_HJD_XNG_NM = value;
				SetFieldChanged(CNHJD_XNG_NM);
			}
			get { return _HJD_XNG_NM; }
		}
		[Entity("HJD_VLG_CD", 34, false) ]
		public string HJD_VLG_CD
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_VLG_CD, _HJD_VLG_CD, value)) return;
				_HJD_VLG_CD = value;
				SetFieldChanged(CNHJD_VLG_CD);
			}
			get { return _HJD_VLG_CD; }
		}
		[Entity("HJD_VLG_NM", 35, false) ]
		public string HJD_VLG_NM
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_VLG_NM, _HJD_VLG_NM, value)) return;
				_HJD_VLG_NM = value;
				SetFieldChanged(CNHJD_VLG_NM);
			}
			get { return _HJD_VLG_NM; }
		}
		[Entity("HJD_CUN", 36, false) ]
		public string HJD_CUN
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_CUN, _HJD_CUN, value)) return;
				_HJD_CUN = value;
				SetFieldChanged(CNHJD_CUN);
			}
			get { return _HJD_CUN; }
		}
		[Entity("HJD_MPH", 37, false) ]
		public string HJD_MPH
		{
			set
			{
				if (!OnPropertyChanged(CNHJD_MPH, _HJD_MPH, value)) return;
				_HJD_MPH = value;
				SetFieldChanged(CNHJD_MPH);
			}
			get { return _HJD_MPH; }
		}
		/// <summary>
		/// HJDZ is a stored column of its own. Nothing in this class builds it from the HJD_ parts
		/// above or splits it back into them, so the whole and its parts can disagree unless the
		/// caller sets both.
		/// </summary>
		[Entity("HJDZ", 38, false) ]
		public string HJDZ
		{
			set
			{
				if (!OnPropertyChanged(CNHJDZ, _HJDZ, value)) return;
				_HJDZ = value;
				SetFieldChanged(CNHJDZ);
			}
			get { return _HJDZ; }
		}
		[Entity("HJDYB", 39, false) ]
		public string HJDYB
		{
			set
			{
				if (!OnPropertyChanged(CNHJDYB, _HJDYB, value)) return;
				_HJDYB = value;
				SetFieldChanged(CNHJDYB);
			}
			get { return _HJDYB; }
		}
		/// <summary>
		/// JZD_SHE_CD opens the second set at index 40. It keeps the same _CD/_NM ordering as the
		/// HJD_ set, ending with JZD_VLG_NM at 49.
		/// </summary>
		[Entity("JZD_SHE_CD", 40, false) ]
		public string JZD_SHE_CD
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_SHE_CD, _JZD_SHE_CD, value)) return;
				_JZD_SHE_CD = value;
				SetFieldChanged(CNJZD_SHE_CD);
			}
			get { return _JZD_SHE_CD; }
		}
		[Entity("JZD_SHE_NM", 41, false) ]
		public string JZD_SHE_NM
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_SHE_NM, _JZD_SHE_NM, value)) return;
				_JZD_SHE_NM = value;
				SetFieldChanged(CNJZD_SHE_NM);
			}
			get { return _JZD_SHE_NM; }
		}
		[Entity("JZD_SHI_CD", 42, false) ]
		public string JZD_SHI_CD
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_SHI_CD, _JZD_SHI_CD, value)) return;
				_JZD_SHI_CD = value;
				SetFieldChanged(CNJZD_SHI_CD);
			}
			get { return _JZD_SHI_CD; }
		}
		[Entity("JZD_SHI_NM", 43, false) ]
		public string JZD_SHI_NM
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_SHI_NM, _JZD_SHI_NM, value)) return;
				_JZD_SHI_NM = value;
				SetFieldChanged(CNJZD_SHI_NM);
			}
			get { return _JZD_SHI_NM; }
		}
		[Entity("JZD_XIA_CD", 44, false) ]
		public string JZD_XIA_CD
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_XIA_CD, _JZD_XIA_CD, value)) return;
				_JZD_XIA_CD = value;
				SetFieldChanged(CNJZD_XIA_CD);
			}
			get { return _JZD_XIA_CD; }
		}
		[Entity("JZD_XIA_NM", 45, false) ]
		public string JZD_XIA_NM
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_XIA_NM, _JZD_XIA_NM, value)) return;
				_JZD_XIA_NM = value;
				SetFieldChanged(CNJZD_XIA_NM);
			}
			get { return _JZD_XIA_NM; }
		}
		[Entity("JZD_XNG_CD", 46, false) ]
		public string JZD_XNG_CD
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_XNG_CD, _JZD_XNG_CD, value)) return;
				_JZD_XNG_CD = value;
				SetFieldChanged(CNJZD_XNG_CD);
			}
			get { return _JZD_XNG_CD; }
		}
		[Entity("JZD_XNG_NM", 47, false) ]
		public string JZD_XNG_NM
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_XNG_NM, _JZD_XNG_NM, value)) return;
				_JZD_XNG_NM = value;
				SetFieldChanged(CNJZD_XNG_NM);
			}
			get { return _JZD_XNG_NM; }
		}
		[Entity("JZD_VLG_CD", 48, false) ]
		public string JZD_VLG_CD
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_VLG_CD, _JZD_VLG_CD, value)) return;
				_JZD_VLG_CD = value;
				SetFieldChanged(CNJZD_VLG_CD);
			}
			get { return _JZD_VLG_CD; }
		}
		[Entity("JZD_VLG_NM", 49, false) ]
		public string JZD_VLG_NM
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_VLG_NM, _JZD_VLG_NM, value)) return;
				_JZD_VLG_NM = value;
				SetFieldChanged(CNJZD_VLG_NM);
			}
			get { return _JZD_VLG_NM; }
		}
		[Entity("JZD_CUN", 50, false) ]
		public string JZD_CUN
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_CUN, _JZD_CUN, value)) return;
				_JZD_CUN = value;
				SetFieldChanged(CNJZD_CUN);
			}
			get { return _JZD_CUN; }
		}
		[Entity("JZD_MPH", 51, false) ]
		public string JZD_MPH
		{
			set
			{
				if (!OnPropertyChanged(CNJZD_MPH, _JZD_MPH, value)) return;
				_JZD_MPH = value;
				SetFieldChanged(CNJZD_MPH);
			}
			get { return _JZD_MPH; }
		}
		/// <summary>
		/// JZDZ, like HJDZ, is independent of its own set's parts. Assigning JZD_ parts leaves JZDZ
		/// unchanged.
		/// </summary>
		[Entity("JZDZ", 52, false) ]
		public string JZDZ
		{
			set
			{
				if (!OnPropertyChanged(CNJZDZ, _JZDZ, value)) return;
				_JZDZ = value;
				SetFieldChanged(CNJZDZ);
			}
			get { return _JZDZ; }
		}
		[Entity("JZDYB", 53, false) ]
		public string JZDYB
		{
			set
			{
				if (!OnPropertyChanged(CNJZDYB, _JZDYB, value)) return;
				_JZDYB = value;
				SetFieldChanged(CNJZDYB);
			}
			get { return _JZDYB; }
		}
		[Entity("SFRZQ", 54, false) ]
		public string SFRZQ
		{
			set
			{
				if (!OnPropertyChanged(CNSFRZQ, _SFRZQ, value)) return;
				_SFRZQ = value;
				SetFieldChanged(CNSFRZQ);
			}
			get { return _SFRZQ; }
		}
		/// <summary>
		/// SWSJ, at index 55, stores whatever DateTime? it is given, including any time-of-day
		/// part. The setter does not round or truncate it.
		/// </summary>
		[Entity("SWSJ", 55, false) ]
		public DateTime? SWSJ
		{
			set
			{
				if (!OnPropertyChanged(CNSWSJ, _SWSJ, value)) return;
				_SWSJ = value;
				SetFieldChanged(CNSWSJ);
			}
			get { return _SWSJ; }
		}
		/// <summary>
		/// Changing SZNL from null to 0 passes null and 0 to OnPropertyChanged as two distinct
		/// values. This setter does not treat them as equal.
		/// </summary>
		[Entity("SZNL", 56, false) ]
		public int? SZNL
		{
			set
			{
				if (!OnPropertyChanged(CNSZNL, _SZNL, value)) return;
				_SZNL = value;
				SetFieldChanged(CNSZNL);
			}
			get { return _SZNL; }
		}
		[Entity("NLDW", 57, false) ]
		public string NLDW
		{
			set
			{
				if (!OnPropertyChanged(CNNLDW, _NLDW, value)) return;
				_NLDW = value;
				SetFieldChanged(CNNLDW);
			}
			get { return _NLDW; }
		}
		/// <summary>
		/// The lettered blocks start four indices apart: A at 58, B at 62, C at 66 and D at 70. Any
		/// member's index is 58 + 4 × block + position. For example, FBRQC is block 2, position 2,
		/// giving 58 + 8 + 2 = 68.
		/// </summary>
		[Entity("ZJYYMCA", 58, false) ]
		public string ZJYYMCA
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYMCA, _ZJYYMCA, value)) return;
				_ZJYYMCA = value;
				SetFieldChanged(CNZJYYMCA);
			}
			get { return _ZJYYMCA; }
		}
		[Entity("ZJYYBMA", 59, false) ]
		public string ZJYYBMA
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYBMA, _ZJYYBMA, value)) return;
				_ZJYYBMA = value;
				SetFieldChanged(CNZJYYBMA);
			}
			get { return _ZJYYBMA; }
		}
		/// <summary>
		/// FBRQA is the nullable DateTime member of block A. The other three members of the block
		/// are strings, so only this one can hold a date.
		/// </summary>
		[Entity("FBRQA", 60, false) ]
		public DateTime? FBRQA
		{
			set
			{
				if (!OnPropertyChanged(CNFBRQA, _FBRQA, value)) return;
				_FBRQA = value;
				SetFieldChanged(CNFBRQA);
			}
			get { return _FBRQA; }
		}
		[Entity("FBDSWDSCA", 61, false) ]
		public string FBDSWDSCA
		{
			set
			{
				if (!OnPropertyChanged(CNFBDSWDSCA, _FBDSWDSCA, value)) return;
				_FBDSWDSCA = value;
				SetFieldChanged(CNFBDSWDSCA);
			}
			get { return _FBDSWDSCA; }
		}
		[Entity("ZJYYMCB", 62, false) ]
		public string ZJYYMCB
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYMCB, _ZJYYMCB, value)) return;
				_ZJYYMCB = value;
				SetFieldChanged(CNZJYYMCB);
			}
			get { return _ZJYYMCB; }
		}
		[Entity("ZJYYBMB", 63, false) ]
		public string ZJYYBMB
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYBMB, _ZJYYBMB, value)) return;
				_ZJYYBMB = value;
				SetFieldChanged(CNZJYYBMB);
			}
			get { return _ZJYYBMB; }
		}
		[Entity("FBRQB", 64, false) ]
		public DateTime? FBRQB
		{
			set
			{
				if (!OnPropertyChanged(CNFBRQB, _FBRQB, value)) return;
				_FBRQB = value;
				SetFieldChanged(CNFBRQB);
			}
			get { return _FBRQB; }
		}
		[Entity("FBDSWDSCB", 65, false) ]
		public string FBDSWDSCB
		{
			set
			{
				if (!OnPropertyChanged(CNFBDSWDSCB, _FBDSWDSCB, value)) return;
				_FBDSWDSCB = value;
				SetFieldChanged(CNFBDSWDSCB);
			}
			get { return _FBDSWDSCB; }
		}
		/// <summary>
		/// ZJYYMCC, at index 66, opens block C. Its setter is independent of blocks A, B and D, so
		/// a caller filling block C is not required to have filled A or B first.
		/// </summary>
		[Entity("ZJYYMCC", 66, false) ]
		public string ZJYYMCC
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYMCC, _ZJYYMCC, value)) return;
				_ZJYYMCC = value;
				SetFieldChanged(CNZJYYMCC);
			}
			get { return _ZJYYMCC; }
		}
		[Entity("ZJYYBMC", 67, false) ]
		public string ZJYYBMC
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYBMC, _ZJYYBMC, value)) return;
				_ZJYYBMC = value;
				SetFieldChanged(CNZJYYBMC);
			}
			get { return _ZJYYBMC; }
		}
		[Entity("FBRQC", 68, false) ]
		public DateTime? FBRQC
		{
			set
			{
				if (!OnPropertyChanged(CNFBRQC, _FBRQC, value)) return;
				_FBRQC = value;
				SetFieldChanged(CNFBRQC);
			}
			get { return _FBRQC; }
		}
		[Entity("FBDSWDSCC", 69, false) ]
		public string FBDSWDSCC
		{
			set
			{
				if (!OnPropertyChanged(CNFBDSWDSCC, _FBDSWDSCC, value)) return;
				_FBDSWDSCC = value;
				SetFieldChanged(CNFBDSWDSCC);
			}
			get { return _FBDSWDSCC; }
		}
		[Entity("ZJYYMCD", 70, false) ]
		public string ZJYYMCD
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYMCD, _ZJYYMCD, value)) return;
				_ZJYYMCD = value;
				SetFieldChanged(CNZJYYMCD);
			}
			get { return _ZJYYMCD; }
		}
		[Entity("ZJYYBMD", 71, false) ]
		public string ZJYYBMD
		{
			set
			{
				if (!OnPropertyChanged(CNZJYYBMD, _ZJYYBMD, value)) return;
				_ZJYYBMD = value;
				SetFieldChanged(CNZJYYBMD);
			}
			get { return _ZJYYBMD; }
		}
		/// <summary>
		/// FBRQD, at index 72, is the last date in the lettered blocks. FBDSWDSCD at 73 closes
		/// block D.
		/// </summary>
		[Entity("FBRQD", 72, false) ]
		public DateTime? FBRQD
		{
			set
			{
				if (!OnPropertyChanged(CNFBRQD, _FBRQD, value)) return;
				_FBRQD = value;
				SetFieldChanged(CNFBRQD);
			}
			get { return _FBRQD; }
		}
		[Entity("FBDSWDSCD", 73, false) ]
		public string FBDSWDSCD
		{
			set
			{
				if (!OnPropertyChanged(CNFBDSWDSCD, _FBDSWDSCD, value)) return;
				_FBDSWDSCD = value;
				SetFieldChanged(CNFBDSWDSCD);
			}
			get { return _FBDSWDSCD; }
		}
		/// <summary>
		/// QTJBMC1, at index 74, starts the numbered pairs. Each QTJBMC is followed by the QTQKBM
		/// with the same number at the next index, up to QTQKBM3 at 79.
		/// </summary>
		[Entity("QTJBMC1", 74, false) ]
		public string QTJBMC1
		{
			set
			{
				if (!OnPropertyChanged(CNQTJBMC1, _QTJBMC1, value)) return;
				_QTJBMC1 = value;
				SetFieldChanged(CNQTJBMC1);
			}
			get { return _QTJBMC1; }
		}
		[Entity("QTQKBM1", 75, false) ]
		public string QTQKBM1
		{
			set
			{
				if (!OnPropertyChanged(CNQTQKBM1, _QTQKBM1, value)) return;
				_QTQKBM1 = value;
				SetFieldChanged(CNQTQKBM1);
			}
			get { return _QTQKBM1; }
		}
		[Entity("QTJBMC2", 76, false) ]
		public string QTJBMC2
		{
			set
			{
				if (!OnPropertyChanged(CNQTJBMC2, _QTJBMC2, value)) return;
				_QTJBMC2 = value;
				SetFieldChanged(CNQTJBMC2);
			}
			get { return _QTJBMC2; }
		}
		[Entity("QTQKBM2", 77, false) ]
		public string QTQKBM2
		{
			set
			{
				if (!OnPropertyChanged(CNQTQKBM2, _QTQKBM2, value)) return;
				_QTQKBM2 = value;
				SetFieldChanged(CNQTQKBM2);
			}
			get { return _QTQKBM2; }
		}
		[Entity("QTJBMC3", 78, false) ]
		public string QTJBMC3
		{
			set
			{
				if (!OnPropertyChanged(CNQTJBMC3, _QTJBMC3, value)) return;
				_QTJBMC3 = value;
				SetFieldChanged(CNQTJBMC3);
			}
			get { return _QTJBMC3; }
		}
		[Entity("QTQKBM3", 79, false) ]
		public string QTQKBM3
		{
			set
			{
				if (!OnPropertyChanged(CNQTQKBM3, _QTQKBM3, value)) return;
				_QTQKBM3 = value;
				SetFieldChanged(CNQTQKBM3);
			}
			get { return _QTQKBM3; }
		}
		/// <summary>
		/// The columns at indices 80 and 81 have stems that differ by one letter: JBZGZDYY and
		/// JBDZGZDYY. Each field, constant and attribute uses its own spelling, so a search for one
		/// stem finds only one of the pair.
		/// </summary>
		[Entity("JBZGZDYYDM", 80, false) ]
		public string JBZGZDYYDM
		{
			set
			{
				if (!OnPropertyChanged(CNJBZGZDYYDM, _JBZGZDYYDM, value)) return;
				_JBZGZDYYDM = value;
				SetFieldChanged(CNJBZGZDYYDM);
			}
			get { return _JBZGZDYYDM; }
		}
		[Entity("JBDZGZDYYMC", 81, false) ]
		public string JBDZGZDYYMC
		{
			set
			{
				if (!OnPropertyChanged(CNJBDZGZDYYMC, _JBDZGZDYYMC, value)) return;
				_JBDZGZDYYMC = value;
				SetFieldChanged(CNJBDZGZDYYMC);
			}
			get { return _JBDZGZDYYMC; }
		}
		[Entity("ZGJGJBDM", 82, false) ]
		public string ZGJGJBDM
		{
			set
			{
				if (!OnPropertyChanged(CNZGJGJBDM, _ZGJGJBDM, value)) return;
				_ZGJGJBDM = value;
				SetFieldChanged(CNZGJGJBDM);
			}
			get { return _ZGJGJBDM; }
		}
		[Entity("ZGJGJBMC", 83, false) ]
		public string ZGJGJBMC
		{
			set
			{
				if (!OnPropertyChanged(CNZGJGJBMC, _ZGJGJBMC, value)) return;
				_ZGJGJBMC = value;
				SetFieldChanged(CNZGJGJBMC);
			}
			get { return _ZGJGJBMC; }
		}
		/// <summary>
		/// SWYYDM and SWYYMC, at 84 and 85, are separate strings. Assigning one leaves the other as
		/// it was.
		/// </summary>
		[Entity("SWYYDM", 84, false) ]
		public string SWYYDM
		{
			set
			{
				if (!OnPropertyChanged(CNSWYYDM, _SWYYDM, value)) return;
				_SWYYDM = value;
				SetFieldChanged(CNSWYYDM);
			}
			get { return _SWYYDM; }
		}
		[Entity("SWYYMC", 85, false) ]
		public string SWYYMC
		{
			set
			{
				if (!OnPropertyChanged(CNSWYYMC, _SWYYMC, value)) return;
				_SWYYMC = value;
				SetFieldChanged(CNSWYYMC);
			}
			get { return _SWYYMC; }
		}
		/// <summary>
		/// ZYH, at index 86, is a string column. Any leading zeros or separators in it are kept
		/// exactly as assigned.
		/// </summary>
		[Entity("ZYH", 86, false) ]
		public string ZYH
		{
			set
			{
				if (!OnPropertyChanged(CNZYH, _ZYH, value)) return;
				_ZYH = value;
				SetFieldChanged(CNZYH);
			}
			get { return _ZYH; }
		}
		[Entity("SWDDLBDM", 87, false) ]
		public string SWDDLBDM
		{
			set
			{
				if (!OnPropertyChanged(CNSWDDLBDM, _SWDDLBDM, value)) return;
				_SWDDLBDM = value;
				SetFieldChanged(CNSWDDLBDM);
			}
			get { return _SWDDLBDM; }
		}
		[Entity("SWDDLBMC", 88, false) ]
		public string SWDDLBMC
		{
			set
			{
				if (!OnPropertyChanged(CNSWDDLBMC, _SWDDLBMC, value)) return;
				_SWDDLBMC = value;
				SetFieldChanged(CNSWDDLBMC);
			}
			get { return _SWDDLBMC; }
		}
		[Entity("ZGZDYJLBDM", 89, false) ]
		public string ZGZDYJLBDM
		{
			set
			{
				if (!OnPropertyChanged(CNZGZDYJLBDM, _ZGZDYJLBDM, value)) return;
				_ZGZDYJLBDM = value;
				SetFieldChanged(CNZGZDYJLBDM);
			}
			get { return _ZGZDYJLBDM; }
		}
		[Entity("ZGZDYJLBMC", 90, false) ]
		public string ZGZDYJLBMC
		{
			set
			{
				if (!OnPropertyChanged(CNZGZDYJLBMC, _ZGZDYJLBMC, value)) return;
				_ZGZDYJLBMC = value;
				SetFieldChanged(CNZGZDYJLBMC);
			}
			get { return _ZGZDYJLBMC; }
		}
		[Entity("SZBSZZTZ", 91, false) ]
		public string SZBSZZTZ
		{
			set
			{
				if (!OnPropertyChanged(CNSZBSZZTZ, _SZBSZZTZ, value)) return;
				_SZBSZZTZ = value;
				SetFieldChanged(CNSZBSZZTZ);
			}
			get { return _SZBSZZTZ; }
		}
		[Entity("SYTD", 92, false) ]
		public string SYTD
		{
			set
			{
				if (!OnPropertyChanged(CNSYTD, _SYTD, value)) return;
				_SYTD = value;
				SetFieldChanged(CNSYTD);
			}
			get { return _SYTD; }
		}
		/// <summary>
		/// The BDCZ columns (93 to 97) and the SBR columns (100 to 104) share five suffixes in the
		/// same order: _XM, GX, LXDZ, GZDW and LXDH. Matching members sit seven indices apart, for
		/// example BDCZ_XM at 93 and SBR_XM at 100.
		/// </summary>
		[Entity("BDCZ_XM", 93, false) ]
		public string BDCZ_XM
		{
			set
			{
				if (!OnPropertyChanged(CNBDCZ_XM, _BDCZ_XM, value)) return;
				_BDCZ_XM = value;
				SetFieldChanged(CNBDCZ_XM);
			}
			get { return _BDCZ_XM; }
		}
		[Entity("BDCZGX", 94, false) ]
		public string BDCZGX
		{
			set
			{
				if (!OnPropertyChanged(CNBDCZGX, _BDCZGX, value)) return;
				_BDCZGX = value;
				SetFieldChanged(CNBDCZGX);
			}
			get { return _BDCZGX; }
		}
		[Entity("BDCZLXDZ", 95, false) ]
		public string BDCZLXDZ
		{
			set
			{
				if (!OnPropertyChanged(CNBDCZLXDZ, _BDCZLXDZ, value)) return;
				_BDCZLXDZ = value;
				SetFieldChanged(CNBDCZLXDZ);
			}
			get { return _BDCZLXDZ; }
		}
		[Entity("BDCZGZDW", 96, false) ]
		public string BDCZGZDW
		{
			set
			{
				if (!OnPropertyChanged(CNBDCZGZDW, _BDCZGZDW, value)) return;
				_BDCZGZDW = value;
				SetFieldChanged(CNBDCZGZDW);
			}
			get { return _BDCZGZDW; }
		}
		[Entity("BDCZLXDH", 97, false) ]
		public string BDCZLXDH
		{
			set
			{
				if (!OnPropertyChanged(CNBDCZLXDH, _BDCZLXDH, value)) return;
				_BDCZLXDH = value;
				SetFieldChanged(CNBDCZLXDH);
			}
			get { return _BDCZLXDH; }
		}
		/// <summary>
		/// DCZ_XM and DCRQ (98 and 99) follow the same shape as TDZ_XM and TDRQ (105 and 106): a
		/// string column followed by a nullable DateTime column.
		/// </summary>
		[Entity("DCZ_XM", 98, false) ]
		public string DCZ_XM
		{
			set
			{
				if (!OnPropertyChanged(CNDCZ_XM, _DCZ_XM, value)) return;
				_DCZ_XM = value;
				SetFieldChanged(CNDCZ_XM);
			}
			get { return _DCZ_XM; }
		}
		[Entity("DCRQ", 99, false) ]
		public DateTime? DCRQ
		{
			set
			{
				if (!OnPropertyChanged(CNDCRQ, _DCRQ, value)) return;
				_DCRQ = value;
				SetFieldChanged(CNDCRQ);
			}
			get { return _DCRQ; }
		}
		/// <summary>
		/// SBR_XM opens the second five-column group. It mirrors the BDCZ group but is stored and
		/// marked separately, so copying values across groups has to be done property by property.
		/// </summary>
		[Entity("SBR_XM", 100, false) ]
		public string SBR_XM
		{
			set
			{
				if (!OnPropertyChanged(CNSBR_XM, _SBR_XM, value)) return;
				_SBR_XM = value;
				SetFieldChanged(CNSBR_XM);
			}
			get { return _SBR_XM; }
		}
		[Entity("SBRGX", 101, false) ]
		public string SBRGX
		{
			set
			{
				if (!OnPropertyChanged(CNSBRGX, _SBRGX, value)) return;
				_SBRGX = value;
				SetFieldChanged(CNSBRGX);
			}
			get { return _SBRGX; }
		}
		[Entity("SBRLXDZ", 102, false) ]
		public string SBRLXDZ
		{
			set
			{
				if (!OnPropertyChanged(CNSBRLXDZ, _SBRLXDZ, value)) return;
				_SBRLXDZ = value;
				SetFieldChanged(CNSBRLXDZ);
			}
			get { return _SBRLXDZ; }
		}
		[Entity("SBRGZDW", 103, false) ]
		public string SBRGZDW
		{
			set
			{
				if (!OnPropertyChanged(CNSBRGZDW, _SBRGZDW, value)) return;
				_SBRGZDW = value;
				SetFieldChanged(CNSBRGZDW);
			}
			get { return _SBRGZDW; }
		}
		[Entity("SBRLXDH", 104, false) ]
		public string SBRLXDH
		{
			set
			{
				if (!OnPropertyChanged(CNSBRLXDH, _SBRLXDH, value)) return;
				_SBRLXDH = value;
				SetFieldChanged(CNSBRLXDH);
			}
			get { return _SBRLXDH; }
		}
		/// <summary>
		/// TDZ_XM and TDRQ are set independently, so a name can be stored with no date and a date
		/// with no name.
		/// </summary>
		[Entity("TDZ_XM", 105, false) ]
		public string TDZ_XM
		{
			set
			{
				if (!OnPropertyChanged(CNTDZ_XM, _TDZ_XM, value)) return;
				_TDZ_XM = value;
				SetFieldChanged(CNTDZ_XM);
			}
			get { return _TDZ_XM; }
		}
		[Entity("TDRQ", 106, false) ]
		public DateTime? TDRQ
		{
			set
			{
				if (!OnPropertyChanged(CNTDRQ, _TDRQ, value)) return;
				_TDRQ = value;
				SetFieldChanged(CNTDRQ);
			}
			get { return _TDRQ; }
		}
		/// <summary>
		/// The SWQR columns take indices 107 to 110. Only SWQRRQ is a nullable DateTime; SWQRZ,
		/// SWQRDW and SWQRYJ are strings.
		/// </summary>
		[Entity("SWQRZ", 107, false) ]
		public string SWQRZ
		{
			set
			{
				if (!OnPropertyChanged(CNSWQRZ, _SWQRZ, value)) return;
				_SWQRZ = value;
				SetFieldChanged(CNSWQRZ);
			}
			get { return _SWQRZ; }
		}
		[Entity("SWQRDW", 108, false) ]
		public string SWQRDW
		{
			set
			{
				if (!OnPropertyChanged(CNSWQRDW, _SWQRDW, value)) return;
				_SWQRDW = value;
				SetFieldChanged(CNSWQRDW);
			}
			get { return _SWQRDW; }
		}
		[Entity("SWQRRQ", 109, false) ]
		public DateTime? SWQRRQ
		{
			set
			{
				if (!OnPropertyChanged(CNSWQRRQ, _SWQRRQ, value)) return;
				_SWQRRQ = value;
				SetFieldChanged(CNSWQRRQ);
			}
			get { return _SWQRRQ; }
		}
		[Entity("SWQRYJ", 110, false) ]
		public string SWQRYJ
		{
			set
			{
				if (!OnPropertyChanged(CNSWQRYJ, _SWQRYJ, value)) return;
				_SWQRYJ = value;
				SetFieldChanged(CNSWQRYJ);
			}
			get { return _SWQRYJ; }
		}
		[Entity("STJYJL", 111, false) ]
		public string STJYJL
		{
			set
			{
				if (!OnPropertyChanged(CNSTJYJL, _STJYJL, value)) return;
				_STJYJL = value;
				SetFieldChanged(CNSTJYJL);
			}
			get { return _STJYJL; }
		}
		[Entity("GBSYDM", 112, false) ]
		public string GBSYDM
		{
			set
			{
				if (!OnPropertyChanged(CNGBSYDM, _GBSYDM, value)) return;
				_GBSYDM = value;
				SetFieldChanged(CNGBSYDM);
			}
			get { return _GBSYDM; }
		}
		/// <summary>
		/// BGYSGH, BGZXM and BGRQ take indices 113 to 115, and TJRQ follows at 116. BGRQ and TJRQ
		/// are both nullable dates and are tracked as separate columns.
		/// </summary>
		[Entity("BGYSGH", 113, false) ]
		public string BGYSGH
		{
			set
			{
				if (!OnPropertyChanged(CNBGYSGH, _BGYSGH, value)) return;
				_BGYSGH = value;
				SetFieldChanged(CNBGYSGH);
			}
			get { return _BGYSGH; }
		}
		[Entity("BGZXM", 114, false) ]
		public string BGZXM
		{
			set
			{
				if (!OnPropertyChanged(CNBGZXM, _BGZXM, value)) return;
				_BGZXM = value;
				SetFieldChanged(CNBGZXM);
			}
			get { return _BGZXM; }
		}
		[Entity("BGRQ", 115, false) ]
		public DateTime? BGRQ
		{
			set
			{
				if (!OnPropertyChanged(CNBGRQ, _BGRQ, value)) return;
				_BGRQ = value;
				SetFieldChanged(CNBGRQ);
			}
			get { return _BGRQ; }
		}
		[Entity("TJRQ", 116, false) ]
		public DateTime? TJRQ
		{
			set
			{
				if (!OnPropertyChanged(CNTJRQ, _TJRQ, value)) return;
				_TJRQ = value;
				SetFieldChanged(CNTJRQ);
			}
			get { return _TJRQ; }
		}
		/// <summary>
		/// The LR columns take indices 117 to 121: LRYS_GH, LRYS_XM, LRDWDM, LRKSDM and LRKSMC.
		/// Each one is stored and marked on its own.
		/// </summary>
		[Entity("LRYS_GH", 117, false) ]
		public string LRYS_GH
		{
			set
			{
				if (!OnPropertyChanged(CNLRYS_GH, _LRYS_GH, value)) return;
				_LRYS_GH = value;
				SetFieldChanged(CNLRYS_GH);
			}
			get { return _LRYS_GH; }
		}
		[Entity("LRYS_XM", 118, false) ]
		public string LRYS_XM
		{
			set
			{
				if (!OnPropertyChanged(CNLRYS_XM, _LRYS_XM, value)) return;
				_LRYS_XM = value;
				SetFieldChanged(CNLRYS_XM);
			}
			get { return _LRYS_XM; }
		}
		[Entity("LRDWDM", 119, false) ]
		public string LRDWDM
		{
			set
			{
				if (!OnPropertyChanged(CNLRDWDM, _LRDWDM, value)) return;
				_LRDWDM = value;
				SetFieldChanged(CNLRDWDM);
			}
			get { return _LRDWDM; }
		}
		[Entity("LRKSDM", 120, false) ]
		public string LRKSDM
		{
			set
			{
				if (!OnPropertyChanged(CNLRKSDM, _LRKSDM, value)) return;
				_LRKSDM = value;
				SetFieldChanged(CNLRKSDM);
			}
			get { return _LRKSDM; }
		}
		[Entity("LRKSMC", 121, false) ]
		public string LRKSMC
		{
			set
			{
				if (!OnPropertyChanged(CNLRKSMC, _LRKSMC, value)) return;
				_LRKSMC = value;
				SetFieldChanged(CNLRKSMC);
			}
			get { return _LRKSMC; }
		}
		/// <summary>
		/// XGBZ, at index 122, is a plain string. The setter does not restrict it to any fixed set
		/// of values.
		/// </summary>
		[Entity("XGBZ", 122, false) ]
		public string XGBZ
		{
			set
			{
				if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
				_XGBZ = value;
				SetFieldChanged(CNXGBZ);
			}
			get { return _XGBZ; }
		}
		[Entity("MJ", 123, false) ]
		public string MJ
		{
			set
			{
				if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
				_MJ = value;
				SetFieldChanged(CNMJ);
			}
			get { return _MJ; }
		}
		/// <summary>
		/// YWSCSJ and SJSCSJ, at 124 and 125, are nullable DateTime columns. Assigning one has no
		/// effect on the other.
		/// </summary>
		[Entity("YWSCSJ", 124, false) ]
		public DateTime? YWSCSJ
		{
			set
			{
				if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)) return;
				_YWSCSJ = value;
				SetFieldChanged(CNYWSCSJ);
			}
			get { return _YWSCSJ; }
		}
		[Entity("SJSCSJ", 125, false) ]
		public DateTime? SJSCSJ
		{
			set
			{
				if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
				_SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
			}
			get { return _SJSCSJ; }
		}
		/// <summary>
		/// YLYL1 and YLYL2, at 126 and 127, are the last columns whose third attribute argument is
		/// false.
		/// </summary>
		[Entity("YLYL1", 126, false) ]
		public string YLYL1
		{
			set
			{
				if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
				_YLYL1 = value;
				SetFieldChanged(CNYLYL1);
			}
			get { return _YLYL1; }
		}
		[Entity("YLYL2", 127, false) ]
		public string YLYL2
		{
			set
			{
				if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
				_YLYL2 = value;
				SetFieldChanged(CNYLYL2);
			}
			get { return _YLYL2; }
		}
		/// <summary>
		/// PUSH_TIME, at index 128, passes true as its third attribute argument, like Newid.
		/// Because its type is non-nullable DateTime, null cannot be assigned to it. On the first
		/// assignment to a fresh object, OnPropertyChanged receives "PUSH_TIME", 0001-01-01
		/// 00:00:00 and the new value.
		/// </summary>
		[Entity("PUSH_TIME", 128, true) ]
		public DateTime PUSH_TIME
		{
			set
			{
				if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
				_PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
			get { return _PUSH_TIME; }
		}
		/// <summary>
		/// PUSH_DATE, at index 129, is the last column. Its setter stores the full DateTime it
		/// receives, time of day included. Nothing here strips the time part, so whether it holds a
		/// date-only value depends on what the caller assigns.
		/// </summary>
		[Entity("PUSH_DATE", 129, true) ]
		public DateTime PUSH_DATE
		{
			set
			{
				if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				_PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
			}
			get { return _PUSH_DATE; }
		}
		#endregion
	}
}
