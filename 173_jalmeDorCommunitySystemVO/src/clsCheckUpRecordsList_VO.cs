/*
 * Holds one health check record as a serializable object made of private fields, most of them
 * exposed through a public property of the same name with an M_ prefix. Each property getter
 * returns its field and each setter stores the given value directly, with no validation,
 * conversion, defaulting or side effects, so the object carries whatever a caller last wrote.
 * Nothing in the class relates one field to another, so keeping pairs or groups of values
 * consistent is left to the code that fills and reads the record. The field m_dtmCHECKUPDATE_DAT
 * is reachable through two properties, one public and one private, which share that single field.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    #region 健康检查记录表实体类
    /// <summary>
    /// 健康检查记录表&实体
    /// </summary>
    [Serializable]
    public class clsCheckUpRecordsList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Fields never assigned keep the language defaults: 0 for int, long, float and decimal,
        /// null for string and DateTime.MinValue for DateTime, so a reader cannot tell an unset
        /// value from a real zero or an empty date. Because the class is marked [Serializable],
        /// formatters that work field by field write these private fields by name, so renaming,
        /// removing or retyping a field changes the serialized form and can stop older streams from
        /// loading.
        /// </summary>
        private long m_lngSEQID_INT;
        /// <summary>
        /// Stored as a plain string; no length, format or uniqueness rule is enforced here, and
        /// null is kept as given.
        /// </summary>
        private string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// The mixed-case name differs from the upper-case style of its neighbours; its property
        /// keeps the same casing, which matters for any code that looks members up by exact name.
        /// </summary>
        private string m_strCommunityName_vchr;
        private string m_strINHABITANTNAME_VCHR;
        private string m_strSEX_VCHR;
        /// <summary>
        /// No range check: a birth date later than m_dtmCHECKUPDATE_DAT, or DateTime.MinValue when
        /// never set, is held without complaint, and the DateTime Kind is whatever the caller
        /// supplied.
        /// </summary>
        private DateTime m_dtmBIRTHDATE_DAT;
        private string m_strWORKPLACE_VCHR;
        private string m_strPHONENUMBER_VCHR;
        private string m_strHOMEADDRESS_VCHR;
        /// <summary>
        /// This one field backs both M_CHECKUPDATE_DAT and M_dtmCHECKUPDATE_DAT, so a write through
        /// either property is seen by the other.
        /// </summary>
        private DateTime m_dtmCHECKUPDATE_DAT;
        /// <summary>
        /// Any int is accepted; the set of meaningful status values is not defined or checked in
        /// this class.
        /// </summary>
        private int m_intSTATUS_INT;
        private string m_strZZ_VCHR;
        private string m_strZZQT_VCHR;
        /// <summary>
        /// Declared float even though the name ends in _INT; the C# type decides what is stored, so
        /// fractional values are kept.
        /// </summary>
        private float m_fltTW_INT;
        private int m_intMB_INT;
        private int m_intHX_INT;
        private int m_intSSY_INT;
        private int m_intSZY_INT;
        /// <summary>
        /// Declared float despite the int prefix and _INT suffix, so a fractional value is kept
        /// rather than rounded; code that copies it into an int must cast and will truncate.
        /// </summary>
        private float m_intSG_INT;
        private float m_fltTZ_INT;
        /// <summary>
        /// Another float with an int prefix; treat it as a floating value when reading or writing.
        /// </summary>
        private float m_intYW_INT;
        private float m_fltTZZS_INT;
        /// <summary>
        /// Float storage: a value such as 0.1 is held as the nearest float, close to 0.100000001,
        /// so compare with a tolerance rather than ==.
        /// </summary>
        private float m_intTUNW_INT;
        private float m_fltYTWBZ_INT;
        private int m_intLNRRZGN_INT;
        private float m_fltZLZF_INT;
        private int m_intLNRQGZT_INT;
        private float m_fltYYZF_INT;
        private int m_intDLPL_INT;
        private int m_intMCDLSJ_INT;
        /// <summary>
        /// The only decimal field in the class, so its value is held exactly in base ten, unlike
        /// the float fields; a double must be cast explicitly to store it.
        /// </summary>
        private decimal m_dclJCDLSJ_DCL;
        private string m_strDLFS_VCHR;
        private string m_strYSXG_VCHR;
        /// <summary>
        /// This run of int fields has no bounds in the class; negative numbers and 0 are both
        /// accepted, and 0 is also the unset value.
        /// </summary>
        private int m_intXYZK_INT;
        private int m_intRXYL_INT;
        private int m_intKSXYNL_INT;
        private int m_intJYNL_INT;
        private int m_intYJPL_INT;
        /// <summary>
        /// Float, not int, despite the prefix; fractional entries survive here.
        /// </summary>
        private float m_intRYJL_INT;
        private int m_intSFJJ_INT;
        private int m_intJJNL_INT;
        private int m_intKSYJNL_INT;
        private int m_intJYNNSFCZJ_INT;
        /// <summary>
        /// Pairs with m_strYJZLQT_VCHR below; the two strings are stored independently and nothing
        /// clears or fills one when the other changes.
        /// </summary>
        private string m_strYJZL_VCHR;
        private string m_strYJZLQT_VCHR;
        private int m_intZYBLQK_INT;
        private string m_strJTZY_VCHR;
        private int m_intCYSJ_INT;
        /// <summary>
        /// Starts a triple with the same stem: a string, an int and a second string ending FHCS.
        /// The same string, int, string shape repeats for the DW and SX stems that follow; each
        /// member is stored on its own.
        /// </summary>
        private string m_strHXP_VCHR;
        private int m_intHXPFHCS_INT;
        private string m_strHXPFHCS_VCHR;
        private string m_strDW_VCHR;
        private int m_intDWFHCS_INT;
        private string m_strDWFHCS_VCHR;
        private string m_strSX_VCHR;
        private int m_intSXFHCS_INT;
        private string m_strSXFHCS_VCHR;
        /// <summary>
        /// Int fields mixed among the strings here follow the same rule as the others: no range, 0
        /// when unset.
        /// </summary>
        private int m_intKC_INT;
        private string m_strCL_CHR;
        private int m_intYB_INT;
        /// <summary>
        /// Four float fields in a row; each is independent, and values are held to float precision
        /// of about seven significant digits, so 1.23456789 is kept as roughly 1.234568.
        /// </summary>
        private float m_fltZYSL_INT;
        private float m_fltYYSL_INT;
        private float m_fltZYJZSL_INT;
        private float m_fltYYJZSL_INT;
        private int m_intTL_INT;
        private int m_intYDGN_INT;
        private int m_intPF_INT;
        private string m_strPFQT_VCHR;
        private int m_intGM_INT;
        private string m_strGMQT_VCHR;
        private int m_intLBJ_INT;
        private string m_strLBJQT_VCHR;
        private int m_intTZX_INT;
        private int m_intHXY_INT;
        private string m_strHXYYC_VCHR;
        private int m_intLY_INT;
        private string m_strLYQT_VCHR;
        /// <summary>
        /// m_intXL_INT and m_intXL2_INT are two separate ints; nothing copies or compares one
        /// against the other.
        /// </summary>
        private int m_intXL_INT;
        private int m_intXL2_INT;
        /// <summary>
        /// Int and string sharing the stem ZY, a shape repeated for YT, BK, GD, PD and YDXZY; both
        /// halves are set separately, so a caller changing the int must update the string itself if
        /// the two are meant to agree.
        /// </summary>
        private int m_intZY_INT;
        private string m_strZY_VCHR;
        private int m_intYT_INT;
        private string m_strYT_VCHR;
        private int m_intBK_INT;
        private string m_strBK_VCHR;
        private int m_intGD_INT;
        private string m_strGD_VCHR;
        private int m_intPD_INT;
        private string m_strPD_VCHR;
        private int m_intYDXZY_INT;
        private string m_strYDXZY_VCHR;
        private int m_intXZSZ_INT;
        private int m_intZBDMBD_INT;
        private int m_intGMZZ_INT;
        private string m_strGMZZQT_VCHR;
        private string m_strRX_VCHR;
        private string m_strRXQT_VCHR;
        /// <summary>
        /// From here several int fields have a companion string ending in YC; as elsewhere, the
        /// class does not link the pair.
        /// </summary>
        private int m_intWY_INT;
        private string m_strWYYC_VCHR;
        private int m_intYD_INT;
        private string m_strYDYC_VCHR;
        private int m_intGJ_INT;
        private string m_strGJYC_VCHR;
        private int m_intGT_INT;
        private string m_strGTYC_VCHR;
        private int m_intFJ_INT;
        private string m_strFJYC_VCHR;
        /// <summary>
        /// A lone string with no int companion.
        /// </summary>
        private string m_strQT_VCHR;
        /// <summary>
        /// Numbered strings, not numbers: any text is accepted, and ordering them as strings is
        /// textual, so "10" sorts before "9" under an ordinal comparison; parse before comparing.
        /// </summary>
        private string m_strKFXT1_VCHR;
        private string m_strKFXT2_VCHR;
        /// <summary>
        /// This long run of string fields holds values as text, so a caller needing arithmetic must
        /// parse them and handle null, empty or non-numeric content itself.
        /// </summary>
        private string m_strXHDB_VCHR;
        private string m_strBXB_VCHR;
        private string m_strXXB_VCHR;
        private string m_strXCGQT_VCHR;
        private string m_strNDB_VCHR;
        private string m_strNT_VCHR;
        private string m_strNTT_VCHR;
        private string m_strNQX_VCHR;
        private string m_strNCGQT_VCHR;
        private string m_strNWLBDB_VCHR;
        /// <summary>
        /// An int placed among the string run; it is not derived from the surrounding strings.
        /// </summary>
        private int m_intDBQX_INT;
        private string m_strXQGBZAM_VCHR;
        private string m_strXQGCZAM_VCHR;
        private string m_strBDB_VCHR;
        private string m_strZDHS_VCHR;
        private string m_strJHDHS_VCHR;
        private string m_strXQJG_VCHR;
        private string m_strXNSD_VCHR;
        private string m_strXJND_VCHR;
        private string m_strXNND_VCHR;
        private string m_strZDGC_VCHR;
        private string m_strGYSZ_VCHR;
        private string m_strXQDMDZDBDGC_VCHR;
        private string m_strXQGMDZDBDGC_VCHR;
        /// <summary>
        /// Float even though the name ends in _INT, so fractional values are kept.
        /// </summary>
        private float m_fltTHXHDB_INT;
        private int m_intYXGYBMKY_INT;
        private int m_intYAND_INT;
        private string m_strYAND_VCHR;
        private int m_intXDT_INT;
        private string m_strXDT_VCHR;
        private int m_intXBXXP_INT;
        private string m_strXBXXP_VCHR;
        private int m_intBC_INT;
        private string m_strBC_VCHR;
        private int m_intGJTP_INT;
        private string m_strGJTP_VCHR;
        private string m_strFZJCQT_VCHR;
        /// <summary>
        /// Nine int fields from here to m_intTBZ_INT; each is stored independently and no total or
        /// ordering among them is computed or checked.
        /// </summary>
        private int m_intHPZ_INT;
        private int m_intQXZ_INT;
        private int m_intYXZ_INT;
        private int m_intYINXZ_INT;
        private int m_intTSZ_INT;
        private int m_intSRZ_INT;
        private int m_intXYZ_INT;
        private int m_intQYZ_INT;
        private int m_intTBZ_INT;
        /// <summary>
        /// String fields in pairs, each base name followed by one ending QT; the pair members are
        /// stored separately.
        /// </summary>
        private string m_strNXGJB_VCHR;
        private string m_strNXGJBQT_VCHR;
        private string m_strSZJB_VCHR;
        private string m_strSZJBQT_VCHR;
        private string m_strXZJB_VCHR;
        private string m_strXZJBQT_VCHR;
        private string m_strXGJB_VCHR;
        private string m_strXGJBQT_VCHR;
        private string m_strYBJB_VCHR;
        private string m_strYBJBQT_VCHR;
        /// <summary>
        /// Int and string pairs again, for the SJXTJB and QTXTJB stems; same independent storage.
        /// </summary>
        private int m_intSJXTJB_INT;
        private string m_strSJXTJB_VCHR;
        private int m_intQTXTJB_INT;
        private string m_strQTXTJB_VCHR;
        private int m_intJKPJ_INT;
        /// <summary>
        /// Four numbered strings YC1 to YC4 with no count or order enforced; any of them may be
        /// null while a later one is set.
        /// </summary>
        private string m_strYC1_VCHR;
        private string m_strYC2_VCHR;
        private string m_strYC3_VCHR;
        private string m_strYC4_VCHR;
        private string m_strJKZD_VCHR;
        private string m_strWXYSKZ_VCHR;
        private string m_strJTZMB_VCHR;
        private string m_strJYJZYM_VCHR;
        private string m_strWXYSKZQT_VCHR;
        /// <summary>
        /// Creator id and name are separate strings; nothing keeps the name in step with the id.
        /// </summary>
        private string m_strCREATEDOCTORID_CHR;
        private string m_strCREATEDOCTORNAME_VCHR;
        /// <summary>
        /// Unlike the ids around it, only creation has a date field; no date is stored for modify
        /// or delete.
        /// </summary>
        private DateTime m_dtmCREATEDATE_DAT;
        /// <summary>
        /// Plain strings for the modify and delete ids; an empty or null value is stored as given.
        /// </summary>
        private string m_strMODIFYDOCTORID_CHR;
        private string m_strDELETEDOCTORID_CHR;
        /// <summary>
        /// Two int fields with no link to the fields they might relate to; 0 is both the default
        /// and a storable value.
        /// </summary>
        private int m_intWITHCT_INT;
        private int m_intWITHFZJC_INT;
        /// <summary>
        /// Entry person id and name, like the creator pair, are stored separately and not checked
        /// against each other.
        /// </summary>
        private string m_strENTRYPERSONID_CHR;
        private string m_strENTRYPERSONNAME_VCHR;
        /// <summary>
        /// m_intSSYR_INT and m_intSZYR_INT are distinct from m_intSSY_INT and m_intSZY_INT; writing
        /// one pair leaves the other unchanged.
        /// </summary>
        private int m_intSSYR_INT;
        private int m_intSZYR_INT;
        /// <summary>
        /// Three groups of four numbered strings, QUEC, QUC and CLYC, each 1 to 4; every slot is
        /// independent and may be null.
        /// </summary>
        private string m_strQUEC1_VCHR;
        private string m_strQUEC2_VCHR;
        private string m_strQUEC3_VCHR;
        private string m_strQUEC4_VCHR;
        private string m_strQUC1_VCHR;
        private string m_strQUC2_VCHR;
        private string m_strQUC3_VCHR;
        private string m_strQUC4_VCHR;
        private string m_strCLYC1_VCHR;
        private string m_strCLYC2_VCHR;
        private string m_strCLYC3_VCHR;
        private string m_strCLYC4_VCHR;
        /// <summary>
        /// The last three int fields; like the rest they accept any int and default to 0.
        /// </summary>
        private int m_intJTXWSJ_INT;
        private int m_intMZBDXY_INT;
        private int m_intMZBDXYTS_INT;

        /// <summary>
        /// long, so values beyond int range fit; 0 is both the default and what a new, unfilled
        /// object reports.
        /// </summary>
        public long M_lngSEQID_INT
        {
            get { return m_lngSEQID_INT; }
            // Stores the value unchanged; this pattern holds for every setter below, so null,
            // empty, negative or out-of-range values are all accepted.
            set { m_lngSEQID_INT = value; }
        }

        /// <summary>
        /// Private accessor over m_dtmCHECKUPDATE_DAT, the same field as the public
        /// M_dtmCHECKUPDATE_DAT; removing or renaming it does not change the stored data.
        /// </summary>
        private DateTime M_CHECKUPDATE_DAT
        {
            get { return m_dtmCHECKUPDATE_DAT; }
            set { m_dtmCHECKUPDATE_DAT = value; }
        }

        /// <summary>
        /// Returns the string reference as stored; null comes back as null, not as an empty string.
        /// </summary>
        public string M_strINHABITANTCODE_CHR
        {
            get { return m_strINHABITANTCODE_CHR; }
            set { m_strINHABITANTCODE_CHR = value; }
        }

        /// <summary>
        /// The mixed-case property name must be matched exactly by code that finds properties by
        /// name, because such lookups are case sensitive by default.
        /// </summary>
        public string M_strCommunityName_vchr
        {
            get { return m_strCommunityName_vchr; }
            set { m_strCommunityName_vchr = value; }
        }

        public string M_strINHABITANTNAME_VCHR
        {
            get { return m_strINHABITANTNAME_VCHR; }
            set { m_strINHABITANTNAME_VCHR = value; }
        }

        public string M_strSEX_VCHR
        {
            get { return m_strSEX_VCHR; }
            set { m_strSEX_VCHR = value; }
        }

        /// <summary>
        /// No relation to the checkup date is enforced, so a birth date after the checkup date is
        /// accepted; an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime M_dtmBIRTHDATE_DAT
        {
            get { return m_dtmBIRTHDATE_DAT; }
            set { m_dtmBIRTHDATE_DAT = value; }
        }

        public string M_strWORKPLACE_VCHR
        {
            get { return m_strWORKPLACE_VCHR; }
            set { m_strWORKPLACE_VCHR = value; }
        }

        public string M_strPHONENUMBER_VCHR
        {
            get { return m_strPHONENUMBER_VCHR; }
            set { m_strPHONENUMBER_VCHR = value; }
        }

        public string M_strHOMEADDRESS_VCHR
        {
            get { return m_strHOMEADDRESS_VCHR; }
            set { m_strHOMEADDRESS_VCHR = value; }
        }

        /// <summary>
        /// Public entry to the checkup date; it shares its field with the private
        /// M_CHECKUPDATE_DAT.
        /// </summary>
        public DateTime M_dtmCHECKUPDATE_DAT
        {
            get { return m_dtmCHECKUPDATE_DAT; }
            set { m_dtmCHECKUPDATE_DAT = value; }
        }

        /// <summary>
        /// Any int goes in, and callers decide what each status number means.
        /// </summary>
        public int M_intSTATUS_INT
        {
            get { return m_intSTATUS_INT; }
            set { m_intSTATUS_INT = value; }
        }

        public string M_strZZ_VCHR
        {
            get { return m_strZZ_VCHR; }
            set { m_strZZ_VCHR = value; }
        }

        public string M_strZZQT_VCHR
        {
            get { return m_strZZQT_VCHR; }
            set { m_strZZQT_VCHR = value; }
        }

        /// <summary>
        /// float type despite the _INT suffix, so assigning 36.5f keeps the fraction.
        /// </summary>
        public float M_fltTW_INT
        {
            get { return m_fltTW_INT; }
            set { m_fltTW_INT = value; }
        }

        public int M_intMB_INT
        {
            get { return m_intMB_INT; }
            set { m_intMB_INT = value; }
        }

        public int M_intHX_INT
        {
            get { return m_intHX_INT; }
            set { m_intHX_INT = value; }
        }

        /// <summary>
        /// This and M_intSZY_INT are separate ints; the class does not compare or relate the two.
        /// </summary>
        public int M_intSSY_INT
        {
            get { return m_intSSY_INT; }
            set { m_intSSY_INT = value; }
        }

        public int M_intSZY_INT
        {
            get { return m_intSZY_INT; }
            set { m_intSZY_INT = value; }
        }

        /// <summary>
        /// float with an int-style name: assigning an int converts implicitly, but reading into an
        /// int needs a cast that truncates, so 170.6f becomes 170.
        /// </summary>
        public float M_intSG_INT
        {
            get { return m_intSG_INT; }
            set { m_intSG_INT = value; }
        }

        public float M_fltTZ_INT
        {
            get { return m_fltTZ_INT; }
            set { m_fltTZ_INT = value; }
        }

        /// <summary>
        /// float, so a value like 82.5f is kept as given; casting to int drops the .5.
        /// </summary>
        public float M_intYW_INT
        {
            get { return m_intYW_INT; }
            set { m_intYW_INT = value; }
        }

        public float M_fltTZZS_INT
        {
            get { return m_fltTZZS_INT; }
            set { m_fltTZZS_INT = value; }
        }

        /// <summary>
        /// Float value; exact equality tests can fail after arithmetic, so compare with a
        /// tolerance.
        /// </summary>
        public float M_intTUNW_INT
        {
            get { return m_intTUNW_INT; }
            set { m_intTUNW_INT = value; }
        }

        public float M_fltYTWBZ_INT
        {
            get { return m_fltYTWBZ_INT; }
            set { m_fltYTWBZ_INT = value; }
        }

        public int M_intLNRRZGN_INT
        {
            get { return m_intLNRRZGN_INT; }
            set { m_intLNRRZGN_INT = value; }
        }

        public float M_fltZLZF_INT
        {
            get { return m_fltZLZF_INT; }
            set { m_fltZLZF_INT = value; }
        }

        public int M_intLNRQGZT_INT
        {
            get { return m_intLNRQGZT_INT; }
            set { m_intLNRQGZT_INT = value; }
        }

        public float M_fltYYZF_INT
        {
            get { return m_fltYYZF_INT; }
            set { m_fltYYZF_INT = value; }
        }

        public int M_intDLPL_INT
        {
            get { return m_intDLPL_INT; }
            set { m_intDLPL_INT = value; }
        }

        public int M_intMCDLSJ_INT
        {
            get { return m_intMCDLSJ_INT; }
            set { m_intMCDLSJ_INT = value; }
        }

        /// <summary>
        /// decimal: an int converts implicitly, but a float or double needs an explicit cast, for
        /// example (decimal)1.5 gives 1.5.
        /// </summary>
        public decimal M_dclJCDLSJ_DCL
        {
            get { return m_dclJCDLSJ_DCL; }
            set { m_dclJCDLSJ_DCL = value; }
        }

        public string M_strDLFS_VCHR
        {
            get { return m_strDLFS_VCHR; }
            set { m_strDLFS_VCHR = value; }
        }

        public string M_strYSXG_VCHR
        {
            get { return m_strYSXG_VCHR; }
            set { m_strYSXG_VCHR = value; }
        }

        public int M_intXYZK_INT
        {
            get { return m_intXYZK_INT; }
            set { m_intXYZK_INT = value; }
        }

        public int M_intRXYL_INT
        {
            get { return m_intRXYL_INT; }
            set { m_intRXYL_INT = value; }
        }

        public int M_intKSXYNL_INT
        {
            get { return m_intKSXYNL_INT; }
            set { m_intKSXYNL_INT = value; }
        }

        public int M_intJYNL_INT
        {
            get { return m_intJYNL_INT; }
            set { m_intJYNL_INT = value; }
        }

        public int M_intYJPL_INT
        {
            get { return m_intYJPL_INT; }
            set { m_intYJPL_INT = value; }
        }

        /// <summary>
        /// Float despite the int prefix; a fractional amount is stored as given.
        /// </summary>
        public float M_intRYJL_INT
        {
            get { return m_intRYJL_INT; }
            set { m_intRYJL_INT = value; }
        }

        public int M_intSFJJ_INT
        {
            get { return m_intSFJJ_INT; }
            set { m_intSFJJ_INT = value; }
        }

        public int M_intJJNL_INT
        {
            get { return m_intJJNL_INT; }
            set { m_intJJNL_INT = value; }
        }

        public int M_intKSYJNL_INT
        {
            get { return m_intKSYJNL_INT; }
            set { m_intKSYJNL_INT = value; }
        }

        public int M_intJYNNSFCZJ_INT
        {
            get { return m_intJYNNSFCZJ_INT; }
            set { m_intJYNNSFCZJ_INT = value; }
        }

        /// <summary>
        /// Pairs with M_strYJZLQT_VCHR; setting one does not touch the other.
        /// </summary>
        public string M_strYJZL_VCHR
        {
            get { return m_strYJZL_VCHR; }
            set { m_strYJZL_VCHR = value; }
        }

        public string M_strYJZLQT_VCHR
        {
            get { return m_strYJZLQT_VCHR; }
            set { m_strYJZLQT_VCHR = value; }
        }

        public int M_intZYBLQK_INT
        {
            get { return m_intZYBLQK_INT; }
            set { m_intZYBLQK_INT = value; }
        }

        public string M_strJTZY_VCHR
        {
            get { return m_strJTZY_VCHR; }
            set { m_strJTZY_VCHR = value; }
        }

        public int M_intCYSJ_INT
        {
            get { return m_intCYSJ_INT; }
            set { m_intCYSJ_INT = value; }
        }

        /// <summary>
        /// First of a string, int, string triple with the stem HXP; each property writes only its
        /// own field.
        /// </summary>
        public string M_strHXP_VCHR
        {
            get { return m_strHXP_VCHR; }
            set { m_strHXP_VCHR = value; }
        }

        public int M_intHXPFHCS_INT
        {
            get { return m_intHXPFHCS_INT; }
            set { m_intHXPFHCS_INT = value; }
        }

        public string M_strHXPFHCS_VCHR
        {
            get { return m_strHXPFHCS_VCHR; }
            set { m_strHXPFHCS_VCHR = value; }
        }

        public string M_strDW_VCHR
        {
            get { return m_strDW_VCHR; }
            set { m_strDW_VCHR = value; }
        }

        public int M_intDWFHCS_INT
        {
            get { return m_intDWFHCS_INT; }
            set { m_intDWFHCS_INT = value; }
        }

        public string M_strDWFHCS_VCHR
        {
            get { return m_strDWFHCS_VCHR; }
            set { m_strDWFHCS_VCHR = value; }
        }

        public string M_strSX_VCHR
        {
            get { return m_strSX_VCHR; }
            set { m_strSX_VCHR = value; }
        }

        public int M_intSXFHCS_INT
        {
            get { return m_intSXFHCS_INT; }
            set { m_intSXFHCS_INT = value; }
        }

        public string M_strSXFHCS_VCHR
        {
            get { return m_strSXFHCS_VCHR; }
            set { m_strSXFHCS_VCHR = value; }
        }

        public int M_intKC_INT
        {
            get { return m_intKC_INT; }
            set { m_intKC_INT = value; }
        }

        /// <summary>
        /// String despite the _CHR suffix; no fixed length is enforced, so shorter or longer text
        /// is kept as given.
        /// </summary>
        public string M_strCL_CHR
        {
            get { return m_strCL_CHR; }
            set { m_strCL_CHR = value; }
        }

        public int M_intYB_INT
        {
            get { return m_intYB_INT; }
            set { m_intYB_INT = value; }
        }

        /// <summary>
        /// One of four float properties in a row; each reads and writes only its own field.
        /// </summary>
        public float M_fltZYSL_INT
        {
            get { return m_fltZYSL_INT; }
            set { m_fltZYSL_INT = value; }
        }

        public float M_fltYYSL_INT
        {
            get { return m_fltYYSL_INT; }
            set { m_fltYYSL_INT = value; }
        }

        public float M_fltZYJZSL_INT
        {
            get { return m_fltZYJZSL_INT; }
            set { m_fltZYJZSL_INT = value; }
        }

        public float M_fltYYJZSL_INT
        {
            get { return m_fltYYJZSL_INT; }
            set { m_fltYYJZSL_INT = value; }
        }

        public int M_intTL_INT
        {
            get { return m_intTL_INT; }
            set { m_intTL_INT = value; }
        }

        public int M_intYDGN_INT
        {
            get { return m_intYDGN_INT; }
            set { m_intYDGN_INT = value; }
        }

        public int M_intPF_INT
        {
            get { return m_intPF_INT; }
            set { m_intPF_INT = value; }
        }

        public string M_strPFQT_VCHR
        {
            get { return m_strPFQT_VCHR; }
            set { m_strPFQT_VCHR = value; }
        }

        public int M_intGM_INT
        {
            get { return m_intGM_INT; }
            set { m_intGM_INT = value; }
        }

        public string M_strGMQT_VCHR
        {
            get { return m_strGMQT_VCHR; }
            set { m_strGMQT_VCHR = value; }
        }

        public int M_intLBJ_INT
        {
            get { return m_intLBJ_INT; }
            set { m_intLBJ_INT = value; }
        }

        public string M_strLBJQT_VCHR
        {
            get { return m_strLBJQT_VCHR; }
            set { m_strLBJQT_VCHR = value; }
        }

        public int M_intTZX_INT
        {
            get { return m_intTZX_INT; }
            set { m_intTZX_INT = value; }
        }

        public int M_intHXY_INT
        {
            get { return m_intHXY_INT; }
            set { m_intHXY_INT = value; }
        }

        public string M_strHXYYC_VCHR
        {
            get { return m_strHXYYC_VCHR; }
            set { m_strHXYYC_VCHR = value; }
        }

        public int M_intLY_INT
        {
            get { return m_intLY_INT; }
            set { m_intLY_INT = value; }
        }

        public string M_strLYQT_VCHR
        {
            get { return m_strLYQT_VCHR; }
            set { m_strLYQT_VCHR = value; }
        }

        public int M_intXL_INT
        {
            get { return m_intXL_INT; }
            set { m_intXL_INT = value; }
        }

        /// <summary>
        /// Separate from M_intXL_INT; reading one never reflects a write to the other.
        /// </summary>
        public int M_intXL2_INT
        {
            get { return m_intXL2_INT; }
            set { m_intXL2_INT = value; }
        }

        public int M_intZY_INT
        {
            get { return m_intZY_INT; }
            set { m_intZY_INT = value; }
        }

        /// <summary>
        /// Companion string to M_intZY_INT; nothing here keeps the two in step.
        /// </summary>
        public string M_strZY_VCHR
        {
            get { return m_strZY_VCHR; }
            set { m_strZY_VCHR = value; }
        }

        public int M_intYT_INT
        {
            get { return m_intYT_INT; }
            set { m_intYT_INT = value; }
        }

        public string M_strYT_VCHR
        {
            get { return m_strYT_VCHR; }
            set { m_strYT_VCHR = value; }
        }

        public int M_intBK_INT
        {
            get { return m_intBK_INT; }
            set { m_intBK_INT = value; }
        }

        public string M_strBK_VCHR
        {
            get { return m_strBK_VCHR; }
            set { m_strBK_VCHR = value; }
        }

        public int M_intGD_INT
        {
            get { return m_intGD_INT; }
            set { m_intGD_INT = value; }
        }

        public string M_strGD_VCHR
        {
            get { return m_strGD_VCHR; }
            set { m_strGD_VCHR = value; }
        }

        public int M_intPD_INT
        {
            get { return m_intPD_INT; }
            set { m_intPD_INT = value; }
        }

        public string M_strPD_VCHR
        {
            get { return m_strPD_VCHR; }
            set { m_strPD_VCHR = value; }
        }

        public int M_intYDXZY_INT
        {
            get { return m_intYDXZY_INT; }
            set { m_intYDXZY_INT = value; }
        }

        public string M_strYDXZY_VCHR
        {
            get { return m_strYDXZY_VCHR; }
            set { m_strYDXZY_VCHR = value; }
        }

        public int M_intXZSZ_INT
        {
            get { return m_intXZSZ_INT; }
            set { m_intXZSZ_INT = value; }
        }

        public int M_intZBDMBD_INT
        {
            get { return m_intZBDMBD_INT; }
            set { m_intZBDMBD_INT = value; }
        }

        public int M_intGMZZ_INT
        {
            get { return m_intGMZZ_INT; }
            set { m_intGMZZ_INT = value; }
        }

        public string M_strGMZZQT_VCHR
        {
            get { return m_strGMZZQT_VCHR; }
            set { m_strGMZZQT_VCHR = value; }
        }

        public string M_strRX_VCHR
        {
            get { return m_strRX_VCHR; }
            set { m_strRX_VCHR = value; }
        }

        public string M_strRXQT_VCHR
        {
            get { return m_strRXQT_VCHR; }
            set { m_strRXQT_VCHR = value; }
        }

        public int M_intWY_INT
        {
            get { return m_intWY_INT; }
            set { m_intWY_INT = value; }
        }

        public string M_strWYYC_VCHR
        {
            get { return m_strWYYC_VCHR; }
            set { m_strWYYC_VCHR = value; }
        }

        public int M_intYD_INT
        {
            get { return m_intYD_INT; }
            set { m_intYD_INT = value; }
        }

        public string M_strYDYC_VCHR
        {
            get { return m_strYDYC_VCHR; }
            set { m_strYDYC_VCHR = value; }
        }

        public int M_intGJ_INT
        {
            get { return m_intGJ_INT; }
            set { m_intGJ_INT = value; }
        }

        public string M_strGJYC_VCHR
        {
            get { return m_strGJYC_VCHR; }
            set { m_strGJYC_VCHR = value; }
        }

        public int M_intGT_INT
        {
            get { return m_intGT_INT; }
            set { m_intGT_INT = value; }
        }

        public string M_strGTYC_VCHR
        {
            get { return m_strGTYC_VCHR; }
            set { m_strGTYC_VCHR = value; }
        }

        public int M_intFJ_INT
        {
            get { return m_intFJ_INT; }
            set { m_intFJ_INT = value; }
        }

        public string M_strFJYC_VCHR
        {
            get { return m_strFJYC_VCHR; }
            set { m_strFJYC_VCHR = value; }
        }

        public string M_strQT_VCHR
        {
            get { return m_strQT_VCHR; }
            set { m_strQT_VCHR = value; }
        }

        /// <summary>
        /// Text, not a number; a caller must parse it, and "5.6" and "5.60" are different strings
        /// though equal as numbers.
        /// </summary>
        public string M_strKFXT1_VCHR
        {
            get { return m_strKFXT1_VCHR; }
            set { m_strKFXT1_VCHR = value; }
        }

        public string M_strKFXT2_VCHR
        {
            get { return m_strKFXT2_VCHR; }
            set { m_strKFXT2_VCHR = value; }
        }

        public string M_strXHDB_VCHR
        {
            get { return m_strXHDB_VCHR; }
            set { m_strXHDB_VCHR = value; }
        }

        public string M_strBXB_VCHR
        {
            get { return m_strBXB_VCHR; }
            set { m_strBXB_VCHR = value; }
        }

        public string M_strXXB_VCHR
        {
            get { return m_strXXB_VCHR; }
            set { m_strXXB_VCHR = value; }
        }

        public string M_strXCGQT_VCHR
        {
            get { return m_strXCGQT_VCHR; }
            set { m_strXCGQT_VCHR = value; }
        }

        public string M_strNDB_VCHR
        {
            get { return m_strNDB_VCHR; }
            set { m_strNDB_VCHR = value; }
        }

        public string M_strNT_VCHR
        {
            get { return m_strNT_VCHR; }
            set { m_strNT_VCHR = value; }
        }

        public string M_strNTT_VCHR
        {
            get { return m_strNTT_VCHR; }
            set { m_strNTT_VCHR = value; }
        }

        public string M_strNQX_VCHR
        {
            get { return m_strNQX_VCHR; }
            set { m_strNQX_VCHR = value; }
        }

        public string M_strNCGQT_VCHR
        {
            get { return m_strNCGQT_VCHR; }
            set { m_strNCGQT_VCHR = value; }
        }

        public string M_strNWLBDB_VCHR
        {
            get { return m_strNWLBDB_VCHR; }
            set { m_strNWLBDB_VCHR = value; }
        }

        /// <summary>
        /// An int among string-typed neighbours; no conversion to or from them happens here.
        /// </summary>
        public int M_intDBQX_INT
        {
            get { return m_intDBQX_INT; }
            set { m_intDBQX_INT = value; }
        }

        public string M_strXQGBZAM_VCHR
        {
            get { return m_strXQGBZAM_VCHR; }
            set { m_strXQGBZAM_VCHR = value; }
        }

        public string M_strXQGCZAM_VCHR
        {
            get { return m_strXQGCZAM_VCHR; }
            set { m_strXQGCZAM_VCHR = value; }
        }

        public string M_strBDB_VCHR
        {
            get { return m_strBDB_VCHR; }
            set { m_strBDB_VCHR = value; }
        }

        public string M_strZDHS_VCHR
        {
            get { return m_strZDHS_VCHR; }
            set { m_strZDHS_VCHR = value; }
        }

        public string M_strJHDHS_VCHR
        {
            get { return m_strJHDHS_VCHR; }
            set { m_strJHDHS_VCHR = value; }
        }

        public string M_strXQJG_VCHR
        {
            get { return m_strXQJG_VCHR; }
            set { m_strXQJG_VCHR = value; }
        }

        public string M_strXNSD_VCHR
        {
            get { return m_strXNSD_VCHR; }
            set { m_strXNSD_VCHR = value; }
        }

        public string M_strXJND_VCHR
        {
            get { return m_strXJND_VCHR; }
            set { m_strXJND_VCHR = value; }
        }

        public string M_strXNND_VCHR
        {
            get { return m_strXNND_VCHR; }
            set { m_strXNND_VCHR = value; }
        }

        public string M_strZDGC_VCHR
        {
            get { return m_strZDGC_VCHR; }
            set { m_strZDGC_VCHR = value; }
        }

        public string M_strGYSZ_VCHR
        {
            get { return m_strGYSZ_VCHR; }
            set { m_strGYSZ_VCHR = value; }
        }

        public string M_strXQDMDZDBDGC_VCHR
        {
            get { return m_strXQDMDZDBDGC_VCHR; }
            set { m_strXQDMDZDBDGC_VCHR = value; }
        }

        public string M_strXQGMDZDBDGC_VCHR
        {
            get { return m_strXQGMDZDBDGC_VCHR; }
            set { m_strXQGMDZDBDGC_VCHR = value; }
        }

        /// <summary>
        /// Float property; reading it into an int truncates, so 12.9f becomes 12.
        /// </summary>
        public float M_fltTHXHDB_INT
        {
            get { return m_fltTHXHDB_INT; }
            set { m_fltTHXHDB_INT = value; }
        }

        public int M_intYXGYBMKY_INT
        {
            get { return m_intYXGYBMKY_INT; }
            set { m_intYXGYBMKY_INT = value; }
        }

        public int M_intYAND_INT
        {
            get { return m_intYAND_INT; }
            set { m_intYAND_INT = value; }
        }

        public string M_strYAND_VCHR
        {
            get { return m_strYAND_VCHR; }
            set { m_strYAND_VCHR = value; }
        }

        public int M_intXDT_INT
        {
            get { return m_intXDT_INT; }
            set { m_intXDT_INT = value; }
        }

        public string M_strXDT_VCHR
        {
            get { return m_strXDT_VCHR; }
            set { m_strXDT_VCHR = value; }
        }

        public int M_intXBXXP_INT
        {
            get { return m_intXBXXP_INT; }
            set { m_intXBXXP_INT = value; }
        }

        public string M_strXBXXP_VCHR
        {
            get { return m_strXBXXP_VCHR; }
            set { m_strXBXXP_VCHR = value; }
        }

        public int M_intBC_INT
        {
            get { return m_intBC_INT; }
            set { m_intBC_INT = value; }
        }

        public string M_strBC_VCHR
        {
            get { return m_strBC_VCHR; }
            set { m_strBC_VCHR = value; }
        }

        public int M_intGJTP_INT
        {
            get { return m_intGJTP_INT; }
            set { m_intGJTP_INT = value; }
        }

        public string M_strGJTP_VCHR
        {
            get { return m_strGJTP_VCHR; }
            set { m_strGJTP_VCHR = value; }
        }

        public string M_strFZJCQT_VCHR
        {
            get { return m_strFZJCQT_VCHR; }
            set { m_strFZJCQT_VCHR = value; }
        }

        /// <summary>
        /// First of nine independent int properties; no sum or check across them is computed.
        /// </summary>
        public int M_intHPZ_INT
        {
            get { return m_intHPZ_INT; }
            set { m_intHPZ_INT = value; }
        }

        public int M_intQXZ_INT
        {
            get { return m_intQXZ_INT; }
            set { m_intQXZ_INT = value; }
        }

        public int M_intYXZ_INT
        {
            get { return m_intYXZ_INT; }
            set { m_intYXZ_INT = value; }
        }

        public int M_intYINXZ_INT
        {
            get { return m_intYINXZ_INT; }
            set { m_intYINXZ_INT = value; }
        }

        public int M_intTSZ_INT
        {
            get { return m_intTSZ_INT; }
            set { m_intTSZ_INT = value; }
        }

        public int M_intSRZ_INT
        {
            get { return m_intSRZ_INT; }
            set { m_intSRZ_INT = value; }
        }

        public int M_intXYZ_INT
        {
            get { return m_intXYZ_INT; }
            set { m_intXYZ_INT = value; }
        }

        public int M_intQYZ_INT
        {
            get { return m_intQYZ_INT; }
            set { m_intQYZ_INT = value; }
        }

        public int M_intTBZ_INT
        {
            get { return m_intTBZ_INT; }
            set { m_intTBZ_INT = value; }
        }

        public string M_strNXGJB_VCHR
        {
            get { return m_strNXGJB_VCHR; }
            set { m_strNXGJB_VCHR = value; }
        }

        public string M_strNXGJBQT_VCHR
        {
            get { return m_strNXGJBQT_VCHR; }
            set { m_strNXGJBQT_VCHR = value; }
        }

        public string M_strSZJB_VCHR
        {
            get { return m_strSZJB_VCHR; }
            set { m_strSZJB_VCHR = value; }
        }

        public string M_strSZJBQT_VCHR
        {
            get { return m_strSZJBQT_VCHR; }
            set { m_strSZJBQT_VCHR = value; }
        }

        public string M_strXZJB_VCHR
        {
            get { return m_strXZJB_VCHR; }
            set { m_strXZJB_VCHR = value; }
        }

        public string M_strXZJBQT_VCHR
        {
            get { return m_strXZJBQT_VCHR; }
            set { m_strXZJBQT_VCHR = value; }
        }

        public string M_strXGJB_VCHR
        {
            get { return m_strXGJB_VCHR; }
            set { m_strXGJB_VCHR = value; }
        }

        public string M_strXGJBQT_VCHR
        {
            get { return m_strXGJBQT_VCHR; }
            set { m_strXGJBQT_VCHR = value; }
        }

        public string M_strYBJB_VCHR
        {
            get { return m_strYBJB_VCHR; }
            set { m_strYBJB_VCHR = value; }
        }

        public string M_strYBJBQT_VCHR
        {
            get { return m_strYBJBQT_VCHR; }
            set { m_strYBJBQT_VCHR = value; }
        }

        public int M_intSJXTJB_INT
        {
            get { return m_intSJXTJB_INT; }
            set { m_intSJXTJB_INT = value; }
        }

        public string M_strSJXTJB_VCHR
        {
            get { return m_strSJXTJB_VCHR; }
            set { m_strSJXTJB_VCHR = value; }
        }

        public int M_intQTXTJB_INT
        {
            get { return m_intQTXTJB_INT; }
            set { m_intQTXTJB_INT = value; }
        }

        public string M_strQTXTJB_VCHR
        {
            get { return m_strQTXTJB_VCHR; }
            set { m_strQTXTJB_VCHR = value; }
        }

        /// <summary>
        /// Any int is stored; allowed values are not defined in this class.
        /// </summary>
        public int M_intJKPJ_INT
        {
            get { return m_intJKPJ_INT; }
            set { m_intJKPJ_INT = value; }
        }

        /// <summary>
        /// Numbered strings one to four, each independent and nullable.
        /// </summary>
        public string M_strYC1_VCHR
        {
            get { return m_strYC1_VCHR; }
            set { m_strYC1_VCHR = value; }
        }

        public string M_strYC2_VCHR
        {
            get { return m_strYC2_VCHR; }
            set { m_strYC2_VCHR = value; }
        }

        public string M_strYC3_VCHR
        {
            get { return m_strYC3_VCHR; }
            set { m_strYC3_VCHR = value; }
        }

        public string M_strYC4_VCHR
        {
            get { return m_strYC4_VCHR; }
            set { m_strYC4_VCHR = value; }
        }

        public string M_strJKZD_VCHR
        {
            get { return m_strJKZD_VCHR; }
            set { m_strJKZD_VCHR = value; }
        }

        public string M_strWXYSKZ_VCHR
        {
            get { return m_strWXYSKZ_VCHR; }
            set { m_strWXYSKZ_VCHR = value; }
        }

        public string M_strJTZMB_VCHR
        {
            get { return m_strJTZMB_VCHR; }
            set { m_strJTZMB_VCHR = value; }
        }

        public string M_strJYJZYM_VCHR
        {
            get { return m_strJYJZYM_VCHR; }
            set { m_strJYJZYM_VCHR = value; }
        }

        public string M_strWXYSKZQT_VCHR
        {
            get { return m_strWXYSKZQT_VCHR; }
            set { m_strWXYSKZQT_VCHR = value; }
        }

        public string M_strCREATEDOCTORID_CHR
        {
            get { return m_strCREATEDOCTORID_CHR; }
            set { m_strCREATEDOCTORID_CHR = value; }
        }

        public string M_strCREATEDOCTORNAME_VCHR
        {
            get { return m_strCREATEDOCTORNAME_VCHR; }
            set { m_strCREATEDOCTORNAME_VCHR = value; }
        }

        /// <summary>
        /// Reads DateTime.MinValue if never set, since nothing here stamps the creation time.
        /// </summary>
        public DateTime M_dtmCREATEDATE_DAT
        {
            get { return m_dtmCREATEDATE_DAT; }
            set { m_dtmCREATEDATE_DAT = value; }
        }

        public string M_strMODIFYDOCTORID_CHR
        {
            get { return m_strMODIFYDOCTORID_CHR; }
            set { m_strMODIFYDOCTORID_CHR = value; }
        }

        /// <summary>
        /// Holding an id here does not mark the record deleted anywhere in this class; no flag or
        /// status changes with it.
        /// </summary>
        public string M_strDELETEDOCTORID_CHR
        {
            get { return m_strDELETEDOCTORID_CHR; }
            set { m_strDELETEDOCTORID_CHR = value; }
        }

        /// <summary>
        /// Int flag-like values with no checks; any int, including negatives, is stored.
        /// </summary>
        public int M_intWITHCT_INT
        {
            get { return m_intWITHCT_INT; }
            set { m_intWITHCT_INT = value; }
        }

        public int M_intWITHFZJC_INT
        {
            get { return m_intWITHFZJC_INT; }
            set { m_intWITHFZJC_INT = value; }
        }

        public string M_strENTRYPERSONID_CHR
        {
            get { return m_strENTRYPERSONID_CHR; }
            set { m_strENTRYPERSONID_CHR = value; }
        }

        public string M_strENTRYPERSONNAME_VCHR
        {
            get { return m_strENTRYPERSONNAME_VCHR; }
            set { m_strENTRYPERSONNAME_VCHR = value; }
        }

        /// <summary>
        /// Distinct from M_intSSY_INT; the two are never copied into each other.
        /// </summary>
        public int M_intSSYR_INT
        {
            get { return m_intSSYR_INT; }
            set { m_intSSYR_INT = value; }
        }

        public int M_intSZYR_INT
        {
            get { return m_intSZYR_INT; }
            set { m_intSZYR_INT = value; }
        }

        /// <summary>
        /// First of four QUEC strings; each slot is read and written separately.
        /// </summary>
        public string M_strQUEC1_VCHR
        {
            get { return m_strQUEC1_VCHR; }
            set { m_strQUEC1_VCHR = value; }
        }

        public string M_strQUEC2_VCHR
        {
            get { return m_strQUEC2_VCHR; }
            set { m_strQUEC2_VCHR = value; }
        }

        public string M_strQUEC3_VCHR
        {
            get { return m_strQUEC3_VCHR; }
            set { m_strQUEC3_VCHR = value; }
        }

        public string M_strQUEC4_VCHR
        {
            get { return m_strQUEC4_VCHR; }
            set { m_strQUEC4_VCHR = value; }
        }

        public string M_strQUC1_VCHR
        {
            get { return m_strQUC1_VCHR; }
            set { m_strQUC1_VCHR = value; }
        }

        public string M_strQUC2_VCHR
        {
            get { return m_strQUC2_VCHR; }
            set { m_strQUC2_VCHR = value; }
        }

        public string M_strQUC3_VCHR
        {
            get { return m_strQUC3_VCHR; }
            set { m_strQUC3_VCHR = value; }
        }

        public string M_strQUC4_VCHR
        {
            get { return m_strQUC4_VCHR; }
            set { m_strQUC4_VCHR = value; }
        }

        public string M_strCLYC1_VCHR
        {
            get { return m_strCLYC1_VCHR; }
            set { m_strCLYC1_VCHR = value; }
        }

        public string M_strCLYC2_VCHR
        {
            get { return m_strCLYC2_VCHR; }
            set { m_strCLYC2_VCHR = value; }
        }

        public string M_strCLYC3_VCHR
        {
            get { return m_strCLYC3_VCHR; }
            set { m_strCLYC3_VCHR = value; }
        }

        public string M_strCLYC4_VCHR
        {
            get { return m_strCLYC4_VCHR; }
            set { m_strCLYC4_VCHR = value; }
        }

        public int M_intJTXWSJ_INT
        {
            get { return m_intJTXWSJ_INT; }
            set { m_intJTXWSJ_INT = value; }
        }

        public int M_intMZBDXY_INT
        {
            get { return m_intMZBDXY_INT; }
            set { m_intMZBDXY_INT = value; }
        }

        /// <summary>
        /// Last property; like the rest, it simply returns or stores its int field.
        /// </summary>
        public int M_intMZBDXYTS_INT
        {
            get { return m_intMZBDXYTS_INT; }
            set { m_intMZBDXYTS_INT = value; }
        }
    }
    #endregion
}
