/*
 * A WinForms control for filling in, saving, deleting and printing a referral-out slip for one
 * resident, with the data work handed to a clsCtl_TransferDiagnosisOutRecord controller that
 * receives this control. A resident arrives through the ObjCurrentInhabitant setter, which clears
 * the form. Activate then does one-time setup, fills the read-only resident panel and asks the
 * controller for that resident's slips. m_txtCBYX.Tag holds the slip currently on screen: null
 * means a new slip, and that choice drives the duplicate-date check, the save type and whether
 * delete is allowed. m_mthGetVOFromView and m_mthSetVOToView move a slip between the fields and a
 * clsTransferDiagnosisOut_VO, and printing needs a slip loaded by the latter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.Control;
using jalmeDor.Ehr.Base.Gui;

namespace jalmeDor.CommunityModule
{
    public partial class ctlTransferDiagnosisOut : ctlCSBaseControl, IWorkItem
    {
        #region 界面事件刷新控制

        /// <summary>
        /// True means the current resident's panel and slips are already loaded, so Activate stops
        /// early; the setter drops it to false.
        /// </summary>
        private bool m_blnSameInhabitant = true;
        /// <summary>
        /// Guards the one-time setup in Activate: the employee fetch, the doctor list columns and
        /// the text templates.
        /// </summary>
        private bool m_blnIsInit = false;

        #endregion

        /// <summary>
        /// Created in the constructor before any resident can be set; the setter and m_mthClear
        /// both call into it.
        /// </summary>
        clsCtl_TransferDiagnosisOutRecord m_objController;
        clsInhabitantRecord_VO objCurrentInhabitant;
        /// <summary>
        /// Set by m_mthSetVOToView and reset to null by m_mthClear; m_mthPrint refuses to print
        /// while it is null.
        /// </summary>
        internal clsTransferDiagnosisOut_VO m_objCurrentRecordContent;
        /// <summary>
        /// Built lazily on the first print and reused after that; m_blnHasInitPrintTool records
        /// whether it exists yet.
        /// </summary>
        clsTransferDiagnosisOutPrintTool objPrintTool;
        bool m_blnHasInitPrintTool = false;

        #region 属性
        public clsInhabitantRecord_VO ObjCurrentInhabitant
        {
            get
            {
                return objCurrentInhabitant;

            }
            set
            {
                // m_blnSameInhabitant drops to false whenever a resident is assigned (below), so
                // the next Activate reloads the base data and slips. Reassigning the same resident
                // still clears the form and the date list.
                // Clearing happens before the new resident is stored, so no field, record list or
                // date entry from the previous resident survives the switch.
                m_mthClear();
                m_objController.m_lstVO.Clear();
                m_cboZZRQLB.Items.Clear();
                objCurrentInhabitant = value;
                m_blnSameInhabitant = false;
            }
        }
        #endregion

        #region IWorkItem 成员

        public void Activate()
        {
            // Activate does nothing until a resident is set, and reloads nothing while that
            // resident stays loaded.
            if (objCurrentInhabitant == null) return;

            // Runs only on the first Activate that has a resident, so the employee table and list
            // view columns are built once per control.
            if (!m_blnIsInit)
            {
                m_objController.m_lngGetEmployee();
                // These column fields match the m_strFieldsArr set on m_txtListDutyDoc in the
                // designer, and the list shows number, name and pinyin code.
                clsColumns_VO[] objColumnsInfoArr = new clsColumns_VO[]
				{new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60),
				 new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120),
                 new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 60)};
                m_txtListDutyDoc.m_mthInitListView(objColumnsInfoArr);
                m_mthSetTemplate(new Control[] { m_txtCBYX, m_txtZYXBS, m_txtZYJWS, m_txtZLJG });
                m_blnIsInit = true;
            }
            // Set to true before loading, so a further Activate for the same resident does not
            // fetch the slips again.
            if (m_blnSameInhabitant) return;
            m_blnSameInhabitant = true;
            m_mthSetBaseInfo();
            m_objController.m_mthGetTransferDiagnosisOutRecord(objCurrentInhabitant.m_strINHABITANTCODE_CHR);
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Removes the control from its hosting form and disposes it, so the instance cannot be
        /// shown again afterwards.
        /// </summary>
        public void Exit()
        {
            var frm1 = this.FindForm();
            frm1.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// The work item is identified by the control's Name.
        /// </summary>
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

        /// <summary>
        /// Title comes from AccessibleDescription, which the designer sets to the form's caption
        /// text.
        /// </summary>
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        #endregion

        /// <summary>
        /// Maps F2, F3, F4, Esc and F1 to the same handlers as the toolbar and link; they are
        /// passed null sender and args, and none of them reads either.
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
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

        public ctlTransferDiagnosisOut()
        {
            this.InitializeComponent();
            // The controller is created after InitializeComponent, so the controls already exist
            // when it is handed this control.
            this.m_objController = new clsCtl_TransferDiagnosisOutRecord(this);
        }

        private void ctlTransferDiagnosisOut_Load(object sender, System.EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this changes the renderer for every tool
            // strip in the process that uses the manager's render mode, not just this one.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());
        }

        private void m_tsbAddNew_Click(object sender, System.EventArgs e)
        {
            // Clearing sets m_txtCBYX.Tag to null, so the next save is treated as a new slip.
            m_mthClear();
        }

        private void m_tsbSave_Click(object sender, System.EventArgs e)
        {
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Both the shown name and the stored employee ID must be present; typed text alone
            // without a picked value is rejected.
            if (m_txtListDutyDoc.Text == String.Empty || String.IsNullOrEmpty(m_txtListDutyDoc.Value))
            {
                MessageBox.Show("请选择转诊医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //检查重复的日期并提示
            if (m_cboZZRQLB.Items.Count > 0 && this.m_txtCBYX.Tag == null)
            {
                bool Bln = false;
                for (int i = 0; i < m_cboZZRQLB.Items.Count; i++)
                {
                    if (Convert.ToDateTime(m_dtpTransferDate.Text).ToString("yyyy-MM-dd") == m_cboZZRQLB.Items[i].ToString())
                    {
                        Bln = true;
                        break;
                    }
                }
                if (Bln)
                {
                    MessageBox.Show("【" + m_dtpTransferDate.Text + "】" + " 已存在转诊记录，请选择其他日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // 1 asks the controller to insert a new slip, 2 to update the slip held in the Tag.
            int intSaveType = (this.m_txtCBYX.Tag == null) ? 1 : 2;

            m_objController.m_mthSave(intSaveType);
        }

        private void m_tsbDel_Click(object sender, System.EventArgs e)
        {
            // Deletion needs a loaded slip; its SEQID and the logged-in employee's ID go to the
            // controller.
            if (this.m_txtCBYX.Tag == null)
            {
                MessageBox.Show("请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int intSEQID_INT = ((clsTransferDiagnosisOut_VO)m_txtCBYX.Tag).m_intSEQID_INT;
            m_objController.m_mthDel(intSEQID_INT, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);

        }

        private void m_tsbPrint_Click(object sender, System.EventArgs e)
        {
            
        }

        #region 内部方法

        /// <summary>
        /// Resets only the slip fields: the resident panel and the resident stay as they are. It
        /// also re-enables the date and doctor fields that m_mthSetVOToView locks.
        /// </summary>
        internal void m_mthClear()
        {
            m_objCurrentRecordContent = null;

            this.m_cboJGMC.Text = string.Empty;
            this.m_txtCBYX.Text = string.Empty;
            this.m_txtCBYX.Tag = null;
            this.m_txtZYXBS.Text = string.Empty;
            this.m_txtZYJWS.Text = string.Empty;
            this.m_txtZLJG.Text = string.Empty;
            this.m_txtYSLXDH.Text = string.Empty;
            // The default date comes from the controller's server time rather than the local
            // clock.
            this.m_dtpTransferDate.Text = m_objController.m_dtmGetServerTime().ToString("yyyy年MM月dd日");
            // The referring doctor defaults to the logged-in employee, with both the name and the
            // ID filled in.
            this.m_txtListDutyDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            this.m_txtListDutyDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_txtListDutyDoc.Enabled = true;
            this.m_dtpTransferDate.Enabled = true;
            // The referring institution defaults to the logged-in hjalriria.
            this.m_txtZCJG.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            this.m_cboJGMC.Focus();
        }

        /// <summary>
        /// Fills the caller's VO in place and needs a current resident, which m_tsbSave_Click
        /// checks first. A new slip gets SEQID 0; an existing one keeps its SEQID and creation date
        /// from the Tag.
        /// </summary>
        internal void m_mthGetVOFromView(ref clsTransferDiagnosisOut_VO p_objVO)
        {
            p_objVO.m_strINHABITANTCODE_CHR = objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            if (m_txtCBYX.Tag == null)
            {
                p_objVO.m_intSEQID_INT = 0;
            }
            else
            {
                p_objVO.m_intSEQID_INT = ((clsTransferDiagnosisOut_VO)m_txtCBYX.Tag).m_intSEQID_INT;
                p_objVO.m_dtmCREATEDATE_DAT = ((clsTransferDiagnosisOut_VO)m_txtCBYX.Tag).m_dtmCREATEDATE_DAT;
            }
            p_objVO.m_strORGANNAME_VCHR = this.m_cboJGMC.Text.Trim();
            p_objVO.m_strCBYX_VCHR = this.m_txtCBYX.Text.Trim();
            p_objVO.m_strZYXBS_VCHR = this.m_txtZYXBS.Text.Trim();
            p_objVO.m_strZYJWS_VCHR = this.m_txtZYJWS.Text.Trim();
            p_objVO.m_strZLJG_VCHR = this.m_txtZLJG.Text.Trim();
            p_objVO.m_dtmRECORDDATE_DAT = Convert.ToDateTime(this.m_dtpTransferDate.Text);
            p_objVO.m_strLINKPHONENUMBER_VCHR = this.m_txtYSLXDH.Text.Trim();
            p_objVO.m_strTRANSFERDOCTORID_VCHR = this.m_txtListDutyDoc.Value;
            p_objVO.m_strTRANSFERDOCTORNAME_VCHR = this.m_txtListDutyDoc.Text;
            // Creator and modifier fields are both set to the current login whether the slip is
            // new or updated.
            p_objVO.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strCREATEDOCTORNAME_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            p_objVO.m_strMODIFYUSERID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strMODIFYUSERNAME_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            p_objVO.m_strORGANNAME2_VCHR = this.m_txtZCJG.Text.Trim();
        }

        /// <summary>
        /// A null VO leaves the form unchanged. Storing the VO in the Tag marks the form as showing
        /// an existing slip, so later saves update it and delete becomes possible.
        /// </summary>
        internal void m_mthSetVOToView(clsTransferDiagnosisOut_VO p_objVO)
        {
            if (p_objVO == null)
                return;
            m_cboJGMC.Text = p_objVO.m_strORGANNAME_VCHR;
            m_txtCBYX.Text = p_objVO.m_strCBYX_VCHR;
            m_txtCBYX.Tag = p_objVO;
            m_txtZYXBS.Text = p_objVO.m_strZYXBS_VCHR;
            m_txtZYJWS.Text = p_objVO.m_strZYJWS_VCHR;
            m_txtZLJG.Text = p_objVO.m_strZLJG_VCHR;
            m_txtYSLXDH.Text = p_objVO.m_strLINKPHONENUMBER_VCHR;
            m_txtZCJG.Text = p_objVO.m_strORGANNAME2_VCHR;
            m_dtpTransferDate.Text = p_objVO.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtListDutyDoc.Text = p_objVO.m_strTRANSFERDOCTORNAME_VCHR;
            m_txtListDutyDoc.Value = p_objVO.m_strTRANSFERDOCTORID_VCHR;
            // Age is recomputed from the resident's birth date, not read from the slip.
            m_lblAge.Text = clsCommon.m_strBirthDay2Age(objCurrentInhabitant.m_dtmBIRTHDATE_DAT);

            // Date and doctor are locked on an existing slip, so an update cannot move it to a
            // date that another slip already uses.
            m_dtpTransferDate.Enabled = false;
            m_txtListDutyDoc.Enabled = false;
            m_objCurrentRecordContent = p_objVO;
        }
        #endregion

        private void m_cboZZRQLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a date in the list is passed on to the controller.
            m_objController.m_mthTransferDateIndexChange();
        }

        /// <summary>
        /// Called only from Activate after a resident change, and fills the read-only panel and the
        /// bold name, sex and age labels in the slip text.
        /// </summary>
        private void m_mthSetBaseInfo()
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
            // The address parts are joined from province down to door plate with no separators.
            this.m_txtJTDZ.Text = this.objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR
                                +this.objCurrentInhabitant.m_strADDRESSCITY_VCHR + this.objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR +
                                this.objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR + this.objCurrentInhabitant.m_strADDRESSHAMLET_VCHR +
                                this.objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR;
            m_lblName.Text = objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_lblSex.Text = objCurrentInhabitant.m_strSEX_VCHR;
            m_lblAge.Text = clsCommon.m_strBirthDay2Age(objCurrentInhabitant.m_dtmBIRTHDATE_DAT);

            m_txtCSRQ.Text = objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            
        }

        private void m_tsbClose_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        private DataTable m_txtListDutyDoc_GetListDataSource()
        {
            // Loads the employee table on demand if the doctor list asks for data before it was
            // loaded.
            if (m_objController.m_dtEmployee == null)
            {
                m_objController.m_lngGetEmployee();
            }
            return m_objController.m_dtEmployee;
        }

        /// <summary>
        /// 双击编号进行查询
        /// </summary>
        private void m_txtJMBH_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            clsInhabitantBaseInfo_VO p_objInfo = new clsInhabitantBaseInfo_VO();
            frmLookUp p_frmLUp = new frmLookUp(ref p_objInfo);
            p_frmLUp.M_intInhabitantType = 0;
            if (p_frmLUp.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                m_mthClear();
                clsInhabitantRecord_VO objVO = new clsInhabitantRecord_VO();
                objVO.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(p_objInfo.m_strBirthday);   //出生日期
                objVO.m_strCAREER_VCHR = p_objInfo.m_strCareer;     //职业       
                objVO.m_strCULTURE_VCHR = p_objInfo.m_strCulture;    //文化程度
                objVO.m_strHOMEADDRESS_VCHR = p_objInfo.m_strFamilyAddress;   //地址
                objVO.m_strFAMILYCODE_CHR = p_objInfo.m_strFamilyCode;     //家庭编号
                objVO.m_strINHABITANTCODE_CHR = p_objInfo.m_strInhabitantID;    //居民编号
                objVO.m_strINHABITANTNAME_VCHR = p_objInfo.m_strInhabitantName;   //姓名
                objVO.m_strMARRIAGE_VCHR = p_objInfo.m_strMarriage;      //婚否
                objVO.m_strPHONENUMBER_VCHR = p_objInfo.m_strPhoneNum;      //电话号码
                objVO.m_strSEX_VCHR = p_objInfo.m_strSex;          //性别
                objVO.m_strWORKPLACE_VCHR = p_objInfo.m_strWorkPlace;    //工作单位
                this.ObjCurrentInhabitant = objVO;
                // Activate sets up the doctor list on first use and loads this resident's slips.
                this.Activate();
            }
        }

        /// <summary>
        /// Each page is drawn by the print tool; m_mthPrint creates and fills it before printing
        /// starts.
        /// </summary>
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            objPrintTool.m_mthPrintPage(e);
        }

        private void m_tsmiZW_Click(object sender, EventArgs e)
        {
            // Type 1 comes from the 正文 menu item.
            m_mthPrint(1);
        }

        private void m_tsmiCG_Click(object sender, EventArgs e)
        {
            // Type 2 comes from the 存根 menu item.
            m_mthPrint(2);
        }

        /// <summary>
        /// Both checks must pass before the tool is touched. The age printed is the current label
        /// text, so it reflects the last m_mthSetBaseInfo or m_mthSetVOToView call.
        /// </summary>
        private void m_mthPrint(int p_intType)
        {
            //检查基础信息
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
                return;
            }
            //检查数据
            if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("当前居民无双向转诊（转出）单！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The tool is initialised only once, and later prints only refresh its info and
            // content.
            if (!m_blnHasInitPrintTool)
            {
                objPrintTool = new clsTransferDiagnosisOutPrintTool();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnHasInitPrintTool = true;
            }
            objPrintTool.m_mthSetPrintInfo(this.objCurrentInhabitant, this.m_objCurrentRecordContent, m_lblAge.Text, p_intType);
            objPrintTool.m_mthInitPrintContent();
            this.m_mthStartPrint();
        }

        private void m_lblInhabitantName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery p_frmQuery = new frmInhabitantQuery();
            // This dialog signals a choice with DialogResult.Yes, not OK.
            if (p_frmQuery.ShowDialog() != DialogResult.Yes)
                return;
            // The setter clears the form again, so this call only repeats that reset.
            this.m_mthClear();
            this.ObjCurrentInhabitant = p_frmQuery.objSelectInhabitantVO;
            // As in the lookup path, Activate sets up the doctor list and loads the slips.
            this.Activate();
        }

        /// <summary>
        /// The designer gives the four RichTextBoxes BorderStyle.None, so this draws a light gray
        /// outline one pixel outside each of them. Only direct children are scanned, so controls
        /// inside panel2 get no outline.
        /// </summary>
        private void ctlTransferDiagnosisOut_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                foreach (Control item in this.Controls)
                {
                    if (item is RichTextBox)
                    {
                        RichTextBox r = item as RichTextBox;
                        //定义绘制矩形的大小及位置。
                        Rectangle re = r.ClientRectangle;
                        // For m_txtCBYX at (18,245) with a 387x103 client area, the outline starts
                        // at (17,244) and is 388x104 in size.
                        Point p = new Point(r.Location.X - 1, r.Location.Y - 1);
                        Rectangle rec = new Rectangle(p, new Size(re.Size.Width + 1, re.Size.Height + 1));
                        //绘制边框
                        e.Graphics.DrawRectangle(Pens.LightGray, rec);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
