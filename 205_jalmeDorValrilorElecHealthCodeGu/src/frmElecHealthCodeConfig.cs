using System.Windows.Forms;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// 电子健康卡设置：承载接口参数(UCElecHealthParams)与用卡终端注册(UCElecHealthTermRegister)两个页面，
    /// 由菜单打开（两控件在树中无其它宿主）
    /// </summary>
    public class frmElecHealthCodeConfig : Form
    {
        private TabControl tabMain;
        private TabPage tpParams;
        private TabPage tpTerminal;

        public frmElecHealthCodeConfig()
        {
            this.tabMain = new TabControl();
            this.tpParams = new TabPage("接口参数");
            this.tpTerminal = new TabPage("终端注册");
            UCElecHealthParams ucParams = new UCElecHealthParams();
            ucParams.Dock = DockStyle.Fill;
            UCElecHealthTermRegister ucTerminal = new UCElecHealthTermRegister();
            ucTerminal.Dock = DockStyle.Fill;
            this.tpParams.Controls.Add(ucParams);
            this.tpTerminal.Controls.Add(ucTerminal);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.TabPages.Add(this.tpParams);
            this.tabMain.TabPages.Add(this.tpTerminal);
            this.Controls.Add(this.tabMain);
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Name = "frmElecHealthCodeConfig";
            this.Text = "电子健康卡设置";
        }
    }
}
