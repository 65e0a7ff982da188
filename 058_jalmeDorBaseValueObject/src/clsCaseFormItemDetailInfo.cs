/*
 * One form item with its name, type, required flag and linked case element name. ToString returns
 * the item name, and every field starts empty or false.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCaseFormItemDetailInfo
    {
        public string m_strItemName = string.Empty;
        public string m_strItemType = string.Empty;
        public bool m_blnIsNotNull = false;
        public string m_strCaseElementName = string.Empty;

        public override string ToString()
        {
            return m_strItemName;
        }
    }
}
