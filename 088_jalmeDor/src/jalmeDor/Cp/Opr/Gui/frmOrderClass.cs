using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径医嘱分类维护 (clsCtl_OrderClass 的界面): 上方查询(方式 m_cboFind + 内容, 方式"科室"时用 ctlSelectDept),
    /// 中间分类列表 m_lsvGroup(Tag 为 clsCpOrderClass_VO), 下方编辑: 名称、拼音码、五笔码、有效、所属科室、备注.
    /// </summary>
    public class frmOrderClass : frmMDI_Child_Base
    {
        private clsCtl_OrderClass m_objController;

        internal ComboBox m_cboFind;
        internal TextBox m_txtQuery;
        internal ctlTextBoxItemSelected ctlSelectDept;
        internal ListView m_lsvGroup;
        internal TextBox m_txtCNID_VCHR;
        internal TextBox m_txtGROUPNAME_VCHR;
        internal TextBox m_txtUSERCODE_CHR;
        internal TextBox txt_WBCODE;
        internal ComboBox m_cboValid;
        internal ctlTextBoxItemSelected m_txtDeptName;
        internal TextBox m_txtMEMO_VCHR;

        public frmOrderClass()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_OrderClass();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_cboFind = new ComboBox();
            this.m_txtQuery = new TextBox();
            this.ctlSelectDept = new ctlTextBoxItemSelected();
            this.m_lsvGroup = new ListView();
            this.m_txtCNID_VCHR = new TextBox();
            this.m_txtGROUPNAME_VCHR = new TextBox();
            this.m_txtUSERCODE_CHR = new TextBox();
            this.txt_WBCODE = new TextBox();
            this.m_cboValid = new ComboBox();
            this.m_txtDeptName = new ctlTextBoxItemSelected();
            this.m_txtMEMO_VCHR = new TextBox();

            //查询
            Panel pnlQuery = new Panel();
            pnlQuery.Dock = DockStyle.Top;
            pnlQuery.Height = 38;
            this.m_cboFind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboFind.Items.AddRange(new object[] { "名称", "拼音码", "五笔码", "备注", "科室" });
            this.m_cboFind.Location = new Point(10, 9);
            this.m_cboFind.Size = new Size(80, 20);
            this.m_cboFind.SelectedIndexChanged += new EventHandler(this.m_cboFind_SelectedIndexChanged);
            this.m_txtQuery.Location = new Point(96, 9);
            this.m_txtQuery.Size = new Size(180, 21);
            this.m_txtQuery.KeyDown += new KeyEventHandler(this.m_txtQuery_KeyDown);
            this.ctlSelectDept.Location = new Point(96, 9);
            this.ctlSelectDept.Size = new Size(180, 21);
            this.ctlSelectDept.Visible = false;
            Button btnQuery = m_btnCreate("查询(&F)", new Point(284, 7));
            btnQuery.Click += delegate { m_objController.m_GetListView(); };
            Button btnAll = m_btnCreate("全部(&A)", new Point(364, 7));
            btnAll.Click += delegate { m_objController.m_FillListView(); };
            pnlQuery.Controls.AddRange(new Control[] { this.m_cboFind, this.m_txtQuery, this.ctlSelectDept, btnQuery, btnAll });

            //列表
            this.m_lsvGroup.Dock = DockStyle.Fill;
            this.m_lsvGroup.View = View.Details;
            this.m_lsvGroup.FullRowSelect = true;
            this.m_lsvGroup.GridLines = true;
            this.m_lsvGroup.HideSelection = false;
            this.m_lsvGroup.MultiSelect = false;
            this.m_lsvGroup.Columns.Add("分类名称", 180);
            this.m_lsvGroup.Columns.Add("拼音码", 80);
            this.m_lsvGroup.Columns.Add("五笔码", 80);
            this.m_lsvGroup.Columns.Add("状态", 60);
            this.m_lsvGroup.Columns.Add("备注", 180);
            this.m_lsvGroup.Columns.Add("所属科室", 120);
            this.m_lsvGroup.Click += delegate { m_objController.ModifyListView(); };

            //编辑
            TableLayoutPanel tlpEdit = new TableLayoutPanel();
            tlpEdit.Dock = DockStyle.Bottom;
            tlpEdit.Height = 96;
            tlpEdit.ColumnCount = 6;
            tlpEdit.RowCount = 3;
            for (int i = 0; i < 3; i++)
            {
                tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
                tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
            }
            this.m_txtCNID_VCHR.Visible = false;
            this.m_txtGROUPNAME_VCHR.Leave += delegate { m_objController.m_lngGetpywb(); };
            this.m_cboValid.DropDownStyle = ComboBoxStyle.DropDownList;
            //下标即有效标志: 0 无效, 1 有效
            this.m_cboValid.Items.AddRange(new object[] { "无效", "有效" });
            m_mthAddField(tlpEdit, "分类名称", this.m_txtGROUPNAME_VCHR, 0, 0);
            m_mthAddField(tlpEdit, "拼音码", this.m_txtUSERCODE_CHR, 1, 0);
            m_mthAddField(tlpEdit, "五笔码", this.txt_WBCODE, 2, 0);
            m_mthAddField(tlpEdit, "状态", this.m_cboValid, 0, 1);
            m_mthAddField(tlpEdit, "所属科室", this.m_txtDeptName, 1, 1);
            m_mthAddField(tlpEdit, "备注", this.m_txtMEMO_VCHR, 2, 1);
            FlowLayoutPanel flpButtons = new FlowLayoutPanel();
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            Button btnClose = m_btnCreate("关闭(&C)", Point.Empty);
            btnClose.Click += delegate { this.Close(); };
            Button btnDel = m_btnCreate("删除(&D)", Point.Empty);
            btnDel.Click += delegate { m_objController.DelOrderClass(); };
            Button btnSave = m_btnCreate("保存(&S)", Point.Empty);
            btnSave.Click += new EventHandler(this.btnSave_Click);
            Button btnNew = m_btnCreate("新增(&N)", Point.Empty);
            btnNew.Click += delegate { this.m_txtCNID_VCHR.Text = ""; m_objController.AddNewItem(); };
            flpButtons.Controls.AddRange(new Control[] { btnClose, btnDel, btnSave, btnNew, this.m_txtCNID_VCHR });
            tlpEdit.Controls.Add(flpButtons, 0, 2);
            tlpEdit.SetColumnSpan(flpButtons, 6);

            this.ClientSize = new Size(860, 560);
            this.Controls.Add(this.m_lsvGroup);
            this.Controls.Add(pnlQuery);
            this.Controls.Add(tlpEdit);
            this.Text = "临床路径医嘱分类维护";
            this.Load += new EventHandler(this.frmOrderClass_Load);
        }

        private static Button m_btnCreate(string p_strText, Point p_pntLocation)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Size = new Size(75, 25);
            btn.Location = p_pntLocation;
            return btn;
        }

        private static void m_mthAddField(TableLayoutPanel p_tlp, string p_strLabel, Control p_ctl, int p_intCol, int p_intRow)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Dock = DockStyle.Fill;
            p_ctl.Dock = DockStyle.Fill;
            p_tlp.Controls.Add(lbl, p_intCol * 2, p_intRow);
            p_tlp.Controls.Add(p_ctl, p_intCol * 2 + 1, p_intRow);
        }
        #endregion

        private void frmOrderClass_Load(object sender, EventArgs e)
        {
            this.m_cboFind.SelectedIndex = 0;
            m_objController.m_mthGetDept();
            m_objController.m_FillListView();
        }

        private void m_cboFind_SelectedIndexChanged(object sender, EventArgs e)
        {
            //4: 按科室查询, 用科室选择框
            bool blnDept = this.m_cboFind.SelectedIndex == 4;
            this.ctlSelectDept.Visible = blnDept;
            this.m_txtQuery.Visible = !blnDept;
        }

        private void m_txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_objController.m_GetListView();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //无流水号为新增, 否则为修改
            if (this.m_txtCNID_VCHR.Text.Trim() == string.Empty)
            {
                m_objController.Save();
            }
            else
            {
                m_objController.Change();
            }
        }
    }
}
