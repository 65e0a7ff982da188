/*
 * Defines six serializable record types that derive from clsJALMEDOR_BaseVO and expose only public
 * fields, with no methods or validation. Every string field starts as string.Empty and every
 * decimal as 0M, so an unset value reads as empty or zero rather than null. The types group fields
 * for patient base info, a registration, a fee detail line, a charge input, a charge return and a
 * set of numbered slots. Some names repeat across types: strZyh in the registration, fee-detail
 * and charge-input types, strJylsh in the registration, fee-detail and charge-return types, and
 * decZhye in the registration and charge-return types.
 */
namespace jalmeDor.Ins.ValueObject
{
    using System;

    /// <summary>
    /// All sixteen fields are strings, including strAge and the date-like strChangeDate,
    /// strLockStart and strLockEnd, so any parsing or range check falls to the code that reads
    /// them.
    /// </summary>
    [Serializable]
    public class clsSZSYBPatientBaseInfoVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strName = string.Empty;
        public string strSex = string.Empty;
        public string strAge = string.Empty;
        public string strIDCardNo = string.Empty;
        public string strNation = string.Empty;
        public string strAddress = string.Empty;
        public string strWorkType = string.Empty;
        public string strOfficeFlag = string.Empty;
        public string strWorkPlace = string.Empty;
        public string strInsStructNo = string.Empty;
        public string strLockFlag = string.Empty;
        public string strLockReason = string.Empty;
        public string strChangeType = string.Empty;
        public string strChangeDate = string.Empty;
        public string strLockStart = string.Empty;
        public string strLockEnd = string.Empty;
    }

    /// <summary>
    /// Mixes one bool, one decimal and 31 strings, and keeps dates such as strInHosDate and
    /// strOutHosDate as text. blnIsMZJZ starts false and decZhye starts at 0M.
    /// </summary>
    [Serializable]
    public class clsSZSYBRegisteInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public bool blnIsMZJZ = false;
        public string strHisMZZYid = string.Empty;
        public string strRegisteId = string.Empty;
        public string strPatientCardNo = string.Empty;
        public string strPatientId = string.Empty;
        public string strZyh = string.Empty;
        public string strYllb = string.Empty;
        public string strYbNo = string.Empty;
        public string strDept = string.Empty;
        public string strDeptId = string.Empty;
        public string strDoctor = string.Empty;
        public string strDoctorId = string.Empty;
        public string strInHosDate = string.Empty;
        public string strInDiagIcdCode = string.Empty;
        public string strInDiag = string.Empty;
        public string strOutDiagIcdCode = string.Empty;
        public string strOutDiag = string.Empty;
        public string strOperator = string.Empty;
        public string strOperatorId = string.Empty;
        public decimal decZhye = 0M;
        public string strBfzxx = string.Empty;
        public string strJylsh = string.Empty;
        public string strYZcyymc = string.Empty;
        public string strJzzzysj = string.Empty;
        public string strOutHosReason = string.Empty;
        public string strOutHosDate = string.Empty;
        public string strBedNo = string.Empty;
        public string strBirthcertNo = string.Empty;
        public string strCivilcertNo = string.Empty;
        public string strReferralNo = string.Empty;
        public string strIsTrauma = string.Empty;
        public string strYbDiagIcdCode = string.Empty;
        public string strYbDiagName = string.Empty;
    }

    /// <summary>
    /// Holds four decimal fields that start at 0M and sixteen string fields. The class computes
    /// nothing, so each decimal keeps whatever value the caller assigns.
    /// </summary>
    [Serializable]
    public class clsSZSYBFeeDetailVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public decimal decDj = 0M;
        public decimal decSl = 0M;
        public decimal decJe = 0M;
        public decimal decXmdj = 0M;
        public string strZyh = string.Empty;
        public string strCfh = string.Empty;
        public string strKfrq = string.Empty;
        public string strXmyblsh = string.Empty;
        public string strXmid = string.Empty;
        public string strYynm = string.Empty;
        public string strXmmc = string.Empty;
        public string strJzbz = string.Empty;
        public string strCfys = string.Empty;
        public string strJbr = string.Empty;
        public string strDw = string.Empty;
        public string strGg = string.Empty;
        public string strJx = string.Empty;
        public string strCxlsh = string.Empty;
        public string strJylsh = string.Empty;
        public string strSpbz = string.Empty;
    }

    /// <summary>
    /// The two decimals, decZycr and decBcjszje, start at 0M. The six other fields are strings,
    /// including the date-like strZtjszzrq and strJzrq.
    /// </summary>
    [Serializable]
    public class clsSZSYBChargeInVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public decimal decZycr = 0M;
        public decimal decBcjszje = 0M;
        public string strZyh = string.Empty;
        public string strJslb = string.Empty;
        public string strJbr = string.Empty;
        public string strZhyezfbz = string.Empty;
        public string strZtjszzrq = string.Empty;
        public string strJzrq = string.Empty;
    }

    /// <summary>
    /// Ten decimal fields start at 0M, so a result that was never filled in reads as all zeros.
    /// strJylsh is the only string.
    /// </summary>
    [Serializable]
    public class clsSZSYBChargeReturnVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public decimal decTczf = 0M;
        public decimal decZhzf = 0M;
        public decimal decGwybc = 0M;
        public decimal decXjzf = 0M;
        public decimal decDelpje = 0M;
        public decimal decLsqfxgwyfh = 0M;
        public decimal decZhye = 0M;
        public decimal decDbzddylzgdz = 0M;
        public decimal decMzjzje = 0M;
        public decimal decMzjzmzye = 0M;
        public string strJylsh = string.Empty;
    }

    /// <summary>
    /// Holds five numbered decimal slots and five numbered string slots and nothing else. Each slot
    /// starts at 0M or string.Empty.
    /// </summary>
    [Serializable]
    public class clsSZSYBBackVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public decimal decBack1 = 0M;
        public decimal decBack2 = 0M;
        public decimal decBack3 = 0M;
        public decimal decBack4 = 0M;
        public decimal decBack5 = 0M;
        public string strBack1 = string.Empty;
        public string strBack2 = string.Empty;
        public string strBack3 = string.Empty;
        public string strBack4 = string.Empty;
        public string strBack5 = string.Empty;
    }
}
