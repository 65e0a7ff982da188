/*
 * Declares a service contract for clsT_Opr_Bih_Register_VO records, read and updated by ID, by a
 * query-condition string or by a raw update string. It also lists patients into DataTables, adds
 * leave and transfer records, and answers yes/no checks through out values. Most members take an
 * IPrincipal first and a hjalriria ID last and return a long. IsExistInptientID returns bool
 * instead, and FillTransfer_VO1 returns void and takes no principal.
 */
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Bed.Svc
{
    [ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsBihRegisterSvc")]
    public interface Inf_clsBihRegisterSvc
    {
        long m_lngGetBinRegisterByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);
        long m_lngModifyBihRegisterInfoByVo(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);
        long m_lngGetBihRegisterInfo(IPrincipal p_objPrincipal, string p_strQueryCondition, out clsT_Opr_Bih_Register_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngModifyBihRegisterInfo(IPrincipal p_objPrincipal, string p_strSQLUpdate, string p_strHjalririaID);
        long m_lngMayGetInPatientByAreaID(IPrincipal p_objPrincipal, string p_strDeptID, string p_strAreaID, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Birth dates arrive as start and end strings, so the compiler does not check the range
        /// format.
        /// </summary>
        long m_lngGetHISPatientInfo(IPrincipal p_objPrincipal, string p_strPatientName, string p_strSex, string p_strStartBirth, string p_strEndBirth, out System.Data.DataTable p_dtResult, string p_strHjalririaID);
        //根据住院号查找病人是否存在
        bool IsExistInptientID(IPrincipal p_objPrincipal, string InpatientID, string p_strHjalririaID);
        /// <summary>
        /// The out record ID comes before the record passed in, the reverse of the
        /// inputs-then-outputs order most members use.
        /// </summary>
        long m_lngAddNewBihLeave(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Leave_VO p_objRecord, string p_strHjalririaID);
        long m_lngGetTransferInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsT_Opr_Bih_Transfer_VO p_objResult, string p_strHjalririaID);
        //是否开了药品医嘱
        long m_lngIshasAdvice(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_iCount, string p_strHjalririaID);

        //判断是否是当天入院的病人
        long m_lngJugeTodayPatient(IPrincipal p_objPrincipal, string p_strRegisterID, out bool p_blnIsTodayPatient, string p_strHjalririaID);
        //入院的当天是否开了床位费
        long m_lngChargeBedForTodayPatient(IPrincipal p_objPrincipal, string p_strRegisterID, out bool p_blnExist, string p_strHjalririaID);
        //入院的当天是否开了诊查费
        long m_lngChargeDiagnosisForTodayPatient(IPrincipal p_objPrincipal, string p_strRegisterID, out bool p_blnExist, string p_strHjalririaID);

        /// <summary>
        /// This has the same parameter list as LeaveHjalriria on Inf_clsBihLeaHosSvc.
        /// </summary>
        long m_lngLeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string p_strHjalririaID);
        /// <summary>
        /// Takes a leave record and yields a transfer record through the out parameter, the type
        /// that m_lngAddNewBinTransfer accepts.
        /// </summary>
        void FillTransfer_VO1(clsT_Opr_Bih_Leave_VO objBIHVO, out clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID);
        long m_lngAddNewBinTransfer(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);
        /// <summary>
        /// The new status is an int, while the operator ID and ModifyDate are both strings.
        /// </summary>
        long m_lngModifyBihRegisterPSTATUS_INTByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, int p_intPSTATUS_INT, string p_strOPERATORID_CHR, string ModifyDate, string p_strHjalririaID);
    }
}
