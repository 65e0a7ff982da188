using System;
using System.Windows.Forms;

namespace Emr.BedView.Gui
{
    /// <summary>
    /// 病区床位浏览 界面: 承载 WPF 的 frmBedExplorerWpf (病区/科室床位病人列表, 右键打开病历)
    /// </summary>
    public partial class frmBedExplorer : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmBedExplorer()
        {
            InitializeComponent();
        }

        private void frmBedExplorer_Load(object sender, EventArgs e)
        {
            // 窗体加载时创建床位浏览控件, 放入铺满窗体的 ctlEleHost
            frmBedExplorerWpf ctlBedExplorer = new frmBedExplorerWpf();
            ctlEleHost.Child = ctlBedExplorer;
        }
    }
}
