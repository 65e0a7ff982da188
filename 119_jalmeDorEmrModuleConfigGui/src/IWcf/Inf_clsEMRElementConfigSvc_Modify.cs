namespace jalmeDor.Emr.IWcf
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 病历元素与数据库字段对应配置(保存)，中间层 Emr.ModuleConfig.Svc.clsEMRElementConfigSvc_Modify
    /// </summary>
    [ComImport("Emr.ModuleConfig.Svc.dll", "jalmeDor.Emr.ModuleConfig.Svc.clsEMRElementConfigSvc_Modify")]
    public interface Inf_clsEMRElementConfigSvc_Modify
    {
        long m_lngSaveElementDBRelationData_SameMT(string p_strHjalririaID, clsElementDBRelationVO p_objValue);
        long m_lngDeleteElementDBRelationDetail(string p_strHjalririaID, clsElementDBRelationVO_Sub[] p_objVOArr);
        long m_lngModifyEmrFormCaseRelation(string p_strHjalririaID, clsEmrFormCaseRelationVO[] p_objCaseArr);
    }
}
