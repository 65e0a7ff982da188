/*
 * Shows, adds, edits, deletes and prints consultation records for one resident. A resident is
 * chosen through the query dialog (link label or F1) or the lookup dialog, assigned to
 * ObjCurrentInhabitant, and then Activate fills the header fields and asks m_objController to load
 * that resident's records. The controller is built with a reference to this control and calls back
 * into m_mthClear, m_mthGetVOFromView and m_mthSetVOToView. m_txtHZYY.Tag holds the record
 * currently on screen and doubles as the mode flag: null means a new record, so save inserts
 * (command 1) and delete and history refuse; non-null means save updates (command 2).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlConsultationRecord : CommunitySystem.ctlCSBaseControl, CommunitySystem.IWorkItem
    {
        /// <summary>
        /// Created in the constructor with this control, and holds the shared lists and tables
        /// (m_lstVO, m_dtOrgan, m_dtEmployee) that this control reads and binds.
        /// </summary>
        internal clsCtl_ConsultationRecord m_objController;

        /// <summary>
        /// Null until a resident is chosen; save and print check it first, and Activate does
        /// nothing while it is null.
        /// </summary>
        private clsInhabitantRecord_VO objCurrentInhabitant;
        /// <summary>
        /// The setter clears the edit area, the controller's record list and the date dropdown
        /// before storing the new value, so nothing from the previous resident stays on screen.
        /// </summary>
        public clsInhabitantRecord_VO ObjCurrentInhabitant
        {
            get { return objCurrentInhabitant; }
            set
            {
                m_mthClear();
                m_objController.m_lstVO.Clear();
                m_cboHZRQLB.Items.Clear();
                // This only ever sets the flag to false; Activate sets it back to true when it
                // loads the records.
                m_blnSameInhabitant = false;

                objCurrentInhabitant = value;
            }
        }

        /// <summary>
        /// Set once Activate has loaded employees, built the doctor list columns and attached
        /// templates, so that setup runs only on the first activation.
        /// </summary>
        private bool m_blnIsInit = false;

        /// <summary>
        /// 本次与上次选择的居民是否相同(默认相同)
        /// </summary>
        public bool m_blnSameInhabitant = true;

        /// <summary>
        /// The record now on screen; m_mthClear resets it to null, and printing refuses while it is
        /// null.
        /// </summary>
        internal clsConsultationRecord_VO m_objCurrentRecordContent;

        /// <summary>
        /// 打印
        /// </summary>
        internal DataTable m_dtCurrentRecordContentOrgan;
        /// <summary>
        /// Cached print tool; the print handler rebuilds it when the cached instance is not the
        /// variant the system setting asks for.
        /// </summary>
        private infPrintTool objPrintTool;

        private bool m_blnHasInitPrintTool = false;

        /// <summary>
        /// 打开面板
        /// </summary>
        public void Activate()
        {
            // Returns early when no resident is set, or when the flag says this resident's records
            // are already loaded; calling Activate twice after one assignment loads only once.
            if (objCurrentInhabitant == null || m_blnSameInhabitant == true)
                return;

            if (m_blnIsInit == false)
            {
                m_objController.m_lngGetEmployee();
                
                // 会诊人列表
                clsColumns_VO[] l_objDutyDocColumn = new clsColumns_VO[3];
		        // The field names in these columns match m_strFieldsArr set on m_txtListDutyDoc,
		        // so the dropdown shows employee number, name and pinyin code.
		        l_objDutyDocColumn[0] = new clsColumns_VO("工号","empno_chr", HorizontalAlignment.Left, 60);
		        l_objDutyDocColumn[1] = new clsColumns_VO("姓名","lastname_vchr", HorizontalAlignment.Left, 120);
                l_objDutyDocColumn[2] = new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 60);
		        this.m_txtListDutyDoc.m_mthInitListView(l_objDutyDocColumn);

                // 模板功能控件
                m_mthSetTemplate(new Control[] { m_txtHZYY, m_txtHZYJ });
                m_blnIsInit = true;
            }

            // Set before loading so that a repeat call for the same resident returns at the first
            // check.
            m_blnSameInhabitant = true;

            // objCurrentInhabitant cannot be null here because of the check at the top, and
            // m_mthSetBaseInfo reads its fields directly.
            m_mthSetBaseInfo();
            // Loading is keyed by the resident code alone.
            m_objController.m_mthGetConsultationRecord(objCurrentInhabitant.m_strINHABITANTCODE_CHR);
        }


        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 退出面板
        /// </summary>
        public void Exit()
        {
            // Removes this control from its host form and disposes it; any exception, such as
            // FindForm returning null when the control has no form, is swallowed.
            try
            {
                Form l_objForm = this.FindForm();
                l_objForm.Controls.Remove(this);
                this.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// 面板名
        /// </summary>
        public string ItemName
        {
            // Returns the control's Name, which the designer sets to "ctlConsultationRecord".
            get { return this.Name; }
        }

        /// <summary>
        /// 打印面板
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 保存面板
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");

        }

        /// <summary>
        /// 面板标题
        /// </summary>
        public string Title
        {
            // Returns AccessibleDescription, which the designer sets to the record title.
            get { return this.AccessibleDescription; }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
            // The keys match the shortcuts shown on the toolbar buttons, plus F1 for the resident
            // query; null sender and args are passed because these handlers do not read them.
            if (e.KeyCode == Keys.F2)
                m_tsbAddNew_Click(null, null);
            else if (e.KeyCode == Keys.F3)
                m_tsbSave_Click(null, null);
            else if (e.KeyCode == Keys.F4)
                m_tsbDel_Click(null, null);
            else if (e.KeyCode == Keys.F12)
                m_tsbPrint_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                m_tsbClose_Click(null, null);
            else if (e.KeyCode == Keys.F1)
                m_lblInhabitantName_LinkClicked(null, null);
        }

        /// <summary>
        /// 控件创建
        /// </summary>
        public ctlConsultationRecord()
        {
            // 初始化窗体
            this.InitializeComponent();

            //初始化Controller
            m_objController = new clsCtl_ConsultationRecord(this);
            // Columns are not generated from the bound table, so only the two designer columns
            // appear, filled through their DataPropertyName fields.
            this.m_dgvDoctorAndGroup.AutoGenerateColumns = false;
        }

        #region 按钮
        /// <summary>
        /// 新增
        /// </summary>
        private void m_tsbAddNew_Click(object sender, EventArgs e)
        {
            // Clearing sets m_txtHZYY.Tag to null, which makes the next save an insert.
            this.m_mthClear();

            this.m_cboHZRQLB.Text = "";
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void m_tsbSave_Click(object sender, EventArgs e)
        {
            if (objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Both the shown name and the stored employee id must be present; text typed without
            // picking from the list leaves Value empty.
            if (this.m_txtListDutyDoc.Text == string.Empty || string.IsNullOrEmpty(this.m_txtListDutyDoc.Value))
            {
                MessageBox.Show("请选择会诊医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The duplicate-date check applies only to new records and only when the resident
            // already has records in the dropdown.
            if (m_cboHZRQLB.Items.Count > 0 && m_txtHZYY.Tag == null)       // 新增情况
            {
                bool hasSameDate = false;
                for (int i = 0; i < m_cboHZRQLB.Items.Count; i++)
                {
                    // The picker text is parsed and reformatted to minute precision as "yyyy-MM-dd
                    // HH:mm", then compared as a string with each dropdown item, so a match means
                    // a record already exists at that minute.
                    if (Convert.ToDateTime(this.m_dtpConsultationDate.Text).ToString("yyyy-MM-dd HH:mm") == m_cboHZRQLB.Items[i].ToString())
                    {
                        hasSameDate = true;
                        break;
                    }
                }
                if (hasSameDate)
                {
                    MessageBox.Show("【" + this.m_dtpConsultationDate.Text + "】 已存在会诊记录，请选择其他时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // 1 asks the controller to insert, 2 to update the record held in the Tag.
            int actionCommand = (m_txtHZYY.Tag == null) ? 1 : 2;

            m_objController.m_mthSave(actionCommand);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void m_tsbDel_Click(object sender, EventArgs e)
        {
            if (m_txtHZYY.Tag == null) // 没用选中记录
            {
                MessageBox.Show("请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The Tag holds the loaded record, so its SEQID identifies the row to delete; the
            // logged-in employee id is passed along with it.
            int seqID = ((clsConsultationRecord_VO)m_txtHZYY.Tag).m_intSEQID_INT;

            m_objController.m_mthDel(seqID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void m_tsbPrint_Click(object sender, EventArgs e)
        {
            long lngRes = 0;
            // The setting read with these two codes picks the print layout: 0 uses
            // clsConsultationRecordPrintTool, any other value uses
            // clsConsultationRecordPrintTool_GB.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1703", "0017", out lngRes);
            if (lngRes == 0)
            {
                if (this.objCurrentInhabitant == null)
                {
                    MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (m_objCurrentRecordContent == null)
                {
                    MessageBox.Show("当前居民无会诊记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A new tool is built when none exists yet or when the cached one is the other
                // variant, so a changed setting takes effect on the next print.
                if (m_blnHasInitPrintTool == false || !(objPrintTool is clsConsultationRecordPrintTool))
                {
                    objPrintTool = new clsConsultationRecordPrintTool();
                    objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                ((clsConsultationRecordPrintTool)objPrintTool).m_mthSetPrintInfo(this.objCurrentInhabitant, this.m_objCurrentRecordContent, m_dtCurrentRecordContentOrgan);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();
            }
            else
            {
                if (this.objCurrentInhabitant == null)
                {
                    MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (m_objCurrentRecordContent == null)
                {
                    MessageBox.Show("当前居民无会诊记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (m_blnHasInitPrintTool == false || !(objPrintTool is clsConsultationRecordPrintTool_GB))
                {
                    objPrintTool = new clsConsultationRecordPrintTool_GB();
                    objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                ((clsConsultationRecordPrintTool_GB)objPrintTool).m_mthSetPrintInfo(this.objCurrentInhabitant, this.m_objCurrentRecordContent, m_dtCurrentRecordContentOrgan);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();

            }
        }
        #endregion
        #region 自定义方法
        /// <summary>
        ///  清空编辑区
        /// </summary>
        internal void m_mthClear()
        {
            // Resets the view to new-record mode: no current record, empty Tag and text, the login
            // employee as doctor, server time as date, and an unbound organ grid.
            this.m_objCurrentRecordContent = null;

            this.m_txtHZYY.Text = string.Empty;
            this.m_txtHZYY.Tag = null;
            this.m_txtHZYJ.Text = string.Empty;

            // Both Text and Value are set because save checks both, and m_mthGetVOFromView stores
            // the id from Value and the name from Text.
            this.m_txtListDutyDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            this.m_txtListDutyDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListDutyDoc.Enabled = true;

            // Server time rather than the local clock; the format matches the picker's mask
            // "0000年90月90日 90时90分".
            this.m_dtpConsultationDate.Text = this.m_objController.m_dtmGetServerTime().ToString("yyyy年MM月dd日 HH时mm分");
            this.m_dtpConsultationDate.Enabled = true;

            // Unbinding the grid removes organ rows left from the previous record.
            this.m_dgvDoctorAndGroup.DataSource = null;
            this.m_txtHZYY.Focus();
        }

        /// <summary>
        /// 从View获取数据
        /// </summary>
        internal void m_mthGetVOFromView(clsConsultationRecord_VO p_objVO, List<clsConsultationRecordOrgan_VO> p_objOrganArr)
        {
            // For a new record SEQID is 0; for an edit, SEQID and the creation date are copied
            // from the loaded record so the update keeps them.
            if (this.m_txtHZYY.Tag == null)     // 新增
            {
                p_objVO.m_intSEQID_INT = 0;
            }
            else
            {
                p_objVO.m_intSEQID_INT = ((clsConsultationRecord_VO)m_txtHZYY.Tag).m_intSEQID_INT;
                p_objVO.m_dtmCREATEDATE_DAT = ((clsConsultationRecord_VO)m_txtHZYY.Tag).m_dtmCREATEDATE_DAT;
            }

            // The date comes from the picker's display text, so it is parsed with
            // Convert.ToDateTime.
            p_objVO.m_dtmCONSULTATIONDATE_DAT = Convert.ToDateTime(this.m_dtpConsultationDate.Text);
            p_objVO.m_strCREATEDOCTORID_CHR = m_txtListDutyDoc.Value;
            p_objVO.m_strCREATEDOCTORNAME_VCHR = this.m_txtListDutyDoc.Text;
            p_objVO.m_strHZYJ_VCHR = this.m_txtHZYJ.Text.Trim();
            p_objVO.m_strHZYY_VCHR = this.m_txtHZYY.Text.Trim();
            p_objVO.m_strINHABITANTCODE_CHR = this.objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            // The modifier is recorded as the selected doctor, the same as the creator fields.
            p_objVO.m_strMODIFYUSERID_CHR = m_txtListDutyDoc.Value;
            p_objVO.m_strMODIFYUSERNAME_VCHR = this.m_txtListDutyDoc.Text;

            // Commits a cell still being edited, so a value typed but not yet left is included.
            this.m_dgvDoctorAndGroup.EndEdit();
            if (this.m_dgvDoctorAndGroup.Rows.Count > 0)
            {
                for (int i = 0; i < this.m_dgvDoctorAndGroup.Rows.Count; i++)
                {
                    // Rows missing either the organ or the doctor are skipped, including the
                    // grid's empty new-row placeholder.
                    if (this.m_dgvDoctorAndGroup.Rows[i].Cells[0].Value == null || this.m_dgvDoctorAndGroup.Rows[i].Cells[0].Value.ToString() == string.Empty
                          || this.m_dgvDoctorAndGroup.Rows[i].Cells[1].Value == null || this.m_dgvDoctorAndGroup.Rows[i].Cells[1].Value.ToString() == string.Empty)
                    {
                        continue;
                    }
                    clsConsultationRecordOrgan_VO l_objOrganVO = new clsConsultationRecordOrgan_VO();
                    // The order is the grid row index, so skipped rows leave gaps: rows 0 and 2
                    // filled with row 1 blank give orders 0 and 2.
                    l_objOrganVO.m_intORDER_INT = i;
                    l_objOrganVO.m_strINHABITANTCODE_CHR = this.objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                    l_objOrganVO.m_strORGAN_VCHR = this.m_dgvDoctorAndGroup.Rows[i].Cells[0].Value.ToString();
                    l_objOrganVO.m_strSIGN_VCHR = this.m_dgvDoctorAndGroup.Rows[i].Cells[1].Value.ToString();

                    p_objOrganArr.Add(l_objOrganVO);
                }
            }

        }

        /// <summary>
        /// 将数据设置到View
        /// </summary>
        internal void m_mthSetVOToView(clsConsultationRecord_VO p_objVO)
        {
            // Stored even when null, so a null argument leaves the fields unchanged but makes
            // printing refuse.
            this.m_objCurrentRecordContent = p_objVO;
            if (p_objVO == null)
                return;

            // A non-null Tag switches save to update and enables delete and history.
            m_txtHZYY.Tag = p_objVO;
            this.m_txtHZYJ.Text = p_objVO.m_strHZYJ_VCHR;
            this.m_txtHZYY.Text = p_objVO.m_strHZYY_VCHR;
            this.m_txtListDutyDoc.Value = p_objVO.m_strCREATEDOCTORID_CHR;
            this.m_txtListDutyDoc.Text = p_objVO.m_strCREATEDOCTORNAME_VCHR;
            // Doctor and date are locked for an existing record; m_mthClear enables them again.
            m_txtListDutyDoc.Enabled = false;
            this.m_dtpConsultationDate.Text = p_objVO.m_dtmCONSULTATIONDATE_DAT.ToString("yyyy年MM月dd日 HH时mm分");
            this.m_dtpConsultationDate.Enabled = false;

            // The controller fills m_dtOrgan for this record's SEQID; the grid and the print table
            // then share that same table.
            m_objController.m_mthGetOrganByMainSeqID(p_objVO.m_intSEQID_INT);
            m_dgvDoctorAndGroup.DataSource = m_objController.m_dtOrgan;
            m_dtCurrentRecordContentOrgan = m_objController.m_dtOrgan; ;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 用户下拉会诊日期切换记录
        /// </summary>
        private void m_cboHZRQLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_objController.m_mthConsultationDateIndexChange();
        }

        public void m_mthSetBaseInfo()
        {
            // Requires objCurrentInhabitant to be non-null; all these text boxes are read-only
            // header fields.
            this.m_txtXM.Text = this.objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            this.m_txtJMBH.Text = this.objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            this.m_txtZLKH.Text = this.objCurrentInhabitant.m_strPATIENTCARDID_CHR;
            this.m_txtSFZH.Text = this.objCurrentInhabitant.m_strIDCARD_VCHR;
            this.m_txtXB.Text = this.objCurrentInhabitant.m_strSEX_VCHR;
            this.m_txtZY.Text = this.objCurrentInhabitant.m_strCAREER_VCHR;
            this.m_txtWHCD.Text = this.objCurrentInhabitant.m_strCULTURE_VCHR;
            this.m_txtLXDH.Text = this.objCurrentInhabitant.m_strPHONENUMBER_VCHR;
            this.m_txtGZDW.Text = this.objCurrentInhabitant.m_strWORKPLACE_VCHR;
            // The six address parts are joined with no separator between them.
            this.m_txtJTDZ.Text = this.objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR + this.objCurrentInhabitant.m_strADDRESSCITY_VCHR + this.objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR
                                    + this.objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR + this.objCurrentInhabitant.m_strADDRESSHAMLET_VCHR + this.objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR;
            m_txtCSRQ.Text = this.objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
        }

        private void m_tsbClose_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        private DataTable m_txtListDutyDoc_GetListDataSource()
        {
            // Loads the employee table on first use, so the doctor dropdown has data even before
            // Activate has run.
            if (m_objController.m_dtEmployee == null)
            {
                m_objController.m_lngGetEmployee();
            }
            return m_objController.m_dtEmployee;
        }
        private void m_txtJMBH_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // frmLookUp fills this object through the ref parameter; only the fields copied below
            // reach the record object, and the rest stay at their defaults.
            clsInhabitantBaseInfo_VO l_objInhabitantBaseInfo_VO = new clsInhabitantBaseInfo_VO();
            frmLookUp l_frmLookUpInhabitant = new frmLookUp(ref l_objInhabitantBaseInfo_VO);
            l_frmLookUpInhabitant.M_intInhabitantType = 0;
            if (l_frmLookUpInhabitant.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                m_mthClear();

                clsInhabitantRecord_VO l_objInhabitant_VO = new clsInhabitantRecord_VO();
                // The birthday comes back as a string and is parsed here.
                l_objInhabitant_VO.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(l_objInhabitantBaseInfo_VO.m_strBirthday);
                l_objInhabitant_VO.m_strCAREER_VCHR = l_objInhabitantBaseInfo_VO.m_strCareer;
                l_objInhabitant_VO.m_strCULTURE_VCHR = l_objInhabitantBaseInfo_VO.m_strCulture;
                l_objInhabitant_VO.m_strHOMEADDRESS_VCHR = l_objInhabitantBaseInfo_VO.m_strFamilyAddress;
                l_objInhabitant_VO.m_strFAMILYCODE_CHR = l_objInhabitantBaseInfo_VO.m_strFamilyCode;
                l_objInhabitant_VO.m_strINHABITANTCODE_CHR = l_objInhabitantBaseInfo_VO.m_strInhabitantID;
                l_objInhabitant_VO.m_strINHABITANTNAME_VCHR = l_objInhabitantBaseInfo_VO.m_strInhabitantName;
                l_objInhabitant_VO.m_strMARRIAGE_VCHR = l_objInhabitantBaseInfo_VO.m_strMarriage;
                l_objInhabitant_VO.m_strPHONENUMBER_VCHR = l_objInhabitantBaseInfo_VO.m_strPhoneNum;
                l_objInhabitant_VO.m_strSEX_VCHR = l_objInhabitantBaseInfo_VO.m_strSex;
                l_objInhabitant_VO.m_strWORKPLACE_VCHR = l_objInhabitantBaseInfo_VO.m_strWorkPlace;

                // The setter clears the view again and marks the resident as changed, so Activate
                // reloads.
                this.ObjCurrentInhabitant = l_objInhabitant_VO;
                // Activate sets up the doctor list on first use and loads this resident's records.
                this.Activate();
            }
        }

        private void m_dgvDoctorAndGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index is a header click, and the new-row placeholder cannot be removed,
            // so both are ignored.
            if (e.RowIndex >= 0 && !this.m_dgvDoctorAndGroup.Rows[e.RowIndex].IsNewRow)
            {
                // The default button is No, so pressing Enter does not delete the row.
                if (MessageBox.Show("确实要删除该行记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    this.m_dgvDoctorAndGroup.Rows.RemoveAt(e.RowIndex);
            }
        }

        protected override void m_pdtPintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each printed page is drawn by whichever print tool the print handler last set up.
            this.objPrintTool.m_mthPrintPage(e);
        }

        private void m_lblInhabitantName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery l_objQueryForm = new frmInhabitantQuery();
            // The query form signals a selection with DialogResult.Yes rather than OK.
            if (l_objQueryForm.ShowDialog() == DialogResult.Yes)
            {
                m_mthClear();
                this.ObjCurrentInhabitant = l_objQueryForm.objSelectInhabitantVO;
                this.Activate();
            }
        }
        #endregion

        private void ctlConsultationRecord_Load(object sender, EventArgs e)
        {
            // Leaves the date dropdown without a visible selection when the control first shows.
            this.m_cboHZRQLB.Text = "";

            // ToolStripManager.Renderer is static, so this colour scheme applies to every tool
            // strip that uses the manager's renderer, not only this one.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // Without a loaded record there is no SEQID to look up, so the button silently does
            // nothing.
            if (m_txtHZYY.Tag == null) // 没用选中记录
            {
                return;
            }
            int seqID = ((clsConsultationRecord_VO)m_txtHZYY.Tag).m_intSEQID_INT;

            // The history form takes the record's SEQID as a string.
            frmConsultationRecord frmConsultationRecord = new frmConsultationRecord(seqID.ToString());
            frmConsultationRecord.ShowDialog();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
            {
            // The rich text boxes have no border of their own, so a light gray outline is drawn on
            // the panel just outside each one. For the box at (20,43) sized 824×75, the rectangle
            // starts at (19,42) with size 825×76, so its lines fall on x 19 and 844 and y 42 and
            // 118, one pixel outside the box on every side.
            try
            {
                foreach (Control wGroupBox in panel1.Controls)
                {
                    if (wGroupBox is RichTextBox)
                    {
                        RichTextBox myGroupBox = wGroupBox as RichTextBox;
                        Rectangle tBounds = myGroupBox.ClientRectangle;
                        Point tLocation = new Point(myGroupBox.Location.X - 1, myGroupBox.Location.Y - 1);
                        Rectangle borderRect = new Rectangle(tLocation, new Size(tBounds.Size.Width + 1, tBounds.Size.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, borderRect);
                    }
                }
            }
            catch { }
            }
        }
}
