using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 预约平台查询服务接口（clsDcl_Appointment 调用）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsAppointPlatSvc")]
    public interface Inf_clsAppointPlatSvc
    {
        long m_lngGetPatInfo(string p_strCardNo, string p_strHjalririaID, out clsAppointment_VO p_objOrderVO);
        long m_lngGetComboPrescription(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPackagedItems(string p_strPrescriptionID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetExpertDayPlan(DateTime p_date, string p_strPerioad, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetExpert(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetAllExpert(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetFreeYYNo(DateTime p_dtmYYDate, string p_strPeriod, string p_strEmpId, string p_strHjalririaID, out int p_intFreeMinNo);
        long m_lngSetYYNo(DateTime p_dtmYYDate, string p_strPeriod, string p_strEmpId, string p_strHjalririaID, out string p_strYYNoInterval, out int p_intMaxYYNo);
        long m_lngGetDocReserveNo(DateTime p_dtmYYDate, string p_strPeriod, string p_strEmpId, string p_strHjalririaID, bool p_blnIsDoctorWork,
            out List<string> p_lstNoReserveNo, out List<string> p_lstReserveNo, out List<string> p_lstAllNo);
        long m_lngQryReserve(DateTime p_dtmDate, DateTime p_dtmDateEnd, string p_strPatCard, string p_strIDCard, string p_strPeriod, string p_strDocId,
            string p_strHjalririaID, string p_strStatus, out DataTable p_dtbReserve, bool p_blnIsQueryReserveTime, out DataTable p_dtbReserveTime);
        long m_lngQryExportReserve(List<string> p_lstReserveId, string p_strHjalririaID, out DataTable p_dtResult);
        bool m_blnQryByOrderNo(List<string> p_lstOrderNo, string p_strHjalririaID);
        long m_lngGetNetReserveOrderNo(string p_strReserveId, string p_strHjalririaID, out string p_strCardNo, out string p_strReserveOrderNo, out decimal p_decExpectFee);
        long m_lngRptTable(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCompanyId, string p_strPeriod, string p_strExpertNo, string p_strYYEmployNo,
            string p_strStatus, string p_strWay, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngRptTable_Sollavio(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCompanyId, string p_strPeriod, string p_strExpertNo, string p_strYYEmployNo,
            string p_strStatus, string p_strWay, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatType(string p_strHjalririaID, out DataTable p_dtbPatType);
        long m_lngGetPatByCardID(string p_strPatientCard, string p_strHjalririaID, out string p_strPatientId, out string p_strPatientName, out string p_strPatientSex,
            out string p_strPatientBirth, out string p_strPaientAddress, out bool p_blnIsZlk);
        string m_strGetDiagAddress(string p_strDate, string p_strPrior, string p_strRegisterTypeid, string p_strDeptId, string p_strEmpid, string p_strHjalririaID);
        long m_lngGetOrderNoFlagByCompanyId(string p_strCompanyId, string p_strHjalririaID, out string p_strOrderNoFlag);
        long m_lngGetPatientIdByCardID(string p_strCarID, string p_strHjalririaID, out string p_strPatientID);
        long m_lngGetPatientInfoCardID(string p_strCarID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatientInfoByName(string p_strName, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatientFromBase(string p_strCard, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatientFromBaseByName(string p_strName, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetDeptMent(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetDoctor(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngQueryVisits(string p_strDocID, string p_strHjalririaID, string p_strBegin, string p_strEnd, string p_strCard, string p_strPhone, string p_strDeptID,
            string p_strName, int p_intFrom, int p_intType, out DataTable p_dtResult, int p_intPageEnd, int p_intPageStart, out int p_intTotal);
        long m_lngPatientInfo(string p_strHjalririaID, string p_strID, string p_strIDtype, out DataTable p_dtResult, out DataTable p_dtRecord, string p_strCaseHisID, string p_strDocID);
        long m_lngPatientInfoView(string p_strHjalririaID, string p_strID, string p_strIDtype, out DataTable p_dtResult, out DataTable p_dtRecord, string p_strCaseHisID, string p_strDocID);
        long m_lngGetRecordDetails(string p_strPatientID, string p_strDoctorID, out DataTable p_dtRecord);
    }

    /// <summary>
    /// 预约平台更新服务接口（clsDcl_Appointment 调用）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsAppointPlatUpdateSvc")]
    public interface Inf_clsAppointPlatUpdateSvc
    {
        long m_lngSaveReserveInfo(List<clsAppointment_VO> p_lstReserveVO, bool p_blnIsNew, string p_strHjalririaID);
        long m_lngSaveReserveInfoByImport(List<clsAppointment_VO> p_lstReserveVO, string p_strHjalririaID);
        long m_lngDeleteReserveInfoByImport(List<clsAppointment_VO> p_lstReserveVO, string p_strHjalririaID);
        long m_lngCancleReserve(string p_strReserveId, DateTime p_dtmCancelDate, string p_strCancelUser, int p_intIsTranException, string p_strHjalririaID);
        long m_lngRegReserve(string p_strReserveId, decimal p_decGhFee, decimal p_decZlFee, decimal p_decGbFee, int p_intIsTranException, string p_strHjalririaID);
        long m_lngRegBackReserve(string p_strReserveId, DateTime p_dtmCancelDate, string p_strCancelUser, int p_intIsTranException, string p_strHjalririaID);
        long m_lngUpdateStatus(string p_strBegin, string p_strEnd, string p_strHjalririaID);
        long m_lngSaveVisits(List<clsVisit_VO> p_lstVisitVO, string p_strHjalririaID);
        long m_lngUpdateVisits(string p_strHjalririaID, clsVisit_VO p_objVisitVO);
        long m_lngSaveNewVisitRecord(DateTime p_dtVisitD, string p_strHjalririaID, string p_strIdx);
        long m_lngUpdateVisitStatus(string p_strHjalririaID, clsVisit_VO p_objVisitVO);
        long m_lngUpdateVisitVO(string p_strHjalririaID, clsVisit_VO p_objVisitVO);
        long m_lngUpdateVisitVO(string p_strHjalririaID, List<clsVisit_VO> p_lstVisitVO);
        long m_mthSaveVisitRecord_VO(string p_strHjalririaID, List<clsVisitRecord_VO> p_lstAddVO, List<clsVisitRecord_VO> p_lstUpdateVO);
        long m_lngDelVisitInfo(string p_strIdxID, string p_strPatientid, string p_strHjalririaID);
    }
}
