using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 健康体检记录: no file held this view; written plainly from its callers. The resident record page
    /// (ctlInhabitantHealthRecords) embeds it on its 体检信息 tab (new ctlCheckUpRecords(): view type 1, 查看) or opens it as
    /// a page of the main window (new ctlCheckUpRecords("0")), setting the resident and the dictionary first; its controller
    /// clsCtl_CheckUpRecords loads the resident's check-up records into the date list (m_cboTJRQLB) and the four history
    /// lists, and reads a record back for save; frmShowDialogForZYTZ reads the resident's header fields.
    /// The record's items are shown plainly, one row an item of the record (name, value), and edited there.
    /// </summary>
    public class ctlCheckUpRecords : ctlCSBaseControl, IWorkItem
    {
        private clsCtl_CheckUpRecords m_objController;
        /// <summary>0: 体检登记页面; 1: 居民详细信息界面内查看</summary>
        internal int intViewTpye;
        internal DataTable m_dtDictSet;
        internal clsCheckUpRecord_VO m_objCurrentRecordContent;
        internal string employeeID;
        internal string departmentID;
        private clsInhabitantRecord_VO m_objCurrentInhabitant;
        private bool m_blnIsInit;

        internal ToolStrip m_tsTool;
        internal TextBox m_txtXM;
        internal TextBox m_txtSFZH;
        internal TextBox m_txtCSRQ;
        internal TextBox m_txtJTDZ;
        internal ComboBox m_cboTJRQLB;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTJRQ;
        internal TextBox m_txtYBZK_SG;
        internal TextBox m_txtYBZK_TZ;
        internal TextBox m_txtYBZK_YW;
        internal TextBox m_txtYBZK_TZZS;
        internal DataGridView m_dgvContent;
        internal ListView m_lsvZYS;
        internal ListView m_lsvJTBCS;
        internal ListView m_lsvZYYYQK;
        internal ListView m_lsvYFJZS;

        public ctlCheckUpRecords()
            : this("1")
        {
        }

        /// <param name="p_strViewType">0: 体检登记页面; 1: 居民详细信息界面内查看</param>
        public ctlCheckUpRecords(string p_strViewType)
        {
            int.TryParse(p_strViewType, out intViewTpye);
            InitializeComponent();
            m_objController = new clsCtl_CheckUpRecords(this);
            employeeID = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            departmentID = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID;
        }

        /// <summary>
        /// 当前居民
        /// </summary>
        public clsInhabitantRecord_VO ObjCurrentInhabitant
        {
            get { return m_objCurrentInhabitant; }
            set { m_objCurrentInhabitant = value; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_tsTool = new ToolStrip();
            m_tsTool.Name = "m_tsTool";
            m_tsTool.Dock = DockStyle.Top;
            m_mthAddTool("新增", delegate { m_mthNew(); });
            m_mthAddTool("保存", delegate { Save(); });
            m_mthAddTool("删除", delegate { Delete(); });
            m_tsTool.Items.Add(new ToolStripSeparator());
            m_mthAddTool("住院史", delegate { m_objController.m_mthEditInhjalririaHistory(); });
            m_mthAddTool("家庭病床史", delegate { m_objController.m_mthEditFamilyBedHistory(); });
            m_mthAddTool("主要用药", delegate { m_objController.m_mthEditMainUseMedicine(); });
            m_mthAddTool("非免疫规划预防接种史", delegate { m_objController.m_mthEditUnLayOutVaccinate(); });
            m_mthAddTool("中医体质辨识", delegate { m_objController.m_mthShowZYWeb(1); });

            Panel l_pnlHead = new Panel();
            l_pnlHead.Dock = DockStyle.Top;
            l_pnlHead.Height = 70;
            m_txtXM = m_txtNew("m_txtXM", true);
            m_txtSFZH = m_txtNew("m_txtSFZH", true);
            m_txtCSRQ = m_txtNew("m_txtCSRQ", true);
            m_txtJTDZ = m_txtNew("m_txtJTDZ", true);
            m_cboTJRQLB = new ComboBox();
            m_cboTJRQLB.Name = "m_cboTJRQLB";
            m_cboTJRQLB.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboTJRQLB.FormatString = "yyyy-MM-dd";
            m_cboTJRQLB.FormattingEnabled = true;
            m_cboTJRQLB.SelectedIndexChanged += new EventHandler(m_cboTJRQLB_SelectedIndexChanged);
            m_dtpTJRQ = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab();
            m_dtpTJRQ.Name = "m_dtpTJRQ";
            m_txtYBZK_SG = m_txtNew("m_txtYBZK_SG", false);
            m_txtYBZK_TZ = m_txtNew("m_txtYBZK_TZ", false);
            m_txtYBZK_YW = m_txtNew("m_txtYBZK_YW", false);
            m_txtYBZK_TZZS = m_txtNew("m_txtYBZK_TZZS", false);
            m_mthLayOutRow(l_pnlHead, 6, new string[] { "姓名", "身份证号", "出生日期", "家庭地址" }, new Control[] { m_txtXM, m_txtSFZH, m_txtCSRQ, m_txtJTDZ });
            m_mthLayOutRow(l_pnlHead, 38, new string[] { "体检日期", "本次体检", "身高", "体重", "腰围", "体质指数" }, new Control[] { m_cboTJRQLB, m_dtpTJRQ, m_txtYBZK_SG, m_txtYBZK_TZ, m_txtYBZK_YW, m_txtYBZK_TZZS });

            m_dgvContent = new DataGridView();
            m_dgvContent.Name = "m_dgvContent";
            m_dgvContent.Dock = DockStyle.Fill;
            m_dgvContent.AllowUserToAddRows = false;
            m_dgvContent.AllowUserToDeleteRows = false;
            m_dgvContent.RowHeadersVisible = false;
            m_dgvContent.Columns.Add("item", "项目");
            m_dgvContent.Columns.Add("value", "结果");
            m_dgvContent.Columns[0].ReadOnly = true;
            m_dgvContent.Columns[0].Width = 220;
            m_dgvContent.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            TabControl l_tabHistory = new TabControl();
            l_tabHistory.Dock = DockStyle.Bottom;
            l_tabHistory.Height = 160;
            m_lsvZYS = m_lsvNew(l_tabHistory, "m_lsvZYS", "住院史", new string[] { "入院日期", "出院日期", "原因", "医疗机构名称", "病案号" });
            m_lsvJTBCS = m_lsvNew(l_tabHistory, "m_lsvJTBCS", "家庭病床史", new string[] { "建床日期", "撤床日期", "原因", "医疗机构名称", "病案号" });
            m_lsvZYYYQK = m_lsvNew(l_tabHistory, "m_lsvZYYYQK", "主要用药情况", new string[] { "药物名称", "用法", "用量", "用药时间", "服药依从性" });
            m_lsvYFJZS = m_lsvNew(l_tabHistory, "m_lsvYFJZS", "非免疫规划预防接种史", new string[] { "名称", "接种日期", "接种机构" });

            this.Controls.Add(m_dgvContent);
            this.Controls.Add(l_tabHistory);
            this.Controls.Add(l_pnlHead);
            this.Controls.Add(m_tsTool);
            this.Name = "ctlCheckUpRecords";
            this.Size = new Size(900, 600);
            this.ResumeLayout(false);
        }

        private void m_mthAddTool(string p_strText, EventHandler p_evtClick)
        {
            ToolStripButton l_btn = new ToolStripButton(p_strText);
            l_btn.Click += p_evtClick;
            m_tsTool.Items.Add(l_btn);
        }

        private static TextBox m_txtNew(string p_strName, bool p_blnReadOnly)
        {
            TextBox l_txt = new TextBox();
            l_txt.Name = p_strName;
            l_txt.ReadOnly = p_blnReadOnly;
            return l_txt;
        }

        private static ListView m_lsvNew(TabControl p_tab, string p_strName, string p_strTitle, string[] p_strColumnArr)
        {
            ListView l_lsv = new ListView();
            l_lsv.Name = p_strName;
            l_lsv.View = View.Details;
            l_lsv.FullRowSelect = true;
            l_lsv.GridLines = true;
            l_lsv.Dock = DockStyle.Fill;
            foreach (string l_str in p_strColumnArr) l_lsv.Columns.Add(l_str, 120);
            TabPage l_page = new TabPage(p_strTitle);
            l_page.Controls.Add(l_lsv);
            p_tab.TabPages.Add(l_page);
            return l_lsv;
        }

        private static void m_mthLayOutRow(Control p_ctlParent, int p_intTop, string[] p_strCaptionArr, Control[] p_ctlArr)
        {
            int l_intX = 6;
            for (int i = 0; i < p_ctlArr.Length; i++)
            {
                Label l_lbl = new Label();
                l_lbl.Text = p_strCaptionArr[i];
                l_lbl.AutoSize = true;
                l_lbl.Location = new Point(l_intX, p_intTop + 4);
                p_ctlParent.Controls.Add(l_lbl);
                l_intX += 64;
                p_ctlArr[i].Location = new Point(l_intX, p_intTop);
                p_ctlArr[i].Size = new Size(p_ctlArr[i] is TextBox && ((TextBox)p_ctlArr[i]).ReadOnly ? 140 : 100, 23);
                p_ctlParent.Controls.Add(p_ctlArr[i]);
                l_intX += p_ctlArr[i].Width + 10;
            }
        }
        #endregion

        #region 记录与界面
        /// <summary>
        /// 体检记录的项目(公共字段, 序号、居民编码和医生字段除外)
        /// </summary>
        private static List<FieldInfo> m_lstItemFields()
        {
            List<FieldInfo> l_lst = new List<FieldInfo>();
            foreach (FieldInfo l_fld in typeof(clsCheckUpRecord_VO).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (l_fld.Name == "m_lngSEQID_INT" || l_fld.Name == "m_strINHABITANTCODE_CHR" || l_fld.Name == "m_dtmCHECKUPDATE_DAT") continue;
                Type l_type = l_fld.FieldType;
                if (l_type == typeof(string) || l_type.IsPrimitive || l_type == typeof(DateTime) || l_type == typeof(decimal)) l_lst.Add(l_fld);
            }
            return l_lst;
        }

        /// <summary>
        /// 清空界面: 1 无体检记录(日期列表也清空); 2 清空当前记录内容
        /// </summary>
        internal void m_mthClearView(int p_intType)
        {
            if (p_intType == 1)
            {
                m_cboTJRQLB.DataSource = null;
                m_cboTJRQLB.Items.Clear();
            }
            m_objCurrentRecordContent = null;
            m_dtpTJRQ.Text = string.Empty;
            m_dtpTJRQ.Tag = null;
            m_txtYBZK_SG.Text = m_txtYBZK_TZ.Text = m_txtYBZK_YW.Text = m_txtYBZK_TZZS.Text = string.Empty;
            m_mthShowRecord(new clsCheckUpRecord_VO());
            m_lsvZYS.Items.Clear();
            m_lsvJTBCS.Items.Clear();
            m_lsvZYYYQK.Items.Clear();
            m_lsvYFJZS.Items.Clear();
        }

        private void m_mthShowRecord(clsCheckUpRecord_VO p_objVO)
        {
            m_dgvContent.Rows.Clear();
            foreach (FieldInfo l_fld in m_lstItemFields())
            {
                object l_objValue = l_fld.GetValue(p_objVO);
                string l_strValue = l_objValue == null ? "" : (l_objValue is DateTime ? (((DateTime)l_objValue) == DateTime.MinValue ? "" : ((DateTime)l_objValue).ToString("yyyy-MM-dd")) : l_objValue.ToString());
                int l_intRow = m_dgvContent.Rows.Add(l_fld.Name, l_strValue);
                m_dgvContent.Rows[l_intRow].Tag = l_fld;
            }
        }

        /// <summary>
        /// 体检记录及其住院史、家庭病床史、主要用药、非免疫规划预防接种史显示到界面
        /// </summary>
        internal void m_mthSetVOToView(clsCheckUpRecord_VO p_objVO, List<clsInhjalririaHistory_VO> p_lstInhjalririaHistory, List<clsFamilyBedHistory_VO> p_lstFamilyBedHistory, List<clsMainUseMedicine_VO> p_lstMainUseMedicine, List<clsUnLayOutVaccinate_VO> p_lstUnLayOutVaccinate)
        {
            if (p_objVO == null) return;
            m_objCurrentRecordContent = p_objVO;
            m_dtpTJRQ.m_mthSetValue(p_objVO.m_dtmCHECKUPDATE_DAT);
            m_dtpTJRQ.Tag = p_objVO;
            m_txtYBZK_SG.Text = p_objVO.m_intSG_INT.ToString();
            m_txtYBZK_TZ.Text = p_objVO.m_fltTZ_INT.ToString();
            m_txtYBZK_YW.Text = p_objVO.m_intYW_INT.ToString();
            m_txtYBZK_TZZS.Text = p_objVO.m_fltTZZS_INT.ToString();
            m_mthShowRecord(p_objVO);
            m_objController.m_mthShowInhjalririaHistoryToList(p_lstInhjalririaHistory, m_lsvZYS);
            m_objController.m_mthShowFamilyBedHistoryToList(p_lstFamilyBedHistory, m_lsvJTBCS);
            m_objController.m_mthShowMainUseMedicineToList(p_lstMainUseMedicine, m_lsvZYYYQK);
            m_objController.m_mthShowUnLayOutVaccinateToList(p_lstUnLayOutVaccinate, m_lsvYFJZS);
        }

        /// <summary>
        /// 界面值写入体检记录: 项目表中的值、体检日期、身高体重腰围体质指数, 居民编码取当前居民, 序号取当前记录
        /// </summary>
        internal void m_mthGetVOFromView(ref clsCheckUpRecord_VO p_objVO)
        {
            if (p_objVO == null) p_objVO = new clsCheckUpRecord_VO();
            m_dgvContent.EndEdit();
            foreach (DataGridViewRow l_row in m_dgvContent.Rows)
            {
                FieldInfo l_fld = l_row.Tag as FieldInfo;
                if (l_fld == null) continue;
                string l_strValue = Convert.ToString(l_row.Cells[1].Value).Trim();
                try
                {
                    if (l_fld.FieldType == typeof(string)) l_fld.SetValue(p_objVO, l_strValue);
                    else if (l_strValue != string.Empty) l_fld.SetValue(p_objVO, Convert.ChangeType(l_strValue, l_fld.FieldType));
                }
                catch (FormatException)
                {
                }
            }
            float l_fltValue;
            if (float.TryParse(m_txtYBZK_SG.Text, out l_fltValue)) p_objVO.m_intSG_INT = l_fltValue;
            if (float.TryParse(m_txtYBZK_TZ.Text, out l_fltValue)) p_objVO.m_fltTZ_INT = l_fltValue;
            if (float.TryParse(m_txtYBZK_YW.Text, out l_fltValue)) p_objVO.m_intYW_INT = l_fltValue;
            if (float.TryParse(m_txtYBZK_TZZS.Text, out l_fltValue)) p_objVO.m_fltTZZS_INT = l_fltValue;
            DateTime l_dtmCheck;
            p_objVO.m_dtmCHECKUPDATE_DAT = jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpTJRQ.Text, out l_dtmCheck) ? l_dtmCheck : DateTime.Now;
            if (m_objCurrentInhabitant != null) p_objVO.m_strINHABITANTCODE_CHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            if (m_objCurrentRecordContent != null) p_objVO.m_lngSEQID_INT = m_objCurrentRecordContent.m_lngSEQID_INT;
            p_objVO.m_strCREATEDOCTORID_CHR = employeeID;
            p_objVO.m_strMODIFYDOCTORID_CHR = employeeID;
        }

        private void m_cboTJRQLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_objController.m_mthCheckUpDateIndexChange();
        }

        private void m_mthNew()
        {
            m_cboTJRQLB.SelectedIndex = -1;
            m_mthClearView(2);
            m_dtpTJRQ.m_mthSetValue(DateTime.Now);
        }
        #endregion

        #region IWorkItem
        public string Title
        {
            get { return "健康体检记录"; }
        }

        public string ItemName
        {
            get { return "ctlCheckUpRecords"; }
        }

        public void Activate()
        {
            if (!m_blnIsInit)
            {
                m_objController.m_mthGetDict();
                if (m_dtDictSet == null) m_objController.m_mthGetCSDictSet();
                else m_objController.m_dtDictSet = m_dtDictSet;
                m_blnIsInit = true;
            }
            if (m_objCurrentInhabitant == null) return;
            m_txtXM.Text = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_txtSFZH.Text = m_objCurrentInhabitant.m_strIDCARD_VCHR;
            m_txtCSRQ.Text = m_objCurrentInhabitant.m_dtmBIRTHDATE_DAT == DateTime.MinValue ? "" : m_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd");
            m_txtJTDZ.Text = m_objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR + m_objCurrentInhabitant.m_strADDRESSCITY_VCHR + m_objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR
                + m_objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR + m_objCurrentInhabitant.m_strADDRESSHAMLET_VCHR + m_objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR;
            m_objController.m_lstVO.Clear();
            m_objController.m_ListInhjalririaHistory.Clear();
            m_objController.m_ListFamilyBedHistory.Clear();
            m_objController.m_ListUnLayOutVaccinate.Clear();
            m_objController.m_mthGetCheckUpRecords(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR);
        }

        public void Save()
        {
            if (m_objCurrentInhabitant == null) return;
            m_objController.m_mthSave(m_cboTJRQLB.SelectedIndex < 0 || m_objCurrentRecordContent == null ? 1 : 2, 1);
        }

        public void Clear()
        {
            m_mthClearView(2);
        }

        public void Delete()
        {
            if (m_objCurrentRecordContent == null) return;
            if (MessageBox.Show("确定删除该体检记录?", "健康体检记录", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                m_objController.m_mthDel(m_objCurrentRecordContent.m_lngSEQID_INT, employeeID);
        }

        public void Exit()
        {
        }

        public void Print()
        {
        }
        #endregion
    }
}
