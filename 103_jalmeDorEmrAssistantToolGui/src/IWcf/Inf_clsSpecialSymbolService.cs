namespace jalmeDor.Emr.IWcf
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 特殊符号 (clsSpecialSymbolValue)：按类型取全部符号。只写病历编辑器的特殊字符窗口 (116 frmSpecialCharacter，经 clsSpecialSymbolDomain) 所调用的成员。
    /// </summary>
    [ComImport("Emr.AssistantTool.Svc.dll", "jalmeDor.Emr.AssistantTool.Svc.clsSpecialSymbolService")]
    public interface Inf_clsSpecialSymbolService
    {
        long m_lngGetAlSpecialSymbolValue(string p_strHjalririaID, int p_intSpecialSymbolType, out clsSpecialSymbolValue[] p_objSpecialSymbolValueArr);
    }
}
