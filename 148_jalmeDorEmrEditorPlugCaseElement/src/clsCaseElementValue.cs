/*
 * Carries one public string value, which stays null until assigned because it has no initializer.
 */
namespace jalmeDor.EmrEditor.Plug.CaseElement.Data
{
    public class clsCaseElementValue
    {
        public string m_strValue;        
    }
}
