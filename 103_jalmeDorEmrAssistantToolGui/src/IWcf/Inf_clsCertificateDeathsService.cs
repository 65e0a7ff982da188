namespace jalmeDor.Emr.IWcf
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 居民死亡医学证明书 (中间层类 clsCertificateDeathsService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.AssistantTool.Svc.dll", "jalmeDor.Emr.AssistantTool.Svc.clsCertificateDeathsService")]
    public interface Inf_clsCertificateDeathsService
    {
        long m_lngPatientDetialServ(string p_strHjalririaID, string p_strRegisterID, out clsEmrPatient_VO p_objRecordContent);
        long m_lngPatientDetialServ1(string p_strHjalririaID, string p_strPatientID, out clsEmrPatient_VO p_objRecordContent);
        long m_lngAddNewRecord2DB(string p_strHjalririaID, clsCertificateDeaths_VO p_objRecordContent);
        long m_lngModifyRecord2DB(string p_strHjalririaID, clsCertificateDeaths_VO p_objRecordContent);
        long m_lngGetContentServ(string p_strHjalririaID, string p_strRegisterID, out clsCertificateDeaths_VO p_objRecordContent);
        long m_lngDeleteRecord2DB(string p_strHjalririaID, string p_strRegisterID);
    }

    /// <summary>
    /// 作废记录查询 (中间层类 clsInactiveViewService 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.AssistantTool.Svc.dll", "jalmeDor.Emr.AssistantTool.Svc.clsInactiveViewService")]
    public interface Inf_clsInactiveViewService
    {
        long m_lngGetOneView(string p_strHjalririaID, string p_strFormNamespace, string p_strFormTypeName, out clsInactiveFormInfo_VO p_objView);
        long m_lngGetAllView(string p_strHjalririaID, out clsInactiveFormInfo_VO[] p_objViewArr);
    }
}
