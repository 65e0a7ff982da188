/*
 * Declares the members of the supported patient service class named in the attribute. Every member
 * takes a hjalriria ID string. Only the hzyl pay-type check and the pay-type flag lookup also take
 * an IPrincipal. Most results come back through out parameters as DataTables or value objects, but
 * one GetPatientInfoByCardID overload returns the VO directly and m_strGetpatientidentityno
 * returns a string.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatient_Supported_Svc")]
    public interface Inf_clsPatient_Supported_Svc
    {
        long IsHavedAll(string p_strEmpId, string p_strHjalririaID, out bool p_bnlRes);

        /// <summary>
        /// Overloaded with the next line: four strings plus the out table bind here, three strings
        /// bind there, so positional date and department arguments must match that count.
        /// </summary>
        long GetPatientCaseBysection(string firstdate, string lastdate, string deptname, string p_strHjalririaID, out DataTable dt);
        long GetPatientCaseBysection(string firstdate, string lastdate, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// Two forms of one lookup: this one returns a long and fills p_objResult, and the next
        /// returns the VO itself.
        /// </summary>
        long GetPatientInfoByCardID(string p_strCardID, string p_strHjalririaID, out clsPatient_VO p_objResult);
        clsPatient_VO GetPatientInfoByCardID(string p_strCardID, string p_strHjalririaID);
        long lngCheckIfPatientOrNot(string[] p_strConditionArr, string p_strHjalririaID, out DataTable p_dtbResult);
        long lngCheckPatientSSCard(string p_strSSCarderID, string p_strHjalririaID, out DataTable p_dtbResult);
        long lngGetAreaAndStreetName(string[] p_strIDArr, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngCheckhzylPayType(IPrincipal objPrincipal, string strName, string strIdCard, string p_strHjalririaID, out clsPatientHzyl_VO objHzyl_Vo);
        long m_lngDataTableT_bse_paycardtypeForCardControl(string p_strHjalririaID, out DataTable p_dt);
        /// <summary>
        /// The account unit name is passed by ref, so the caller must assign p_strAcctUnintName
        /// before the call.
        /// </summary>
        long m_lngGetAcctUnitName(string p_strAcctUnitCode, string p_strHjalririaID, ref string p_strAcctUnintName);
        long m_lngGetAcctUnitsList(string p_strEnterpriseID, string p_strEnterpriseName, bool p_blnShowInUse, bool p_blnShowDel, bool p_blnIsQuery, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatTypeFLAG(IPrincipal p_objPrincipal, string strTypeID, string p_strHjalririaID, out clstPatientPaytype_VO PatienVO);
        long m_lngGetPatientIDNo(string p_strNo, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatientInformation(string m_strPatientName, string p_strHjalririaID, out DataTable m_objTable);
        /// <summary>
        /// Without blnExists, the long return is the only output; the overload below adds an out
        /// bool.
        /// </summary>
        long m_lngVerifyCardNO(string strCardNO, string p_strHjalririaID);
        long m_lngVerifyCardNO(string strCardNO, string p_strHjalririaID, out bool blnExists);
        /// <summary>
        /// Here the out array comes before the patient ID, whereas in the other members of this
        /// interface the outputs come last.
        /// </summary>
        long m_lngGetPatientcardtypeArr(string p_strHjalririaID, out clsPatientcardtypeVO[] p_objResultArr, string p_strPatientId);

        long m_lngGetPatientInformationEx(string m_strPatientName, string p_strHjalririaID, out DataTable m_objTable);
        long m_lngGetPatientInformation2(string p_strIDCard, string p_strHjalririaID, out DataTable m_objTable);
        long m_lngGetPatientInformation3(string p_strShbzh, string p_strPayTypeId, string p_strHjalririaID, out DataTable m_objTable);
        long m_lngGetVillageBoard(string CantonCode, string p_strHjalririaID, out DataTable dt);
        string m_strGetpatientidentityno(string pid, string paytypeid, string p_strHjalririaID);
    }
}
