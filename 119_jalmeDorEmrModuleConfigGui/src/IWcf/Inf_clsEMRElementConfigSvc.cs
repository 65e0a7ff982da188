namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 病历元素与数据库字段对应配置(查询)，中间层 Emr.ModuleConfig.Svc.clsEMRElementConfigSvc
    /// (ref 与中间层的 out 同为按引用传递)
    /// </summary>
    [ComImport("Emr.ModuleConfig.Svc.dll", "jalmeDor.Emr.ModuleConfig.Svc.clsEMRElementConfigSvc")]
    public interface Inf_clsEMRElementConfigSvc
    {
        long m_lngGetTableList(string p_strHjalririaID, string p_strDBUser, ref DataTable p_dtbData);
        long m_lngGetColumnList(string p_strHjalririaID, string p_strDBUser, string p_strTableName, ref DataTable p_dtbData);
        long m_lngGetElementDBRelationDataByClassName(string p_strHjalririaID, string p_strOPClassName, ref clsElementDBRelationVO p_objVO);
        long m_lngGetIMRControl(string p_strHjalririaID, string p_strFormID, ref DataTable p_dtbControl);
        long m_lngGetEmrFormCaseRelation(string p_strHjalririaID, string p_strFormFullName, out clsEmrFormCaseRelationVO[] p_objCaseArr);
    }
}
