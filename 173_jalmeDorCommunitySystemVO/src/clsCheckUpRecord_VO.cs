/*
 * Carries one check-up record as a flat set of public fields, passed between layers as a single
 * [Serializable] object with no validation or logic of its own. Callers read and write the fields
 * directly. The two properties at the end only wrap the check-up date and expose the instance
 * itself. Fields without initializers start at the CLR defaults: null strings, zero numbers and
 * DateTime.MinValue. The block from m_strCL_CHR to m_strCLYC4_VCHR starts its strings at
 * string.Empty, so code reading a new instance must allow for both null and empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// 医生记录表日常值类
	/// </summary>
	[Serializable]
	public class clsCheckUpRecord_VO : clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// The key is a long, the same type as m_lngMAINSEQID_INT in the hjalriria stay, sickbed,
        /// medicine and vaccination records. Fields serialize by name, so renaming any field breaks
        /// stored data.
        /// </summary>
        public long m_lngSEQID_INT;
        /// <summary>
        /// The same name and type appear in the other record classes here (in lower case in
        /// clsMentalIllVisSocFunLJ_VO), so values can be compared between them without conversion.
        /// </summary>
        public string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// Defaults to DateTime.MinValue until set; M_CHECKUPDATE_DAT below reads and writes this
        /// same field, so both routes see one value.
        /// </summary>
        public DateTime m_dtmCHECKUPDATE_DAT;
        public int m_intSTATUS_INT;
        public string m_strZZ_VCHR;
        public string m_strZZQT_VCHR;
        /// <summary>
        /// Declared float although the name ends in _INT, so it holds fractional values; several
        /// later fields follow the same pattern, and the declared type, not the suffix, decides
        /// what they store.
        /// </summary>
        public float m_fltTW_INT;
        public int m_intMB_INT;
        public int m_intHX_INT;
        public int m_intSSY_INT;
        public int m_intSZY_INT;
        /// <summary>
        /// A float despite the int prefix, like m_intYW_INT, m_intTUNW_INT and m_intRYJL_INT;
        /// assigning these to an int variable needs an explicit cast that truncates, for example
        /// 172.6 becomes 172.
        /// </summary>
        public float m_intSG_INT;
        public float m_fltTZ_INT;
        public float m_intYW_INT;
        public float m_fltTZZS_INT;
        public float m_intTUNW_INT;
        public float m_fltYTWBZ_INT;
        public int m_intLNRJKZT_INT;
        public int m_intLNRZLNL_INT;
        public int m_intLNRRZGN_INT;
        public float m_fltZLZF_INT;
        public int m_intLNRQGZT_INT;
        public float m_fltYYZF_INT;
        public int m_intDLPL_INT;
        public int m_intMCDLSJ_INT;
        /// <summary>
        /// The only decimal in the record; mixing it with the float fields needs an explicit cast
        /// in both directions.
        /// </summary>
        public decimal m_dclJCDLSJ_DCL;
        public string m_strDLFS_VCHR;
        public string m_strYSXG_VCHR;

        /// <summary>
        /// From here to m_strCLYC4_VCHR every field has an initializer, so strings in this block
        /// start empty instead of null; the int initializers equal the default 0 and change
        /// nothing.
        /// </summary>
        public string m_strCL_CHR = string.Empty;
        public int m_intSSYR_INT = 0;
        public int m_intSZYR_INT = 0;
        //统计项(查询别名 ZXZFWC LXZY SYZY YNYZY JJZY YJZY JDZY GRZYLB LLJKLX TNBSJCZD)
        public int m_intZXZFWC_INT = 0;
        public int m_intLXZY_INT = 0;
        public int m_intSYZY_INT = 0;
        public int m_intYNYZY_INT = 0;
        public int m_intJJZY_INT = 0;
        public int m_intYJZY_INT = 0;
        public int m_intJDZY_INT = 0;
        public int m_intGRZYLB_INT = 0;
        public int m_intLLJKLX_INT = 0;
        public int m_intTNBSJCZD_INT = 0;
        /// <summary>
        /// QUEC, QUC and CLYC each come as exactly four numbered string slots rather than a
        /// collection, so holding a fifth entry means adding fields.
        /// </summary>
        public string m_strQUEC1_VCHR = string.Empty;
        public string m_strQUEC2_VCHR = string.Empty;
        public string m_strQUEC3_VCHR = string.Empty;
        public string m_strQUEC4_VCHR = string.Empty;
        public string m_strQUC1_VCHR = string.Empty;
        public string m_strQUC2_VCHR = string.Empty;
        public string m_strQUC3_VCHR = string.Empty;
        public string m_strQUC4_VCHR = string.Empty;
        public string m_strCLYC1_VCHR = string.Empty;
        public string m_strCLYC2_VCHR = string.Empty;
        public string m_strCLYC3_VCHR = string.Empty;
        public string m_strCLYC4_VCHR = string.Empty;
        /// <summary>
        /// Initializers stop here, so the rest of the strings are null and the numbers zero in a
        /// new instance.
        /// </summary>
        public int m_intXYZK_INT;
        public int m_intRXYL_INT;
        public int m_intKSXYNL_INT;
        public int m_intJYNL_INT;
        public int m_intYJPL_INT;
        public float m_intRYJL_INT;
        public int m_intSFJJ_INT;
        public int m_intJJNL_INT;
        public int m_intKSYJNL_INT;
        public int m_intJYNNSFCZJ_INT;
        public string m_strYJZL_VCHR;
        public string m_strYJZLQT_VCHR;
        public int m_intZYBLQK_INT;
        public string m_strJTZY_VCHR;
        public int m_intCYSJ_INT;
        /// <summary>
        /// Each of the five groups from here to m_strSXFHCS_VCHR is a string, an int and a second
        /// string whose names end in FHCS; the class does not link them, so code that sets one
        /// member of a group must set the others itself.
        /// </summary>
        public string m_strHXP_VCHR;
        public int m_intHXPFHCS_INT;
        public string m_strHXPFHCS_VCHR;
        public string m_strWLYS_VCHR;
        public int m_intWLYSFHCS_INT;
        public string m_strWLYSFHCS_VCHR;
        public string m_strQTYS_VCHR;
        public int m_intQTYSFHCS_INT;
        public string m_strQTYSFHCS_VCHR;
        public string m_strDW_VCHR;
        public int m_intDWFHCS_INT;
        public string m_strDWFHCS_VCHR;
        public string m_strSX_VCHR;
        public int m_intSXFHCS_INT;
        public string m_strSXFHCS_VCHR;
        public int m_intKC_INT;
        public int m_intYB_INT;
        /// <summary>
        /// These four are floats, so values such as 0.8 are kept exactly as given and are not
        /// rounded to whole numbers.
        /// </summary>
        public float m_fltZYSL_INT;
        public float m_fltYYSL_INT;
        public float m_fltZYJZSL_INT;
        public float m_fltYYJZSL_INT;
        public int m_intTL_INT;
        public int m_intYDGN_INT;
        public int m_intPF_INT;
        public string m_strPFQT_VCHR;
        public int m_intGM_INT;
        public string m_strGMQT_VCHR;
        public int m_intLBJ_INT;
        public string m_strLBJQT_VCHR;
        public int m_intTZX_INT;
        public int m_intHXY_INT;
        public string m_strHXYYC_VCHR;
        public int m_intLY_INT;
        public string m_strLYQT_VCHR;
        public int m_intXL_INT;
        public int m_intXL2_INT;
        public int m_intZY_INT;
        public string m_strZY_VCHR;
        public int m_intYT_INT;
        public string m_strYT_VCHR;
        public int m_intBK_INT;
        public string m_strBK_VCHR;
        public int m_intGD_INT;
        public string m_strGD_VCHR;
        public int m_intPD_INT;
        public string m_strPD_VCHR;
        public int m_intYDXZY_INT;
        public string m_strYDXZY_VCHR;
        public int m_intXZSZ_INT;
        public int m_intZBDMBD_INT;
        public int m_intGMZZ_INT;
        public string m_strGMZZQT_VCHR;
        public string m_strRX_VCHR;
        public string m_strRXQT_VCHR;
        public int m_intWY_INT;
        public string m_strWYYC_VCHR;
        public int m_intYD_INT;
        public string m_strYDYC_VCHR;
        public int m_intGJ_INT;
        public string m_strGJYC_VCHR;
        public int m_intGT_INT;
        public string m_strGTYC_VCHR;
        public int m_intFJ_INT;
        public string m_strFJYC_VCHR;
        public string m_strQT_VCHR;
        /// <summary>
        /// Values in this run are strings, not numbers, so any arithmetic needs parsing first, and
        /// the null default must be handled before that.
        /// </summary>
        public string m_strKFXT1_VCHR;
        public string m_strKFXT2_VCHR;
        public string m_strXHDB_VCHR;
        public string m_strBXB_VCHR;
        public string m_strXXB_VCHR;
        public string m_strXCGQT_VCHR;
        public string m_strNDB_VCHR;
        public string m_strNT_VCHR;
        public string m_strNTT_VCHR;
        public string m_strNQX_VCHR;
        public string m_strNCGQT_VCHR;
        public string m_strNWLBDB_VCHR;
        public int m_intDBQX_INT;
        public string m_strXQGBZAM_VCHR;
        public string m_strXQGCZAM_VCHR;
        public string m_strBDB_VCHR;
        public string m_strZDHS_VCHR;
        public string m_strJHDHS_VCHR;
        public string m_strXQJG_VCHR;
        public string m_strXNSD_VCHR;
        public string m_strXJND_VCHR;
        public string m_strXNND_VCHR;
        public string m_strZDGC_VCHR;
        public string m_strGYSZ_VCHR;
        public string m_strXQDMDZDBDGC_VCHR;
        public string m_strXQGMDZDBDGC_VCHR;
        /// <summary>
        /// A float despite the _INT suffix, so fractional readings survive a round trip through
        /// this object.
        /// </summary>
        public float m_fltTHXHDB_INT;
        public int m_intYXGYBMKY_INT;
        public int m_intYAND_INT;
        public string m_strYAND_VCHR;
        public int m_intXDT_INT;
        public string m_strXDT_VCHR;
        public int m_intXBXXP_INT;
        public string m_strXBXXP_VCHR;
        public int m_intBC_INT;
        public string m_strBC_VCHR;
        public int m_intGJTP_INT;
        public string m_strGJTP_VCHR;
        public string m_strFZJCQT_VCHR;
        public int m_intHPZ_INT;
        public int m_intQXZ_INT;
        public int m_intYXZ_INT;
        public int m_intYINXZ_INT;
        public int m_intTSZ_INT;
        public int m_intSRZ_INT;
        public int m_intXYZ_INT;
        public int m_intQYZ_INT;
        public int m_intTBZ_INT;
        public string m_strNXGJB_VCHR;
        public string m_strNXGJBQT_VCHR;
        public string m_strSZJB_VCHR;
        public string m_strSZJBQT_VCHR;
        public string m_strXZJB_VCHR;
        public string m_strXZJBQT_VCHR;
        public string m_strXGJB_VCHR;
        public string m_strXGJBQT_VCHR;
        public string m_strYBJB_VCHR;
        public string m_strYBJBQT_VCHR;
        public int m_intSJXTJB_INT;
        public string m_strSJXTJB_VCHR;
        public int m_intQTXTJB_INT;
        public string m_strQTXTJB_VCHR;
        public int m_intJKPJ_INT;
        /// <summary>
        /// Another fixed set of four numbered string slots, with the same limit as the QUEC, QUC
        /// and CLYC groups above.
        /// </summary>
        public string m_strYC1_VCHR;
        public string m_strYC2_VCHR;
        public string m_strYC3_VCHR;
        public string m_strYC4_VCHR;
        public string m_strJKZD_VCHR;
        public string m_strWXYSKZ_VCHR;
        public string m_strJTZMB_VCHR;
        public string m_strJYJZYM_VCHR;
        public string m_strWXYSKZQT_VCHR;
        /// <summary>
        /// Only the creator carries both a name and a date; modify and delete keep just an id, so
        /// who changed or removed the record is not recorded by name or time here.
        /// </summary>
        public string m_strCREATEDOCTORID_CHR;
        public string m_strCREATEDOCTORNAME_VCHR;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strMODIFYDOCTORID_CHR;
        public string m_strDELETEDOCTORID_CHR;
        public int m_intWITHCT_INT;
        public int m_intWITHFZJC_INT;

        public string m_strENTRYPERSONID_CHR;
        public string m_strENTRYPERSONNAME_VCHR;
        public int m_intJTXWSJ_INT;

        public int m_intMZBDXY_INT;
        public int m_intMZBDXYTS_INT;

        /// <summary>
        /// Property access to m_dtmCHECKUPDATE_DAT with no checks, for consumers that read
        /// properties rather than fields.
        /// </summary>
        public DateTime M_CHECKUPDATE_DAT
        {
            get { return m_dtmCHECKUPDATE_DAT; }
            set { m_dtmCHECKUPDATE_DAT = value; }
        }
        /// <summary>
        /// Returns this same instance, not a copy, so edits made through it change the record
        /// itself.
        /// </summary>
        public clsCheckUpRecord_VO M_objCheckUpRecord
        {
            get { return this; }
        }
	}
}
