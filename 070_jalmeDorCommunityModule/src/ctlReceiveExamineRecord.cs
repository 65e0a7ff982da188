/*
 * Shows one resident's base details in the top panel and a four-part visit record below it:
 * subjective data, objective data, assessment and plan. Assigning ObjCurrentInhabitant empties the
 * form, the controller's record list and the date list. Activate then fills the base details and
 * asks the controller for that resident's records. The loaded record is kept in m_txtZGZL.Tag, and
 * that Tag decides the mode: null means saving inserts a new record, non-null means saving
 * modifies it and deleting removes it. Toolbar clicks and the function keys in onKeyDown run the
 * same handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlReceiveExamineRecord : jalmeDor.CommunitySystem.ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Built in the constructor with this control. It holds the record list (m_lstVO) and the
        /// employee table (m_dtEmployee) used here, and it runs load, save and delete.
        /// </summary>
        internal clsCtl_ReceiveExamineRecord m_objController;

        public ctlReceiveExamineRecord()
        {
            InitializeComponent();
            // Created after InitializeComponent, so every child control already exists when the
            // controller receives this control.
            this.m_objController = new clsCtl_ReceiveExamineRecord(this);

            this.m_objInstructions.Text = "填表说明" + Environment.NewLine
                + "  1.本表供居民由于急性或短期健康问题接受咨询或医疗卫生服务时使用，应以能够如实反映居民接受服务的全过程为目的、根据居民接受服务的具体情况填写。" + Environment.NewLine
                + "  2.就诊者的主观资料：包括主诉、咨询问题和卫生服务要求等。" + Environment.NewLine 
                + "  3.就诊者的客观资料：包括查体、实验室检查、影像检查等结果。" + Environment.NewLine
                + "  4.评估：根据就诊者的主、客观资料作出的初步印象、疾病诊断或健康问题评估。" + Environment.NewLine 
                + "  5.处置计划：指在评估基础上制定的处置计划，包括诊断计划、治疗计划、病人指导 计划等。";
            // Selects characters 0 to 3, the four characters of the heading, so the bold 12-point
            // font set on the next lines applies only to the heading and the numbered items keep
            // the box font.
            this.m_objInstructions.SelectionStart = 0;
            this.m_objInstructions.SelectionLength = "填表说明".Length;
            this.m_objInstructions.SelectionFont = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Public field behind the property. Assigning it directly skips the setter, so the form is
        /// not cleared, m_blnSameInhabitant stays as it was, and Activate may not reload.
        /// </summary>
        public clsInhabitantRecord_VO objCurrentInhabitant = null;
        public clsInhabitantRecord_VO ObjCurrentInhabitant
        {
            get { return this.objCurrentInhabitant; }
            set 
            {
                // The flag goes false whenever a resident is set, the same one again included, so
                // that Activate reloads what the form, the record list and the date list lose
                // below.
                this.m_blnSameInhabitant = false;

                // The form is emptied before the new resident is stored, so nothing from the
                // previous resident's record can be saved under the new one.
                this.m_mthClear();
                this.m_objController.m_lstVO.Clear();
                this.m_cboJZRQLB.Items.Clear();
                this.objCurrentInhabitant = value;
            }
        }
        /// <summary>
        /// The record currently shown, as passed to m_mthSetVOToView. m_mthClear sets it back to
        /// null, and printing refuses to run while it is null.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsReceiveExamineRecord m_objCurrentRecordContent;

        /// <summary>
        /// Created on the first print and reused after that. m_blnHasInitPrintTool records whether
        /// it exists.
        /// </summary>
        private clsReceiveExamineRecordPrintTool objPrintTool=null;

        /// <summary>
        /// True means the screen already matches the current resident. It starts true, only the
        /// setter makes it false, and Activate sets it true again.
        /// </summary>
        public bool m_blnSameInhabitant = true;
        /// <summary>
        /// Guards the one-time setup in Activate: the employee load, the doctor list columns and
        /// the text templates.
        /// </summary>
        public bool m_blnIsInit = false;
        private bool m_blnHasInitPrintTool = false;
        
        public void Activate()
        {
            // Activate does nothing until a resident is set. The flag starts true, so only the
            // setter can trigger a load.
            if (objCurrentInhabitant == null || m_blnSameInhabitant) return;

            if (!m_blnIsInit)
            {
                // Fills m_objController.m_dtEmployee. The doctor list reads that table through
                // m_txtListDutyDoc_GetListDataSource.
                this.m_objController.m_lngGetEmployee();
                // The field names here (empno_chr, lastname_vchr, pycode_chr) match the
                // m_strFieldsArr of the list control, which stores empid_chr and shows
                // lastname_vchr.
                jalmeDor.Ehr.Control.clsColumns_VO[] m_ctlColumnsToFind = new jalmeDor.Ehr.Control.clsColumns_VO[] 
                { 
                    new jalmeDor.Ehr.Control.clsColumns_VO("工号", "empno_chr",HorizontalAlignment.Left,60),
                    new jalmeDor.Ehr.Control.clsColumns_VO("姓名", "lastname_vchr",HorizontalAlignment.Left,120),
                    new jalmeDor.Ehr.Control.clsColumns_VO("拼音码", "pycode_chr",HorizontalAlignment.Left,60)
                };
                m_txtListDutyDoc.m_mthInitListView(m_ctlColumnsToFind);

                m_mthSetTemplate(new Control[] { m_txtZGZL, m_txtKGZL, m_txtPG, m_txtCZJH });
                m_blnIsInit = true;
            }
            
            // Set before loading, so a second Activate for the same resident returns at once, even
            // if the load below fails.
            m_blnSameInhabitant = true;
            m_mthSetBaseInfo();
            // The top panel is filled first; the records are then fetched by the resident code.
            m_objController.m_mthGetReceiveExamineRecord(objCurrentInhabitant.m_strINHABITANTCODE_CHR);
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Exit()
        {
            try
            {
                // If the control is on no form, frm is null, the catch swallows the exception, and
                // the control is neither removed nor disposed.
                Form frm = this.FindForm();
                frm.Controls.Remove(this);
                this.Dispose();
            }
            catch
            {
            }
        }

        public string ItemName
        {
            // The designer sets Name to "ctlReceiveExamineRecord".
            get { return this.Name; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            // Comes from the AccessibleDescription set in the designer.
            get { return this.AccessibleDescription; }
        }

        /// <summary>
        /// Passes null sender and args to the handlers; none of them reads those parameters. F1
        /// opens the resident query, and any other key is ignored.
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                m_tsbAddNew_Click(null, null);
            }
            else if (e.KeyCode == Keys.F3)
            {
                m_tsbSave_Click(null, null);
            }
            else if (e.KeyCode == Keys.F4)
            {
                m_tsbDel_Click(null, null);
            }
            else if (e.KeyCode == Keys.F12)
            {
                m_tsbPrint_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_tsbClose_Click(null, null);
            }
            else if (e.KeyCode == Keys.F1)
            {
                m_lblInhabitantName_LinkClicked(null, null);
            }
        }

        private void ctlReceiveExamineRecord_Load(object sender, EventArgs e)
        {
            //设置控件默认值
            m_dtpReceiveDate.Text = Convert.ToString(DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分"));
            m_cboJZRQLB.Text = "";
            // ToolStripManager.Renderer is static, so this renderer applies to every tool strip in
            // the process that uses the managed render mode, not only to this one.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new CommunitySystem.clsToolStripColorControl());
        }

        #region toolStrip事件处理函数
        //add
        private void m_tsbAddNew_Click(object sender, EventArgs e)
        {
            // Clearing sets Tag to null, so the next save inserts a new record instead of
            // modifying the one just shown.
            this.m_mthClear();
            m_cboJZRQLB.Text = "";
        }

        //save
        private void m_tsbSave_Click(object sender, EventArgs e)
        {
            // The checks run in order: a resident must be chosen, then a doctor with both a name
            // and an id. Only then is the data checked.
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.m_txtListDutyDoc.Text == string.Empty || string.IsNullOrEmpty(m_txtListDutyDoc.Value))
            {
                MessageBox.Show("请选择接诊医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                //检查数据输入
                if (m_cboJZRQLB.Items.Count > 0 && null == m_txtZGZL.Tag)
                {
                    bool blnIsFind = false;
                    for (int i = 0; i < m_cboJZRQLB.Items.Count; i++)
                    {
                        if (Convert.ToDateTime(m_dtpReceiveDate.Text).ToString() == m_cboJZRQLB.Items[i].ToString())
                        {
                            blnIsFind = true;
                            break;
                        }
                    }
                    if (blnIsFind)
                    {
                        MessageBox.Show("【" + m_dtpReceiveDate.Text + "】 已存在接诊记录，请选择其他日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Tag null gives Insert; a record loaded into the form gives Modify.
                int intActionCode = null == m_txtZGZL.Tag ? (int)EnumActionCode.Insert : (int)EnumActionCode.Modify;
                this.m_objController.m_mthSave(intActionCode);
            }
        }

        private void m_tsbDel_Click(object sender, EventArgs e)
        {
            // Tag is set only by m_mthSetVOToView, so a record must have been loaded before one
            // can be deleted.
            if (m_txtZGZL.Tag == null)
            {
                MessageBox.Show("请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The loaded record's seq id identifies the row, and the logged-in employee is
                // passed as the user making the deletion.
                int intSeqid = (m_txtZGZL.Tag as clsReceiveExamineRecord).m_intSEQID_INT;
                this.m_objController.m_mthDel(intSeqid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
            }
        }

        private void m_tsbPrint_Click(object sender, EventArgs e)
        {
            //检查数据是否正确
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("当前居民无接诊记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The tool is built once, with a null argument. After that only its print data is
                // replaced, with the current resident and record, before each print.
                if (!m_blnHasInitPrintTool)
                {
                    this.objPrintTool = new clsReceiveExamineRecordPrintTool();
                    this.objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                this.objPrintTool.m_mthSetPrintInfo(this.objCurrentInhabitant, this.m_objCurrentRecordContent);
                this.objPrintTool.m_mthInitPrintContent();

                this.m_mthStartPrint();
            }
        }
        #endregion

        /// <summary>
        /// Resets the form for a new entry. It empties the record and its Tag, sets the date from
        /// the server time and defaults the doctor to the logged-in employee. It also enables the
        /// date and doctor fields again, which m_mthSetVOToView disables.
        /// </summary>
        internal void m_mthClear()
        {
            m_objCurrentRecordContent = null;
            m_txtZGZL.Text = string.Empty;
            this.m_txtZGZL.Tag = null;
            m_txtKGZL.Text = string.Empty;
            m_txtPG.Text = string.Empty;
            m_txtCZJH.Text = string.Empty;
            m_dtpReceiveDate.Text = m_objController.m_dtmGetServerTime().ToString("yyyy年MM月dd日 HH时mm分");
            m_txtListDutyDoc.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_txtListDutyDoc.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListDutyDoc.Enabled = true;
            m_dtpReceiveDate.Enabled = true;

            m_txtZGZL.Focus();
        }

        /// <summary>
        /// Fills the caller's object from the form. objCurrentInhabitant must not be null; the save
        /// handler checks this before the controller is called.
        /// </summary>
        internal void m_mthGetVOFromView(ref clsReceiveExamineRecord p_objVO)
        {
            p_objVO.m_strINHABITANTCODE_CHR = objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            // A new record gets seq id 0, and its creator is the doctor selected in the list. An edited record
            // keeps its own seq id, create date and creator. The modifier is always the current
            // login.
            if (m_txtZGZL.Tag == null)
            {
                p_objVO.m_intSEQID_INT = 0;
                p_objVO.m_strCREATEDOCTORID_CHR = m_txtListDutyDoc.Value;
                p_objVO.m_strCREATEDOCTORNAME_VCHR = m_txtListDutyDoc.Text;
            }
            else
            {
                p_objVO.m_intSEQID_INT = (m_txtZGZL.Tag as clsReceiveExamineRecord).m_intSEQID_INT;
                p_objVO.m_dtmCREATEDATE_DAT = (m_txtZGZL.Tag as clsReceiveExamineRecord).m_dtmCREATEDATE_DAT;
                p_objVO.m_strCREATEDOCTORID_CHR = (m_txtZGZL.Tag as clsReceiveExamineRecord).m_strCREATEDOCTORID_CHR;
            }
            p_objVO.m_strZGZL_VCHR = m_txtZGZL.Text.Trim();
            p_objVO.m_strKGZL_VCHR = m_txtKGZL.Text.Trim();
            p_objVO.m_strPG_VCHR = m_txtPG.Text.Trim();
            p_objVO.m_strCZJH_VCHR = m_txtCZJH.Text.Trim();
            // The masked text is parsed as it stands; text that cannot be read as a date throws a
            // FormatException here.
            p_objVO.m_dtmRECEIVEDATE_DAT = Convert.ToDateTime(m_dtpReceiveDate.Text);
            p_objVO.m_strMODIFYUSERID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strMODIFYUSERNAME_VCHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
        }

        internal void m_mthSetVOToView(clsReceiveExamineRecord p_objVO)
        {
            // Stored before the null check, so passing null forgets the current record but leaves
            // the boxes and the Tag unchanged.
            m_objCurrentRecordContent = p_objVO;
            if (p_objVO == null) return;
            m_txtZGZL.Text = p_objVO.m_strZGZL_VCHR;
            // The Tag holds the whole VO, which switches save to Modify and gives delete and
            // history their seq id.
            m_txtZGZL.Tag = p_objVO;
            m_txtKGZL.Text = p_objVO.m_strKGZL_VCHR;
            m_txtPG.Text = p_objVO.m_strPG_VCHR;
            m_txtCZJH.Text = p_objVO.m_strCZJH_VCHR;
            this.m_dtpReceiveDate.Text = p_objVO.m_dtmRECEIVEDATE_DAT.ToString("yyyy年MM月dd日 HH时mm分");
            this.m_txtListDutyDoc.Text = p_objVO.m_strCREATEDOCTORNAME_VCHR;
            this.m_txtListDutyDoc.Value = p_objVO.m_strCREATEDOCTORID_CHR;
            
            // A loaded record's receive date and doctor are locked; m_mthClear unlocks them again.
            m_dtpReceiveDate.Enabled = false;
            m_txtListDutyDoc.Enabled = false;
        }

        private void m_cboJZRQLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_objController.m_mthReceiveDateIndexChange();
        }

        /// <summary>
        /// objCurrentInhabitant must not be null. Activate calls this only after checking for null.
        /// </summary>
        public void m_mthSetBaseInfo()
        {
            this.m_txtXM.Text = this.objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            this.m_txtJMBH.Text = this.objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            this.m_txtZLKH.Text = this.objCurrentInhabitant.m_strPATIENTCARDID_CHR;
            this.m_txtSFZH.Text = this.objCurrentInhabitant.m_strIDCARD_VCHR;
            this.m_txtXB.Text = this.objCurrentInhabitant.m_strSEX_VCHR;
            this.m_txtZY.Text = this.objCurrentInhabitant.m_strCAREER_VCHR;
            this.m_txtWHCD.Text = this.objCurrentInhabitant.m_strCULTURE_VCHR;
            this.m_txtLXDH.Text = this.objCurrentInhabitant.m_strPHONENUMBER_VCHR;
            this.m_txtGZDW.Text = this.objCurrentInhabitant.m_strWORKPLACE_VCHR;
            // The address parts are joined with no separator, and a null part adds nothing to the
            // result.
            this.m_txtJTDZ.Text = this.objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR +
                                                this.objCurrentInhabitant.m_strADDRESSCITY_VCHR +
                                                this.objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR +
                                                this.objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR +
                                                this.objCurrentInhabitant.m_strADDRESSHAMLET_VCHR +
                                                this.objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR;
            this.m_txtCSRQ.Text = this.objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
        }

        private void m_tsbClose_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        private DataTable m_txtListDutyDoc_GetListDataSource()
        {
            // Loads the employees on demand if the list asks for data before Activate has loaded
            // them.
            if (null == this.m_objController.m_dtEmployee)
            {
                this.m_objController.m_lngGetEmployee();
            }
            return this.m_objController.m_dtEmployee;
        }

        private void m_txtJMBH_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            clsInhabitantBaseInfo_VO objInhabitantInfo = new clsInhabitantBaseInfo_VO();
            // The dialog fills objInhabitantInfo. Only the fields copied below reach the new
            // resident object, so boxes fed by other fields come out empty.
            frmLookUp frmLookUpControl = new frmLookUp(ref objInhabitantInfo);
            frmLookUpControl.M_intInhabitantType = (int)Enum_GenerallyEHRDal.ViewType.HealthRecordView;
            if (frmLookUpControl.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                this.m_mthClear();
                clsInhabitantRecord_VO objInhabitantVO = new clsInhabitantRecord_VO();
                // The birthday arrives as a string and is parsed with Convert.ToDateTime.
                objInhabitantVO.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(objInhabitantInfo.m_strBirthday);
                objInhabitantVO.m_strCAREER_VCHR = objInhabitantInfo.m_strCareer;
                objInhabitantVO.m_strCULTURE_VCHR = objInhabitantInfo.m_strCulture;
                objInhabitantVO.m_strHOMEADDRESS_VCHR = objInhabitantInfo.m_strFamilyAddress;
                objInhabitantVO.m_strFAMILYCODE_CHR = objInhabitantInfo.m_strFamilyCode;
                objInhabitantVO.m_strINHABITANTCODE_CHR = objInhabitantInfo.m_strInhabitantID;
                objInhabitantVO.m_strINHABITANTNAME_VCHR = objInhabitantInfo.m_strInhabitantName;
                objInhabitantVO.m_strMARRIAGE_VCHR = objInhabitantInfo.m_strMarriage;
                objInhabitantVO.m_strPHONENUMBER_VCHR = objInhabitantInfo.m_strPhoneNum;
                objInhabitantVO.m_strSEX_VCHR = objInhabitantInfo.m_strSex;
                objInhabitantVO.m_strWORKPLACE_VCHR = objInhabitantInfo.m_strWorkPlace;
                this.ObjCurrentInhabitant = objInhabitantVO;

                // Activate will not fire here, so it is called to set up the doctor list on first
                // use and to load this resident's records.
                this.Activate();
            }
        }

        protected override void m_pdtPintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // objPrintTool exists only after the print handler has built it, and that handler sets
            // its data before printing starts.
            this.objPrintTool.m_mthPrintPage(e);
        }

        private void m_lblInhabitantName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery frmQuery = new frmInhabitantQuery();
            // This dialog is accepted on DialogResult.Yes, while the lookup dialog above is
            // accepted on OK.
            if (frmQuery.ShowDialog() == DialogResult.Yes)
            {
                this.m_mthClear();
                this.ObjCurrentInhabitant = frmQuery.objSelectInhabitantVO;
                this.Activate();
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // History is tied to a saved record, so nothing happens until a record is loaded.
            if (this.m_txtZGZL.Tag == null)
            {
                return;
            }
            // The dialog receives the seq id as a string.
            frmReceiveExamineRecordHistory frmHistoryList = new frmReceiveExamineRecordHistory((m_txtZGZL.Tag as clsReceiveExamineRecord).m_intSEQID_INT.ToString());
            frmHistoryList.ShowDialog();
        }

        /// <summary>
        /// The rich text boxes have no border, so a light-gray frame is drawn one pixel outside
        /// each box that is a direct child of panel1.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                foreach (Control ctl in this.panel1.Controls)
                {
                    if (ctl is RichTextBox)
                    {
                        RichTextBox rtbText=ctl as RichTextBox;
                        Rectangle rc=rtbText.ClientRectangle;
                        // Example: m_txtZGZL is at (96,53) with size 861×73. The frame starts at
                        // (95,52) and is 862×74; DrawRectangle covers width+1 pixels, so the frame
                        // spans x 95 to 957 and encloses the box.
                        Point pt = new Point(rtbText.Location.X - 1, rtbText.Location.Y - 1);
                        Rectangle rcDraw = new Rectangle(pt,
                            new Size(rc.Size.Width + 1, rc.Size.Height+1));
                        e.Graphics.DrawRectangle(System.Drawing.Pens.LightGray, rcDraw);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
