using System.Windows.Forms;

namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 缺省处理窗体
    /// The AIA-1800 class creates one (m_frmSampleID) and never shows it; only the constructor is
    /// used.
    /// </summary>
    public class frmDefaultHandle : Form
    {
        public frmDefaultHandle()
        {
        }
    }
}
