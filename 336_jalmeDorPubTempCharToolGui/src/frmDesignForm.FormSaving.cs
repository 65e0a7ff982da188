/*
 * Provides the layout toggle, save path and cell-editing commands of a template design form built
 * on SourceGrid TestGrid pages held in ctlTabControls1. The toggle handler slides the
 * ctlCustomPanel side panels and resizes pnlGrid in 42-pixel steps. The expand branch leaves
 * changeWidth and changeHeight in fields, and the next collapse reads them back. The save handler
 * walks every tab page and turns the cells worth keeping into CellInfo rows, which become XML
 * through a DataTable. It sends them, with each page's big-cell, scale and time settings, through
 * a service proxy. Page indexes key the parallel arrays bigCellConfig, BConfigID, FormMainID,
 * scaleYsall and scaleX, and IsNew and _FormMainID decide whether a save inserts, updates or
 * deletes records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using SourceGrid;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using jalmeDor.Base.Gui;
using System.IO;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmDesignForm : frmMDI_Child_Base
    {
        /// <summary>
        /// Reads ButtonSpread before flipping it at the end, so true means this click expands the
        /// grid and false means it collapses it; each ctlCustomPanel is moved and has effect called
        /// only when its EffectsStatus differs from the requested state.
        /// </summary>
        private void changeEffectButton1_Click(object sender, EventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                if (c is ctlCustomPanel)
                {
                    ctlCustomPanel g = c as ctlCustomPanel;
                    if (btnChangeEffectButton.ButtonSpread)
                    {
                        if (!g.EffectsStatus)
                        {
                            // Mode 1 panels are placed against the bottom edge and mode 2 panels
                            // against the right edge, with their full size inside the form; for
                            // example a form height of 700 and a panel height of 200 give Top 462.
                            if (g.EffectsMode == 1)
                                g.Top = this.Height - g.Height - 38;
                            if (g.EffectsMode == 2)
                                g.Left = this.Width - g.Width - 18;
                            g.effect(g);
                        }
                    }
                    else
                    {
                        if (g.EffectsStatus)
                        {
                            // On collapse, only the title strip stays inside the form: Top becomes
                            // Height minus TitleHeight minus 38, or Left becomes Width minus
                            // TitleHeight minus 18 for mode 2.
                            if (g.EffectsMode == 1)
                                g.Top = this.Height - g.TitleHeight - 38;
                            if (g.EffectsMode == 2)
                                g.Left = this.Width - g.TitleHeight - 18;
                            g.effect(g);
                        }
                    }
                }
            }
            // Collapse branch: it works out the target grid size from the panels around it, then
            // shrinks pnlGrid toward that target, using the step counts saved by the last expand.
            if (!btnChangeEffectButton.ButtonSpread)
            {

                // The width target leaves room for the wider of ctlRecordPanel and pnlIconSelect;
                // for example Width 1200 with a 300-pixel record panel gives pnlGridWidth 865 and
                // a button target of 830.
                if (ctlRecordPanel.Width > pnlIconSelect.Width)
                    pnlGridWidth = this.Width - ctlRecordPanel.Width - 35;
                else
                    pnlGridWidth = this.Width - pnlIconSelect.Width - 35;
                changeEffectButton1Left = pnlGridWidth - 35;
                // The nested checks amount to subtracting the tallest of ctlSettingPanel,
                // pnlBigCell and pnlTime, plus a 55-pixel margin.
                if (ctlSettingPanel.Height > pnlBigCell.Height)
                {
                    pnlGridHeight = this.Height - ctlSettingPanel.Height - 55;
                    if (pnlTime.Height > ctlSettingPanel.Height)
                        pnlGridHeight = this.Height - pnlTime.Height - 55;
                }
                else
                {
                    pnlGridHeight = this.Height - pnlBigCell.Height - 55;
                    if (pnlTime.Height > pnlBigCell.Height)
                        pnlGridHeight = this.Height - pnlTime.Height - 55;
                }

                // The number of passes comes from changeWidth, saved by the previous expand. Each
                // pass removes 42 pixels and moves the button with it, and snaps to the target
                // once another step would undershoot it. From 965 toward 865 with changeWidth 100
                // this gives 923, 881, then 865. A changeWidth of zero or less skips the loop.
                for (int i = 0; i < changeWidth; i += 42)
                {

                    if (pnlGrid.Width - 42 < pnlGridWidth)
                    {
                        btnChangeEffectButton.Left = changeEffectButton1Left;
                        pnlGrid.Width = pnlGridWidth;
                    }
                    else
                    {
                        pnlGrid.Width -= 42;
                        btnChangeEffectButton.Left -= 42;
                    }
                    // Invalidating on every step makes the panel repaint at each intermediate
                    // size.
                    pnlGrid.Invalidate();
                }
                // Height shrinks the same way as width, but no button moves with it.
                for (int i = 0; i < changeHeight; i += 42)
                {
                    if (pnlGrid.Height - 42 < pnlGridHeight)
                    {
                        pnlGrid.Height = pnlGridHeight;
                    }
                    else
                    {
                        pnlGrid.Height -= 42;
                    }
                    pnlGrid.Invalidate();
                }
            }
            // Expand branch; it tests the same flag as the collapse block, so exactly one of the
            // two runs on each click.
            if (btnChangeEffectButton.ButtonSpread)
            {
                // The expanded size is the form size less ctlRecordPanel's width and pnlTime's
                // height, with fixed margins of 46 and 98 pixels.
                MainChangeWidth = this.Width - ctlRecordPanel.Width - 46;
                MainChangeHeight = this.Height - pnlTime.Height - 98;
                // The starting size and the button position are stored before growing; they give
                // the snap targets below, and changeWidth and changeHeight set the loop counts of
                // the next collapse.
                pnlGridWidth = pnlGrid.Width;
                pnlGridHeight = pnlGrid.Height;
                changeEffectButton1Left = btnChangeEffectButton.Left;
                // If the grid is already at or past the expanded size, the difference is zero or
                // negative and the growth loops do not run.
                changeWidth = MainChangeWidth - pnlGrid.Width;
                changeHeight = MainChangeHeight - pnlGrid.Height;

                for (int i = 0; i < changeWidth; i += 42)
                {
                    // Grows by 42 pixels and snaps when the next step would overshoot; from 865
                    // with changeWidth 100 it goes to 907, 949, then 965.
                    if (pnlGrid.Width + 42 > pnlGridWidth + changeWidth)
                    {
                        pnlGrid.Width = pnlGridWidth + changeWidth;
                        btnChangeEffectButton.Left = changeEffectButton1Left + changeWidth;
                    }
                    else
                    {
                        pnlGrid.Width += 42;
                        btnChangeEffectButton.Left += 42;
                    }
                    pnlGrid.Invalidate();
                }
                for (int i = 0; i < changeHeight; i += 42)
                {
                    if (pnlGrid.Height + 42 > pnlGridHeight + changeHeight)
                    {
                        pnlGrid.Height = pnlGridHeight + changeHeight;
                    }
                    else
                    {
                        pnlGrid.Height += 42;
                    }
                    pnlGrid.Invalidate();
                }
            }
            // The flag flips only after both branches, so the next click does the opposite;
            // Invalidate redraws the button in its new state.
            btnChangeEffectButton.ButtonSpread = !btnChangeEffectButton.ButtonSpread;
            btnChangeEffectButton.Invalidate();
        }

        /// <summary>
        /// Re-lays out the current page when pnlGrid is resized, and does nothing while
        /// BaseDateGrid is wider than the panel.
        /// </summary>
        private void pnlGrid_SizeChanged(object sender, EventArgs e)
        {
            if (BaseDateGrid.Width > pnlGrid.Width) return;
            // The tab control is resized to fit the panel only while the page's grid has a
            // non-negative Left, leaving room for the title, a 50-pixel margin and the tab header
            // height.
            if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Left >= 0)
                ctlTabControls1.Size = new Size(pnlGrid.Width - 10, pnlGrid.Height - pnlGrid.TitleHeight - 50 - ctlTabControls1.ItemSize.Height);
            // A grid narrower than the tab control is centred; for example a tab width of 800 and
            // a grid width of 600 give Left 100. A wider grid is pinned at Left 2.
            if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Width < ctlTabControls1.Width)
                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Left = (ctlTabControls1.Width - (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Width) / 2;
            else
                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Left = 2;
            // The position label is centred horizontally, 30 pixels above the panel's bottom edge.
            lblPos.Left = (pnlGrid.Width - lblPos.Width) / 2;
            lblPos.Top = pnlGrid.Height - 30;
        }

        /// <summary>
        /// Rebuilds the picker's DateLst from AllDayData each time the drop-down opens, so it lists
        /// the dates held at that moment; Convert.ToDateTime throws if a Date value can't be
        /// converted.
        /// </summary>
        private void dateTimePicker1_DropDown(object sender, EventArgs e)
        {
            ctlDateTimePicker.DateLst.Clear();
            foreach (clsTempCharData.OneDayData od in AllDayData)
            {
                ctlDateTimePicker.DateLst.Add(Convert.ToDateTime(od.Date));
            }
        }


        /// <summary>
        /// Flattens the collected CellInfo list into a DataTable with one row per cell, in list
        /// order. The save handler passes this table to DataMethod.ReturnXML. An empty list gives a
        /// table with columns and no rows.
        /// </summary>
        private DataTable TurnCellInfoToDataTable(List<clsTempCharData.CellInfo> AllCellInfo)
        {
            //存储的格式大体如下
            DataTable dt = new DataTable();
            // Columns are created without a type, so DataTable stores them as strings and converts
            // the ints and bools assigned below into text.
            dt.Columns.Add(new DataColumn("rowspan_int"));
            dt.Columns.Add(new DataColumn("COLUMNSPAN_INT"));
            dt.Columns.Add(new DataColumn("VALUE_CHR"));
            dt.Columns.Add(new DataColumn("LEFTCOLOR_CHR"));
            dt.Columns.Add(new DataColumn("RIGHTCOLOR_CHR"));
            dt.Columns.Add(new DataColumn("TOPCOLOR_CHR"));
            dt.Columns.Add(new DataColumn("DOWNCOLOR_CHR"));
            dt.Columns.Add(new DataColumn("CELLTYPE_INT"));
            dt.Columns.Add(new DataColumn("X_INT"));
            dt.Columns.Add(new DataColumn("Y_INT"));
            dt.Columns.Add(new DataColumn("SLASHTYPE_INT"));
            // TEMPCHARMAINFORMID_CHR and CELLINFOID_CHR are declared but not assigned in this
            // method, so each row leaves them DBNull.
            dt.Columns.Add(new DataColumn("TEMPCHARMAINFORMID_CHR"));
            dt.Columns.Add(new DataColumn("TEXTALIGNMENT_CHR"));
            dt.Columns.Add(new DataColumn("ISBINDINGDATE_BIT"));
            dt.Columns.Add(new DataColumn("CELLINFOID_CHR"));
            dt.Columns.Add(new DataColumn("CANEDIT_BIT"));
            dt.Columns.Add(new DataColumn("BotBoth"));
            dt.Columns.Add(new DataColumn("LeftBoth"));
            dt.Columns.Add(new DataColumn("TopBoth"));
            dt.Columns.Add(new DataColumn("RightBoth"));

            foreach (clsTempCharData.CellInfo cell in AllCellInfo)
            {
                // Each new row is appended first and then filled through the last index of the
                // Rows collection.
                dt.Rows.Add(dt.NewRow());
                dt.Rows[dt.Rows.Count - 1]["rowspan_int"] = cell.RowSpan;
                dt.Rows[dt.Rows.Count - 1]["COLUMNSPAN_INT"] = cell.ColumnSpan;
                dt.Rows[dt.Rows.Count - 1]["VALUE_CHR"] = cell.Value;
                dt.Rows[dt.Rows.Count - 1]["LEFTCOLOR_CHR"] = cell.LeftColor;
                dt.Rows[dt.Rows.Count - 1]["RIGHTCOLOR_CHR"] = cell.RightColor;
                dt.Rows[dt.Rows.Count - 1]["TOPCOLOR_CHR"] = cell.TopColor;
                dt.Rows[dt.Rows.Count - 1]["DOWNCOLOR_CHR"] = cell.DownColor;
                dt.Rows[dt.Rows.Count - 1]["CELLTYPE_INT"] = cell.CellType;
                dt.Rows[dt.Rows.Count - 1]["X_INT"] = cell.X;
                dt.Rows[dt.Rows.Count - 1]["Y_INT"] = cell.Y;
                dt.Rows[dt.Rows.Count - 1]["SLASHTYPE_INT"] = cell.SlashType;

                dt.Rows[dt.Rows.Count - 1]["TEXTALIGNMENT_CHR"] = cell.TextAlignmnet;
                dt.Rows[dt.Rows.Count - 1]["ISBINDINGDATE_BIT"] = cell.IsBindingDate;
                dt.Rows[dt.Rows.Count - 1]["CANEDIT_BIT"] = cell.CanEdit;
                dt.Rows[dt.Rows.Count - 1]["BotBoth"] = cell.BotBoth;
                dt.Rows[dt.Rows.Count - 1]["LeftBoth"] = cell.LeftBoth;
                dt.Rows[dt.Rows.Count - 1]["TopBoth"] = cell.TopBoth;
                dt.Rows[dt.Rows.Count - 1]["RightBoth"] = cell.RightBoth;
            }
            return dt;
        }

        /// <summary>
        /// Saves every tab page as one form record plus its big-cell, binding, scale and time data.
        /// The IsNew branch inserts everything. The other branch updates records whose stored ids
        /// it has, inserts those it lacks, and deletes forms that no longer have a page.
        /// </summary>
        private void m_btnSaveForm_Click(object sender, EventArgs e)
        {
            // A single service proxy is created per click and used for every call below.
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc obj = clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            if (IsNew)
            {
                // h is both the tab index and the index into bigCellConfig, BConfigID, FormMainID,
                // scaleYsall and scaleX, so these arrays must hold at least one entry per tab
                // page.
                for (int h = 0; h < ctlTabControls1.Controls.Count; h++)
                {
                    List<clsTempCharData.CellInfo> AllCellInfo = new List<clsTempCharData.CellInfo>();
                    TabPage tp = ctlTabControls1.Controls[h] as TabPage;
                    // Each tab page is expected to hold its TestGrid as its first control.
                    TestGrid tg = tp.Controls[0] as TestGrid;
                    List<clsTempCharData.BindingSet> BS = new List<clsTempCharData.BindingSet>();
                    for (int i = 0; i < tg.RowsCount; i++)
                    {

                        for (int j = 0; j < tg.ColumnsCount; j++)
                        {
                            Position pos = new Position(i, j);
                            // Only positions whose range starts at that same position are
                            // considered, so a merged block is stored once, from its top-left
                            // cell, together with its span.
                            if (tg[pos].Range.Start == pos)//判断合并格
                            {
                                // CellSureToSave skips plain empty cells, so only cells that carry
                                // layout or content reach the saved XML.
                                if (CellSureToSave(tg, pos))
                                {
                                    clsTempCharData.CellInfo cell = new clsTempCharData.CellInfo();
                                    DrawCell g = tg[pos] as DrawCell;
                                    cell.CellType = g.Type;
                                    // Type 18 cells also queue a BindingSet at their row and
                                    // column; new List copies the cell's display lists, so edits
                                    // made to the cell after this point do not change the queued
                                    // set.
                                    if (g.Type == 18)
                                    {
                                        clsTempCharData.BindingSet BindingSets = new clsTempCharData.BindingSet();
                                        BindingSets.ColumnIndex = pos.Column;
                                        BindingSets.RowIndex = pos.Row;
                                        BindingSets.FirstDisplayStr = new List<string>(g.FirstDisplayS);
                                        BindingSets.SecondDisTypes = new List<int>(g.SecondDisplayType);
                                        BS.Add(BindingSets);
                                    }
                                    cell.ColumnSpan = g.ColumnSpan;
                                    cell.RowSpan = g.RowSpan;
                                    cell.SlashType = g.SlashType;
                                    // The value is stored as the RTF text of its RichText, and a
                                    // null value is stored as an empty string.
                                    if (g.Value != null)
                                        cell.Value = (g.Value as RichText).Rtf;
                                    else
                                        cell.Value = "";
                                    // Y holds the row index and X the column index;
                                    // TurnCellInfoToDataTable writes them into Y_INT and X_INT.
                                    cell.Y = i;
                                    cell.X = j;

                                    // Colour and Both settings are written only for the sides the
                                    // cell actually draws; the other sides keep their CellInfo
                                    // defaults.
                                    if (g.DrawLeft)
                                    {
                                        cell.LeftColor = PublicMethod.TurnColorToString(g.DrawLeftColor);
                                        cell.LeftBoth = g.LeftBoth;
                                    }
                                    if (g.DrawRight)
                                    {
                                        cell.RightColor = PublicMethod.TurnColorToString(g.DrawRightColor);
                                        cell.RightBoth = g.RightBoth;
                                    }
                                    if (g.DrawTop)
                                    {
                                        cell.TopColor = PublicMethod.TurnColorToString(g.DrawTopColor);
                                        cell.TopBoth = g.TopBoth;
                                    }
                                    if (g.DrawDown)
                                    {
                                        cell.DownColor = PublicMethod.TurnColorToString(g.DrawDownColor);
                                        cell.BotBoth = g.BotBoth;
                                    }
                                    if (g.IsBindingData)
                                        cell.IsBindingDate = true;
                                    // The alignment is saved as the trimmed name of the enum
                                    // value.
                                    cell.TextAlignmnet = g.View.TextAlignment.ToString().Trim();
                                    cell.CanEdit = g.CanEdit;
                                    AllCellInfo.Add(cell);
                                }
                            }
                        }
                        // Computes (i+1)/RowsCount as a whole percentage and lowers 100 to 99;
                        // with 10 rows, the last row gives 100, kept as 99.
                        float p = i + 1;
                        float q = tg.RowsCount;
                        int r = Convert.ToInt32((p / q) * 100);
                        if (r == 100)
                            r = 99;
                    }

                    clsTempCharData.GridInfo grid = new clsTempCharData.GridInfo();
                    // GridInfo bundles the cell XML with the grid size, the title, the default
                    // column width and row height, the page index and the start cell.
                    grid.SaveXml = DataMethod.ReturnXML(TurnCellInfoToDataTable(AllCellInfo));
                    grid.ColumnsCount = tg.ColumnsCount;
                    grid.RowsCount = tg.RowsCount;
                    grid.TEMPCHARNAME = pnlGrid.TitleText;
                    grid.DefautColumnsWidth = tg.DefaultWidth;
                    grid.DefautRowsHeight = tg.DefaultHeight;
                    grid.PageIndex = h;
                    // The start cell is stored as "row,column" text, for example "3,2".
                    grid.DrawStartCell = tg.StartCell.Row.ToString() + "," + tg.StartCell.Column.ToString();
                    grid.IsThingsLandscape = ckblandscapeThings.Checked;
                    // The add-things and fast-down flags are set only on the first page; later
                    // pages keep the GridInfo defaults.
                    if (h == 0)
                    {
                        if (ckbAddThingsFuction.Checked == true)
                            grid.ADDTHINGSFUCTION = 1;
                        if (ckbFastDown.Checked == true)
                            grid.OpenFastDownFunction = 1;
                    }

                    // Hospital and employee ids come from global session state and are passed to
                    // every service call for this page.
                    string HjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    string CreateEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    //下面是添加格式数据和大格子数据
                    string UpdateBCellID;
                    // The big-cell config is inserted first because its returned id is needed by
                    // the main-form insert. Storing it in BConfigID lets a later save in the
                    // update branch update this record instead of inserting a new one.
                    long er = obj.m_lngInsertBcellInfo(out UpdateBCellID, bigCellConfig[h], HjalririaID, CreateEmpID);
                    bigCellConfig[h].BCellConfigID = UpdateBCellID;
                    BConfigID[h] = UpdateBCellID;
                    //下面是添加主键数据
                    if (h != 0)
                        grid.ParentID = FormMainID[0];
                    // For pages after the first, ParentID was just set from FormMainID[0], which
                    // is filled when h is 0. Because page 0 is saved first, every later page links
                    // to it.
                    long t = obj.m_lngInsertMainForm(out grid.MainID, grid, UpdateBCellID, HjalririaID);
                    FormMainID[h] = grid.MainID.Trim();
                    //下面是添加绑定数据
                    foreach (clsTempCharData.BindingSet set in BS)
                    {
                        // Binding sets are inserted after the main form because they are keyed by
                        // the MainID that the insert returned.
                        long u = obj.m_lngInsertBindingSet(grid.MainID, HjalririaID, set.FirstDisplayStr, set.SecondDisTypes, set.RowIndex, set.ColumnIndex);
                    }
                    //下面是插入体温单小格子数据
                    clsTempCharData.ScaleYS Sys;
                    // The scale and time-cell calls return objects that replace the in-memory
                    // entries, so later steps and later saves use what the service returned.
                    long v = obj.m_lngUpdateScaleInfo(out Sys, scaleYsall[h], grid.MainID, HjalririaID, CreateEmpID);
                    scaleYsall[h] = Sys;
                    //下面是插入体温单大格子数据
                    clsTempCharData.ScaleX X;
                    long w = obj.m_lngUpdateTimeCell(out X, scaleX[h], grid.MainID, HjalririaID, CreateEmpID);
                    scaleX[h] = X;
                    //下面是插入体温单体温格子设置
                    string TTCID;
                    // Uses the times list of the scaleX entry just replaced above, so this call
                    // must come after m_lngUpdateTimeCell.
                    long der = obj.m_lngUpdateTimeConfig(out TTCID, scaleX[h].times.ToArray(), grid.MainID, HjalririaID, CreateEmpID);
                }
                // After all pages are saved, the first page's id and the title are used to mark
                // the form as default when IsDefaultTempChat is set.
                string strMainID = FormMainID[0].Trim();
                string strTempCharName = pnlGrid.TitleText.Trim();
                if (IsDefaultTempChat)
                    obj.m_lngSetDefaultForm(DataMethod.getHjalririaID(), strMainID, strTempCharName);
                MessageBox.Show("保存成功！");
                // Clearing IsNew makes the next click take the update branch with the ids gathered
                // above.
                IsNew = false;
            }
            else
            {
                // Update branch: it builds each page's cell data the same way as the insert
                // branch, then chooses between insert and update for each record based on the
                // stored ids.
                for (int h = 0; h < ctlTabControls1.Controls.Count; h++)
                {
                    List<clsTempCharData.CellInfo> AllCellInfo = new List<clsTempCharData.CellInfo>();
                    TabPage tp = ctlTabControls1.Controls[h] as TabPage;
                    TestGrid tg = tp.Controls[0] as TestGrid;
                    List<clsTempCharData.BindingSet> BS = new List<clsTempCharData.BindingSet>();
                    for (int i = 0; i < tg.RowsCount; i++)
                    {

                        for (int j = 0; j < tg.ColumnsCount; j++)
                        {
                            Position pos = new Position(i, j);
                            if (tg[pos].Range.Start == pos)//判断合并格
                            {
                                if (CellSureToSave(tg, pos))
                                {
                                    clsTempCharData.CellInfo cell = new clsTempCharData.CellInfo();
                                    DrawCell g = tg[pos] as DrawCell;
                                    cell.CellType = g.Type;
                                    if (g.Type == 18)
                                    {
                                        clsTempCharData.BindingSet BindingSets = new clsTempCharData.BindingSet();
                                        BindingSets.ColumnIndex = pos.Column;
                                        BindingSets.RowIndex = pos.Row;
                                        BindingSets.FirstDisplayStr = new List<string>(g.FirstDisplayS);
                                        BindingSets.SecondDisTypes = new List<int>(g.SecondDisplayType);
                                        BS.Add(BindingSets);
                                    }
                                    cell.ColumnSpan = g.ColumnSpan;
                                    cell.RowSpan = g.RowSpan;
                                    cell.SlashType = g.SlashType;
                                    if (g.Value != null)
                                        cell.Value = (g.Value as RichText).Rtf;
                                    else
                                        cell.Value = "";
                                    cell.Y = i;
                                    cell.X = j;

                                    if (g.DrawLeft)
                                    {
                                        cell.LeftColor = PublicMethod.TurnColorToString(g.DrawLeftColor);
                                        cell.LeftBoth = g.LeftBoth;
                                    }
                                    if (g.DrawRight)
                                    {
                                        cell.RightColor = PublicMethod.TurnColorToString(g.DrawRightColor);
                                        cell.RightBoth = g.RightBoth;
                                    }
                                    if (g.DrawTop)
                                    {
                                        cell.TopColor = PublicMethod.TurnColorToString(g.DrawTopColor);
                                        cell.TopBoth = g.TopBoth;
                                    }
                                    if (g.DrawDown)
                                    {
                                        cell.DownColor = PublicMethod.TurnColorToString(g.DrawDownColor);
                                        cell.BotBoth = g.BotBoth;
                                    }
                                    if (g.IsBindingData)
                                        cell.IsBindingDate = true;
                                    cell.TextAlignmnet = g.View.TextAlignment.ToString().Trim();
                                    cell.CanEdit = g.CanEdit;
                                    AllCellInfo.Add(cell);
                                }
                            }
                        }
                        float p = i + 1;
                        float q = tg.RowsCount;
                        int r = Convert.ToInt32((p / q) * 100);
                        if (r == 100)
                            r = 99;
                    }
                    clsTempCharData.GridInfo grid = new clsTempCharData.GridInfo();
                    grid.SaveXml = DataMethod.ReturnXML(TurnCellInfoToDataTable(AllCellInfo));
                    grid.ColumnsCount = tg.ColumnsCount;
                    grid.RowsCount = tg.RowsCount;
                    grid.TEMPCHARNAME = pnlGrid.TitleText;
                    grid.DefautColumnsWidth = tg.DefaultWidth;
                    grid.DefautRowsHeight = tg.DefaultHeight;
                    grid.PageIndex = h;
                    grid.DrawStartCell = tg.StartCell.Row.ToString() + "," + tg.StartCell.Column.ToString(); ;
                    // An empty FormMainID entry marks a page that has no stored main form yet; it
                    // is inserted at the check below.
                    grid.MainID = FormMainID[h];

                    string HjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    string CreateEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    grid.IsThingsLandscape = ckblandscapeThings.Checked;
                    if (h == 0)
                    {
                        if (ckbAddThingsFuction.Checked == true)
                            grid.ADDTHINGSFUCTION = 1;
                        if (ckbFastDown.Checked == true)
                            grid.OpenFastDownFunction = 1;
                    }
                    //首先添加体温单格式
                    if (_FormMainID.Contains(FormMainID[h]))
                    {

                        // _FormMainID holds the ids known after the last load or save. Removing
                        // every id still in use leaves only the forms that no longer have a page,
                        // and those are deleted after the loop.
                        _FormMainID.Remove(FormMainID[h]);
                    }
                    string BCSI = "";
                    // With no stored big-cell id the config is inserted and the new id is
                    // recorded; otherwise the existing record is updated. Either way the id is
                    // copied into the config object next.
                    if (BConfigID[h].Trim() == "")
                    {
                        {
                            long end = obj.m_lngInsertBcellInfo(out BCSI, bigCellConfig[h], HjalririaID, CreateEmpID);
                            BConfigID[h] = BCSI;
                        }
                    }
                    else
                    {
                        long ders = obj.m_lngUpdateBcellInfo(BConfigID[h], bigCellConfig[h], HjalririaID, CreateEmpID);
                    }
                    bigCellConfig[h].BCellConfigID = BConfigID[h];
                    // A page with no main-form id is inserted, linking to page 0 for h greater
                    // than 0; a page with an id is updated in place.
                    if (grid.MainID == "")
                    {
                        if (h != 0) grid.ParentID = FormMainID[0];
                        long end1 = obj.m_lngInsertMainForm(out grid.MainID, grid, BCSI, HjalririaID);
                        FormMainID[h] = grid.MainID.Trim();
                    }
                    else
                    {
                        if (h != 0) grid.ParentID = FormMainID[0];
                        long er = obj.m_lngUpdateMainForm(grid, BigCellConfig[h].BCellConfigID, HjalririaID, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);

                    }
                    // m_lngDelBindingSet is called for this form before the current BS list is
                    // inserted, so the stored bindings are rebuilt from the grid on each save.
                    obj.m_lngDelBindingSet(grid.MainID, HjalririaID, CreateEmpID, 0, 0, true);
                    foreach (clsTempCharData.BindingSet set in BS)
                    {

                        long u = obj.m_lngInsertBindingSet(grid.MainID, HjalririaID, set.FirstDisplayStr, set.SecondDisTypes, set.RowIndex, set.ColumnIndex);
                    }

                    //下面是插入体温单小格子数据
                    clsTempCharData.ScaleYS Sys;
                    long v = obj.m_lngUpdateScaleInfo(out Sys, scaleYsall[h], grid.MainID, HjalririaID, CreateEmpID);
                    scaleYsall[h] = Sys;
                    //下面是插入体温单大格子数据
                    clsTempCharData.ScaleX X;
                    long w = obj.m_lngUpdateTimeCell(out X, scaleX[h], grid.MainID, HjalririaID, CreateEmpID);
                    scaleX[h] = X;
                    //下面是插入体温单体温格子设置
                    string TTCID;
                    long der = obj.m_lngUpdateTimeConfig(out TTCID, scaleX[h].times.ToArray(), grid.MainID, HjalririaID, CreateEmpID);
                }
                // Ids left in _FormMainID belong to pages that are no longer present, and their
                // main forms are deleted.
                foreach (string StrID in _FormMainID)
                {
                    obj.m_lngDelMainForm(StrID, DataMethod.getHjalririaID(), DataMethod.getEmpID());
                }
                string strMainID = FormMainID[0].Trim();
                string strTempCharName = pnlGrid.TitleText.Trim();
                if (IsDefaultTempChat)
                    obj.m_lngSetDefaultForm(DataMethod.getHjalririaID(), strMainID, strTempCharName);
                // A copy of the current ids becomes the baseline that the next update save
                // compares against.
                _FormMainID = new List<string>(FormMainID);
                MessageBox.Show("保存成功！");
                IsNew = false;
            }
        }


        /// <summary>
        /// Decides whether a cell is stored. It is kept when it spans more than one row or column,
        /// has a value, draws any border, or has Type 1. For example, a 1x1 cell with a null value,
        /// no borders and Type 18 returns false, so it is skipped and gets no BindingSet.
        /// </summary>
        private bool CellSureToSave(GridVirtual grid, Position position)
        {
            // Assumes the grid is a TestGrid and that the cell at the position is a DrawCell.
            DrawCell cell = (grid as TestGrid)[position] as DrawCell;
            if (cell.RowSpan > 1 || cell.ColumnSpan > 1)
            {
                return true;
            }
            else if (cell.Value != null)
            {
                return true;
            }
            else if (cell.DrawDown || cell.DrawLeft || cell.DrawRight || cell.DrawTop)
            {
                return true;
            }
            else if (cell.Type == 1)
            {
                return true;
            }
            else return false;
        }



        //设置单元格可编辑性
        private void m_btnCellCanEdit_Click(object sender, EventArgs e)
        {
            // Marks every cell in every selected range of the current page as editable; this
            // handler only sets CanEdit to true.
            RangeRegion region = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            for (int i = 0; i < region.Count; i++)
            {
                PositionCollection pollect = region[i].GetCellsPositions();
                foreach (Position pos in pollect)
                {
                    ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos] as DrawCell).CanEdit = true;
                }
            }
        }
        //设置选择单元格的边框颜色
        private void m_btnBorderColor_Click(object sender, EventArgs e)
        {
            // Opens the border colour window for the current page's grid without blocking; that
            // window works on the grid it is given.
            SelectBorderColor sbc = new SelectBorderColor(ctlTabControls1.SelectedTab.Controls[0] as TestGrid);
            sbc.Show();
        }

        /// <summary>
        /// Repaints the whole grid after a mouse release.
        /// </summary>
        private void BaseTestGrid_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as Grid).Refresh();
        }

        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            // Opens the number-entry dialog modally for the current page's grid and waits until it
            // is closed.
            frmRetrunNumberForm frm = new frmRetrunNumberForm("请输入行数", ctlTabControls1.SelectedTab.Controls[0] as TestGrid, 0);
            frm.ShowDialog();
        }

        //合并并确定
        private void m_btnSpanCell_Click(object sender, EventArgs e)
        {
            // Toggles merging on the selected ranges. If a range contains an already merged cell,
            // each position of that merged block is replaced with a fresh DrawCell keeping the
            // anchor's Type, and the handler returns, so it unmerges and stops. Otherwise the
            // range becomes one merged cell.
            RangeRegion region = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            for (int i = 0; i < region.Count; i++)
            {
                PositionCollection pollect = region[i].GetCellsPositions();
                bool sure = false;
                // The merged block's Type is read from its top-left cell before the block is
                // replaced, so the split cells keep that type.
                foreach (Position pos in pollect)//已合并
                {
                    if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos].ColumnSpan > 1 || (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos].RowSpan > 1)
                    {
                        PositionCollection pollect1 = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos].Range.GetCellsPositions();
                        int type = ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[(ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos].Range.Start] as DrawCell).Type;
                        foreach (Position postion2 in pollect1)
                        {
                            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[postion2] = new DrawCell((ctlTabControls1.SelectedTab.Controls[0] as TestGrid));
                            ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[postion2] as DrawCell).Type = type;
                            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(postion2);
                        }
                        sure = true;//sure表示将要清除所有重复的格子
                    }
                }
                // Returning here also leaves any later selected ranges unchanged on this click.
                if (sure)
                    return;
                if (region.Count > 0)
                {
                    // Before the covered positions are cleared, the top-left cell's CanEdit, Type
                    // and value are captured; values held by the other cells of the range are not
                    // carried over.
                    PositionCollection pollect1 = region[i].GetCellsPositions();
                    bool m_bIsCanEdit = ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).CanEdit;
                    int type = ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).Type;
                    // An empty RichText is the default value, so the merged cell gets a RichText
                    // value even when its top-left cell had none.
                    RichText t = PublicMethod.TurnToRichText("");
                    if (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).Value != null)
                        t = ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).Value as RichText;
                    // Clearing every covered position before placing the spanning cell keeps the
                    // range from overlapping existing cells; for example rows 2 to 4 and columns 1
                    // to 2 give a cell at (2,1) with RowSpan 3 and ColumnSpan 2.
                    foreach (Position pos in pollect1)
                    {
                        (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[pos] = null;
                    }
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] = new DrawCell((ctlTabControls1.SelectedTab.Controls[0] as TestGrid));
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start].RowSpan = region[i].RowsCount;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start].ColumnSpan = region[i].ColumnsCount;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start].Value = t;
                    ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).CanEdit = m_bIsCanEdit;
                    ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).Type = type;
                    ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[region[i].Start] as DrawCell).Editor.EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick;
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(region[i].Start);
                }
            }
        }
    }
}
