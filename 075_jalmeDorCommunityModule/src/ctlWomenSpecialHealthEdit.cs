using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 妇女特殊保健: 妇科普查记录, 妇科病、妇科肿瘤(含复查)、健康宣教记录。控制器为 clsCtl_WomenSpecialHealthEdit。
    /// (no file held this view; written plainly from its controller and its caller clsCtl_InhabitantIntegratedSelect:
    /// the controls the controller reads and writes, one page per record kind, the IWorkItem buttons call the controller)
    /// </summary>
    public class ctlWomenSpecialHealthEdit : ctlCSBaseControl, IWorkItem
    {
        private System.ComponentModel.IContainer components = null;
        private clsCtl_WomenSpecialHealthEdit m_objController;
        private clsInhabitantBaseInfo_VO m_objInhabitantBaseVO;
        private bool m_blnIsFirstInit = true;
        /// <summary>
        /// 1: 居民已变更(或其基本信息已修改), 下次激活时重新加载
        /// </summary>
        internal int m_intNewInhabitant = 0;

        internal TextBox m_txtInhabitantName, m_txtInhabitantID, m_txtSex, m_txtBirthday, m_txtPhone, m_txtAddress;
        internal TabControl m_tabMain;
        internal TabPage tabPage4, tabPage5, tabPage6, tabPage7;
        internal ComboBox m_cboCheckedHistory;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpMenSignDat;
        internal TextBox m_txtNowSick, m_txtClimactericAge, m_txtSymptom, m_txtPudendum, m_txtCunt, m_txtCervices;
        internal TextBox m_txtGalactophoreLeft, m_txtGalactophoreRight, m_txtFirstDiagnose, m_txtAdvice, m_txtDealWith, m_txtDocSign;
        internal DataGridView m_dgvGynRecord, m_dgvTumCallback, m_dgvFuther, m_dgvPreRecord;
        internal TextBox m_txtlvSickName, m_txtTumMainPour, m_txtTumFutherChecked;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpPreDat;
        internal GroupBox groupBox45;

        public ctlWomenSpecialHealthEdit()
        {
            InitializeComponent();
            m_objController = new clsCtl_WomenSpecialHealthEdit(this);
        }

        /// <summary>
        /// 当前妇女
        /// </summary>
        public clsInhabitantBaseInfo_VO M_objInhabitantBaseVO
        {
            get { return m_objInhabitantBaseVO; }
            set
            {
                if (value != null && (m_objInhabitantBaseVO == null || m_objInhabitantBaseVO.m_strInhabitantID != value.m_strInhabitantID))
                {
                    m_intNewInhabitant = 1;
                }
                m_objInhabitantBaseVO = value;
                m_objController.m_objInhabitantBaseVO = value;
                if (value != null)
                    base.m_strCurrentInhabitantID = value.m_strInhabitantID;
            }
        }

        private TextBox m_txtNew(bool p_blnReadOnly)
        {
            TextBox txt = new TextBox();
            txt.ReadOnly = p_blnReadOnly;
            txt.Width = 130;
            return txt;
        }

        private void m_mthAddItem(FlowLayoutPanel p_flp, string p_strLabel, System.Windows.Forms.Control p_ctl)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(3, 6, 0, 3);
            p_flp.Controls.Add(lbl);
            p_flp.Controls.Add(p_ctl);
        }

        private DataGridView m_dgvNew()
        {
            DataGridView dgv = new DataGridView();
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = false;
            dgv.Dock = DockStyle.Fill;
            return dgv;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FlowLayoutPanel flpBase = new FlowLayoutPanel();
            flpBase.Dock = DockStyle.Top;
            flpBase.Height = 64;
            m_txtInhabitantName = m_txtNew(true);
            m_txtInhabitantID = m_txtNew(true);
            m_txtSex = m_txtNew(true);
            m_txtBirthday = m_txtNew(true);
            m_txtPhone = m_txtNew(true);
            m_txtAddress = m_txtNew(true);
            m_txtAddress.Width = 260;
            m_mthAddItem(flpBase, "姓名", m_txtInhabitantName);
            m_mthAddItem(flpBase, "档案编号", m_txtInhabitantID);
            m_mthAddItem(flpBase, "性别", m_txtSex);
            m_mthAddItem(flpBase, "出生日期", m_txtBirthday);
            m_mthAddItem(flpBase, "联系电话", m_txtPhone);
            m_mthAddItem(flpBase, "家庭住址", m_txtAddress);

            m_tabMain = new TabControl();
            m_tabMain.Dock = DockStyle.Fill;
            tabPage4 = new TabPage("妇科普查");
            tabPage5 = new TabPage("妇科病");
            tabPage6 = new TabPage("妇科肿瘤");
            tabPage7 = new TabPage("健康宣教");

            //妇科普查
            FlowLayoutPanel flpExamine = new FlowLayoutPanel();
            flpExamine.Dock = DockStyle.Fill;
            flpExamine.AutoScroll = true;
            m_cboCheckedHistory = new ComboBox();
            m_cboCheckedHistory.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboCheckedHistory.Width = 130;
            m_cboCheckedHistory.SelectedIndexChanged += new EventHandler(m_cboCheckedHistory_SelectedIndexChanged);
            m_dtpMenSignDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            m_txtNowSick = m_txtNew(false);
            m_txtClimactericAge = m_txtNew(false);
            m_txtSymptom = m_txtNew(false);
            m_txtPudendum = m_txtNew(false);
            m_txtCunt = m_txtNew(false);
            m_txtCervices = m_txtNew(false);
            m_txtGalactophoreLeft = m_txtNew(false);
            m_txtGalactophoreRight = m_txtNew(false);
            m_txtFirstDiagnose = m_txtNew(false);
            m_txtAdvice = m_txtNew(false);
            m_txtDealWith = m_txtNew(false);
            m_txtDocSign = m_txtNew(false);
            m_mthAddItem(flpExamine, "检查记录", m_cboCheckedHistory);
            m_mthAddItem(flpExamine, "检查日期", m_dtpMenSignDat);
            m_mthAddItem(flpExamine, "现病史", m_txtNowSick);
            m_mthAddItem(flpExamine, "绝经年龄", m_txtClimactericAge);
            m_mthAddItem(flpExamine, "症状", m_txtSymptom);
            m_mthAddItem(flpExamine, "外阴", m_txtPudendum);
            m_mthAddItem(flpExamine, "阴道", m_txtCunt);
            m_mthAddItem(flpExamine, "宫颈", m_txtCervices);
            m_mthAddItem(flpExamine, "乳腺(左)", m_txtGalactophoreLeft);
            m_mthAddItem(flpExamine, "乳腺(右)", m_txtGalactophoreRight);
            m_mthAddItem(flpExamine, "初步诊断", m_txtFirstDiagnose);
            m_mthAddItem(flpExamine, "建议", m_txtAdvice);
            m_mthAddItem(flpExamine, "处理", m_txtDealWith);
            m_mthAddItem(flpExamine, "检查医生", m_txtDocSign);
            tabPage4.Controls.Add(flpExamine);

            //妇科病
            m_dgvGynRecord = m_dgvNew();
            m_txtlvSickName = m_txtNew(true);
            FlowLayoutPanel flpGyn = new FlowLayoutPanel();
            flpGyn.Dock = DockStyle.Top;
            flpGyn.Height = 32;
            m_mthAddItem(flpGyn, "病名", m_txtlvSickName);
            tabPage5.Controls.Add(m_dgvGynRecord);
            tabPage5.Controls.Add(flpGyn);
            m_dgvGynRecord.SelectionChanged += new EventHandler(m_dgvGynRecord_SelectionChanged);

            //妇科肿瘤及复查
            m_dgvTumCallback = m_dgvNew();
            m_txtTumMainPour = m_txtNew(true);
            FlowLayoutPanel flpTum = new FlowLayoutPanel();
            flpTum.Dock = DockStyle.Top;
            flpTum.Height = 32;
            m_mthAddItem(flpTum, "主诉", m_txtTumMainPour);
            groupBox45 = new GroupBox();
            groupBox45.Text = "复查记录";
            groupBox45.Dock = DockStyle.Bottom;
            groupBox45.Height = 180;
            m_dgvFuther = m_dgvNew();
            m_txtTumFutherChecked = m_txtNew(true);
            FlowLayoutPanel flpFuther = new FlowLayoutPanel();
            flpFuther.Dock = DockStyle.Top;
            flpFuther.Height = 32;
            m_mthAddItem(flpFuther, "复查", m_txtTumFutherChecked);
            groupBox45.Controls.Add(m_dgvFuther);
            groupBox45.Controls.Add(flpFuther);
            tabPage6.Controls.Add(m_dgvTumCallback);
            tabPage6.Controls.Add(flpTum);
            tabPage6.Controls.Add(groupBox45);
            m_dgvTumCallback.SelectionChanged += new EventHandler(m_dgvTumCallback_SelectionChanged);
            m_dgvFuther.SelectionChanged += new EventHandler(m_dgvFuther_SelectionChanged);

            //健康宣教
            m_dgvPreRecord = m_dgvNew();
            m_dtpPreDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            FlowLayoutPanel flpPre = new FlowLayoutPanel();
            flpPre.Dock = DockStyle.Top;
            flpPre.Height = 32;
            m_mthAddItem(flpPre, "宣教日期", m_dtpPreDat);
            tabPage7.Controls.Add(m_dgvPreRecord);
            tabPage7.Controls.Add(flpPre);
            m_dgvPreRecord.SelectionChanged += new EventHandler(m_dgvPreRecord_SelectionChanged);

            m_tabMain.Controls.Add(tabPage4);
            m_tabMain.Controls.Add(tabPage5);
            m_tabMain.Controls.Add(tabPage6);
            m_tabMain.Controls.Add(tabPage7);
            this.Controls.Add(m_tabMain);
            this.Controls.Add(flpBase);
            // 工具栏: the page's IWorkItem commands and the controller's resident commands, as the other maternal and child pages offer them
            ToolStrip tsMain = new ToolStrip();
            tsMain.Items.Add("新增(F2)", null, (sender, e) => Clear());
            tsMain.Items.Add("保存(F3)", null, (sender, e) => Save());
            tsMain.Items.Add("删除(F4)", null, (sender, e) => Delete());
            tsMain.Items.Add("综合查询(F5)", null, (sender, e) => m_objController.m_mthQuery());
            tsMain.Items.Add("新增档案(F6)", null, (sender, e) => m_objController.m_mthAddMember());
            tsMain.Items.Add("修改档案(F7)", null, (sender, e) => m_objController.m_mthModifyRecord());
            tsMain.Items.Add("退出(Esc)", null, (sender, e) => Exit());
            this.Controls.Add(tsMain);
            this.Name = "ctlWomenSpecialHealthEdit";
            this.AccessibleDescription = "妇女特殊保健";
            this.Size = new Size(900, 600);
        }

        /// <summary>
        /// 清空容器内的输入控件(含子容器)
        /// </summary>
        internal void m_mthClearAllControls(System.Windows.Forms.Control p_ctlParent)
        {
            if (p_ctlParent == null)
                return;
            foreach (System.Windows.Forms.Control ctl in p_ctlParent.Controls)
            {
                if (ctl is TextBoxBase)
                    ctl.Text = "";
                else if (ctl is ComboBox && ((ComboBox)ctl).DataSource == null)
                    ((ComboBox)ctl).Text = "";
                else if (ctl is CheckBox)
                    ((CheckBox)ctl).Checked = false;
                else if (ctl is RadioButton)
                    ((RadioButton)ctl).Checked = false;
                else if (!(ctl is DataGridView))
                    m_mthClearAllControls(ctl);
            }
        }

        /// <summary>
        /// 界面内容写入妇科普查记录
        /// </summary>
        internal void m_mthGetExamineInfoFromView(ref clsWomanExamineInfo_VO p_objExamineInfo)
        {
            if (p_objExamineInfo == null)
                p_objExamineInfo = new clsWomanExamineInfo_VO();
            DateTime dtm;
            int intAge;
            if (jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpMenSignDat.Text, out dtm))
                p_objExamineInfo.m_strCHECKDATE_DAT = dtm.ToString("yyyy-MM-dd");
            p_objExamineInfo.m_strNOWSICK_VCHR = m_txtNowSick.Text.Trim();
            int.TryParse(m_txtClimactericAge.Text.Trim(), out intAge);
            p_objExamineInfo.m_intCLIMACTERICAGE_INT = intAge;
            p_objExamineInfo.m_strSYMPTOM_CHR = m_txtSymptom.Text.Trim();
            p_objExamineInfo.m_strPUDENDUMREMARK_VCHR = m_txtPudendum.Text.Trim();
            p_objExamineInfo.m_strCUNTREMARK_VCHR = m_txtCunt.Text.Trim();
            p_objExamineInfo.m_strCERVICESREMARK_VCHR = m_txtCervices.Text.Trim();
            p_objExamineInfo.m_strGALACTOPHORELEFTREMARK_VCHR = m_txtGalactophoreLeft.Text.Trim();
            p_objExamineInfo.m_strGALACTOPHORERIGHTREMARK_VCHR = m_txtGalactophoreRight.Text.Trim();
            p_objExamineInfo.m_strFIRSTDIAGNOSE_VCHR = m_txtFirstDiagnose.Text.Trim();
            p_objExamineInfo.m_strADVICE_VCHR = m_txtAdvice.Text.Trim();
            p_objExamineInfo.m_strDEALWITH_VCHR = m_txtDealWith.Text.Trim();
            p_objExamineInfo.m_strDOCSIGN = m_txtDocSign.Text.Trim();
        }

        /// <summary>
        /// 妇科普查记录显示到界面
        /// </summary>
        internal void m_mthSetExamineInfoView(clsWomanExamineInfo_VO p_objExamineInfo)
        {
            m_mthClearAllControls(tabPage4);
            m_dtpMenSignDat.Tag = p_objExamineInfo;
            if (p_objExamineInfo == null)
                return;
            DateTime dtm;
            if (DateTime.TryParse(p_objExamineInfo.m_strCHECKDATE_DAT, out dtm))
                m_dtpMenSignDat.Text = dtm.ToString("yyyy年MM月dd日");
            m_txtNowSick.Text = p_objExamineInfo.m_strNOWSICK_VCHR;
            m_txtClimactericAge.Text = p_objExamineInfo.m_intCLIMACTERICAGE_INT == 0 ? "" : p_objExamineInfo.m_intCLIMACTERICAGE_INT.ToString();
            m_txtSymptom.Text = p_objExamineInfo.m_strSYMPTOM_CHR;
            m_txtPudendum.Text = p_objExamineInfo.m_strPUDENDUMREMARK_VCHR;
            m_txtCunt.Text = p_objExamineInfo.m_strCUNTREMARK_VCHR;
            m_txtCervices.Text = p_objExamineInfo.m_strCERVICESREMARK_VCHR;
            m_txtGalactophoreLeft.Text = p_objExamineInfo.m_strGALACTOPHORELEFTREMARK_VCHR;
            m_txtGalactophoreRight.Text = p_objExamineInfo.m_strGALACTOPHORERIGHTREMARK_VCHR;
            m_txtFirstDiagnose.Text = p_objExamineInfo.m_strFIRSTDIAGNOSE_VCHR;
            m_txtAdvice.Text = p_objExamineInfo.m_strADVICE_VCHR;
            m_txtDealWith.Text = p_objExamineInfo.m_strDEALWITH_VCHR;
            m_txtDocSign.Text = p_objExamineInfo.m_strDOCSIGN;
        }

        private void m_cboCheckedHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthSetExamineInfoView(m_cboCheckedHistory.SelectedValue as clsWomanExamineInfo_VO);
        }

        private static string m_strGetCell(DataGridView p_dgv, string p_strColumn)
        {
            if (p_dgv.CurrentRow == null || !(p_dgv.CurrentRow.DataBoundItem is DataRowView))
                return "";
            DataRow dr = ((DataRowView)p_dgv.CurrentRow.DataBoundItem).Row;
            if (dr.RowState == DataRowState.Deleted || !dr.Table.Columns.Contains(p_strColumn))
                return "";
            return dr[p_strColumn].ToString();
        }

        private void m_dgvGynRecord_SelectionChanged(object sender, EventArgs e)
        {
            m_txtlvSickName.Text = m_strGetCell(m_dgvGynRecord, "sickname_vchr");
        }

        private void m_dgvTumCallback_SelectionChanged(object sender, EventArgs e)
        {
            m_txtTumMainPour.Text = m_strGetCell(m_dgvTumCallback, "mainpour_vchr");
        }

        private void m_dgvFuther_SelectionChanged(object sender, EventArgs e)
        {
            m_txtTumFutherChecked.Text = m_strGetCell(m_dgvFuther, "checkdate_dat");
        }

        private void m_dgvPreRecord_SelectionChanged(object sender, EventArgs e)
        {
            DateTime dtm;
            if (DateTime.TryParse(m_strGetCell(m_dgvPreRecord, "predate_dat"), out dtm))
                m_dtpPreDat.Text = dtm.ToString("yyyy年MM月dd日");
        }

        private void m_mthShowBaseInfo()
        {
            m_mthClearAllControls(this);
            if (m_objInhabitantBaseVO == null)
                return;
            m_txtInhabitantName.Text = m_objInhabitantBaseVO.m_strInhabitantName;
            m_txtInhabitantID.Text = m_objInhabitantBaseVO.m_strInhabitantID;
            m_txtSex.Text = m_objInhabitantBaseVO.m_strSex;
            m_txtBirthday.Text = m_objInhabitantBaseVO.m_strBirthday;
            m_txtPhone.Text = m_objInhabitantBaseVO.m_strPhoneNum;
            m_txtAddress.Text = m_objInhabitantBaseVO.m_strFamilyAddress;
        }

        /// <summary>
        /// 加载当前妇女的各类记录
        /// </summary>
        private void m_mthLoadRecords()
        {
            string strID = m_objInhabitantBaseVO.m_strInhabitantID;
            DataTable dt;
            m_dtpMenSignDat.Tag = null;
            m_objController.m_mthGetExamineInfo(strID);
            if (m_cboCheckedHistory.Items.Count > 0)
                m_cboCheckedHistory.SelectedIndex = 0;
            m_dgvGynRecord.DataSource = m_objController.m_lngSelectCureInfo(strID, out dt) > 0 ? dt : null;
            m_dgvTumCallback.DataSource = m_objController.m_mthSelectSingleSick(strID, out dt) > 0 ? dt : null;
            m_dgvFuther.DataSource = m_objController.m_lngSelectFutherHealth(strID, out dt) > 0 ? dt : null;
            m_dgvPreRecord.DataSource = m_objController.m_lngSelectHealth(strID, out dt) > 0 ? dt : null;
        }

        #region IWorkItem 成员
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        public void Activate()
        {
            if (m_blnIsFirstInit)
            {
                m_blnIsFirstInit = false;
                m_objController.m_mthGetDictSet();
                m_objController.m_lngGetEmployee();
            }
            if (!string.IsNullOrEmpty(base.m_strCurrentInhabitantID)
                && (m_objInhabitantBaseVO == null || m_objInhabitantBaseVO.m_strInhabitantID != base.m_strCurrentInhabitantID))
            {
                m_objController.m_mthGetInhabitantInfo(base.m_strCurrentInhabitantID);
            }
            if (m_intNewInhabitant != 0 && m_objInhabitantBaseVO != null)
            {
                m_intNewInhabitant = 0;
                m_mthShowBaseInfo();
                m_mthLoadRecords();
            }
        }

        public void Save()
        {
            if (m_objInhabitantBaseVO == null)
                return;
            if (m_tabMain.SelectedTab == tabPage4)
                m_objController.m_mthSaveExamineInfo();
        }

        public void Clear()
        {
            if (m_tabMain.SelectedTab == tabPage4)
            {
                m_dtpMenSignDat.Tag = null;
                m_mthClearAllControls(tabPage4);
            }
            else
            {
                m_mthClearAllControls(m_tabMain.SelectedTab);
            }
        }

        public void Delete()
        {
            if (m_objInhabitantBaseVO == null)
                return;
            if (m_tabMain.SelectedTab == tabPage5)
                m_objController.m_mthDelWomenCure();
            else if (m_tabMain.SelectedTab == tabPage6)
                m_objController.m_mthDelWomenSingle();
            else if (m_tabMain.SelectedTab == tabPage7)
                m_objController.m_mthDelWomenHealth();
        }

        public void Exit()
        {
            Form parentForm = this.FindForm();
            if (parentForm != null)
                parentForm.Controls.Remove(this);
            base.Dispose();
        }

        public void Print()
        {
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
