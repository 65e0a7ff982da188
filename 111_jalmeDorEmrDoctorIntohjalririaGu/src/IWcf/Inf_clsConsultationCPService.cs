namespace jalmeDor.Emr.IWcf
{
    using System;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 会诊申请单查询 (中间层类 clsConsultationCPService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.Doctor.Intohjalriria.Svc.dll", "jalmeDor.Emr.Doctor.Intohjalriria.Svc.clsConsultationCPService")]
    public interface Inf_clsConsultationCPService
    {
        long m_lngGetUnSignContent(string p_strHjalririaID, string[] p_strDeptIDArr, out clsConsultationCPRecordContent[] p_objRecordContentArr);
        long m_lngGetRecordTimeList(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr);
        long m_lngGetRecordTimeListByZL(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTREATID, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr);
        long m_lngGetRecordContentWithServ(string p_strHjalririaID, string p_strTREATID, string p_strOpenDate, out clsConsultationCPRecordContent p_objRecordContent);
        long m_lngSearchSpesifyDeptConsultationSituation(string p_strHjalririaID, string p_strDeptID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intSendOrReceive, out DataTable p_dtbResult);
        long m_lngSearchAllDeptConsultationSituation(string p_strHjalririaID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out DataTable p_dtbResult);
        long m_lngGetAllInactiveInfo(string p_strHjalririaID, string p_strRegisterID, out clsInactiveRecordInfo_VO[] p_objInactiveRecordInfoArr);
    }

    /// <summary>
    /// 会诊申请单保存 (中间层类 clsConsultationCPService_Modify 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.Doctor.Intohjalriria.Svc.dll", "jalmeDor.Emr.Doctor.Intohjalriria.Svc.clsConsultationCPService_Modify")]
    public interface Inf_clsConsultationCPService_Modify
    {
        long m_lngAddNewRecord2DB(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent);
        long m_lngModifyRecord2DB(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent);
        long m_lngDeleteRecord2DB(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent);
        long m_lngUpdateRecord(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent, string p_strDeptID);
        long m_lngUpdateFirstPrintDate(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, DateTime p_dtmFirstPrintDate);
    }

    /// <summary>
    /// 会诊记录 (中间层类 clsConsultationService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.Doctor.Intohjalriria.Svc.dll", "jalmeDor.Emr.Doctor.Intohjalriria.Svc.clsConsultationService")]
    public interface Inf_clsConsultationService
    {
        long m_lngGetDeptNameById(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptId, ref string p_strDeptName);
        long m_lngGetUnSignContent(string p_strHjalririaID, string[] p_strDeptIDArr, ref clsConsultationRecordContent[] p_objRecordContentArr);
    }
}
