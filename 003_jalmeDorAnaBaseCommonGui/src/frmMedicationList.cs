/*
 * Modal dialog that builds a drug order string from a drug catalogue, either for a caller reading
 * the return value of m_strShowDrugForm or for a rich-text control passed in through Input. On
 * load it fills a tree with drugs (all items, or one category chosen by the input control's Name),
 * then replays the stored commonly used drugs of that type by selecting and double-clicking their
 * tree nodes, which copies them into the m_lsvSelectedDrug grid. Grid rows hold Chinese name,
 * English name, per-kg dose, total dose and unit; clicking a cell floats a text box or unit combo
 * box over it, and per-kg and total doses are kept in step through the patient weight m_fltWeight.
 * OK joins the rows into one comma-separated string, saves the listed drug IDs under the current
 * type, then returns the string or writes it into the input control; the disposable-supplies mode
 * uses the checked items of m_lsvItemList instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
using System.Collections.Generic;

namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 用药医嘱录入界面
    /// </summary>
    public class frmMedicationList : System.Windows.Forms.Form
    {
        #region 窗体定义
        /// <summary>
        /// Weight starts at zero, so any per-kg or total calculation before a weight is supplied
        /// gives 0 or fails its parse.
        /// </summary>
        public frmMedicationList()
        {
            InitializeComponent();
            m_fltWeight = 0;
        }
        #endregion

        #region 公共属性

        /// <summary>
        /// Data access object behind every query and save in this form: catalogue items by
        /// category, all items, disposable supplies, unit names and the commonly used drug table.
        /// </summary>
        clsMedicationListDomain m_objDomain = new clsMedicationListDomain();

        /// <summary>
        /// Result handed back by m_strShowDrugForm; only m_cmdOK_Click fills it, and only in
        /// function mode, so Cancel or Escape returns whatever it held before, initially "".
        /// </summary>
        private string m_strOutString = "";

        /// <summary>
        /// Type key ("ALL" or a Chinese category label) set in Load; it selects which commonly used
        /// drugs are replayed and is stored with each drug on save.
        /// </summary>
        private string m_strType = "";

        /// <summary>
        /// Target control for the non-function mode: Load reads its Name to pick the category, and
        /// OK casts it to ctlRichTextBox to write the result, so it must be set before the form is
        /// shown that way.
        /// </summary>
        public System.Windows.Forms.Control Input
        {
            set
            {
                this.m_ctlInput = value;
            }
        }

        /// <summary>
        /// Patient weight in kg; multiplies per-kg doses into totals and divides totals back into
        /// per-kg doses.
        /// </summary>
        public float m_fltWeight;

        /// <summary>
        /// True only while m_strShowDrugForm's ShowDialog is running; Load and OK use it to choose
        /// between the return-value mode and the input-control mode.
        /// </summary>
        private bool m_blnOpenByFun = false;

        #endregion

        #region 公用方法

        /// <summary>
        /// Opens the form modally with a title and weight and returns the order string built by OK.
        /// The flag is raised before ShowDialog so Load sees it, and cleared afterward so a later
        /// plain Show uses m_ctlInput. With weight 60 and one row of 0.5 per kg in mg, OK returns
        /// "name 30mg".
        /// </summary>
        public string m_strShowDrugForm(string strFormTitle, float fltWeight)
        {
            this.Text = strFormTitle;
            m_fltWeight = fltWeight;
            m_blnOpenByFun = true;
            this.ShowDialog();
            m_blnOpenByFun = false;
            return m_strOutString;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 给弹出窗体赋值
        /// </summary>
        private void m_mthInitInductmentDrug()
        {
           // An empty category ID is passed through to m_mthGetItems for the induction list.
           m_mthInitDrug("");
        }

        /// <summary>
        /// 按类别加载药品
        /// </summary>
        private void m_mthInitDrug(string p_strCategoryID)
        {
            //初始化发送药品列表treeview
            clsAnaDrugDesc[] aryDrugDesc;
            // Fills the tree with a flat list of the items returned for the category; the tree is
            // cleared even if the query returns null.
            m_objDomain.m_mthGetItems(p_strCategoryID, out aryDrugDesc);
            m_mthSetDrug(aryDrugDesc);
        }

        /// <summary>
        /// 加载配置药品
        /// </summary>
        /// <param name="lstDrug"></param>
        private void m_mthSetDrug(clsAnaDrugDesc[] lstDrug)
        {
            // Clearing first means each category load replaces, rather than appends to, the tree.
            m_trvMaterialList.Nodes.Clear();
            if (lstDrug == null)
            {
                return;
            }
            foreach (clsAnaDrugDesc objDrugDesc in lstDrug)
            {
                // Display text only; the node's Tag below carries the drug object that adding
                // rows, saving and ID searches read back.
                TreeNode objTreeNode = new TreeNode(objDrugDesc.strDrugName + "(" + objDrugDesc.strEnglishName + ")" + "  " 
                    + "[单位规格：" + objDrugDesc.fltQuantity.ToString() + " " + objDrugDesc.strUnitName.ToString() + "]"
                    + " [规格：" + objDrugDesc.strSpecificationDesc +"]"
                    + " [常用量：" + objDrugDesc.strUsualDoseage + "]");
                objTreeNode.Tag = objDrugDesc;
                m_trvMaterialList.Nodes.Add(objTreeNode);
            }
        }

        /// <summary>
        /// 给弹出窗体赋值
        /// </summary>
        private  void m_mthInitRestoreDrug()
        {
            // Rescue standby category uses category ID "012"; the ID is passed as is.
            m_mthInitDrug("012");
        }

        /// <summary>
        /// 术中维持用药
        /// </summary>
        private void m_mthKeepDrugInOperation()
        {
            // Intra-operative maintenance category uses category ID "011".
            m_mthInitDrug("011");
        }
        /// <summary>
        /// 液体
        /// </summary>
        private void m_mthLiquid()
        {
            // The liquid list is loaded with the same category ID, "011", as the maintenance list.
            m_mthInitDrug("011");
        }

        /// <summary>
        /// 获取一次性用品
        /// </summary>
        private void m_mthUnReusedDrug()
        {
            // Disposable supplies go to the checkbox list m_lsvItemList instead of the tree; each
            // row's MaterialName is shown and its Material_ID is kept as a string in Tag.
            DataTable objTable;
            m_objDomain.m_mthGetUnReusedDrug(out objTable);
            if (objTable != null)
            {
                foreach (DataRow objDataRow in objTable.Rows)
                {
                    ListViewItem objLisView = new ListViewItem();
                    objLisView.Text = objDataRow["MaterialName"].ToString();
                    objLisView.Tag = objDataRow["Material_ID"].ToString();
                    m_lsvItemList.Items.Add(objLisView);
                }
            }
        }

        /// <summary>
        /// 选定药品
        /// </summary>
        private void m_mthSelectedDurg()
        {
            // Copies the selected tree drug into the single-drug labels, keeps the drug object on
            // m_lblDrugName.Tag, and moves focus to the unit-dose box so a dose can be typed next.
            clsAnaDrugDesc objSelectedDrug = (clsAnaDrugDesc)m_trvMaterialList.SelectedNode.Tag;
            if (objSelectedDrug == null)
            {
                return;
            }
            m_lblDrugName.Tag = objSelectedDrug;
            m_lblDrugName.Text = objSelectedDrug.strDrugName + "(" + objSelectedDrug.strEnglishName + ")";
            m_lblUnitName.Text = objSelectedDrug.strUnitName;
            m_lblUnitNameTotal.Text = objSelectedDrug.strUnitName;
            m_txtUnitDosage.Focus();
        }
        
        #endregion

        #region 事件
        private void frmMedicationList_Load(object sender, System.EventArgs e)
        {
            // Weight is shown before the mode branch so both modes display it.
            this.m_lblWeight.Text = this.m_fltWeight.ToString();
            // Function mode loads the whole catalogue and replays the "ALL" commonly used drugs;
            // the tree is collapsed so only the selected grid is visible until the toggle button
            // expands it.
            if (m_blnOpenByFun)
            {
                m_trvMaterialList.Nodes.Clear();
                m_objDomain.m_mthGetAllItems(m_trvMaterialList);
                m_mthFormatFrom("Collapse");
                m_strType = "ALL";
                m_mthGetFamiliarLeechdom(m_strType);
            }
            else
            {
                // Each input control Name sets the window title, loads one category, collapses the
                // tree and replays that category's commonly used drugs. The title set here is what
                // m_cmdOK_Click later compares to pick its output format.
                if (m_ctlInput.Name == "m_txtInductmentDrug")
                {
                    this.Text = "诱导用药";
                    m_mthInitInductmentDrug();
                    m_mthFormatFrom("Collapse");
                    m_strType = "诱导用药";
                    m_mthGetFamiliarLeechdom(m_strType);
                }
                if (m_ctlInput.Name == "m_txtRestoreDrug")
                {
                    this.Text = "抢救备用药";
                    m_mthInitRestoreDrug();
                    m_mthFormatFrom("Collapse");
                    m_strType = "抢救备用药";
                    m_mthGetFamiliarLeechdom(m_strType);
                }
                if (m_ctlInput.Name == "m_txtKeepDrug")
                {
                    this.Text = "术中维持用药";
                    m_mthKeepDrugInOperation();
                    m_mthFormatFrom("Collapse");
                    m_strType = "术中维持用药";
                    m_mthGetFamiliarLeechdom(m_strType);
                }
                if (m_ctlInput.Name == "m_txtLiquid")
                {
                    this.Text = "液体";
                    m_mthLiquid();
                    m_mthFormatFrom("Collapse");
                    m_strType = "液体";
                    m_mthGetFamiliarLeechdom(m_strType);
                }
                // Disposable mode brings the checkbox list to the front and hides the single-drug
                // dose labels; m_strType stays "", and no commonly used drugs are replayed.
                if (m_ctlInput.Name == "m_txtUnReusedDrug")
                {
                    this.Text = "一次性用品";
                    m_lsvItemList.BringToFront();
                    this.m_lblDrugName.Visible = false;
                    this.m_txtUnitDosage.Visible = false;
                    this.m_lblUnitName.Visible = false;
                    this.m_lblX.Visible = false;
                    this.m_lblWeight.Visible = false;
                    this.m_lblKg.Visible = false;
                    this.m_lblTotalDosage.Visible = false;
                    this.m_lblUnitNameTotal.Visible = false;
                    m_mthUnReusedDrug();
                }
            }
            // Remembers the total-dose column (index 3) and its left offset; with the designer
            // widths 150, 150 and 80 that offset is 380.
            InputQTY = this.m_lsvSelectedDrug.Columns[3];
            colStartPosition = this.CaluColStartPosition(InputQTY);
        }

        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            // Output format depends on the window title set in Load.
            string strIdAdvice = "";
            if (this.Text == "一次性用品")
            {
                // Each checked supply is followed by ", ", so "A" and "B" give "A, B, " with a
                // trailing separator.
                System.Text.StringBuilder strTempContent = new System.Text.StringBuilder();

                int intCountItem = m_lsvItemList.CheckedItems.Count;
                for (int intIndex = 0; intIndex < intCountItem; intIndex++)
                {
                    strTempContent.Append(m_lsvItemList.CheckedItems[intIndex].Text.Trim() + ", ");
                }
                strIdAdvice = strTempContent.ToString();
            }
            else if (this.Text == "术中维持用药")
            {
                strIdAdvice = "";
                // The maintenance mode joins only the selected rows' Chinese names; the grid
                // disallows multi-select, so this yields at most one name and no doses.
                for (int i = 0; i < m_lsvSelectedDrug.SelectedItems.Count; i++)
                {
                    if (strIdAdvice == "")
                    {
                        strIdAdvice = m_lsvSelectedDrug.SelectedItems[i].SubItems[0].Text;
                    }
                    else
                    {
                        strIdAdvice = strIdAdvice + ", " + m_lsvSelectedDrug.SelectedItems[i].SubItems[0].Text;
                    }
                }
                this.m_mthSaveConventionalLeechdom();
            }
            else
            {
                strIdAdvice = "";
                // Rows whose total dose (column 3) is blank are skipped. Each kept row is name,
                // space, total, unit; every row after the first is prefixed ", " and ends with a
                // space, so A 5 mg and B 10 ml give "A 5mg, B 10ml ".
                for (int i = 0; i < m_lsvSelectedDrug.Items.Count; i++)
                {
                    if (strIdAdvice == "")
                    {
                        if (m_lsvSelectedDrug.Items[i].SubItems[3].Text.Trim().Length != 0)
                        {
                            strIdAdvice = m_lsvSelectedDrug.Items[i].SubItems[0].Text + " ";
                            strIdAdvice = strIdAdvice + m_lsvSelectedDrug.Items[i].SubItems[3].Text;
                            strIdAdvice = strIdAdvice + m_lsvSelectedDrug.Items[i].SubItems[4].Text;//药品剂量及单位
                        }
                    }
                    else
                    {
                        if (m_lsvSelectedDrug.Items[i].SubItems[3].Text.Trim().Length != 0)
                        {
                            strIdAdvice = strIdAdvice + ", " + m_lsvSelectedDrug.Items[i].SubItems[0].Text + " ";
                            strIdAdvice = strIdAdvice + m_lsvSelectedDrug.Items[i].SubItems[3].Text;
                            strIdAdvice = strIdAdvice + m_lsvSelectedDrug.Items[i].SubItems[4].Text + " "; //药品剂量及单位
                        }
                    }
                }
                // Saves the IDs of every grid row, not only those with a dose, under m_strType
                // before closing.
                this.m_mthSaveConventionalLeechdom();
            }
            // Function mode only stores the string for m_strShowDrugForm to return; otherwise the
            // input control is cast to ctlRichTextBox and the string is written there.
            if (m_blnOpenByFun)
            {
                m_strOutString = strIdAdvice;
            }
            else
            {
                ((jalmeDor.Base.Control.ctlRichTextBox)this.m_ctlInput).m_mthSetNewText(strIdAdvice, "<r></r>");
            }
            this.Close();
        }

        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 单位药品按键事件
        /// </summary>
        private void m_txtUnitDosage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Typed digits and "." clear isNumber and are let through; backspace returns early;
            // any other character is swallowed by setting Handled.
            bool isNumber = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString() || e.KeyChar.ToString() == ".".ToString())
                {
                    isNumber = false;
                    break;
                }
            }
            if (e.KeyChar == Convert.ToChar(8)) return;
            if(e.KeyChar.ToString() != System.Windows.Forms.Keys.Back.ToString())e.Handled = isNumber;
        }

        private void m_lsvMaterialList_DoubleClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 添加右侧列表选项
        /// </summary>
        private void m_mthAddListViewItem()
        {
            //添加的操作
            if (m_trvMaterialList.SelectedNode == null || m_trvMaterialList.SelectedNode.Tag == null) { return; }
            clsAnaDrugDesc objSelectedDrug = (clsAnaDrugDesc)m_trvMaterialList.SelectedNode.Tag;
            //遍历右侧医嘱内容列表,若已有该项则不再添加,
            foreach (ListViewItem objItem in this.m_lsvSelectedDrug.Items)
            {
                if (objItem.SubItems[0].Text == objSelectedDrug.strDrugName)
                {
                    clsPublic.ShowInformationMessageBox("不能重复添加 [" + objItem.SubItems[0].Text + "] ");
                    return;
                }
            }
            ListViewItem objListSelectedItem = new ListViewItem(objSelectedDrug.strDrugName);
             objListSelectedItem.SubItems.Add(objSelectedDrug.strEnglishName);
            objListSelectedItem.SubItems.Add("");
            objListSelectedItem.SubItems.Add("");
            objListSelectedItem.SubItems.Add(objSelectedDrug.strUnitName);
            objListSelectedItem.Tag = objSelectedDrug;
            objListSelectedItem.Selected = true;
            this.m_lsvSelectedDrug.Items.Add(objListSelectedItem);
            this.m_lsvSelectedDrug.EnsureVisible(objListSelectedItem.Index);
         
        }
        /// <summary>
        /// 单位药品计算毫升量
        /// </summary>
        private void m_txtUnitDosage_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //计算总量
            if (this.m_txtUnitDosage.Text.Trim() == "" || this.m_txtUnitDosage.Text.Trim() == null)
            {
                this.m_lblTotalDosage.Text = "";
                return;
            }
            // Total is unit dose times weight, e.g. 2 × 60 kg = 120. Convert.ToSingle throws on
            // text such as "." alone, since only the empty case is checked above.
            float fltTotalDosage = Convert.ToSingle(m_txtUnitDosage.Text.Trim()) * m_fltWeight;
            m_lblTotalDosage.Text = fltTotalDosage.ToString();
            // Enter moves focus to OK after the total has been refreshed.
            if (e.KeyCode == Keys.Return)
            {
                this.m_cmdOK.Focus();
            }
        }

        private void m_cmdClear_Click(object sender, System.EventArgs e)
        {
            // Clears only the selected grid; the tree and stored commonly used drugs are
            // untouched.
            m_lsvSelectedDrug.Items.Clear();
        }

        private void m_txtInputQTY_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Up and Down move the selection to the neighbouring row, which fires
            // SelectedIndexChanged and reopens an editor on that row; m_lviCurrent must already be
            // set by MouseDown.
            if (e.KeyCode == Keys.Down && m_lviCurrent.Index + 1 < m_lsvSelectedDrug.Items.Count)
            {
                m_lsvSelectedDrug.Items[m_lviCurrent.Index + 1].Selected = true;
            }
            if (e.KeyCode == Keys.Up && m_lviCurrent.Index - 1 >= 0)
            {
                m_lsvSelectedDrug.Items[m_lviCurrent.Index - 1].Selected = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the per-kg text and recomputes the total as per-kg × weight, e.g.
                // 0.5 × 60 = 30; text that does not parse as a float leaves the total empty.
                this.m_lviCurrent.SubItems[2].Text = this.m_txtInputQTY.Text.Trim();
                float fltPerKg;
                this.m_lviCurrent.SubItems[3].Text = float.TryParse(m_lviCurrent.SubItems[2].Text, out fltPerKg) ? Convert.ToString(fltPerKg * m_fltWeight) : "";
                this.m_txtInputQTY.Visible = false;
                this.m_txtInputQTY.Text = "";
                // Hides the editor and returns focus and selection to the edited row so keyboard
                // navigation continues from it.
                this.m_lsvSelectedDrug.Focus();
                this.m_lviCurrent.Selected = true;
                this.m_lviCurrent.Focused = true;
            }
        }
        /// <summary>
        /// 获取指定列的开始位置
        /// </summary>
        private int m_intGetColLeft(int intCol)
        {
            // Left edge of a column as the sum of the widths before it; an index past the end is
            // clamped to the last column. With the designer widths this gives 300 for column 2,
            // 380 for 3 and 460 for 4.
            int intLeft = 0;
            if (intCol >= m_lsvSelectedDrug.Columns.Count)
            {
                intCol = m_lsvSelectedDrug.Columns.Count - 1;
            }
            for (int intIndex = 0; intIndex < intCol; intIndex++)
            {
                intLeft += m_lsvSelectedDrug.Columns[intIndex].Width;
            }
            return intLeft;
        }

        private int CaluColStartPosition(ColumnHeader p_ColHeader)
        {
            int intColStartPosition = 0;
            // Same sum as m_intGetColLeft, but driven by the header's index; a header not in the
            // grid gives index -1 and a result of 0.
            for (int intIndex = 0; intIndex < m_lsvSelectedDrug.Columns.IndexOf(p_ColHeader); intIndex++)
            {
                intColStartPosition = intColStartPosition + m_lsvSelectedDrug.Columns[intIndex].Width;
            }
            return intColStartPosition;
        }

        private void m_lsvSelectedDrug_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selection changes reuse the MouseDown logic with X = 0, which matches neither the
            // per-kg range nor the unit column, so the total-dose editor opens on the newly
            // selected row.
            this.m_lsvSelectedDrug_MouseDown(sender, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, 0, 0, 0));
        }

        private void m_lsvSelectedDrug_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-click removes the first selected row after an OK/Cancel confirmation.
            if (System.Windows.Forms.MessageBox.Show("确认要删除吗？", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            this.m_lsvSelectedDrug.Items.Remove(m_lsvSelectedDrug.SelectedItems[0]);
        }

        /// <summary>
        /// MouseDown made at most one editor visible; MouseUp gives it focus after the click, and
        /// for the unit box also clears any choice and drops the list open.
        /// </summary>
        private void m_lsvSelectedDrug_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.m_txtInputQTY.Visible)
            {
                this.m_txtInputQTY.Focus();
            }
            if (this.m_txtTotalQuantity.Visible)
            {
                this.m_txtTotalQuantity.Focus();
            }
            if (this.m_cmbUnit.Visible)
            {
                this.m_cmbUnit.Focus();

                this.m_cmbUnit.SelectedItem = null;
                this.m_cmbUnit.Text = "";
                this.m_cmbUnit.DroppedDown = true;

            }
        }

        private void m_txtInputQTY_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the per-kg editor commits it the same way as Enter; exceptions, e.g.
                // from a null m_lviCurrent, are swallowed.
                this.m_lviCurrent.SubItems[2].Text = this.m_txtInputQTY.Text.Trim();
                float fltPerKg;
                this.m_lviCurrent.SubItems[3].Text = float.TryParse(m_lviCurrent.SubItems[2].Text, out fltPerKg) ? Convert.ToString(fltPerKg * m_fltWeight) : "";
            }
            catch (Exception)
            { }
            // The editor stays visible when focus went to the grid, because the grid's MouseDown
            // and MouseUp decide which editor to show next.
            if (this.ActiveControl != this.m_lsvSelectedDrug)
            {
                this.m_txtInputQTY.Visible = false;
            }
        }

        private void m_txtInputQTY_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same digit, dot and backspace filter as the unit-dose box; the total-dose editor is
            // also wired to this handler.
            bool isNumber = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString() || e.KeyChar.ToString() == ".".ToString())
                {
                    isNumber = false;
                    break;
                }
            }
            if (e.KeyChar == Convert.ToChar(8)) return;
            if (e.KeyChar.ToString() != System.Windows.Forms.Keys.Back.ToString()) e.Handled = isNumber;
        }

        private void frmAnaPlanDrug_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form from any child control, including the
            // floating editors.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        this.Close();
                        break;
                    }
            }
        }

        private void m_lsvSelectedDrug_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hides all floating editors and empties the unit list before deciding which one the
            // click reopens.
            this.m_txtInputQTY.Visible = false;
            this.m_txtTotalQuantity.Visible = false;
            this.m_cmbUnit.Visible = false;
            this.m_cmbUnit.Items.Clear();

            // Keeps per-kg and total dose paired: a blank per-kg clears the total, and then a
            // blank total clears the per-kg, so a row has both values or neither.
            if (this.m_lsvSelectedDrug.SelectedItems != null
                && this.m_lsvSelectedDrug.SelectedItems.Count > 0
                && this.m_lsvSelectedDrug.SelectedItems[0].SubItems[2].Text == "")
            {
                this.m_lsvSelectedDrug.SelectedItems[0].SubItems[3].Text = "";
            }
            if (this.m_lsvSelectedDrug.SelectedItems != null
                && this.m_lsvSelectedDrug.SelectedItems.Count > 0
                && this.m_lsvSelectedDrug.SelectedItems[0].SubItems[3].Text == "")
            {
                this.m_lsvSelectedDrug.SelectedItems[0].SubItems[2].Text = "";

            }

            //不包含ListViewItem，返回
            if (m_lsvSelectedDrug.SelectedItems.Count == 0) { return; }
            if (m_lsvSelectedDrug.SelectedItems[0] == null) { return; }
            try
            {
                // The first selected row becomes the edit target that every commit handler writes
                // back to.
                ListViewItem objCurrent = m_lsvSelectedDrug.SelectedItems[0];
                this.m_lviCurrent = objCurrent;
                Rectangle objRect = objCurrent.GetBounds(ItemBoundsPortion.ItemOnly);
                int intCal = 3;
                // Click X picks the editor: between 300 and 380 opens the per-kg box, beyond 460
                // opens the unit combo box, and anything else, including the name columns and X =
                // 0 from SelectedIndexChanged, opens the total-dose box. Each editor is sized and
                // placed over its cell using the grid's position plus the column offset and the
                // row bounds.
                if (e.X > this.m_intGetColLeft(2) && e.X < this.m_intGetColLeft(3))
                {
                    intCal = 2;
                    this.m_txtInputQTY.Width = this.m_lsvSelectedDrug.Columns[intCal].Width;
                    this.m_txtInputQTY.Left = this.m_lsvSelectedDrug.Left + this.m_intGetColLeft(intCal);
                    this.m_txtInputQTY.Top = this.m_lsvSelectedDrug.Top + objRect.Top;
                    this.m_txtInputQTY.Height = objRect.Height;
                    this.m_txtInputQTY.Text = m_lviCurrent.SubItems[intCal].Text;
                    this.m_txtInputQTY.BringToFront();
                    this.m_txtInputQTY.Visible = true;
                    this.m_txtInputQTY.Focus();
                    this.m_txtInputQTY.SelectAll();
                }
                else if (e.X > this.m_intGetColLeft(4))
                {
                    intCal = 4;
                    this.m_cmbUnit.Width = this.m_lsvSelectedDrug.Columns[intCal].Width;
                    this.m_cmbUnit.Height = objRect.Height;
                    this.m_cmbUnit.Left = this.m_lsvSelectedDrug.Left + this.m_intGetColLeft(intCal);
                    this.m_cmbUnit.Top = this.m_lsvSelectedDrug.Top + objRect.Top;
                    // Unit names are reloaded from the domain on each click in the unit column.
                    this.m_mthFillComboBox(this.m_cmbUnit);

                    this.m_cmbUnit.BringToFront();
                    this.m_cmbUnit.Visible = true;
                    this.m_cmbUnit.Focus();
                }
                else
                {
                    intCal = 3;

                    // The total box is placed over column 3 and made 5 pixels shorter than the
                    // row.
                    this.m_txtTotalQuantity.Width = this.m_lsvSelectedDrug.Columns[intCal].Width;
                    this.m_txtTotalQuantity.Left = this.m_lsvSelectedDrug.Left + this.m_intGetColLeft(intCal);
                    this.m_txtTotalQuantity.Height = objRect.Height - 5;
                    this.m_txtTotalQuantity.Top = this.m_lsvSelectedDrug.Top + objRect.Top;
                    this.m_txtTotalQuantity.Text = m_lviCurrent.SubItems[intCal].Text;
                    this.m_txtTotalQuantity.BringToFront();
                    this.m_txtTotalQuantity.Visible = true;
                    this.m_txtTotalQuantity.Focus();
                    this.m_txtTotalQuantity.SelectAll();
                }
            }
            catch (Exception ex)
            {
                // Placement errors are shown to the user rather than propagated.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        private void m_mthFillComboBox(System.Windows.Forms.ComboBox m_cmbUnit)
        {
            string[] strUnitName = null;
            // When the domain returns no unit names the combo box is left as it is.
            m_objDomain.m_lngGetAllUnitName(ref strUnitName);

            if (strUnitName == null || strUnitName.Length == 0) return;
            m_cmbUnit.Items.Clear();

            m_cmbUnit.Items.AddRange(strUnitName);


        }

        private void m_txtTotalQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape only hides the editor without writing column 3; the per-kg column may already
            // have changed through TextChanged.
            if (e.KeyCode == Keys.Escape)
            {
                this.m_txtTotalQuantity.Visible = false;
            }
            else if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Enter stores the total and derives per-kg as total ÷ weight formatted
                    // "#.###", so 30 ÷ 60 gives ".5" with no leading zero; a zero weight or
                    // non-numeric text throws, is swallowed, and leaves the per-kg column
                    // unchanged.
                    this.m_lviCurrent.SubItems[3].Text = this.m_txtTotalQuantity.Text.Trim();
                    this.m_lviCurrent.SubItems[2].Text = (Convert.ToDecimal(this.m_txtTotalQuantity.Text) / (decimal)this.m_fltWeight).ToString("#.###");
                }
                catch (Exception)
                { }

                this.m_txtTotalQuantity.Visible = false;
                // Focus returns to the grid only while the tree is collapsed, so an expanded tree
                // keeps keyboard flow with the catalogue.
                if (!this.m_trvMaterialList.Visible)
                {
                    this.m_lsvSelectedDrug.Focus();

                }
            }
        }

        private void m_trvMaterialList_DoubleClick(object sender, System.EventArgs e)
        {
            // Adds the selected tree drug as a grid row, then moves focus to the total-dose editor
            // so the quantity can be typed.
            this.m_mthAddListViewItem();
            this.m_txtTotalQuantity.Focus();
            this.m_txtTotalQuantity.SelectAll();
        }

        private void m_trvMaterialList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {
                // Enter in the tree behaves like a double-click; the handler ignores its
                // arguments, so nulls are passed.
                this.m_trvMaterialList_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// 隐藏、扩展列表
        /// </summary>
        /// <param Collapse="NewParameter">隐藏：Collapse，扩展：Expand </param>
        private void m_mthFormatFrom(string p_strType)
        {
            // Collapse hides the tree and the supplies list and stretches the grid from the tree's
            // top to 20 px above OK: 286 − 6 − 20 = 260 high with designer positions.
            if (p_strType == "Collapse")
            {
                m_lsvItemList.Visible = false;
                m_trvMaterialList.Visible = false;
                m_lsvSelectedDrug.Top = m_trvMaterialList.Top;
                m_lsvSelectedDrug.Height = m_cmdOK.Top - m_lsvSelectedDrug.Top - 20;
            }
            else if (p_strType == "Expand")
            {
                // Expand shows the tree and puts the grid directly below it: top 6 + 183 = 189,
                // height 286 − 189 − 20 = 77.
                m_trvMaterialList.Visible = true;
                m_trvMaterialList.BringToFront();
                m_lsvSelectedDrug.Top = m_trvMaterialList.Top + m_trvMaterialList.Height;
                m_lsvSelectedDrug.Height = m_cmdOK.Top - m_lsvSelectedDrug.Top - 20;
            }
        }

        /// <summary>
        /// 查询常用药品常用药 -- 药品中文（英文）
        /// </summary>
        /// <param name="p_strType">诱导，抢救、维持、液体、ALL</param>
        private void m_mthGetFamiliarLeechdom(string p_strType)
        {
           DataTable objTable = null;

           // Column 0 of each returned row is taken as a drug ID. Each match found in the tree is
           // selected and double-clicked in code, which appends it to the grid; IDs not in the
           // loaded tree are skipped, and names already in the grid trigger the duplicate message.
           m_objDomain.m_lngGetConventionalLeechdomData(p_strType, ref objTable);
            TreeNode objTreeNode = null;
            if (objTable != null)
            {
                for (int intInsex = 0; intInsex < objTable.Rows.Count; intInsex++)
                {
                    objTreeNode = null;
                    // Each root is searched in turn; once a node is found the search returns at
                    // entry, so the first match in tree order wins.
                    for (int i = 0; i < m_trvMaterialList.Nodes.Count; i++)
                    {
                        m_mthSeachTreeview(objTable.Rows[intInsex][0].ToString(), m_trvMaterialList.Nodes[i], ref objTreeNode);
                    }
                    if (objTreeNode != null)
                    {
                        m_trvMaterialList.SelectedNode = objTreeNode;
                        m_trvMaterialList_DoubleClick(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 搜索节点
        /// </summary>
        /// <param Common="p_strDrugID">药品ID </param>
        /// <param Common="p_trnSeachNode">搜索节点</param>
        /// <param Common="p_Node">返回的节点</param>
        private void m_mthSeachTreeview(string p_strDrugID, TreeNode p_trnSeachNode, ref TreeNode p_trnNode)
        {
            // Depth-first search: stop at a null node or once a match is already held, test this
            // node's drug ID with both sides trimmed, then descend into children until something
            // is found.
            if (p_trnSeachNode == null)
                return;
            if (p_trnNode != null)
                return;
            ValueObject.clsAnaDrugDesc objItemDetail = (ValueObject.clsAnaDrugDesc)p_trnSeachNode.Tag;
            if (objItemDetail != null && objItemDetail.strDrugID.Trim() == p_strDrugID.Trim())
            {
                p_trnNode = p_trnSeachNode;
            }
            for (int intIndex = 0; intIndex < p_trnSeachNode.Nodes.Count; intIndex++)
            {
                m_mthSeachTreeview(p_strDrugID, p_trnSeachNode.Nodes[intIndex], ref p_trnNode);
                if (p_trnNode != null) break;
            }
        }
        /// <summary>
        /// 将常用药保存到常用药表。
        /// </summary>
        private void m_mthSaveConventionalLeechdom()
        {
            // One record per grid row, pairing the row's drug ID from its Tag with the current
            // type.
            jalmeDor.Ana.ValueObject.clsConventionalLeechdom[] objData = new jalmeDor.Ana.ValueObject.clsConventionalLeechdom[m_lsvSelectedDrug.Items.Count];
            jalmeDor.Ana.ValueObject.clsConventionalLeechdom objDesc = null;

            ValueObject.clsAnaDrugDesc objDrugDesc;

            for (int intindex = 0; intindex < m_lsvSelectedDrug.Items.Count; intindex++)
            {
                objDrugDesc = (ValueObject.clsAnaDrugDesc)m_lsvSelectedDrug.Items[intindex].Tag;
                objDesc = new ValueObject.clsConventionalLeechdom();
                objDesc.m_strDrugID = objDrugDesc.strDrugID;
                objDesc.m_strType = m_strType;
                objData[intindex] = objDesc;
            }
            if (objData != null)
            {
                // A positive result from the save triggers m_mthSetConventDrugVoid on the shared
                // clsMedicineDomain instance; with a zero or negative result nothing else is
                // called.
                if (m_objDomain.m_lngSaveConventionalLeechdomData(objData) > 0)
                {
                    jalmeDor.Ana.Base.CommonInfo.clsMedicineDomain.GetInstance().m_mthSetConventDrugVoid();
                }
            }
        }


        private void m_cmdQH_Click(object sender, System.EventArgs e)
        {
            // The button's arrow text is the toggle state: ▼ expands the tree and flips to ▲, ▲
            // collapses and flips back.
            if (this.m_cmdQH.Text == "▼")
            {
                this.m_mthFormatFrom("Expand");
                this.m_cmdQH.Text = "▲";
            }
            else if (this.m_cmdQH.Text == "▲")
            {
                this.m_mthFormatFrom("Collapse");
                this.m_cmdQH.Text = "▼";
            }
        }

        private void m_cmbUnit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter with no unit chosen leaves the combo box open; otherwise the unit is
                // written to column 4, the box is hidden and emptied, and focus returns to the
                // edited row.
                if (this.m_cmbUnit.SelectedItem == null) return;
                this.m_lviCurrent.SubItems[4].Text = this.m_cmbUnit.SelectedItem.ToString();
                this.m_cmbUnit.Visible = false;
                this.m_cmbUnit.Items.Clear();
                this.m_cmbUnit.SelectedItem = null;
                this.m_lsvSelectedDrug.Focus();
                this.m_lviCurrent.Selected = true;
                this.m_lviCurrent.Focused = true;
            }
        }

        private void m_cmbUnit_LostFocus(object sender, System.EventArgs e)
        {
            // Losing focus commits the same way as Enter; with nothing selected the combo box
            // stays visible.
            if (this.m_cmbUnit.SelectedItem == null) return;
            this.m_lviCurrent.SubItems[4].Text = this.m_cmbUnit.SelectedItem.ToString();
            this.m_cmbUnit.Visible = false;
            this.m_cmbUnit.Items.Clear();
            this.m_cmbUnit.SelectedItem = null;
            this.m_lsvSelectedDrug.Focus();
            this.m_lviCurrent.Selected = true;
            this.m_lviCurrent.Focused = true;
        }

        private void m_txtTotalQuantity_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Live update while typing: per-kg = total ÷ weight as "#.###" on the first
                // selected row; incomplete or non-numeric text throws and is ignored. Column 3
                // itself is only written on Enter or Leave.
                this.m_lsvSelectedDrug.SelectedItems[0].SubItems[2].Text = (Convert.ToDecimal(this.m_txtTotalQuantity.Text.Trim()) / (decimal)this.m_fltWeight).ToString("#.###");
            }
            catch (Exception)
            { }
        }

        private void m_txtInputQTY_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Live update while typing: total = per-kg × weight on the first selected row,
                // e.g. 1.5 × 40 = 60; empty or partial text such as "." throws and is ignored.
                this.m_lsvSelectedDrug.SelectedItems[0].SubItems[3].Text = Convert.ToString(Convert.ToSingle(m_txtInputQTY.Text.Trim()) * m_fltWeight);
            }
            catch (Exception)
            { }
        }

        private void m_txtTotalQuantity_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the total editor commits column 3 and recomputes per-kg as on Enter,
                // with the same swallowed errors.
                this.m_lviCurrent.SubItems[3].Text = this.m_txtTotalQuantity.Text.Trim();
                this.m_lviCurrent.SubItems[2].Text = (Convert.ToDecimal(this.m_txtTotalQuantity.Text) / (decimal)this.m_fltWeight).ToString("#.###");
            }
            catch (Exception)
            { }
            // Stays visible when focus went to the grid so that its mouse handlers can reuse or
            // replace the editor.
            if (this.ActiveControl != this.m_lsvSelectedDrug)
            {
                this.m_txtTotalQuantity.Visible = false;
            }
        }
        #endregion

        #region 自动生成的区域
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called with disposing true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_lsvItemList = new System.Windows.Forms.ListView();
            this.mclmCommonUseValueID = new System.Windows.Forms.ColumnHeader();
            this.m_txtUnitDosage = new System.Windows.Forms.TextBox();
            this.m_lblKg = new System.Windows.Forms.Label();
            this.m_lblUnitName = new System.Windows.Forms.Label();
            this.m_lblUnitNameTotal = new System.Windows.Forms.Label();
            this.m_lblTotalDosage = new System.Windows.Forms.Label();
            this.m_lblX = new System.Windows.Forms.Label();
            this.m_lblWeight = new System.Windows.Forms.Label();
            this.m_lblDrugName = new System.Windows.Forms.Label();
            this.m_lsvSelectedDrug = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdClear = new PinkieControls.ButtonXP();
            this.m_txtInputQTY = new System.Windows.Forms.TextBox();
            this.m_txtTotalQuantity = new System.Windows.Forms.TextBox();
            this.m_trvMaterialList = new System.Windows.Forms.TreeView();
            this.m_cmdQH = new PinkieControls.ButtonXP();
            this.m_cmbUnit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(399, 286);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 28);
            this.m_cmdCancel.TabIndex = 50;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(318, 286);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(75, 28);
            this.m_cmdOK.TabIndex = 40;
            this.m_cmdOK.Text = "确 定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_lsvItemList
            // 
            this.m_lsvItemList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvItemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvItemList.CheckBoxes = true;
            this.m_lsvItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mclmCommonUseValueID});
            this.m_lsvItemList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvItemList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvItemList.FullRowSelect = true;
            this.m_lsvItemList.GridLines = true;
            this.m_lsvItemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvItemList.HideSelection = false;
            this.m_lsvItemList.Location = new System.Drawing.Point(9, 9);
            this.m_lsvItemList.MultiSelect = false;
            this.m_lsvItemList.Name = "m_lsvItemList";
            this.m_lsvItemList.Size = new System.Drawing.Size(546, 271);
            this.m_lsvItemList.TabIndex = 29278;
            this.m_lsvItemList.UseCompatibleStateImageBehavior = false;
            this.m_lsvItemList.View = System.Windows.Forms.View.Details;
            // 
            // mclmCommonUseValueID
            // 
            this.mclmCommonUseValueID.Width = 718;
            // 
            // m_txtUnitDosage
            // 
            this.m_txtUnitDosage.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtUnitDosage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtUnitDosage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtUnitDosage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtUnitDosage.Location = new System.Drawing.Point(171, 291);
            this.m_txtUnitDosage.MaxLength = 4;
            this.m_txtUnitDosage.Name = "m_txtUnitDosage";
            this.m_txtUnitDosage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_txtUnitDosage.Size = new System.Drawing.Size(30, 23);
            this.m_txtUnitDosage.TabIndex = 29282;
            this.m_txtUnitDosage.Visible = false;
            this.m_txtUnitDosage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtUnitDosage_KeyUp);
            this.m_txtUnitDosage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtUnitDosage_KeyPress);
            // 
            // m_lblKg
            // 
            this.m_lblKg.AutoSize = true;
            this.m_lblKg.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblKg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblKg.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblKg.Location = new System.Drawing.Point(137, 294);
            this.m_lblKg.Name = "m_lblKg";
            this.m_lblKg.Size = new System.Drawing.Size(28, 14);
            this.m_lblKg.TabIndex = 29283;
            this.m_lblKg.Text = "Kg=";
            this.m_lblKg.Visible = false;
            // 
            // m_lblUnitName
            // 
            this.m_lblUnitName.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblUnitName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblUnitName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblUnitName.Location = new System.Drawing.Point(287, 233);
            this.m_lblUnitName.Name = "m_lblUnitName";
            this.m_lblUnitName.Size = new System.Drawing.Size(18, 15);
            this.m_lblUnitName.TabIndex = 29284;
            this.m_lblUnitName.Visible = false;
            // 
            // m_lblUnitNameTotal
            // 
            this.m_lblUnitNameTotal.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblUnitNameTotal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblUnitNameTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblUnitNameTotal.Location = new System.Drawing.Point(399, 247);
            this.m_lblUnitNameTotal.Name = "m_lblUnitNameTotal";
            this.m_lblUnitNameTotal.Size = new System.Drawing.Size(18, 15);
            this.m_lblUnitNameTotal.TabIndex = 29285;
            this.m_lblUnitNameTotal.Visible = false;
            // 
            // m_lblTotalDosage
            // 
            this.m_lblTotalDosage.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblTotalDosage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblTotalDosage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblTotalDosage.Location = new System.Drawing.Point(372, 233);
            this.m_lblTotalDosage.Name = "m_lblTotalDosage";
            this.m_lblTotalDosage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_lblTotalDosage.Size = new System.Drawing.Size(42, 15);
            this.m_lblTotalDosage.TabIndex = 29286;
            this.m_lblTotalDosage.Visible = false;
            // 
            // m_lblX
            // 
            this.m_lblX.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblX.Location = new System.Drawing.Point(107, 294);
            this.m_lblX.Name = "m_lblX";
            this.m_lblX.Size = new System.Drawing.Size(10, 15);
            this.m_lblX.TabIndex = 29287;
            this.m_lblX.Text = "×";
            this.m_lblX.Visible = false;
            // 
            // m_lblWeight
            // 
            this.m_lblWeight.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblWeight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblWeight.Location = new System.Drawing.Point(324, 233);
            this.m_lblWeight.Name = "m_lblWeight";
            this.m_lblWeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_lblWeight.Size = new System.Drawing.Size(28, 15);
            this.m_lblWeight.TabIndex = 29288;
            this.m_lblWeight.Visible = false;
            // 
            // m_lblDrugName
            // 
            this.m_lblDrugName.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblDrugName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblDrugName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblDrugName.Location = new System.Drawing.Point(37, 233);
            this.m_lblDrugName.Name = "m_lblDrugName";
            this.m_lblDrugName.Size = new System.Drawing.Size(225, 15);
            this.m_lblDrugName.TabIndex = 29289;
            this.m_lblDrugName.Visible = false;
            // 
            // m_lsvSelectedDrug
            // 
            this.m_lsvSelectedDrug.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.m_lsvSelectedDrug.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvSelectedDrug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvSelectedDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader9,
            this.columnHeader11});
            this.m_lsvSelectedDrug.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSelectedDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSelectedDrug.FullRowSelect = true;
            this.m_lsvSelectedDrug.GridLines = true;
            this.m_lsvSelectedDrug.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvSelectedDrug.HideSelection = false;
            this.m_lsvSelectedDrug.Location = new System.Drawing.Point(9, 192);
            this.m_lsvSelectedDrug.MultiSelect = false;
            this.m_lsvSelectedDrug.Name = "m_lsvSelectedDrug";
            this.m_lsvSelectedDrug.Size = new System.Drawing.Size(546, 88);
            this.m_lsvSelectedDrug.TabIndex = 20;
            this.m_lsvSelectedDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvSelectedDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvSelectedDrug.SelectedIndexChanged += new System.EventHandler(this.m_lsvSelectedDrug_SelectedIndexChanged);
            this.m_lsvSelectedDrug.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_lsvSelectedDrug_MouseUp);
            this.m_lsvSelectedDrug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lsvSelectedDrug_MouseDown);
            this.m_lsvSelectedDrug.DoubleClick += new System.EventHandler(this.m_lsvSelectedDrug_DoubleClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "中文名称";
            this.columnHeader6.Width = 150;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "英文名称";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "每kg量";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "用量";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "单位";
            // 
            // m_cmdClear
            // 
            this.m_cmdClear.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdClear.DefaultScheme = true;
            this.m_cmdClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdClear.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdClear.Hint = "";
            this.m_cmdClear.Location = new System.Drawing.Point(480, 286);
            this.m_cmdClear.Name = "m_cmdClear";
            this.m_cmdClear.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdClear.Size = new System.Drawing.Size(75, 28);
            this.m_cmdClear.TabIndex = 60;
            this.m_cmdClear.Text = "清 空";
            this.m_cmdClear.Click += new System.EventHandler(this.m_cmdClear_Click);
            // 
            // m_txtInputQTY
            // 
            this.m_txtInputQTY.BackColor = System.Drawing.Color.White;
            this.m_txtInputQTY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInputQTY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInputQTY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInputQTY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtInputQTY.Location = new System.Drawing.Point(217, 291);
            this.m_txtInputQTY.MaxLength = 6;
            this.m_txtInputQTY.Name = "m_txtInputQTY";
            this.m_txtInputQTY.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_txtInputQTY.Size = new System.Drawing.Size(45, 23);
            this.m_txtInputQTY.TabIndex = 30;
            this.m_txtInputQTY.Visible = false;
            this.m_txtInputQTY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInputQTY_KeyDown);
            this.m_txtInputQTY.Leave += new System.EventHandler(this.m_txtInputQTY_Leave);
            this.m_txtInputQTY.TextChanged += new System.EventHandler(this.m_txtInputQTY_TextChanged);
            this.m_txtInputQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInputQTY_KeyPress);
            // 
            // m_txtTotalQuantity
            // 
            this.m_txtTotalQuantity.BackColor = System.Drawing.Color.White;
            this.m_txtTotalQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTotalQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTotalQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtTotalQuantity.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtTotalQuantity.Location = new System.Drawing.Point(267, 291);
            this.m_txtTotalQuantity.MaxLength = 6;
            this.m_txtTotalQuantity.Name = "m_txtTotalQuantity";
            this.m_txtTotalQuantity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_txtTotalQuantity.Size = new System.Drawing.Size(45, 23);
            this.m_txtTotalQuantity.TabIndex = 29290;
            this.m_txtTotalQuantity.Visible = false;
            this.m_txtTotalQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtTotalQuantity_KeyDown);
            this.m_txtTotalQuantity.Leave += new System.EventHandler(this.m_txtTotalQuantity_Leave);
            this.m_txtTotalQuantity.TextChanged += new System.EventHandler(this.m_txtTotalQuantity_TextChanged);
            this.m_txtTotalQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInputQTY_KeyPress);
            // 
            // m_trvMaterialList
            // 
            this.m_trvMaterialList.BackColor = System.Drawing.SystemColors.Info;
            this.m_trvMaterialList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvMaterialList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvMaterialList.Location = new System.Drawing.Point(9, 6);
            this.m_trvMaterialList.Name = "m_trvMaterialList";
            this.m_trvMaterialList.Size = new System.Drawing.Size(546, 183);
            this.m_trvMaterialList.TabIndex = 29291;
            this.m_trvMaterialList.DoubleClick += new System.EventHandler(this.m_trvMaterialList_DoubleClick);
            this.m_trvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_trvMaterialList_KeyDown);
            // 
            // m_cmdQH
            // 
            this.m_cmdQH.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQH.DefaultScheme = true;
            this.m_cmdQH.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQH.Hint = "";
            this.m_cmdQH.Location = new System.Drawing.Point(558, 6);
            this.m_cmdQH.Name = "m_cmdQH";
            this.m_cmdQH.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQH.Size = new System.Drawing.Size(18, 18);
            this.m_cmdQH.TabIndex = 29292;
            this.m_cmdQH.Text = "▼";
            this.m_cmdQH.Click += new System.EventHandler(this.m_cmdQH_Click);
            // 
            // m_cmbUnit
            // 
            this.m_cmbUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmbUnit.Location = new System.Drawing.Point(171, 230);
            this.m_cmbUnit.Name = "m_cmbUnit";
            this.m_cmbUnit.Size = new System.Drawing.Size(91, 22);
            this.m_cmbUnit.TabIndex = 29293;
            this.m_cmbUnit.Visible = false;
            this.m_cmbUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cmbUnit_KeyDown);
            this.m_cmbUnit.LostFocus += new System.EventHandler(this.m_cmbUnit_LostFocus);
            // 
            // frmAnaPlanDrug
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(578, 323);
            this.Controls.Add(this.m_trvMaterialList);
            this.Controls.Add(this.m_cmdQH);
            this.Controls.Add(this.m_txtTotalQuantity);
            this.Controls.Add(this.m_txtInputQTY);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdClear);
            this.Controls.Add(this.m_lblX);
            this.Controls.Add(this.m_lblDrugName);
            this.Controls.Add(this.m_lblWeight);
            this.Controls.Add(this.m_lblTotalDosage);
            this.Controls.Add(this.m_lblUnitNameTotal);
            this.Controls.Add(this.m_lblUnitName);
            this.Controls.Add(this.m_lblKg);
            this.Controls.Add(this.m_txtUnitDosage);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_lsvItemList);
            this.Controls.Add(this.m_cmbUnit);
            this.Controls.Add(this.m_lsvSelectedDrug);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAnaPlanDrug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMedicationList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaPlanDrug_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// Set only through Input; only read when the form was not opened through
        /// m_strShowDrugForm.
        /// </summary>
        private System.Windows.Forms.Control m_ctlInput;

        private System.ComponentModel.Container components;

        private PinkieControls.ButtonXP m_cmdCancel;
        private PinkieControls.ButtonXP m_cmdOK;
        internal System.Windows.Forms.ListView m_lsvItemList;
        private System.Windows.Forms.ColumnHeader mclmCommonUseValueID;
        internal System.Windows.Forms.TextBox m_txtUnitDosage;
        internal System.Windows.Forms.Label m_lblTotalDosage;
        internal System.Windows.Forms.Label m_lblWeight;
        internal System.Windows.Forms.Label m_lblUnitName;
        internal System.Windows.Forms.Label m_lblUnitNameTotal;
        internal System.Windows.Forms.Label m_lblDrugName;
        private System.Windows.Forms.Label m_lblKg;
        private System.Windows.Forms.Label m_lblX;

        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private PinkieControls.ButtonXP m_cmdClear;
        internal System.Windows.Forms.ListView m_lsvSelectedDrug;
        /// <summary>
        /// Assigned in Load to the total-dose column header.
        /// </summary>
        private System.Windows.Forms.ColumnHeader InputQTY;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        /// <summary>
        /// Left offset of InputQTY computed in Load from the column widths.
        /// </summary>
        private int colStartPosition;

        /// <summary>
        /// Grid row the floating editors currently write into; MouseDown sets it, and the Enter,
        /// Leave and unit handlers read it.
        /// </summary>
        private System.Windows.Forms.ListViewItem m_lviCurrent;
        internal System.Windows.Forms.TextBox m_txtInputQTY;

        internal System.Windows.Forms.TextBox m_txtTotalQuantity;
        internal System.Windows.Forms.TreeView m_trvMaterialList;
        private PinkieControls.ButtonXP m_cmdQH;
        private System.Windows.Forms.ComboBox m_cmbUnit;
    }
}
