/*
 * Declares the member list that callers use to reach the patient service class named in the
 * attribute; no implementation sits here. Most members take an IPrincipal and a hjalriria ID
 * string, return a long, and hand data back through out parameters as DataTables, value-object
 * arrays or strings. Out arguments need no starting value from the caller. Ref arguments, such as
 * a patient VO or a DataTable, must be assigned before the call and may be replaced by it. Several
 * names are overloaded, so the argument list decides which member a call binds to.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// This is not the interop ComImport, which takes no arguments, and
    /// System.Runtime.InteropServices is not imported. It resolves to the
    /// jalmeDor.Base.ObjectGenerator attribute, which names the assembly file and the full class
    /// name behind these members.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPatientSvc")]
    public interface Inf_clsPatientSvc
    {
        /// <summary>
        /// This overload takes a status and a hjalriria ID. The next one instead hands back the new
        /// record ID as an out value.
        /// </summary>
        long m_lngAddNewPatient(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, string status, string p_strHjalririaID);
        /// <summary>
        /// The only add overload with no hjalriria ID string; overload resolution picks it because
        /// an out argument sits in second position.
        /// </summary>
        long m_lngAddNewPatient(IPrincipal p_objPrincipal, out string p_strRecordID, clsPatient_VO p_objRecord);
        /// <summary>
        /// CardId is an out value, so the caller reads the new card ID only after the call returns.
        /// </summary>
        long m_lngAddNewPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out string CardId, clsPatientCardVO p_objRecord);
        /// <summary>
        /// The patient VO goes in by ref, so the caller must pass an assigned variable, and the
        /// implementation may put a different object in it; read the variable again after the call.
        /// </summary>
        long m_lngAddNewPatientForLis(IPrincipal p_objPrincipal, string p_strHjalririaID, ref clsPatient_VO p_objPatientVO);
        /// <summary>
        /// Has the same parameter shape as the next member, so only the method name decides which
        /// of the two a call reaches.
        /// </summary>
        long m_lngAddNewPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord);
        long m_lngAddNewPatientIndexInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord);
        /// <summary>
        /// Takes no IPrincipal and has no out value, so the long return is the only result.
        /// </summary>
        long m_lngAddNewPatientcardtype(string p_strHjalririaID, clsPatientcardtypeVO p_objVO);
        long m_lngAddPatientIdTypeIdNo(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo, string p_strHjalririaID);
        /// <summary>
        /// Takes only the principal and an int, and the long return is the only output.
        /// </summary>
        long m_lngBrowseFrontN(IPrincipal p_objPrincipal, int objN);
        long m_lngDelPatientCardIDByPatientID(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);
        long m_lngDelPatientidxByPatientID(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);
        long m_lngDeleImg(IPrincipal p_objPrincipal, string strPatientID, int statue, string p_strHjalririaID);
        long m_lngDeletePatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);
        /// <summary>
        /// Reports back through two out values, a message string and a bool, so the caller needs no
        /// initial values for outMsg or flag.
        /// </summary>
        long m_lngExitPhoneNum(string pID, string strCellPhone, string p_strHjalririaID, out string outMsg, out bool flag);
        /// <summary>
        /// The search arrives as a List of string arrays plus one Arg string, and the matches come
        /// back in a single DataTable.
        /// </summary>
        long m_lngFindRow(IPrincipal p_objPrincipal, System.Collections.Generic.List<string[]> strFormat, string Arg, string p_strHjalririaID, out DataTable dtbPatientInfo);
        long m_lngFindThorwAllHjalriria(string p_strPhoneNo, string p_strHjalririaID, out clsPatient_VO[] p_objResultArr);
        long m_lngFindWithInsuranceID(IPrincipal p_objPrincipal, string payTypeid, string InsuranceID, string p_strHjalririaID, out DataTable dtbPatientInfo);
        long m_getCSDict(string p_strHjalririaID, string strCat, out DataTable dtResult);
        /// <summary>
        /// Fills both a DataTable and a clsPatientPayTypeVO array, while the BIH variant on the
        /// next line fills only the array.
        /// </summary>
        long m_GetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt, out clsPatientPayTypeVO[] objPatientTypeVO);
        long m_GetBIHPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientPayTypeVO[] objPatientTypeVO);
        long m_lngGetDistrict(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtDistrict);
        long m_lngGetMaxCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out string arr);
        long m_lngGetPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientCardInfoVO[] p_objResultArr);
        long m_lngGetPatientCategory(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbPatientType);
        long m_lngGetPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsclsPatientIdxVO[] p_objResultArr);
        long m_lngGetPatientInfo(string p_strPatientID, string p_strHjalririaID, out DataTable p_objTable);
        long m_lngGetPatientInfoByDate(IPrincipal p_objPrincipal, string strFromDat, string strToDat, string p_strHjalririaID, out DataTable dtbPatientInfo);
        long m_lngGetPatientListByFuzzyCriteria(IPrincipal p_objPrincipal, int intQueryType, string p_strFuzzyField, string p_strFuzzyValue, string p_strOrderByField, bool p_blnDesc, string p_strHjalririaID, out clsPatient_VO[] objPatientList);
        long m_lngGetPatientReceive(IPrincipal p_objPrincipal, bool p_blnSortBySort, string strDoctor, string strDep, string p_strHjalririaID, out DataTable dt);
        long m_lngGetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsDict_VO[] objDictVOList);
        long m_lngGetPatientVO(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatientVO[] p_objResultArr);
        long m_lngGetStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// Unlike the other lookups here, the DataTable is passed by ref: the caller must assign it
        /// before calling (null is enough) and may get a different table back.
        /// </summary>
        long m_lngGetTodayPatient(IPrincipal p_objPrincipal, string p_strHjalririaID, ref DataTable dtbTodayPatient);
        /// <summary>
        /// Both m_strGetZLCardNO overloads return the string itself instead of a long; the second
        /// adds an ID-card string in front of the hjalriria ID.
        /// </summary>
        string m_strGetZLCardNO(string p_strHjalririaID);
        string m_strGetZLCardNO(string p_strIDCard, string p_strHjalririaID);
        long m_lngInsertPatientidentityno(string pid, string paytypeid, string idno, string p_strHjalririaID);
        long m_lngIssueNewPatientCard(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, string status, string p_strHjalririaID);
        /// <summary>
        /// Returns void and takes no hjalriria ID, so the card number comes back only through
        /// newCard.
        /// </summary>
        void m_mthGetCardNO(out string newCard);
        long m_lngModifyPatient(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientVO p_objRecord);
        long m_lngModifyPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientCardInfoVO p_objRecord);
        /// <summary>
        /// Takes index, patient and card VOs in one call; m_lngPatientAffair below takes the same
        /// three types and adds four out strings.
        /// </summary>
        long m_lngModifyPatientAffair(IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO objPatienIdxVO, clsPatient_VO objPatienVO, clsPatientCardVO p);
        long m_lngModifyPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO p_objRecord);
        long m_lngModifyPatientRe(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatient_VO p_objRecord);
        /// <summary>
        /// The four out strings (m_strID1, m_strID2, cardId, patientID) are interleaved with the
        /// three VO inputs, so a positional call must follow this exact order.
        /// </summary>
        long m_lngPatientAffair(IPrincipal p_objPrincipal, string p_strHjalririaID, out string m_strID1, out string m_strID2, clsclsPatientIdxVO objPatienIdxVO, clsPatient_VO objPatienVO, clsPatientCardVO objPatienCardVO, out string cardId, out string patientID);
        long m_lngSetPatient(IPrincipal p_objPrincipal, string p_strHjalririaID, ref clsPatient_VO p_objPatientVO);
        /// <summary>
        /// Takes no principal and no hjalriria ID: a DataTable goes in, and the VO array is passed
        /// by ref, so the caller must assign it first.
        /// </summary>
        void m_SetPatientVo(DataTable dtbResult, ref clsPatient_VO[] p_objResultArr);
        long m_lngShowOneRecord(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatient_VO[] objPatientVO);
        long m_lngUpdatePatient(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, string p_strHjalririaID);
        long m_lngUpdatePatientcardtype(string p_strHjalririaID, clsPatientcardtypeVO p_objVO);
        long m_lngcommPatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID);
        /// <summary>
        /// Takes only a hjalriria ID and a health-card string, with no out value.
        /// </summary>
        long m_lngGetPatientcardtype(string p_strHjalririaID, string p_strHealthCard);
    }
}
