/*
 * Maintains the case element dictionary through a list on the left and an edit area on the right.
 * On Load, a BackgroundWorker fetches every element from clsCaseElementDictDomain and fills
 * m_lsvElement, with each item's Tag holding its clsCaseElementMain. Selecting an item copies it
 * into the text boxes, the combo box and a DataTable bound to m_dgwSubItems. Save sends either an
 * add or a modify to the domain object. The choice depends on m_lngCurrentElementSeq, which add,
 * delete, selection and save all read or reset. Allowed values are first collected as DataTable
 * rows and only reach the domain when the whole element is saved or a stored value is deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public partial class frmCaseElementDict : Form
    {
        /// <summary>
        /// -1 means the edit area holds a new, unsaved element. Any other value is the SEQ_ID of
        /// the element that was loaded by selection or returned by the add call in m_cmdSave_Click.
        /// </summary>
        private long m_lngCurrentElementSeq = -1;

        public frmCaseElementDict()
        {
            InitializeComponent();

            // With generation off, the grid shows only the designer's three columns; the seq_id
            // and status_int columns of the bound DataTable are not displayed.
            m_dgwSubItems.AutoGenerateColumns = false;

            // 初始话可选的数据类型
            m_mthInitDataType();
        }

        //! <summary>
        //! 初始取得可选的数据类型
        //! </summary>
        private void m_mthInitDataType()
        {
            // Every item must be a clsDataType. Save casts SelectedItem to it, and selection
            // matches m_strType ("S", "N", "D" or "DT") against the element's stored type.
            m_cboDateType.Items.Add(new clsDataType("字符型(S)", "S"));
            m_cboDateType.Items.Add(new clsDataType("数字型(N)", "N"));
            m_cboDateType.Items.Add(new clsDataType("日期型(D)", "D"));
            m_cboDateType.Items.Add(new clsDataType("日期与时间型(DT)", "DT"));
        }

        private void m_cmdAddType_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only when some text box or value row holds content. An
            // untouched edit area is cleared without a prompt.
            if (m_blnCheckEditControEmpty() == false)
            {
                DialogResult result = MessageBox.Show("新增元素将清空当前元素内容编辑区，是否继续", "元素集维护", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            m_mthClearEditControl(m_grbEdit);
            // Resetting to -1 makes the next save take the add path rather than modify.
            m_lngCurrentElementSeq = -1;

            m_txtName.Focus();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_lsvElement.SelectedItems.Count == 0)
            {
                MessageBox.Show("请先选择一个元素集");
                return;
            }

            DialogResult result = MessageBox.Show("确定删除指定元素集？", "元素集维护", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            // The Tag was set either by m_bgwGetData_RunWorkerCompleted or by the add path of
            // m_cmdSave_Click.
            clsCaseElementMain objElement = m_lsvElement.SelectedItems[0].Tag as clsCaseElementMain;

            clsCaseElementDictDomain objElemDicDomain = new clsCaseElementDictDomain();
            long lngRes = objElemDicDomain.m_lngDeleteElement(objElement.m_lngSEQ_ID);

            // The list item is removed only when the domain reports a positive result. On failure
            // the list stays unchanged.
            if (lngRes > 0)
            {
                MessageBox.Show("删除成功");
                m_lsvElement.Items.Remove(m_lsvElement.SelectedItems[0]);
            }
            else
            {
                MessageBox.Show("删除失败", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_cmdDeleteDetail_Click(object sender, EventArgs e)
        {
            if (m_dgwSubItems.SelectedRows.Count == 0)
            {
                return;
            }

            DataTable dtbValueList = m_dgwSubItems.DataSource as DataTable;
            DataRowView dtrToDelete = m_dgwSubItems.SelectedRows[0].DataBoundItem as DataRowView;

            // A blank seq_id is dropped from the table only. Any other value, including the -1
            // written by m_cmdAddDetail_Click, is first sent to m_lngDeleteValue, and the row is
            // removed only if that returns > 0.
            if (dtrToDelete["seq_id"].ToString().Trim() == string.Empty)
            {
                dtbValueList.Rows.Remove(dtrToDelete.Row);
            }
            else
            {
                clsCaseElementValue objValue = new clsCaseElementValue();
                objValue.m_lngSEQ_ID = Convert.ToInt64(dtrToDelete["seq_id"]);
                objValue.m_strVALUECODE_VCHR = dtrToDelete["valuecode_vchr"].ToString();
                objValue.m_strVALUENAME_VCHR = dtrToDelete["valuename_vchr"].ToString();

                clsCaseElementDictDomain objElemDicDomain = new clsCaseElementDictDomain();
                long lngRes = objElemDicDomain.m_lngDeleteValue(objValue);
                if (lngRes > 0)
                {
                    dtbValueList.Rows.Remove(dtrToDelete.Row);
                }
                else
                {
                    MessageBox.Show("删除失败", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void m_cmdAddDetail_Click(object sender, EventArgs e)
        {
            if (m_txtElementName.Text.Trim() == string.Empty || m_txtElementCode.Text.Trim() == string.Empty)
            {
                MessageBox.Show("元素集允许值名称及编码不能为空", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The table is created lazily on the first add, because the grid has no DataSource
            // until a value is added or an element with values is selected.
            if (m_dgwSubItems.DataSource == null)
            {
                m_mthIniValueTable();
            }

            DataTable dtbValueList = m_dgwSubItems.DataSource as DataTable;
            DataRow dtrNewValue = dtbValueList.NewRow();

            // -1 and status 1 mark a value that has not been stored yet. Save copies these fields
            // into clsCaseElementValue.
            dtrNewValue["seq_id"] = -1;
            dtrNewValue["valuename_vchr"] = m_txtElementName.Text.Trim();
            dtrNewValue["valuecode_vchr"] = m_txtElementCode.Text.Trim();
            dtrNewValue["valuepy_vchr"] = m_txtTipCode.Text.Trim();
            dtrNewValue["status_int"] = 1;

            dtbValueList.Rows.Add(dtrNewValue);

            // Clearing the name raises m_txtElementName_TextChanged, which rewrites m_txtTipCode
            // from the now empty name.
            m_txtElementName.Clear();
            m_txtElementCode.Clear();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_txtName.Text.Trim() == string.Empty || m_cboDateType.SelectedItem == null)
            {
                MessageBox.Show("元素集名称及允许值类型不能为空", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // AllowUserToAddRows is false, so Rows.Count counts only data rows. A non-zero count
            // therefore also guarantees that DataSource holds the DataTable read below.
            if (m_dgwSubItems.Rows.Count == 0)
            {
                MessageBox.Show("元素集允许值不能为空", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            clsCaseElementMain objElementSave = new clsCaseElementMain();
            objElementSave.m_strDATATYE_VCHR = ((clsDataType)m_cboDateType.SelectedItem).m_strType;
            objElementSave.m_strDE_VCHR = m_txtDE.Text.Trim();
            objElementSave.m_strELEMENTDEFINE_VCHR = m_txtDefine.Text.Trim();
            objElementSave.m_strELEMENTNAME_VCHR = m_txtName.Text.Trim();
            objElementSave.m_strEMR_DE_VCHR = m_txtEMRCode.Text.Trim();
            objElementSave.m_intCANMODIFY_INT = m_chkCaseModify.Checked ? 1 : 0;
            objElementSave.m_intSTATUS_INT = 1;
            objElementSave.m_lngSEQ_ID = m_lngCurrentElementSeq;

            DataTable dtbValues = m_dgwSubItems.DataSource as DataTable;
            int intCount = dtbValues.Rows.Count;
            objElementSave.m_objValueArr = new clsCaseElementValue[intCount];
            DataRow dtrTemp = null;
            for (int i = 0; i < intCount; i++)
            {
                dtrTemp = dtbValues.Rows[i];
                objElementSave.m_objValueArr[i] = new clsCaseElementValue();
                // seq_id is a string column, so text such as "-1" or "42" is parsed back to long
                // here.
                objElementSave.m_objValueArr[i].m_lngSEQ_ID = Convert.ToInt64(dtrTemp["SEQ_ID"]);
                objElementSave.m_objValueArr[i].m_strVALUENAME_VCHR = dtrTemp["VALUENAME_VCHR"].ToString().Trim();
                objElementSave.m_objValueArr[i].m_strVALUECODE_VCHR = dtrTemp["VALUECODE_VCHR"].ToString().Trim();
                objElementSave.m_objValueArr[i].m_strVALUEPY_VCHR = dtrTemp["VALUEPY_VCHR"].ToString().Trim();
                objElementSave.m_objValueArr[i].m_intSTATUS_INT = 1;
            }

            clsCaseElementDictDomain objElemDicDomain = new clsCaseElementDictDomain();
            long lngRes = 0;
            // The out argument writes the new id straight into m_lngCurrentElementSeq, so later
            // saves of the same element take the modify path.
            if (m_lngCurrentElementSeq == -1)
            {
                lngRes = objElemDicDomain.m_lngAddNewElements(objElementSave, out m_lngCurrentElementSeq);
                if (lngRes > 0)
                {
                    objElementSave.m_lngSEQ_ID = m_lngCurrentElementSeq;
                    for (int i = 0; i < intCount; i++)
                    {
                        // After a successful add, every value's m_lngSEQ_ID is set to the new
                        // element id.
                        objElementSave.m_objValueArr[i].m_lngSEQ_ID = m_lngCurrentElementSeq;
                    }

                    ListViewItem item = new ListViewItem(objElementSave.ToString());
                    item.Tag = objElementSave;
                    item.ToolTipText = objElementSave.ToString();
                    m_lsvElement.Items.Add(item);
                    // Selecting the new item raises SelectedIndexChanged. That handler clears the
                    // edit area and refills it from objElementSave, including its value rows.
                    m_lsvElement.Items[m_lsvElement.Items.Count - 1].Selected = true;

                    MessageBox.Show("保存成功", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // This path relies on a list item still being selected, since the item that was
                // loaded is updated in place.
                lngRes = objElemDicDomain.m_lngModifyElements(objElementSave);
                if (lngRes > 0)
                {
                    m_lsvElement.SelectedItems[0].Text = objElementSave.ToString();
                    m_lsvElement.SelectedItems[0].ToolTipText = objElementSave.ToString();
                    m_lsvElement.SelectedItems[0].Tag = objElementSave;

                    MessageBox.Show("保存成功", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败", "元素集维护", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //! <summary>
        //! 初始化允许值列表
        //! </summary>
        private void m_mthIniValueTable()
        {
            // Columns added without a type are strings, so numbers such as -1 are stored as text.
            DataTable dtbValueList = new DataTable();
            dtbValueList.Columns.Add("seq_id");
            dtbValueList.Columns.Add("valuename_vchr");
            dtbValueList.Columns.Add("valuecode_vchr");
            dtbValueList.Columns.Add("valuepy_vchr");
            dtbValueList.Columns.Add("status_int");

            m_dgwSubItems.DataSource = dtbValueList;
        }

        /// <summary>
        /// Returns true only when every TextBox directly inside m_grbEdit and m_grbValue is blank
        /// and the grid has no rows. m_grbValue is scanned separately because the first loop looks
        /// only at direct children. The combo box and the check box are not considered.
        /// </summary>
        private bool m_blnCheckEditControEmpty()
        {
            bool IsEmpty = true;
            foreach (Control item in m_grbEdit.Controls)
            {
                if (item is TextBox)
                {
                    if (item.Text.Trim() != string.Empty)
                    {
                        IsEmpty = false;
                        break;
                    }
                }
            }
            if (IsEmpty == true)
            {
                foreach (Control item in m_grbValue.Controls)
                {
                    if (item is TextBox)
                    {
                        if (item.Text.Trim() != string.Empty)
                        {
                            IsEmpty = false;
                            break;
                        }
                    }
                    else if (item is DataGridView)
                    {
                        if (((DataGridView)item).Rows.Count != 0)
                        {
                            IsEmpty = false;
                            break;
                        }
                    }
                }
            }
            return IsEmpty;
        }

        /// <summary>
        /// Walks the control tree recursively. It clears text boxes and empties the bound
        /// DataTable's rows rather than replacing it, so the grid stays bound to the same table.
        /// The combo box and the check box keep their current state.
        /// </summary>
        private void m_mthClearEditControl(Control p_ctlParent)
        {
            if (p_ctlParent != null && p_ctlParent.Controls.Count > 0)
            {
                foreach (Control item in p_ctlParent.Controls)
                {
                    if (item is TextBox)
                    {
                        ((TextBox)item).Clear();
                    }
                    else if (item is DataGridView)
                    {
                        DataTable dtbValue = ((DataGridView)item).DataSource as DataTable;
                        if (dtbValue != null)
                        {
                            dtbValue.Rows.Clear();
                        }
                    }
                    if (item.Controls.Count > 0)
                    {
                        m_mthClearEditControl(item);
                    }
                }
            }
        }

        private void frmCaseElementDict_Load(object sender, EventArgs e)
        {
            // Starts the load off the UI thread. The worker passes its result only through
            // e.Result.
            m_bgwGetData.RunWorkerAsync();
        }

        private void m_bgwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            clsCaseElementDictDomain objDomain = new clsCaseElementDictDomain();
            clsCaseElementMain[] objElementArr = null;

            // Runs on the worker thread, so it touches no controls. The array, or null, is handed
            // to RunWorkerCompleted.
            long lngRes = objDomain.m_lngGetAllElement(out objElementArr);
            e.Result = objElementArr;
        }

        private void m_bgwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            clsCaseElementMain[] objElementArr = e.Result as clsCaseElementMain[];
            // A null result leaves the list empty. Otherwise the items are built first and then
            // added in a single AddRange call.
            if (objElementArr != null)
            {
                List<ListViewItem> lsvList = new List<ListViewItem>();
                for (int i = 0; i < objElementArr.Length; i++)
                {
                    ListViewItem item = new ListViewItem(objElementArr[i].ToString());
                    item.Tag = objElementArr[i];
                    item.ToolTipText = objElementArr[i].ToString();
                    lsvList.Add(item);
                }
                m_lsvElement.Items.AddRange(lsvList.ToArray());
            }
        }

        private void m_lsvElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing and resetting to -1 before checking the selection means a deselect leaves a
            // blank edit area in new-element state.
            this.m_mthClearEditControl(m_grbEdit);
            m_lngCurrentElementSeq = -1;
            if (m_lsvElement.SelectedItems.Count == 0)
            {
                return;
            }

            clsCaseElementMain objElement = m_lsvElement.SelectedItems[0].Tag as clsCaseElementMain;
            if (objElement == null)
            {
                return;
            }

            m_txtName.Text = objElement.m_strELEMENTNAME_VCHR;
            m_txtDE.Text = objElement.m_strDE_VCHR;
            m_txtEMRCode.Text = objElement.m_strEMR_DE_VCHR;
            m_txtDefine.Text = objElement.m_strELEMENTDEFINE_VCHR;
            // Selects the combo entry whose m_strType equals the stored type. If nothing matches,
            // the combo box keeps its previous selection, because clearing does not touch it.
            for (int i = 0; i < m_cboDateType.Items.Count; i++)
            {
                if (((clsDataType)m_cboDateType.Items[i]).m_strType == objElement.m_strDATATYE_VCHR)
                {
                    m_cboDateType.SelectedIndex = i;
                }
            }

            m_lngCurrentElementSeq = objElement.m_lngSEQ_ID;

            if (objElement.m_objValueArr != null && objElement.m_objValueArr.Length > 0)
            {
                // The table is created only when the element has values. For an element without
                // values, the grid just stays empty after the clear above.
                if (m_dgwSubItems.DataSource == null)
                {
                    m_mthIniValueTable();
                }
                DataTable dtbValueList = m_dgwSubItems.DataSource as DataTable;
                // NewRow serves only to build an ItemArray. LoadDataRow with true adds each row as
                // unchanged, and BeginLoadData suspends notifications and constraints until
                // EndLoadData.
                dtbValueList.BeginLoadData();
                for (int i = 0; i < objElement.m_objValueArr.Length; i++)
                {
                    DataRow dtrNew = dtbValueList.NewRow();
                    dtrNew["seq_id"] = objElement.m_objValueArr[i].m_lngSEQ_ID;
                    dtrNew["valuename_vchr"] = objElement.m_objValueArr[i].m_strVALUENAME_VCHR;
                    dtrNew["valuecode_vchr"] = objElement.m_objValueArr[i].m_strVALUECODE_VCHR;
                    dtrNew["valuepy_vchr"] = objElement.m_objValueArr[i].m_strVALUEPY_VCHR;
                    dtrNew["status_int"] = 1;
                    dtbValueList.LoadDataRow(dtrNew.ItemArray, true);
                }
                dtbValueList.EndLoadData();
            }
        }

        private void m_txtElementName_TextChanged(object sender, EventArgs e)
        {
            clsCreateChinaCode objCreateCode = new clsCreateChinaCode();
            // Runs on every change, including the Clear in m_cmdAddDetail_Click. The help code
            // therefore always follows the current value name.
            m_txtTipCode.Text = objCreateCode.m_strCreateChinaPinyinCode(m_txtElementName.Text);
            objCreateCode = null;
        }

        private void m_txtSearchText_TextChanged(object sender, EventArgs e)
        {
            // A blank search leaves the current selection as it is.
            if (m_txtSearchText.Text.Trim() == string.Empty)
            {
                return;
            }

            for (int i = 0; i < m_lsvElement.Items.Count; i++)
            {
                // Compares the item text exactly against the untrimmed search text. The first
                // match is selected, which raises SelectedIndexChanged and loads that element;
                // when nothing matches, the selection is left unchanged.
                if (m_lsvElement.Items[i].Text == m_txtSearchText.Text)
                {
                    m_lsvElement.Items[i].Selected = true;
                    break;
                }
            }
        }
    }
}
