/*
 * Shows chronic-disease report cards in a read-only grid, with filters for patient name, disease
 * and reporting doctor, and actions to view or print a card or to pick a row and hand its patient
 * data back to the caller. m_objController is assigned only in CreateController, so it must exist
 * before the parameterised constructors call m_mthInitView. Any table assigned to
 * m_dtbChronicReport is sorted, filtered by p_intType and m_blnFiltrate, then bound to the grid.
 * Picking a row fills m_objChrBseInfo and m_objStrRecordInfo through the controller and sets
 * DialogResult to OK. Toolbar buttons, context-menu items, grid double-click and the form's
 * function keys all lead into the same handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    /// <summary>
    /// 描述:慢性病报告卡列表
    /// </summary>
    public partial class frmChronicReportView : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmChronicReportView()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(187,207,240);
            // Only the designer columns appear, matched by DataPropertyName; other table fields
            // such as patientid_chr stay reachable through the bound DataRow.
            this.m_dgvChronicReport.AutoGenerateColumns = false;
            // The title gets the date one month before today in yyyy-MM-dd form, followed by "～～".
            this.Text = this.Text + "----" + DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + "～～";
        }

        public frmChronicReportView(bool p_blnIsCanViewInfo, int p_intType)
            : this()
        {
            // The fields are set before m_mthInitView so that the m_dtbChronicReport setter sees
            // them when the table arrives.
            this.p_intType = p_intType;
            this._m_blnIsCanViewInfo = p_blnIsCanViewInfo;
            //初始化视图信息
            this.m_objController.m_mthInitView();
        }

        /// <summary>
        /// p_intType stays 0 here, so with m_blnFiltrate at its default of true, hypertension and
        /// diabetes rows are removed.
        /// </summary>
        public frmChronicReportView(bool p_blnIsCanViewInfo)
            : this()
        {
            this._m_blnIsCanViewInfo = p_blnIsCanViewInfo;
            //初始化视图信息
            this.m_objController.m_mthInitView();
        }

        /// <summary>
        /// Passing false for p_blnFiltrate keeps every row under type 0.
        /// </summary>
        public frmChronicReportView(bool p_blnIsCanViewInfo, bool p_blnFiltrate)
            : this()
        {
            this._m_blnIsCanViewInfo = p_blnIsCanViewInfo;
            this.m_blnFiltrate = p_blnFiltrate;
            //初始化视图信息
            this.m_objController.m_mthInitView();
        }

        private bool m_blnFiltrate=true;
        #region 变量和属性

        /// <summary>
        /// 传出设置是否允许查看患者基本信息(没有传入用户信息,所以用到这个)
        /// </summary>
        public bool m_blnIsCanViewInfo
        {
            // Write-only; the form and controller read the internal field directly.
            set
            {
                this._m_blnIsCanViewInfo = value;
            }
        }

        internal bool _m_blnIsCanViewInfo = true;

        private int p_intType;

        /// <summary>
        /// Created in CreateController; the properties below dereference it without a null check.
        /// </summary>
        private jalmeDor.Ehr.ChronicDiseases.Gui.clsCtl_ChronicReportView m_objController;

        internal DataTable _m_dtbChronicReport;
        /// <summary>
        /// 慢病报告视图信息
        /// </summary>
        public DataTable m_dtbChronicReport
        {
            get { return _m_dtbChronicReport; }
            set
            {
                
                // Assigning null is ignored, so the previous table and grid binding remain.
                if (value != null)
                {
                    _m_dtbChronicReport = value;
                    // The sort is applied to the incoming table's DefaultView, so under type 0 the
                    // grid lists the highest seqid_int first.
                    _m_dtbChronicReport.DefaultView.Sort = "seqid_int desc";
                    //如果传入的是高血压和糖尿病，则根据type值分别和过滤出对应的
                    if (this.p_intType == 0)
                    {
                        // Type 0 filters in place: newTable refers to the same table passed in, so
                        // the caller's table loses rows too. Delete followed by AcceptChanges
                        // removes the row physically, so the count shrinks and the scan restarts
                        // from 0. For rows [A, 高血压, B]: i=1 is deleted, the count drops to 2, the
                        // scan restarts and keeps A and B. AcceptChanges also commits any other
                        // pending edits in the table.
                        int cout = _m_dtbChronicReport.Rows.Count;
                        DataTable newTable = new DataTable();
                        newTable = _m_dtbChronicReport;
                        if (cout > 0)
                        {
                            if (m_blnFiltrate)
                            {
                                int i = 0;
                                while (i < cout)
                                {
                                    if (newTable.Rows[i]["entityname"].ToString().Trim() == "高血压" || newTable.Rows[i]["entityname"].ToString().Trim() == "糖尿病")
                                    {
                                        newTable.Rows[i].Delete();
                                        newTable.AcceptChanges();
                                        cout = newTable.Rows.Count;
                                        i = 0;
                                    }
                                    else
                                    {
                                        i++;
                                    }
                                }

                            }
                            _m_dtbChronicReport = newTable;
                        }
                    }
                    // Type 1 copies only rows whose trimmed entityname is 高血压 into an empty schema
                    // clone, leaving the source table untouched. An empty source is kept as it is.
                    if (this.p_intType == 1)
                    {
                        int cout = _m_dtbChronicReport.Rows.Count;
                        DataTable newTable = new DataTable();
                        newTable = _m_dtbChronicReport.Clone();
                        if (cout > 0)
                        {
                            for (int i = 0; i < cout; i++)
                            {
                                if (_m_dtbChronicReport.Rows[i]["entityname"].ToString().Trim() == "高血压")
                                {
                                    DataRow row = _m_dtbChronicReport.Rows[i];
                                    newTable.ImportRow(row);

                                }
                            }
                            _m_dtbChronicReport = newTable;
                        }
                    }
                    // Type 2 does the same for 糖尿病. Any p_intType other than 0, 1 or 2 binds the
                    // table unfiltered.
                    if (this.p_intType == 2)
                    {
                        int cout = _m_dtbChronicReport.Rows.Count;
                        DataTable newTable = new DataTable();
                        newTable = _m_dtbChronicReport.Clone();
                        if (cout > 0)
                        {
                            for (int i = 0; i < cout; i++)
                            {
                                if (_m_dtbChronicReport.Rows[i]["entityname"].ToString().Trim() == "糖尿病")
                                {
                                    DataRow row = _m_dtbChronicReport.Rows[i];
                                    newTable.ImportRow(row);
                                }
                            }
                            _m_dtbChronicReport = newTable;
                        }
                    }
                    this.m_dgvChronicReport.DataSource = _m_dtbChronicReport;
                    // The first row is selected so that the view, print and pick actions have a
                    // CurrentRow without a click.
                    if (this.m_dgvChronicReport.Rows.Count > 0)
                    {
                        this.m_dgvChronicReport.Rows[0].Selected = true;
                    }
                  
                }
            }
        }

        /// <summary>
        /// 慢病登记的当前患者的基本信息
        /// </summary>
        public jalmeDor.Ehr.ValueObject.clsChrInBasInfo m_objChrBseInfo
        {
            // Both accessors forward to the controller's field.
            get { return this.m_objController._m_objChrBseInfo; }
            set { this.m_objController._m_objChrBseInfo = value; }
        }

        /// <summary>
        /// [病种,报告卡类型,附加报告卡信息,采样时间]
        /// </summary>
        public string[] m_objStrRecordInfo
        {
            // Filled in tlsChroniceInfo_Click and read-only here.
            get { return this.m_objController.m_strRecordInfo; }
        }

        #endregion

        #region 覆盖父类的方法
        /// <summary>
        /// 创建指令.使用指令与控制号.
        /// </summary>
        public override void CreateController()
        {
            this.m_objController = new jalmeDor.Ehr.ChronicDiseases.Gui.clsCtl_ChronicReportView();
            // Hands this form to the controller before base setup runs.
            this.m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }
        #endregion
        
        #region (事件集合)
        /// <summary>
        /// 查看报告卡信息
        /// </summary>
        private void tlsView_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty.
            if (this.m_dgvChronicReport.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            long p_locSeqid = 0;
            // The key is read from the underlying DataRow, not from the hidden colSeqid cell. A
            // DBNull seqid_int makes Convert.ToInt64 throw.
            p_locSeqid = Convert.ToInt64(((DataRowView)this.m_dgvChronicReport.CurrentRow.DataBoundItem).Row["seqid_int"]);
            this.m_objController.m_mthViewReportInfo(p_locSeqid);
        }

        /// <summary>
        /// 打印报告卡信息
        /// </summary>
        private void tlsPrint_Click(object sender, EventArgs e)
        {
            if (this.m_dgvChronicReport.CurrentRow == null)
            {
                MessageBox.Show("请选择要打印的记录！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            long p_locSeqid = 0;
            p_locSeqid = Convert.ToInt64(((DataRowView)this.m_dgvChronicReport.CurrentRow.DataBoundItem).Row["seqid_int"]);
            // The controller prepares the card for this seqid, then the print dialog is opened on
            // the hidden m_dwView control.
            this.m_objController.m_mthPrint(p_locSeqid);
            clsCommon.PrintDialog(m_dwView);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void tlsRefresh_Click(object sender, EventArgs e)
        {
            // Refresh reloads through the same controller call the constructors use.
            this.m_objController.m_mthInitView();            
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        private void tlsQuery_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthQuery();
        }

        private void m_mthCheckChanged(object sender, EventArgs e)
        {
            // Each checkbox toggles its matching textbox, chosen by control Name, so renaming a
            // checkbox silently breaks this mapping.
            if (sender == null)
                return;
            else if (sender is CheckBox)
            {
                CheckBox objTmpChk = sender as CheckBox;
                switch (objTmpChk.Name)
                {
                    case "m_chkName":
                        this.m_txtName.Enabled = objTmpChk.Checked;
                        break;
                    case "m_chkIllType":
                        this.m_txtIllType.Enabled = objTmpChk.Checked;
                        break;
                    case "m_chkDoctor":
                        this.m_txtDoctor.Enabled = objTmpChk.Checked;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 建检和修改
        /// <summary>
        ///  慢病信息查看
        /// </summary>
        private void tlsChroniceInfo_Click(object sender, EventArgs e)
        {
            // Reached from the hidden toolbar button, the context menu and grid double-click.
            if (this.m_dgvChronicReport.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Several fields read below have no grid column, so the bound table must still contain
            // them, or the indexer throws.
            DataRow objTmpDataRow = ((DataRowView)this.m_dgvChronicReport.CurrentRow.DataBoundItem).Row;

            string m_OldID_CHR = objTmpDataRow["patientid_chr"].ToString().Trim();
            string m_OldName_Var = objTmpDataRow["patientname_vchr"].ToString().Trim();
            string strCardID = objTmpDataRow["patientcardid_chr"].ToString().Trim();
            // Without both patient id and name, the method returns with no message and the form
            // stays open.
            if (String.IsNullOrEmpty(m_OldID_CHR) || String.IsNullOrEmpty(m_OldName_Var))
                return;
            clsInhabitantRecord_VO objInhVO = new clsInhabitantRecord_VO();
            objInhVO.m_strINHABITANTNAME_VCHR = m_OldName_Var;
            // A null birth date becomes DateTime.MinValue.
            objInhVO.m_dtmBIRTHDATE_DAT = objTmpDataRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(objTmpDataRow["birthdate_dat"]) : DateTime.MinValue;
            objInhVO.m_strIDCARD_VCHR = objTmpDataRow["identitycard_chr"].ToString().Trim();
            objInhVO.m_strPATIENTID_CHR = objTmpDataRow["patientid_chr"].ToString().Trim();
            objInhVO.m_strPHONENUMBER_VCHR = objTmpDataRow["patientlinktel_chr"].ToString();
            objInhVO.m_strPATIENTCARDID_CHR = objTmpDataRow["patientcardid_chr"].ToString().Trim();
            // The logged-in user is recorded as the creator, with the current time as the creation
            // date.
            objInhVO.m_strCREATEDOCTORID_CHR = this.LoginInfo.m_strEmpID;
            objInhVO.m_strCREATEDOCTORNAME_VCHR = this.LoginInfo.m_strEmpName;
            objInhVO.m_dtmCREATEDATE_DAT = System.DateTime.Now;
            objInhVO.m_strSEX_VCHR = objTmpDataRow["sexname"].ToString().Trim();
            objInhVO.m_strCAREER_VCHR = objTmpDataRow["carrear"].ToString().Trim();
            objInhVO.m_strCULTURE_VCHR = objTmpDataRow["culturename"].ToString().Trim();
            objInhVO.m_strADDRESSPROVINCE_VCHR = objTmpDataRow["patientaddressprovice_vchr"].ToString();
            objInhVO.m_strADDRESSCITY_VCHR= objTmpDataRow["patientaddresscity_vchr"].ToString();
            objInhVO.m_strADDRESSCOUNTY_VCHR= objTmpDataRow["patientaddresscounty_vchr"].ToString();
            objInhVO.m_strADDRESSVILLAGE_VCHR= objTmpDataRow["patientstreet_vchr"].ToString();
            objInhVO.m_strADDRESSHAMLET_VCHR= objTmpDataRow["patientvillage_vchr"].ToString();
            objInhVO.m_strADDRESSDOORPLATE_VCHR= objTmpDataRow["patienthousenumber_vchr"].ToString();
            objInhVO.m_strWORKPLACE_VCHR= objTmpDataRow["workplace_vchr"].ToString();
            // The controller is expected to fill m_objChrBseInfo from this VO; if it stays null,
            // the form stays open and the record info is left unchanged.
            this.m_objController.m_mthViewChronicBaseInfo(objInhVO);
            if (this.m_objChrBseInfo == null)
                return;
            // The layout is [0] entity_vchr, [1] entityname, [2] diagnosisgrouping_vchr and [3]
            // the report date as yyyy年MM月dd日, or an empty string when the date is null.
            this.m_objController.m_strRecordInfo = new string[4];
            this.m_objController.m_strRecordInfo[0] = objTmpDataRow["entity_vchr"].ToString().Trim();
            this.m_objController.m_strRecordInfo[1] = objTmpDataRow["entityname"].ToString().Trim();
            this.m_objController.m_strRecordInfo[2] = objTmpDataRow["diagnosisgrouping_vchr"].ToString().Trim();
            this.m_objController.m_strRecordInfo[3] = objTmpDataRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(objTmpDataRow["reportdate_dat"]).ToString("yyyy年MM月dd日") : "";

            //自动赋值之后,退出
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// datagridview 双击 调用查看慢病的信息
        /// </summary>
        private void m_dgvChronicReport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click anywhere on the grid, headers included, runs the same pick logic on
            // the current row.
            this.tlsChroniceInfo_Click(sender, e);
        }
        #endregion

        #region 快捷键控制事件

        private void m_mthKeyDownOnTextBox(object sender, KeyEventArgs e)
        {
            // Enter in any enabled filter textbox runs the same query as the toolbar button.
            if (e.KeyCode == Keys.Enter)
                this.m_objController.m_mthQuery();
        }

        private void frmChronicReportView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys first. Each shortcut fires only while its
            // button is enabled, except Escape, which always closes. The handlers receive null
            // arguments, which none of them read.
            if (e.KeyCode == Keys.F1 && this.tlsQuery.Enabled)
                this.tlsQuery_Click(null, null);
            else if (e.KeyCode == Keys.F2 && this.tlsView.Enabled)
                this.tlsView_Click(null, null);
            else if (e.KeyCode == Keys.F5 && this.tlsRefresh.Enabled)
                this.tlsRefresh_Click(null, null);
            else if (e.KeyCode == Keys.F12 && this.tlsPrint.Enabled)
                this.tlsPrint_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.tlsClose_Click(null, null);
        }
        #endregion
    }
}
