/*
 * A WinForms form whose ElementHost hosts a WPF retrieval view. m_mthShow builds that view,
 * attaches it and then shows the form.
 */
using System.Windows.Forms.Integration;


namespace Emr.Editor
{
    public partial class frmCaseRetrieve : System.Windows.Forms.Form
    {
       
        /// <summary>
        /// 这个是ModalForm填加Wpf控件的容器。
        /// </summary>
        private ElementHost ctlEleHost;

        public frmCaseRetrieve()
        {
            InitializeComponent();                      
        }

        public void m_mthShow()
        {
            frmCaseRetrieveWpf frmWpf = new frmCaseRetrieveWpf();

            // The view is attached to the host before its own m_mthShow runs and before the form
            // appears.
            ctlEleHost.Child = frmWpf;
            frmWpf.m_mthShow();

            this.Show();
        }

      
    }
}
