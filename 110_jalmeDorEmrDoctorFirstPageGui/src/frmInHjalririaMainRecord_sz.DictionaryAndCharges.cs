/*
 * Backs an inpatient main-record form. It copies edited patient details into a value object and
 * saves them. It opens ICD, operation, anaesthesia and staff pickers and writes the chosen code
 * and name back into text boxes or into the bound diagnosis and operation tables. It also loads
 * charge categories into the fee boxes. m_mthQueryDictData dispatches on the sender control,
 * m_mthLoadChargeInfo runs m_mthSetMoneyValueToUI once per category before combining the results,
 * and the operation-date check uses isFirstCellChange and intErrorRow to steer focus back to a row
 * whose date is out of range.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// <功能说明>
    ///  1.完成病人出入院主记录信息的加载
    ///  2.完成编辑功能事件,读取字典数据
    /// </功能说明>
    /// </summary>
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        #region 功能代码
        /// <summary>
        /// 保存病人信息
        /// </summary>
        private void m_mthSavePatientInfo()
        {
            // Without a current patient there is no patient ID to save under, so nothing is built
            // or sent.
            if (m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            // A fresh value object is filled only from what the form shows now, so any field left
            // blank on screen is sent as an empty string rather than keeping an older stored
            // value.
            clsEmrPatient_VO p_objValueObject = new clsEmrPatient_VO();
            p_objValueObject.m_strMARRIED_CHR           = this.m_CboMarried.Text;//婚否			
            // Only the date part is kept, so the stored text always ends in 00:00:00 whatever time
            // the picker holds.
            p_objValueObject.m_strBIRTH_DAT             = this.m_dtpBirthDate.Value.Date.ToString("yyyy-MM-dd HH:mm:ss");//出生日期
            p_objValueObject.m_strNATIONALITY_VCHR      = this.m_txtNationality.Text.Trim();//国籍
            p_objValueObject.m_strNATIVEPLACE_VCHR      = this.m_txtCountry.Text.Trim();//省市县
            p_objValueObject.m_strOCCUPATION_VCHR       = this.m_txtOccupation.Text.Trim();//职业
            p_objValueObject.m_strRACE_VCHR             = this.m_txtNation.Text.Trim();//民族
            p_objValueObject.m_strOFFICEPHONE_VCHR      = this.m_txtOfficePhone.Text.Trim();//单位电话
            p_objValueObject.m_strIDCARD_CHR            = this.m_txtIDCard.Text.Trim();//身份证号
            p_objValueObject.m_strEMPLOYER_VCHR         = this.m_txtCompanyName.Text.Trim();//工作单位和地址
            p_objValueObject.m_strOFFICEADDRESS_VCHR    = this.m_txtOfficeAddress.Text.Trim();//单位地址
            p_objValueObject.m_strOFFICEPC_VCHR         = this.m_txtOfficePC.Text.Trim();//单位邮编
            p_objValueObject.m_strRESIDENCEPLACE_VCHR   = this.m_txtHomeAddress.Text.Trim();//户口地址
            p_objValueObject.m_strHOMEPC_CHR            = this.m_txtHomePC.Text.Trim();//邮编
            p_objValueObject.m_strCONTACTPERSONLASTNAME_VCHR   = this.m_txtContactMan.Text.Trim(); //联系人
            p_objValueObject.m_strPATIENTRELATION_VCHR  = this.m_cboRelation.Text.Trim(); //联系人关系
            p_objValueObject.m_strCONTACTPERSONADDRESS_VCHR = this.m_txtContactManAddress.Text.Trim(); //联系人地址
            p_objValueObject.m_strCONTACTPERSONPC_CHR   = this.m_txtLinkManzipcode.Text.Trim(); //联系人邮编
            p_objValueObject.m_strCONTACTPERSONPHONE_VCHR = this.m_txtContactManPhone.Text.Trim();//联系人电话
            // The three combo texts are joined with no separator, so province "A", city "B" and
            // county "C" are stored as "ABC"; an empty combo simply adds nothing.
            p_objValueObject.m_strBIRTHPLACE_VCHR       = this.m_cboProvince.Text + this.m_cboCity.Text + this.m_cboCounty.Text;//籍贯
            p_objValueObject.m_strPatientSource = this.m_cboPatientSource.Text;//病人来源
            p_objValueObject.m_strHealthNum = this.txtHealthID.Text.Trim();


            p_objValueObject.m_strNowAddress = this.m_txtNowAddress.Text.Trim();
            p_objValueObject.m_strTelNow = this.m_txtTelNow.Text.Trim();
            p_objValueObject.m_strNowPC = this.m_txtNowPC.Text.Trim();

            // The save call sits inside the try, so any exception it raises, including one from a
            // missing session, is shown to the user as its message instead of leaving the form.
            try
            {
                // A return value below 1 is treated as failure; zero or a negative count both show
                // the failure message, while the form's fields are left unchanged either way.
                if (this.m_objDomain.m_lngSavePatientInfo(m_ObjCurrentEmrPatient.m_strPATIENTID_CHR, 
                                                      m_ObjCurrentEmrPatientSession.m_strRegisterId , p_objValueObject) < 1)
                    clsEmrPublicMethod.ShowInformationMessageBox("保存病人基本信息失败！");
            }
            catch (Exception e) 
            {
                // Only the exception message is shown; the stack and exception type are dropped.
                string strError = e.Message;
                clsEmrPublicMethod.ShowInformationMessageBox(strError);
            }
        }

        private void QueryControls_Enter(object sender, EventArgs e)
        {
            // The tip label and its timer are switched on together while a query-capable control
            // has focus, and QueryControls_Leave switches both off again.
            m_lblQueryTips.Visible = true;
            this.m_timShowTips.Enabled = true;
        }

        private void QueryControls_Leave(object sender, EventArgs e)
        {
            // Turning the timer off here stops it from acting on the label after focus has moved
            // away.
            this.m_lblQueryTips.Visible = false;
            this.m_timShowTips.Enabled = false;
        }

        /// <summary>
        /// 开启查询状态
        /// </summary>
        private void m_mthQueryDictData(Object sender)
        {
            // Both lists are replaced on every call, even when sender is null, so state from an
            // earlier query never carries into the next one.
            arrlText = new System.Collections.ArrayList();
            arrlDg = new System.Collections.ArrayList(); 
            
            if (sender == null)
            {
                return;
            }
            // Each branch pairs a name control with its code control; focus in either of the pair
            // opens the same picker and fills both. The last argument of m_mthAddICDToTextBox and
            // m_mthAddICDToDataGrid is passed to the query form as IntState: 3 for most diagnoses,
            // 1 for admission diagnosis and 2 for pathology, as the inline comments note.
            if (sender == this.txtMainDiagnosis || sender == this.txtICD_10OfMain)
            {
                this.m_mthAddICDToTextBox(this.txtMainDiagnosis, this.txtICD_10OfMain, 3);
            }
            else if (sender == this.m_txtICDofSubsidiaryDiagnosis ||
                    sender == this.m_txtSubsidiaryDiagnosis)
            {
                this.m_mthAddICDToTextBox(this.m_txtSubsidiaryDiagnosis, this.m_txtICDofSubsidiaryDiagnosis, 3);
            }
            else if (sender == this.m_dgtbOtherDia.TextBox || sender == this.m_dgtbOtherDiaICD.TextBox)
            {
                // Grid cells use the DataGridTextBox editors of their columns, so the sender is
                // compared with each column's TextBox rather than with the grid.
                m_mthAddICDToDataGrid(this.dgDiagnosis3, 3);
            }
            else if (sender == this.txtDiagnosis || sender == this.txtDiagnosisICD10)
            {
                this.m_mthAddICDToTextBox(this.txtDiagnosis, this.txtDiagnosisICD10, 3);
            }
            else if (sender == this.m_dtcOperationID.TextBox || sender == this.m_dtcOperationName.TextBox)
            {
                m_mthAddOperationToDataGrid(this.dtgOperation);
              
            }
            else if (sender == this.m_dtcOperator.TextBox ||
                     sender == this.m_dtcAssistant1.TextBox ||
                     sender == this.m_dtcAssistant2.TextBox ||
                     sender == this.m_dtcAnaesthetist.TextBox)
            {
                // The grid name and the current row index are stored before the staff panel opens,
                // so the row being edited is recorded at the moment the query started.
                arrlDg.Add("dtgOperation");
                arrlDg.Add(this.dtgOperation.CurrentRowIndex);
                // The cast holds because the four operation staff column editors are
                // DataGridTextBox instances, which derive from TextBox.
                m_mthShowEmp((TextBox)sender);
            }

            else if (sender == this.m_dtcAnaesthesiaMode.TextBox)
            {
                // Anaesthesia mode has only this one column editor in the check, unlike the
                // diagnosis branches that accept either of a name and code pair.
                m_mthAddAnaToDataGrid(this.dtgOperation);
            }
            else if (sender == this.m_txtICDofScacheSource ||
                     sender == this.txtScacheSource)
            {
                this.m_mthAddICDToTextBox(this.txtScacheSource, this.m_txtICDofScacheSource, 1);//入院诊断  1
            }
            else if (sender == this.m_txtICDofPathologicalDiagn ||
                     sender == this.txtPathologyDiagnosis)
            {
                this.m_mthAddICDToTextBox(this.txtPathologyDiagnosis, this.m_txtICDofPathologicalDiagn, 2);//病理诊断  2
            }
            else if (sender == this.txtCpICD10 ||   sender == this.txtCpName)
            {
                this.m_mthAddICDToTextBox(this.txtCpName, this.txtCpICD10, 3);
            }
            else if (sender == this.txtZDNR)
            {
                // txtZDNR uses the same grid path as the other-diagnosis columns, so a pick from
                // it lands in dgDiagnosis3 rather than in the text box.
                m_mthAddICDToDataGrid(this.dgDiagnosis3, 3);                   
            }
        }

        /// <summary>
        /// 添加麻醉方式到DataGrid
        /// </summary>
        private void m_mthAddAnaToDataGrid(DataGrid p_dgAna)
        {
            // A null grid or a grid not bound to a DataTable makes the method return before the
            // picker is shown.
            if (p_dgAna == null)
            {
                return;
            }
            DataTable p_dtbICD = p_dgAna.DataSource as DataTable;
            if (p_dtbICD == null)
            {
                return;
            }
            clsShowAnaesthesiaQueryForm objForm = new clsShowAnaesthesiaQueryForm();//新的麻醉查询控件
            string strCode = string.Empty;
            string strName = string.Empty;
            // Nothing changes when the picker returns false, so cancelling leaves the current row
            // as it was.
            if (objForm.ShowAndReturnCodeAndName(out strCode, out strName))
            {
                // CurrentRowIndex equal to Rows.Count means the cursor is on the grid's blank
                // new-row line: with 2 rows and index 2 a new row is appended, while index 1
                // overwrites row 1.
                if (p_dgAna.CurrentRowIndex < p_dtbICD.Rows.Count)
                {
                    // Column 8 takes the anaesthesia code and column 10 its name in the operation
                    // table; other columns of an existing row are untouched.
                    p_dtbICD.Rows[p_dgAna.CurrentRowIndex][8] = strCode;//麻醉代码列
                    p_dtbICD.Rows[p_dgAna.CurrentRowIndex][10] = strName;//麻醉方式列
                }
                else
                {
                    // A new row gets only these two columns; the other operation fields stay null
                    // until edited.
                    DataRow p_objNewRow = p_dtbICD.NewRow();
                    p_objNewRow[8] = strCode;
                    p_objNewRow[10] = strName;
                    p_dtbICD.Rows.Add(p_objNewRow);
                }
            }
            objForm = null;
        }

        /// <summary>
        /// 添加手术选择到DataGrid
        /// </summary>
        private void m_mthAddOperationToDataGrid(DataGrid p_dgICD)
        {
            if (p_dgICD == null)
            {
                return;
            }
            DataTable p_dtbICD = p_dgICD.DataSource as DataTable;
            if (p_dtbICD == null)
            {
                return;
            }
            clsShowOperationQureyForm objForm = new clsShowOperationQureyForm();
            string strCode = string.Empty;
            string strName = string.Empty;
            // This picker returns its values through ref rather than out, so strCode and strName
            // must be initialised first, which the two lines above do.
            if (objForm.ShowAndReturnCodeAndName(ref strCode, ref strName))
            {
                if (p_dgICD.CurrentRowIndex < p_dtbICD.Rows.Count)
                {
                    // In the operation table the code goes to column 3 and the name to column 0,
                    // the reverse of the ICD grid layout.
                    p_dtbICD.Rows[p_dgICD.CurrentRowIndex][3] = strCode;
                    p_dtbICD.Rows[p_dgICD.CurrentRowIndex][0] = strName;
                }
                else
                {
                    DataRow p_objNewRow = p_dtbICD.NewRow();
                    p_objNewRow[3] = strCode;
                    p_objNewRow[0] = strName;
                    p_dtbICD.Rows.Add(p_objNewRow);
                }
            }
            objForm = null;
        }

        /// <summary>
        /// 将ICD主诊断,ICD补充诊断,ICD其他诊断添加到DataGrid
        /// </summary>
        private void m_mthAddICDToDataGrid(DataGrid p_dgICD , int p_intType)
        {
            if (p_dgICD == null)
            {
                return;
            }
            // The grid must be bound directly to a DataTable; a DataSet or DataView source yields
            // null here and the method returns without opening the picker.
            DataTable p_dtbICD = p_dgICD.DataSource as DataTable;
            if (p_dtbICD == null)
            {
                return;
            }
            clsShowICD10QueryForm objForm = new clsShowICD10QueryForm();
            string strCode = string.Empty;
            string strName = string.Empty;
            // IntState must be set before ShowAndReturnCodeAndName, because the form is shown
            // inside that call.
            objForm.IntState = p_intType;
            if (objForm.ShowAndReturnCodeAndName(out strCode, out strName))
            {
                if (p_dgICD.CurrentRowIndex < p_dtbICD.Rows.Count)
                {
                    // ICD grids keep the code in column 0 and the name in column 1, whether the
                    // row is overwritten or appended below.
                    p_dtbICD.Rows[p_dgICD.CurrentRowIndex][0] = strCode;
                    p_dtbICD.Rows[p_dgICD.CurrentRowIndex][1] = strName;
                }
                else
                {
                    DataRow p_objNewRow = p_dtbICD.NewRow();
                    p_objNewRow[0] = strCode;
                    p_objNewRow[1] = strName;
                    p_dtbICD.Rows.Add(p_objNewRow);
                }
            }
            objForm = null;
        }

        /// <summary>
        /// Same as the overload above, except that the query form is opened with p_strName as its
        /// starting search text.
        /// </summary>
        private void m_mthAddICDToDataGrid(DataGrid p_dgICD, string p_strName, int p_intType)
        {
            if (p_dgICD == null)
            {
                return;
            }
            string strName = p_strName;
            DataTable p_dtbICD = p_dgICD.DataSource as DataTable;
            if (p_dtbICD == null)
            {
                return;
            }
            // The constructor argument seeds the query form's search with the given name.
            clsShowICD10QueryForm objForm = new clsShowICD10QueryForm(strName);
            string strCode = string.Empty;
            string dstrName = string.Empty;

            objForm.IntState = p_intType;
            if (objForm.ShowAndReturnCodeAndName(out strCode, out dstrName))
            {
                if (p_dgICD.CurrentRowIndex < p_dtbICD.Rows.Count)
                {
                    p_dtbICD.Rows[p_dgICD.CurrentRowIndex][0] = strCode;
                    // The chosen name goes into column 1; the passed-in search text is not written
                    // back.
                    p_dtbICD.Rows[p_dgICD.CurrentRowIndex][1] = dstrName;
                }
                else
                {
                    DataRow p_objNewRow = p_dtbICD.NewRow();
                    p_objNewRow[0] = strCode;
                    p_objNewRow[1] = dstrName;
                    p_dtbICD.Rows.Add(p_objNewRow);
                }
            }
            objForm = null;
        }

        /// <summary>
        /// 将ICD主诊断,ICD补充诊断,ICD其他诊断添加到TextBoxt
        /// </summary>
        private void m_mthAddICDToTextBox(TextBoxBase p_txtName , TextBoxBase p_txtCode , int p_intType)
        {
            //根据控件的文本长度判断是选择还是查询
            string strName = (p_txtName.Text == "") ? p_txtCode.Text : p_txtName.Text;
            clsShowICD10QueryForm objForm = new clsShowICD10QueryForm(strName);
            string strCode = string.Empty;
            string dstrName = string.Empty;
            objForm.IntState = p_intType;
            // On cancel both boxes keep what the user typed.
            if (objForm.ShowAndReturnCodeAndName(out strCode, out dstrName))
            {
                // The first returned value is written into the first text box argument and the
                // second into the second, in that order.
                p_txtName.Text = strCode;
                p_txtCode.Text = dstrName;
            }
            objForm = null;
        }

        /// <summary>
        /// 手术时间输入变化时，在新行中添加手术时间
        /// </summary>
        private void OperationDate_TextChanged(object sender, EventArgs e)
        {
            // Any text that does not parse as a date throws inside the try and is ignored, so
            // typing a partial date such as "20" adds nothing until the text becomes a full date.
            try
            {
                string currText = ((DataGridTextBox)sender).Text;
                DateTime tmpTime = DateTime.Parse(currText);
                int iSelectedRow = this.dtgOperation.CurrentCell.ColumnNumber;
                int iRow = dtgOperation.CurrentCell.RowNumber;
                // A row is added only when the edit is on the new-row line; editing the time of an
                // existing row changes nothing here, since the grid binding already carries that
                // edit.
                if (iRow >= this.m_dtbOperationDetail.Rows.Count)
                {
                    //首行操作：只有操作时间
                    object[] o = { null, currText, null, null, null, null, null, null, null, null, null, null, null,null};
                    // The array holds 14 values with the time text in position 1, the
                    // operation-time column that dtgOperationCurrentCellChanged later checks.
                    this.m_dtbOperationDetail.Rows.Add(o);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        private void m_mthShowEmp(TextBox p_txtTarget)
        {
            // The staff panel is modal; its selection is written back in
            // frmcommonusepanel_FormClosed, which runs before ShowDialog returns.
            frmCommonUsePanel frmcommonusepanel = new frmCommonUsePanel();
            frmcommonusepanel.m_mthSetParentForm(p_txtTarget,false);
            // The value -5 selects the staff list named in the inline comment; the empty
            // department ID leaves the list unfiltered by department.
            frmcommonusepanel.m_mthSetCommonUserType(- 5);//手术人员
            frmcommonusepanel.m_StrDeptID = string.Empty;
            frmcommonusepanel.m_StrEmployeeID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            frmcommonusepanel.m_BlnIsMultiSignAndNoTag = false;
            // The handler is attached to a new panel on every call, so each panel has exactly one
            // handler.
            frmcommonusepanel.FormClosed += new FormClosedEventHandler(frmcommonusepanel_FormClosed);
            frmcommonusepanel.TopMost = true;
            frmcommonusepanel.ShowDialog(this);
        }

        private void frmcommonusepanel_FormClosed(object sender,FormClosedEventArgs e)
        {
            frmCommonUsePanel frmcommonusepanel = sender as frmCommonUsePanel;
            // Only an OK close writes anything; cancelling leaves the grid and table as they were.
            if (frmcommonusepanel.DialogResult == DialogResult.OK)
            {
                System.Windows.Forms.Control controlTemp = frmcommonusepanel.m_objSelectedControl;
                // The selected control's Tag holds the employee object; if it is not a
                // clsEmrEmployeeBase_VO the ID columns are left unset in the new-row branch.
                clsEmrEmployeeBase_VO p_objEmployeeBase = controlTemp.Tag as clsEmrEmployeeBase_VO;
                // On the new-row line a whole row is built and appended; otherwise the existing
                // row at CurrentRowIndex is updated in place.
                if (dtgOperation.CurrentRowIndex >= m_dtbOperationDetail.Rows.Count)
                {
                    DataRow drTemp = m_dtbOperationDetail.NewRow();
                    // Display columns 4, 5, 6 and 9 pair with ID columns 11, 12, 13 and 14. For a
                    // column outside these four the new row is still appended, with no staff
                    // values set.
                    if (dtgOperation.CurrentCell.ColumnNumber == 4) //手术者
                    {
                        // The new-row branch writes the control's own text, while the existing-row
                        // branch below writes the employee's rank-and-name text from Tag.
                        drTemp[4] = controlTemp.Text;
                        if (p_objEmployeeBase != null)
                        {
                            drTemp[11] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 5)//助手1
                    {
                        drTemp[5] = controlTemp.Text;
                        if (p_objEmployeeBase != null)
                        {
                            drTemp[12] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 6)//助手2
                    {
                        drTemp[6] = controlTemp.Text;
                        if (p_objEmployeeBase != null)
                        {
                            drTemp[13] = p_objEmployeeBase.m_strEMPID_CHR;
                        }

                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 9)//麻醉师
                    {
                        drTemp[9] = controlTemp.Text;
                        if (p_objEmployeeBase != null)
                        {
                            drTemp[14] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                    // Adding the row here makes it part of m_dtbOperationDetail immediately, so
                    // the grid shows it as a real row and leaves the new-row line.
                    this.m_dtbOperationDetail.Rows.Add(drTemp);
                }
                else
                {
                    // Pending cell edits are committed to the table first, so the values written
                    // below are not overwritten when that edit ends.
                    dtgOperation.BindingContext[dtgOperation.DataSource, dtgOperation.DataMember].EndCurrentEdit();
                    if (dtgOperation.CurrentCell.ColumnNumber == 5)
                    {
                        // When the rank-and-name text is empty, the matching ID column is cleared,
                        // so a name column blanked this way never keeps an old employee ID.
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][5] = ((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName;
                        if (String.IsNullOrEmpty(((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName))
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][12] = string.Empty;
                        }
                        else if(p_objEmployeeBase != null)
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][12] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 4)
                    {
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][4] = ((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName;
                        if (String.IsNullOrEmpty(((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName))
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][11] = string.Empty;
                        }
                        else if (p_objEmployeeBase != null)
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][11] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 6)
                    {
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][6] = ((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName;
                        if (String.IsNullOrEmpty(((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName))
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][13] = string.Empty;
                        }
                        else if (p_objEmployeeBase != null)
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][13] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                    else if (dtgOperation.CurrentCell.ColumnNumber == 9)
                    {
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][9] = ((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName;
                        if (String.IsNullOrEmpty(((clsEmrEmployeeBase_VO)controlTemp.Tag).m_strGetTechnicalRankAndName))
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][14] = string.Empty;
                        }
                        else if (p_objEmployeeBase != null)
                        {
                            m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][14] = p_objEmployeeBase.m_strEMPID_CHR;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 提交病历
        /// </summary>
        private void m_cmdCommit_Click(object sender, EventArgs e)
        {
            // With no session there is no register ID to commit under, so the click does nothing.
            if (this.m_ObjCurrentEmrPatientSession == null)
            {
                return;
            }
            // The flag is raised before Save runs and lowered only after the commit attempt, so it
            // covers both steps and is reset whether the commit succeeds or throws.
            m_blnIsCommit = true;
            this.Save();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The open date is kept as text and converted here; a value that will not convert
                // throws and is reported by the catch below.
                this.m_objDomain.m_lngCommitToRecord(this.m_objCollection.m_objMain.m_strRegisterID,
                                                 Convert.ToDateTime(this.m_objCollection.m_objMain.m_strOpenDate));
                // The commit button is disabled only after the commit call returns; on an
                // exception it stays enabled so the user can retry.
                this.m_cmdCommit.Enabled = false;
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                MessageBox.Show(strMsg, "病案首页", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is restored in finally so an error message never leaves the wait
                // cursor showing.
                this.Cursor = Cursors.Default;
            }
            m_blnIsCommit = false;
        }

        /// <summary>
        /// 费用信息
        /// </summary>
        private void m_mthLoadChargeInfo()
        {
            clsInHjalririaMainRecord_Content clsSelfMoney = null;
            clsInHjalririaMainCharge[] clsChargeValue = null;
            // These three fields collect categories that have no box of their own; they are zeroed
            // first so a category missing for this patient does not keep the last patient's
            // amount.
            dblNonSurgTreatPay = 0;
            dblSutrrgeonTreatPay = 0;
            dblMedicinePay = 0;
            // Both calls fill their out values; their return codes are not checked, so a failed
            // query shows up only as null data below.
            m_objDomain.m_lngGetALLCHRCATE(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_ObjCurrentEmrPatientSession.m_strPatientID, out clsChargeValue);
            m_objDomain.m_lngGetSelfPay(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_ObjCurrentEmrPatientSession.m_strPatientID, out clsSelfMoney);
            //费用统计金额计算
            double dblSum = 0;
            // With no categories, the total and the three combined boxes are not written at all
            // and keep their current text.
            if (clsChargeValue != null && clsChargeValue.Length > 0)
            {
                for (int i = 0; i < clsChargeValue.Length; i++)
                {
                    m_mthSetMoneyValueToUI(clsChargeValue[i].m_dblMoney, clsChargeValue[i].m_strTypeName, ref dblSum);
                }
                // The total counts only categories that m_mthSetMoneyValueToUI recognises; a name
                // that hits the default case is left out of dblSum.
                this.txtTotalAmt.Text = Convert.ToString(dblSum);
                // These sums read boxes filled during the loop, so they must come after it.
                // Example: non-surgical items 120 and physical therapy box "30" give "150"; an
                // empty box counts as 0.
                txtNonSurgTreatPay.Text = (Convert.ToDecimal(dblNonSurgTreatPay) + Convert.ToDecimal(this.txtPhysicalTherapyPay.Text == "" ? "0" : this.txtPhysicalTherapyPay.Text)).ToString();
                // The surgery total adds the other-surgery amount to the anaesthesia and surgery
                // fee boxes: 50 + "20" + "300" shows "370".
                txtSurgeonTreatPay.Text = (Convert.ToDecimal(dblSutrrgeonTreatPay) + Convert.ToDecimal(this.txtAnesthesia.Text == "" ? "0" : this.txtAnesthesia.Text) + Convert.ToDecimal(this.txtSurgeonPay.Text == "" ? "0" : this.txtSurgeonPay.Text)).ToString();
                // The medicine total adds the non-antimicrobial amount to the antimicrobial box,
                // so the antimicrobial fee appears both in its own box and inside this sum.
                txtMedicinePay.Text = (Convert.ToDecimal(dblMedicinePay) + Convert.ToDecimal(this.txtAntimicrobialDrugPay.Text == "" ? "0" : this.txtAntimicrobialDrugPay.Text)).ToString();
            }
            //自付金额
            if (clsSelfMoney != null&& !string.IsNullOrEmpty(clsSelfMoney.m_strSelfamt))
            {
                // The self-pay amount is shown as returned; a null result or an empty amount
                // clears the box instead of keeping an earlier patient's value.
                this.txtSelfPay.Text = clsSelfMoney.m_strSelfamt;
            }
            else
            {
                this.txtSelfPay.Text = "";
            }
        }

        /// <summary>
        /// 设置数据到控件
        /// </summary>
        /// <param name="p_dblMoney">总金额</param>
        /// <param name="p_strChargeName">项目名称</param>
        private void m_mthSetMoneyValueToUI(double p_dblMoney, string p_strChargeName, ref double p_dblSum)
        {
            // A null or empty name is skipped without touching any box or the running sum.
            if (String.IsNullOrEmpty(p_strChargeName))
            {
                return;
            }
            // Names are trimmed and then matched exactly, so spacing around a name still matches
            // but any other wording falls to default and adds nothing.
            switch (p_strChargeName.Trim().ToString())
            {
                case "一般医疗服务费":
                    this.txtNormalServPay.Text = Convert.ToString(p_dblMoney);
                    // Each recognised category adds its amount to the caller's sum through the ref
                    // argument; if one name appears twice, the box shows the later amount while
                    // the sum counts both.
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "一般治疗操作费":
                    this.txtNormalOprationPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "护理费":
                    this.txtNurseAmt.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "其他费用":
                    this.txtOtherAmt1.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "病理诊断费":
                    this.txtPathologicalDiagPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "实验室诊断费":
                    this.txtLabDiagPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "影像学诊断费":
                    this.txtImageDiagPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "临床诊断项目费":
                    this.txtLinchuangzhenduan.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "临床物理治疗费":
                    this.txtPhysicalTherapyPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "非手术治疗项目":
                    // This category and the two similar ones below fill a field rather than a box;
                    // m_mthLoadChargeInfo adds them to related boxes once the loop ends.
                    dblNonSurgTreatPay = p_dblMoney;
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "麻醉费":
                    this.txtAnesthesia.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "手术费":
                    this.txtSurgeonPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "其他手术治疗费":
                    dblSutrrgeonTreatPay = p_dblMoney;
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "康复费":
                    this.txtRecoveredPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "中医治疗费":
                    this.txtChineseMediPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "抗菌药物费用":
                    this.txtAntimicrobialDrugPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "非抗菌药物费用":
                    dblMedicinePay = p_dblMoney;
                    p_dblSum = p_dblSum + p_dblMoney; 
                    break;
                case "中成药费":
                    this.txtProprietaryChiMediPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "中草药费":
                    this.txtZhongcaoyaoAmt.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "血费":
                    this.txtBloodPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "白蛋白类制品费":
                    this.txtAlbuminsProductPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "球蛋白类制品费":
                    this.txtGlobulinPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "凝血因子类制品费":
                    this.txtClottingPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "细胞因子类制品费":
                    this.txtCytokinesPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "检查用一次性医用材料费":
                    this.txtCheckDisposableMaterialPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "治疗用一次性医用材料费":
                    this.txtCheatDisposableMaterialPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "手术用一次性医用材料费":
                    this.txtSurgeonDisposableMaterialPay.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                case "其他费":
                    this.txtOtherAmt2.Text = Convert.ToString(p_dblMoney);
                    p_dblSum = p_dblSum + p_dblMoney;
                    break;
                default:
                    break;
            }
            return;
        }
        #endregion
        #region override
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, Int32 p_intIndex)
        {
            // Pending changes for the previous session are handled before any state is reset, so
            // they are not lost when the controls are cleared.
            m_mthRecordChangedToSave();
            m_cmdCommit.Enabled = false;
            this.m_bolIfHasSave = false;
            // The open date and the focused rich-text references are dropped so nothing from the
            // previous record leaks into the new one.
            m_strOpenDate = null;
            m_txtFocusedRichTextBox = null;
            m_RtbCurrentTextBox = null;
            //清除前面的数据
            m_mthCleanUpPatientInHjalririaMainRecrodInfo();
            m_mthCleanUpPatientDetailInfo();

            // The form starts with no edit rights; rights are granted below only once the record
            // has loaded and its creator is known.
            this.m_mthSetModifyControl(string.Empty, true);//先设置为病历没有权限

            // A null session leaves the form fully read-only and marked as such, then returns
            // before any patient data is loaded.
            if (p_objSelectedSession == null)
            {
                this.m_mthSetControlReadOnly(this, true);
                frmHRPBaseForm.m_mthChangeFormText(this,clsEmrPublicMethod.enmFormEditStatus.ReadOnly);
                this.m_mthAddFormStatusForClosingSave();

                return;
            }

            m_cmdCommit.Enabled = true;
            //加载病人基本资料
            m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
            //加载病人当前住院科室
            m_mthSetPatientCurrentInHjalririaDeptInfo();
            // Controls stay read-only while patient data loads; m_mthIsReadOnly runs next, before
            // the archive-permission check.
            this.m_mthSetControlReadOnly(this, true);
            this.m_mthIsReadOnly();

            // When the record may not be shown, the method returns with every control still
            // read-only and no detail loaded.
            if (!this.m_blnCanShowRecordContent())
            {
                clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                return;
            }
        
            m_mthDiaplayDetail();

            // Controls are unlocked only after the detail has been displayed.
            this.m_mthSetControlReadOnly(this, false);
         
            if (this.m_objCollection != null && this.m_objCollection.m_objMain != null)
            {
                // Edit rights are applied from the record's creator ID only when a main record
                // exists; otherwise the empty-ID setting from above remains.
                this.m_mthSetModifyControl(this.m_objCollection.m_objMain.m_strCreateUserID, false);
            }
            // Choosing the "no" option fills the dependent box with "-" and locks it; choosing the
            // other option only unlocks it and keeps its text.
            if (this.m_rdbNo.Checked)
            {
                this.txtSensitive.Text = "-";
                txtSensitive.m_BlnReadOnly = true;
            }
            else
            {
                txtSensitive.m_BlnReadOnly = false;
            }
            // The readmission box follows the same rule: "-" and locked for the "no" option,
            // unlocked otherwise.
            if (this.m_rdbIn31No.Checked)
            {
                this.txtInAgain.Text = "-";
                txtInAgain.m_BlnReadOnly = true;

            }
            else
            {
                txtInAgain.m_BlnReadOnly = false;

            }
        }
        #endregion

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                dtgOperation.Enabled = true;
            }
            else
            {
                // Unchecking clears every operation row from the bound table, not just the grid
                // view, so the rows are gone from what is saved next.
                m_dtbOperationDetail.Clear();
                dtgOperation.Enabled = false;
            }
        }
        
        /// <summary>
        /// 简单的检查就是手术时间
        /// </summary>
        /// <returns></returns>
        private bool dtgOperationCurrentCellChanged()
        {
            // Checking happens only when the guard is zero and the third tab (index 2) is
            // selected; in any other case the else branch sends focus back to the last recorded
            // error row.
            if (isFirstCellChange == 0 && tabControl2.SelectedIndex == 2)
            {
                int iRowIndex = this.dtgOperation.CurrentRowIndex;
                int iRowCount = m_dtbOperationDetail.Rows.Count;
                for (int i = 0; i < iRowCount; i++)
                {
                    DataRow dr = m_dtbOperationDetail.Rows[i];
                    object[] o = dr.ItemArray;
                    string str = o[1].ToString();
                    DateTime dttTime;
                    // Rows with an empty operation time are skipped, so a row with staff but no
                    // time passes the check.
                    if (o[1].ToString() != "")//手术时间不为空，需要判断。
                    {
                        // Text that does not parse leaves dttTime at DateTime.MinValue. That row
                        // is skipped without raising a date-range error.
                        DateTime.TryParse(o[1].ToString(), out dttTime);
                        if (dttTime == DateTime.MinValue)
                        {
                            o[1] = "";
                            continue;
                        }
                        //入院日期
                        DateTime dt = Convert.ToDateTime(o[1].ToString());
                        // Dates are compared as yyyyMMdd integers, so the time of day is ignored
                        // and an operation on the admission or discharge day itself passes.
                        int valriLorDate = Convert.ToInt32(dt.ToString("yyyyMMdd"));
                        int iInDate = Convert.ToInt32(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
                        //出院日期
                        int iOutDate;
                        // With no discharge date on the form, today is used as the upper bound. An
                        // operation dated after today is rejected even while the patient is still
                        // in hjalriria.
                        if (m_lblOutHjalririaDate.Text != "")
                        {
                            // A discharge date on the form is used as the upper bound; this
                            // conversion throws if the label holds text that is not a date.
                            DateTime ddd = Convert.ToDateTime(m_lblOutHjalririaDate.Text);
                            iOutDate = Convert.ToInt32(ddd.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            iOutDate = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
                        }
                        // A date outside the range stops the scan at that row; later rows are not
                        // checked until the next call.
                        if (valriLorDate < iInDate || valriLorDate > iOutDate)
                        {
                            // The guard is non-zero while the message box is up and the current
                            // cell is moved, so any call made in that window takes the else branch
                            // rather than scanning again.
                            isFirstCellChange++;
                            clsEmrPublicMethod.ShowInformationMessageBox("手术操作时间应介于入院日期和出院日期之间！");
                            this.tabControl2.SelectedIndex = 2;
                            dtgOperation.Focus();
                            dtgOperation.CurrentCell = new DataGridCell(i, 1);
                            // The bad row index is kept so the else branch can later return focus
                            // to it, and the guard is reset once focus has been placed.
                            intErrorRow = i;
                            isFirstCellChange = 0;
                            m_blnIsDateRight = false;
                            return false;
                        }
                    }
                }
            }
            else
            {
                // This branch always returns false and moves focus to column 1 of intErrorRow,
                // which keeps the last value recorded, or its default if no error has been
                // recorded yet.
                this.tabControl2.SelectedIndex = 2;
                dtgOperation.Focus();
                dtgOperation.CurrentCell = new DataGridCell(intErrorRow, 1);
                isFirstCellChange = 0;
                return false;
            }
            // m_blnIsDateRight is set to true only after every row with a parseable time has
            // passed the range check.
            m_blnIsDateRight = true;
            return true;
        }
    }
}
