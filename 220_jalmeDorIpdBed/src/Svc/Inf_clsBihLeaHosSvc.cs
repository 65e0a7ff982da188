/*
 * Declares a service contract built around clsT_Opr_Bih_Leave_VO records. Its members also record
 * transfers, check orders and charges, read and write diagnoses and out-hospital certificates, and
 * save, update or delete disease entries. Almost every member takes an IPrincipal first and a
 * hjalriria ID last, and reports through a long return with out parameters. The two InsertTransfer
 * overloads take no hjalriria ID. m_lngGetOrderNeedConfirm takes no principal and places its out
 * DataTable after the hjalriria ID.
 */
using System;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// As in the bed service, both attribute arguments are plain strings naming a DLL and a class.
    /// </summary>
    [ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsBihLeaHosSvc")]
    public interface Inf_clsBihLeaHosSvc
    {
        /// <summary>
        /// This takes an enmHjalriria value in addition to the hjalriria ID string, so callers must
        /// supply both.
        /// </summary>
        long PreLeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, int m_intCheckOrderStatus, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Takes only the leave record, without the order-check int and the enmHjalriria value that
        /// PreLeaveHjalriria requires.
        /// </summary>
        long LeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string p_strHjalririaID);
        long GetPreLeaveByRegisterIDForRePrint(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out clsT_Opr_Bih_Leave_VO p_objResult, string p_strHjalririaID);
        /// <summary>
        /// This has the same signature as the ForRePrint variant above, so only the name selects
        /// between them.
        /// </summary>
        long GetPreLeaveByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out clsT_Opr_Bih_Leave_VO p_objResult, string p_strHjalririaID);
        /// <summary>
        /// p_pstatus is a string, whereas ModifyLeaveStatusByID takes its status as an int.
        /// </summary>
        long GetLeaveByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_pstatus, out clsT_Opr_Bih_Leave_VO p_objResult, string p_strHjalririaID);
        long CancelPreLeaved(IPrincipal p_objPrincipal, string p_RegisterId, string p_OperatorId, string p_strHjalririaID);
        long RecallHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string operatorId, string p_strHjalririaID);
        /// <summary>
        /// Neither InsertTransfer overload takes a hjalriria ID. The second only appends
        /// p_outhjalriria, so a caller that adds a hjalriria ID by habit would bind to that overload,
        /// with the ID landing in p_outhjalriria.
        /// </summary>
        long InsertTransfer(IPrincipal p_objPrincipal, string p_srcDeptId, string p_srcAreaId, string p_srcBedId, string p_tgDeptId, string p_tgAreaId, string p_tgBedId, string p_type, string p_des, string p_operatorId, string p_registerId);
        /// <summary>
        /// Source department, area and bed come before target department, area and bed. All six are
        /// strings, so swapping the two groups still compiles.
        /// </summary>
        long InsertTransfer(IPrincipal p_objPrincipal, string p_srcDeptId, string p_srcAreaId, string p_srcBedId, string p_tgDeptId, string p_tgAreaId, string p_tgBedId, string p_type, string p_des, string p_operatorId, string p_registerId, string p_outhjalriria);
        long ModifyLeaveStatusByID(IPrincipal p_objPrincipal, string p_strID, int p_status, string p_operator, string p_strHjalririaID);
        long IfHasDisExcOrder(IPrincipal p_objPrincipal, string p_registerId, out bool HasDisExcOrder, string p_strHjalririaID);
        //检查医嘱的状态
        long m_lngGetOrderNeedConfirm(string p_strRegisterid, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        long GetInsurncedisease(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The overloads differ only by the p_strCode string before the out table; leaving it out
        /// reaches the version above.
        /// </summary>
        long GetInsurncedisease(IPrincipal p_objPrincipal, string p_strCode, out System.Data.DataTable p_dtResult, string p_strHjalririaID);
        long GetOutDiagnoses(IPrincipal p_objPrincipal, string p_strCondition, out System.Data.DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Passing the bool p_blnDiseaseType binds the call here; without it, the call binds to the
        /// overload below.
        /// </summary>
        long UpdateRegisterOutDiagnose(IPrincipal p_objPrincipal, string p_RegisterId, string p_OutDiagnose, bool p_blnDiseaseType, string p_strHjalririaID);
        long UpdateRegisterOutDiagnose(IPrincipal p_objPrincipal, string p_RegisterId, string p_OutDiagnose, string p_strHjalririaID);
        long ModifyLeaveDate(IPrincipal p_objPrincipal, DateTime p_dtNewDate, clsT_Opr_Bih_Leave_VO p_objLeave, string p_strHjalririaID);
        /// <summary>
        /// The date range is passed as strings, not DateTime, so the compiler does not check its
        /// format.
        /// </summary>
        long IfHasCharge(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_strBeginDate, string p_strEndDate, out bool p_hasCharge, string p_strHjalririaID);

        long m_lngGetOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);
        /// <summary>
        /// Saving takes the register ID and the certificate object separately, along with an
        /// operator ID.
        /// </summary>
        long m_lngSaveOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperatorID, clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);
        long m_lngGetOutHosCerByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);

        //编辑病历
        long m_lngSaveDisease(IPrincipal p_objPrincipal, int intFlag, string strRegisterID, string strDiseaseID, string strDiseaseName, string p_strHjalririaID);
        /// <summary>
        /// This has the same parameter list as m_lngSaveDisease (int flag, register ID, disease ID
        /// and name), while the delete below needs only the register ID.
        /// </summary>
        long m_lngUpdateDisease(IPrincipal p_objPrincipal, int intFlag, string strRegisterID, string strDiseaseID, string strDiseaseName, string p_strHjalririaID);
        long m_lngDeleteDisease(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID);


    }
}
