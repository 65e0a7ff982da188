namespace jalmeDor.Emr.IWcf
{
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 保存表单类型及表单控件 (中间层类 clsInitFormElementService 尚无部件持有)
    /// </summary>
    [ComImport("Emr.ModuleConfig.Svc.dll", "jalmeDor.Emr.ModuleConfig.Svc.clsInitFormElementService")]
    public interface Inf_clsInitFormElementService
    {
        long m_lngSaveFormElement(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInpatMedRec_Type p_objType, clsInpatMedRec_Type_Item[] p_objItemArr);
        long m_lngSaveIMR_Type_Item(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, clsInpatMedRec_Type_Item[] p_objItemArr);
        long m_lngSaveFormRalation(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInpatMedRec_Type p_objType);
    }
}
