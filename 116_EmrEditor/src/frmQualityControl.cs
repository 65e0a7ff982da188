using System.Windows.Forms.Integration;

namespace Emr.Editor
{
    /// <summary>
    /// 病历质控查询: the host that 044's navigation (病历质控查询, class name "Emr.Editor.frmQualityControl") opens; it was in no file.
    /// It hosts the tree's WPF view frmQualityControlWpf as frmCaseArchiving hosts its view.
    /// </summary>
    public class frmQualityControl : System.Windows.Forms.Form
    {
        ///wpf内嵌宿主的容器控件
        private ElementHost ctlEleHost;

        public frmQualityControl()
        {
            this.ctlEleHost = new ElementHost();
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Name = "ctlEleHost";
            this.ClientSize = new System.Drawing.Size(662, 460);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmQualityControl";
            this.Text = "病历质控查询";
        }

        public void m_mthShow()
        {
            frmQualityControlWpf frmWpf = new frmQualityControlWpf();

            ctlEleHost.Child = frmWpf;
            frmWpf.m_mthShow();

            this.Show();
        }
    }
}
