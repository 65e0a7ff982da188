/*
 * Carries four public string fields for one case element, each initialized to an empty string so
 * none starts as null.
 */
namespace jalmeDor.EmrEditor.Plug.CaseElement.Data
{
    public class clsCaseElementData
    {
        public string m_strSEQID = "";
        public string m_strName = "";
        public string m_strCode = "";
        public string m_strEmrDe = "";
    }
}
