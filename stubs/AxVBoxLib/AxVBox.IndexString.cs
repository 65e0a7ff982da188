// Part of the AxVBoxLib.AxVBox stand-in (see AxVBox.cs, AxVBox.ViewerOperations.cs): SetIndexString, the "n/N" image index text
// the ultrasound workstation (349 frmBultrasoundWorkStation_SZ) hands the viewer for the image it shows. The plain
// stand-in keeps the text (GetIndexString) and draws nothing.
namespace AxVBoxLib
{
    public partial class AxVBox
    {
        private string m_strIndexString = string.Empty;

        public void SetIndexString(string strIndex)
        {
            m_strIndexString = strIndex ?? string.Empty;
        }

        public string GetIndexString()
        {
            return m_strIndexString;
        }
    }
}
