/*
 * One combo box entry, keyed by department, type and item codes. ToString returns the item
 * content, which is the text a ComboBox shows for an object item.
 */
using System;
namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsComboBoxValue
    {
        public string m_strDeptID = string.Empty;         //科室代码	
        public string m_strTypeID = string.Empty;         //类型代码
        public string m_strItemID = string.Empty;         //条目代码
        public string m_strItemContent = string.Empty;    //条目内容
        public override string ToString()
        {
            return m_strItemContent;
        }
    }
}
