/*
 * Title entry for a case form, with bold and line-start flags and a UI display string. ToString
 * yields the item name, and both flags default to false.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCaseFormTitleInfo
    {
        public string m_strItemName = string.Empty;
        public bool m_blnIsBoldFont = false;
        public bool m_blnIsLingBegin = false;
        public string m_strUIShow = string.Empty;

        public override string ToString()
        {
            return m_strItemName;
        }
    }
}
