/*
 * Pairs a name with an id and shows both as one string.
 */
namespace jalmeDor.Emr.ModuleConfig.Gui
{
    class clsItems
    {
        public string m_strName = string.Empty;
        public string m_strId = string.Empty;

        public clsItems(string p_strName, string p_strId)
        {
            m_strName = p_strName;
            m_strId = p_strId;
        }


        public override string ToString()
        {
            // Name "Ward" and id "12" give "Ward(12)"; null fields concatenate as empty text.
            return m_strName + "(" + m_strId + ")";
        }
    }
}
