namespace jalmeDor.EmrEditor.Plug.CaseElement.DataInterface
{
    /// <summary>
    /// 病历元素数据接口：插件 CaseElement 经 clsDataCaseElementFactory 取得其实现
    /// (jalmeDor.EmrEditor.Plug.CaseElement.DataInterfaceImpl.clsCaseElementDataImpl)。
    /// </summary>
    public interface IDataCaseElement
    {
        long m_lngGetCaseElement(ref jalmeDor.EmrEditor.Plug.CaseElement.Data.clsCaseElementData[] p_objCaseElement);

        long m_lngGetCaseElementValue(string p_strSeqID, ref jalmeDor.EmrEditor.Plug.CaseElement.Data.clsCaseElementValue[] p_ArrCaseElementValues);
    }
}
