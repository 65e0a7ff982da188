using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 报表管理: 选平台, 左侧报表(接口)树, 选中的报表在右侧分页中打开(frmReportPreview)。
    /// 业务在 clsCtl_ReportManage
    /// </summary>
    public class frmReportManage : frmMDI_Child_Base
    {
        /// <summary>
        /// 平台ID(空: 列出全部平台)
        /// </summary>
        public string PlatId = string.Empty;

        internal ComboBox cboPlatList;
        internal TreeView tvInterface;
        internal TabControlEx tabControlEx1;

        public frmReportManage()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ReportManage();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_ReportManage Controller
        {
            get { return (clsCtl_ReportManage)this.objController; }
        }

        /// <summary>
        /// 只列出指定平台的报表
        /// </summary>
        public void ShowByPlatId(string p_strPlatId)
        {
            this.PlatId = p_strPlatId;
            this.Show();
        }

        private void InitializeComponent()
        {
            this.Text = "报表管理";
            this.Size = new System.Drawing.Size(1100, 700);

            FlowLayoutPanel plTop = new FlowLayoutPanel();
            plTop.Dock = DockStyle.Top;
            plTop.Height = 40;
            Label lblPlat = new Label();
            lblPlat.Text = "平台：";
            lblPlat.AutoSize = true;
            lblPlat.Margin = new Padding(4, 10, 0, 0);
            cboPlatList = new ComboBox();
            cboPlatList.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPlatList.Width = 220;
            cboPlatList.Margin = new Padding(4, 8, 4, 0);
            plTop.Controls.AddRange(new Control[] { lblPlat, cboPlatList });

            tvInterface = new TreeView();
            tvInterface.Dock = DockStyle.Left;
            tvInterface.Width = 260;
            tvInterface.HideSelection = false;
            tvInterface.NodeMouseDoubleClick += delegate { FormCommon.m_mthRun(Controller.m_mthSelectInterfaceInfo); };

            tabControlEx1 = new TabControlEx();
            tabControlEx1.Dock = DockStyle.Fill;

            this.Controls.Add(tabControlEx1);
            this.Controls.Add(tvInterface);
            this.Controls.Add(plTop);
            this.Load += delegate { FormCommon.m_mthRun(Controller.m_mthLoadInterfaceInfo); };
        }
    }
}
