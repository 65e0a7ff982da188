using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 健康宣教 (社区主界面的工作项). No file of the tree held this view; it is written plainly from its controller
    /// clsCtl_HealthEducation (the controls it reads and writes), frmQuery (高级查询), frmEditTypeNum (宣教材料种类及数量)
    /// and frmEditSign (参加人员签到).
    /// </summary>
    public class ctlHealthEducation : ctlCSBaseControl, IWorkItem
    {
        #region 变量
        /// <summary>
        /// 控制器
        /// </summary>
        private clsCtl_HealthEducation m_objController;
        //判断该用户控件是否已初始化
        private int m_intIsInit;
        private System.ComponentModel.IContainer components = null;

        private Panel m_pnlTool;
        private Button m_cmdAdd;
        private Button m_cmdSave;
        private Button m_cmdDelete;
        private Button m_cmdQuery;
        private Button m_cmdExit;
        private Label m_lblRange;
        private ComboBox m_cboRange;
        internal ListView m_lsvHealthEducation;
        private Panel m_pnlEdit;

        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtp_ActivityDate;
        internal TextBox txt_ActAddr;
        internal TextBox txt_ActType;
        internal TextBox txt_Orga;
        internal TextBox txt_Partners;
        internal TextBox m_txtTotal;
        internal TextBox txt_XuanJR;
        internal TextBox txt_ActTopi;
        internal ListView m_lsvTypeNum;
        private Button m_cmdEditTypeNum;
        internal TextBox txt_PeopNum;
        private Button m_cmdEditSign;
        internal TextBox m_txtMainPoint;
        internal TextBox txt_ActSumm;
        internal TextBox txt_ActEval;
        internal CheckBox chk_PaperMate;
        internal CheckBox chk_picMate;
        internal CheckBox chk_priMate;
        internal CheckBox chk_MovMate;
        internal CheckBox chk_CitSigm;
        internal CheckBox chk_Others;
        internal TextBox txt_Others;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtp_MaskedDate;
        internal txtListView m_txtListRecorder;
        #endregion

        #region 构造函数
        public ctlHealthEducation()
        {
            InitializeComponent();
            m_objController = new clsCtl_HealthEducation(this);
            m_intIsInit = 0;
        }
        #endregion

        #region 界面
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // 工具栏
            m_pnlTool = new Panel();
            m_pnlTool.Dock = DockStyle.Top;
            m_pnlTool.Height = 36;
            m_cmdAdd = m_cmdNew("新增(F2)", 6, new EventHandler(m_cmdAdd_Click));
            m_cmdSave = m_cmdNew("保存(F3)", 96, new EventHandler(m_cmdSave_Click));
            m_cmdDelete = m_cmdNew("删除(F4)", 186, new EventHandler(m_cmdDelete_Click));
            m_cmdQuery = m_cmdNew("高级查询", 276, new EventHandler(m_cmdQuery_Click));
            m_cmdExit = m_cmdNew("退出", 366, new EventHandler(m_cmdExit_Click));
            m_lblRange = new Label();
            m_lblRange.Text = "记录范围:";
            m_lblRange.AutoSize = true;
            m_lblRange.Location = new Point(470, 10);
            m_cboRange = new ComboBox();
            m_cboRange.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboRange.Items.AddRange(new object[] { "全部", "近一个月", "近三个月" });
            m_cboRange.Location = new Point(545, 6);
            m_cboRange.Width = 110;
            m_cboRange.SelectedIndexChanged += new EventHandler(m_cboRange_SelectedIndexChanged);
            m_pnlTool.Controls.AddRange(new System.Windows.Forms.Control[] { m_cmdAdd, m_cmdSave, m_cmdDelete, m_cmdQuery, m_cmdExit, m_lblRange, m_cboRange });

            // 健康宣教记录列表 (列顺序同 clsCtl_HealthEducation.m_mthShowToListView)
            m_lsvHealthEducation = new ListView();
            m_lsvHealthEducation.Name = "m_lsvHealthEducation";
            m_lsvHealthEducation.Dock = DockStyle.Top;
            m_lsvHealthEducation.Height = 180;
            m_lsvHealthEducation.View = View.Details;
            m_lsvHealthEducation.FullRowSelect = true;
            m_lsvHealthEducation.GridLines = true;
            m_lsvHealthEducation.HideSelection = false;
            m_lsvHealthEducation.MultiSelect = false;
            string[] strColumns = new string[] { "序号", "活动时间", "活动地点", "活动形式", "组织者", "合作伙伴", "接受宣教人数", "宣教人员", "活动主题", "活动总结", "活动评价", "填表时间", "负责人" };
            int[] intWidths = new int[] { 45, 90, 120, 90, 90, 90, 90, 80, 150, 150, 150, 90, 70 };
            for (int i = 0; i < strColumns.Length; i++)
            {
                m_lsvHealthEducation.Columns.Add(strColumns[i], intWidths[i]);
            }
            m_lsvHealthEducation.SelectedIndexChanged += new EventHandler(m_lsvHealthEducation_SelectedIndexChanged);

            // 编辑区
            m_pnlEdit = new Panel();
            m_pnlEdit.Dock = DockStyle.Fill;
            m_pnlEdit.AutoScroll = true;

            m_dtp_ActivityDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            m_dtp_ActivityDate.Mask = "0000年90月90日";
            m_dtp_ActivityDate.ValidatingType = typeof(DateTime);
            m_mthAddField("活动时间:", m_dtp_ActivityDate, 10, 10, 150);
            txt_ActAddr = new TextBox();
            m_mthAddField("活动地点:", txt_ActAddr, 280, 10, 200);
            txt_ActType = new TextBox();
            m_mthAddField("活动形式:", txt_ActType, 580, 10, 200);

            txt_Orga = new TextBox();
            m_mthAddField("组织者:", txt_Orga, 10, 42, 150);
            txt_Partners = new TextBox();
            m_mthAddField("合作伙伴:", txt_Partners, 280, 42, 200);
            m_txtTotal = new TextBox();
            m_mthAddField("宣教人数:", m_txtTotal, 580, 42, 200);

            txt_XuanJR = new TextBox();
            m_mthAddField("宣教人员:", txt_XuanJR, 10, 74, 150);
            txt_ActTopi = new TextBox();
            m_mthAddField("活动主题:", txt_ActTopi, 280, 74, 500);

            m_lsvTypeNum = new ListView();
            m_lsvTypeNum.View = View.Details;
            m_lsvTypeNum.FullRowSelect = true;
            m_lsvTypeNum.GridLines = true;
            m_lsvTypeNum.Columns.Add("序号", 45);
            m_lsvTypeNum.Columns.Add("宣教材料种类", 200);
            m_lsvTypeNum.Columns.Add("数量", 100);
            m_mthAddField("宣教材料:", m_lsvTypeNum, 10, 106, 420);
            m_lsvTypeNum.Height = 84;
            m_cmdEditTypeNum = new Button();
            m_cmdEditTypeNum.Text = "编辑宣教材料";
            m_cmdEditTypeNum.Location = new Point(520, 106);
            m_cmdEditTypeNum.Size = new Size(110, 28);
            m_cmdEditTypeNum.Click += new EventHandler(m_cmdEditTypeNum_Click);
            m_pnlEdit.Controls.Add(m_cmdEditTypeNum);

            txt_PeopNum = new TextBox();
            txt_PeopNum.Multiline = true;
            txt_PeopNum.ReadOnly = true;
            txt_PeopNum.ScrollBars = ScrollBars.Vertical;
            m_mthAddField("参加人员:", txt_PeopNum, 10, 198, 590);
            txt_PeopNum.Height = 44;
            m_cmdEditSign = new Button();
            m_cmdEditSign.Text = "参加人员签到";
            m_cmdEditSign.Location = new Point(690, 198);
            m_cmdEditSign.Size = new Size(110, 28);
            m_cmdEditSign.Click += new EventHandler(m_cmdEditSign_Click);
            m_pnlEdit.Controls.Add(m_cmdEditSign);

            m_txtMainPoint = m_txtMultiline();
            m_mthAddField("活动内容:", m_txtMainPoint, 10, 250, 700);
            txt_ActSumm = m_txtMultiline();
            m_mthAddField("活动总结:", txt_ActSumm, 10, 306, 700);
            txt_ActEval = m_txtMultiline();
            m_mthAddField("活动评价:", txt_ActEval, 10, 362, 700);

            Label lblArchives = new Label();
            lblArchives.Text = "存档材料:";
            lblArchives.AutoSize = true;
            lblArchives.Location = new Point(10, 422);
            m_pnlEdit.Controls.Add(lblArchives);
            chk_PaperMate = m_chkNew("书面材料", 90, 420);
            chk_picMate = m_chkNew("图片材料", 180, 420);
            chk_priMate = m_chkNew("印刷材料", 270, 420);
            chk_MovMate = m_chkNew("影音材料", 360, 420);
            chk_CitSigm = m_chkNew("签到表", 450, 420);
            chk_Others = m_chkNew("其他", 540, 420);
            txt_Others = new TextBox();
            txt_Others.Location = new Point(610, 418);
            txt_Others.Width = 180;
            m_pnlEdit.Controls.Add(txt_Others);

            m_dtp_MaskedDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            m_dtp_MaskedDate.Mask = "0000年90月90日";
            m_dtp_MaskedDate.ValidatingType = typeof(DateTime);
            m_mthAddField("填表时间:", m_dtp_MaskedDate, 10, 452, 150);

            // 负责人 (数据源为 clsCtl_HealthEducation.m_dtbEmployeeTable)
            m_txtListRecorder = new txtListView(this.components);
            m_txtListRecorder.findDataMode = txtListView.findMode.dtLocal;
            m_txtListRecorder.m_blnFocuseShow = true;
            m_txtListRecorder.m_blnIsReGetData = false;
            m_txtListRecorder.m_blnPagination = false;
            m_txtListRecorder.m_BlnSendTabSelectOK = true;
            m_txtListRecorder.m_dtbDataSourse = null;
            m_txtListRecorder.m_intDelayTime = 100;
            m_txtListRecorder.m_intPageRows = 10;
            m_txtListRecorder.m_ListViewAlign = txtListView.ListViewAlign.TopRight;
            m_txtListRecorder.m_listViewSize = new Point(260, 200);
            m_txtListRecorder.m_strFieldsArr = new string[] { "empno_chr", "lastname_vchr", "pycode_chr" };
            m_txtListRecorder.m_strSaveField = "empid_chr";
            m_txtListRecorder.m_strShowField = "lastname_vchr";
            m_txtListRecorder.m_strSQL = null;
            m_txtListRecorder.Name = "m_txtListRecorder";
            m_txtListRecorder.GetListDataSource += new txtListView.EventExecuteGetDataMethod(m_txtListRecorder_GetListDataSource);
            m_mthAddField("负责人:", m_txtListRecorder, 280, 452, 150);

            // ctlHealthEducation
            this.Controls.Add(m_pnlEdit);
            this.Controls.Add(m_lsvHealthEducation);
            this.Controls.Add(m_pnlTool);
            this.AccessibleDescription = "健康宣教";
            this.Font = new Font("宋体", 10.5F);
            this.Name = "ctlHealthEducation";
            this.Size = new Size(900, 700);
            this.ResumeLayout(false);
        }

        private Button m_cmdNew(string p_strText, int p_intX, EventHandler p_objClick)
        {
            Button cmd = new Button();
            cmd.Text = p_strText;
            cmd.Location = new Point(p_intX, 4);
            cmd.Size = new Size(86, 28);
            cmd.Click += p_objClick;
            return cmd;
        }

        private CheckBox m_chkNew(string p_strText, int p_intX, int p_intY)
        {
            CheckBox chk = new CheckBox();
            chk.Text = p_strText;
            chk.AutoSize = true;
            chk.Location = new Point(p_intX, p_intY);
            m_pnlEdit.Controls.Add(chk);
            return chk;
        }

        private TextBox m_txtMultiline()
        {
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ScrollBars = ScrollBars.Vertical;
            return txt;
        }

        /// <summary>
        /// 标签在左(宽80), 输入控件在右
        /// </summary>
        private void m_mthAddField(string p_strLabel, System.Windows.Forms.Control p_ctlInput, int p_intX, int p_intY, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.AutoSize = true;
            lbl.Location = new Point(p_intX, p_intY + 4);
            p_ctlInput.Location = new Point(p_intX + 80, p_intY);
            p_ctlInput.Width = p_intWidth;
            if (p_ctlInput is TextBox && ((TextBox)p_ctlInput).Multiline)
            {
                p_ctlInput.Height = 48;
            }
            m_pnlEdit.Controls.Add(lbl);
            m_pnlEdit.Controls.Add(p_ctlInput);
        }
        #endregion

        #region IWorkItem 成员
        /// <summary>
        /// 模块标题
        /// </summary>
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        /// <summary>
        /// 模块名称, 用于系统弹出页面判定
        /// </summary>
        public string ItemName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 用户控件的自行初始化(仅一次): 负责人字典, 健康宣教记录
        /// </summary>
        public void Activate()
        {
            if (this.m_intIsInit == 0)
            {
                this.m_intIsInit = 1;
                // 负责人字典先取, m_mthInitListView 即读取列表的数据源
                m_objController.m_mthGetDict();
                clsColumns_VO[] objColumns = new clsColumns_VO[] {
                    new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60),
                    new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120),
                    new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 60)
                };
                this.m_txtListRecorder.m_mthInitListView(objColumns);
                m_cmdAdd_Click(null, null);
                // 选择记录范围时读取记录(全部)
                m_cboRange.SelectedIndex = 0;
            }
        }

        public void Save()
        {
            m_cmdSave_Click(null, null);
        }

        public void Clear()
        {
            m_cmdAdd_Click(null, null);
        }

        public void Delete()
        {
            m_cmdDelete_Click(null, null);
        }

        public void Exit()
        {
            frmCommunitySystem_Main.m_mthRemoveIWorkItem(this, this.FindForm());
            this.Dispose();
        }

        public void Print()
        {
        }

        /// <summary>
        /// F2 新增, F3 保存, F4 删除
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                m_cmdAdd_Click(null, null);
            }
            else if (e.KeyCode == Keys.F3)
            {
                m_cmdSave_Click(null, null);
            }
            else if (e.KeyCode == Keys.F4)
            {
                m_cmdDelete_Click(null, null);
            }
        }
        #endregion

        #region 事件
        private System.Data.DataTable m_txtListRecorder_GetListDataSource()
        {
            return m_objController.m_dtbEmployeeTable;
        }

        private void m_cboRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboRange.SelectedIndex < 0) return;
            // 0 全部, 1 近一个月, 2 近三个月
            m_objController.m_mthGetHealthEducation(m_cboRange.SelectedIndex);
        }

        /// <summary>
        /// 新增: 清空界面, 下次保存为新记录
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_dtp_ActivityDate.Tag = null;
            m_objController.m_mthClear();
            txt_Others.Text = "";
            m_dtp_ActivityDate.Focus();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSave();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDeleteRecord();
            if (m_dtp_ActivityDate.Tag == null)
            {
                m_objController.m_mthClear();
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// 高级查询: frmQuery 的条件组成查询标志(1 活动时间, 2 填表日期, 3 主题, 4 负责人, 5 活动形式)
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            using (frmQuery frm = new frmQuery())
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                string strCheck = "";
                if (frm.m_chkByActivityTime.Checked) strCheck += "1";
                if (frm.m_chkByRecordDate.Checked) strCheck += "2";
                if (frm.m_chkByTheme.Checked) strCheck += "3";
                if (frm.m_chkByRecordName.Checked) strCheck += "4";
                if (frm.m_chkHDXS.Checked) strCheck += "5";
                m_objController.m_mthGetHealthEducation(strCheck,
                    frm.m_dtpStartTime.Value.Date, frm.m_dtpEndTime.Value.Date.AddDays(1).AddSeconds(-1),
                    frm.m_dtpStartDate.Value.Date, frm.m_dtpEndDate.Value.Date.AddDays(1).AddSeconds(-1),
                    frm.m_txtTheme.Text, frm.m_txtRecordName.Text, frm.m_txtHDXS.Text);
            }
        }

        /// <summary>
        /// 选中记录: 显示记录及其宣教材料和参加人员, 下次保存为修改
        /// </summary>
        private void m_lsvHealthEducation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lsvHealthEducation.SelectedItems.Count == 0) return;
            clsHealthEducation_VO objVO = m_lsvHealthEducation.SelectedItems[0].Tag as clsHealthEducation_VO;
            if (objVO == null) return;
            m_objController.m_mthClear();
            txt_Others.Text = "";
            m_objController.ShowValueToUI(objVO);
            m_dtp_ActivityDate.Tag = objVO;

            List<clsHealthEducation_EidttypeVO> lstType;
            new clsCtl_EditTypeNum().m_mthGetRecord(objVO.m_lngseqid_int.ToString(), m_lsvTypeNum, out lstType);
            List<clsHealthEducation_SignVO> lstSign;
            new clsCtl_EditSign().m_mthGetRecord(objVO.m_lngseqid_int.ToString(), txt_PeopNum, m_txtTotal, null, out lstSign);
        }

        private long m_lngCurrentSeqID()
        {
            clsHealthEducation_VO objVO = m_dtp_ActivityDate.Tag as clsHealthEducation_VO;
            if (objVO == null)
            {
                MessageBox.Show("请先保存或选择一条健康宣教记录！", "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return -1;
            }
            return objVO.m_lngseqid_int;
        }

        /// <summary>
        /// 编辑当前记录的宣教材料种类及数量
        /// </summary>
        private void m_cmdEditTypeNum_Click(object sender, EventArgs e)
        {
            long lngSeqID = m_lngCurrentSeqID();
            if (lngSeqID < 0) return;
            clsCtl_EditTypeNum objCtl = new clsCtl_EditTypeNum();
            List<clsHealthEducation_EidttypeVO> lstType;
            objCtl.m_mthGetRecord(lngSeqID.ToString(), m_lsvTypeNum, out lstType);
            if (lstType == null) lstType = new List<clsHealthEducation_EidttypeVO>();
            using (frmEditTypeNum frm = new frmEditTypeNum(lngSeqID, ref lstType))
            {
                frm.ShowDialog(this);
            }
            objCtl.m_mthShowToListView(lstType, m_lsvTypeNum, lngSeqID);
        }

        /// <summary>
        /// 当前记录的参加人员签到
        /// </summary>
        private void m_cmdEditSign_Click(object sender, EventArgs e)
        {
            long lngSeqID = m_lngCurrentSeqID();
            if (lngSeqID < 0) return;
            clsCtl_EditSign objCtl = new clsCtl_EditSign();
            List<clsHealthEducation_SignVO> lstSign;
            objCtl.m_mthGetRecord(lngSeqID.ToString(), txt_PeopNum, m_txtTotal, null, out lstSign);
            if (lstSign == null) lstSign = new List<clsHealthEducation_SignVO>();
            using (frmEditSign frm = new frmEditSign(lngSeqID, ref lstSign))
            {
                frm.ShowDialog(this);
            }
            int intCount;
            objCtl.m_mthShowToTextBox(lstSign, txt_PeopNum, out intCount);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
