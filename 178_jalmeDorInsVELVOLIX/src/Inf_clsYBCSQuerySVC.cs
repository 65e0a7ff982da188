/*
 * Declares the read side of a service tied to the assembly and class named in the attribute. Each
 * method takes a hjalriria ID string and returns a long, except one overload of
 * m_lngGetPatientInfo, which returns bool. Results come back through out parameters as DataTables,
 * Hashtables, arrays, lists or value objects, and one method also passes strings by ref.
 * Value-object types returned here, such as clsDGExtra_VO and the list and dictionary of
 * clsDGZyxmcs_VO, are the same types the companion write interface Inf_clsYBCSRequiredSVC accepts.
 * A caller can therefore read with this interface and pass the objects straight to that one.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Collections;
using jalmeDor;
using System.Data;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.VELVOLIX
{
    [ComImport("Ins.VELVOLIX.Svc.dll", "jalmeDor.Ins.VELVOLIX.Svc.clsYBCSQuerySVC")]
    public interface Inf_clsYBCSQuerySVC
    {
        /// <summary>
        /// Has exactly the parameter list of m_lngGetMedicalRecordInfo further down, and the two
        /// differ only by name; the start and end dates are strings here rather than DateTime
        /// values.
        /// </summary>
        long m_lngGetMedicalRecordInfoPub(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange, string str_HjalririaId, out DataTable dtDetail);

        long m_lngGetDgmzjsdata(string strRecipeID, string strOldInvNO, out DataTable dtResult, string strHjalririaID);

        long m_lngGetZYYBRegister(string strRegisterId, out DataTable dtResult, string strHjalririaID);

        /// <summary>
        /// C# requires the three ref strings to be assigned before the call, and they may come back
        /// changed; the two value objects and both decimals are outputs only.
        /// </summary>
        long m_lngGetZYYBDyxs(string strJslb, string strRegisterId, ref string strName, ref string strZyh, ref string strStatus, out clsDGZydyxs_VO objDgzydyxsVo, out clsDGZyjsfh_VO objDgzyjsfhVo, out decimal decZyfyze, out decimal decGrzfeije, string strHjalririaID);

        long m_lngGetDgzyxmcs(string strRegisterId, out List<clsDGZyxmcs_VO> lstDgzyxmcsVo, string strHjalririaID);

        long m_lngGetRegisterId(DateTime p_dateBegin, DateTime p_dateEnd, out DataTable dtResult, string strHjalririaID);

        /// <summary>
        /// This overload is told apart by its leading DateTime pair. The shorter form takes only
        /// the register ID and hjalriria ID.
        /// </summary>
        long m_lngGetDgzyxmcs(DateTime p_dateBegin, DateTime p_dateEnd, string p_strRegisterId, out List<clsDGZyxmcs_VO> lstDgzyxmcsVo, string strHjalririaID);

        long m_lngGetZYYBjs(string strJslb, string strInvNo, string strZDZMHM, decimal decTotal, string strRegisterId, out clsDGZyjs_VO objDgzyjsVo, string strHjalririaID);

        /// <summary>
        /// The maximum and minimum come back as strings rather than DateTime values.
        /// </summary>
        long m_lngGetZYFYSJ(string strRegisterId, out string strMaxDate, out string strMinDate, string strHjalririaID);

        long m_lngGetZYYBCydj(string strRegisterId, string strJZJLH, out clsDGZycydj_VO objDgzycydjVo, string strHjalririaID);

        long m_lngGetUserRegister(out clsDGYBjbrzc_VO[] p_dtbResult, string strHjalririaID);

        long m_lngCSYBChargeCancel(string p_strInvoice, out clsDGExtra_VO objDgextraVo, string strMZorZY, out bool p_blRefund, string strHjalririaID);

        long m_lngGetYBChargeZY(string p_strRegisterId, out clsDGExtra_VO objDgextraVo, string strHjalririaID);

        long m_lngGetPatientInfo(string p_InpatientID, string strFlag, out DataTable dtResult, string strHjalririaID);

        /// <summary>
        /// This overload returns bool rather than long. C# cannot overload on return type, so it is
        /// told apart from the four-parameter version only by taking two strings.
        /// </summary>
        bool m_lngGetPatientInfo(string p_strRegisterId, string strHjalririaID);

        long m_lngGetDoctorInfo(out DataTable m_dtDoctor, string strHjalririaID);

        long m_lngGetDeptInfo(out DataTable m_dtDept, string strHjalririaID);

        long m_lngGetBednoInfo(out DataTable m_dtBedno, string strHjalririaID);

        long m_lngGetSentRerID(string m_strRegisterId, out DataTable dtResult, string strHjalririaID);

        long m_lngGetOutRegisterId(DateTime p_dateBegin, DateTime p_dateEnd, out DataTable dtResult, string strHjalririaID);

        long m_lngGetOutInfo(string RegisterId, out DataTable dtTbale, string strHjalririaID);

        long m_lngGetPaition(string m_strR, out DataTable dtTbale, string strHjalririaID);

        long m_lngGetDiagnosis(string m_strR, out DataTable dtResult, string strHjalririaID);

        long m_lngGetOperation(string m_strR, out DataTable dtable, string strHjalririaID);

        long m_lngGetJZJLHbyInpatientID(string p_strID, out DataTable p_dtResult, string strHjalririaID);

        long m_lngGetJSHbyJZJLH(string p_strID, out DataTable p_dtResult, string strHjalririaID);

        /// <summary>
        /// The hjalriria ID comes before the out parameter here, unlike most methods, where it is
        /// last.
        /// </summary>
        long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig);

        /// <summary>
        /// Like the method above and every method after it, this places the hjalriria ID before the
        /// out parameters.
        /// </summary>
        long m_lngGetDicData(string p_strDicType, string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetICD10Data(string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetMedicalRecordInfo(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange, string str_HjalririaId, out DataTable dtDetail);

        long m_lngGetMedicalRecordDicElement(string p_strCaseId, string str_HjalririaId, out DataTable dtDetail);

        long m_lngGetMedicalRecordAllBASYdic(string p_strCaseId, string p_strCaseType, string str_HjalririaId, out DataTable dtDetail);

        long m_lngGetInsuranceTypeByItemid(string strItemid, string strHjalririaId, out string strInsuranceType);

        /// <summary>
        /// Returns two results at once; the dictionary has the same type as the refund-record
        /// argument of m_lngUpdateDgzyxmcs in the write interface.
        /// </summary>
        long m_lngGetInpatientInfo(string strRegiterId, string strHjalririaId, out DataTable dtPatinetInfo, out Dictionary<string, clsDGZyxmcs_VO> dicRefundRecord);

        long m_lngGetDeptForHashTable(string p_strHjalririaID, out Hashtable p_htConfig);
    }
}
