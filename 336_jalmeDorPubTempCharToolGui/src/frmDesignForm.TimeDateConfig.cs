/*
 * Drives the template-designer form: each tab holds a TestGrid, BaseDateGrid holds one row per
 * time point and one column per Y scale, and StyleGrid holds the Y-scale definitions. Per-tab
 * settings live in the lists ScaleYsAll, BigCellConfig and scaleX, and every handler reads the
 * entry at ctlTabControls1.SelectedIndex, so test_Load seeds one entry in each before anything
 * else uses them. The time buttons record selected cells in scaleX, and BindTheTimeDate writes the
 * entered times into those cells. btnSaveData_Click and dateTimePicker1_ValueChanged move
 * BaseDateGrid values into and out of AllDayData, matched by calendar day. button1_Click adds a
 * DrawPanel built from the current tab's settings and the day data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using jalmeDor.Pub.TempCharTool.ValueObject;
using System.Drawing.Drawing2D;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmDesignForm : frmMDI_Child_Base
    {
        /// <summary>
        /// Shows the column and row of the first selected cell of the current tab's grid in lblPos.
        /// An empty selection leaves the label unchanged. The new text raises lblPos_TextChanged,
        /// which centres the label again.
        /// </summary>
        private void Selection_SelectionChanged(object sender, SourceGrid.RangeRegionChangedEventArgs e)
        {
            // Assumes the selected tab's first control is a TestGrid; with any other control the
            // as-cast yields null and the next line throws.
            TestGrid dgMain = ctlTabControls1.SelectedTab.Controls[0] as TestGrid;
            if (dgMain.Selection.GetSelectionRegion().GetCellsPositions().Count != 0)
            {
                PositionCollection hhhhh = dgMain.Selection.GetSelectionRegion().GetCellsPositions();
                lblPos.Text = "单元格坐标:X_" + hhhhh[0].Column + "  Y_" + hhhhh[0].Row;
            }

        }



        private void frmDesignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }


        /// <summary>
        /// Repaints the tab control on at most three ticks after each reset of timecount. A scroll
        /// or wheel event resets it to 0, so the next three ticks, 100 ms apart, each refresh the
        /// control once.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (timecount < 3)
            {
                ctlTabControls1.Refresh();
                timecount++;

            }
        }

        /// <summary>
        /// Disposes the timer before the form, so no further Tick reaches a disposed control.
        /// </summary>
        private void Used_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer.Dispose();
            this.Dispose();
        }

        /// <summary>
        /// Restarts the three-tick repaint cycle after the first tab page scrolls.
        /// </summary>
        private void ctl_pnlGrid_Scroll(object sender, ScrollEventArgs e)
        {
            timecount = 0;
        }

        private void ctl_pnlGrid_MouseWheel(object sender, MouseEventArgs e)
        {
            timecount = 0;
        }
        /// <summary>
        /// Wires the form on load. The per-tab lists must be seeded first, because later handlers
        /// index them by the selected tab.
        /// </summary>
        private void test_Load(object sender, EventArgs e)
        {
            // Each list gets one default entry for the first tab. These calls go through the
            // getters, so the label-filling BigCellConfig setter and the column-rebuilding
            // ScaleYsAll setter do not run here.
            ScaleYsAll.Add(new clsTempCharData.ScaleYS());
            BigCellConfig.Add(new clsTempCharData.OneBCell());
            scaleX.Add(new clsTempCharData.ScaleX());
            BaseTestGrid.Selection.SelectionChanged += this.Selection_SelectionChanged;
            ctlTabControls1.TabPages[0].MouseWheel += new MouseEventHandler(ctl_pnlGrid_MouseWheel);
            // A Windows Forms timer raises Tick on the UI thread through the message loop, so
            // attaching the handler a few lines after Start still catches every tick.
            timer = new Timer();
            timer.Interval = 100;
            timer.Start();
            ctlTabControls1.TabPages[0].Scroll += new ScrollEventHandler(ctl_pnlGrid_Scroll);
            timer.Tick += new EventHandler(timer_Tick);

            BaseTestGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            toolStripSplitButtonBackgroundColor.DropDownOpening += new EventHandler(toolStripSplitButtonBackgroundColorPicker_Show);
            toolStripSplitButtonBackgroundColor.Image = CreateBackgroundImgPicture();
            toolStripSplitButtonForegroundColor.Image = CreateForegroundImgPicture();
            toolStripSplitButtonForegroundColor.DropDownOpening += new EventHandler(toolStripSplitButtonForegroundColorPicker_Show);
            // Fills the font list with the name of every installed font family.
            foreach (FontFamily fm in System.Drawing.FontFamily.Families)
                this.cboSelectFont.Items.Add(fm.Name);

            cboSelectFontSize.DropDownStyle = ComboBoxStyle.DropDown;
            cboSelectFont.DropDownStyle = ComboBoxStyle.DropDown;
            cboSelectFontSize.DataSource = FontSizeName;
            BaseTestGrid.DefautLoad();
            // Every control placed directly on pnlGrid gets ctl_Click, which records the name of
            // the control last clicked.
            foreach (Control ctl in pnlGrid.Controls)
            {

                ctl.Click += new EventHandler(ctl_Click);
            }
            // The order matters: lstTxtTime[i] is txtTime(i+1). cboTimeNum_SelectedIndexChanged
            // enables the first boxes by position and fills row i from lstTxtTime[i - 1].
            lstTxtTime.Add(txtTime1);
            lstTxtTime.Add(txtTime2);
            lstTxtTime.Add(txtTime3);
            lstTxtTime.Add(txtTime4);
            lstTxtTime.Add(txtTime5);
            lstTxtTime.Add(txtTime6);
            lstTxtTime.Add(txtTime7);
            lstTxtTime.Add(txtTime8);
            lstTxtTime.Add(txtTime9);
            lstTxtTime.Add(txtTime10);
            lstTxtTime.Add(txtTime11);
            lstTxtTime.Add(txtTime12);
            lstTxtTime.Add(txtTime13);
            lstTxtTime.Add(txtTime14);
            lstTxtTime.Add(txtTime15);
            lstTxtTime.Add(txtTime16);
            lstTxtTime.Add(txtTime17);
            lstTxtTime.Add(txtTime18);
            lstTxtTime.Add(txtTime19);
            lstTxtTime.Add(txtTime20);
            lstTxtTime.Add(txtTime21);
            lstTxtTime.Add(txtTime22);
            lstTxtTime.Add(txtTime23);
            lstTxtTime.Add(txtTime24);
            lstTxtTime.Add(txtTime25);
            lstTxtTime.Add(txtTime26);
            lstTxtTime.Add(txtTime27);
            lstTxtTime.Add(txtTime28);
            lstTxtTime.Add(txtTime29);
            lstTxtTime.Add(txtTime30);
            // FormMainID and BConfigID each get one empty-string entry, like the lists seeded
            // above.
            FormMainID.Add("");
            BConfigID.Add("");
            // Centres lblPos horizontally and places it 30 px above the bottom of pnlGrid, using
            // the same formula as lblPos_TextChanged.
            lblPos.Left = (pnlGrid.Width - lblPos.Width) / 2;
            lblPos.Top = pnlGrid.Height - 30;
            cboTimeNum.SelectedIndex = 5;

            StyleGrid.Height += 1;
            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Height += 1;
            // Runs the change-effect button's click handler directly, as if that button had been
            // clicked once.
            changeEffectButton1_Click(this.btnChangeEffectButton, new EventArgs());
        }
        /// <summary>
        /// Focusing the clicked control lets it take keyboard input. Its Name is kept in selectctl.
        /// </summary>
        public void ctl_Click(object sender, EventArgs e)
        {
            (sender as Control).Focus();
            selectctl = (sender as Control).Name;
        }
        /// <summary>
        /// Each arrow key moves the control one pixel, e.g. Left makes Left 1 smaller. An event
        /// carries one KeyCode, so only one of the four checks matches.
        /// </summary>
        protected void ctl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Control ctlTemp = sender as Control;
            if (e.KeyCode == Keys.Left)
            {
                ctlTemp.Left -= 1;
            }

            if (e.KeyCode == Keys.Up)
            {
                ctlTemp.Top -= 1;
            }
            if (e.KeyCode == Keys.Right)
            {
                ctlTemp.Left += 1;
            }
            if (e.KeyCode == Keys.Down)
            {
                ctlTemp.Top += 1;
            }
        }
        private void test_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
        /// <summary>
        /// Shows the font of the first selected cell in the two font combos. needtoChangeIndexFont
        /// is cleared before their text is set.
        /// </summary>
        private void BaseTestGrid_Click(object sender, EventArgs e)
        {
            PositionCollection asdf = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion().GetCellsPositions();
            needtoChangeIndexFont = false;
            // The empty catch covers an empty selection, where asdf[0] throws, and a cell that is
            // not a DrawCell, where ttmpDraw is null. In both cases the combos keep their text.
            try
            {
                DrawCell ttmpDraw = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[asdf[0]] as DrawCell;
                if (ttmpDraw.SelectionFont != null)
                {
                    needtoChangeIndexFont = false;
                    cboSelectFontSize.Text = ttmpDraw.SelectionFont.Size.ToString();
                    cboSelectFont.Text = ttmpDraw.SelectionFont.FontFamily.Name.ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Draws a one-pixel silver border just inside the clip rectangle. The -1 keeps the right
        /// and bottom edges inside the area being painted.
        /// </summary>
        private void pnlIconSelect_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Silver, new Rectangle(e.ClipRectangle.Left, e.ClipRectangle.Top,
                e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
        }
        /// <summary>
        /// 查看准时刻设计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboTimeNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the chosen count; non-numeric text makes Convert.ToInt32 throw. With "6",
            // txtTime1 to txtTime6 are enabled and the rest are disabled.
            int count = Convert.ToInt32(cboTimeNum.Text.Trim());
            foreach (Control ctl in lstTxtTime)
            {
                ctl.Enabled = false;
            }
            for (int i = 0; i < count; i++)
            {
                lstTxtTime[i].Enabled = true;
            }
            // Row count comes from the combo position, not the parsed text: SelectedIndex 5 gives
            // 7 rows, a header row 0 and data rows 1 to 6.
            BaseDateGrid.RowsCount = cboTimeNum.SelectedIndex + 2;
            // Row 0 is left alone. Any missing cell in the other rows gets an EditCell that starts
            // editing on focus, single click or any key.
            for (int i = 1; i < BaseDateGrid.RowsCount; i++)
            {
                for (int j = 0; j < BaseDateGrid.ColumnsCount; j++)
                {
                    if (BaseDateGrid[i, j] == null)
                    {
                        BaseDateGrid[i, j] = new EditCell(BaseDateGrid);
                        if (i > 0)
                            BaseDateGrid[i, j].Editor.EditableMode = SourceGrid.EditableMode.Focus |
                                SourceGrid.EditableMode.SingleClick |
                                SourceGrid.EditableMode.AnyKey;
                    }
                }
                // Column 0 of row i shows the text of lstTxtTime[i - 1] as rich text, so row 1
                // mirrors txtTime1.
                BaseDateGrid[i, 0].Value = PublicMethod.TurnToRichText(lstTxtTime[i - 1].Text);
            }
            // Sizes the grid to its content, then repaints it.
            BaseDateGrid.Width = BaseDateGrid.getWidth();
            BaseDateGrid.Height = BaseDateGrid.getHeight();
            BaseDateGrid.Invalidate();

        }
        /// <summary>
        /// 确定x轴刻度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetTimeConfig_Click(object sender, EventArgs e)
        {
            PositionCollection rs = new PositionCollection();

            // A fresh ScaleX replaces this tab's entry, so every time cell and time recorded
            // before is dropped, whichever type it was. Cells drawn for type 1 entries are set
            // back to Type 0 first.
            foreach (clsTempCharData.TimeCell oldCell in scaleX[ctlTabControls1.SelectedIndex].timeCell)
            {
                if (oldCell.TimeCellType == 1)
                {
                    ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[oldCell.row, oldCell.column] as DrawCell).Type = 0;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(new Position(oldCell.row, oldCell.column));
                }
            }
            // The new ScaleX starts with empty timeCell and times lists, which the steps below
            // fill for this tab.
            scaleX[ctlTabControls1.SelectedIndex] = new clsTempCharData.ScaleX();

            #region
            // Only the cell where a range starts is recorded, so a merged block counts once. A
            // plain cell is its own start. Each recorded cell is a type 0 time cell.
            PositionCollection pos = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion().GetCellsPositions();
            foreach (Position p in pos)
            {
                SourceGrid.CellContext context = new SourceGrid.CellContext(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p);
                if (context.CellRange.Start == p)
                {
                    clsTempCharData.TimeCell tmpTimeCell = new clsTempCharData.TimeCell();
                    tmpTimeCell.row = p.Row;
                    tmpTimeCell.column = p.Column;
                    tmpTimeCell.TimeCellType = 0;
                    scaleX[ctlTabControls1.SelectedIndex].timeCell.Add(tmpTimeCell);
                }
            }
            #endregion

            // Enabled boxes are read in list order. The text after the 7-character prefix of the
            // name is the BaseDateGrid row, e.g. txtTime3 writes row 3, column 0.
            foreach (Control ctlTmp in lstTxtTime)
            {
                if (ctlTmp.Enabled)
                {
                    string nameindex = ctlTmp.Name.Remove(0, 7);
                    // An empty enabled box stops here. scaleX already holds the new time cells but
                    // only the times read so far, and BindTheTimeDate is not called.
                    if (ctlTmp.Text == "")
                    {
                        MessageBox.Show("请输入时间间隔的内容！", "提示");
                        return;
                    }
                    BaseDateGrid[Convert.ToInt32(nameindex), 0].Value = PublicMethod.TurnToRichText(ctlTmp.Text);
                    // times ends up in box order, one entry per enabled, non-empty box.
                    scaleX[ctlTabControls1.SelectedIndex].times.Add(ctlTmp.Text);
                }
            }
            // Writes the collected times into the recorded time cells of the current grid.
            BindTheTimeDate();
        }
        /// <summary>
        /// 确定 y轴刻度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDateConfig_Click(object sender, EventArgs e)
        {
            // Drops every earlier type 1 cell and sets its DrawCell back to Type 0; type 0 time
            // cells stay. The i-- after RemoveAt re-checks the item that moved into slot i. For
            // types [1,1,0]: the first is removed, giving [1,0]; i returns to 0, the next is
            // removed, giving [0]; the 0 is kept.
            PositionCollection temppp;
            for (int i = 0; i < scaleX[ctlTabControls1.SelectedIndex].timeCell.Count; i++)
            {
                if (scaleX[ctlTabControls1.SelectedIndex].timeCell[i].TimeCellType == 1)
                {
                    (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid))[scaleX[ctlTabControls1.SelectedIndex].timeCell[i].row, scaleX[ctlTabControls1.SelectedIndex].timeCell[i].column] as DrawCell).Type = 0;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(new Position(scaleX[ctlTabControls1.SelectedIndex].timeCell[i].row, scaleX[ctlTabControls1.SelectedIndex].timeCell[i].column));
                    scaleX[ctlTabControls1.SelectedIndex].timeCell.RemoveAt(i);
                    i--;
                }
            }

            // Each selected range-start cell gets DrawCell Type 99, is repainted, and is recorded
            // as a type 1 time cell. btnSetTimeConfig_Click resets these cells to Type 0 when it
            // replaces the tab's ScaleX.
            temppp = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion().GetCellsPositions();
            foreach (Position p in temppp)
            {
                SourceGrid.CellContext context = new SourceGrid.CellContext(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p);
                if (context.CellRange.Start == p)
                {

                    #region scalelineconfig

                    ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[p] as DrawCell).Type = 99;

                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(p);
                    clsTempCharData.TimeCell tmpTime = new clsTempCharData.TimeCell();
                    tmpTime.row = p.Row;
                    tmpTime.column = p.Column;
                    tmpTime.TimeCellType = 1;
                    scaleX[ctlTabControls1.SelectedIndex].timeCell.Add(tmpTime);
                    #endregion
                }
            }

        }
        /// <summary>
        /// Only assigning a whole list refreshes the four labels from the selected tab's entry.
        /// Changing entries through the getter, as btnBigCell_Click and test_Load do, leaves the
        /// labels alone. The label-to-field mapping here matches the box-to-field mapping in
        /// btnBigCell_Click.
        /// </summary>
        public List<clsTempCharData.OneBCell> BigCellConfig
        {
            set
            {
                bigCellConfig = value;

                lblcolumns.Text = bigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan.ToString();
                lblrows.Text = bigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan.ToString();
                lblRowNum.Text = bigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns.ToString();
                lblColNum.Text = bigCellConfig[ctlTabControls1.SelectedIndex].ContainRows.ToString();
            }
            get
            {
                return bigCellConfig;
            }
        }


        private void btnBigCell_Click(object sender, EventArgs e)
        {
            // The four fields are parsed in order. If one box does not parse, the fields before it
            // keep their new values, the later ones are skipped, and a message is shown.
            try
            {
                BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan = Convert.ToInt32(txtBcolumns.Text.Trim());
                BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan = Convert.ToInt32(txtBrows.Text.Trim());
                BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns = Convert.ToInt32(txtRowNum.Text.Trim());
                BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows = Convert.ToInt32(txtColNum.Text.Trim());
            }
            catch
            {
                MessageBox.Show("输入的数据格式不对！");
            }
            // The labels copy the box text even when parsing failed, so they can show text that
            // was never stored.
            lblcolumns.Text = txtBcolumns.Text.Trim();
            lblrows.Text = txtBrows.Text.Trim();
            lblRowNum.Text = txtRowNum.Text.Trim();
            lblColNum.Text = txtColNum.Text.Trim();

        }

        /// <summary>
        /// Assigning a list rebuilds BaseDateGrid for the selected tab: column 0 holds times and
        /// each ScaleY gets one column after it. Three scales give ColumnsCount 4, with scale
        /// headers in columns 1 to 3.
        /// </summary>
        public List<clsTempCharData.ScaleYS> ScaleYsAll
        {
            set
            {
                scaleYsall = value;
                BaseDateGrid.ColumnsCount = value[ctlTabControls1.SelectedIndex].ScaleYs.Count + 1;
                int CountLen = 1;
                foreach (clsTempCharData.ScaleY temp in value[ctlTabControls1.SelectedIndex].ScaleYs)
                {
                    // Data rows 1 and up get an editable EditCell wherever the column has no cell
                    // yet; existing cells keep their values.
                    for (int i = 1; i < BaseDateGrid.RowsCount; i++)
                    {
                        if (BaseDateGrid[i, CountLen] == null)
                        {
                            BaseDateGrid[i, CountLen] = new EditCell(BaseDateGrid);
                            BaseDateGrid[i, CountLen].Editor.EditableMode = SourceGrid.EditableMode.Focus |
                                            SourceGrid.EditableMode.SingleClick |
                                            SourceGrid.EditableMode.AnyKey;
                        }
                    }
                    // The header cell in row 0 is always replaced by a new EditCell that shows the
                    // scale name.
                    BaseDateGrid[0, CountLen] = null;
                    BaseDateGrid[0, CountLen] = new EditCell(BaseDateGrid);
                    BaseDateGrid[0, CountLen].Value = PublicMethod.TurnToRichText(temp.ScaleName);
                    // Integer arithmetic: a 4-character name gives 70 * 4 / 3 = 93 px.
                    BaseDateGrid.Columns[CountLen].Width = 70 * temp.ScaleName.Length / 3;
                    CountLen++;


                }
                BaseDateGrid.Width = BaseDateGrid.getWidth();
                BaseDateGrid.Height = BaseDateGrid.getHeight();
                BaseDateGrid.Invalidate();
            }
            get
            {
                return scaleYsall;
            }
        }
        /// <summary>
        /// 设置提示的值并是不可写
        /// </summary>
        /// <param name="i"></param>
        private void m_mthSetNotSave(int i)
        {
            // Locks StyleGrid row i: name, colour, start value, step value and draw-mark cells
            // become read-only, and the delete cell in column 5 gets BlState true. Each as-cast
            // assumes that column's cell type; a cell of another type is null here and throws.
            EditCell editScale1 = StyleGrid[i, 0] as EditCell;//加载一个刻度名称的single的cell  
            editScale1.CanEdit = false;
            ChooseColor classColor11 = StyleGrid[i, 1] as ChooseColor;//选择颜色的cell  
            classColor11.CanEdit = false;
            EditCell temp11 = StyleGrid[i, 2] as EditCell;//刻度开始值（数字）的single的cell  
            temp11.CanEdit = false;
            EditCell temp112 = StyleGrid[i, 3] as EditCell;//刻度值（数字）的single的cell  
            temp112.CanEdit = false;
            ClassDrawCell classdraw11 = StyleGrid[i, 4] as ClassDrawCell;//绘画性质的cell  
            classdraw11.CanEdit = false;
            EditDelFuctionCell tempDel = StyleGrid[i, 5] as EditDelFuctionCell;
            tempDel.BlState = true;

        }

        /// <summary>
        /// 当Y刻度值改变的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StyleGrid_ValueChange(object sender, EventArgs e)
        {
            // Rebuilds the selected tab's ScaleYS from StyleGrid rows 2 onward. With fewer than
            // two rows, an empty ScaleYS is stored.
            clsTempCharData.ScaleYS tempYScale = new clsTempCharData.ScaleYS();

            if (StyleGrid.RowsCount >= 2)
            {
                // i is the maximum name length; 0 means no cap.
                int i = 0;

                string stsVar = null;
                // System parameter "5555" for the current hjalriria caps the length of a scale
                // name. If it is empty, non-numeric or 0, there is no cap.
                stsVar = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5555", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (!string.IsNullOrEmpty(stsVar))
                {
                    try
                    {
                        i = System.Convert.ToInt32(stsVar);
                    }
                    catch
                    {
                        i = 0;
                    }
                }

                #region 检验数据
                // Checks stop at the first invalid row. That row is locked and the method returns
                // before ScaleYsAll is assigned, so valid rows above it are not saved either.
                for (int tempNum = 2; tempNum < StyleGrid.RowsCount; tempNum++)
                {
                    clsTempCharData.ScaleY tempS = new clsTempCharData.ScaleY();
                    if ((StyleGrid[tempNum, 0] as EditCell).DisplayText == "")
                    {
                        m_mthSetNotSave(tempNum);
                        MessageBox.Show("刻度名不能为空!", "提示");
                        return;
                    }
                    // With i = 4, the name "ABCDE" (length 5) is rejected and "ABCD" passes.
                    if (i != 0)
                        if ((StyleGrid[tempNum, 0] as EditCell).DisplayText.Length > i)
                        {

                            m_mthSetNotSave(tempNum);
                            MessageBox.Show("刻度名长度超出" + i.ToString() + "个，请参考系统参数'5555'！", "提示");
                            return;
                        }
                    if ((StyleGrid[tempNum, 2] as EditCell).DisplayText == "")
                    {
                        m_mthSetNotSave(tempNum);
                        MessageBox.Show("起始刻度值不能为空!", "提示");
                        return;
                    }
                    if ((StyleGrid[tempNum, 3] as EditCell).DisplayText == "")
                    {
                        m_mthSetNotSave(tempNum);
                        MessageBox.Show("刻度值不能为空!", "提示");
                        return;
                    }
                    #region 检验完成，复制值
                    tempS.ScaleName = (StyleGrid[tempNum, 0] as EditCell).DisplayText;
                    // The picked colour is stored as a string, not as a Color.
                    tempS.LineColor = PublicMethod.TurnColorToString((StyleGrid[tempNum, 1] as ChooseColor).SelectColor);
                    tempS.ScaleStart = (StyleGrid[tempNum, 2] as EditCell).DisplayText;
                    tempS.ScaleValue = (StyleGrid[tempNum, 3] as EditCell).DisplayText;
                    tempS.MarkType = (StyleGrid[tempNum, 4] as ClassDrawCell).DrawMark;
                    tempYScale.ScaleYs.Add(tempS);
                    #endregion

                }
                #endregion


            }
            // A copy of the list gets the new entry and is assigned through the setter, which
            // rebuilds BaseDateGrid's columns. Editing the list in place would skip the setter.
            List<clsTempCharData.ScaleYS> scaleYass = new List<clsTempCharData.ScaleYS>(ScaleYsAll);
            scaleYass[ctlTabControls1.SelectedIndex] = tempYScale;
            ScaleYsAll = scaleYass;

        }


        /// <summary>
        /// 存储数据 TestGird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            // Days are matched on the calendar date only, so a record saved at 08:00 matches a
            // picker value of 17:30 on the same day.
            DateTime checkdate = ctlDateTimePicker.Value;
            bool flag = true;
            int dayIndex = -1;
            for (int i = 0; i < AllDayData.Count; i++)
            {
                if (Convert.ToDateTime(AllDayData[i].Date).Date == checkdate.Date)
                {
                    flag = false;
                    dayIndex = i;
                    break;
                }
            }
            // Both branches build the day the same way. A new date is appended to AllDayData; an
            // existing one replaces the entry at dayIndex.
            if (flag)
            {
                clsTempCharData.OneDayData tmpp = new clsTempCharData.OneDayData();
                // Each column is matched to scales by trimmed header text. A header that matches
                // no scale is not stored. If two scales share a name, the column is stored once
                // for each of them.
                for (int j = 1; j < BaseDateGrid.ColumnsCount; j++)
                {
                    string tt = BaseDateGrid[0, j].DisplayText.Trim();
                    foreach (clsTempCharData.ScaleY onep in ScaleYsAll[ctlTabControls1.SelectedIndex].ScaleYs)//找到存储这个列的信息
                    {
                        if (onep.ScaleName.Trim() == tt)
                        {
                            clsTempCharData.OneDateNColumnsData tplp = new clsTempCharData.OneDateNColumnsData();
                            tplp.ScaleID = tt;
                            for (int mm = 1; mm < BaseDateGrid.RowsCount; mm++)
                            {
                                string tt2 = BaseDateGrid[mm, j].DisplayText.Trim();
                                // A blank cell is stored as "-1", which
                                // dateTimePicker1_ValueChanged turns back into an empty cell.
                                // ScaleID is set before this loop, so a column with every cell
                                // blank still carries its header text.
                                if (tt2 == "" || tt2 == null || tt2 == string.Empty)
                                {
                                    tplp.Value.Add("-1");
                                }
                                else
                                {
                                    tplp.ScaleID = tt;
                                    tplp.Value.Add(tt2);
                                }
                            }
                            // Date keeps the full picker value, time included. The lookups above
                            // and in dateTimePicker1_ValueChanged compare only its date part.
                            tmpp.Date = ctlDateTimePicker.Value.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            tmpp.DayDatas.Add(tplp);
                        }
                    }
                }
                AllDayData.Add(tmpp);
            }

            else
            {
                clsTempCharData.OneDayData tmpp = new clsTempCharData.OneDayData();
                for (int j = 1; j < BaseDateGrid.ColumnsCount; j++)
                {
                    string tt = BaseDateGrid[0, j].DisplayText.Trim();
                    foreach (clsTempCharData.ScaleY onep in ScaleYsAll[ctlTabControls1.SelectedIndex].ScaleYs)//找到存储这个列的信息
                    {
                        if (onep.ScaleName.Trim() == tt)
                        {
                            clsTempCharData.OneDateNColumnsData tplp = new clsTempCharData.OneDateNColumnsData();
                            tplp.ScaleID = tt;
                            for (int mm = 1; mm < BaseDateGrid.RowsCount; mm++)
                            {
                                string tt2 = BaseDateGrid[mm, j].DisplayText.Trim();
                                if (tt2 == "" || tt2 == null || tt2 == string.Empty)
                                {
                                    tplp.Value.Add("-1");
                                }
                                else
                                {
                                    tplp.ScaleID = tt;
                                    tplp.Value.Add(tt2);
                                }
                            }
                            tmpp.Date = ctlDateTimePicker.Value.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            tmpp.DayDatas.Add(tplp);
                        }
                    }
                }
                // The whole day is rebuilt, so columns not on the grid now are dropped from that
                // day's record.
                AllDayData[dayIndex] = tmpp;//修正当天的记录
            }
        }


        /// <summary>
        /// Adds at most one DrawPanel: Find searches the grid's child controls recursively for the
        /// name "DrawPanel", and a later click does nothing while one exists.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int prolen = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Controls.Find("DrawPanel", true).Length;
            if (prolen == 0)
            {
                DrawPanel aaa = new DrawPanel(this.AllDayData, scaleYsall[ctlTabControls1.SelectedIndex].ScaleYs, bigCellConfig[ctlTabControls1.SelectedIndex], scaleX[ctlTabControls1.SelectedIndex]);

                aaa.Location = new Point(0, 0);
                aaa.Name = "DrawPanel";
                // Width is (ContainColumns * ColumnsSpan + StartCell.Column) * 10 - 1. With 6, 7
                // and 2 that is (42 + 2) * 10 - 1 = 439. Height is StartCell.Row * 10 - 1.
                aaa.Width = (bigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns * bigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan +
              (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column) * 10 - 1;
                aaa.Height = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Row * 10 - 1;
                aaa.NeedToPaint = true;

                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Controls.Add(aaa);
            }
        }

        /// <summary>
        /// 绑定准时刻的时间
        /// </summary>
        private void BindTheTimeDate()
        {
            // Writes times only into type 0 cells; type 1 cells from btnSetDateConfig_Click are
            // skipped. The cell list goes through PublicMethod.BingToFront before the times are
            // assigned in list order.
            List<clsTempCharData.TimeCell> rs = new List<clsTempCharData.TimeCell>();
            int timeIndex;
            foreach (clsTempCharData.TimeCell t in scaleX[ctlTabControls1.SelectedIndex].timeCell)
            {
                if (t.TimeCellType == 0)
                    rs.Add(t);
            }
            PublicMethod.BingToFront(rs);
            timeIndex = 0;
            foreach (clsTempCharData.TimeCell p in rs)
            {

                Position pos2 = new Position(p.row, p.column);
                string ttt2 = scaleX[ctlTabControls1.SelectedIndex].times[timeIndex];
                // In 12-hour mode any value above 12 loses 12: "14" shows as "2" and "12" stays.
                // Non-numeric text makes Convert.ToInt32 throw.
                if (ckb12.Checked)
                {
                    if (Convert.ToInt32(ttt2) > 12)
                        ttt2 = (Convert.ToInt32(ttt2) - 12).ToString();
                }
                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos2].Value = PublicMethod.TurnToRichText(ttt2);
                // timeIndex wraps to 0 when it reaches TimeCount, so the times repeat. With
                // TimeCount 6 and 12 cells, times[0] to times[5] are written twice.
                timeIndex++;
                if (timeIndex == scaleX[ctlTabControls1.SelectedIndex].TimeCount)
                    timeIndex = 0;
            }
        }


        /// <summary>
        /// 日期改变的时候获取值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Rebinds the time cells first, then loads the chosen day into BaseDateGrid, or clears
            // the data cells if no record matches its date.
            DateTime checkdate = ctlDateTimePicker.Value;
            int dayIndex = -1;
            BindTheTimeDate();
            for (int i = 0; i < AllDayData.Count; i++)
            {
                if (Convert.ToDateTime(AllDayData[i].Date).Date == checkdate.Date)
                {
                    dayIndex = i;
                    break;
                }
            }
            if (dayIndex > -1)//存在记录，将当天数据绑定
            {

                clsTempCharData.OneDayData tempSingleDay = AllDayData[dayIndex];
                foreach (clsTempCharData.OneDateNColumnsData tmpOneData in tempSingleDay.DayDatas)
                {
                    // Each stored column goes to the row-0 cell whose text equals its ScaleID. A
                    // ScaleID with no such column is not shown.
                    foreach (SourceGrid.Cells.Header p in BaseDateGrid.GetCellsAtRow(0))
                    {
                        if (p.DisplayText == tmpOneData.ScaleID)
                        {
                            for (int mm = 1; mm < BaseDateGrid.RowsCount; mm++)
                            {
                                RichTextBox textbox = new RichTextBox();
                                // Stored values are read by row position. Rows beyond the stored
                                // values are shown empty.
                                if (mm - 1 < tmpOneData.Value.Count && tmpOneData.Value[mm - 1] != "-1")
                                {
                                    textbox.Text = tmpOneData.Value[mm - 1];
                                }
                                else
                                {
                                    textbox.Text = "";
                                }
                                // The RichTextBox is used only to turn plain text into RTF for
                                // DevAge RichText, and it is disposed right after.
                                DevAge.Windows.Forms.RichText srttttrrr = new DevAge.Windows.Forms.RichText(textbox.Rtf, false);
                                BaseDateGrid[mm, p.Column.Index].Value = srttttrrr;

                                textbox.Dispose();

                            }
                        }
                    }
                }
            }
            else//清空
            {
                // Clears every data cell in rows 1 and up, columns 1 and up. Column 0, which holds
                // the time labels, is kept.
                for (int mm = 1; mm < BaseDateGrid.RowsCount; mm++)
                {
                    for (int pp = 1; pp < BaseDateGrid.ColumnsCount; pp++)
                    {
                        BaseDateGrid[mm, pp].Value = null;
                    }
                }
            }

        }

        /// <summary>
        /// The label's width follows its text, so it is centred again after every change.
        /// </summary>
        private void lblPos_TextChanged(object sender, EventArgs e)
        {
            lblPos.Left = (pnlGrid.Width - lblPos.Width) / 2;
            lblPos.Top = pnlGrid.Height - 30;
        }

        private void pnlGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // The hot area is 160 px wide, centred on the panel, and TitleHeight tall. On an 800
            // px panel it covers x 320 to 479.
            Rectangle rc = new Rectangle(pnlGrid.Width / 2 - 80, 0, 160, pnlGrid.TitleHeight);

            // Only a single click inside that area opens the modal naming dialog, which is given
            // the panel and this form.
            if (e.Clicks == 1)
            {
                if (rc.Contains(e.Location))
                {

                    frmSetFormName ediForm = new frmSetFormName(pnlGrid, this);
                    ediForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Repaints only the grid on the selected tab.
        /// </summary>
        private void m_btnRePaint_Click(object sender, EventArgs e)
        {
            (this.ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Refresh();

        }



    }

}
