/*
 * Windows Forms window that hosts the WPF entered-records view inside an ElementHost.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Emr.Editor
{
    /// <summary>
    ///  已录入病历查询
    /// </summary>
    public partial class frmMyCaseCenter : Form
    {
        public frmMyCaseCenter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示已录入病历界面
        /// </summary>
        public void m_mthShow()
        {
            // A new WPF view is created on every call and replaces the host's previous child
            // before the form is shown.
            frmMyCaseCenterWpf l_frmMyCaseCenterWpf = new frmMyCaseCenterWpf();
            ctlEleHost.Child = l_frmMyCaseCenterWpf;

            this.Show();
        }
    }
}
