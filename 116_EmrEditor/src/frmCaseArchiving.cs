/*
 * A WinForms window that hosts a WPF archiving view through an ElementHost.
 */
using System.Windows.Forms.Integration;

namespace Emr.Editor
{
    public partial class frmCaseArchiving : System.Windows.Forms.Form
    {
        ///wpf内嵌宿主的容器控件
        private ElementHost ctlEleHost;

        public frmCaseArchiving()
        {
            InitializeComponent();
        }

        public void m_mthShow()
        {
            frmCaseArchivingWpf frmWpf = new frmCaseArchivingWpf();

            // Each call builds a new WPF view and puts it in the host before showing the form.
            ctlEleHost.Child = frmWpf;
            frmWpf.m_mthShow();

            this.Show();
        }
    }
}
