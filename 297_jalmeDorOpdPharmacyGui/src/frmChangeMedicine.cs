/*
 * Lets the user edit a recipe's medicine lines: the original lines sit in the upper grid, and the
 * replacement lines are built in the lower grid by typing a code and picking from the list view
 * below. The caller fills the public fields, such as m_strRecipeID, the drug store fields and
 * m_dtbOriRecipeInfo, before the form loads, because Load binds and queries with them. Every event
 * handler casts objController to clsCtl_ChangeMedicine, so CreateController must have run before
 * any handler fires. Each quantity entered in the lower grid is checked against stock, the row
 * amount is recomputed, and m_mthComputeQty refreshes the totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class frmChangeMedicine : frmMDI_Child_Base
    {

        /// <summary>
        /// These are read on Load. An empty m_strRecipeID skips the lookup of a saved change
        /// result, and the lower grid is then given no data source here.
        /// </summary>
        public string m_strRecipeID = string.Empty;
        public string m_strDrugStoreID = string.Empty;
        public string m_strDrugStoreName = string.Empty;
        public string m_strDrugStoreDeptID = string.Empty;
        public string m_strPatientTypeID = string.Empty;
        /// <summary>
        /// Bound to the upper grid on Load. When no saved result exists, its schema is cloned to
        /// make the lower grid's table.
        /// </summary>
        public DataTable m_dtbOriRecipeInfo = new DataTable();
        public DataTable m_dtbResRecipeInfo = new DataTable();
        /// <summary>
        /// Filled on Load from the first part of system parameter "9100". If it stays null, the
        /// name label and price box keep their designer text.
        /// </summary>
        internal clsDefaultChangeItem_VO m_objDefaultItem = null;
        public double m_dblMaxRatio = 0;

        internal double m_dblMaxRatioTemp = 0;
        public double m_dblBeforeSum = 0;
        internal double m_dblAfterSum = 0;
        internal bool m_blnByEmpNo = false;

        public frmChangeMedicine()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            // Hands this form to the controller so it can reach the grids and fields; every
            // handler below depends on this object being a clsCtl_ChangeMedicine.
            objController = new clsCtl_ChangeMedicine();
            objController.Set_GUI_Apperance(this);
        }

        private void frmChangeMedicine_Load(object sender, EventArgs e)
        {
            clsOpdBase objOpdBase = new clsOpdBase();
            DataTable dtbOPDoctor = null;
            objOpdBase.m_lngGetOPDoctor(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "", out dtbOPDoctor);
            // Display and filter columns are set before DataSource is assigned at the end of this
            // block. Columns with width 0 (the ID and the pinyin code) are added but not shown.
            m_txtReceiptor.ValueMember = "empid_chr"; //赋值值
            m_txtReceiptor.DisplayMember = "lastname_vchr"; //赋值Text

            ctlTextBoxItemSelected.TextBoxFilterColumn txFil = null;
            txFil = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
            m_txtReceiptor.Columns.Add(txFil);
            txFil = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 80);
            m_txtReceiptor.Columns.Add(txFil);
            txFil = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 140);
            m_txtReceiptor.Columns.Add(txFil);
            txFil = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0);
            m_txtReceiptor.Columns.Add(txFil);
            m_txtReceiptor.DataSource = dtbOPDoctor;//后传值

            ((clsCtl_ChangeMedicine)(objController)).m_mthLoadCat();
            // With auto-generation off, only the designer columns appear, and each one binds
            // through its DataPropertyName.
            m_dgvBeforeChangeMedicine.AutoGenerateColumns = false;
            m_dgvAfterChangeMedicine.AutoGenerateColumns = false;
            m_dgvBeforeChangeMedicine.DataSource = m_dtbOriRecipeInfo;
            if (m_strRecipeID.Length > 0)
            {
                ((clsCtl_ChangeMedicine)(objController)).m_lngGetChangeRecipeResult(m_strRecipeID, out m_dtbResRecipeInfo);
                // A saved result shows the operator name and holder stored with it, then calls
                // m_mthReSize(false). Otherwise the current login user is shown and
                // m_mthReSize(true) is called.
                if (m_dtbResRecipeInfo != null && m_dtbResRecipeInfo.Rows.Count > 0)
                {
                    m_dgvAfterChangeMedicine.DataSource = m_dtbResRecipeInfo;
                    m_txtOperator.Text = m_dtbResRecipeInfo.Rows[0]["operatorname"].ToString();
                    m_txtReceiptor.SelectedValue = m_dtbResRecipeInfo.Rows[0]["holder_chr"].ToString();
                    ((clsCtl_ChangeMedicine)(objController)).m_mthReSize(false);
                }
                else
                {
                    // Clone copies only the columns, so the lower grid starts empty but with the
                    // same schema as the original lines.
                    m_dtbResRecipeInfo = m_dtbOriRecipeInfo.Clone();
                    m_dgvAfterChangeMedicine.DataSource = m_dtbResRecipeInfo;
                    m_txtOperator.Text = base.LoginInfo.m_strEmpName;
                    m_txtReceiptor.SelectedValue = base.LoginInfo.m_strEmpID;
                    ((clsCtl_ChangeMedicine)(objController)).m_mthReSize(true);
                }
            }
            else
            {
                m_txtOperator.Text = base.LoginInfo.m_strEmpName;
                m_txtReceiptor.SelectedValue = base.LoginInfo.m_strEmpID;
            }

            //默认查药
            string _100defaultdrug = clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "9100");
            ((clsCtl_ChangeMedicine)(objController)).m_lngGetDefaultMedicine(_100defaultdrug.Split(new char[] { ';' })[0],out m_objDefaultItem);
            // The parameter value is split on ';'. For "abc;1.5", "abc" goes to the
            // default-medicine lookup and 1.5 becomes the max ratio. A value with no ';' throws
            // IndexOutOfRangeException at this index.
            m_dblMaxRatio = Convert.ToDouble(_100defaultdrug.Split(new char[] { ';' })[1]);
            m_dblMaxRatioTemp = m_dblMaxRatio;
            if (m_objDefaultItem != null)
            {
                m_lblMedicineName.Text = m_objDefaultItem.m_strITEMNAME_VCHR;
                m_txtPrice.Text = m_objDefaultItem.m_dblPRICE_MNY.ToString();
                ((clsCtl_ChangeMedicine)(objController)).m_mthComputeQty();
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Handles Enter in the lower grid. EndEdit commits the typed text first, so Value holds
        /// what the user entered. Setting CancelJump to true keeps the focus in the current cell.
        /// </summary>
        private void m_dgvAfterChangeMedicine_EnterKeyPress(DataGridViewCell CurrentCell, out bool CancelJump)
        {
            CancelJump = false;
            m_dgvAfterChangeMedicine.EndEdit();
            if (CurrentCell == null || CurrentCell.Value == null)
            {

                return;
            }
            if (CurrentCell.ColumnIndex == 0)
            {
                if (m_dgvAfterChangeMedicine.CurrentCell.Value.ToString().Trim() == "")
                {
                    return;
                }
                // The input is trimmed and upper-cased before searching. The store ID or store
                // name chooses between the western and Chinese medicine search, and when neither
                // matches, nothing is searched.
                string _strInput = m_dgvAfterChangeMedicine.CurrentCell.Value.ToString().Trim().ToUpper();
                if (m_strDrugStoreID == "0001" || m_strDrugStoreName.Contains("西药"))
                    ((clsCtl_ChangeMedicine)(objController)).m_mthFindWMedicineByID(_strInput, m_dgvAfterChangeMedicine.CurrentCell.RowIndex);
                else if (m_strDrugStoreID == "0002" || m_strDrugStoreName.Contains("中药"))
                   ((clsCtl_ChangeMedicine)(objController)).m_mthFindCMedicineByID(_strInput, m_dgvAfterChangeMedicine.CurrentCell.RowIndex);
                CancelJump = false;
            }
            else if (CurrentCell.ColumnIndex == 3)
            {
                m_dgvAfterChangeMedicine.EndEdit();
                if (CurrentCell.Value != null)
                {
                    double _qty = 0;
                    // Non-numeric quantities keep the focus on the cell without any message.
                    if (!double.TryParse(CurrentCell.Value.ToString(), out _qty))
                    {
                        CancelJump = true;
                        return;
                    }
                    bool _blnSuccess = false;
                    string _strmassage = string.Empty;
                    double _dblStrogQty = 0;
                    ((clsCtl_ChangeMedicine)(objController)).m_lngCheckStorage(m_strDrugStoreDeptID, m_dgvAfterChangeMedicine.Rows[CurrentCell.RowIndex].Cells["itemid_chr1"].Value.ToString(), _qty, out _blnSuccess, out _strmassage, out _dblStrogQty);
                    if (!_blnSuccess)
                    {
                        MessageBox.Show("库存数量不足调换。库存数量是" + _dblStrogQty.ToString() + "", "温馨提示...");
                        CancelJump = true;
                        return;
                    }
                    else
                    {
                        // The row amount is quantity times unit price, for example 3 × 2.5 = 7.5,
                        // stored as "7.50". Totals are then recomputed.
                        m_dgvAfterChangeMedicine.Rows[CurrentCell.RowIndex].Cells["tolprice_mny1"].Value = Convert.ToDouble(_qty * Convert.ToDouble(m_dgvAfterChangeMedicine.Rows[CurrentCell.RowIndex].Cells["price_mny1"].Value)).ToString("F2");
                        ((clsCtl_ChangeMedicine)(objController)).m_mthComputeQty();
                    }
                }
            }
        }

        private void m_dgvAfterChangeMedicine_CurrentCellChanged(object sender, EventArgs e)
        {
            // Clears the candidate list whenever the current cell changes, so a pick can't be
            // applied to a row other than the one that was searched.
            listView1.Items.Clear();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            ((clsCtl_ChangeMedicine)(objController)).m_mthListViewDoubleClick();
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter picks the selected candidate just as a double-click does. F2 starts editing
            // the first column, which is the quantity.
            if (e.KeyCode == Keys.Enter)
            {
                ((clsCtl_ChangeMedicine)(objController)).m_mthListViewDoubleClick();
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    listView1.SelectedItems[0].BeginEdit();
                }
            }
        }

        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                // A null Label means the edit was cancelled, so the amount is left unchanged.
                if (e.Label == null) return;
                foreach (ListViewItem lvi in listView1.SelectedItems)
                {
                    // The edited quantity times sub-item 7 (the unit price) gives sub-item 8 (the
                    // change amount) with four decimals, for example 2 × 1.25 = "2.5000". Only the
                    // first selected item is updated.
                    lvi.SubItems[8].Text = Convert.ToDouble(Convert.ToDouble(e.Label) * Convert.ToDouble(lvi.SubItems[7].Text)).ToString("F4");
                    break;
                }
            }
            catch (Exception ex)
            {
                // When the quantity or price fails to parse, the edit is rejected and reopened so
                // the user can retype.
                MessageBox.Show("请输入正确的数量。\n\n相关提示：\n" + ex.Message, "温馨提示...");
                e.CancelEdit = true;
                listView1.Focus();
                listView1.SelectedItems[0].BeginEdit();
            }
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            // A single click goes straight into quantity editing on the selected candidate.
            listView1.SelectedItems[0].BeginEdit();
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChangeMedicine)(objController)).m_mthConfirmChangeMedicine();
        }

        /// <summary>
        /// Repeats the Enter path's quantity check whenever column 3 changes by any means. There is
        /// no CancelJump here, so a failed stock check only shows the message and leaves the value
        /// in place.
        /// </summary>
        private void m_dgvAfterChangeMedicine_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell CurrentCell = m_dgvAfterChangeMedicine.CurrentCell;
            if (e.ColumnIndex == 3 && CurrentCell != null)
            {
                m_dgvAfterChangeMedicine.EndEdit();
                if (CurrentCell.Value != null)
                {
                    double _qty = 0;
                    if (!double.TryParse(CurrentCell.Value.ToString(), out _qty))
                    {
                        return;
                    }
                    bool _blnSuccess = false;
                    string _strmassage = string.Empty;
                    double _dblStrogQty = 0;
                    ((clsCtl_ChangeMedicine)(objController)).m_lngCheckStorage(m_strDrugStoreDeptID, m_dgvAfterChangeMedicine.Rows[CurrentCell.RowIndex].Cells["itemid_chr1"].Value.ToString(), _qty, out _blnSuccess, out _strmassage, out _dblStrogQty);
                    if (!_blnSuccess)
                    {
                        MessageBox.Show("库存数量不足调换。库存数量是" + _dblStrogQty.ToString() + "", "温馨提示...");
                        return;
                    }
                    else
                    {
                        // The amount is computed from the row of the grid's CurrentCell, not from
                        // e.RowIndex.
                        m_dgvAfterChangeMedicine.Rows[CurrentCell.RowIndex].Cells["tolprice_mny1"].Value = Convert.ToDouble(_qty * Convert.ToDouble(m_dgvAfterChangeMedicine.Rows[CurrentCell.RowIndex].Cells["price_mny1"].Value)).ToString("F2");
                        ((clsCtl_ChangeMedicine)(objController)).m_mthComputeQty();
                    }
                }
            }
        }

        /// <summary>
        /// Set while the error message is showing, so that Leave events raised by the message box
        /// or by Focus return at once.
        /// </summary>
        bool handling = false;
        private DataGridViewCheckBoxCell dgvcbc = null;

        private void m_txtQty_Leave(object sender, EventArgs e)
        {
            if (handling)
                return;
            double _sum = 0;
            if (!double.TryParse(m_txtQty.Text, out _sum))
            {
                handling = true;
                MessageBox.Show("药品数量必须为数字", "温馨提示...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_txtQty.Focus();
            }
            // If parsing failed, _sum is 0 and the total becomes "0". Otherwise, for example,
            // price 1.5 × quantity 4 gives "6". The price text must parse, or Convert throws.
            m_txtPriceSum.Text = Convert.ToString(Convert.ToDouble(m_txtPrice.Text) * _sum);
            handling = false;
        }

        private void m_btnImport_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChangeMedicine)(objController)).m_mthImportData();
        }

        private void m_txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Enter in the search box runs the import, then empties the candidate list.
                m_btnImport.PerformClick();
                listView1.Items.Clear();
            }
        }

        private void m_dgvAfterChangeMedicine_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the search column sends F2, so the cell goes into edit mode and typed
            // letters land in it at once.
            if (e.ColumnIndex == 0)
                SendKeys.SendWait("{F2}");
        }

        private void 删除行DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rows can be deleted only while the confirm button is enabled.
            if (m_btnOK.Enabled)
            {
                ((clsCtl_ChangeMedicine)(objController)).m_mthDeleteRow();
            }
        }

        //删除行
private void m_dgvAfterChangeMedicine_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Delete deletes the current row, under the same enabled check as the context
            // menu.
            if (m_btnOK.Enabled&e.Shift&&e.KeyCode==Keys.Delete)
            {
                ((clsCtl_ChangeMedicine)(objController)).m_mthDeleteRow();
            }
        }

        /// <summary>
        /// Reacts only to the check column. EditingCellFormattedValue gives the box's shown state,
        /// which is written back to Value as a bool before the totals are recomputed.
        /// </summary>
        private void m_dgvBeforeChangeMedicine_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex==0 && m_dgvBeforeChangeMedicine.CurrentCell !=null)
            {
                dgvcbc = (DataGridViewCheckBoxCell)m_dgvBeforeChangeMedicine.CurrentCell;
                if (Convert.ToBoolean(dgvcbc.EditingCellFormattedValue))
                    dgvcbc.Value = true;
                else dgvcbc.Value = false;
                ((clsCtl_ChangeMedicine)(objController)).m_mthComputeQty();
            }
        }

        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            // Opens the detail form as a non-modal child of the same MDI parent, so this form
            // stays usable.
            frmRecedeDrugDetail _frmDetail = new frmRecedeDrugDetail();
            _frmDetail.MdiParent = this.MdiParent;
            _frmDetail.Show();
        }
    }
}
