using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 平台接口设置: 选平台, 左侧接口树, 右侧所选接口的输出列 / SQL / 查询条件, 保存或删除接口。
    /// 业务在 clsCtl_PlatInterfaceSetting
    /// </summary>
    public class frmPlatInterfaceSetting : frmMDI_Child_Base
    {
        /// <summary>
        /// 平台ID(空: 列出全部平台)
        /// </summary>
        public string PlatId = string.Empty;

        internal ComboBox cboPlatList;
        internal TreeView tvInterface;
        internal UCInterfaceColumns ucInterfaceColumns;

        public frmPlatInterfaceSetting()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_PlatInterfaceSetting();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PlatInterfaceSetting Controller
        {
            get { return (clsCtl_PlatInterfaceSetting)this.objController; }
        }

        /// <summary>
        /// 只设置指定平台的接口
        /// </summary>
        public void ShowByPlatId(string p_strPlatId)
        {
            this.PlatId = p_strPlatId;
            this.Show();
        }

        private void InitializeComponent()
        {
            this.Text = "平台接口设置";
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
            Button btnSave = FormCommon.m_btnCreate("保存", delegate { FormCommon.m_mthRun(() => Controller.m_mthSaveInterfaceColumnAndSql()); });
            Button btnDelete = FormCommon.m_btnCreate("删除接口", delegate { FormCommon.m_mthRun(Controller.m_mthDeleteInterfaceInfo); });
            plTop.Controls.AddRange(new Control[] { lblPlat, cboPlatList, btnSave, btnDelete });

            tvInterface = new TreeView();
            tvInterface.Dock = DockStyle.Left;
            tvInterface.Width = 260;
            tvInterface.HideSelection = false;
            tvInterface.AfterSelect += delegate { FormCommon.m_mthRun(Controller.m_mthSelectInterfaceInfo); };

            ucInterfaceColumns = new UCInterfaceColumns();
            ucInterfaceColumns.Dock = DockStyle.Fill;

            this.Controls.Add(ucInterfaceColumns);
            this.Controls.Add(tvInterface);
            this.Controls.Add(plTop);
            this.Load += delegate { FormCommon.m_mthRun(Controller.m_mthLoadInterfaceInfo); };
        }
    }
}
