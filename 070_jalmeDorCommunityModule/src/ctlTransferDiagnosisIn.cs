/*
 * Shows one resident's base details and edits that resident's return-referral records one at a
 * time. A resident is assigned through ObjCurrentInhabitant, which clears the form and the date
 * list; Activate then fills the read-only header and asks m_objController to load the records for
 * the resident code. m_mthClear, m_mthGetVOFromView and m_mthSetVOToView move values between the
 * controls and a clsTransferDiagnosisIn_VO. m_txtZYJCJG.Tag is the shared marker: it holds the
 * loaded record, and null means the form is a new record. Save sends action type 1 for a new
 * record and 2 for a loaded one, delete needs a loaded record, and printing needs
 * m_objCurrentRecordContent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlTransferDiagnosisIn : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// Created in the constructor with this control and used for the employee list, loading,
        /// saving, deleting and switching between dates.
        /// </summary>
        private clsCtl_TransferDiagnosisInRecord m_objController;
        /// <summary>
        /// True means the resident on screen is already loaded, so Activate returns at once; the
        /// ObjCurrentInhabitant setter resets it to false.
        /// </summary>
        private bool m_blnSameInhabitant = true;
        /// <summary>
        /// Guards the one-time setup in Activate: employee load, doctor list columns and text
        /// templates.
        /// </summary>
        private bool m_blnIsInit = false;
        private jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCurrentInhabitant;
        /// <summary>
        /// Set by m_mthSetVOToView and reset to null by m_mthClear; m_mthPrint refuses to print
        /// while it is null.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsTransferDiagnosisIn_VO m_objCurrentRecordContent; //当前转移文档
        private clsTransferDiagnosisInPrintTool objPrintTool;
        /// <summary>
        /// The print tool is built and initialised on the first print only, then reused with new
        /// data each time.
        /// </summary>
        private bool m_blnHasInitPrintTool = false; //打印工具初始化标记

        public jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO ObjCurrentInhabitant
        {
            set
            {
                // Any resident set, the same one again included, forces Activate to reload, since
                // the form and the lists are cleared below.
                m_blnSameInhabitant = false;
                this.m_mthClear();
                m_objController.m_lstVO.Clear();
                m_cboZZRQLB.Items.Clear();
                objCurrentInhabitant = value;
            }
            get { return objCurrentInhabitant; }
        }

        public ctlTransferDiagnosisIn()
        {
            InitializeComponent();
            // Created after InitializeComponent, so every child control already exists when the
            // controller receives this control.
            m_objController = new clsCtl_TransferDiagnosisInRecord(this);
        }

        #region IWorkItem 成员
        /// <summary>
        /// Runs each time the item is shown. It does nothing until a resident is set, and it
        /// reloads only after a resident has been set again.
        /// </summary>
        public void Activate()
        {
            if (objCurrentInhabitant == null || m_blnSameInhabitant)
                return;
            if (!m_blnIsInit)
            {
                // Loads the employee table up front; m_txtListDutyDoc_GetListDataSource also loads
                // it if it is still null.
                m_objController.m_lngGetEmployee();

                // The three columns show the fields listed in the designer's m_strFieldsArr
                // (empno_chr, lastname_vchr, pycode_chr); the designer saves empid_chr and shows
                // lastname_vchr.
                jalmeDor.Ehr.Control.clsColumns_VO[] columnvoArr = new jalmeDor.Ehr.Control.clsColumns_VO[3];
                columnvoArr[0] = new jalmeDor.Ehr.Control.clsColumns_VO("工号", "empno_chr", System.Windows.Forms.HorizontalAlignment.Left, 60);
                columnvoArr[1] = new jalmeDor.Ehr.Control.clsColumns_VO("姓名", "lastname_vchr", System.Windows.Forms.HorizontalAlignment.Left, 120);
                columnvoArr[2] = new jalmeDor.Ehr.Control.clsColumns_VO("拼音码", "pycode_chr", System.Windows.Forms.HorizontalAlignment.Left, 60);

                this.m_txtListDutyDoc.m_mthInitListView(columnvoArr);
                this.m_mthSetTemplate(new Control[] { m_txtZYJCJG, m_txtZLJG });
                m_blnIsInit = true;
            }

            // Set before loading, so a later Activate with no new resident returns without
            // reloading.
            m_blnSameInhabitant = true;
            this.m_mthSetBaseInfo();
            // Records are fetched by the resident code only.
            this.m_objController.m_mthGetTransferDiagnosisInRecord(this.objCurrentInhabitant.m_strINHABITANTCODE_CHR);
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
            // The control is removed from its form's Controls before it is disposed.
            Form frm = this.FindForm();
            frm.Controls.Remove(this);
            this.Dispose();
        }



        public string ItemName
        {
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
            get { return this.AccessibleDescription; }
        }

        #endregion

        public void onKeyDown(KeyEventArgs e)
        {
            // Maps function keys to the toolbar handlers with null sender and args; none of those
            // handlers reads its arguments.
            if (e.KeyCode == Keys.F2)
                this.m_tsbAddNew_Click(null, null);
            else if (e.KeyCode == Keys.F3)
                this.m_tsbSave_Click(null, null);
            else if (e.KeyCode == Keys.F4)
                this.m_tsbDel_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.m_tsbClose_Click(null, null);
            else if (e.KeyCode == Keys.F1)
                this.m_lblInhabitantName_LinkClicked(null, null);
        }


        private void m_tsbAddNew_Click(object sender, EventArgs e)
        {
            // Clearing also nulls m_txtZYJCJG.Tag, so the next save is an insert.
            this.m_mthClear();
        }

        private void m_tsbSave_Click(object sender, EventArgs e)
        {
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Both the shown name and the stored id must be present; after m_mthClear they default
            // to the logged-in employee.
            if (m_txtListDutyDoc.Text == string.Empty || string.IsNullOrEmpty(m_txtListDutyDoc.Value))
            {
                MessageBox.Show("请选择转诊医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region 检查转诊日期是否已存在记录
            // Only a new record (Tag null) is checked against the existing dates; an update of a
            // loaded record skips this check.
            if (m_cboZZRQLB.Items.Count > 0 && m_txtZYJCJG.Tag == null)
            {
                bool blnIsExistTransferDate = false;
                for (int i = 0; i < m_cboZZRQLB.Items.Count; i++)
                {
                    // The picker text is parsed with Convert.ToDateTime, which throws
                    // FormatException on text it cannot read, and is compared as yyyy-MM-dd
                    // against each item's string form.
                    if (Convert.ToDateTime(m_dtpTransferDate.Text).ToString("yyyy-MM-dd") == m_cboZZRQLB.Items[i].ToString())
                    {
                        blnIsExistTransferDate = true;
                        break;
                    }
                }

                if (blnIsExistTransferDate)
                {
                    MessageBox.Show("【" + m_dtpTransferDate.Text + "】 已存在转诊记录，请选择其他日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            #endregion

            int intActionType;
            // 1 when no record is loaded, 2 when m_txtZYJCJG.Tag holds one.
            intActionType = m_txtZYJCJG.Tag == null ? 1 : 2;
            m_objController.m_mthSave(intActionType);
        }

        private void m_tsbDel_Click(object sender, EventArgs e)
        {
            // Tag is set only by m_mthSetVOToView, so this means no record is loaded.
            if (m_txtZYJCJG.Tag == null)
            {
                MessageBox.Show("请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int intSeqID = ((clsTransferDiagnosisIn_VO)m_txtZYJCJG.Tag).m_intSEQID_INT;
            // Deletes by the loaded record's sequence id, passing the logged-in employee id along.
            m_objController.m_mthDel(intSeqID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }

        private void m_tsbPrint_Click(object sender, EventArgs e)
        {
        }

        #region 界面操作
        internal void m_mthClear()
        {
            // Clearing the record and Tag together returns the form to new-record state for save,
            // delete and print.
            m_objCurrentRecordContent = null;
            m_cboJGMC.Text = string.Empty;
            m_cboZDJG.Text = string.Empty;
            m_txtZYBAH.Text = string.Empty;
            m_txtZYJCJG.Text = string.Empty;
            m_txtZYJCJG.Tag = null;
            m_txtZLJG.Text = string.Empty;
            m_txtYSLXDH.Text = string.Empty;
            // Defaults to the server's date, formatted to fit the picker mask 0000年90月90日.
            m_dtpTransferDate.Text = m_objController.m_dtmGetServerTime().ToString("yyyy年MM月dd日");
            // The doctor defaults to the logged-in employee, and doctor and date are re-enabled
            // because m_mthSetVOToView locks them.
            m_txtListDutyDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_txtListDutyDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListDutyDoc.Enabled = true;
            m_dtpTransferDate.Enabled = true;
            // The outgoing institution defaults to the global organisation name.
            m_txtZCJG.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;  //转出机构
            m_cboJGMC.Focus();
        }

        /// <summary>
        /// 获取显示文本
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetVOFromView(ref jalmeDor.CommunitySystemVO.clsTransferDiagnosisIn_VO p_objVO)
        {
            p_objVO.m_strINHABITANTCODE_CHR = this.objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            // A new record gets sequence id 0; a loaded one keeps its sequence id and creation
            // date from the Tag record, so an update does not replace them.
            if (m_txtZYJCJG.Tag == null)
            {
                p_objVO.m_intSEQID_INT = 0;
            }
            else 
            {
                p_objVO.m_intSEQID_INT = ((clsTransferDiagnosisIn_VO)m_txtZYJCJG.Tag).m_intSEQID_INT;
                p_objVO.m_dtmCREATEDATE_DAT = ((clsTransferDiagnosisIn_VO)m_txtZYJCJG.Tag).m_dtmCREATEDATE_DAT;
            }

            // Text fields are trimmed, but the doctor name at the end is copied untrimmed.
            p_objVO.m_strORGANNAME_VCHR = m_cboJGMC.Text.Trim();
            p_objVO.m_strZDJG_VCHR = m_cboZDJG.Text.Trim();
            p_objVO.m_strZYBAH_VCHR = m_txtZYBAH.Text.Trim();
            p_objVO.m_strZYJCJG_VCHR = m_txtZYJCJG.Text.Trim();
            p_objVO.m_strZLJG_VCHR = m_txtZLJG.Text.Trim();
            // Parsed with Convert.ToDateTime, so unreadable picker text throws FormatException
            // here.
            p_objVO.m_dtmRECORDDATE_DAT = Convert.ToDateTime(m_dtpTransferDate.Text);
            p_objVO.m_strLINKPHONENUMBER_VCHR = m_txtYSLXDH.Text.Trim();
            p_objVO.m_strTRANSFERDOCTORID_VCHR = m_txtListDutyDoc.Value;
            p_objVO.m_strTRANSFERDOCTORNAME_VCHR = m_txtListDutyDoc.Text;
            // Creator and modifier are both filled with the logged-in employee on every call, for
            // inserts and updates alike.
            p_objVO.m_strCREATEDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strCREATEDOCTORNAME_VCHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            p_objVO.m_strMODIFYUSERID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strMODIFYUSERNAME_VCHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;

            p_objVO.m_strORGANNAME2_VCHR = m_txtZCJG.Text.Trim();//转出机构
        }

        /// <summary>
        /// 设置界面显示
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthSetVOToView(jalmeDor.CommunitySystemVO.clsTransferDiagnosisIn_VO p_objVO)
        {
            // A null record leaves the form as it is.
            if (p_objVO == null)
                return;
            m_cboJGMC.Text = p_objVO.m_strORGANNAME_VCHR;
            m_cboZDJG.Text = p_objVO.m_strZDJG_VCHR;
            m_txtZYBAH.Text = p_objVO.m_strZYBAH_VCHR;
            m_txtZYJCJG.Text = p_objVO.m_strZYJCJG_VCHR;
            // Storing the VO in Tag marks the form as holding a loaded record; save mode, delete
            // and m_mthGetVOFromView all read it.
            m_txtZYJCJG.Tag = p_objVO;
            m_txtZLJG.Text = p_objVO.m_strZLJG_VCHR;
            m_txtYSLXDH.Text = p_objVO.m_strLINKPHONENUMBER_VCHR;
            m_txtZCJG.Text = p_objVO.m_strORGANNAME2_VCHR;//转出机构
            m_dtpTransferDate.Text = p_objVO.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtListDutyDoc.Text = p_objVO.m_strTRANSFERDOCTORNAME_VCHR;
            m_txtListDutyDoc.Value = p_objVO.m_strTRANSFERDOCTORID_VCHR;
            // Age is recomputed from the resident's birth date, not taken from the record.
            m_lblAge.Text = jalmeDor.Ehr.Base.Gui.clsCommon.m_strBirthDay2Age(this.objCurrentInhabitant.m_dtmBIRTHDATE_DAT);
            // Date and doctor are locked for a loaded record; m_mthClear unlocks them.
            m_dtpTransferDate.Enabled = false;
            m_txtListDutyDoc.Enabled = false;
            m_objCurrentRecordContent = p_objVO;
        }

        private void m_cboZZRQLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a date in the list hands the choice of which record to show to the
            // controller.
            m_objController.m_mthTransferDateIndexChange();
        }

        private void m_mthSetBaseInfo()
        {
            m_txtXM.Text = objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_txtJMBH.Text = objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            m_txtZLKH.Text = objCurrentInhabitant.m_strPATIENTCARDID_CHR;
            m_txtSFZH.Text = objCurrentInhabitant.m_strIDCARD_VCHR;
            m_txtXB.Text = objCurrentInhabitant.m_strSEX_VCHR;
            m_txtZY.Text = objCurrentInhabitant.m_strCAREER_VCHR;
            m_txtWHCD.Text = objCurrentInhabitant.m_strCULTURE_VCHR;
            m_txtLXDH.Text = objCurrentInhabitant.m_strPHONENUMBER_VCHR;
            m_txtGZDW.Text = objCurrentInhabitant.m_strWORKPLACE_VCHR;
            // The six address parts are joined with no separator between them.
            m_txtJTDZ.Text = objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR + objCurrentInhabitant.m_strADDRESSCITY_VCHR + objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR + objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR + objCurrentInhabitant.m_strADDRESSHAMLET_VCHR + objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR;
            m_lblName.Text = objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_lblSex.Text = objCurrentInhabitant.m_strSEX_VCHR;
            m_lblAge.Text = jalmeDor.Ehr.Base.Gui.clsCommon.m_strBirthDay2Age(objCurrentInhabitant.m_dtmBIRTHDATE_DAT);
            m_txtCSRQ.Text = objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
        }
        #endregion

        private void m_tsbClose_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        /// <summary>
        /// Data source for the doctor list; the employee table is loaded on first demand if
        /// Activate has not loaded it yet.
        /// </summary>
        private DataTable m_txtListDutyDoc_GetListDataSource()
        {
            if (m_objController.m_dtEmployee == null)
            {
                m_objController.m_lngGetEmployee();
            }
            return m_objController.m_dtEmployee;
        }

        private void m_txtJMBH_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO objInhabitant = new jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO();
            frmLookUp frmLookUp = new frmLookUp(ref objInhabitant);
            frmLookUp.M_intInhabitantType = 0;
            if (frmLookUp.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                m_mthClear();
                jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO inhabitantRecord_VO = new clsInhabitantRecord_VO();

                // The birthday string from the lookup is parsed with Convert.ToDateTime and the
                // other fields are copied one by one into a new record VO.
                inhabitantRecord_VO.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(objInhabitant.m_strBirthday);
                inhabitantRecord_VO.m_strCAREER_VCHR = objInhabitant.m_strCareer;
                inhabitantRecord_VO.m_strCULTURE_VCHR = objInhabitant.m_strCulture;
                inhabitantRecord_VO.m_strHOMEADDRESS_VCHR = objInhabitant.m_strFamilyAddress;
                inhabitantRecord_VO.m_strFAMILYCODE_CHR = objInhabitant.m_strFamilyCode;
                inhabitantRecord_VO.m_strINHABITANTCODE_CHR = objInhabitant.m_strInhabitantID;
                inhabitantRecord_VO.m_strINHABITANTNAME_VCHR = objInhabitant.m_strInhabitantName;
                inhabitantRecord_VO.m_strMARRIAGE_VCHR = objInhabitant.m_strMarriage;
                inhabitantRecord_VO.m_strPHONENUMBER_VCHR = objInhabitant.m_strPhoneNum;
                inhabitantRecord_VO.m_strSEX_VCHR = objInhabitant.m_strSex;
                inhabitantRecord_VO.m_strWORKPLACE_VCHR = objInhabitant.m_strWorkPlace;
                this.ObjCurrentInhabitant = inhabitantRecord_VO;
                // Activate sets up the doctor list on first use and loads this resident's records.
                this.Activate();
            }
        }

        private void m_tsmiZW_Click(object sender, EventArgs e)
        {
            // Type 1 is passed for the main-text menu item, type 2 for the stub item.
            m_mthPrint(1);
        }

        private void m_tsmiCG_Click(object sender, EventArgs e)
        {
            m_mthPrint(2);
        }

        private void m_mthPrint(int p_intType)
        {
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("当前居民无双向转诊（回转）单！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // First print only: create the tool and initialise it with a null argument.
            if (!m_blnHasInitPrintTool) 
            {
                objPrintTool = new clsTransferDiagnosisInPrintTool();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnHasInitPrintTool = true;
            }
            // The age passed is the text already shown in m_lblAge, not a fresh calculation.
            objPrintTool.m_mthSetPrintInfo(objCurrentInhabitant, m_objCurrentRecordContent, m_lblAge.Text, p_intType);
            objPrintTool.m_mthInitPrintContent();

            // The PrintPage override below draws through objPrintTool, which exists only once this
            // method has passed its checks.
            this.m_mthStartPrint();
        }

        #region 事件
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Relies on objPrintTool having been created by m_mthPrint before printing starts.
            objPrintTool.m_mthPrintPage(e);
        }

        #endregion

        private void m_lblInhabitantName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery quer = new frmInhabitantQuery();
            // A selection is signalled by DialogResult.Yes, not OK.
            if (quer.ShowDialog() == DialogResult.Yes)
            {
                m_mthClear();
                this.ObjCurrentInhabitant = quer.objSelectInhabitantVO;
                this.Activate();
            }
        }

        private void ctlTransferDiagnosisIn_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this renderer applies to every tool strip in
            // the application that uses the manager's renderer.
            System.Windows.Forms.ToolStripManager.Renderer = new System.Windows.Forms.ToolStripProfessionalRenderer(new clsToolStripColorControl());
        }

        private void ctlTransferDiagnosisIn_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a light gray frame around each RichTextBox, whose designer border is None.
                // For m_txtZYJCJG at (18,278), 827 by 91, the rectangle is (17,277) sized 828 by
                // 92, so the lines run one pixel outside the box on every side.
                foreach (System.Windows.Forms.Control item in base.Controls)
                {
                    if (item is RichTextBox)
                    {
                        RichTextBox box = item as RichTextBox;
                        Rectangle rectangle = box.ClientRectangle;
                        Point point = new Point(box.Location.X - 1, box.Location.Y - 1);

                        Rectangle rectangle2 = new Rectangle(point, new Size(rectangle.Size.Width + 1, rectangle.Size.Height + 1));

                        e.Graphics.DrawRectangle(Pens.LightGray, rectangle2);
                    }
                }
            }
            catch
            {
            }
        }

    }
}
