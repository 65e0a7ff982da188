/*
 * A WinForms form that shows a WPF grading view inside an ElementHost.
 */
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Emr.Editor
{
    /// <summary>
    /// <功能描述>病历评分Form</功能描述>
    /// </summary>
    public partial class frmCaseGrade : Form
    {
        public frmCaseGrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because this hides Form.Show, a call through a plain Form reference skips creating the
        /// WPF view.
        /// </summary>
        new public void Show()
        {
            frmCaseGradeWpf frmWpf = new frmCaseGradeWpf();

            ctlEleHost.Child = frmWpf;

            base.Show();
        }
    }
}
