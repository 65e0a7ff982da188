using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// 体检单元维护: 左边为单元树 (根节点 Tag 为 -1, 单元节点 Tag 为单元编码), 右边为单元资料及其组合:
    /// livSelected 为单元已含的组合, livNotSelect 为可选的组合, 中间两个按钮在两边之间移动 (clsCtl_UintItem)。
    /// </summary>
    public class frmUnitItem : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView trvUnit;
        internal TextBox txtUnit;
        internal TextBox txtName;
        internal TextBox txtSort;
        internal TextBox txtpaid;
        internal ComboBox cboClass;
        internal ComboBox cboInstflag;
        internal TextBox txtnote;
        internal ListView livSelected;
        internal ListView livNotSelect;
        internal ListView livItem1;
        internal ListView livItem2;
        internal ListView livItem3;
        private SplitContainer splitContainer1;
        private Panel pnlInfo;
        private Panel pnlGroup;
        private Panel pnlButton;
        private Label lblSelected;
        private Label lblNotSelect;
        private Label lblItems;
        private Button btnToSelected;
        private Button btnToNotSelect;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;

        public frmUnitItem()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_UintItem();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_UintItem Controller
        {
            get { return (clsCtl_UintItem)this.objController; }
        }

        private void frmUnitItem_Load(object sender, EventArgs e)
        {
            this.Controller.fillTreeview();
            this.Controller.fillLivNotSelect();
        }

        private void trvUnit_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.showdetial();
        }

        /// <summary>
        /// 把选中的组合从一个列表移到另一个列表
        /// </summary>
        private static void s_mthMoveItems(ListView p_lvFrom, ListView p_lvTo, int p_intImageIndex)
        {
            ListViewItem[] arrItems = new ListViewItem[p_lvFrom.SelectedItems.Count];
            p_lvFrom.SelectedItems.CopyTo(arrItems, 0);
            foreach (ListViewItem objItem in arrItems)
            {
                p_lvFrom.Items.Remove(objItem);
                p_lvTo.Items.Add(objItem.Text, p_intImageIndex);
            }
        }

        private void btnToSelected_Click(object sender, EventArgs e)
        {
            s_mthMoveItems(this.livNotSelect, this.livSelected, 4);
        }

        private void btnToNotSelect_Click(object sender, EventArgs e)
        {
            s_mthMoveItems(this.livSelected, this.livNotSelect, 3);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.Controller.FlashInfor();
            this.Controller.SetNull();
            this.Controller.m_mthNextDisporder();
            this.Controller.fillLivNotSelect();
            this.txtUnit.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.Controller.m_lngSaveUnit() > 0)
            {
                this.Controller.fillTreeview();
                this.Controller.m_FindNewnodes();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.Controller.m_lngDelData() > 0)
            {
                this.Controller.SetNull();
                this.Controller.fillTreeview();
                this.Controller.fillLivNotSelect();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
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
            p_ctlInput.TabIndex = p_intRow * 2 + p_intCol;
            this.pnlInfo.Controls.Add(lbl);
            this.pnlInfo.Controls.Add(p_ctlInput);
        }

        private static ListView s_livNew(string p_strName, Point p_pntLocation, Size p_sizSize)
        {
            ListView liv = new ListView();
            liv.HideSelection = false;
            liv.Location = p_pntLocation;
            liv.Name = p_strName;
            liv.Size = p_sizSize;
            liv.View = View.List;
            return liv;
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.trvUnit = new TreeView();
            this.pnlInfo = new Panel();
            this.pnlGroup = new Panel();
            this.pnlButton = new Panel();
            this.txtUnit = new TextBox();
            this.txtName = new TextBox();
            this.txtSort = new TextBox();
            this.txtpaid = new TextBox();
            this.cboClass = new ComboBox();
            this.cboInstflag = new ComboBox();
            this.txtnote = new TextBox();
            this.lblSelected = new Label();
            this.lblNotSelect = new Label();
            this.lblItems = new Label();
            this.btnToSelected = new Button();
            this.btnToNotSelect = new Button();
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvUnit
            // 
            this.trvUnit.Dock = DockStyle.Fill;
            this.trvUnit.HideSelection = false;
            this.trvUnit.Name = "trvUnit";
            this.trvUnit.AfterSelect += new TreeViewEventHandler(this.trvUnit_AfterSelect);
            // 
            // pnlInfo: 单元资料
            // 
            this.txtUnit.MaxLength = 3;
            this.txtUnit.Name = "txtUnit";
            this.txtName.Name = "txtName";
            this.txtSort.Name = "txtSort";
            this.txtpaid.Name = "txtpaid";
            this.cboClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboClass.Items.AddRange(new object[] { "通用", "男性", "女性" });
            this.cboClass.Name = "cboClass";
            this.cboInstflag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboInstflag.Items.AddRange(new object[] { "停用", "启用" });
            this.cboInstflag.Name = "cboInstflag";
            this.txtnote.Name = "txtnote";
            this.m_mthAddField("单元编号", this.txtUnit, 0, 0, 140);
            this.m_mthAddField("单元名称", this.txtName, 1, 0, 140);
            this.m_mthAddField("顺 序 号", this.txtSort, 0, 1, 140);
            this.m_mthAddField("价    格", this.txtpaid, 1, 1, 140);
            this.m_mthAddField("适合类型", this.cboClass, 0, 2, 140);
            this.m_mthAddField("启用标志", this.cboInstflag, 1, 2, 140);
            this.m_mthAddField("备    注", this.txtnote, 0, 3, 380);
            this.pnlInfo.Dock = DockStyle.Top;
            this.pnlInfo.Size = new Size(500, 130);
            // 
            // pnlGroup: 单元组合
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new Point(10, 6);
            this.lblSelected.Text = "单元组合";
            this.livSelected = s_livNew("livSelected", new Point(10, 24), new Size(200, 220));
            this.btnToSelected.Location = new Point(220, 80);
            this.btnToSelected.Size = new Size(50, 27);
            this.btnToSelected.Text = "<<";
            this.btnToSelected.Click += new EventHandler(this.btnToSelected_Click);
            this.btnToNotSelect.Location = new Point(220, 120);
            this.btnToNotSelect.Size = new Size(50, 27);
            this.btnToNotSelect.Text = ">>";
            this.btnToNotSelect.Click += new EventHandler(this.btnToNotSelect_Click);
            this.lblNotSelect.AutoSize = true;
            this.lblNotSelect.Location = new Point(280, 6);
            this.lblNotSelect.Text = "可选组合";
            this.livNotSelect = s_livNew("livNotSelect", new Point(280, 24), new Size(200, 220));
            this.lblItems.AutoSize = true;
            this.lblItems.Location = new Point(10, 252);
            this.lblItems.Text = "组合项目";
            this.livItem1 = s_livNew("livItem1", new Point(10, 270), new Size(150, 100));
            this.livItem2 = s_livNew("livItem2", new Point(170, 270), new Size(150, 100));
            this.livItem3 = s_livNew("livItem3", new Point(330, 270), new Size(150, 100));
            this.pnlGroup.Controls.AddRange(new Control[] { this.lblSelected, this.livSelected, this.btnToSelected, this.btnToNotSelect,
                this.lblNotSelect, this.livNotSelect, this.lblItems, this.livItem1, this.livItem2, this.livItem3 });
            this.pnlGroup.Dock = DockStyle.Fill;
            // 
            // pnlButton
            // 
            Button[] arrButton = new Button[] { this.btnNew, this.btnSave, this.btnDelete, this.btnClose };
            string[] arrText = new string[] { "新增(&N)", "保存(&S)", "删除(&D)", "关闭(&X)" };
            EventHandler[] arrClick = new EventHandler[] { this.btnNew_Click, this.btnSave_Click, this.btnDelete_Click, this.btnClose_Click };
            for (int i = 0; i < arrButton.Length; i++)
            {
                arrButton[i].Location = new Point(10 + i * 96, 7);
                arrButton[i].Size = new Size(90, 27);
                arrButton[i].Text = arrText[i];
                arrButton[i].Click += arrClick[i];
                this.pnlButton.Controls.Add(arrButton[i]);
            }
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Size = new Size(500, 42);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.trvUnit);
            this.splitContainer1.Panel2.Controls.Add(this.pnlGroup);
            this.splitContainer1.Panel2.Controls.Add(this.pnlButton);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Size = new Size(784, 561);
            this.splitContainer1.SplitterDistance = 230;
            // 
            // frmUnitItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmUnitItem";
            this.Text = "体检单元维护";
            this.Load += new EventHandler(this.frmUnitItem_Load);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
