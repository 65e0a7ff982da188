/*
 * Loads saved chart layouts into the designer and applies toolbar formatting to the cells selected
 * in the current grid. The open button fetches every main form row from the service, packs each
 * row's name and two IDs into a ListView item, and shows frmSelectForm modally with that list and
 * this form. setGrid takes lists of DataTables indexed by tab page and rebuilds each page's
 * TestGrid, the scale panel, the big-cell settings and the time settings from them. It first
 * resets the per-tab lists (scale, big-cell, form ID, config ID and scaleX) and then fills slot k
 * for each page, so every list must hold one entry per tab. The remaining handlers read the
 * selected tab's grid selection and change the colour, font or script position of each selected
 * cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Collections.Generic;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;
using DevAge.Drawing;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmDesignForm : frmMDI_Child_Base
    {
        #region 编辑功能
        /// <summary>
        /// 功能：打开
        /// </summary>
        private void m_btnOpenForm_Click(object sender, EventArgs e)
        {
            // A new service proxy is created through the factory for this one lookup.
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc l_TempCharSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            DataTable l_Maindt = new DataTable();
            // Loads every saved main form for the current hjalriria, one row per chart layout.
            long l_lngRes = l_TempCharSvc.m_lngGetAllMainForm(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_Maindt);
            // This ListView is never added to this form's controls; it only carries the items to
            // the selection dialog.
            ListView listView = new ListView();
            listView.Items.Clear();

            // Each row becomes one item whose text is the trimmed name and whose Tag is a
            // two-element list: main form ID at index 0 and big-cell config ID at index 1. Whoever
            // reads the Tag must use that order.
            for (int i = 0; i < l_Maindt.Rows.Count; i++)
            {
                List<string> l_ids = new List<string>();
                ListViewItem lvi = new ListViewItem();
                lvi.Text = l_Maindt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();

                string mainformid = l_Maindt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                string bconfigid = l_Maindt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();
                l_ids.Add(mainformid);
                l_ids.Add(bconfigid);
                lvi.Tag = l_ids;
                listView.Items.Add(lvi);
            }

            // The dialog receives the item list and a reference to this form, and ShowDialog
            // blocks until it closes.
            frmSelectForm frmForm = new frmSelectForm(listView, this);
            frmForm.ShowDialog();
        }

        //把传进来的各种数据放到表格上显示
        /// <summary>
        /// 功能：把传进来的各种数据放到表格上显示
        /// </summary>
        public void setGrid(List<DataTable> MainData, List<DataTable> ScaleData, List<DataTable> BcellData, List<DataTable> timeCell, List<DataTable> timeConfig, List<DataTable> AllCell, List<DataTable> AllGridBindingSet)
        {
            // Removing index i and then decrementing keeps i at 1, so every tab after the first is
            // removed. For example, 3 tabs become 2 and then 1, and the loop ends.
            for (int i = 1; i < ctlTabControls1.Controls.Count; i++)
            {
                ctlTabControls1.Controls.RemoveAt(i);
                i--;
            }
            // The scale list is reset to a single empty entry for the one remaining tab.
            // setTheScale then stores an empty scale in slot 0 of ScaleYsAll and clears the scale
            // rows from StyleGrid.
            scaleYsall = new List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS>();
            scaleYsall.Add(new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS());
            setTheScale(new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS(), 0, 0);
            // The big-cell list gets one empty placeholder so that slot 0 exists before it is
            // indexed below.
            bigCellConfig = new List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell>();
            bigCellConfig.Add(new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell());
            // FormMainID and BConfigID are recreated with one empty entry each. _FormMainID is not
            // reallocated here, only appended to.
            FormMainID = new List<string>();
            FormMainID.Add("");
            BConfigID = new List<string>();
            _FormMainID.Add("");
            BConfigID = new List<string>();
            BConfigID.Add("");
            // The big-cell size boxes and labels are reset to "0", so a page without big-cell data
            // shows zeros.
            txtBcolumns.Text = "0";
            txtBrows.Text = "0";
            txtRowNum.Text = "0";
            txtColNum.Text = "0";

            lblcolumns.Text = "0";
            lblrows.Text = "0";
            lblRowNum.Text = "0";
            lblColNum.Text = "0";

            // Clears every time text box before the first page's times are written back further
            // down.
            for (int i = 0; i < lstTxtTime.Count; i++)
            {
                lstTxtTime[i].Text = "";
            }
            // scaleX also starts with one entry for tab 0.
            scaleX = new List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleX>();
            scaleX.Add(new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleX());

            // Adds one page for each MainData entry after the first. For example, 3 entries call
            // addPage twice, giving 3 tabs. The loop below indexes FormMainID, BConfigID, scaleX
            // and BigCellConfig by k, so each must reach MainData.Count entries.
            for (int i = 1; i < MainData.Count; i++)
            {
                addPage();
                _FormMainID.Add("");
            }

            // For page k, the grid is the first child control of tab k.
            for (int k = 0; k < MainData.Count; k++)
            {
                // Each existing cell's RichTextBox editor, its editor control and its cached
                // bmpForPaint bitmap are disposed, then the cell is cleared. The casts assume
                // every non-null cell is a DrawCell and a RichTextBox cell.
                for (int i = 0; i < (ctlTabControls1.Controls[k].Controls[0] as TestGrid).RowsCount; i++)
                {
                    for (int j = 0; j < (ctlTabControls1.Controls[k].Controls[0] as TestGrid).ColumnsCount; j++)
                    {
                        if ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] != null)
                        {
                            if (((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] as DrawCell).Editor != null)
                            {
                                (((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] as DrawCell).Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Dispose();
                                (((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] as DrawCell).Editor as SourceGrid.Cells.Editors.RichTextBox).Dispose();
                            }
                            if (((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] as SourceGrid.Cells.RichTextBox).bmpForPaint != null)
                                ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] as SourceGrid.Cells.RichTextBox).bmpForPaint.Dispose();
                            (ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] = null;
                        }
                    }
                }
                // Only the first page's row supplies the three feature flags. The try/catch leaves
                // the checkboxes unchanged if a column is missing or its value is not numeric.
                if (k == 0)
                {
                    //新加的功能
                    try
                    {
                        // A value of 1 checks the box, and any other number unchecks it.
                        int addthingsint = Convert.ToInt32(MainData[k].Rows[0]["ADDTHINGSFUCTION_INT"].ToString().Trim());
                        if (addthingsint == 1) this.ckbAddThingsFuction.Checked = true;
                        else this.ckbAddThingsFuction.Checked = false;
                        int opendownint = Convert.ToInt32(MainData[k].Rows[0]["OPENFASTDOWNFUNCTION_INT"].ToString().Trim());
                        if (opendownint == 1) this.ckbFastDown.Checked = true;
                        else this.ckbFastDown.Checked = false;
                        // This flag is compared as the string "1" and is not converted to a
                        // number.
                        string islandscape = MainData[k].Rows[0]["isthingslandscape"].ToString();
                        if (islandscape == "1") this.ckblandscapeThings.Checked = true;
                        else this.ckblandscapeThings.Checked = false;
                    }
                    catch { }
                }
                (ctlTabControls1.Controls[k].Controls[0] as TestGrid).ColumnsCount = Convert.ToInt32(MainData[k].Rows[0]["COLUMNCOUNT_INT"].ToString().Trim());
                (ctlTabControls1.Controls[k].Controls[0] as TestGrid).RowsCount = Convert.ToInt32(MainData[k].Rows[0]["ROWCOUNT_INT"]);
                (ctlTabControls1.Controls[k].Controls[0] as TestGrid).DefaultHeight = Convert.ToInt32(MainData[k].Rows[0]["DEFAULTHEIGHT_INT"].ToString().Trim());
                (ctlTabControls1.Controls[k].Controls[0] as TestGrid).DefaultWidth = Convert.ToInt32(MainData[k].Rows[0]["DEFAULTWIDTH_INT"].ToString().Trim());
                // DRAWSTARTCELL_CHR holds "row,column" text. For example, "2,5" gives Position(2,
                // 5), with row first.
                string[] position = MainData[k].Rows[0]["DRAWSTARTCELL_CHR"].ToString().Trim().Split(',');
                (ctlTabControls1.Controls[k].Controls[0] as TestGrid).StartCell = new Position(Convert.ToInt32(position[0]), Convert.ToInt32(position[1]));
                // The panel title is overwritten on every page, so it ends up showing the last
                // page's name.
                pnlGrid.TitleText = MainData[k].Rows[0]["TEMPCHARNAME_CHR"].ToString().Trim();
                // Slot k of both form ID lists and of BConfigID takes this page's IDs, replacing
                // the empty placeholders.
                FormMainID[k] = MainData[k].Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                _FormMainID[k] = MainData[k].Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                BConfigID[k] = MainData[k].Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                // This proxy is used further down to load the binding sets when the data is not an
                // import.
                global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc l_TempCharSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();

                
                // Each row of AllCell[k] is one stored cell, with Y_INT as the row and X_INT as
                // the column. For example, Y_INT=3 and X_INT=1 put the cell at row 3, column 1.
                foreach (DataRow item in AllCell[k].Rows)
                {
                    Position pos = new Position(Convert.ToInt32(item["Y_INT"].ToString().Trim()), Convert.ToInt32(item["X_INT"].ToString().Trim()));
                    (ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] = new DrawCell(ctlTabControls1.Controls[k].Controls[0] as TestGrid);
                    (ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos].RowSpan = Convert.ToInt32(item["ROWSPAN_INT"].ToString().Trim());
                    (ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos].ColumnSpan = Convert.ToInt32(item["COLUMNSPAN_INT"].ToString().Trim());
                    // The rich text value is set only when the stored text is not empty, so cells
                    // with empty text keep no value.
                    if (item["VALUE_CHR"].ToString().Trim() != "" && item["VALUE_CHR"].ToString().Trim() != null)
                        (ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos].Value = new DevAge.Windows.Forms.RichText(item["VALUE_CHR"].ToString().Trim(), false);

                    ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).Type = Convert.ToInt32(item["CELLTYPE_INT"].ToString().Trim());
                    ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).SlashType = Convert.ToInt32(item["SLASHTYPE_INT"].ToString().Trim());
                    // The binding flag is set only for the string "1"; otherwise the cell keeps
                    // its default.
                    if (item["ISBINDINGDATE_BIT"].ToString().Trim() == "1") ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).IsBindingData = true;
                    // Starts at MiddleCenter, so empty or unrecognised alignment text keeps the
                    // centred default.
                    DevAge.Drawing.ContentAlignment align = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "MiddleLeft")
                    {
                        align = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "MiddleCenter")
                    {
                        align = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "MiddleRight")
                    {
                        align = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "TopLeft")
                    {
                        align = DevAge.Drawing.ContentAlignment.TopLeft;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "TopCenter")
                    {
                        align = DevAge.Drawing.ContentAlignment.TopCenter;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "TopRight")
                    {
                        align = DevAge.Drawing.ContentAlignment.TopRight;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "BottomLeft")
                    {
                        align = DevAge.Drawing.ContentAlignment.BottomLeft;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "BottomCenter")
                    {
                        align = DevAge.Drawing.ContentAlignment.BottomCenter;
                    }
                    else if (item["TEXTALIGNMENT_CHR"].ToString().Trim() == "BottomRight")
                    {
                        align = DevAge.Drawing.ContentAlignment.BottomRight;
                    }
                    ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).View.TextAlignment = align;

                    // A border is drawn only when its colour string is non-empty. The matching
                    // LeftBoth, RightBoth, TopBoth or BotBoth value is read only when the table
                    // has that column, so tables without these columns still load.
                    if (item["LEFTCOLOR_CHR"].ToString().Trim() != null && item["LEFTCOLOR_CHR"].ToString().Trim() != "" && item["LEFTCOLOR_CHR"] != null)
                    {
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawLeft = true;
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawLeftColor = PublicMethod.TurnStringToColor(item["LEFTCOLOR_CHR"].ToString().Trim());
                        if (AllCell[k].Columns.Contains("LeftBoth"))
                        {
                            ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).LeftBoth = Convert.ToInt32(item["LeftBoth"].ToString());

                        }


                    }
                    if (item["RIGHTCOLOR_CHR"].ToString().Trim() != null && item["RIGHTCOLOR_CHR"].ToString().Trim() != "" && item["RIGHTCOLOR_CHR"] != null)
                    {
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawRight = true;
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawRightColor = PublicMethod.TurnStringToColor(item["RIGHTCOLOR_CHR"].ToString().Trim());
                        if (AllCell[k].Columns.Contains("RightBoth"))
                        {
                            ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).RightBoth = Convert.ToInt32(item["RightBoth"].ToString());

                        }


                    }
                    if (item["TOPCOLOR_CHR"].ToString().Trim() != null && item["TOPCOLOR_CHR"].ToString().Trim() != "" && item["TOPCOLOR_CHR"] != null)
                    {
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawTop = true;
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawTopColor = PublicMethod.TurnStringToColor(item["TOPCOLOR_CHR"].ToString().Trim());
                        if (AllCell[k].Columns.Contains("TopBoth"))
                        {
                            ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).TopBoth = Convert.ToInt32(item["TopBoth"].ToString());

                        }
                       
                    }
                    if (item["DOWNCOLOR_CHR"].ToString().Trim() != null && item["DOWNCOLOR_CHR"].ToString().Trim() != "" && item["DOWNCOLOR_CHR"] != null)
                    {
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawDown = true;
                        ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).DrawDownColor = PublicMethod.TurnStringToColor(item["DOWNCOLOR_CHR"].ToString().Trim());
                        if (AllCell[k].Columns.Contains("BotBoth"))
                        {
                            ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).BotBoth = Convert.ToInt32(item["BotBoth"].ToString());

                        }
                        
                    }
                    // CANEDIT_BIT is compared with "True", the text a boolean column gives,
                    // whereas the binding flag above is compared with "1".
                    if (item["CANEDIT_BIT"].ToString().Trim() == "True") ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[pos] as DrawCell).CanEdit = true;
                }
                // Every position still empty after loading gets a blank DrawCell, so each row and
                // column index has a cell object.
                for (int i = 0; i < (ctlTabControls1.Controls[k].Controls[0] as TestGrid).RowsCount; i++)
                {
                    for (int j = 0; j < (ctlTabControls1.Controls[k].Controls[0] as TestGrid).ColumnsCount; j++)
                    {
                        if ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] == null)
                            (ctlTabControls1.Controls[k].Controls[0] as TestGrid)[i, j] = new DrawCell(ctlTabControls1.Controls[k].Controls[0] as TestGrid);
                    }
                }
                (ctlTabControls1.Controls[k].Controls[0] as TestGrid).Height++;
                // Marks the cell at StartCell as the data start. The empty catch ignores a start
                // position that has no DrawCell or lies outside the grid.
                try
                {
                    ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[(ctlTabControls1.Controls[k].Controls[0] as TestGrid).StartCell] as DrawCell).IsDefautDataStart = true;
                }
                catch
                {
                }

                // Binding sets come from the service when loading a saved form. During an import
                // they come from AllGridBindingSet by page index, or are null when that list is
                // shorter than the page count.
                DataTable BindingDT;
                if (!isImport)
                {
                    l_TempCharSvc.m_lngGetBindingSet(FormMainID[k], DataMethod.getHjalririaID(), out BindingDT);
                }
                else
                {
                    if (AllGridBindingSet.Count > k)
                        BindingDT = AllGridBindingSet[k];
                    else
                        BindingDT = null;
                }
                // Each binding entry copies its display strings and display types into new lists
                // on the cell at its RowIndex and ColumnIndex.
                List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.BindingSet> BindingSetList = DataMethod.turnToBindingSet(BindingDT);
                foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.BindingSet item in BindingSetList)
                {
                    ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[item.RowIndex, item.ColumnIndex] as DrawCell).FirstDisplayS = new List<string>(item.FirstDisplayStr);
                    ((ctlTabControls1.Controls[k].Controls[0] as TestGrid)[item.RowIndex, item.ColumnIndex] as DrawCell).SecondDisplayType = new List<int>(item.SecondDisTypes);
                }

                // Builds this page's scale set from ScaleData rows. Start and value are kept as
                // trimmed strings, not converted to numbers.
                jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS newscale = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS();
                foreach (DataRow item in ScaleData[k].Rows)
                {
                    jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY tempscale = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY();
                    tempscale.LineColor = item["LINECOLOR_CHR"].ToString().Trim();
                    tempscale.MarkType = Convert.ToInt32(item["MARKTYPE_INT"].ToString().Trim());
                    tempscale.ScaleID = item["SCALEID_CHR"].ToString().Trim();
                    tempscale.ScaleName = item["SCALENAME_CHR"].ToString().Trim();
                    tempscale.ScaleStart = item["SCALESTART_FLT"].ToString().Trim();
                    tempscale.Scaletype = Convert.ToInt32(item["SCALETYPE_INT"].ToString().Trim());
                    tempscale.ScaleValue = item["SCALEVALUE_FLT"].ToString().Trim();
                    newscale.ScaleYs.Add(tempscale);
                }
                // The scale set is stored in slot k, but display index 0 means the panel always
                // shows the first page's scales.
                setTheScale(newscale, k, 0);

                // Big-cell settings are taken only from the first row and only when the table
                // exists and has rows. The labels always show entry 0.
                if (BcellData[k] != null)
                    if (BcellData[k].Rows.Count > 0)
                    {
                        jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell config = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell();
                        config.BCellConfigID = BcellData[k].Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                        config.ColumnsSpan = Convert.ToInt32(BcellData[k].Rows[0]["COLUMNSSPAN_INT"].ToString().Trim());
                        config.ContainColumns = Convert.ToInt32(BcellData[k].Rows[0]["CONTAINCOLUMNS_INT"].ToString().Trim());
                        config.ContainRows = Convert.ToInt32(BcellData[k].Rows[0]["CONTAINROWS_INT"].ToString().Trim());
                        config.RowsSpan = Convert.ToInt32(BcellData[k].Rows[0]["ROWSPAN_INT"].ToString().Trim());
                        BigCellConfig[k] = config;
                        lblcolumns.Text = bigCellConfig[0].ColumnsSpan.ToString();
                        lblrows.Text = bigCellConfig[0].RowsSpan.ToString();
                        lblRowNum.Text = bigCellConfig[0].ContainColumns.ToString();
                        lblColNum.Text = bigCellConfig[0].ContainRows.ToString();
                    }

                // The array is sized by the row count, and SERIALNUMBER_INT is used as the index,
                // so serials must run from 0 to Count-1. For example, 4 rows with serials 0 to 3
                // fill every slot, but a serial of 4 would throw.
                string[] thetimes = new string[timeConfig[k].Rows.Count];
                foreach (DataRow item in timeConfig[k].Rows)
                {
                    thetimes[Convert.ToInt32(item["SERIALNUMBER_INT"])] = item["TIMEHOUR_CHR"].ToString().Trim();
                }
                scaleX[k].times = new List<string>(thetimes);
                // All time boxes are cleared and disabled, then only the boxes for page 0's times
                // are enabled and filled. lstTxtTime must therefore have at least as many boxes as
                // there are times.
                foreach (Control item in lstTxtTime)
                {
                    item.Text = "";
                    item.Enabled = false;
                }
                for (int i = 0; i < scaleX[0].times.Count; i++)
                {
                    lstTxtTime[i].Enabled = true;
                    lstTxtTime[i].Text = scaleX[0].times[i];
                }
                // The page's time cells are replaced completely by the rows in timeCell[k].
                scaleX[k].timeCell.Clear();
                foreach (DataRow item in timeCell[k].Rows)
                {
                    // A row's TIMECELLTYPE_INT, row index and column index are copied as they are,
                    // with no range check against the grid size.
                    jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.TimeCell config = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.TimeCell();
                    config.TimeCellID = item["TIMECELLID_CHR"].ToString().Trim();
                    config.column = Convert.ToInt32(item["COLUMNSINDEX_INT"].ToString().Trim());
                    config.row = Convert.ToInt32(item["ROWSINDEX_INT"].ToString().Trim());
                    config.TimeCellType = Convert.ToInt32(item["TIMECELLTYPE_INT"].ToString().Trim());           
                    scaleX[k].timeCell.Add(config);
                }
            }

            // IsNew is true only for an import and false for a layout loaded from the service.
            if (!isImport)
                IsNew = false;
            else
                IsNew = true;
            // Selects the first tab and repaints so the rebuilt grids and panels appear.
            ctlTabControls1.SelectedIndex = 0;
            this.Refresh();
        }

        /// <summary>
        /// 功能：标尺设置面板
        /// </summary>
        private void setTheScale(jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS allscale, int tabPage, int displayIndex)
        {
            // Copies ScaleYsAll, replaces slot tabPage and assigns the copy back through the
            // property. tabPage must already be a valid index in the list.
            List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS> NewScaleYsall = new List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS>(ScaleYsAll);
            // The first two StyleGrid rows are kept, and every row after them is removed from the
            // end backwards.
            if (StyleGrid.RowsCount > 2)
                for (int i = StyleGrid.RowsCount - 1; i >= 2; i--)
                {
                    StyleGrid.Rows.Remove(i);
                }
            NewScaleYsall[tabPage] = allscale;
            ScaleYsAll = NewScaleYsall;
            // One StyleGrid row is appended for each ScaleY in slot displayIndex, in list order.
            // The colour text is converted by TurnStringToColor.
            jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY[] templist = NewScaleYsall[displayIndex].ScaleYs.ToArray();
            foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY item in templist)
            {
                StyleGrid.Rows.Insert(StyleGrid.RowsCount);
                StyleGrid.addRowForData(StyleGrid.RowsCount - 1, item.ScaleName, PublicMethod.TurnStringToColor(item.LineColor), item.ScaleStart, item.ScaleValue, item.MarkType);
            }
            StyleGrid.Height++;

        }
        /// <summary>
        /// 功能：标尺设置面板
        /// </summary>  
        private void ctlSettingPanel_PanelPainting(object sender, PaintEventArgs e)
        {
            // Draws a black horizontal line at y = 200 across the width of the clip rectangle.
            e.Graphics.DrawLine(Pens.Black, new Point(0, 200), new Point(e.ClipRectangle.Width, 200));
        }
        //设定前景色
        /// <summary>
        /// 功能：设置前景色
        /// </summary>    
        private void toolStripButtonForegroundColor_Click(object sender, EventArgs e)
        {
            // Applies the chosen foreground colour to each selected position. This assumes every
            // selected cell is a RichTextBox cell.
            RangeRegion range = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection p = range.GetCellsPositions();
            for (int i = 0; i < p.Count; i++)
            {
                (getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p[i])).SelectionColor = foregroundColor;
            }
        }
        //设定背景色
        /// <summary>
        /// 功能：设置背景色
        /// </summary>    
        private void toolStripButtonBackgroundColor_Click(object sender, EventArgs e)
        {
            RangeRegion range = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection p = range.GetCellsPositions();
            for (int i = 0; i < p.Count; i++)
            {
                // Positions whose cell is not a Cell give null and are skipped.
                SourceGrid.Cells.Cell cellI = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(p[i]) as SourceGrid.Cells.Cell;
                if (cellI != null)
                {
                    cellI.View.BackColor = backgroundColor;
                }
            }
        }
        //点选选择前景色的菜单时弹出的事件
        /// <summary>
        /// 功能：点选选择前景色的菜单时弹出的事件
        /// </summary>  
        private void toolStripSplitButtonForegroundColorPicker_Show(object sender, EventArgs e)
        {
            // The dialog's Color is read whichever button closed it. FromArgb with only R, G and B
            // makes the colour opaque.
            this.colorDialogForegroundColor.ShowDialog();
            Color color = Color.FromArgb(colorDialogForegroundColor.Color.R, colorDialogForegroundColor.Color.G, colorDialogForegroundColor.Color.B);
            foregroundColor = color;
            toolStripSplitButtonForegroundColor.Image = this.CreateForegroundImgPicture();
        }

        //得到选中的单元格
        /// <summary>
        /// 功能：得到选中的单元格
        /// </summary>  
        private SourceGrid.Cells.RichTextBox getRichTextBoxCell(Grid grid, Position pos)
        {
            // The as cast returns null for any cell that is not a RichTextBox cell.
            return grid.GetCell(pos) as SourceGrid.Cells.RichTextBox;
        }

        //创建前景色图标
        /// <summary>
        /// 功能：创建前景色图标
        /// </summary>  
        private Image CreateForegroundImgPicture()
        {
            // Draws onto the resource image. All four Bezier points lie on y = 11, so the result
            // is a straight 4-pixel stroke from x = 3 to x = 13.
            Image img = jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.font;
            Graphics g = Graphics.FromImage(img);
            g.DrawBezier(new Pen(foregroundColor, 4), (float)3, (float)11, (float)3, (float)11, (float)13, (float)11, (float)13, (float)11);
            g.Dispose();
            return img;
        }

        //创建背景色图标
        /// <summary>
        /// 功能：创建背景色图标
        /// </summary> 
        private Image CreateBackgroundImgPicture()
        {
            Image img = jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.paintcan;
            Graphics g = Graphics.FromImage(img);
            // Draws a 3-pixel curve from (13,11) through control points (13,8) and (10,5) to
            // (14,10), in the current background colour.
            g.DrawBezier(new Pen(backgroundColor, 3), (float)13, (float)11, (float)13, (float)8, (float)10, (float)5, (float)14, (float)10);
            g.Dispose();
            return img;
        }

        //创建背景色设置菜单时弹出的事件
        /// <summary>
        /// 功能：创建背景色设置菜单时弹出的事件
        /// </summary> 
        private void toolStripSplitButtonBackgroundColorPicker_Show(object sender, EventArgs e)
        {
            // Works the same way as the foreground picker: it stores an opaque colour and
            // refreshes the button image.
            this.colorDialogBackgroundColor.ShowDialog();
            Color color = Color.FromArgb(colorDialogBackgroundColor.Color.R, colorDialogBackgroundColor.Color.G, colorDialogBackgroundColor.Color.B);
            backgroundColor = color;
            toolStripSplitButtonBackgroundColor.Image = this.CreateBackgroundImgPicture();
        }

        /// <summary>
        /// 功能:  选择字体的大小
        /// </summary> 
        private void cboSelectFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FontSize is indexed by SelectedIndex, so an index of -1 would throw. The font is
            // only stored in Tag and is not applied to any cell.
            string fontName = cboSelectFont.Text.Trim();
            float fontSizeFloat = FontSize[cboSelectFontSize.SelectedIndex];
            Font appFont = new Font(fontName, fontSizeFloat);
            cboSelectFontSize.Tag = appFont;
        }

        /// <summary>
        /// 功能:字体应用
        /// </summary> 
        private void m_btnApplyFont_Click(object sender, EventArgs e)
        {
            // Builds the font again from both combo boxes rather than reading the Tag set above.
            string fontName = cboSelectFont.Text.Trim();
            float fontSizeFloat = FontSize[cboSelectFontSize.SelectedIndex];
            Font appFont = new Font(fontName, fontSizeFloat);
            RangeRegion range = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection p = range.GetCellsPositions();
            for (int i = 0; i < p.Count; i++)
            {
                // A null Cell is skipped, and the font is then set through the RichTextBox cast of
                // the same position.
                SourceGrid.Cells.Cell cellI = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).GetCell(p[i]) as SourceGrid.Cells.Cell;
                if (cellI != null)
                {
                    (getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p[i])).SelectionFont = appFont;
                }
            }

        }

        /// <summary>
        /// 功能:设置为上标
        /// </summary> 
        private void toolStripButtonSuperScript_Click(object sender, EventArgs e)
        {
            // Each selected cell's selected text is raised to superscript.
            RangeRegion range = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection p = range.GetCellsPositions();
            for (int i = 0; i < p.Count; i++)
            {
                (getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p[i])).SelectionSuperScript();
            }
        }

        /// <summary>
        /// 功能:设置为正常文字
        /// </summary> 
        private void toolStripButtonNormalScript_Click(object sender, EventArgs e)
        {
            // Each selected cell's selected text goes back to normal script.
            RangeRegion range = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection p = range.GetCellsPositions();
            for (int i = 0; i < p.Count; i++)
            {
                (getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p[i])).SelectionNormalScript();
            }
        }

        /// <summary>
        /// 功能:设置为下标
        /// </summary> 
        private void toolStripButtonSubScript_Click(object sender, EventArgs e)
        {
            // Each selected cell's selected text is lowered to subscript.
            RangeRegion range = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Selection.GetSelectionRegion();
            PositionCollection p = range.GetCellsPositions();
            for (int i = 0; i < p.Count; i++)
            {
                (getRichTextBoxCell(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, p[i])).SelectionSubScript();
            }
        }
        #endregion

    }
}
