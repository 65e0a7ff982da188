/*
 * Handlers for the Used form that format and fill the grids shown in its tabs. Each toolbar
 * handler works on the cells selected in `ctlTabControls1.SelectedTab.Controls[0]` cast to
 * `TestGrid`. `getData` turns stored rows into per-form lists of `OneDayData`. The date-picker
 * handler ties the rest together. It reloads the time scale, clears `configGrid` and refills it
 * from `AllDay` for the chosen date, and sets cell editability against `InHjalririaTime`. In mode
 * 0 it also rebuilds `DrawDay` and redraws the thing cells. `AllDay`, `allDay`, `AllCell`,
 * `scaleX` and `BigCellConfig` are indexed by tab, so the tab order must match them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevAge.Drawing;
using SourceGrid.Cells.Models;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using Pub.TempCharTool.Svc;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Base.Gui;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using DevAge.Windows.Forms;
using System.Data.SqlClient;
using OneDayData = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData;
using GridInfo = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.GridInfo;
using CellInfo = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.CellInfo;
using OneDateNColumnsData = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDateNColumnsData;
namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        /// <summary>
        /// Right-aligns the text of every selected cell, taking the vertical part from whichever of
        /// the top, middle and bottom radio buttons is checked; with none checked the alignment is
        /// left as it was.
        /// </summary>
        private void toolStripButCellMiddleRight_Click(object sender, EventArgs e)
        {
            // The selection is read as a region and expanded to single positions, so a rectangular
            // selection is visited cell by cell.
            SourceGrid.RangeRegion rig = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).Selection.GetSelectionRegion();

            SourceGrid.PositionCollection col = rig.GetCellsPositions();

            // Invalidation happens per position, including positions where the cast to `Cell`
            // gives null, so the whole selection is repainted.
            for (int i = 0; i < col.Count; i++)
            {
                SourceGrid.Cells.Cell cell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid )[col[i]] as SourceGrid.Cells.Cell;

                if (cell != null)
                {
                    // The three checks are independent; if more than one radio button were
                    // checked, the last matching one would win.
                    if (m_rdbMiddle.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    if (m_rdbBottom.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomRight;
                    if (m_rdbTop.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopRight;
                }
  (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).InvalidateCell(col[i]);
            }
        }

        /// <summary>
        /// 加粗
        /// </summary>
        private void toolStripButtonBold_Click(object sender, EventArgs e)
        {
            // Applies bold through the rich text box of each selected cell.
            SourceGrid.RangeRegion rig = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).Selection.GetSelectionRegion();

            SourceGrid.PositionCollection col = rig.GetCellsPositions();

            for (int i = 0; i < col.Count; i++)
            {
                SourceGrid.Cells.Cell cell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[col[i]] as SourceGrid.Cells.Cell;
                CellContext cellContext = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid ), col[i], cell);

                if (cell != null)
                {
                    // A merged cell appears at every position it spans; acting only where the
                    // position equals `Range.Start` applies the toggle once per merged cell rather
                    // than flipping it repeatedly.
                    if (cell.Range.Start == cellContext.Position)
                        getRichTextBoxCell((ctlTabControls1.SelectedTab.Controls[0] as TestGrid ), col[i]).SelectionBold();
                }
            }
        }




        /// <summary>
        /// 斜体
        /// </summary>
        private void toolStripButtonItalic_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion rig = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).Selection.GetSelectionRegion();

            SourceGrid.PositionCollection col = rig.GetCellsPositions();

            for (int i = 0; i < col.Count; i++)
            {
                SourceGrid.Cells.Cell cell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[col[i]] as SourceGrid.Cells.Cell;
                CellContext cellContext = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid ), col[i], cell);

                if (cell != null)
                {
                    // Same one-call-per-merged-cell rule as the bold handler.
                    if (cell.Range.Start == cellContext.Position)
                        getRichTextBoxCell((ctlTabControls1.SelectedTab.Controls[0] as TestGrid ), col[i]).SelectionItalic();
                }
            }
        }

        /// <summary>
        /// 下划线
        /// </summary>
        private void toolStripButtonUnderline_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion rig = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).Selection.GetSelectionRegion();

            SourceGrid.PositionCollection col = rig.GetCellsPositions();

            for (int i = 0; i < col.Count; i++)
            {
                SourceGrid.Cells.Cell cell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[col[i]] as SourceGrid.Cells.Cell;
                CellContext cellContext = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid ), col[i], cell);

                if (cell != null)
                {
                    // Same one-call-per-merged-cell rule as the bold handler.
                    if (cell.Range.Start == cellContext.Position)
                        getRichTextBoxCell((ctlTabControls1.SelectedTab.Controls[0] as TestGrid ), col[i]).SelectionUnderline();
                }
            }
        }





        /// <summary>
        /// 按配置模式分类数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<List<OneDayData>> getData(DataTable dt)
        {
            // The result gets one inner list per entry of `m_MainGridInfo`, in the same order,
            // each holding that form's days.
            List<List<OneDayData>> all = new List<List<OneDayData>>();

            foreach (GridInfo item in m_MainGridInfo)
            {
                all.Add(new List<OneDayData>());

                List<DataRow> rows = new List<DataRow>();

                List<OneDayData> main = new List<OneDayData>();

                // Rows are matched to the form by trimmed `TEMPCHARMAINFORMID_CHR`, so padding in
                // either ID does not block a match.
                foreach (DataRow item2 in dt.Rows)
                {
                    if (item2["TEMPCHARMAINFORMID_CHR"].ToString().Trim() == item.MainID.Trim())
                    {
                        OneDayData data = new OneDayData();

                        // `datas_xml` may hold plain XML or a compressed string; compressed text
                        // is decompressed before the same deserializer is used.
                        if (Compression.s_bnlIsXml(item2["datas_xml"].ToString()))
                            data = DESerializer(item2["datas_xml"].ToString());
                        else
                        {
                            string str = Compression.DecompressString(item2["datas_xml"].ToString());
                            data = DESerializer(str);
                        }

                        main.Add(data);
                    }
                }

                //清楚空数据
                for (int l = 0; l < main.Count; l++)
                {
                    // An entry whose `Date` is null is removed; the `break` then moves straight on
                    // to the next index.
                    if (main[l].Date == null)
                    {
                        main.RemoveAt(l);
                        break;
                    }
                    for (int j = l + 1; j < main.Count; j++)
                    {
                        if (main[j].Date == null)
                        {
                            main.RemoveAt(j);
                            j--;
                            break;
                        }
                        // When two entries parse to the same day, the one at `l` is dropped if its
                        // `Date` text contains "/", leaving the other spelling of that date.
                        if (Convert.ToDateTime(main[l].Date) == Convert.ToDateTime(main[j].Date))
                            if (main[l].Date.Contains("/"))
                            {
                                main.RemoveAt(l);
                                break;
                            }
                    }
                }

                // `IndexOf(item)` finds the inner list created for this `GridInfo` at the top of
                // the loop.
                foreach (OneDayData item2 in main)
                    all[m_MainGridInfo.IndexOf(item)].Add(item2);
            }

            return all;
        }

        /// <summary>
        /// Reads one `OneDayData` from an XML string with `XmlSerializer`; any exception, such as
        /// malformed XML or text that is not XML, makes it return null instead of throwing.
        /// </summary>
        public static OneDayData DESerializer(string strXML)
        {
            try
            {

                using (StringReader sr = new StringReader(strXML))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(OneDayData));
                    return ser.Deserialize(sr) as OneDayData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 日期控件值变化
        /// </summary>
        private void ctlCustomDateTimePick_ValueChange(object sender, EventArgs e)
        {
            // Reacts to a new date by reloading the time scale, clearing and refilling
            // `configGrid`, and locking or unlocking cells.
            isSelect = false;

            #region 修改时间

            DateTime selectedTime = this.ctlCustomDateTimePick.Value.Date;
            Inf_clsTempCharSvc myService = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt_Time;
            // A time configuration specific to the selected date is tried first, keyed by the
            // first form's `MainID`.
            myService.m_lngGetTimeConfigByDate(m_MainGridInfo[0].MainID, selectedTime, _regesterid, DataMethod.getHjalririaID(), out dt_Time);

            if (dt_Time != null && dt_Time.Rows.Count > 0)
            {
                // The list is pre-sized to the row count and each hour is placed at its
                // `SERIALNUMBER_INT`, so serials must run from 0 to count−1. For example, rows
                // (1,"12"), (0,"08") give ["08","12"]; a serial of 2 among two rows would throw.
                List<string> times = new List<string>(new string[dt_Time.Rows.Count]);

                foreach (DataRow item in dt_Time.Rows)
                {
                    times[Convert.ToInt32(item["SERIALNUMBER_INT"].ToString().Trim())] = item["TIMEHOUR_CHR"].ToString().Trim();
                }
                scaleX[0].times = times;
                m_mthUpdateConfig(configGrid, scaleX);
            }
            else
            {
                DataTable dt;
                // Without a date-specific configuration, the general one for the form is used; if
                // that is empty too, `scaleX[0].times` keeps its old values.
                myService.m_lngGetTimeConfig(m_MainGridInfo[0].MainID, DataMethod.getHjalririaID(), out dt);

                if (dt != null && dt.Rows.Count > 0)
                {
                    List<string> times = new List<string>(new string[dt.Rows.Count]);

                    foreach (DataRow item in dt.Rows)
                    {
                        times[Convert.ToInt32(item["SERIALNUMBER_INT"].ToString().Trim())] = item["TIMEHOUR_CHR"].ToString().Trim();
                    }
                    scaleX[0].times = times;
                    m_mthUpdateConfig(configGrid, scaleX);
                }
            }
            #endregion
            // Row 0 and column 0 are skipped because row 0 holds the scale IDs matched below.
            // Every other cell is emptied and its `FastDownValue` set to -999, the same reset used
            // when no saved day is found.
            for (int i = 1; i < configGrid.RowsCount; i++)
            {
                for (int j = 1; j < configGrid.ColumnsCount; j++)
                {
                    configGrid[i, j].Value = null;
                    (configGrid[i, j] as EditCell).FastDownValue = -999;
                }
            }

            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).OnlyDisPlayDataDaysBySelectDays = false;

            #region 改变单元格的可编辑性
            // `Days` truncates toward zero, and `selectedTime` is midnight. If `InHjalririaTime`
            // is 10 Mar 14:00, choosing 10 Mar gives −14 h, so `Days` is 0 and cells stay
            // editable. Choosing 9 Mar gives −38 h, so `Days` is −1 and cells are locked.
            if (selectedTime.Subtract(InHjalririaTime).Days < 0)
            {
                for (int i = 0; i < AllCell.Count; i++)
                {
                    foreach (CellInfo cellInfo in AllCell[i])
                    {
                        Position _pos = new Position(Convert.ToInt32(cellInfo.Y), Convert.ToInt32(cellInfo.X));

                        // `AllCell[i]` is applied to the grid of tab i. `CellInfo.Y` is used as
                        // the row and `X` as the column.
                        DrawCell _lockCell = (ctlTabControls1.Controls[i].Controls[0] as TestGrid)[_pos] as DrawCell;
                        if (_lockCell != null)
                            _lockCell.CanEdit = false;
                    }
                }
                m_btnSave.Enabled = false;
                btnAddThing.Enabled = false;
                m_btnSave.ForeColor = Color.FromArgb(227, 227, 229);
                btnAddThing.BackColor = Color.FromArgb(227, 227, 229);
                btnAddThing.ButtonBackColor = Color.FromArgb(227, 227, 229);
            }
            else
            {
                // Editability is restored only when a patient is selected. A missing `DrawCell` is
                // created first so the stored `CanEdit` flag has a cell to land on.
                if (isSelectPatient)
                {
                    for (int i = 0; i < AllCell.Count; i++)
                    {
                        foreach (CellInfo cellInfo in AllCell[i])
                        {
                            Position _pos = new Position(Convert.ToInt32(cellInfo.Y), Convert.ToInt32(cellInfo.X));

                            if (((ctlTabControls1.Controls[i].Controls[0] as TestGrid)[_pos] as DrawCell) == null)
                                (ctlTabControls1.Controls[i].Controls[0] as TestGrid)[_pos] = new DrawCell(configGrid);

                            ((ctlTabControls1.Controls[i].Controls[0] as TestGrid )[_pos] as DrawCell).CanEdit = cellInfo.CanEdit;
                        }
                    }
                }
                m_btnSave.Enabled = true;
                btnAddThing.Enabled = true;
                m_btnSave.ForeColor = Color.Black;
                btnAddThing.BackColor = Color.FromArgb(64, 64, 0);
                btnAddThing.ButtonBackColor = Color.FromArgb(64, 64, 0);
            }

            #endregion

            // Finds the saved day for the current tab whose date equals the picked date, ignoring
            // time of day. -1 means none.
            int index = -1;

            for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
            {
                if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == selectedTime.Date)
                {
                    index = i;
                    break;
                }
            }

            if (index > -1)
            {
                OneDayData data = AllDay[ctlTabControls1.SelectedIndex][index];

                foreach (OneDateNColumnsData dataitem in data.DayDatas)
                {
                    if (dataitem.ValueType == 0)
                    {
                        foreach (EditCell cellitem in (configGrid as GridVirtual).GetCellsAtRow(0))
                        {
                            if (cellitem.Text == dataitem.ScaleID)
                            {
                                // Rows 1..`TimeCount` of the column whose header equals the
                                // `ScaleID` receive one value per time slot. `Value` must
                                // therefore hold at least `TimeCount` items.
                                for (int i = 1; i < scaleX[ctlTabControls1.SelectedIndex].TimeCount + 1; i++)
                                {
                                    System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox();

                                    // A value equal to the scale's minimum from `getMinValue` is
                                    // shown as an empty cell.
                                    if (dataitem.Value[i - 1] != getMinValue(dataitem.ScaleID, scaleYS, ctlTabControls1.SelectedIndex))
                                    {
                                        box.Text = dataitem.Value[i - 1];
                                    }
                                    else
                                    {
                                        box.Text = "";
                                    }
                                    // A temporary `RichTextBox` converts the plain value to RTF
                                    // for the `RichText` cell value and is disposed after each
                                    // slot.
                                    RichText t = new RichText(box.Rtf, false);
                                    configGrid[i, cellitem.Column.Index].Value = t;

                                    // `FastDownValue` is copied only when its list lines up
                                    // one-to-one with `Value`; otherwise the cell keeps the -999
                                    // set earlier.
                                    if (dataitem.FastDownValue.Count == dataitem.Value.Count)
                                        (configGrid[i, cellitem.Column.Index] as EditCell).FastDownValue = float.Parse(dataitem.FastDownValue[i - 1]);
                                    box.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // No saved day matches, so the grid is left in its cleared state.
                for (int i = 1; i < configGrid.RowsCount; i++)
                {
                    for (int j = 1; j < configGrid.ColumnsCount; j++)
                    {
                        configGrid[i, j].Value = null;
                        (configGrid[i, j] as EditCell).FastDownValue = -999;
                    }
                }
            }

            // In mode 0 the drawing grid shows `ContainColumns` consecutive days from the picked
            // date. For example, 7 columns from 10 Mar show 10–16 Mar.
            if (mode == 0)
            {
                List<DateTime> showVSDay = new List<DateTime>();

                DateTime time = this.ctlCustomDateTimePick.Value.Date;

                for (int i = 0; i < BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns; i++)
                {
                    showVSDay.Add(time.AddDays(i));
                }

                List<OneDayData> vstimes;

                // An empty `allDay` gives an empty day list instead of indexing past the end.
                if (allDay.Count == 0)
                    vstimes = new List<OneDayData>();
                else
                    vstimes = DeepClone(allDay[ctlTabControls1.SelectedIndex]);

                // `DrawDay` is cloned, the current tab's entry is replaced, and the clone is
                // assigned back. The other tabs keep their data, and `DrawDay` is replaced as a
                // whole.
                List<List<OneDayData>> tempDrawDay = DeepClone(DrawDay);

                tempDrawDay[ctlTabControls1.SelectedIndex] = vstimes;
                DrawDay = tempDrawDay;

                SetTheDate(showVSDay, vstimes);

                bindingThingLst();
                {
                    for (int i = 0; i < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).RowsCount; i++)
                    {
                        // Within each row, non-empty thing cells alternate between top and bottom
                        // alignment, starting from the top. Three such cells in a row get
                        // TopCenter, BottomCenter, TopCenter; the pattern restarts at TopCenter on
                        // every row.
                        DevAge.Drawing.ContentAlignment clo = DevAge.Drawing.ContentAlignment.TopCenter;
                        for (int j = 0; j < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid ).ColumnsCount; j++)
                        {
                            DrawCell cell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[i, j] as DrawCell;
                            if (cell != null && cell.Type == enmTempCellType.ThingCell)
                            {
                                // As with the format buttons, a merged cell is handled only at its
                                // start position.
                                if (cell.Range.Start == new Position(i, j))
                                {
                                    if (!String.IsNullOrEmpty(cell.Text.Trim()))
                                    {
                                        RichText t = cell.Value as RichText;
                                        // Empty lines are trimmed from the RTF. The result is
                                        // stored both as the cell value and in the editor, so the
                                        // editor opens with the same text.
                                        string str = PublicMethod.TurnToRichTextTrimNullLine(t.Rtf);

                                        cell.Value = new RichText(str, false);
                                        ((((SourceGrid.Cells.Virtual.CellVirtual)(cell)).Editor) as SourceGrid.Cells.Editors.EditorControlBase).rtf = str;
                                        // The cached paint string and bitmap are cleared so the
                                        // next paint does not reuse content from before the trim.
                                        cell.stringForPaint = "";
                                        cell.bmpForPaint = null;
                                        cell.View.TextAlignment = clo;
                                        if (clo == DevAge.Drawing.ContentAlignment.TopCenter)
                                            clo = DevAge.Drawing.ContentAlignment.BottomCenter;
                                        else if (clo == DevAge.Drawing.ContentAlignment.BottomCenter)
                                            clo = DevAge.Drawing.ContentAlignment.TopCenter;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            configGrid.m_mthUpdateGrid(this);


            // Queued with `BeginInvoke` to run after the current handler returns. It pumps
            // messages for about 200 ms before invalidating the grid, so pending layout and paint
            // work is handled before the redraw.
            this.BeginInvoke(new AsynUpdateUI(delegate
            {
                DateTime tim = DateTime.Now;
                do
                {
                    Application.DoEvents();
                } while (tim.AddMilliseconds(200) > DateTime.Now);


                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Invalidate();
            }));

        }


        private void ctlCustomDateTimePick_DropDown(object sender, EventArgs e)
        {
            // Invalidates every control in the patient record panel before the calendar drops
            // down.
            foreach (Control cc in ctl_pnlForPatientRecord.Controls)
            {
                cc.Invalidate();
            }


            // The picker's `DateLst` is cleared before refilling, so it never collects duplicates
            // across openings. It ends up holding every date that has a saved day in the current
            // tab.
            ctlCustomDateTimePick.DateLst.Clear();

            foreach (OneDayData dateitem in AllDay[ctlTabControls1.SelectedIndex])
            {
                ctlCustomDateTimePick.DateLst.Add(Convert.ToDateTime(dateitem.Date));
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            // Opens a modal `SelectDate` dialog sized by the tab's `ContainColumns`. `HasDate` is
            // filled with the date part of each saved day in `allDay` for that tab.
            SelectDate select = new SelectDate(BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns, this);
            foreach (OneDayData dateitem in allDay[ctlTabControls1.SelectedIndex])
            {
                select.ctlCustomDateTimePickDatePanel1.HasDate.Add(Convert.ToDateTime(dateitem.Date).Date);
            }
            select.ShowDialog();
        }
    }
}
