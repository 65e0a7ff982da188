/*
 * Handles the dictionary lookups, employee picking, commit and charge loading for the inpatient
 * first-page form. m_mthQueryDictData matches the control that raised a lookup and sends it to a
 * helper. Each helper opens a query dialog (ICD-10, Chinese ICD, operation, anaesthesia) and
 * writes the chosen code and name into a pair of text boxes, or into the current row of a
 * DataGrid's DataTable. A new row is appended when the grid's current row index is at or past the
 * table's row count. Employee picks go through a modal frmCommonUsePanel whose FormClosed handler
 * writes names and employee IDs into m_dtbOperationDetail. Commit sets m_blnIsCommit around Save
 * and the domain commit call.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.DictionaryTool.Gui;

using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /**************************************************************
     * 类名:frmInHjalririaMainRecord_lormedex
     * 描述:病案首页
     *******************************************************************/
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction
    {
        #region "事件"

        /// <summary>
        /// 字典双击显示
        /// </summary>
        /// <param name="sender"></param>
        private void m_mthQueryDictData(object sender)
        {
            // Both lists are rebuilt on every call, even when sender is null, so whatever a
            // previous lookup put in them is dropped before any branch runs.
            arrlText = new ArrayList();
            arrlDg = new ArrayList();
            if (sender == null)
            {
                return;
            }
            // Senders are compared by reference and the first matching branch wins; a sender that
            // matches none of the branches leaves the form unchanged apart from the cleared lists.
            if (sender == txtMainDiagnosis || sender == txtICD_10OfMain)
            {
                this.m_mthAddICDToTextBox(txtMainDiagnosis, txtICD_10OfMain);
            }
            else if (sender == m_txtICDofSubsidiaryDiagnosis || sender == m_txtSubsidiaryDiagnosis)
            {
                this.m_mthAddICDToTextBox(m_txtSubsidiaryDiagnosis, m_txtICDofSubsidiaryDiagnosis);
            }
            else if (sender == this.m_dgtbOtherDia.TextBox || sender == this.m_dgtbOtherDiaICD.TextBox)
            {
                // Grid column text boxes are shared per column, so the diagnosis grid is reached
                // through the TextBox of either its name column or its ICD column.
                this.m_mthAddICDToDataGrid(dgDiagnosis3);
            }
            else if (sender == this.m_dgtbOtherDiaz.TextBox || sender == this.m_dgtbOtherDiaICDz.TextBox)
            {
                this.m_mthAddICD_CHNToDataGrid(dgDiagnosis3zhongyi);
            }
            else if (sender == txtDiagnosis || sender == txtDiagnosisICD10)
            {
                this.m_mthAddICDToTextBox(txtDiagnosis, txtDiagnosisICD10);
            }
            else if (sender == m_dtcOperationID.TextBox || sender == m_dtcOperationName.TextBox)
            {
                this.m_mthAddOperationToDataGrid(dtgOperation);
            }
            else if (sender == m_dtcOperator.TextBox || sender == m_dtcAssistant1.TextBox || sender == m_dtcAssistant2.TextBox || sender == m_dtcAnaesthetist.TextBox)
            {
                // Only this branch fills arrlDg, with the grid name followed by the operation
                // grid's current row index at the moment the employee panel opens.
                arrlDg.Add("dtgOperation");
                arrlDg.Add(dtgOperation.CurrentRowIndex);
                // The sender is known to be a TextBox here because every control tested in this
                // branch is a grid column's TextBox.
                this.m_mthShowEmp((TextBox)sender);
            }
            else if (sender == m_dtcAnaesthesiaMode.TextBox)
            {
                this.m_mthAddAnaToDataGrid(dtgOperation);
            }
            else if (sender == this.m_txtICDofScacheSource || sender == txtScacheSource)
            {
                this.m_mthAddICDToTextBox(txtScacheSource, m_txtICDofScacheSource);
            }
            else if (sender == this.m_txtICDofPathologicalDiagn || sender == txtPathologyDiagnosis)
            {
                this.m_mthAddICDToTextBox(txtPathologyDiagnosis, m_txtICDofPathologicalDiagn);
            }
            else if (sender == txtCpICD10 || sender == txtCpName)
            {
                this.m_mthAddICDToTextBox(txtCpName, txtCpICD10);
            }
            else if (sender == txtZDNR)
            {
                // txtZDNR is routed to the same diagnosis grid as the other-diagnosis columns
                // rather than to a text box pair.
                this.m_mthAddICDToDataGrid(dgDiagnosis3);
            }
            else if (sender == txtDiagnosisZhongYi || sender == txtDiagnosisICD10ZY)
            {
                this.m_mthAddICD_CHNToTextBox(txtDiagnosisZhongYi, txtDiagnosisICD10ZY);
            }
            else if (sender == txtMainDiagnosiszhongyi || sender == txtICD_10OfMainzhongyi)
            {
                this.m_mthAddICD_CHNToTextBox(txtMainDiagnosiszhongyi, txtICD_10OfMainzhongyi);
            }
            else if (sender == txtzhuzheng || sender == txtzhuzhengICD)
            {
                this.m_mthAddICD_CHNToTextBox(txtzhuzheng, txtzhuzhengICD);
            }
        }

        /// <summary>
        /// 为datagrid添加麻醉方式
        /// </summary>
        /// <param name="p_dgAna"></param>
        private void m_mthAddAnaToDataGrid(DataGrid p_dgAna)
        {
            // A null grid, or one whose DataSource is not a DataTable (for example a DataView or
            // unbound grid), ends the lookup before any dialog is shown.
            if (p_dgAna == null)
            {
                return;
            }

            DataTable dt = p_dgAna.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            clsShowAnaesthesiaQueryForm frmAna = new clsShowAnaesthesiaQueryForm();
            string strAnaCode = string.Empty;
            string strAnaName = string.Empty;
            // When the dialog returns false nothing in the table is touched, so cancelling keeps
            // the row as it was.
            if (frmAna.ShowAndReturnCodeAndName(out strAnaCode, out strAnaName))
            {
                // CurrentRowIndex equals Rows.Count when the cursor sits on the grid's new-row
                // line; with 3 rows and index 3 the else branch appends a row instead of indexing
                // past the end.
                if (p_dgAna.CurrentRowIndex < dt.Rows.Count)
                {
                    // The anaesthesia code goes in column 9 and its name in column 11; an existing
                    // row keeps its other columns.
                    dt.Rows[p_dgAna.CurrentRowIndex][9] = strAnaCode;//m_dtcAnaesthesiaMode.MappingName
                    dt.Rows[p_dgAna.CurrentRowIndex][11] = strAnaName;//m_dtcAnaesthesiaModeName.MappingName
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    dr[9] = strAnaCode;
                    dr[11] = strAnaName;
                    dt.Rows.Add(dr);
                }
            }
            // The reference is only cleared here; the dialog itself is not disposed by this
            // method.
            frmAna = null;
        }

        /// <summary>
        /// 为datagrid添加手术信息
        /// </summary>
        /// <param name="p_dgICD"></param>
        private void m_mthAddOperationToDataGrid(DataGrid p_dgICD)
        {
            if (p_dgICD == null)
            {
                return;
            }

            DataTable dt = p_dgICD.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            clsShowOperationQureyForm frmOperation = new clsShowOperationQureyForm();
            string strOperationCode = string.Empty;
            string strOperationName = string.Empty;
            // This query form hands back the code and name through ref parameters, so both strings
            // start as empty and keep that value if the dialog leaves them unchanged.
            if (frmOperation.ShowAndReturnCodeAndName(ref strOperationCode, ref strOperationName))
            {
                if (p_dgICD.CurrentRowIndex < dt.Rows.Count)
                {
                    // Operation code is stored in column 3 and the operation name in column 0, the
                    // same layout used by the appended row below.
                    dt.Rows[p_dgICD.CurrentRowIndex][3] = strOperationCode;
                    dt.Rows[p_dgICD.CurrentRowIndex][0] = strOperationName;
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    dr[3] = strOperationCode;
                    dr[0] = strOperationName;
                    dt.Rows.Add(dr);
                }
            }
            frmOperation = null;
        }

        /// <summary>
        /// 为datagrid添加icd
        /// </summary>
        /// <param name="p_dgICD"></param>
        private void m_mthAddICDToDataGrid(DataGrid p_dgICD)
        {
            if (p_dgICD == null)
            {
                return;
            }

            DataTable dt = p_dgICD.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            clsShowICD10QueryForm frmICD10 = new clsShowICD10QueryForm();
            string strICD10Code = string.Empty;
            string strICD10Name = string.Empty;
            // Unlike the overload that takes a name, this query form is created without any
            // starting text.
            if (frmICD10.ShowAndReturnCodeAndName(out strICD10Code, out strICD10Name))
            {
                if (p_dgICD.CurrentRowIndex < dt.Rows.Count)
                {
                    //[0]   [dtcOtherDiaICD10-原ICD]
                    //[1]   [dtcOtherDia-原疾病名称]
                    //[2]   [dtcIfInHjalriria-入院病情（1为有，2为临床未确定，0为无）]

                    dt.Rows[p_dgICD.CurrentRowIndex][0] = strICD10Code;
                    // The code goes in column 0 and the name in column 1; column 2, the
                    // admission-condition flag, is left as it was.
                    dt.Rows[p_dgICD.CurrentRowIndex][1] = strICD10Name;
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = strICD10Code;
                    dr[1] = strICD10Name;

                    dt.Rows.Add(dr);
                }
            }
            frmICD10 = null;
        }

        /// <summary>
        /// Same row logic as the single-argument overload, except p_strName is passed to the query
        /// form's constructor.
        /// </summary>
        private void m_mthAddICDToDataGrid(DataGrid p_dgICD, string p_strName)
        {
            if (p_dgICD == null)
            {
                return;
            }
            string strMainInfo = p_strName;
            DataTable dt = p_dgICD.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            // p_strName is handed to the dialog unchanged; a null or empty value is passed through
            // as is.
            clsShowICD10QueryForm frmICD10 = new clsShowICD10QueryForm(strMainInfo);
            string strICD10Code = string.Empty;
            string strICD10Name = string.Empty;
            if (frmICD10.ShowAndReturnCodeAndName(out strICD10Code, out strICD10Name))
            {
                if (p_dgICD.CurrentRowIndex < dt.Rows.Count)
                {
                    //[0]   [dtcOtherDiaICD10-原ICD]
                    //[1]   [dtcOtherDia-原疾病名称]
                    //[2]   [dtcIfInHjalriria-入院病情（1为有，2为临床未确定，0为无）]

                    dt.Rows[p_dgICD.CurrentRowIndex][0] = strICD10Code;
                    dt.Rows[p_dgICD.CurrentRowIndex][1] = strICD10Name;
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = strICD10Code;
                    dr[1] = strICD10Name;

                    dt.Rows.Add(dr);
                }
            }
            frmICD10 = null;
        }

        /// <summary>
        /// 为datagrid添加ICD
        /// </summary>
        /// <param name="p_dgICD"></param>
        private void m_mthAddICD_CHNToDataGrid(DataGrid p_dgICD)
        {
            if (p_dgICD == null)
            {
                return;
            }

            DataTable dt = p_dgICD.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            // Uses the Chinese-medicine ICD dictionary form; the row handling matches the ICD-10
            // grid helper, writing columns 0 and 1.
            clsShowICD10_CHNQueryForm frmICD10 = new clsShowICD10_CHNQueryForm();
            string strICD10_CHNCode = string.Empty;
            string strICD10_CHNName = string.Empty;
            if (frmICD10.ShowAndReturnCodeAndName(out strICD10_CHNCode, out strICD10_CHNName))
            {
                if (p_dgICD.CurrentRowIndex < dt.Rows.Count)
                {
                    //[0]   [dtcOtherDiaICD10-原ICD]
                    //[1]   [dtcOtherDia-原疾病名称]
                    //[2]   [dtcIfInHjalriria-入院病情（1为有，2为临床未确定，0为无）]

                    dt.Rows[p_dgICD.CurrentRowIndex][0] = strICD10_CHNCode;
                    dt.Rows[p_dgICD.CurrentRowIndex][1] = strICD10_CHNName;
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = strICD10_CHNCode;
                    dr[1] = strICD10_CHNName;

                    dt.Rows.Add(dr);
                }
            }
            frmICD10 = null;
        }

        /// <summary>
        /// 为文本框添加icd
        /// </summary>
        /// <param name="p_txtName"></param>
        /// <param name="p_txtCode"></param>
        private void m_mthAddICD_CHNToTextBox(TextBoxBase p_txtName, TextBoxBase p_txtCode)
        {
            // No null check is made on p_txtName, while p_txtCode may be null, in which case only
            // the first box is filled.
            clsShowICD10_CHNQueryForm frmICD10 = new clsShowICD10_CHNQueryForm();
            string strICD10_CHNCode = string.Empty;
            string strICD10_CHNName = string.Empty;
            if (frmICD10.ShowAndReturnCodeAndName(out strICD10_CHNCode, out strICD10_CHNName))
            {
                // The two values returned by the dialog are written into the first and second
                // boxes in the order the code assigns them here.
                p_txtName.Text = strICD10_CHNCode;
                if (p_txtCode != null)
                {
                    p_txtCode.Text = strICD10_CHNName;
                }
            }
            frmICD10 = null;
        }

        /// <summary>
        /// 为文本框添加icd
        /// </summary>
        /// <param name="p_txtName"></param>
        /// <param name="p_txtCode"></param>
        private void m_mthAddICDToTextBox(TextBoxBase p_txtName, TextBoxBase p_txtCode)
        {
            // Seeds the dialog with the first box's text, falling back to the second box's text
            // when the first is exactly empty.
            string strMainInfo = (p_txtName.Text == "" ? p_txtCode.Text : p_txtName.Text);
            clsShowICD10QueryForm frmICD10 = new clsShowICD10QueryForm(strMainInfo);
            string strICD10Code = string.Empty;
            string strICD10Name = string.Empty;
            // Both boxes are overwritten only after the dialog reports a selection; cancelling
            // leaves the existing text in place.
            if (frmICD10.ShowAndReturnCodeAndName(out strICD10Code, out strICD10Name))
            {
                p_txtName.Text = strICD10Code;
                p_txtCode.Text = strICD10Name;
            }
            frmICD10 = null;
        }

        /// <summary>
        /// 手术日期改变时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OperationDate_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Any text that DateTime.Parse rejects throws, and the catch below swallows it, so
                // partial or invalid input while typing is ignored silently.
                string strText = ((DataGridTextBox)sender).Text;
                DateTime dt = DateTime.Parse(strText);
                DataGridCell celCurrent = dtgOperation.CurrentCell;

                int iColumn = celCurrent.ColumnNumber;
                int iRow = dtgOperation.CurrentCell.RowNumber;
                // Only a row index at or past the table's row count leads to a new row; edits on
                // an existing row are not copied into the table by this handler.
                if (iRow >= m_dtbOperationDetail.Rows.Count)
                {
                    // A 14-value array is built with only index 1 set to the typed date text, so
                    // the new row gets that text in column 1 and every other column stays empty.
                    object[] row = new object[14];
                    row[1] = strText;
                    m_dtbOperationDetail.Rows.Add(row);
                }
            }
            catch
            {
                return;
            }
        }

        private void m_mthShowEmp(TextBox p_txtTarget)
        {
            // A fresh panel is created for every pick, and the result is read in
            // frmcommonusepanel_FormClosed rather than after ShowDialog returns.
            frmCommonUsePanel frmEmp = new frmCommonUsePanel();

            // Ties the panel to the grid text box that raised the lookup; the selected control is
            // later read back from m_objSelectedControl.
            frmEmp.m_mthSetParentForm(p_txtTarget, false);

            frmEmp.m_mthSetCommonUserType(-5);
            frmEmp.m_StrDeptID = string.Empty;
            // The logged-in employee's ID from the global session is passed to the panel.
            frmEmp.m_StrEmployeeID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            frmEmp.m_BlnIsMultiSignAndNoTag = false;
            frmEmp.FormClosed += new FormClosedEventHandler(frmcommonusepanel_FormClosed);
            frmEmp.TopMost = true;
            // ShowDialog(this) makes the form the panel's owner and blocks until the panel closes,
            // after which the FormClosed handler has already run.
            frmEmp.ShowDialog(this);
        }

        private void frmcommonusepanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Anything other than an OK result leaves the operation table unchanged.
            frmCommonUsePanel p_frm = sender as frmCommonUsePanel;
            if (p_frm.DialogResult == DialogResult.OK)
            {
                System.Windows.Forms.Control objControl = p_frm.m_objSelectedControl;

                // The selected control's Tag is expected to carry an employee value object; when
                // it is not one, objEmpBase is null and the ID columns are not written.
                clsEmrEmployeeBase_VO objEmpBase = objControl.Tag as clsEmrEmployeeBase_VO;

                // Only a row index at or past the table's row count builds a new row. That row gets the
                // control's text, while an existing row gets the rank-and-name text.
                if (dtgOperation.CurrentRowIndex >= m_dtbOperationDetail.Rows.Count)
                {
                    DataRow dr = this.m_dtbOperationDetail.NewRow();
                    DataGridCell dgc = dtgOperation.CurrentCell;
                    // Each name column has a matching ID column: 4 pairs with 12, 5 with 13, 6
                    // with 14 and 10 with 15; for example a pick in column 6 writes the text to
                    // column 6 and the ID to column 14.
                    if (dgc.ColumnNumber == 4)
                    {
                        dr[4] = objControl.Text;
                        if (objEmpBase != null)
                        {
                            dr[12] = objEmpBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 5)
                    {
                        dr[5] = objControl.Text;
                        if (objEmpBase != null)
                        {
                            dr[13] = objEmpBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 6)
                    {
                        dr[6] = objControl.Text;
                        if (objEmpBase != null)
                        {
                            dr[14] = objEmpBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 10)
                    {
                        dr[10] = objControl.Text;
                        if (objEmpBase != null)
                        {
                            dr[15] = objEmpBase.m_strEMPID_CHR;
                        }
                    }
                    // The row is added even when the current column is none of 4, 5, 6 or 10, in
                    // which case it carries no values.
                    this.m_dtbOperationDetail.Rows.Add(dr);
                }
                else
                {
                    // Ends the grid's pending cell edit first so the value still held in the edit
                    // box is pushed to the row before the table cells are written directly.
                    dtgOperation.BindingContext[dtgOperation.DataSource, dtgOperation.DataMember].EndCurrentEdit();

                    if (dtgOperation.CurrentCell.ColumnNumber == 5)
                    {
                        // For an existing row the column shows the employee's technical rank and
                        // name from the Tag, not the panel control's own text.
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][5]
                            = ((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName;
                        // An empty rank-and-name clears the matching ID column, so the row never
                        // keeps the ID of a previously chosen employee next to a blank name.
                        if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName))
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][13] = string.Empty;
                        }
                        else
                        {
                            if (objEmpBase != null)
                            {
                                m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][13] = objEmpBase.m_strEMPID_CHR;
                            }
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 4)
                    {
                        this.m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][4]
                            = ((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName;
                        if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName))
                        {
                            this.m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][12] = string.Empty;
                        }
                        else
                        {
                            if (objEmpBase != null)
                            {
                                this.m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][12] = objEmpBase.m_strEMPID_CHR;
                            }
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 6)
                    {
                        this.m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][6]
                            = ((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName;
                        if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName))
                        {
                            this.m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][14] = string.Empty;
                        }
                        else
                        {
                            if (objEmpBase != null)
                            {
                                this.m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][14] = objEmpBase.m_strEMPID_CHR;
                            }
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 10)
                    {
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][10]
                            = ((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName;
                        if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)objControl.Tag).m_strGetTechnicalRankAndName))
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][15] = string.Empty;
                        }
                        else
                        {
                            if (objEmpBase != null)
                            {
                                m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][15] = objEmpBase.m_strEMPID_CHR;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without a current patient session there is nothing to commit, so the button does
        /// nothing.
        /// </summary>
        private void m_cmdCommit_Click(object sender, EventArgs e)
        {
            //提示病案只能提交一次
            if (base.m_ObjCurrentEmrPatientSession == null)
            {
                return;
            }
            // Cancel stops before any save; only OK goes on to save and commit.
            DialogResult result = (MessageBox.Show("病案只能提交一次，是否继续？", "病案首页", MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // The flag is set before Save and cleared after the commit attempt, so it is true
            // during both the save and the domain commit call.
            this.m_blnIsCommit = true;
            this.Save();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Commits using the main record's register ID and open date; Convert.ToDateTime
                // throws on a malformed date, which the catch turns into an error box.
                this.m_objDomain.m_lngCommitToRecord(this.m_objCollection.m_objMain.m_strRegisterID, Convert.ToDateTime(m_objCollection.m_objMain.m_strOpenDate));
                // The button is disabled only after a successful commit, so a failed attempt
                // leaves it available.
                this.m_cmdCommit.Enabled = false;
            }
            catch (Exception ex)
            {
                string strScr = ex.Message;
                MessageBox.Show(strScr, "病案首页", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Reached after both success and a caught failure, resetting the flag so later plain
            // saves do not run as commits.
            this.m_blnIsCommit = false;
        }

        /// <summary>
        /// 获取费用信息
        /// </summary>
        private void m_mthLoadChargeInfo()
        {
            clsInHjalririaMainRecord_Content objSelfPay = null;
            clsInHjalririaMainCharge[] objCharge = null;
            
           // Both queries use the current session's register ID and patient ID, so this method
           // needs a patient session to be set before it is called.
           m_objDomain.m_lngGetALLCHRCATE(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, this.m_ObjCurrentEmrPatientSession.m_strPatientID, out objCharge);
           m_objDomain.m_lngGetSelfPay(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, this.m_ObjCurrentEmrPatientSession.m_strPatientID, out objSelfPay);

            // The running total starts at zero and is passed by ref to each m_mthSetMoneyValueToUI
            // call, which sets the per-type field for that charge.
            double dblTotalAmt = 0d;
           if (objCharge != null && objCharge.Length > 0)
            {
                //数据不为空时，需要给相应的费用字符串赋值
                //1.总金额
               for (int i = 0; i < objCharge.Length; i++)
               {
                   // Each charge is passed to the helper with its amount and type name, in the
                   // order the domain call returned them.
                   this.m_mthSetMoneyValueToUI(objCharge[i].m_dblMoney, objCharge[i].m_strTypeName, ref dblTotalAmt);
               }
               // The total box is written only when at least one charge came back; with none it
               // keeps whatever text it already had.
               this.txtTotalAmt.Text = dblTotalAmt.ToString();
           }

            //自付
            if (objSelfPay != null && !string.IsNullOrEmpty(objSelfPay.m_strSelfamt))
            {
                // Self-pay is copied as returned, without number formatting; a missing record or
                // empty amount clears the box instead.
                this.txtSelfPay.Text = objSelfPay.m_strSelfamt;
            }
            else
            {
                this.txtSelfPay.Text = "";
            }
        }
        #endregion"事件-End"
    }
}
