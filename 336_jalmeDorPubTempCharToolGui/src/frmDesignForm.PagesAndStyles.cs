/*
 * Runs the toolbar, font and page commands of a multi-page grid designer, where each tab page
 * holds a panel whose first control is a TestGrid. Most cell handlers read the selection of the
 * grid on the selected tab, walk the selected positions and restyle the cells there, either
 * through the cell's View or by opening its rich-text editor. Page commands keep five per-page
 * lists aligned with the tabs. addPage appends one entry to ScaleYsAll, BigCellConfig, scaleX,
 * FormMainID and BConfigID, and btnDelPage removes the entry at the selected index from each. The
 * reset handler cuts back to one tab and one entry per list. Changing tabs reloads the scale and
 * big-cell fields from the entries at the new tab's index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlTypes;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.TempCharTool.ValueObject;
using SourceGrid;
using SourceGrid.Cells;
using System.Drawing;
using jalmeDor.Base.ValueObject;
using Microsoft.Win32;
using System.Drawing.Text;
using RichTextBox = System.Windows.Forms.RichTextBox;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmDesignForm : frmMDI_Child_Base
    {
        //水平垂直居中
        private void toolStripButCellMiddleCenter_Click(object sender, EventArgs e)
        {

            // The grid is taken as the first control of the selected tab page. GetCellsPositions
            // flattens the selected region into single positions, so a selection of 2 rows by 3
            // columns gives 6 positions to visit.
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection positions = FormerRegion.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as Cell;
                if (formerCell != null)
                {
                    // The button fixes the horizontal part (center) and the radio buttons give the
                    // vertical part. If none of the three is checked, the alignment is left as it
                    // was, but the cell is still repainted.
                    if (m_rdbMiddle.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (m_rdbBottom.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomCenter;
                    if (m_rdbTop.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopCenter;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(positions[i]);
                }
            }
        }
        //水平垂直靠左
        private void toolStripButCellMiddleLeft_Click(object sender, EventArgs e)
        {
            // Same flow as the center button, with the horizontal part fixed to left.
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection positions = FormerRegion.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as Cell;
                if (formerCell != null)
                {
                    if (m_rdbMiddle.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    if (m_rdbBottom.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomLeft;
                    if (m_rdbTop.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopLeft;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(positions[i]);
                }
            }

        }
        //水平垂直靠右
        private void toolStripButCellMiddleRight_Click(object sender, EventArgs e)
        {
            // Same flow as the center button, with the horizontal part fixed to right. Here the
            // repaint request sits outside the null check, so it runs for every selected position.
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection positions = FormerRegion.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as Cell;
                if (formerCell != null)
                {
                    if (m_rdbMiddle.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    if (m_rdbBottom.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomRight;
                    if (m_rdbTop.Checked)
                        formerCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopRight;
                }
                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(positions[i]);
            }

        }
        //加粗字体
        private void toolStripButtonBold_Click(object sender, EventArgs e)
        {
            // Bold is applied through the cell's rich-text box, not the View, so it acts on the
            // text inside the cell rather than the cell style.
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection positions = FormerRegion.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {

                Cell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as Cell;
                CellContext context = new CellContext(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, positions[i], formerCell);
                if (formerCell != null)
                {
                    // The style is applied only at the position where the cell's range starts. A
                    // cell whose range covers several selected positions is therefore handled
                    // once, at its top-left.
                    if (formerCell.Range.Start == context.Position)
                        getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, positions[i]).SelectionBold();
                }
            }
        }

        //字体变为斜体
        private void toolStripButtonItalic_Click(object sender, EventArgs e)
        {
            // Same flow as the bold button, calling SelectionItalic on the cell's rich-text box.
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection positions = FormerRegion.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as Cell;
                CellContext context = new CellContext(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, positions[i], formerCell);
                if (formerCell != null)
                {
                    if (formerCell.Range.Start == context.Position)
                        getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, positions[i]).SelectionItalic();
                }
            }
        }

        //字体加下划线
        private void toolStripButtonUnderline_Click(object sender, EventArgs e)
        {
            // Same flow as the bold button, calling SelectionUnderline on the cell's rich-text
            // box.
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection positions = FormerRegion.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as Cell;
                CellContext context = new CellContext(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, positions[i], formerCell);
                if (formerCell != null)
                {
                    if (formerCell.Range.Start == context.Position)
                        getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, positions[i]).SelectionUnderline();
                }
            }
        }

        /// <summary>
        /// Opens frmSpanForm modally on the current tab's grid. ShowDialog blocks here until that
        /// form is closed.
        /// </summary>
        private void ctlCustomButton2_Click(object sender, EventArgs e)
        {
            frmSpanForm f = new frmSpanForm(ctlTabControls1.SelectedTab.Controls[0] as TestGrid);
            f.ShowDialog();
        }

        /// <summary>
        /// Centers a narrower grid inside the tab control and pins a wider one 2 pixels from the
        /// left. For example, a tab control 1200 wide and a grid 1000 wide give Left = (1200 -
        /// 1000) / 2 = 100.
        /// </summary>
        private void BaseTestGrid_SizeChanged(object sender, EventArgs e)
        {
            if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Width < ctlTabControls1.Width)
                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Left = (ctlTabControls1.Width - (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Width) / 2;
            else (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Left = 2;

        }
        #region 详细设置
        /// <summary>
        /// Resets the designer to one blank page. Only the grid on the first tab
        /// (Controls[0].Controls[0]) is cleared and refilled.
        /// </summary>
        private void m_btnDetailConfig_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < (ctlTabControls1.Controls[0].Controls[0] as TestGrid).RowsCount; i++)
            {
                for (int j = 0; j < (ctlTabControls1.Controls[0].Controls[0] as TestGrid).ColumnsCount; j++)
                {
                    if ((ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] == null) continue;
                    // Every non-null cell is expected to be a DrawCell that is also a
                    // SourceGrid.Cells.RichTextBox. Otherwise the as-casts give null and the
                    // member access throws. The editor's control, the editor and the paint bitmap
                    // are each disposed before the cell slot is set to null.
                    if (((ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] as DrawCell).Editor != null)
                    {
                        (((ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] as DrawCell).Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Dispose();
                        ((ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] as DrawCell).Editor.Dispose();
                    }
                    if (((ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] as SourceGrid.Cells.RichTextBox).bmpForPaint != null)
                        ((ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] as SourceGrid.Cells.RichTextBox).bmpForPaint.Dispose();
                    (ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] = null;

                }
            }
            (ctlTabControls1.Controls[0].Controls[0] as TestGrid).ColumnsCount = 50;
            (ctlTabControls1.Controls[0].Controls[0] as TestGrid).RowsCount = 50;
            // After the grid is resized to 50 by 50, every slot gets a fresh DrawCell, so no
            // position is left empty.
            for (int i = 0; i < (ctlTabControls1.Controls[0].Controls[0] as TestGrid).RowsCount; i++)
            {
                for (int j = 0; j < (ctlTabControls1.Controls[0].Controls[0] as TestGrid).ColumnsCount; j++)
                {
                    (ctlTabControls1.Controls[0].Controls[0] as TestGrid)[i, j] = new DrawCell(ctlTabControls1.Controls[0].Controls[0] as TestGrid);
                }
            }

            (ctlTabControls1.Controls[0].Controls[0] as TestGrid).Width = (ctlTabControls1.Controls[0].Controls[0] as TestGrid).Width + 1;
            // RemoveAt followed by i-- keeps i at 1, so each pass removes whatever is now the
            // second tab until only the first is left. For example, with 3 tabs: remove at 1
            // leaves 2 tabs and i returns to 1, then remove at 1 leaves 1 tab and the loop ends.
            for (int i = 1; i < ctlTabControls1.Controls.Count; i++)
            {
                ctlTabControls1.Controls.RemoveAt(i);
                i--;
            }
            // From here the page-level state goes back to its defaults, and each per-page list is
            // rebuilt with exactly one entry to match the one remaining tab.
            ckblandscapeThings.Checked = false;
            pnlGrid.TitleText = "在这里输入三测表名称";
            scaleYsall = new List<clsTempCharData.ScaleYS>();
            scaleYsall.Add(new clsTempCharData.ScaleYS());
            // Passes a fresh ScaleYS to setTheScale with index 0 for both index arguments, the
            // same way the tab-change handler passes the selected index.
            setTheScale(new clsTempCharData.ScaleYS(), 0, 0);
            bigCellConfig = new List<clsTempCharData.OneBCell>();
            bigCellConfig.Add(new clsTempCharData.OneBCell());
            FormMainID = new List<string>();
            FormMainID.Add("");
            BConfigID = new List<string>();
            BConfigID.Add("");
            txtBcolumns.Text = "0";
            txtBrows.Text = "0";
            txtRowNum.Text = "0";
            txtColNum.Text = "0";
            lblcolumns.Text = "0";
            lblrows.Text = "0";
            lblRowNum.Text = "0";
            lblColNum.Text = "0";
            // Blanks every time text box held in lstTxtTime.
            for (int i = 0; i < lstTxtTime.Count; i++)
            {
                lstTxtTime[i].Text = "";
            }
            // scaleX gets a single default entry like the other lists. btnClearDateBinding later
            // indexes it by tab.
            scaleX = new List<clsTempCharData.ScaleX>();
            scaleX.Add(new clsTempCharData.ScaleX());
            this.Refresh();
            // IsNew is set last, after all the state above has been reset.
            IsNew = true;
        }
        #endregion
        /// <summary>
        /// Adds one page at the end. The new tab is not selected here.
        /// </summary>
        private void btnAddPage_Click(object sender, EventArgs e)
        {
            addPage();

        }



        /// <summary>
        /// Builds a new page: a 50 by 50 design-mode grid with 10-pixel cells and single-cell
        /// selection, inside an auto-scrolling panel that becomes a new tab.
        /// </summary>
        private void addPage()
        {

            #region 创建TestGrid
            TestGrid _testGrid = new TestGrid();
            _testGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            _testGrid.BackColor = System.Drawing.Color.White;
            _testGrid.ColumnsCount = 50;
            _testGrid.DefaultHeight = 10;
            _testGrid.DefaultWidth = 10;
            _testGrid.EnableSort = false;
            _testGrid.HeadColumns = 0;
            _testGrid.HeadRow = 0;
            _testGrid.isDesign = true;
            _testGrid.Location = new System.Drawing.Point(3, 3);
            _testGrid.Name = "BaseTestGrid";
            _testGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            _testGrid.PageFooterFont = null;
            _testGrid.PageFooterText = "";
            _testGrid.PageHeaderFont = null;
            _testGrid.PageHeaderText = "";
            _testGrid.PageTitleFont = null;
            _testGrid.PageTitleText = "";
            _testGrid.RepeatFixedRows = false;
            _testGrid.RowsCount = 50;
            _testGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            _testGrid.Size = new System.Drawing.Size(2503, 1003);
            _testGrid.TabIndex = 1;
            _testGrid.TabStop = true;
            _testGrid.ToolTipText = "";
            // The grid's SizeChanged, Click, MouseUp and selection-change handlers are attached
            // before DefautLoad runs.
            _testGrid.SizeChanged += new System.EventHandler(BaseTestGrid_SizeChanged);
            _testGrid.Click += new System.EventHandler(BaseTestGrid_Click);
            _testGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(BaseTestGrid_MouseUp);
            _testGrid.Selection.SelectionChanged += new SourceGrid.RangeRegionChangedEventHandler(Selection_SelectionChanged);
            _testGrid.DefautLoad();


            #endregion
            #region 创建Panel
            // The panel's wheel and scroll events are wired to the same handlers named for the
            // main grid panel.
            MyPanel pnl = new MyPanel();
            pnl.AutoScroll = true;
            pnl.MouseWheel += new MouseEventHandler(ctl_pnlGrid_MouseWheel);
            pnl.Scroll += new ScrollEventHandler(ctl_pnlGrid_Scroll);
            // Labels the tab as page N, with N being the tab count before this page is added plus
            // one. With 2 pages already present, the new tab is page 3.
            pnl.Text = "第" + (ctlTabControls1.Controls.Count + 1).ToString().Trim() + "页";
            pnl.Controls.Add(_testGrid);
            #endregion
            ctlTabControls1.Controls.Add(pnl);
            // The one-pixel width and height changes raise size-change events once the controls
            // are in place, so layout handlers such as the centering one run.
            _testGrid.Width = _testGrid.Width +1;

            pnl.Height = pnl.Height + 1;

            // Appends one default entry to each per-page list. An entry's index in these lists
            // then equals its tab index, which other handlers rely on.
            ScaleYsAll.Add(new clsTempCharData.ScaleYS());
            BigCellConfig.Add(new clsTempCharData.OneBCell());
            scaleX.Add(new clsTempCharData.ScaleX());
            FormMainID.Add("");
            BConfigID.Add("");
        }

        /// <summary>
        /// Deletes the selected page after the user confirms. The first page can never be deleted.
        /// </summary>
        private void btnDelPage_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("是否删除？", "提示", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No) return;
            // The five per-page lists are cut at SelectedIndex before the tab is removed, because
            // the selected index changes once the tab is gone.
            if (ctlTabControls1.Controls.Count > 1 && ctlTabControls1.SelectedIndex != 0)
            {
                ScaleYsAll.RemoveAt(ctlTabControls1.SelectedIndex);
                BigCellConfig.RemoveAt(ctlTabControls1.SelectedIndex);
                scaleX.RemoveAt(ctlTabControls1.SelectedIndex);
                FormMainID.RemoveAt(ctlTabControls1.SelectedIndex);
                BConfigID.RemoveAt(ctlTabControls1.SelectedIndex);
                ctlTabControls1.Controls.Remove(ctlTabControls1.SelectedTab);
                // Renumbers every remaining tab in order. For example, deleting page 2 of 4 turns
                // the old pages 3 and 4 into pages 2 and 3.
                for (int i = 0; i < ctlTabControls1.Controls.Count; i++)
                {
                    ctlTabControls1.Controls[i].Text = "第" + (i + 1).ToString().Trim() + "页";
                }
            }
            else
            {
                // Shown both when the first tab is selected and when only one tab exists.
                MessageBox.Show("不可以删除第一页");
            }
        }



        /// <summary>
        /// Reloads page-specific settings whenever the selected tab changes. It returns at once
        /// when no tab is selected, which can happen while tabs are being removed.
        /// </summary>
        private void ctlTabControls1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctlTabControls1.SelectedTab == null) return;
            // Growing the tab and its panel by one pixel raises their size-change events, so the
            // grid layout is refreshed for the newly shown page.
            ctlTabControls1.SelectedTab.Width = ctlTabControls1.SelectedTab.Width + 1;
            ctlTabControls1.SelectedTab.Controls[0].Height = ctlTabControls1.SelectedTab.Controls[0].Height + 1;
            // The selected index is passed as both index arguments, together with that page's
            // ScaleYsAll entry.
            setTheScale(ScaleYsAll[ctlTabControls1.SelectedIndex], ctlTabControls1.SelectedIndex, ctlTabControls1.SelectedIndex);
            BindTheTimeDate();
            // If BigCellConfig has no usable entry at this index, the resulting exception lands in
            // the catch. All eight fields then show 0 instead of stale values from the previous
            // page.
            try
            {
                txtBcolumns.Text = BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan.ToString();
                txtBrows.Text = BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan.ToString();
                txtRowNum.Text = BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns.ToString();
                txtColNum.Text = BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows.ToString();
                // Each label copies the trimmed text of its matching text box, so both always show
                // the same figures.
                lblcolumns.Text = txtBcolumns.Text.Trim();
                lblrows.Text = txtBrows.Text.Trim();
                lblRowNum.Text = txtRowNum.Text.Trim();
                lblColNum.Text = txtColNum.Text.Trim();
            }
            catch
            {
                txtBcolumns.Text = "0";
                txtBrows.Text = "0";
                txtRowNum.Text = "0";
                txtColNum.Text = "0";
                lblcolumns.Text = "0";
                lblrows.Text = "0";
                lblRowNum.Text = "0";
                lblColNum.Text = "0";
            }
        }



        #region 字体设置

        /// <summary>
        /// Applies the font name and size chosen in the two combo boxes to the cells of the current
        /// selection. Nothing happens while needtoChangeIndexFont is false.
        /// </summary>
        private void cboSelectFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!needtoChangeIndexFont) return;

            string fontName = cboSelectFont.Text.Trim();
            // The size comes from the FontSize array, indexed by the size box's SelectedIndex, so
            // the two must stay in step. A SelectedIndex of -1 would throw here, before any cell
            // is touched.
            float fontSize = FontSize[cboSelectFontSize.SelectedIndex];
            Font font = new Font(fontName, fontSize);
            if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid) == null) return;
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            if (FormerRegion == null) return;
            PositionCollection positions = FormerRegion.GetCellsPositions();
            if (positions == null) return;

            for (int i = 0; i < positions.Count; i++)
            {
                try
                {
                    DrawCell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as DrawCell;
                    if (formerCell != null)
                    {

                        // As with bold, only a cell's start position is processed, so a cell
                        // covering several positions is edited once.
                        if (formerCell.Range.Start == positions[i])
                        {
                            CellContext context = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid), positions[i]);

                            // A cell with text is edited in place: StartEdit opens the rich-text
                            // editor and the cell's saved selection is restored. Only that part of
                            // the text gets the new font.
                            if (formerCell.DisplayText != "")
                            {
                                context.StartEdit();

                                if (formerCell.SelectText != string.Empty || formerCell.SelectText != "")
                                {
                                    ((RichTextBox)(formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control).Select(formerCell.SelectStart, formerCell.SelectLength);

                                }
                                // SelectionFont is null when the selected text mixes fonts, so the
                                // editor's own font is used as the source of the style. Bold,
                                // italic and underline are kept while the name and size change.
                                Font former = ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont ?? ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).Font;
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont = new Font(fontName, fontSize, former.Style);

                                // Each StartEdit is paired with EndEdit(false) on the same context
                                // before moving to the next cell.
                                context.EndEdit(false);
                            }
                            else
                            {
                                // An empty cell first gets a rich-text value holding one space so
                                // the editor can open on it. The editor text is then cleared and
                                // everything selected, and the chosen font is set both as the
                                // selection font and as the control font.
                                formerCell.Value = PublicMethod.TurnToRichText(" ");
                                context.StartEdit();

                                if (formerCell.SelectText != string.Empty || formerCell.SelectText != "")
                                {
                                    ((RichTextBox)(formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control).Select(formerCell.SelectStart, formerCell.SelectLength);
                                }

                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).Text = "";
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectAll();

                                Font former = ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont;
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont = new Font(fontName, fontSize, former.Style);
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).Font = new Font(fontName, fontSize, former.Style);
                                context.EndEdit(false);
                            }
                        }

                    }
                }
                catch { }

            }
            // Focus goes back to the font box after the grid editors have been opened and closed.
            cboSelectFont.Focus();
        }


        /// <summary>
        /// Mirrors the font-name handler step for step. Both read the name and the size together,
        /// so changing either one applies the pair to the selection.
        /// </summary>
        private void cboSelectFontSize_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (!needtoChangeIndexFont) return;

            string fontName = cboSelectFont.Text.Trim();
            float fontSize = FontSize[cboSelectFontSize.SelectedIndex];
            Font font = new Font(fontName, fontSize);
            if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid) == null) return;
            RangeRegion FormerRegion = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            if (FormerRegion == null) return;
            PositionCollection positions = FormerRegion.GetCellsPositions();
            if (positions == null) return;

            for (int i = 0; i < positions.Count; i++)
            {
                try
                {
                    DrawCell formerCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(positions[i]) as DrawCell;
                    if (formerCell != null)
                    {

                        // Only start positions of cells are processed, as in the font-name
                        // handler.
                        if (formerCell.Range.Start == positions[i])
                        {
                            CellContext context = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid), positions[i]);
                            // Cells with text keep their style and change only the name and size
                            // of the restored selection. Empty cells get the font as both
                            // selection font and control font.
                            if (formerCell.DisplayText != "")
                            {
                                context.StartEdit();

                                if (formerCell.SelectText != string.Empty || formerCell.SelectText != "")
                                {
                                    ((RichTextBox)(formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control).Select(formerCell.SelectStart, formerCell.SelectLength);

                                }
                                Font former = ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont ?? ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).Font;
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont = new Font(fontName, fontSize, former.Style);
                                // Each edit opened on a cell is closed with EndEdit(false) before
                                // the next one.
                                context.EndEdit(false);
                            }
                            else
                            {
                                // The single space gives the editor content to open on. It is
                                // cleared just after StartEdit.
                                formerCell.Value = PublicMethod.TurnToRichText(" ");
                                context.StartEdit();

                                if (formerCell.SelectText != string.Empty || formerCell.SelectText != "")
                                {
                                    ((RichTextBox)(formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control).Select(formerCell.SelectStart, formerCell.SelectLength);

                                }
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).Text = "";
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectAll();
                                Font former = ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont;
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).SelectionFont = new Font(fontName, fontSize, former.Style);
                                ((formerCell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as RichTextBox).Font = new Font(fontName, fontSize, former.Style);
                                context.EndEdit(false);
                            }
                        }

                    }
                }
                catch { }

            }
            // Focus goes back to the size box once all selected cells are done.
            cboSelectFontSize.Focus();
        }
        #endregion



        /// <summary>
        /// Removes every time cell of type 1 from the selected page's scaleX entry. Each matching
        /// grid cell is set back to Type 0 and repainted.
        /// </summary>
        private void btnClearDateBinding_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < scaleX[ctlTabControls1.SelectedIndex].timeCell.Count; i++)
            {

                // The row and column of the list entry are used directly as grid indices. The cell
                // at that position is expected to be a DrawCell.
                if (scaleX[ctlTabControls1.SelectedIndex].timeCell[i].TimeCellType == 1)
                {
                    (((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[scaleX[ctlTabControls1.SelectedIndex].timeCell[i].row, scaleX[ctlTabControls1.SelectedIndex].timeCell[i].column] as DrawCell).Type = 0;
                    ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).InvalidateCell(new SourceGrid.Position(scaleX[ctlTabControls1.SelectedIndex].timeCell[i].row, scaleX[ctlTabControls1.SelectedIndex].timeCell[i].column));
                    // After RemoveAt, i-- makes the next pass check the entry that moved into this
                    // slot. For example, types [1, 1, 2] lose both 1s and keep [2].
                    scaleX[ctlTabControls1.SelectedIndex].timeCell.RemoveAt(i);
                    i--;
                }
            }

        }
    }
}
