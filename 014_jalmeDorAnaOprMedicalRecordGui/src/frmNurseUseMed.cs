/*
 * Builds an ordered list of commonly used drugs for one use type and turns it into a dose summary.
 * On load the tree of items is filled. The saved drugs for m_strType are found in that tree by ID
 * and added to the list. Clicking a row opens one of three hidden editors over the clicked column:
 * a per-kg box, a total box, or a unit combo. Their key and leave handlers write back to
 * m_lviCurrent, converting between per-kg and total through m_fltWeight. OK saves the list order
 * through the controller, then hands the summary either to m_strShowDrugForm's caller or to the
 * Input control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Control;

using jalmeDor.Ana.Base.Utility;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 护士长常用药界面
    /// </summary>
    public partial class frmNurseUseMed : Form
    {
        /// <summary>
        /// 输入外部的text控件
        /// </summary>
        public System.Windows.Forms.Control Input
        {
            // Only read by OK when the form was not opened through m_strShowDrugForm. In that case
            // it must be a ctlRichTextBox, because m_cmdOK_Click casts it to that type.
            set
            {
                m_ctlInput = value;
            }
        }

        /// <summary>
        /// 外部的TEXT控件
        /// </summary>
        private System.Windows.Forms.Control m_ctlInput;

        /// <summary>
        /// Set on load to the fourth list column (total dose). It is only used to compute
        /// colStartPosition.
        /// </summary>
        private ColumnHeader InputQTY;

        /// <summary>
        /// Passed to the controller to filter the tree and to fetch saved drugs, and written into
        /// each saved row's usetype. Load turns null or empty into "ALL".
        /// </summary>
        public string m_strType = "ALL";
        private clsCtl_NurseUseMed m_objController = new clsCtl_NurseUseMed();

        /// <summary>
        /// Multiplier between the two dose columns: total = per-kg × weight, and per-kg = total /
        /// weight. When it is zero, the decimal division throws and the handlers' catch blocks
        /// leave per-kg unchanged.
        /// </summary>
        public float m_fltWeight = 0.0f;

        /// <summary>
        /// 当前项目
        /// </summary>
        private ListViewItem m_lviCurrent;

        /// <summary>
        /// Returned by m_strShowDrugForm. Only OK assigns it, so closing by Cancel or Escape
        /// returns whatever it held before, which is empty for a new form.
        /// </summary>
        private string m_strOutString = "";
        /// <summary>
        /// True only while ShowDialog runs inside m_strShowDrugForm. OK uses it to choose between
        /// m_strOutString and m_ctlInput as the target.
        /// </summary>
        private bool m_blnOpenByFun = false;

        /// <summary>
        /// 拉大小窗口位置
        /// </summary>
        private int colStartPosition = 0;

        /// <summary>
        /// 常用药保存表
        /// </summary>
        private DataTable m_dtbConventionalLeechdom = null;

        #region -- Windows 窗体设计器生成的代码  --

        public frmNurseUseMed()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 自作函数
        /// </summary>
        /// <returns></returns>
        public string m_strShowDrugForm(string strFormTitle, float fltWeight)
        {
            // Title and weight are set before ShowDialog, so Load and the dose editors already see
            // the caller's weight.
            this.Text = strFormTitle;

            this.m_fltWeight = fltWeight;

            m_blnOpenByFun = true;

            // Blocks until the dialog closes. The flag is cleared afterwards so a later non-modal
            // use sends its result to the Input control.
            this.ShowDialog();

            m_blnOpenByFun = false;

            return m_strOutString;
        }

        #endregion

        private void frmNurseUseMed_Load(object sender, EventArgs e)
        {
            // The tree is first loaded unfiltered ("" is the same argument chkAll uses for all
            // items). This lets the saved drugs be found even if they fall outside the m_strType
            // filter.
            this.m_trvMaterialList.Nodes.Clear();
            this.m_objController.m_mthGetAllItems("", this.m_trvMaterialList);

            //设置界面
            this.m_mthFormatFrom("Collapse");

            // Must run before the type is used to query the saved drugs.
            if (m_strType == null || m_strType.Length == 0)
            {
                m_strType = "ALL";
            }

            //取常用药
            this.m_mthGetFamiliarLeechdom(m_strType);

            //取控制TreeView
            this.m_objController.m_mthGetAllItems(m_strType, this.m_trvMaterialList);

            // With the designer widths, colStartPosition = 175 + 151 + 80 = 406 pixels.
            InputQTY = this.m_lsvSelectedDrug.Columns[3];
            colStartPosition = this.CaluColStartPosition(InputQTY);
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            string strGetString = "";

            // Builds "name total unit" entries joined by " , ", skipping rows whose total
            // (SubItems[3]) is blank. Example: rows A 10 mg, B blank, C 5 ml give "A 10 mg , C 5
            // ml ". Later entries keep a trailing space; the first does not.
            for (int i = 0; i < this.m_lsvSelectedDrug.Items.Count; i++)
            {
                if (strGetString == "")
                {
                    if (this.m_lsvSelectedDrug.Items[i].SubItems[3].Text.Trim().Length != 0)
                    {
                        strGetString = this.m_lsvSelectedDrug.Items[i].SubItems[0].Text + " ";
                        strGetString += this.m_lsvSelectedDrug.Items[i].SubItems[3].Text + " ";
                        strGetString += this.m_lsvSelectedDrug.Items[i].SubItems[4].Text;
                    }
                }
                else
                {
                    if (this.m_lsvSelectedDrug.Items[i].SubItems[3].Text.Trim().Length != 0)
                    {
                        strGetString += " , " + this.m_lsvSelectedDrug.Items[i].SubItems[0].Text + " ";
                        strGetString += this.m_lsvSelectedDrug.Items[i].SubItems[3].Text + " ";
                        strGetString += this.m_lsvSelectedDrug.Items[i].SubItems[4].Text + " ";
                    }
                }
            }

            //保存常用药
            this.m_mthSaveConventionalLeechdom();

            if (m_blnOpenByFun)
            {
                m_strOutString = strGetString;
            }
            else
            {
                ((ctlRichTextBox)m_ctlInput).m_mthSetNewText(strGetString, "<r></r>");
            }

            Close();
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_txtUnitDosage_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字
            bool blnCancel = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString() ||
                    e.KeyChar.ToString() == ".".ToString())
                {
                    blnCancel = false;
                    break;
                }
            }

            if (e.KeyChar == Convert.ToChar(8)) return;

            if (e.KeyChar.ToString() != Keys.Back.ToString()) e.Handled = blnCancel;
        }

        private void m_mthAddListViewItem()
        {
            // Nodes without a Tag are skipped. A Tag that is present must be a clsAnaDrugDesc for
            // the cast below to succeed.
            if (this.m_trvMaterialList.SelectedNode == null || this.m_trvMaterialList.SelectedNode.Tag == null) return;

            clsAnaDrugDesc objAnaDrugDesc = (clsAnaDrugDesc)this.m_trvMaterialList.SelectedNode.Tag;

            // Duplicates are detected by Chinese name, not by drug ID.
            foreach (ListViewItem item in this.m_lsvSelectedDrug.Items)
            {
                if (item.SubItems[0].Text == objAnaDrugDesc.strDrugName)
                {
                    clsPublic.ShowInformationMessageBox("不能重复添加 [" + item.SubItems[0].Text + "] ");
                    return;
                }
            }

            // Columns are name, English name, per-kg (empty), total (empty) and the drug's default
            // unit. The Tag keeps the descriptor, from which m_mthSaveConventionalLeechdom later
            // takes the drug ID.
            ListViewItem lviItem = new ListViewItem(objAnaDrugDesc.strDrugName);
            lviItem.SubItems.Add(objAnaDrugDesc.strEnglishName);
            lviItem.SubItems.Add("");
            lviItem.SubItems.Add("");
            lviItem.SubItems.Add(objAnaDrugDesc.strUnitName);

            lviItem.Tag = objAnaDrugDesc;
            lviItem.Selected = true;

            this.m_lsvSelectedDrug.Items.Add(lviItem);
            this.m_lsvSelectedDrug.EnsureVisible(lviItem.Index);
        }

        private void m_cmdClear_Click(object sender, EventArgs e)
        {
            // After clearing, OK still builds an empty string. The save then makes no controller
            // call, because the table has no rows.
            this.m_lsvSelectedDrug.Items.Clear();
        }

        private void m_txtInputQTY_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down only change the selection. SelectedIndexChanged then runs MouseDown with
            // X = 0, which commits this box through Leave and opens the total editor on the new
            // row.
            if (e.KeyCode == Keys.Down)
            {
                if (m_lviCurrent.Index + 1 < m_lsvSelectedDrug.Items.Count)
                    m_lsvSelectedDrug.Items[m_lviCurrent.Index + 1].Selected = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                if (m_lviCurrent.Index - 1 >= 0)
                    m_lsvSelectedDrug.Items[m_lviCurrent.Index - 1].Selected = true;
            }

            // Example: per-kg 0.5 with weight 60 gives a total of 30. Text that does not parse
            // empties the total.
            if (e.KeyCode == Keys.Enter)
            {
                m_lviCurrent.SubItems[2].Text = m_txtInputQTY.Text.Trim();
                float fltPerKg;
                m_lviCurrent.SubItems[3].Text = float.TryParse(m_lviCurrent.SubItems[2].Text, out fltPerKg) ? Convert.ToString(fltPerKg * m_fltWeight) : "";
                m_txtInputQTY.Visible = false;
                m_txtInputQTY.Text = "";
                m_lsvSelectedDrug.Focus();
                m_lviCurrent.Selected = true;
                m_lviCurrent.Focused = true;
            }
        }

        /// <summary>
        /// 根据传进来的列号求得该列的左边距
        /// </summary>
        /// <param name="intCol"></param>
        /// <returns></returns>
        private int m_intGetColLeft(int intCol)
        {
            // Sums the widths of the columns left of intCol; an index past the end is clamped to
            // the last column. With the designer widths, column 2 starts at 326, column 3 at 406
            // and column 4 at 486.
            int i = 0;
            if (intCol >= m_lsvSelectedDrug.Columns.Count)
                intCol = m_lsvSelectedDrug.Columns.Count - 1;
            for (int j = 0; j < intCol; j++)
            {
                i += m_lsvSelectedDrug.Columns[j].Width;
            }
            return i;
        }

        /// <summary>
        /// 计算列信息
        /// </summary>
        /// <param name="p_ColHeader"></param>
        /// <returns></returns>
        private int CaluColStartPosition(ColumnHeader p_ColHeader)
        {
            // Same sum as m_intGetColLeft, found from the header. If the header is not in the
            // list, IndexOf gives -1 and the result is 0.
            int colStartPosition = 0;

            for (int i = 0; i < m_lsvSelectedDrug.Columns.IndexOf(p_ColHeader); i++)
            {
                colStartPosition += m_lsvSelectedDrug.Columns[i].Width;
            }

            return colStartPosition;
        }

        private void m_lsvSelectedDrug_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passing coordinates (0,0) makes MouseDown take its default branch, so a selection
            // change opens the total editor. A mouse click can raise both this and the real
            // MouseDown.
            m_lsvSelectedDrug_MouseDown(sender, new System.Windows.Forms.MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));

            return;
        }

        private void m_lsvSelectedDrug_DoubleClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要删除吗？", "删除确认", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Cancel)
                return;

            // MultiSelect is off, so SelectedItems[0] is the only selected row. Double-clicking a
            // row implies a selection.
            this.m_lsvSelectedDrug.Items.Remove(this.m_lsvSelectedDrug.SelectedItems[0]);
        }

        private void m_lsvSelectedDrug_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseDown has already placed and shown one editor. The click's release would leave
            // focus in the list, so focus is given back to that editor here. For the combo, its
            // selection is reset and its list is dropped down.
            if (m_txtInputQTY.Visible)
                m_txtInputQTY.Focus();
            if (m_txtTotalQuantity.Visible)
                m_txtTotalQuantity.Focus();
            if (m_cmbUnit.Visible)
            {
                this.m_cmbUnit.Focus();
                this.m_cmbUnit.SelectedItem = null;
                this.m_cmbUnit.Text = "";
                this.m_cmbUnit.DroppedDown = true;
            }
        }

        private void m_txtInputQTY_Leave(object sender, EventArgs e)
        {
            try
            {
                // Commits the same way as pressing Enter, but without moving focus.
                m_lviCurrent.SubItems[2].Text = m_txtInputQTY.Text.Trim();
                float fltPerKg;
                m_lviCurrent.SubItems[3].Text = float.TryParse(m_lviCurrent.SubItems[2].Text, out fltPerKg) ? Convert.ToString(fltPerKg * m_fltWeight) : "";
            }
            catch (Exception)
            {
            }

            // When focus went back to the list, MouseDown decides what is shown instead.
            if (this.ActiveControl != m_lsvSelectedDrug)
                m_txtInputQTY.Visible = false;
        }

        /// <summary>
        /// Also handles m_txtTotalQuantity's KeyPress. Each character is checked on its own, so
        /// digits and '.' pass without regard to where they fall. Text that still fails to parse is
        /// handled by the TryParse and try blocks in the other handlers.
        /// </summary>
        private void m_txtInputQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字
            bool blnCancel = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString() ||
                    e.KeyChar.ToString() == ".".ToString())
                {
                    blnCancel = false;
                    break;
                }
            }

            // Character 8 is backspace, so it is always let through.
            if (e.KeyChar == Convert.ToChar(8)) return;

            // Keys.Back.ToString() is the word "Back", which never equals a one-character string.
            // So every other key, including other control characters, is cancelled unless it was a
            // digit or '.'.
            if (e.KeyChar.ToString() != Keys.Back.ToString()) e.Handled = blnCancel;
        }

        private void frmAnaPlanDrug_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the dialog from any control. This path neither
            // saves nor produces output.
            switch (e.KeyCode)
            {
                case (System.Windows.Forms.Keys.Escape):
                    Close();
                    break;
            }
        }

        private void m_lsvSelectedDrug_MouseDown(object sender, MouseEventArgs e)
        {
            // Every click starts by hiding all three editors and emptying the unit list.
            m_txtInputQTY.Visible = false;
            m_txtTotalQuantity.Visible = false;
            m_cmbUnit.Visible = false;
            m_cmbUnit.Items.Clear();

            //为空数据的transaction做处理
            if (this.m_lsvSelectedDrug.SelectedItems != null && this.m_lsvSelectedDrug.SelectedItems.Count > 0 && this.m_lsvSelectedDrug.SelectedItems[0].SubItems[2].Text == "")
                this.m_lsvSelectedDrug.SelectedItems[0].SubItems[3].Text = "";
            if (this.m_lsvSelectedDrug.SelectedItems != null && this.m_lsvSelectedDrug.SelectedItems.Count > 0 && this.m_lsvSelectedDrug.SelectedItems[0].SubItems[3].Text == "")
                this.m_lsvSelectedDrug.SelectedItems[0].SubItems[2].Text = "";

            if (this.m_lsvSelectedDrug.SelectedItems.Count == 0) return;
            if (this.m_lsvSelectedDrug.SelectedItems[0] == null) return;
            try
            {
                ListViewItem lviItem;
                lviItem = this.m_lsvSelectedDrug.SelectedItems[0];
                m_lviCurrent = lviItem;
                Rectangle rect = lviItem.GetBounds(ItemBoundsPortion.ItemOnly);

                // Chooses the editor by the click's X position, using the column offsets. With the
                // designer widths, X = 350 falls between 326 and 406 and gives the per-kg box. X =
                // 500 is past 486 and gives the unit combo. Anything else, such as X = 100, gives
                // the total box.
                int intCol = 3;
                //第5行是下拉列表 不用设置TEXT
                //TEXT控件的TAG在SELECTED和ENTER中设置
                if (e.X > m_intGetColLeft(2) && e.X < m_intGetColLeft(3))
                {     //中药 剂量
                    intCol = 2;
                    m_txtInputQTY.Width = m_lsvSelectedDrug.Columns[intCol].Width;
                    m_txtInputQTY.Left = m_lsvSelectedDrug.Left + m_intGetColLeft(intCol);
                    // rect comes from the list's own coordinates, and the editors share the list's
                    // group box parent. So adding the list's Top places the editor on the clicked
                    // row.
                    m_txtInputQTY.Top = m_lsvSelectedDrug.Top + rect.Top;
                    m_txtInputQTY.Height = rect.Height;
                    m_txtInputQTY.Text = m_lviCurrent.SubItems[intCol].Text;
                    m_txtInputQTY.BringToFront();
                    m_txtInputQTY.Visible = true;
                    m_txtInputQTY.Focus();
                    m_txtInputQTY.SelectAll();
                }
                else if (e.X > m_intGetColLeft(4))
                { //剂量单位
                    intCol = 4;
                    m_cmbUnit.Width = m_lsvSelectedDrug.Columns[intCol].Width; ;
                    m_cmbUnit.Height = rect.Height;
                    m_cmbUnit.Left = m_lsvSelectedDrug.Left + m_intGetColLeft(intCol);
                    m_cmbUnit.Top = m_lsvSelectedDrug.Top + rect.Top;
                    m_mthFillComboBox(m_cmbUnit);
                    m_cmbUnit.BringToFront();
                    m_cmbUnit.Visible = true;
                    m_cmbUnit.Focus();
                }
                else
                {     //其与  总 剂量
                    intCol = 3;
                    m_txtTotalQuantity.Width = m_lsvSelectedDrug.Columns[intCol].Width;
                    m_txtTotalQuantity.Left = m_lsvSelectedDrug.Left + m_intGetColLeft(intCol);
                    m_txtTotalQuantity.Height = rect.Height - 5;
                    m_txtTotalQuantity.Top = m_lsvSelectedDrug.Top + rect.Top;
                    m_txtTotalQuantity.Text = m_lviCurrent.SubItems[intCol].Text;
                    m_txtTotalQuantity.BringToFront();
                    m_txtTotalQuantity.Visible = true;
                    m_txtTotalQuantity.Focus();
                    m_txtTotalQuantity.SelectAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The parameter has the same name as the field but is the control being filled. If the
        /// controller returns no names, the combo stays empty, since MouseDown already cleared it.
        /// </summary>
        private void m_mthFillComboBox(ComboBox m_cmbUnit)
        {
            string[] objNameList = null;
            this.m_objController.m_lngGetAllUnitName(ref objNameList);

            if (objNameList == null || objNameList.Length == 0)
            {
                return;
            }

            m_cmbUnit.Items.Clear();
            m_cmbUnit.Items.AddRange(objNameList);
        }

        private void m_txtTotalQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the box without writing the text back.
            if (e.KeyCode == Keys.Escape)
            {
                m_txtTotalQuantity.Visible = false;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    m_lviCurrent.SubItems[3].Text = m_txtTotalQuantity.Text.Trim();
                    // Example: a total of 30 with weight 60 gives "0.5"; with weight 3, a total of
                    // 10 gives "3.333". A total of 0 formats to "" because "#" prints no zero
                    // digits. If parsing or division fails, only the total has been updated.
                    m_lviCurrent.SubItems[2].Text = (Convert.ToDecimal(m_txtTotalQuantity.Text) / (decimal)m_fltWeight).ToString("#.###");
                }
                catch (Exception)
                {
                }

                m_txtTotalQuantity.Visible = false;

                // Focus returns to the list only while the tree group is collapsed.
                if (!gpbAll.Visible)
                    m_lsvSelectedDrug.Focus();
            }
        }

        private void m_trvMaterialList_DoubleClick(object sender, EventArgs e)
        {
            this.m_mthAddListViewItem();

            m_txtTotalQuantity.Focus();
            m_txtTotalQuantity.SelectAll();
        }

        private void m_trvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_trvMaterialList_DoubleClick(null, null);
        }

        /// <summary>
        /// 格式界面
        /// </summary>
        /// <param name="p_strType"></param>
        private void m_mthFormatFrom(string p_strType)
        {
            // Only "Collapse" and "Expand" have an effect. When the tree group is hidden, the
            // docked common group fills its space.
            if (p_strType == "Collapse")
            {//折
                gpbAll.Visible = false;
            }
            else if (p_strType == "Expand")
            { //开
                gpbAll.Visible = true;
            }
        }

        /// <summary>
        /// 获取常用药
        /// </summary>
        private void m_mthGetFamiliarLeechdom(string p_strType)
        {
            DataTable p_dtbConventionalLeechdom = null;

            // Column 0 of each returned row is taken as the drug ID. Rows are handled in the order
            // returned, which sets the list order.
            this.m_objController.m_lngGetConventionalLeechdomData(p_strType, out p_dtbConventionalLeechdom);

            TreeNode p_trnNode = null;
            if (p_dtbConventionalLeechdom != null)
            {
                for (int i = 0; i < p_dtbConventionalLeechdom.Rows.Count; i++)
                {
                    p_trnNode = null;
                    // Every root is searched, but the search stops adding once a match is held in
                    // p_trnNode.
                    for (int j = 0; j < m_trvMaterialList.Nodes.Count; j++)
                    {
                        this.m_mthSeachTreeview(p_dtbConventionalLeechdom.Rows[i][0].ToString(), m_trvMaterialList.Nodes[j], ref p_trnNode);
                    }

                    if (p_trnNode != null)
                    {
                        this.m_trvMaterialList.SelectedNode = p_trnNode;
                        // Reuses the double-click path, so the duplicate-name check and row layout
                        // apply to preloaded drugs too. IDs not found in the tree are skipped
                        // silently.
                        this.m_trvMaterialList_DoubleClick(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 搜索树节点
        /// </summary>
        /// <param name="p_strDrugID"></param>
        /// <param name="p_trnSeachNode"></param>
        /// <param name="p_trnNode"></param>
        private void m_mthSeachTreeview(string p_strDrugID, TreeNode p_trnSeachNode, ref TreeNode p_trnNode)
        {
            // Depth-first, pre-order search. It returns as soon as a match has been stored, so the
            // first node in tree order wins.
            if (p_trnSeachNode == null) { return; };
            if (p_trnNode != null) { return; };

            clsAnaDrugDesc objAnaDrugDesc = (clsAnaDrugDesc)p_trnSeachNode.Tag;

            if (objAnaDrugDesc != null)
            {
                // IDs are compared after trimming both sides. A node with a null Tag is not
                // compared, but its children are still searched.
                if (objAnaDrugDesc.strDrugID.Trim() == p_strDrugID.Trim())
                    p_trnNode = p_trnSeachNode;
            }

            for (int i = 0; i < p_trnSeachNode.Nodes.Count; i++)
            {
                this.m_mthSeachTreeview(p_strDrugID, p_trnSeachNode.Nodes[i], ref p_trnNode);
                if (p_trnNode != null) { return; };
            }
        }

        /// <summary>
        /// 保存常用药
        /// </summary>
        private void m_mthSaveConventionalLeechdom()
        {
            // The table is built once and then reused, with its rows cleared on each save.
            if (m_dtbConventionalLeechdom == null)
            {
                m_dtbConventionalLeechdom = new DataTable("m_dtbConventionalLeechdom");
                m_dtbConventionalLeechdom.Columns.Add("drug_id", typeof(string));
                m_dtbConventionalLeechdom.Columns.Add("usetype", typeof(string));
                m_dtbConventionalLeechdom.Columns.Add("sort", typeof(int));
            }

            m_dtbConventionalLeechdom.Rows.Clear();

            clsAnaDrugDesc objAnaDrugDesc;
            for (int i = 0; i < m_lsvSelectedDrug.Items.Count; i++)
            {
                objAnaDrugDesc = (clsAnaDrugDesc)m_lsvSelectedDrug.Items[i].Tag;
                DataRow row = m_dtbConventionalLeechdom.NewRow();

                row["drug_id"] = objAnaDrugDesc.strDrugID;
                row["usetype"] = m_strType;
                // sort is the 1-based display position, so moving rows with the up and down
                // buttons changes what is stored.
                row["sort"] = i + 1;
                row.EndEdit();
                m_dtbConventionalLeechdom.Rows.Add(row);
            }

            if (m_dtbConventionalLeechdom != null && m_dtbConventionalLeechdom.Rows.Count > 0)
            {
                long lngRes = m_objController.m_lngSaveConventionalLeechdomData(m_dtbConventionalLeechdom);

                // Runs only when the controller reports a positive result.
                if (lngRes > 0)
                {
                    clsMedicineDomain.GetInstance().m_mthSetConventDrugVoid();
                }
            }
        }

        /// <summary>
        /// 折叠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdQH_Click(object sender, EventArgs e)
        {
            // The button's text is the only record of whether the tree is expanded.
            if (m_cmdQH.Text == "▼")
            {
                m_mthFormatFrom("Expand");
                m_cmdQH.Text = "▲";
            }
            else if (m_cmdQH.Text == "▲")
            {
                m_mthFormatFrom("Collapse");
                m_cmdQH.Text = "▼";
            }
        }

        private void m_cmbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter with nothing chosen keeps the combo open.
                if (m_cmbUnit.SelectedItem == null) return;

                m_lviCurrent.SubItems[4].Text = m_cmbUnit.SelectedItem.ToString();
                m_cmbUnit.Visible = false;
                m_cmbUnit.Items.Clear();
                m_cmbUnit.SelectedItem = null;

                m_lsvSelectedDrug.Focus();
                m_lviCurrent.Selected = true;
                m_lviCurrent.Focused = true;
            }
        }

        private void m_cmbUnit_LostFocus(object sender, EventArgs e)
        {
            // Losing focus with no selection leaves the combo visible and the row unchanged.
            if (m_cmbUnit.SelectedItem != null)
            {
                m_lviCurrent.SubItems[4].Text = m_cmbUnit.SelectedItem.ToString();
            }
            else
            {
                return;
            }

            m_cmbUnit.Visible = false;
            m_cmbUnit.Items.Clear();
            m_cmbUnit.SelectedItem = null;

            m_lsvSelectedDrug.Focus();
            m_lviCurrent.Selected = true;
            m_lviCurrent.Focused = true;
        }

        private void m_txtTotalQuantity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Updates per-kg live as the user types. Partial input such as "." or "", or a
                // weight of zero, throws and is ignored. It targets the selected row rather than
                // m_lviCurrent.
                m_lsvSelectedDrug.SelectedItems[0].SubItems[2].Text = (Convert.ToDecimal(m_txtTotalQuantity.Text.Trim()) / (decimal)m_fltWeight).ToString("#.###");
            }
            catch (Exception)
            {
            }
        }

        private void m_txtInputQTY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Updates the total live. Empty or partial text throws here and is ignored, so the
                // old total stays until Enter or Leave, where TryParse blanks it.
                m_lsvSelectedDrug.SelectedItems[0].SubItems[3].Text = Convert.ToString(Convert.ToSingle(m_txtInputQTY.Text.Trim()) * m_fltWeight);
            }
            catch (Exception)
            {
            }
        }

        private void m_txtTotalQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same commit as pressing Enter in the total box; focus is left where it went.
                m_lviCurrent.SubItems[3].Text = m_txtTotalQuantity.Text.Trim();
                m_lviCurrent.SubItems[2].Text = (Convert.ToDecimal(m_txtTotalQuantity.Text) / (decimal)m_fltWeight).ToString("#.###");
            }
            catch (Exception)
            {
            }

            if (this.ActiveControl != m_lsvSelectedDrug)
                m_txtTotalQuantity.Visible = false;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checked reloads the tree with all items (""). Unchecked reloads it filtered by
            // m_strType.
            if (this.chkAll.Checked == false)
            {
                this.m_objController.m_mthGetAllItems(this.m_strType, this.m_trvMaterialList);
            }
            else
            {
                this.m_objController.m_mthGetAllItems("", this.m_trvMaterialList);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (m_lsvSelectedDrug.SelectedItems.Count == 0)
            {
                // 没有选择任何行
                return;
            }

            int intIndex = this.m_lsvSelectedDrug.SelectedItems[0].Index;
            // The top row cannot move up.
            if (intIndex <= 0)
            {
                return;
            }

            ListViewItem item = this.m_lsvSelectedDrug.Items[intIndex];
            // The row is removed and reinserted one place higher, e.g. index 2 goes to 1.
            // Reselecting it lets repeated clicks keep moving the same row.
            this.m_lsvSelectedDrug.Items.RemoveAt(intIndex);
            this.m_lsvSelectedDrug.Items.Insert(intIndex - 1, item);
            item.Selected = true;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.m_lsvSelectedDrug.SelectedItems.Count == 0)
            {
                // 没有选择任何行
                return;
            }

            int intIndex = this.m_lsvSelectedDrug.SelectedItems[0].Index;
            // The last row cannot move down.
            if (intIndex >= this.m_lsvSelectedDrug.Items.Count - 1)
            {
                return;
            }

            ListViewItem item = this.m_lsvSelectedDrug.Items[intIndex];
            // The row is removed and reinserted one place lower, keeping its selection so the next
            // save stores the new order.
            this.m_lsvSelectedDrug.Items.RemoveAt(intIndex);
            this.m_lsvSelectedDrug.Items.Insert(intIndex + 1, item);
            item.Selected = true;
        }
    }
}
