/*
 * Maintains a list of charge quota records through the clsCtl_ProChargesQuota controller, while
 * the form itself only routes events and keeps the button state in step. The manage tab edits the
 * row picked in dgvPcqList, the title tab saves the limits in m_dgvTechnical, and the query tab
 * sets search criteria. To show a row, a handler first sets the controller's m_IntCurrentIndex and
 * then calls m_mthTxtLoadData. The blnIsNew field marks an entry begun by cmdNew and not yet saved
 * or dropped, and it decides which of Save, Cancel and Delete are enabled. The rest is custom
 * drawing for the tab headers, the flat buttons and the owner-drawn combo boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    public partial class frmProChargesQuota : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmProChargesQuota()
        {
            InitializeComponent();
        }        
        /// <summary>
        /// Creates the controller that every handler below reaches by casting objController to
        /// clsCtl_ProChargesQuota, and hands this form to it through Set_GUI_Apperance.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_ProChargesQuota();
            this.objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// 是否新增项目
        /// </summary>
        private Boolean blnIsNew = false;        
        private void frmPcq_Load(object sender, EventArgs e)
        {
            (objController as clsCtl_ProChargesQuota).m_mthInit();
            // Cancel starts off because no new entry is pending yet.
            cmdCancel.Enabled = false;
            // With an empty list there is no row to save or delete, so both buttons stay off until
            // cmdCancel_Click finds rows or a row click ends a pending entry.
            if (dgvPcqList.Rows.Count <= 0)
            {
                cmdSave.Enabled = false;
                cmdDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Returns true when a pending new entry can be left: when code or name is empty (nothing
        /// worth keeping), when the user answers No, or when the save succeeds. It returns false
        /// only when the user chose Yes and m_blnSavePcq failed, so the caller keeps the form in
        /// new-entry mode.
        /// </summary>
        private Boolean m_blnIsNewCancel()
        {
            if (txtCode.Text.Equals("") || txtName.Text.Equals(""))
            {
                return true;
            }
            else if (MessageBox.Show("保存新增的信息?", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
            {
                return true;
            }
            else if ((objController as clsCtl_ProChargesQuota).m_blnSavePcq(blnIsNew))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void dgvPcqList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the column header has RowIndex -1 and is ignored.
            if (e.RowIndex > (-1))
            {
                // Before another row is loaded, a pending new entry is either saved or dropped
                // through m_blnIsNewCancel.
                if(blnIsNew)
                {
                    if(m_blnIsNewCancel())
                    {
                        blnIsNew = false;
                        cmdCancel.Enabled = false;
                        cmdDelete.Enabled = true;
                        // Save can still be off from a load with an empty list, so it is turned
                        // back on here.
                        if (!cmdSave.Enabled)
                        {
                            cmdSave.Enabled = true;
                        }
                    }
                }
                (objController as clsCtl_ProChargesQuota).m_IntCurrentIndex = dgvPcqList.SelectedRows[0].Index;
                (objController as clsCtl_ProChargesQuota).m_mthTxtLoadData();
            }
        }
        /// <summary>
        /// Shared KeyDown for the text boxes and combo boxes on both tabs; Enter sends a TAB key,
        /// which moves focus to the next control in tab order.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
               SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Enter on a query check box flips its Checked state; the type check keeps the cast from
        /// failing if focus has moved to another kind of control.
        /// </summary>
        private void chkBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.Control tempControl = this.ActiveControl;
                if(tempControl is CheckBox)
                {
                    (tempControl as CheckBox).Checked = !(tempControl as CheckBox).Checked;
                }             
            }
        }
        /// <summary>
        /// 点击数据新增按钮
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            // Delete is off while the fields hold a record that does not exist yet, and Cancel is
            // on so the user can go back to the current row.
            cmdCancel.Enabled = true;
            cmdDelete.Enabled = false;
            (objController as clsCtl_ProChargesQuota).m_mthTxtClear();
            blnIsNew = true;
        }
        /// <summary>
        /// 点击数据保存按钮
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // When m_blnTxtIsNull returns true nothing more happens here. Otherwise m_blnSavePcq
            // comes first in the && and so runs for edits as well as new entries. The button state
            // is reset only after a successful save of a new entry.
            if ((objController as clsCtl_ProChargesQuota).m_blnTxtIsNull())
            { }
            else if ((objController as clsCtl_ProChargesQuota).m_blnSavePcq(blnIsNew) && blnIsNew)
            {
                cmdCancel.Enabled = false;
                cmdDelete.Enabled = true;
                if (!cmdSave.Enabled)
                {
                    cmdSave.Enabled = true;
                }
                blnIsNew = false;
            }
        }
        /// <summary>
        /// 点击数据取消按钮
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_ProChargesQuota).m_mthTxtLoadData();         
            // The fields are reloaded from the current row first, then the new-entry state is
            // cleared; Save and Delete come back only if the list has rows to act on.
            cmdCancel.Enabled = false;
            if (dgvPcqList.Rows.Count > 0)
            {
                cmdSave.Enabled = true;
                cmdDelete.Enabled = true;
            }  
            blnIsNew = false;
        }
        /// <summary>
        /// 点击数据删除按钮
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_ProChargesQuota).m_blnDeletePcq();
        }
        /// <summary>
        /// 单击检索按钮
        /// </summary>
        private void cmdQuery_Click(object sender, EventArgs e)
        {           
            (objController as clsCtl_ProChargesQuota).m_mthQueryPcq();
        }
        /// <summary>
        /// 单击全部按钮
        /// </summary>
        private void cmdShowAll_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_ProChargesQuota).m_mthInit();
        }
        /// <summary>
        /// 双击查询
        /// </summary>
        private void dgvPcqList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the query tab switches to the manage tab so the loaded row appears
            // in the edit fields.
            if (this.tabCtlPcq.SelectedTab == this.TABQUERY)
            {
                this.tabCtlPcq.SelectedTab = this.TABMANAGE;
            }

            (objController as clsCtl_ProChargesQuota).m_IntCurrentIndex = dgvPcqList.SelectedRows[0].Index;
            (objController as clsCtl_ProChargesQuota).m_mthTxtLoadData();
        }
        /// <summary>
        /// 数据保存
        /// </summary>
        private void cmdSave_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the focused Save button runs the same save path as a mouse click.
            if (e.KeyCode == Keys.Return)
                cmdSave_Click(sender, e);
        }
        /// <summary>
        /// Reads SelectedTab as it is when the mouse goes down. On the manage tab the current row
        /// is reloaded into the edit fields. Otherwise the query defaults are set: first type item,
        /// amount "0.0", second status item, and operator index 2, which is "=" in the list &lt;,
        /// &lt;=, =, &gt;, &gt;=.
        /// </summary>
        private void tabCtlPcq_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.tabCtlPcq.SelectedTab == this.TABMANAGE)
            {
                (objController as clsCtl_ProChargesQuota).m_mthTxtLoadData();
            }
            else
            {
                this.cmbFalgQ.SelectedIndex = 0;
                this.txtMoneyQ.Text = "0.0";
                this.cmbStatusQ.SelectedIndex = 1;
                this.cmbEqualQ.SelectedIndex = 2;
            }
        }
        /// <summary>
        /// 金额输入
        /// </summary>
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A digit is refused once two decimals follow the dot. For "12.34", IndexOf gives 2
            // and Length-3 is 2, so the digit is blocked; for "12.3", 2 and 1 differ, so it is
            // allowed. A dot at index 0 gives intIndexDot 0, which fails the > 0 test. The test
            // uses text length, not caret position.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                int intIndexDot = this.txtMoney.Text.IndexOf(".");
                if ((intIndexDot > 0) && (intIndexDot == (this.txtMoney.Text.Length - 3)))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (e.KeyChar == Convert.ToChar("."))
            {
                // A dot is refused as the first character or when the text already has one, so at
                // most one decimal point can be typed.
                if ((this.txtMoney.Text.Length == 0) || (this.txtMoney.Text.Contains(".")))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.KeyChar == (char)8) || (e.KeyChar == Convert.ToChar(".")))
            {
                // Backspace, char 8, passes so that deleting still works.
                e.Handled = false;
            }
            else
            {
                // Any other key is swallowed, including minus signs, letters and spaces.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 项目编号输入
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits and letters, backspace and the dot get through; spaces,
            // punctuation and non-ASCII characters such as full-width letters are swallowed.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == (char)8) || (e.KeyChar == Convert.ToChar(".")))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }            
        }
        /// <summary>
        /// 使用上下方向键查看数据
        /// </summary>
        private void dgvPcqList_KeyDown(object sender, KeyEventArgs e)
        {
            // The target row is taken from CurrentRow plus or minus one and loaded into the
            // fields. For example, in a five-row list, Down on row 4 gives 5, which is more than
            // Count-1 = 4, so it returns without loading; Up on row 0 gives -1 and also returns.
            if (e.KeyCode == Keys.Up)
            {
                int intIndex = this.dgvPcqList.CurrentRow.Index - 1;
                if (intIndex < 0)
                {
                    return;
                }
                (objController as clsCtl_ProChargesQuota).m_IntCurrentIndex = intIndex;
                (objController as clsCtl_ProChargesQuota).m_mthTxtLoadData();
            }
            if (e.KeyCode == Keys.Down)
            {
                int intIndex = this.dgvPcqList.CurrentRow.Index + 1;
                if (intIndex > this.dgvPcqList.Rows.Count - 1)
                {
                    return;
                }
                (objController as clsCtl_ProChargesQuota).m_IntCurrentIndex = intIndex;
                (objController as clsCtl_ProChargesQuota).m_mthTxtLoadData();
            } 
        }
        /// <summary>
        /// Checking unlocks the code criterion; unchecking clears it and locks it again, so an
        /// unchecked criterion always has empty text.
        /// </summary>
        private void chkCodeQ_Click(object sender, EventArgs e)
        {
            if (this.chkCodeQ.Checked)
            {
                this.txtCodeQ.ReadOnly = false;
            }
            else
            {
                this.txtCodeQ.Text = "";
                this.txtCodeQ.ReadOnly = true;
            }
        }

        private void chkNameQ_Click(object sender, EventArgs e)
        {
            if (this.chkNameQ.Checked)
            {
                this.txtNameQ.ReadOnly = false;
            }
            else
            {
                this.txtNameQ.Text = "";
                this.txtNameQ.ReadOnly = true;
            }
        }

        /// <summary>
        /// The amount criterion needs the operator combo as well, so both are unlocked together;
        /// unchecking disables the operator and clears the amount.
        /// </summary>
        private void chkMoneyQ_Click(object sender, EventArgs e)
        {
            if (this.chkMoneyQ.Checked)
            {
                this.cmbEqualQ.Enabled = true;


                this.cmbEqualQ.BackColor = Color.White;
                this.txtMoneyQ.ReadOnly = false;
            }
            else
            {
                this.cmbEqualQ.Enabled = false;
                this.cmbEqualQ.BackColor = SystemColors.Control;
                this.txtMoneyQ.Text = "";
                this.txtMoneyQ.ReadOnly = true;
            }
        }

        /// <summary>
        /// Only enables or disables the type combo; the selected item stays, unlike the text
        /// criteria, which are cleared.
        /// </summary>
        private void chkFlagQ_Click(object sender, EventArgs e)
        {
            if (this.chkFlagQ.Checked)
            {
                this.cmbFalgQ.Enabled = true;
                this.cmbFalgQ.BackColor = Color.White;
            }
            else
            {
                this.cmbFalgQ.Enabled = false;
                this.cmbFalgQ.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Same as the type criterion: the status selection is kept while the combo is disabled.
        /// </summary>
        private void chkStatusQ_Click(object sender, EventArgs e)
        {
            if (this.chkStatusQ.Checked)
            {

                this.cmbStatusQ.Enabled = true;
                this.cmbStatusQ.BackColor = Color.White;
            }
            else
            {

                this.cmbStatusQ.Enabled = false;
                this.cmbStatusQ.BackColor = SystemColors.Control;
            }
        }

        private void dgvPcqList_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the title tab's own save, separate from cmdSave. In m_dgvTechnical only the
        /// limit column can be edited, because the title column is read-only.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_ProChargesQuota).m_mthUpdateTechYE();
        }

        #region 按钮事件
        /// <summary>
        /// The tab control is owner-drawn. Each DrawItem call repaints every header grey with white
        /// text, then, if the item being drawn is the selected tab, paints that header white with
        /// orange text on top.
        /// </summary>
        private void tabCtlPcq_DrawItem(object sender, DrawItemEventArgs e)
        {
            //得到当前的SolidBrush
            SolidBrush sb = new SolidBrush(Color.FromArgb(187, 187, 187));

            //得到当前的小格式
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The array holds one rectangle for each of the three tab pages; a TabCount above 3
            // would index past its end.
            Rectangle[] r = new Rectangle[3];
            //循环绘制每个Tab项标签背景
            for (int i = 0; i < this.tabCtlPcq.TabCount; i++)
            {
                r[i] = this.tabCtlPcq.GetTabRect(i);
                e.Graphics.FillRectangle(sb, r[i]);
            }


            //得到当前的字体
            Font f = this.tabCtlPcq.Font;

            //循环绘制所有的Tab项
            for (int i = 0; i < this.tabCtlPcq.TabCount; i++)
            {
                Rectangle rr = this.tabCtlPcq.GetTabRect(i);

                e.Graphics.DrawString(this.tabCtlPcq.TabPages[i].Text, f,
                    Brushes.White, rr, sf);

            }

            //获取当前处于选中状态的Tab项标签位置
            if (e.Index == this.tabCtlPcq.SelectedIndex)
            {
                // The highlight is painted after the grey pass so that it covers the selected
                // header.
                Rectangle r1 = this.tabCtlPcq.GetTabRect(this.tabCtlPcq.SelectedIndex);
                e.Graphics.FillRectangle(new SolidBrush(Color.White), r1);

                e.Graphics.DrawString(this.tabCtlPcq.TabPages[this.tabCtlPcq.SelectedIndex].Text, f,
                   Brushes.Orange, r1, sf);
            }
        }

        /// <summary>
        /// Draws a one-pixel, partly transparent silver outline with corners cut two pixels in. One
        /// is taken off the size so the right and bottom lines stay inside the button: an 84x35
        /// button gives width 83 and height 34, so the top edge runs from (2,0) to (81,0).
        /// </summary>
        private void Draw(Graphics graphics, Button control)
        {
            float width = float.Parse(control.Width.ToString()) - 1;
            float height = float.Parse(control.Height.ToString()) - 1;
            PointF[] pts = new PointF[]{new PointF(2,0),
                                            new PointF(width-2,0),
                                            new PointF(width-1,1),
                                            new PointF(width,2),
                                            new PointF(width,height-2),
                                            new PointF(width-1,height-1),
                                            new PointF(width-2,height),
                                            new PointF(2,height),
                                            new PointF(1,height-1),
                                            new PointF(0, height-2),
                                            new PointF(0,2),
                                            new PointF(1,1)};
            GraphicsPath gpen = new GraphicsPath();
            gpen.AddLines(pts);
            Pen pen = new Pen(Color.FromArgb(150, Color.Silver), 1);
            pen.DashStyle = DashStyle.Solid;
            graphics.DrawPath(pen, gpen);
        }
        /// <summary>
        /// The designer gives the flat buttons no border, so each Paint handler draws this outline
        /// over the button's own painting.
        /// </summary>
        private void cmdNew_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics, cmdNew);
        }

        private void cmdDelete_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics, cmdDelete);
        }
        private void cmdSave_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics, cmdSave);
        }

        private void cmdCancel_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics, cmdCancel);
        }

        /// <summary>
        /// On hover the button turns orange with white text; MouseLeave sets it to white with black
        /// text.
        /// </summary>
        private void cmdNew_MouseEnter(object sender, EventArgs e)
        {
            cmdNew.BackColor = Color.Orange;
            cmdNew.ForeColor = Color.White;
        }

        private void cmdNew_MouseLeave(object sender, EventArgs e)
        {
            cmdNew.BackColor = Color.White;
            cmdNew.ForeColor = Color.Black;
        }

        private void cmdDelete_MouseEnter(object sender, EventArgs e)
        {
            cmdDelete.BackColor = Color.Orange;
            cmdDelete.ForeColor = Color.White;
        }

        private void cmdDelete_MouseLeave(object sender, EventArgs e)
        {
            cmdDelete.BackColor = Color.White;
            cmdDelete.ForeColor = Color.Black;
        }

        private void cmdSave_MouseEnter(object sender, EventArgs e)
        {
            cmdSave.BackColor = Color.Orange;
            cmdSave.ForeColor = Color.White;
        }

        private void cmdSave_MouseLeave(object sender, EventArgs e)
        {
            cmdSave.BackColor = Color.White;
            cmdSave.ForeColor = Color.Black;
        }

        private void cmdCancel_MouseEnter(object sender, EventArgs e)
        {
            cmdCancel.BackColor = Color.Orange;
            cmdCancel.ForeColor = Color.White;
        }

        private void cmdCancel_MouseLeave(object sender, EventArgs e)
        {
            cmdCancel.BackColor = Color.White;
            cmdCancel.ForeColor = Color.Black;
        }
        
        #endregion
        /// <summary>
        /// DrawBackground runs first so the highlight for the selected item appears. Index is -1
        /// when no item is selected, and then only the background is drawn.
        /// </summary>
        private void cmbStatus_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }

            Brush myBrush = Brushes.Black;
            Font font = new Font("宋体", 10.5f);

            // The text is drawn in black with a new 10.5-point 宋体 font on each call, the same font
            // the form uses.
            e.Graphics.DrawString(this.cmbStatus.Items[e.Index].ToString(), font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
            
        }

        /// <summary>
        /// Draws the type combo in the same way as cmbStatus_DrawItem.
        /// </summary>
        private void cmbFlag_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }

            Brush myBrush = Brushes.Black;
            Font font = new Font("宋体", 10.5f);

            e.Graphics.DrawString(this.cmbFlag.Items[e.Index].ToString(), font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws the query operator combo in the same way as cmbStatus_DrawItem.
        /// </summary>
        private void cmbEqualQ_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }

            Brush myBrush = Brushes.Black;
            Font font = new Font("宋体", 10.5f);

            e.Graphics.DrawString(this.cmbEqualQ.Items[e.Index].ToString(), font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws the query type combo in the same way as cmbStatus_DrawItem.
        /// </summary>
        private void cmbFalgQ_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }

            Brush myBrush = Brushes.Black;
            Font font = new Font("宋体", 10.5f);

            e.Graphics.DrawString(this.cmbFalgQ.Items[e.Index].ToString(), font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws the query status combo in the same way as cmbStatus_DrawItem.
        /// </summary>
        private void cmbStatusQ_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }

            Brush myBrush = Brushes.Black;
            Font font = new Font("宋体", 10.5f);

            e.Graphics.DrawString(this.cmbStatusQ.Items[e.Index].ToString(), font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The query tab's two buttons get the same outline as the manage buttons.
        /// </summary>
        private void cmdShowAll_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics, cmdShowAll);
        }

        private void cmdQuery_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics, cmdQuery);
        }

        /// <summary>
        /// The query buttons use the same orange hover and white reset as the manage buttons.
        /// </summary>
        private void cmdShowAll_MouseEnter(object sender, EventArgs e)
        {
            cmdShowAll.BackColor = Color.Orange;
            cmdShowAll.ForeColor = Color.White;
        }

        private void cmdShowAll_MouseLeave(object sender, EventArgs e)
        {
            cmdShowAll.BackColor = Color.White;
            cmdShowAll.ForeColor = Color.Black;
        }

        private void cmdQuery_MouseEnter(object sender, EventArgs e)
        {
            cmdQuery.BackColor = Color.Orange;
            cmdQuery.ForeColor = Color.White;
        }

        private void cmdQuery_MouseLeave(object sender, EventArgs e)
        {
            cmdQuery.BackColor = Color.White;
            cmdQuery.ForeColor = Color.Black;
        }
    }

}
