using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 项目常见结果维护: 左边为科室/项目树 (clsCtl_Item 建树, 节点 Tag 为 {编码, 根|部门|项目}),
    /// 右边为所选项目的常见结果 (lsvShow: 序号、结果、疾病、异常、常用、显示顺序、累加) 及编辑区。
    /// 新增取下一个序号和显示顺序, 双击结果进入修改 (clsCtl_ItemResult)。
    /// </summary>
    public class frmItemResult : frmMDI_Ixdelio_lorbeTo
    {
        private IContainer components = null;
        internal TreeView trvDepartName;
        internal ListView lsvShow;
        internal TextBox txtID;
        internal TextBox txtResult;
        internal TextBox txtDisporder;
        internal ctlTextBoxItemSelected m_txtDisease;
        internal ComboBox cbAbnormal;
        internal ComboBox cbDisplay;
        internal ComboBox cboAdd;
        internal Button cmdAdd;
        internal Button cmdSave;
        internal Button cmdUpdate;
        private Button cmdDelete;
        private Button cmdAbandon;
        private Button cmdExit;
        private SplitContainer splitContainer1;
        private Panel pnlInfo;
        private Panel pnlButton;

        public frmItemResult()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ItemResult();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_ItemResult Controller
        {
            get { return (clsCtl_ItemResult)this.objController; }
        }

        private void frmItemResult_Load(object sender, EventArgs e)
        {
            this.Controller.m_GetDepartName();
            this.Controller.m_Abandon();
        }

        private void trvDepartName_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.lsvShow.Items.Clear();
            this.Controller.m_GetResult();
            this.Controller.m_Abandon();
        }

        private void lsvShow_DoubleClick(object sender, EventArgs e)
        {
            this.Controller.UpdateResult();
        }

        private void txtResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.Controller.m_keydown();
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            this.Controller.m_cmdAdd();
            this.Controller.m_GetSequence();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.Controller.m_InsertResult();
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            this.Controller.SaveAfterUpdate();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            this.Controller.m_DeleteResult();
        }

        private void cmdAbandon_Click(object sender, EventArgs e)
        {
            this.Controller.m_Abandon();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void m_mthAddField(string p_strText, Control p_ctlInput, int p_intCol, int p_intRow, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(10 + p_intCol * 240, 14 + p_intRow * 30);
            lbl.Text = p_strText;
            p_ctlInput.Location = new Point(80 + p_intCol * 240, 10 + p_intRow * 30);
            p_ctlInput.Size = new Size(p_intWidth, 21);
            this.pnlInfo.Controls.Add(lbl);
            this.pnlInfo.Controls.Add(p_ctlInput);
        }

        private static ComboBox s_cboYesNo(string p_strName, params object[] p_objItems)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Items.AddRange(p_objItems);
            cbo.Name = p_strName;
            return cbo;
        }

        private Button m_cmdNew(string p_strName, string p_strText, int p_intIndex, EventHandler p_evtClick)
        {
            Button cmd = new Button();
            cmd.Name = p_strName;
            cmd.Location = new Point(10 + p_intIndex * 86, 7);
            cmd.Size = new Size(80, 27);
            cmd.Text = p_strText;
            cmd.Click += p_evtClick;
            this.pnlButton.Controls.Add(cmd);
            return cmd;
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.trvDepartName = new TreeView();
            this.lsvShow = new ListView();
            this.pnlInfo = new Panel();
            this.pnlButton = new Panel();
            this.txtID = new TextBox();
            this.txtResult = new TextBox();
            this.txtDisporder = new TextBox();
            this.m_txtDisease = new ctlTextBoxItemSelected();
            this.cbAbnormal = s_cboYesNo("cbAbnormal", "否", "是");
            this.cbDisplay = s_cboYesNo("cbDisplay", "是", "否");
            this.cboAdd = s_cboYesNo("cboAdd", "是", "否");
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvDepartName
            // 
            this.trvDepartName.Dock = DockStyle.Fill;
            this.trvDepartName.HideSelection = false;
            this.trvDepartName.Name = "trvDepartName";
            this.trvDepartName.AfterSelect += new TreeViewEventHandler(this.trvDepartName_AfterSelect);
            // 
            // lsvShow
            // 
            this.lsvShow.Columns.Add("序号", 50);
            this.lsvShow.Columns.Add("常见结果", 200);
            this.lsvShow.Columns.Add("对应疾病", 140);
            this.lsvShow.Columns.Add("结果", 60);
            this.lsvShow.Columns.Add("常用结果", 70);
            this.lsvShow.Columns.Add("显示顺序", 70);
            this.lsvShow.Columns.Add("累加", 50);
            this.lsvShow.Dock = DockStyle.Fill;
            this.lsvShow.FullRowSelect = true;
            this.lsvShow.GridLines = true;
            this.lsvShow.HideSelection = false;
            this.lsvShow.MultiSelect = false;
            this.lsvShow.Name = "lsvShow";
            this.lsvShow.View = View.Details;
            this.lsvShow.DoubleClick += new EventHandler(this.lsvShow_DoubleClick);
            // 
            // pnlInfo
            // 
            this.txtID.Enabled = false;
            this.txtID.Name = "txtID";
            this.txtResult.Name = "txtResult";
            this.txtResult.KeyDown += new KeyEventHandler(this.txtResult_KeyDown);
            this.txtDisporder.Name = "txtDisporder";
            this.m_txtDisease.Name = "m_txtDisease";
            this.m_mthAddField("序    号", this.txtID, 0, 0, 140);
            this.m_mthAddField("显示顺序", this.txtDisporder, 1, 0, 140);
            this.m_mthAddField("常见结果", this.txtResult, 0, 1, 380);
            this.m_mthAddField("对应疾病", this.m_txtDisease, 0, 2, 380);
            this.m_mthAddField("是否异常", this.cbAbnormal, 0, 3, 140);
            this.m_mthAddField("常用结果", this.cbDisplay, 1, 3, 140);
            this.m_mthAddField("是否累加", this.cboAdd, 0, 4, 140);
            this.pnlInfo.Dock = DockStyle.Top;
            this.pnlInfo.Size = new Size(560, 160);
            // 
            // pnlButton
            // 
            this.cmdAdd = this.m_cmdNew("cmdAdd", "新增(&A)", 0, new EventHandler(this.cmdAdd_Click));
            this.cmdSave = this.m_cmdNew("cmdSave", "保存(&S)", 1, new EventHandler(this.cmdSave_Click));
            this.cmdUpdate = this.m_cmdNew("cmdUpdate", "修改(&U)", 2, new EventHandler(this.cmdUpdate_Click));
            this.cmdDelete = this.m_cmdNew("cmdDelete", "删除(&D)", 3, new EventHandler(this.cmdDelete_Click));
            this.cmdAbandon = this.m_cmdNew("cmdAbandon", "放弃(&Z)", 4, new EventHandler(this.cmdAbandon_Click));
            this.cmdExit = this.m_cmdNew("cmdExit", "退出(&X)", 5, new EventHandler(this.cmdExit_Click));
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Size = new Size(560, 42);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.trvDepartName);
            this.splitContainer1.Panel2.Controls.Add(this.lsvShow);
            this.splitContainer1.Panel2.Controls.Add(this.pnlButton);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Size = new Size(884, 560);
            this.splitContainer1.SplitterDistance = 250;
            // 
            // frmItemResult
            // 
            this.ClientSize = new Size(884, 600);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmItemResult";
            this.Text = "项目常见结果维护";
            this.Load += new EventHandler(this.frmItemResult_Load);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
