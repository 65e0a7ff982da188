using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 类型字典维护
    /// Type dictionary: main items on the tree's first level, their sub items below (loaded on
    /// expand). lbeType shows the selected node's path and keeps the node in its Tag; the dict
    /// id, kind and sequence id ride in the Tags of txtName, txtCorner and txtPY, as
    /// clsCtl_TypeDict sets and reads them.
    /// </summary>
    public partial class frmTypeDict : frmMDI_Child_Base
    {
        internal UCTreeViewEx treeView1;
        internal Label lbeType;
        internal UCTextBoxEx txtName;
        internal UCTextBoxEx txtCorner;
        internal UCTextBoxEx txtPY;
        internal UCTextBoxEx txtWB;
        internal UCTextBoxEx txtDefineCode;
        internal UCButtonEx m_cmdAddMain;
        internal UCButtonEx m_cmdAddSub;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdDelete;
        internal UCButtonEx m_cmdExit;

        public frmTypeDict()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_TypeDict();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_TypeDict Controller
        {
            get { return (clsCtl_TypeDict)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.treeView1 = new UCTreeViewEx();
            this.lbeType = new Label();
            this.txtName = new UCTextBoxEx();
            this.txtCorner = new UCTextBoxEx();
            this.txtPY = new UCTextBoxEx();
            this.txtWB = new UCTextBoxEx();
            this.txtDefineCode = new UCTextBoxEx();
            this.m_cmdAddMain = new UCButtonEx();
            this.m_cmdAddSub = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdDelete = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.Width = 280;
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // detail
            // 
            this.lbeType.AutoSize = true;
            this.lbeType.Name = "lbeType";
            this.txtName.Name = "txtName";
            this.txtName.Tag = "";
            this.txtCorner.Name = "txtCorner";
            this.txtCorner.Tag = "";
            this.txtPY.Name = "txtPY";
            this.txtPY.Tag = "";
            this.txtWB.Name = "txtWB";
            this.txtDefineCode.Name = "txtDefineCode";
            this.txtDefineCode.Tag = "";
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(10);
            m_mthAddRow(tblDetail, "类    型:", this.lbeType);
            m_mthAddRow(tblDetail, "名    称:", this.txtName);
            m_mthAddRow(tblDetail, "简    码:", this.txtCorner);
            m_mthAddRow(tblDetail, "拼 音 码:", this.txtPY);
            m_mthAddRow(tblDetail, "五 笔 码:", this.txtWB);
            m_mthAddRow(tblDetail, "定 义 码:", this.txtDefineCode);
            // 
            // buttons
            // 
            m_mthSetButton(this.m_cmdAddMain, "m_cmdAddMain", "新增主项", new EventHandler(this.m_cmdAddMain_Click));
            m_mthSetButton(this.m_cmdAddSub, "m_cmdAddSub", "新增子项", new EventHandler(this.m_cmdAddSub_Click));
            m_mthSetButton(this.m_cmdSave, "m_cmdSave", "保存(&S)", new EventHandler(this.m_cmdSave_Click));
            m_mthSetButton(this.m_cmdDelete, "m_cmdDelete", "删除(&D)", new EventHandler(this.m_cmdDelete_Click));
            m_mthSetButton(this.m_cmdExit, "m_cmdExit", "退出(&E)", new EventHandler(this.m_cmdExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_cmdExit, this.m_cmdDelete, this.m_cmdSave, this.m_cmdAddSub, this.m_cmdAddMain });
            // 
            // frmTypeDict
            // 
            this.ClientSize = new Size(760, 500);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.treeView1);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmTypeDict";
            this.Text = "类型字典维护";
            this.Load += new EventHandler(this.frmTypeDict_Load);
            this.ResumeLayout(false);
        }

        private static void m_mthAddRow(TableLayoutPanel p_tbl, string p_strCaption, System.Windows.Forms.Control p_ctl)
        {
            int intRow = p_tbl.RowCount++;
            p_tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = p_strCaption;
            p_ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_tbl.Controls.Add(lbl, 0, intRow);
            p_tbl.Controls.Add(p_ctl, 1, intRow);
        }

        private static void m_mthSetButton(UCButtonEx p_btn, string p_strName, string p_strText, EventHandler p_evt)
        {
            p_btn.Name = p_strName;
            p_btn.Text = p_strText;
            p_btn.Size = new Size(90, 32);
            p_btn.Click += p_evt;
        }
        #endregion

        #region 事件
        private void frmTypeDict_Load(object sender, EventArgs e)
        {
            Controller.m_mthGetMainItem();
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Controller.m_mthShowSubNode(e.Node);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.m_mthSelectNode(e.Node);
        }

        private void m_cmdAddMain_Click(object sender, EventArgs e)
        {
            Controller.m_mthAddMain();
        }

        private void m_cmdAddSub_Click(object sender, EventArgs e)
        {
            Controller.m_mthAddSub();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
                Controller.m_mthSave();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            Controller.m_mthDelete();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
