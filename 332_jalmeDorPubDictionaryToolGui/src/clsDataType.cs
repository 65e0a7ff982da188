namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 病历元素的数据类型项（下拉框显示名称，m_strType为类型代码 S/N/D/DT）
    /// </summary>
    internal class clsDataType
    {
        public string m_strName = string.Empty;
        public string m_strType = string.Empty;

        public clsDataType(string p_strName, string p_strType)
        {
            m_strName = p_strName;
            m_strType = p_strType;
        }

        public override string ToString()
        {
            return m_strName;
        }
    }
}
