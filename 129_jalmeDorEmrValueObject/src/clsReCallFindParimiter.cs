/*
 * Holds the options for a record search as one serializable object with public fields and no
 * methods. Many filters come as a bool switch followed by one value or by a start and end pair.
 * Defaults leave every switch false, strings empty and dates at DateTime.MinValue, so a new
 * instance has every switch off.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 查询病案参数_新
    /// </summary>
    [System.Serializable]
    public class clsReCallFindParimiter
    {
        public bool m_blnIsAllDept = false; //全院
        /// <summary>
        /// Despite its m_str prefix this field is an int, defaulting to 0.
        /// </summary>
        public int m_strOutPatient = 0;   //区分住院病人还是出院病人
        public string m_strPayKind = string.Empty; //支付方式
        /// <summary>
        /// The array has no initializer and starts null, while m_strPayKind starts empty, so on a
        /// fresh instance the two differ: one null, one empty.
        /// </summary>
        public string[] m_strPayKindArr;
        public bool m_blnInfection = false;//传染病
        /// <summary>
        /// The infection filter has three switches: the main one, one for text and one for ICD
        /// codes, the last paired with the start and end strings below.
        /// </summary>
        public bool m_blnInfectionText = false;
        public bool m_blnInfectionIcd = false;
        public string m_strInfection = string.Empty;
        public string m_strInfectionIcdStart = string.Empty;
        public string m_strInfectionIcdEnd = string.Empty;
        public bool m_blnKnub = false;//肿瘤
        public bool m_blnKnubText = false;
        public bool m_blnKnubIcd = false;
        public string m_strKnub = string.Empty;
        /// <summary>
        /// Unlike the infection ICD filter, the tumour ICD filter is one string, not a start and
        /// end range.
        /// </summary>
        public string m_strKnubIcd = string.Empty;
        public bool m_blnIsOut = false;//出院日期
        /// <summary>
        /// Date ranges are start and end DateTime pairs that default to MinValue when unset.
        /// </summary>
        public DateTime m_dtOutStart = DateTime.MinValue;
        public DateTime m_dtOutEnd = DateTime.MinValue;
        public bool m_blnIsInPatienDt = false; //住院日期
        public DateTime m_dtInPatientStart = DateTime.MinValue;
        public DateTime m_dtInPatientEnd = DateTime.MinValue;
        public bool m_blnBrithDate = false; //出生日期
        public DateTime m_dtBirthStart = DateTime.MinValue;
        public DateTime m_dtBirthEnd = DateTime.MinValue;
        public string m_strSex = string.Empty; //性别
        public bool m_blnIsFirstDialoge = false; //是否是第一诊断
        public bool m_blnDialogCode = false;//诊断代码
        public string m_strDialogCodeStart = string.Empty;
        public string m_strDialogCodeEnd = string.Empty;
        public bool m_blnOprCode = false;
        public string m_strOprCodeStart = string.Empty;
        public string m_strOprCodeEnd = string.Empty;
        /// <summary>
        /// The switches from m_blnPatName through m_blnOutpatDinose come first, and their values
        /// follow after m_dtOperateDateEnd in the same order; m_blnOperatedate is the exception,
        /// its values being the two operation dates.
        /// </summary>
        public bool m_blnPatName = false;
        public bool m_blnPatid = false;
        public bool m_blnOutHosdeptid = false;
        public bool m_blnOutDicuss = false;
        public bool m_blnDIRECTORDT = false;
        public bool m_blnSUBDIRECTORDT = false;
        public bool m_blnDT = false;
        public bool m_blnINHJALRIRIADT = false;
        public bool m_blnOperater = false;
        public bool m_blnasiss = false;
        public bool m_blnasisType = false;
        public bool m_blnSENSITIVE = false;
        public bool m_blnOperatename = false;
        public bool m_blnOperatedate = false;
        /// <summary>
        /// The operation date range sits between the switches and their string values, next to its
        /// own switch.
        /// </summary>
        public DateTime m_dtOperateDateStart = DateTime.MinValue;
        public DateTime m_dtOperateDateEnd = DateTime.MinValue;
        public bool m_blnOutpatDinose = false;
        public string m_strPatName = string.Empty;
        public string m_strPatid = string.Empty;
        public string m_strOutHosdeptid = string.Empty;
        public string m_strOutDicuss = string.Empty;
        public string m_strDIRECTORDT = string.Empty;
        public string m_strSUBDIRECTORDT = string.Empty;
        public string m_strDT = string.Empty;
        public string m_strINHJALRIRIADT = string.Empty;
        public string m_strOperater = string.Empty;
        public string m_strasiss = string.Empty;
        public string m_strasisType = string.Empty;
        public string m_strSENSITIVE = string.Empty;
        public string m_strOperatename = string.Empty;
        public string m_strOutpatDinose = string.Empty;
    }
}
