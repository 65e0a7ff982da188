using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 录入模板基础信息: 选平台, 左侧录入类接口(模板)树, 右侧按所选模板录入数据元。
    /// 业务在 clsCtl_InputTemplateBaseInfo
    /// </summary>
    public class frmInputTemplateBaseInfo : frmMDI_Child_Base
    {
        /// <summary>
        /// 平台ID(空: 列出全部平台)
        /// </summary>
        public string PlatId = string.Empty;

        internal ComboBox cboPlatList;
        internal TreeView tvInterface;
        internal UCInputTemplate ucInputTemplate;

        public frmInputTemplateBaseInfo()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_InputTemplateBaseInfo();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_InputTemplateBaseInfo Controller
        {
            get { return (clsCtl_InputTemplateBaseInfo)this.objController; }
        }

        /// <summary>
        /// 只列出指定平台的模板
        /// </summary>
        public void ShowByPlatId(string p_strPlatId)
        {
            this.PlatId = p_strPlatId;
            this.Show();
        }

        private void InitializeComponent()
        {
            this.Text = "录入模板基础信息";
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
            tvInterface.AfterSelect += delegate { FormCommon.m_mthRun(Controller.m_mthSelectInterfaceInfo); };

            ucInputTemplate = new UCInputTemplate();
            ucInputTemplate.Dock = DockStyle.Fill;

            this.Controls.Add(ucInputTemplate);
            this.Controls.Add(tvInterface);
            this.Controls.Add(plTop);
            this.Load += delegate { FormCommon.m_mthRun(Controller.m_mthLoadInterfaceInfo); };
        }
    }
}
