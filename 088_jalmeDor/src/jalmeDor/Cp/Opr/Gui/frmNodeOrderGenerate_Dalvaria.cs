using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Cp.Gui.Control;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// <br>[功能描述]： 临床路径节点医嘱生成(Dalvaria)：clsCtl_NodeOrderGenerate_Dalvaria 的界面。</br>
    /// <br>由 clsCtl_CpManager.m_mthNextNode 在病人当前节点还有未生成医嘱时打开(不等待关闭)。</br>
    /// <br>医嘱页录入路径医嘱；检验、检查页把本节点的路径项目(及手工加入的项目)生成申请单，
    /// 并把增删的项目交给 frmNodeOrderItemVariation 登记变异；病人医嘱页列出病人的医嘱，可提交、停止、作废、删除。</br>
    /// </summary>
    public partial class frmNodeOrderGenerate_Dalvaria : frmMDI_Child_Base
    {
        #region 控制器使用的字段
        /// <summary>路径ID</summary>
        public string m_strCpId = string.Empty;
        /// <summary>病人当前节点</summary>
        public int m_intNowNode = 0;
        /// <summary>住院登记号</summary>
        public string m_strRegisterID = string.Empty;
        /// <summary>住院号</summary>
        public string m_strInPatientId = string.Empty;
        /// <summary>打开方式(路径管理进入下一节点时为 1)</summary>
        public int m_intOpenType = 0;
        /// <summary>打开本界面的路径管理界面</summary>
        public Form frmParent = null;

        /// <summary>开单科室(控制器由病人信息写入)</summary>
        public string strDeptId = string.Empty;
        /// <summary>开单医生姓名</summary>
        public string strEmpName = string.Empty;
        /// <summary>病人ID(申请单、医嘱查询使用)</summary>
        public string strExPatientId = string.Empty;
        /// <summary>住院次数</summary>
        public int intVisit = 0;
        /// <summary>加载路径检验/检查项目时的提示, 多条以 " || " 连接</summary>
        public string strTishi = string.Empty;

        // 病人信息
        internal TextBox txtName;
        internal TextBox txtNamePY;
        internal TextBox txtSex;
        internal TextBox txtAge;
        internal TextBox txtBed;
        internal TextBox txtDept;
        internal TextBox txtPatientId;
        internal TextBox txtInHosDate;
        internal TextBox txtChargeType;
        internal TextBox txtBirthPlace;
        internal TextBox txtIdetity;
        internal TextBox txtMailAddress;
        internal TextBox txtZipCode;

        // 检验申请单
        internal TextBox txtLisZD;
        internal TextBox m_txtTEST_CAUSE;
        internal TextBox txtLisDeptSQ;
        internal TextBox txtLisDoctorSQ;
        internal DateTimePicker m_dtpREQUESTED_DATE_TIME;

        // 检查申请单
        internal TextBox txtZZ;
        internal TextBox txtTZ;
        internal TextBox txtCheckZD;
        internal TextBox txtQTZD;
        internal TextBox txtXGHYJG;
        internal TextBox txtCheckDeptSQ;
        internal TextBox txtCheckDoctorSQ;
        internal DateTimePicker dtmCheckReq;

        // 病人医嘱
        internal ListView m_lsvOrders;
        internal DateTimePicker dtmStart;
        internal DateTimePicker dtmEnd;
        internal Button btnOrderDelete;
        internal Button btnOrderInvalid;
        internal ToolStripMenuItem menuItemSubmit;
        internal ToolStripMenuItem menuItemDelete;
        internal ToolStripMenuItem menuItemStop;
        internal ToolStripMenuItem menuItemInvalid;
        #endregion

        private ComboBox m_cboLongShort;
        private clsCtl_NodeOrderGenerate_Dalvaria m_objController = null;

        public frmNodeOrderGenerate_Dalvaria()
        {
            InitializeComponent();
            m_mthInitOrderComponent();
        }

        /// <summary>
        /// 路径ID、当前节点、住院登记号、住院号、打开方式
        /// </summary>
        public frmNodeOrderGenerate_Dalvaria(string p_strCpId, int p_intNowNode, string p_strRegisterID, string p_strInPatientId, int p_intOpenType)
            : this()
        {
            m_strCpId = p_strCpId;
            m_intNowNode = p_intNowNode;
            m_strRegisterID = p_strRegisterID;
            m_strInPatientId = p_strInPatientId;
            m_intOpenType = p_intOpenType;
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_NodeOrderGenerate_Dalvaria();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        #region 界面(病人信息、申请单信息、病人医嘱页)
        private static TextBox m_txtAdd(System.Windows.Forms.Control p_ctlParent, string p_strLabel, int p_intX, int p_intY, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Text = p_strLabel;
            lbl.Location = new Point(p_intX, p_intY + 3);
            TextBox txt = new TextBox();
            txt.Location = new Point(p_intX + 62, p_intY);
            txt.Size = new Size(p_intWidth, 21);
            p_ctlParent.Controls.Add(lbl);
            p_ctlParent.Controls.Add(txt);
            return txt;
        }

        private static TextBox m_txtAddReadOnly(System.Windows.Forms.Control p_ctlParent, string p_strLabel, int p_intX, int p_intY, int p_intWidth)
        {
            TextBox txt = m_txtAdd(p_ctlParent, p_strLabel, p_intX, p_intY, p_intWidth);
            txt.ReadOnly = true;
            return txt;
        }

        private static DateTimePicker m_dtpAdd(System.Windows.Forms.Control p_ctlParent, string p_strLabel, int p_intX, int p_intY, string p_strFormat)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Text = p_strLabel;
            lbl.Location = new Point(p_intX, p_intY + 3);
            DateTimePicker dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.CustomFormat = p_strFormat;
            dtp.Location = new Point(p_intX + 62, p_intY);
            dtp.Size = new Size(140, 21);
            p_ctlParent.Controls.Add(lbl);
            p_ctlParent.Controls.Add(dtp);
            return dtp;
        }

        private static Button m_btnAdd(System.Windows.Forms.Control p_ctlParent, string p_strText, int p_intX, int p_intY, int p_intWidth, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Location = new Point(p_intX, p_intY);
            btn.Size = new Size(p_intWidth, 23);
            btn.UseVisualStyleBackColor = true;
            btn.Click += p_evtClick;
            p_ctlParent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 页内原有控件移入一个可滚动的面板(Dock Fill), 申请单信息栏停靠在其下方, 两者不重叠
        /// </summary>
        private static TabPage m_mthMoveIntoBody(TabPage p_tabPage)
        {
            Panel pnlBody = new Panel();
            pnlBody.Dock = DockStyle.Fill;
            pnlBody.AutoScroll = true;
            System.Windows.Forms.Control[] ctlArr = new System.Windows.Forms.Control[p_tabPage.Controls.Count];
            p_tabPage.Controls.CopyTo(ctlArr, 0);
            for (int i = ctlArr.Length - 1; i >= 0; i--)
            {
                pnlBody.Controls.Add(ctlArr[i]);
            }
            p_tabPage.Controls.Add(pnlBody);
            return p_tabPage;
        }

        private void m_mthInitOrderComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(920, 700);

            #region 病人信息
            Panel pnlPatient = new Panel();
            pnlPatient.Dock = DockStyle.Top;
            pnlPatient.Height = 58;
            txtName = m_txtAddReadOnly(pnlPatient, "姓    名:", 4, 6, 80);
            txtSex = m_txtAddReadOnly(pnlPatient, "性    别:", 152, 6, 40);
            txtAge = m_txtAddReadOnly(pnlPatient, "年    龄:", 260, 6, 40);
            txtBed = m_txtAddReadOnly(pnlPatient, "床    号:", 368, 6, 50);
            txtDept = m_txtAddReadOnly(pnlPatient, "科    室:", 486, 6, 110);
            txtNamePY = m_txtAddReadOnly(pnlPatient, "姓名拼音:", 664, 6, 110);
            txtPatientId = m_txtAddReadOnly(pnlPatient, "病 人 ID:", 4, 32, 80);
            txtInHosDate = m_txtAddReadOnly(pnlPatient, "入院时间:", 152, 32, 150);
            txtChargeType = m_txtAddReadOnly(pnlPatient, "费    别:", 376, 32, 110);
            txtIdetity = m_txtAddReadOnly(pnlPatient, "身    份:", 554, 32, 80);
            // 检查申请单带出的病人资料(界面不显示)
            txtBirthPlace = new TextBox();
            txtMailAddress = new TextBox();
            txtZipCode = new TextBox();
            #endregion

            #region 医嘱页: 护理/诊疗栏不在此界面, 医嘱信息占满整页
            this.groupBox1.Dock = DockStyle.Fill;
            #endregion

            #region 检验页: 路径检验项目可勾选, 第 13 列为来源(1 路径 0 手工), 第 14 列为重要医嘱
            this.lsvLisCp.CheckBoxes = true;
            this.lsvLisCp.Columns.Remove(this.colLisImportant);
            ColumnHeader colLisSource = new ColumnHeader();
            colLisSource.Text = "路径项目";
            colLisSource.Width = 0;
            this.lsvLisCp.Columns.Add(colLisSource);
            this.lsvLisCp.Columns.Add(this.colLisImportant);

            Panel pnlLisReq = new Panel();
            pnlLisReq.Dock = DockStyle.Bottom;
            pnlLisReq.Height = 84;
            pnlLisReq.BorderStyle = BorderStyle.FixedSingle;
            txtLisZD = m_txtAdd(pnlLisReq, "临床诊断:", 4, 4, 380);
            m_txtTEST_CAUSE = m_txtAdd(pnlLisReq, "检验目的:", 460, 4, 300);
            txtLisDeptSQ = m_txtAddReadOnly(pnlLisReq, "申请科室:", 4, 30, 110);
            txtLisDoctorSQ = m_txtAddReadOnly(pnlLisReq, "申请医生:", 190, 30, 80);
            m_dtpREQUESTED_DATE_TIME = m_dtpAdd(pnlLisReq, "申请时间:", 350, 30, "yyyy-MM-dd HH:mm");
            m_btnAdd(pnlLisReq, "生成检验申请单", 4, 56, 120, new EventHandler(this.btnLisGenerate_Click));
            m_mthMoveIntoBody(this.tabPage1).Controls.Add(pnlLisReq);
            #endregion

            #region 检查页: 路径检查项目可勾选, 第 5/6 列为执行科室, 第 7 列为来源, 第 8 列为重要医嘱
            this.lsvCheckCp.CheckBoxes = true;
            this.lsvCheckCp.Columns.Remove(this.colCheckImportant);
            ColumnHeader colCheckExcDept = new ColumnHeader();
            colCheckExcDept.Text = "执行科室";
            colCheckExcDept.Width = 80;
            ColumnHeader colCheckExcDeptCode = new ColumnHeader();
            colCheckExcDeptCode.Text = "执行科室编码";
            colCheckExcDeptCode.Width = 0;
            ColumnHeader colCheckSource = new ColumnHeader();
            colCheckSource.Text = "路径项目";
            colCheckSource.Width = 0;
            this.lsvCheckCp.Columns.Add(colCheckExcDept);
            this.lsvCheckCp.Columns.Add(colCheckExcDeptCode);
            this.lsvCheckCp.Columns.Add(colCheckSource);
            this.lsvCheckCp.Columns.Add(this.colCheckImportant);

            Panel pnlCheckReq = new Panel();
            pnlCheckReq.Dock = DockStyle.Bottom;
            pnlCheckReq.Height = 136;
            pnlCheckReq.BorderStyle = BorderStyle.FixedSingle;
            txtZZ = m_txtAdd(pnlCheckReq, "症    状:", 4, 4, 320);
            txtTZ = m_txtAdd(pnlCheckReq, "体    征:", 420, 4, 340);
            txtCheckZD = m_txtAdd(pnlCheckReq, "临床诊断:", 4, 30, 320);
            txtQTZD = m_txtAdd(pnlCheckReq, "其他诊断:", 420, 30, 340);
            txtXGHYJG = m_txtAdd(pnlCheckReq, "相关化验:", 4, 56, 756);
            txtCheckDeptSQ = m_txtAddReadOnly(pnlCheckReq, "申请科室:", 4, 82, 110);
            txtCheckDoctorSQ = m_txtAddReadOnly(pnlCheckReq, "申请医生:", 190, 82, 80);
            dtmCheckReq = m_dtpAdd(pnlCheckReq, "申请时间:", 350, 82, "yyyy-MM-dd HH:mm");
            m_btnAdd(pnlCheckReq, "生成检查申请单", 4, 108, 120, new EventHandler(this.btnCheckGenerate_Click));
            m_mthMoveIntoBody(this.tabPage3).Controls.Add(pnlCheckReq);
            #endregion

            #region 病人医嘱页
            TabPage tabPage4 = new TabPage();
            tabPage4.Text = "病人医嘱";
            tabPage4.UseVisualStyleBackColor = true;

            Panel pnlOrderTop = new Panel();
            pnlOrderTop.Dock = DockStyle.Top;
            pnlOrderTop.Height = 34;
            dtmStart = m_dtpAdd(pnlOrderTop, "开始日期:", 4, 6, "yyyy-MM-dd");
            dtmStart.Size = new Size(96, 21);
            dtmStart.Value = DateTime.Now.AddDays(-7);
            dtmEnd = m_dtpAdd(pnlOrderTop, "结束日期:", 170, 6, "yyyy-MM-dd");
            dtmEnd.Size = new Size(96, 21);
            Label lblLongShort = new Label();
            lblLongShort.AutoSize = true;
            lblLongShort.Text = "长/临:";
            lblLongShort.Location = new Point(336, 9);
            m_cboLongShort = new ComboBox();
            m_cboLongShort.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboLongShort.Items.AddRange(new object[] { "全部", "长期", "临时" });
            m_cboLongShort.Location = new Point(378, 6);
            m_cboLongShort.Size = new Size(60, 20);
            pnlOrderTop.Controls.Add(lblLongShort);
            pnlOrderTop.Controls.Add(m_cboLongShort);
            m_btnAdd(pnlOrderTop, "查询", 446, 5, 56, new EventHandler(this.btnOrderQuery_Click));
            m_btnAdd(pnlOrderTop, "提交全部", 508, 5, 70, new EventHandler(this.btnCommitAll_Click));
            m_btnAdd(pnlOrderTop, "停止全部", 584, 5, 70, new EventHandler(this.btnStopAll_Click));
            btnOrderDelete = m_btnAdd(pnlOrderTop, "删除", 660, 5, 56, new EventHandler(this.menuItemDelete_Click));
            btnOrderDelete.Enabled = false;
            btnOrderInvalid = m_btnAdd(pnlOrderTop, "作废", 722, 5, 56, new EventHandler(this.menuItemInvalid_Click));
            btnOrderInvalid.Enabled = false;

            m_lsvOrders = new ListView();
            m_lsvOrders.Dock = DockStyle.Fill;
            m_lsvOrders.View = View.Details;
            m_lsvOrders.FullRowSelect = true;
            m_lsvOrders.GridLines = true;
            m_lsvOrders.HideSelection = false;
            m_lsvOrders.MultiSelect = false;
            string[] strOrderCols = { "序号", "子号", "长/临", "类型", "开始时间", "医嘱内容", "用法", "剂量", "单位", "频率",
                "详述", "药品", "医生", "状态", "执行时间", "执行护士", "停止时间", "停止医生" };
            int[] intOrderColWidths = { 50, 40, 45, 60, 110, 200, 60, 50, 40, 50, 60, 40, 60, 55, 110, 60, 110, 60 };
            for (int i = 0; i < strOrderCols.Length; i++)
            {
                m_lsvOrders.Columns.Add(strOrderCols[i], intOrderColWidths[i]);
            }
            m_lsvOrders.SelectedIndexChanged += new EventHandler(this.m_lsvOrders_SelectedIndexChanged);

            ContextMenuStrip cmsOrders = new ContextMenuStrip();
            menuItemSubmit = new ToolStripMenuItem("提交医嘱", null, new EventHandler(this.menuItemSubmit_Click));
            menuItemDelete = new ToolStripMenuItem("删除医嘱", null, new EventHandler(this.menuItemDelete_Click));
            menuItemStop = new ToolStripMenuItem("停止医嘱", null, new EventHandler(this.menuItemStop_Click));
            menuItemInvalid = new ToolStripMenuItem("作废医嘱", null, new EventHandler(this.menuItemInvalid_Click));
            cmsOrders.Items.AddRange(new ToolStripItem[] { menuItemSubmit, menuItemDelete, menuItemStop, menuItemInvalid });
            cmsOrders.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOrders_Opening);
            m_lsvOrders.ContextMenuStrip = cmsOrders;

            tabPage4.Controls.Add(m_lsvOrders);
            tabPage4.Controls.Add(pnlOrderTop);
            this.tabControl1.Controls.Add(tabPage4);
            #endregion

            this.Controls.Add(pnlPatient);
            this.tabControl1.BringToFront();
            this.ResumeLayout(true);
        }
        #endregion

        private void frmNodeOrderGenerate_Dalvaria_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetOrderStatus();      //医嘱状态
            m_objController.m_mthInitPatientInfo();     //病人信息

            m_objController.m_mthInitData();            //初始化默认
            m_objController.m_lngAddPerformFreq();      //执行频次
            m_objController.m_lngAddTimeUnit();         //时间单位
            m_objController.m_lngAddTypeName();         //类别名称
            m_cboReapt_Indictator.SelectedIndex = 0;

            this.m_objController.m_mthLisInitData();    //检验(含本节点路径检验项目)
            this.m_objController.m_mthCheckInitData();  //检查(含本节点路径检查项目)

            m_cboLongShort.SelectedIndex = 0;
            m_objController.m_mthGetPatientOrder(m_cboLongShort.Text);

            if (strTishi != string.Empty)
            {
                MessageBox.Show(strTishi, "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 医嘱
        private void btnEmpty_Click(object sender, EventArgs e)
        {
            m_objController.AddNewRecord();
            m_cboReapt_Indictator.Focus();
        }

        private void btnSingle_Click(object sender, EventArgs e)
        {
            if (m_txtOrderClass.Text == "")
            {
                MessageBox.Show("医嘱类别不能为空", "系统提示");
                m_txtOrderClass.Focus();
                return;
            }
            if (m_txtOrderName.Text == "")
            {
                MessageBox.Show("医嘱内容不能为空", "系统提示");
                m_txtOrderName.Focus();
                return;
            }
            if (m_cboReapt_Indictator.Text == "")
            {
                MessageBox.Show("医嘱类型不能为空", "系统提示");
                m_cboReapt_Indictator.Focus();
                return;
            }
            if (m_txtOrderClass.Text == "药疗")
            {
                if (m_cboReapt_Indictator.Text == "长期")
                {
                    if (string.IsNullOrEmpty(m_txtFreq.Text))
                    {
                        MessageBox.Show("请输入执行频率！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                if ((string.IsNullOrEmpty(m_txtDosage.Text)) || (string.IsNullOrEmpty(m_txtUnits.Text)))
                {
                    MessageBox.Show("请输入剂量及单位", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (string.IsNullOrEmpty(m_txtUser.Text))
                {
                    MessageBox.Show("请输入用法", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            m_objController.SaveOrder();	//保存医嘱行
            this.btnEmpty.Focus();
        }

        private void btnChild_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSetChild();
        }

        private void dgvOrder_CurrentCellChanged(object sender, EventArgs e)
        {
            m_objController.m_mthShowSelectedDgvRow();
        }

        private void m_txtOrderClass_TextChanged(object sender, EventArgs e)
        {
            m_txtOrderName.Text = "";
            m_txtOrderName.Tag = "";
        }

        private void m_txtOrderName_TextChanged(object sender, EventArgs e)
        {
            if (m_txtOrderName.Focused)
            {
                m_objController.m_mthSetFindSQL();
            }
        }

        private void m_txtOrderName_Enter_1(object sender, EventArgs e)
        {
            m_objController.m_mthFindDicineItem1();
        }

        private void m_txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!m_txtFreq.Enabled)
                {
                    if (m_txtUser.m_listView.SelectedItems.Count > 0)
                        m_txtUser.Text = m_txtUser.m_listView.SelectedItems[0].SubItems[1].Text.Trim();
                    m_txtUser.m_blnEnterShowList = false;
                    this.m_cmdSave.Focus();
                }
            }
        }

        private void m_txtDosage_TextChanged(object sender, EventArgs e)
        {
            m_txtUnits.m_strSQLPage = "input_code like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "").ToUpper() + "%' or dosage_units like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "") + "%'";
        }

        private void m_txtDosage_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_txtDosage.m_listView.SelectedItems.Count > 0)
                if (m_txtDosage.m_listView.Visible)
                {
                    try
                    {
                        double dosage = Convert.ToDouble(m_txtDosage.Text) * Convert.ToDouble(m_txtDosage.m_listView.SelectedItems[0].Tag);
                        m_txtDosage.m_listView.SelectedItems[0].SubItems[0].Text = dosage.ToString();
                        m_txtDosage.m_listView.SelectedItems[0].SubItems[1].Text = m_txtDosage.Text;
                        m_txtDosage.m_listView.SelectedItems[0].SubItems[2].Text = dosage.ToString();
                    }
                    catch { }
                }
        }

        private void m_txtDosage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '.' && e.KeyChar <= '9' && e.KeyChar != '/')))
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        private void m_txtDosage_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetSpec();		//获取剂量的规格
        }

        private void m_txtUnits_TextChanged(object sender, EventArgs e)
        {
            m_txtUnits.m_strSQLPage = "input_code like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "").ToUpper() + "%' or dosage_units like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "") + "%'";
        }

        private void m_txtUnits_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthSetDosageUnit();
        }

        private void m_txtFreq_TextChanged(object sender, EventArgs e)
        {
            m_objController.InitialNum();
        }

        private void m_txtFreq_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_txtFreq.m_listView.SelectedItems.Count > 0)
                    m_txtFreq.Text = m_txtFreq.m_listView.SelectedItems[0].SubItems[0].Text;
                m_txtFreq.m_blnEnterShowList = false;
                this.m_cmdSave.Focus();
            }
        }

        private void m_mthSetTempOrderFields()
        {
            // 临时医嘱无频次、次数、间隔和时间单位
            if (m_cboReapt_Indictator.SelectedIndex == 1)
            {
                m_txtFreq.Text = "";
                m_txtFreq.Enabled = false;
                m_txtNum.Text = "";
                m_txtNum.Enabled = false;
                m_txtda.Text = "";
                m_txtda.Enabled = false;
                m_cboTimeUnit.Text = "";
                m_cboTimeUnit.Enabled = false;
            }
            else
            {
                m_txtFreq.Enabled = true;
            }
        }

        private void m_cboReapt_Indictator_KeyDown(object sender, KeyEventArgs e)
        {
            m_mthSetTempOrderFields();
            if (e.KeyCode == Keys.Return)
            {
                this.m_txtOrderClass.Focus();
            }
        }

        private void m_cboReapt_Indictator_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthSetTempOrderFields();
        }
        #endregion

        #region 检验
        private void tlvLisType_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetLisTypeList();
        }

        private void tlvLisType_TextChanged(object sender, EventArgs e)
        {
            m_objController.m_mthGetLisDicItemByLisType();
        }

        private void tlvLisSamp_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetLisSamp();
        }

        private void tlvLisGroup_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetGroupItemDList();
        }

        private void tlvLisGroup_TextChanged(object sender, EventArgs e)
        {
            m_objController.setLab_Test_Items_Group();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            tlvLisGroup.Tag = "";
            if (radioButton1.Checked == true)
            {
                tlvLisGroup.Text = "";
                tlvLisGroup.Enabled = true;
                tlvLisGroup.ReadOnly = false;
                tlvLisGroup.Visible = true;
                m_txtItemFilter.Text = "";
                m_txtItemFilter.Visible = false;
                lsvLisDicItem.Items.Clear();
                tlvLisGroup.Focus();
                btnLisSelect.Visible = true;
                btnLisUnSelect.Visible = true;
            }
            else
            {
                lsvLisDicItem.Items.Clear();
                m_txtItemFilter.Visible = true;
                tlvLisGroup.Text = "";
                tlvLisGroup.Visible = false;
                btnLisSelect.Visible = false;
                btnLisUnSelect.Visible = false;
                m_objController.m_mthGetLisDicItemByLisType();
                m_objController.m_lsvClinic_item_dictByFilter();
            }
        }

        private void m_txtItemFilter_TextChanged(object sender, EventArgs e)
        {
            m_objController.m_lsvClinic_item_dictByFilter();
        }

        private void btnLisSelect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCheckAllLisDicItem();
        }

        private void btnLisUnSelect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUnCheckAllLisDicItem();
        }

        private void btnLisNew_Click(object sender, EventArgs e)
        {
            tlvLisExcDept.Text = "";
            tlvLisGroup.Text = "";
            m_txtItemFilter.Text = "";
            tlvLisType.Text = "";
            lsvLisDicItem.Items.Clear();
            tlvLisSamp.Text = "";
            m_txtLisSamp.Text = "";
        }

        private void btnLisSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddLisItemToCp();
        }

        private void btnLisDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelLisItemFromCp();
        }

        private void btnLisExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lsvLisDicItem_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // 单项项目时只能勾选一项
            if (radioButton2.Checked == true && e.CurrentValue == 0)
            {
                int intIndex = e.Index;
                for (int i = 0; i < this.lsvLisDicItem.Items.Count; i++)
                {
                    if (i != intIndex)
                    {
                        this.lsvLisDicItem.Items[i].Checked = false;
                    }
                }
            }
        }

        private void btnLisGenerate_Click(object sender, EventArgs e)
        {
            m_objController.m_mthLisOrderGenerate();
        }
        #endregion

        #region 检查
        private void tlvCheckType_Leave(object sender, EventArgs e)
        {
            m_objController.m_mthSelectEXAM_CLASS();
        }

        private void tlvCheckTypeSub_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetCheckTypeSub();
        }

        private void tlvCheckTypeSub_TextChanged(object sender, EventArgs e)
        {
            m_objController.m_lsvSetExamineItem();
        }

        private void btnCheckNew_Click(object sender, EventArgs e)
        {
            tlvCheckDept.Text = "";
            tlvCheckType.Text = "";
            tlvCheckTypeSub.Text = "";
            lsvCheckDicItem.Items.Clear();
        }

        private void btnCheckSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddCheckItemToCp();
        }

        private void btnCheckDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelCheckItemFromCp();
        }

        private void btnCheckExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCheckGenerate_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCheckOrderGenerate();
        }
        #endregion

        #region 病人医嘱
        private void btnOrderQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthGetPatientOrder(m_cboLongShort.Text);
        }

        private void btnCommitAll_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCommitAllOrders();
        }

        private void btnStopAll_Click(object sender, EventArgs e)
        {
            m_objController.m_mthStopOrder(1);
        }

        private void m_lsvOrders_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_objController.m_mthSetButtonStatus();
        }

        private void cmsOrders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_objController.m_mthSetContestManue();
        }

        private void menuItemSubmit_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCommitDoctorOrder();
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelDoctorOrder();
        }

        private void menuItemStop_Click(object sender, EventArgs e)
        {
            if (m_lsvOrders.SelectedItems.Count > 0)
            {
                m_objController.m_mthStopOrder(0);
            }
        }

        private void menuItemInvalid_Click(object sender, EventArgs e)
        {
            if (m_lsvOrders.SelectedItems.Count > 0)
            {
                m_objController.m_mthConcelOrder();
            }
        }
        #endregion
    }
}
