/*
 * A WinForms control for maintaining records of forms: a sortable list on the left, an edit panel
 * on the right and a button bar below, with all loading, saving, deleting and form opening done
 * through clsEmrModuleSettingController. Selecting a row copies its clsEmrFormInfo_VO from the
 * item's Tag into the fields and keeps it in pnlFormInfo.Tag. m_intStatus is shared by every
 * handler: -1 after clearing, 0 when a loaded record is being edited, 1 when the next save adds a
 * new record. The same fields can be exported as a labelled text and parsed back by
 * m_mthAddByConfigString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject.SystemModule;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 模块配置界面主体
    /// </summary>
    public partial class ctlEmrModuleFormSetting : UserControl, IWorkItem
    {
        /// <summary>
        /// The row last chosen in the list; a successful edit-save rewrites this row's Tag and name
        /// column.
        /// </summary>
        private ListViewItem m_lviSelectItem;
        private clsEmrModuleSettingController m_objController;

        public ctlEmrModuleFormSetting()
        {
            InitializeComponent();
            // The controller must exist before any handler runs, since refresh, save, delete and
            // run all call it.
            m_objController = new clsEmrModuleSettingController();
            new clsSortTool().m_mthSetListViewSortable(this.m_lsvForm);
        }

        /// <summary>
        /// 选择表单
        /// </summary>
        private void m_lsvForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With MultiSelect off there is at most one selected item; the event also fires on
            // deselection, when the count is 0 and the panel keeps its old values.
            if (m_lsvForm.SelectedItems.Count > 0)
            {
                m_lviSelectItem = m_lsvForm.SelectedItems[0];
                clsEmrFormInfo_VO l_objFormInfo = m_lviSelectItem.Tag as clsEmrFormInfo_VO;
                if (l_objFormInfo != null)
                {
                    // Clearing first matters for printing: it checks "全部", which unchecks the role
                    // option and drops any role string left in m_cmdPrintRole.Tag by the previous
                    // row.
                    m_mthClearValues();
                    pnlFormInfo.Tag = l_objFormInfo;
                    m_txtModuleName.Text = l_objFormInfo.m_StrFormDesc;
                    m_txtNameSpace.Text = l_objFormInfo.m_StrFormnameSpace;
                    m_txtClassName.Text = l_objFormInfo.m_StrFormClassName;
                    m_txtDllName.Text = l_objFormInfo.m_StrDLLName;
                    m_txtOprName.Text = l_objFormInfo.m_StrOpraMethodName;
                    m_txtOprClassName.Text = l_objFormInfo.m_StrOpraClassName;

                    if (l_objFormInfo.m_IntIsSubForm == 1)
                        m_rdoIsSubForm.Checked = true;
                    else
                        m_rdoNotSubForm.Checked = true;

                    // The flag is inverted: 0 means a signature is required, anything else means
                    // none; save writes "0" or "1" to match.
                    if (l_objFormInfo.m_IntSignFlag == 0) 
                        m_rdbIsESign.Checked = true;
                    else
                        m_rdbNoESign.Checked = true;
                    if (l_objFormInfo.m_IntIsDeactive == 1)
                        m_rdbDeactiveYes.Checked = true;
                    else
                        m_rdbDeactiveNo.Checked = true;
                    // Form-type codes are 1 general, 2 specialty, 3 list, 4 multi-record, 5
                    // custom, 6 nursing; any other value shows the non-record option, which save
                    // stores as 0.
                    if (l_objFormInfo.m_IntFormState == 1)
                        m_rdbNomorlForm.Checked = true;

                    else if (l_objFormInfo.m_IntFormState == 2)
                        m_rdbSpCaseForm.Checked = true;

                    else if (l_objFormInfo.m_IntFormState == 3)
                        m_rdbListForm.Checked = true;
                    else if (l_objFormInfo.m_IntFormState == 4)
                        m_rdbMultiRecordForm.Checked = true;
                    else if (l_objFormInfo.m_IntFormState == 5)
                        m_rdbCustomForm.Checked = true;
                    else if (l_objFormInfo.m_IntFormState == 6)
                        m_rdbRecordForm.Checked = true;
                    else
                        m_rdbNotForm.Checked = true;

                    //打印权限
                    if (l_objFormInfo.m_IntPrintState == 1) m_rdbPrintAll.Checked = true;
                    else if (l_objFormInfo.m_IntPrintState == 0) m_rdbPrintNo.Checked = true;
                    else
                    {
                        // Checking the role option first and setting Tag after it keeps the roles:
                        // for example, a stored state of 2 selects the role option and enables the
                        // "..." button, then the role string is attached.
                        m_rdbPrintRole.Checked = true;
                        m_cmdPrintRole.Tag = l_objFormInfo.m_StrPrintRoles;
                    }

                    m_lblParentName.Text = l_objFormInfo.m_StrModuleName;
                    // Marks the panel as holding an existing record, so the next save modifies it
                    // instead of adding.
                    m_intStatus = 0;
                }
                l_objFormInfo = null;
            }
        }

        private void m_cmdAddSub_Click(object sender, EventArgs e)
        {
            // Clearing sets m_intStatus to -1, so it must run before the status is set to add
            // mode.
            m_mthClearValues();
            
            m_intStatus = 1;
        }
        /// <summary>
        /// 清理表单信息
        /// </summary>
        private void m_mthClearValues()
        {
            // Dropping the Tag means a later edit-save finds no record and reports that none is
            // selected.
            pnlFormInfo.Tag = null;
            m_txtModuleName.Text = string.Empty;
            m_txtNameSpace.Text = string.Empty;
            m_txtClassName.Text = string.Empty;
            m_txtDllName.Text = string.Empty;
            m_txtOprName.Text = string.Empty;
            m_txtOprClassName.Text = string.Empty;
            m_rdoIsSubForm.Checked = true;
            m_rdbNoESign.Checked = true;
            m_lblParentName.Text = string.Empty;
            // The form-type and deactivation options are not reset here; they keep whatever was
            // last shown.
            m_intStatus = -1;
            m_rdbPrintAll.Checked = true;
           
        }
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_lsvForm.SelectedItems.Count > 0)
            {
                ListViewItem l_lviTemp = m_lsvForm.SelectedItems[0];
                // SubItems[1] is the name column; column 0 holds the hidden id.
                if (MessageBox.Show("确实要删除表单“" + l_lviTemp.SubItems[1].Text + "”？", "删除表单", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    clsEmrFormInfo_VO l_objForm = l_lviTemp.Tag as clsEmrFormInfo_VO;
                    long l_lngRes = m_objController.m_lngDeleteFormInfo(l_objForm.m_StrFormId);
                    if (l_lngRes > 0)
                    {
                        tipMessage.Show("删除成功！", this, m_potGetPosition(), 3000);
                        // A neighbour is selected before the row is removed, so the panel reloads
                        // it through the selection handler: deleting row 3 selects row 2; deleting
                        // row 0 of several selects row 1; deleting the only row just clears the
                        // panel.
                        if (l_lviTemp.Index != 0)
                            m_lsvForm.Items[l_lviTemp.Index - 1].Selected = true;
                        else
                            if (m_lsvForm.Items.Count > 1)
                                m_lsvForm.Items[l_lviTemp.Index + 1].Selected = true;
                            else
                                m_mthClearValues();
                        l_lviTemp.Remove();
                    }
                    else
                        tipMessage.Show("删除失败！", this, m_potGetPosition(), 3000);
                }
            }
            else
                tipMessage.Show("未选择要删除的表单!", this, m_potGetPosition(), 3000);
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // A fresh object is always built from the fields, so nothing from the loaded record
            // survives unless it is shown in the panel, except the id copied in the edit branch.
            clsEmrFormInfo_VO l_objFormInfo = new clsEmrFormInfo_VO();
            // The name is only trimmed at the end, keeping leading spaces; the other fields are
            // trimmed on both sides.
            l_objFormInfo.m_StrFormDesc = m_txtModuleName.Text.TrimEnd();
            l_objFormInfo.m_StrFormnameSpace = m_txtNameSpace.Text.Trim();
            l_objFormInfo.m_StrFormClassName = m_txtClassName.Text.Trim();
            l_objFormInfo.m_StrDLLName = m_txtDllName.Text.Trim();
            l_objFormInfo.m_StrOpraMethodName = m_txtOprName.Text.Trim();
            l_objFormInfo.m_StrOpraClassName = m_txtOprClassName.Text.Trim();
            l_objFormInfo.m_StrSignFlag = m_rdbNoESign.Checked ? "1" : "0";
            l_objFormInfo.m_StrIsSubForm = m_rdoNotSubForm.Checked ? "0" : "1";
            l_objFormInfo.m_IntIsDeactive = m_rdbDeactiveYes.Checked ? 1 : 0;
            // Print state is 0 for none, 1 for all, 2 for by role; with "按角色" checked both tests
            // fail and it becomes 2.
            l_objFormInfo.m_IntPrintState = m_rdbPrintNo.Checked ? 0 : m_rdbPrintAll.Checked ? 1 : 2;
            // Roles are only written when the role option is on and the dialog has left a string
            // in the button's Tag.
            if (m_rdbPrintRole.Checked && m_cmdPrintRole.Tag is string) l_objFormInfo.m_StrPrintRoles = m_cmdPrintRole.Tag.ToString();

            if (m_rdbNomorlForm.Checked)
                l_objFormInfo.m_IntFormState = 1;
            else if (m_rdbSpCaseForm.Checked)
                l_objFormInfo.m_IntFormState = 2;
            else if (m_rdbListForm.Checked)
                l_objFormInfo.m_IntFormState = 3;
            else if (m_rdbMultiRecordForm.Checked)
                l_objFormInfo.m_IntFormState = 4;
            else if (m_rdbNotForm.Checked)
                l_objFormInfo.m_IntFormState = 0;
            else if (m_rdbCustomForm.Checked)
                l_objFormInfo.m_IntFormState = 5;
            else if (m_rdbRecordForm.Checked)
                l_objFormInfo.m_IntFormState = 6;

            l_objFormInfo.m_StrUsageFlag = "0";
            long l_lngRes;
            // When m_intStatus is -1 neither branch runs and nothing is stored; the trailing line
            // then switches to edit mode.
            if (m_intStatus == 1)
            {
                //add
                l_lngRes = m_objController.m_lngAddFormInfo(ref l_objFormInfo);
                if (l_lngRes > 0)
                {
                    // The id read back from the object after the ref call fills the zero-width
                    // first column.
                    ListViewItem l_lviTemp = new ListViewItem(l_objFormInfo.m_StrFormId);
                    // The fourth column joins namespace.class and operation class.method with a
                    // colon, for example "A.B:C.D".
                    l_lviTemp.SubItems.AddRange(new string[] { l_objFormInfo.m_StrFormDesc, l_objFormInfo.m_StrDLLName, 
                        l_objFormInfo.m_StrFormnameSpace + "." + l_objFormInfo.m_StrFormClassName+":"+l_objFormInfo.m_StrOpraClassName+"."
                    +l_objFormInfo.m_StrOpraMethodName });
                    l_lviTemp.Tag = l_objFormInfo;
                    m_lsvForm.Items.Add(l_lviTemp);
                    m_lsvForm.Focus();
                    l_lviTemp.EnsureVisible();
                    // Selecting the new row triggers the selection handler, which reloads the
                    // panel from the saved object and keeps m_intStatus at 0.
                    l_lviTemp.Selected = true;
                    m_intStatus = 0;
                    tipMessage.Show(Resources.m_strAddSuss, this, m_potGetPosition(), 2000);
                }
                else
                    tipMessage.Show(Resources.m_strAddFault, this, m_potGetPosition(), 2000);
            }
            else if (m_intStatus == 0)
            {
                clsEmrFormInfo_VO l_objFormTemp = pnlFormInfo.Tag as clsEmrFormInfo_VO;
                if (l_objFormTemp != null)
                {
                    // Reusing the stored id is what ties the modification to the existing record.
                    l_objFormInfo.m_StrFormId = l_objFormTemp.m_StrFormId;
                    l_lngRes = m_objController.m_lngModifyFormInfo(l_objFormInfo);
                    if (l_lngRes > 0)
                    {
                        m_lviSelectItem.Tag = l_objFormInfo;
                        // Only the name column is refreshed; the DLL and class columns keep their
                        // earlier text until the list is reloaded.
                        m_lviSelectItem.SubItems[1].Text = l_objFormInfo.m_StrFormDesc;
                        m_lviSelectItem.Selected = true;
                        tipMessage.Show("修改成功！", this, m_potGetPosition(), 2000);
                    }
                    else
                        tipMessage.Show("修改失败！", this, m_potGetPosition(), 2000);
                }
                else
                    tipMessage.Show("未选择要修改的表单！", this, m_potGetPosition(), 2000);
            }
            // A failed add stays in add mode so it can be retried; after any other save the next
            // one is an edit of the loaded form.
            if (m_intStatus != 1) m_intStatus = 0;
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            // Reloading the list does not clear the panel or change m_intStatus.
            m_objController.m_mthGetAllForm(m_lsvForm);
        }

        #region IWorkItem 成员
        string IWorkItem.Title
        {
            get
            {
                // Title is not supported; both accessors throw.
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        void IWorkItem.Activate()
        {
            // On activation the list is reloaded and the panel starts empty in add mode.
            m_objController.m_mthGetAllForm(m_lsvForm);
            m_mthClearValues();
            m_intStatus = 1;
        }

        void IWorkItem.Save()
        {
        }

        void IWorkItem.Clear()
        {
        }

        void IWorkItem.Dispose()
        {
            this.Dispose();
        }

        #endregion

        private void m_cmdInitForm_Click(object sender, EventArgs e)
        {
            if (m_lsvForm.SelectedItems.Count > 0)
            {
                long l_lngRes = 0;
                this.FindForm().Cursor = Cursors.WaitCursor;
                tipMessage.Show("正在进行窗体元素关联，请稍候！", this, m_potGetPosition(), 2000);
                // Lets the wait cursor and tooltip paint before the controller call, which runs on
                // the UI thread.
                Application.DoEvents();
                // The controller reports its outcome through l_lngRes; the codes are read below.
                m_objController.m_mthOpenFormAndInitElement((clsEmrFormInfo_VO)m_lsvForm.SelectedItems[0].Tag, out l_lngRes);
                if (l_lngRes > 0)
                {
                    // Codes 1 and 8 mean full success, 2 and 4 partial success; other positive
                    // codes show no message, and zero or less means failure.
                    if (l_lngRes == 1 || l_lngRes == 8)
                    {
                        tipMessage.Show("窗体元素全部关联成功！", this, m_potGetPosition(), 2000);
                    }
                    else 

                        if (l_lngRes == 2)
                            tipMessage.Show("模板关联成功！专科病历关联失败", this, m_potGetPosition(), 2000);
                        else if (l_lngRes == 4)
                            tipMessage.Show("模板关联失败！专科病历关联成功", this, m_potGetPosition(), 2000);
                }
                else
                    tipMessage.Show("窗体元素全部关联失败！", this, m_potGetPosition(), 2000);
                this.FindForm().Cursor = Cursors.Default;
            }
        }

        private Point m_potGetPosition()
        {
            // Gives a tooltip anchor near the right end of the title bar: at design size label10
            // spans 0 to 750 with height 56, giving (730, 28); panel6 sits at (0, 0) inside
            // pnlModuleSetting, so the two conversions cancel.
            return pnlModuleSetting.PointToScreen(panel6.PointToClient(new Point(label10.Right - 20, (label10.Bottom - label10.Top) / 2)));
        }

        private void m_cmdRun_Click(object sender, EventArgs e)
        {
            // Runs whatever record the panel last loaded, not the unsaved field values.
            clsEmrFormInfo_VO l_objFormInfo = pnlFormInfo.Tag as clsEmrFormInfo_VO;
            if (l_objFormInfo != null)
            {
                m_objController.m_mthOpenForm(l_objFormInfo);
            }
        }

        private void m_txtFindForm_TextChanged(object sender, EventArgs e)
        {
            // When the controller's check of the search text succeeds, the first row is selected
            // and loaded through the selection handler.
            if (m_objController.m_blnIsFindForm(this.m_txtFindForm.Text.Trim(), this.m_lsvForm))
                m_lsvForm.Items[0].Selected = true;
        }

        private void m_cmdGetConfig_Click(object sender, EventArgs e)
        {
            // Each line is a label ending in ":" followed by its value and ";", which is the
            // layout m_mthAddByConfigString splits back apart; print settings are not included.
            string l_strValue = lblFormName.Text + "  " + m_txtModuleName.Text + "  ;" + Environment.NewLine
                + lblNameSpace.Text + "  " + m_txtNameSpace.Text + "  ;" + Environment.NewLine
                + lblClassName.Text + "  " + m_txtClassName.Text + "  ;" + Environment.NewLine
                + lblDll.Text + "  " + m_txtDllName.Text + "  ;" + Environment.NewLine
                + lblOperationClass.Text + "  " + m_txtOprClassName.Text + "  ;" + Environment.NewLine
                + lblOperationMo.Text + "  " + m_txtOprName.Text + "  ;" + Environment.NewLine
                + lblIsChild.Text + "  " + (m_rdoIsSubForm.Checked ? m_rdoIsSubForm.Text : m_rdoNotSubForm.Text) + "  ;" + Environment.NewLine
                + lblIsSign.Text + "  " + (m_rdbIsESign.Checked ? m_rdbIsESign.Text : m_rdbNoESign.Text) + "  ;" + Environment.NewLine
                + lblIsDeactive.Text + "  " + (m_rdbDeactiveYes.Checked ? m_rdbDeactiveYes.Text : m_rdbDeactiveNo.Text) + "  ;" + Environment.NewLine
                + lblFormState.Text + "  ";

            if (m_rdbNomorlForm.Checked)
                l_strValue += m_rdbNomorlForm.Text + "  ;";
            else if (m_rdbSpCaseForm.Checked)
                l_strValue += m_rdbSpCaseForm.Text + "  ;";
            else if (m_rdbListForm.Checked)
                l_strValue += m_rdbListForm.Text + "  ;";
            else if (m_rdbMultiRecordForm.Checked)
                l_strValue += m_rdbMultiRecordForm.Text + "  ;";
            else if (m_rdbNotForm.Checked)
                l_strValue += m_rdbNotForm.Text + "  ;";
            else if (m_rdbCustomForm.Checked)
                l_strValue += m_rdbCustomForm.Text + "  ;";
            else if (m_rdbRecordForm.Checked)
                l_strValue += m_rdbRecordForm.Text + "   ;";

            frmGetConfig l_frmGetConfig;
            // One window is created on first use and cached in the button's Tag; later clicks
            // refill and reshow that same window.
            if (m_cmdGetConfig.Tag == null)
            {
                l_frmGetConfig = new frmGetConfig(this);
                l_frmGetConfig.m_StrSetValue = l_strValue;
                m_cmdGetConfig.Tag = l_frmGetConfig;
                l_frmGetConfig.Show(this);
            }
            else
            {
                l_frmGetConfig = m_cmdGetConfig.Tag as frmGetConfig;
                l_frmGetConfig.m_StrSetValue = l_strValue;
                l_frmGetConfig.Show();
            }
        }

        public void m_mthAddByConfigString(string p_strValue)
        {
            // Null or empty input returns before anything is cleared.
            if (string.IsNullOrEmpty(p_strValue)) return;
            p_strValue = p_strValue.Trim();
            m_mthClearValues();
            m_intStatus = 1;
            // Splitting on both ":" and ";" turns ten label-value pairs into 20 parts, values at
            // odd indexes; a value holding either character changes the count and the panel is
            // left cleared in add mode.
            string[] l_strValues = p_strValue.Split(new string[] { ":", ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (l_strValues.Length == (4 + 8 + 8))
            {
                m_txtModuleName.Text = l_strValues[1].Trim();
                m_txtNameSpace.Text = l_strValues[3].Trim();
                m_txtClassName.Text = l_strValues[5].Trim();
                m_txtDllName.Text = l_strValues[7].Trim();
                m_txtOprClassName.Text = l_strValues[9].Trim();
                m_txtOprName.Text = l_strValues[11].Trim();
                if (l_strValues[13].Trim() == "是") m_rdoIsSubForm.Checked = true;
                else m_rdoNotSubForm.Checked = true;
                if (l_strValues[15].Trim() == "是") m_rdbIsESign.Checked = true;
                else m_rdbNoESign.Checked = true;
                if (l_strValues[17].Trim() == "是") m_rdbDeactiveYes.Checked = true;
                else m_rdbDeactiveNo.Checked = true;
                // An unrecognised form-type text leaves whichever type option was already checked.
                if (l_strValues[19].Trim() == "一般表单") m_rdbNomorlForm.Checked = true;
                else if (l_strValues[19].Trim() == "专科表单") m_rdbSpCaseForm.Checked = true;
                else if (l_strValues[19].Trim() == "列表表单") m_rdbListForm.Checked = true;
                else if (l_strValues[19].Trim() == "多记录表单") m_rdbMultiRecordForm.Checked = true;
                else if (l_strValues[19].Trim() == "非病历表单") m_rdbNotForm.Checked = true;
                else if (l_strValues[19].Trim() == "自定义表单") m_rdbCustomForm.Checked = true;
                else if (l_strValues[19].Trim() == "护理表单") m_rdbRecordForm.Checked = true;
            }
        }

        private void m_rdbPrintRole_CheckedChanged(object sender, EventArgs e)
        {
            // The "..." button is usable only while "按角色" is checked, and leaving that option
            // discards the chosen roles.
            m_cmdPrintRole.Enabled = m_rdbPrintRole.Checked;
            if (!m_rdbPrintRole.Checked) m_cmdPrintRole.Tag = null;
        }

        private void m_cmdPrintRole_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current role string, or null when none is set; the result
            // is kept only on OK.
            using (frmSetFormPrintRole l_frm = new frmSetFormPrintRole(m_cmdPrintRole.Tag as string))
            {
                if (l_frm.ShowDialog(this) == DialogResult.OK)
                    m_cmdPrintRole.Tag = l_frm.m_StrGetRoles;
            }
        }
    }
}
