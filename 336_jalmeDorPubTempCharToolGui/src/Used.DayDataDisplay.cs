/*
 * Moves chart data between saved per-day records and the grids of a tabbed form. SetTheDate first
 * resets cells through clearTextInfo. It then writes dates, chart-area rich text, status strings
 * and counts of days since InHjalririaTime for a list of days. GetDaysData and PatientStatus read
 * the selected grid back into ValueType 2 and ValueType 1 records, whose RowIndex, ColumnIndex and
 * value order match what SetTheDate reads. Changing tabs rebuilds the side grid of scale values,
 * reloads the visible days when mode is 0, and fills scale values for the picked date. The methods
 * work on the selected tab and share the form's per-tab lists, indexed by SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pub.TempCharTool.ValueObject;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using System.Linq;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        #region  方法
        /// <param name="Days"></param>
        /// <param name="ALLday"></param>
        void SetTheDate(List<DateTime> Days, List<clsTempCharData.OneDayData> ALLday)
        {
            // Cells are reset to their stored RTF before anything is written, so values from an
            // earlier date range or patient do not carry into the new view.
            clearTextInfo();//清空所有数据
            List<clsTempCharData.TimeCell> TimeCell = new List<clsTempCharData.TimeCell>();
            // Only time cells of TimeCellType 1 are kept. They are the date header cells, and the
            // rest of the method indexes them as TimeCell[i] for day i.
            foreach (clsTempCharData.TimeCell item in scaleX[ctlTabControls1.SelectedIndex].timeCell)
            {
                if (item.TimeCellType == 1)
                    TimeCell.Add(item);
            }
            // With no date header cells there is no column per day. Only saved days on the
            // picker's date are applied, at the absolute row and column stored in each record, and
            // Days is not used in this branch.
            if (TimeCell.Count < 1)
            {
                foreach (clsTempCharData.OneDayData item in ALLday)
                {

                    if (Convert.ToDateTime(item.Date).Date == ctlCustomDateTimePick.Value.Date)
                    {
                        foreach (clsTempCharData.OneDateNColumnsData t in item.DayDatas)
                        {
                            // ValueType 2 holds chart-area rich text and ValueType 1 holds status
                            // strings; records of other types are ignored here.
                            if (t.ValueType == 2)//绘图区域
                            {
                                foreach (clsTempCharData.InfoVO itm in t.InfoV)
                                {
                                    //绘图区域数据
                                    try
                                    {
                                        // Positions come straight from the saved InfoVO. Any
                                        // exception from the lookup, the cast or the assignment is
                                        // swallowed, so a bad entry is skipped and the rest still
                                        // load.
                                        DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[itm.RowIndex, itm.ColumnIndex];
                                        drawCell.Value = new DevAge.Windows.Forms.RichText(itm.InfoValue[0], false);  ;
                                        drawCell.HadEdit = true;                                    
                                    }
                                    catch
                                    {
                                    
                                    }
                                }
                            }
                            if (t.ValueType == 1)//体温单状态
                            {
                                foreach (clsTempCharData.InfoVO tem in t.InfoV)
                                {
                                    //体温单状态
                                    int row = ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Row - m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
                                    // The status row sits ContainRows × RowsSpan rows above
                                    // StartCell, e.g. StartCell.Row 40, ContainRows 8 and RowsSpan
                                    // 2 give row 24. The width of the merged cell there is the
                                    // step per slot, so RowIndex 3 with width 4 lands at
                                    // StartCell.Column + 12.
                                    CellContext CC = new CellContext((GridVirtual)ctlTabControls1.SelectedTab.Controls[0], new Position(row, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column));
                                    ((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[row, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column + tem.RowIndex * CC.CellRange.ColumnsCount]).StatusStr = tem.InfoValue;
                                    ((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[row, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column + tem.RowIndex * CC.CellRange.ColumnsCount]).isStatusPaintCell = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                PublicMethod.BingToFront(TimeCell);
                List<DateTime> testList = new List<DateTime>();//临时记录上Days实际数据不毗邻的数据
                List<DateTime> AllDayDate = new List<DateTime>();//存储所有已保存了数据的时间
                // When only days with saved data are shown, the passed ALLday is replaced by
                // DeepClone of the tab's allDay entry, so the caller's list is not used in this
                // mode.
                if (OnlyDisplayDateDays)
                    ALLday = DeepClone(allDay[ctlTabControls1.SelectedIndex]);//所有天的数据
                foreach (clsTempCharData.OneDayData item in ALLday)
                {
                    AllDayDate.Add(Convert.ToDateTime(item.Date));
                }
                // The order of AllDayDate matters below: the fill loop walks it by index and takes
                // the dates after a match as the next days to show.
                AllDayDate = PublicMethod.SortDateTime(AllDayDate);
                // Header cells for the requested number of days are blanked first. TimeCell must
                // have at least Days.Count entries, or the index throws.
                for (int i = 0; i < Days.Count; i++)
                {
                    DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[TimeCell[i].row, TimeCell[i].column];
                    drawCell.Value = PublicMethod.TurnToRichText("");
                }

                if (OnlyDisplayDateDays)
                {
                    // item.Date drops the time of the saved date but itm is compared as is, so a
                    // match needs Days entries at midnight, as the mode 0 caller builds them from
                    // Value.Date.
                    foreach (DateTime item in AllDayDate)
                    {
                        foreach (DateTime itm in Days)
                        {
                            if (item.Date == itm)
                            {
                                testList.Add(itm);
                                break;          //如果进到这个语句了，就肯定跳出循环了   
                            }
                        }
                    }
                    // When fewer saved dates fall inside the requested range than there are days,
                    // later saved dates are appended so the columns still show days that have
                    // data.
                    if (testList.Count < Days.Count)
                    {
                        //从现有的日期数据集中选取数据
                        for (int i = 0; i < AllDayDate.Count; i++)
                        {
                            // If none of the requested days has data, the first saved date after
                            // the last requested day seeds testList. Stepping i back makes the
                            // next pass look at the same index again through the else branch.
                            if (testList.Count == 0)
                            {
                                foreach (DateTime item in AllDayDate)
                                {
                                    if (item > Days[Days.Count - 1])
                                    {
                                        testList.Add(item);
                                        i--;//由于这里将i减一了所以保证了能顺利的连续获取当前列表中的数据
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Once the walk reaches the date last added to testList, the dates
                                // after it in AllDayDate are appended one by one. The while bound
                                // is Days.Count minus the current testList size, read again on
                                // every pass; e.g. seven days with two found starts with bound 5.
                                // Indexing past the end of AllDayDate throws, and the catch ends
                                // the run.
                                if (AllDayDate[i] == testList[testList.Count - 1])//如果当前日期数据的等于csDays最后存储的数据
                                {
                                    int x = 0;
                                    while (x < Days.Count - testList.Count)
                                    {
                                        try
                                        {
                                            testList.Add(AllDayDate[i + x + 1]);
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                        x++;
                                    }

                                }
                            }
                        }
                    }
                }
                // From here Days holds the chosen saved dates, so in this mode neighbouring
                // columns may show days that are not adjacent.
                if (OnlyDisplayDateDays)
                    Days = DeepClone(testList);
                // XXX counts header columns left without a day. For example, ContainColumns 7 with
                // 5 chosen dates leaves columns 6 and 5, walked from the last one back.
                int XXX = BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns - Days.Count;
                if (XXX > 0)
                {
                    //清除不需要的体温单状态   清除多余存在的 超过指定日期范围的数据
                    for (int i = BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns - 1; i > Days.Count - 1; i--)
                    {
                        DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[TimeCell[i].row, TimeCell[i].column];

                        // In leftover columns only the measurement-day cells (Type 2) are cleared,
                        // and only while a patient is selected; the header text was already
                        // blanked above.
                        if (isSelectPatient)
                        {
                            //测量日数
                            for (int xx = 0; xx < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount; xx++)
                            {
                                DrawCell measuerCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[xx, drawCell.Column.Index];
                                if (measuerCell.Type == 2)
                                {
                                    measuerCell.Value = null;
                                }
                            }
                        }
                    }
                }

            

                // For each displayed day i, TimeCell[i] gives the header cell, and the saved
                // records for that date are written into its columns.
                for (int i = 0; i < Days.Count; i++)
                {
                    DrawCell drawCell = null;
                    // The header cell is read shifted right by changeColNum, while the blanking
                    // and leftover loops above use the unshifted TimeCell column.
                    drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[TimeCell[i].row, TimeCell[i].column + changeColNum];

                    string rDate;
                    // Every saved day whose date part equals Days[i] is applied, so duplicate
                    // records for one date are written in list order and the last wins on shared
                    // cells.
                    foreach (clsTempCharData.OneDayData item in ALLday)
                    {
                        if (Convert.ToDateTime(item.Date).Date == Days[i].Date)
                        {
                            foreach (clsTempCharData.OneDateNColumnsData t in item.DayDatas)
                            {
                                if (t.ValueType == 2)//图表区域
                                {
                                    // The header cell's range gives the column span of day i, and
                                    // each InfoVO is placed in that span starting at its RowIndex.
                                    Range range = drawCell.Range;
                                    foreach (clsTempCharData.InfoVO itm in t.InfoV)
                                    {

                                        DrawCell tempCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[itm.RowIndex, range.Start.Column];
                                        // range1 runs from the record's row down to the end row of
                                        // the merged cell found at that row in the day's first
                                        // column, across the day's columns. Its origin cells take
                                        // InfoValue entries in the order GetCellsPositions returns
                                        // them, matching GetDaysData, which stores one slot per
                                        // editable origin cell.
                                        Range range1 = new Range(itm.RowIndex, range.Start.Column, tempCell.Range.End.Row, range.End.Column);

                                        PositionCollection pc = range1.GetCellsPositions();

                                        //将infovobject中的数据赋值到绘图区域中
                                        for (int n = 0; (n < itm.InfoValue.Count); n++)
                                        {
                                            foreach (Position item2 in pc)
                                            {
                                                // Only positions that are the top-left of their
                                                // merged range get a value, so each visible cell
                                                // takes a single entry and covered positions are
                                                // skipped.
                                                if (((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[item2].Range.Start == item2)
                                                {
                                                    DrawCell cell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[item2];
                                                    cell.HadEdit = true;
                                                         //新生成 rtftextbox
                                                    cell.Value = new DevAge.Windows.Forms.RichText(itm.InfoValue[n], false);
                                                    ((EditorControlBase)cell.Editor).rtf = itm.InfoValue[n];
                                                    cell.stringForPaint = "";
                                                    // n moves on here for each filled cell, so
                                                    // successive origin cells take successive entries;
                                                    // the break after the last entry stops the position
                                                    // walk.
                                                    n++;

                                                    if (n == itm.InfoValue.Count)
                                                    {
                                                        break;
                                                    }

                                                }

                                            }
                                        }
                                    }
                                }
                                if (t.ValueType == 1)//体温单状态
                                {
                                    foreach (clsTempCharData.InfoVO tem in t.InfoV)
                                    {
                                        //体温单状态
                                        int row = ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Row;
                                        int column = ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column;
                                        int rowHeight = 0;
                                        // ColumnIndex 11 is the tag PatientStatus puts on entries
                                        // read from the row 2 × RowsSpan above StartCell, so those
                                        // return to that row. Other status entries go to the row
                                        // ContainRows × RowsSpan above.
                                        if (tem.ColumnIndex == 11)
                                            rowHeight = row - 2 * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
                                        else
                                            rowHeight = row - m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
                                        CellContext CC = new CellContext((GridVirtual)ctlTabControls1.SelectedTab.Controls[0], new Position(rowHeight, column));
                                        // The column is StartCell.Column plus RowIndex slots of
                                        // the status cell's width plus i × ColumnsSpan. For
                                        // example, column 2, width 1, RowIndex 3, ColumnsSpan 6
                                        // and i 2 give 17. A missing cell stops the remaining
                                        // status entries of this record.
                                        if (((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[rowHeight, column + tem.RowIndex * CC.CellRange.ColumnsCount + i * m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan]) == null)
                                        {
                                            break;
                                        }
                                        ((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[rowHeight, column + tem.RowIndex * CC.CellRange.ColumnsCount + i * m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan]).StatusStr = tem.InfoValue;
                                        ((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[rowHeight, column + tem.RowIndex * CC.CellRange.ColumnsCount + i * m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan]).isStatusPaintCell = true;
                                    }
                                }

                            }
                        }
                    }
                    // Measurement-day cells share the header's column index and are found by
                    // scanning every row for Type 2.
                    if (isSelectPatient)
                    {
                        //测量日数
                        for (int j = 0; j < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount; j++)
                        {
                            DrawCell measuerCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[j, drawCell.Column.Index];
                            if (measuerCell.Type == 2)
                            {
                                string measure = "";
                                // The count is 1 on InHjalririaTime's day. TimeSpan.Days truncates
                                // toward zero: with InHjalririaTime at 10:00 and Days[i] at
                                // midnight two days later, the span is 1.58 days and the cell
                                // shows 2. Midnight of the same day gives −0.42, which truncates
                                // to 0 and shows 1. Only earlier days get the fixed text 未入院.
                                if (Days[i].Subtract(InHjalririaTime).Days < 0)
                                {
                                    measure = "未入院";
                                }
                                else
                                {
                                    measure = (Days[i].Subtract(InHjalririaTime).Days + 1).ToString();

                                }
                                measuerCell.Value = PublicMethod.TurnToRichText(measure);
                            }
                        }
                    }
                    //时间顺序
                    rDate = Days[i].ToString("yyyy-MM-dd");
                    // Mode "1" shows the day of month, with MM-dd in the first column. The full
                    // date appears on the first of January or, when patientRegisterID is set, on
                    // InHjalririaTime's date. A run starting on the 30th shows MM-dd, 31, 01.
                    if (p_DisplayMode == "1")
                    {
                        drawCell.Value = PublicMethod.TurnToRichText(rDate.Substring(8, 2));
                        if (i == 0)
                            drawCell.Value = PublicMethod.TurnToRichText(Days[i].ToString("MM-dd"));

                        //开始时间为住院时间或者01月01日时显示年份
                        if ((patientRegisterID != null && InHjalririaTime.ToString("yyyy-MM-dd") == rDate) || (rDate.Substring(5, 5) == "01-01"))
                            drawCell.Value = PublicMethod.TurnToRichText(Days[i].ToString("yyyy-MM-dd"));
                    }
                    else
                    {
                        // Other modes show the full date in the first column and on the first of
                        // January, MM-dd on the first of other months, and the day of month
                        // otherwise. A run starting on the 30th shows the full date, 31, MM-dd,
                        // 02.
                        if (i == 0 || rDate.Substring(5, 5) == "01-01")
                            drawCell.Value = PublicMethod.TurnToRichText(Days[i].ToString("yyyy-MM-dd"));
                        else if (rDate.Substring(8, 2) == "01")
                            drawCell.Value = PublicMethod.TurnToRichText(Days[i].ToString("MM-dd"));
                        else
                            drawCell.Value = PublicMethod.TurnToRichText(rDate.Substring(8, 2));
                    }
                }
            }
        }
        void clearTextInfo()
        {
            // AllCell[0] and ctlTabControls1.Controls[0] point at the first tab's grid whatever
            // tab is selected. Stored positions use Y as the row and X as the column.
            foreach (clsTempCharData.CellInfo tem in AllCell[0])
            {
                //行 列控制
                Position position = new Position(Convert.ToInt32(tem.Y), Convert.ToInt32(tem.X));
                DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.Controls[0].Controls[0])[position];
                if (drawCell == null)//为了防止控件为空
                    continue;
                // Cells of Type 18 are left untouched in both loops.
                if (drawCell.Type == 18)
                {
                    continue;
                }
                // Resetting to strRtf restores the cell's stored rich text. HadEdit false keeps
                // GetDaysData's whole-grid branch from saving the cell until it is edited again.
                drawCell.Value = new DevAge.Windows.Forms.RichText(drawCell.strRtf, false);
                drawCell.HadEdit = false;
                if (drawCell.isStatusPaintCell)
                    drawCell.StatusStr = new List<string>();
            }
            //清除绘图界面信息
            for (int i = 0; i < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount; i++)
            {
                // The last changeColNum columns are not reset. CellsCollection is indexed by tab,
                // row and column, and must cover the selected grid minus that margin.
                for (int j = 0; j < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount - changeColNum; j++)
                {
                    DrawCell drawCell = null;
                    drawCell = CellsCollection[ctlTabControls1.SelectedIndex][i][j];
                    if (drawCell == null)
                        continue;
                    if (drawCell.Type == 18)
                        continue;
                    drawCell.Value = new DevAge.Windows.Forms.RichText(drawCell.strRtf, false);
                    drawCell.HadEdit = false;
                    if (drawCell.isStatusPaintCell)
                        drawCell.StatusStr = new List<string>();
                }
            }
        }
        /// <param name="range"></param>
        clsTempCharData.OneDateNColumnsData PatientStatus(Range range)
        {
            List<clsTempCharData.TimeCell> TimeCell = new List<clsTempCharData.TimeCell>();
            foreach (clsTempCharData.TimeCell item in scaleX[ctlTabControls1.SelectedIndex].timeCell)
            {
                if (item.TimeCellType == 1)
                    TimeCell.Add(item);
            }
            clsTempCharData.OneDateNColumnsData wdd1 = new clsTempCharData.OneDateNColumnsData();
            // With no date header cells, a new record is returned before ValueType is set, so it
            // keeps its default type and holds no entries.
            if (TimeCell.Count == 0)
                return wdd1;
            PublicMethod.BingToFront(TimeCell);
            CellContext CC = new CellContext((GridVirtual)ctlTabControls1.SelectedTab.Controls[0], new Position(TimeCell[0].row, TimeCell[0].column));
            int big = CC.CellRange.ColumnsCount;
            wdd1.ValueType = 1;
            List<int> TempIndex = new List<int>();
            // These are the two status rows SetTheDate writes: row for ordinary entries, and row1
            // for entries tagged ColumnIndex 11.
            int row = ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Row - m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
            int row1 = ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Row - 2 * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
            //将体温单状态信息保存起
            for (int i = 0; i < range.ColumnsCount; i++)
            {
                try
                {
                    // Columns are scanned from 0 to range.ColumnsCount − 1, not from range.Start.
                    // Any lookup, cast or conversion failure for a column is swallowed and that
                    // column skipped.
                    DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[row, i];
                    DrawCell drawCell1 = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[row1, i];
                    if (drawCell.Range.Start == new Position(row, i))
                    {
                        if (drawCell.isStatusPaintCell)
                            if (drawCell.StatusStr.Count > 0)
                            {
                                clsTempCharData.InfoVO iV = new clsTempCharData.InfoVO();
                                // RowIndex is the slot number counted from StartCell.Column in
                                // units of the cell's width; e.g. StartCell.Column 2, width 3 and
                                // i 8 give 2.
                                iV.RowIndex = Convert.ToInt16(((i - ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column)) / drawCell.Range.ColumnsCount);
                                iV.InfoValue = drawCell.StatusStr;
                                wdd1.InfoV.Add(iV);
                            }
                    }
                    if (drawCell1.Range.Start == new Position(row1, i))
                    {
                        if (drawCell1.isStatusPaintCell)
                            if (drawCell1.StatusStr.Count > 0)
                            {
                                clsTempCharData.InfoVO iV1 = new clsTempCharData.InfoVO();
                                iV1.RowIndex = Convert.ToInt16(((i - ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column)) / drawCell1.Range.ColumnsCount);
                                iV1.InfoValue = drawCell1.StatusStr;
                                // This tag is what SetTheDate checks to send the entry back to the
                                // row 2 × RowsSpan above StartCell.
                                iV1.ColumnIndex = 11;
                                wdd1.InfoV.Add(iV1);
                            }
                    }
                }
                catch
                {
                }
            }
            return wdd1;
        }
        /// <param name="range"></param>
        clsTempCharData.OneDateNColumnsData GetDaysData(Range range)//获得日期数据
        {
            clsTempCharData.OneDateNColumnsData wdd = new clsTempCharData.OneDateNColumnsData();
            wdd.ValueType = 2;
            // A range from row 0 to the last column is treated as the whole grid, and every edited
            // cell is saved with its own row and column. Any other range is saved row by row as a
            // list of values across the range's columns.
            if (range.Start.Row == 0 && range.End.Column == ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount - 1)
            {
                for (int i = 0; i < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount; i++)
                {
                    string title = "";
                    for (int j = 0; j < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount; j++)
                    {
                        DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[i, j];
                        if (drawCell.Range.Start == new Position(i, j))
                        {
                            // A row's title is the first origin cell of Type 1 found from the
                            // left; rows without one get an empty title.
                            if (drawCell.Type == 1)
                            {
                                title = ((DevAge.Windows.Forms.RichText)drawCell.Value).context.DisplayText;
                                break;
                            }
                        }
                    }
                    for (int n = 0; n < (((TestGrid)ctlTabControls1.SelectedTab.Controls[0])).ColumnsCount; n++)
                    {
                        DrawCell curCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[i, n];
                        if (curCell.Range.Start == new Position(i, n))
                        {
                            // Only cells that are editable and marked HadEdit are saved here, so
                            // cells reset by clearTextInfo and not touched since are left out.
                            if (curCell.CanEdit && curCell.HadEdit)//判断是否可编辑且进行过编辑操作
                            {
                                if (curCell.Value != null || curCell.DisplayText.Trim() != "")
                                {
                                    clsTempCharData.InfoVO iV = new clsTempCharData.InfoVO();
                                    iV.RowIndex = i;
                                    iV.ColumnIndex = n;
                                    iV.InfoValue.Add(((DevAge.Windows.Forms.RichText)curCell.Value).Rtf);
                                    iV.title = title;
                                    wdd.InfoV.Add(iV);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                #region 对赋值的时候将range设置为完整row，保存数据，当重复设置range塞值时将其范围在range内的存起
                for (int i = 0; i < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount; i++)//每行每格的数据
                {
                    clsTempCharData.InfoVO iV = new clsTempCharData.InfoVO();
                    string title = "";
                    for (int j = 0; j < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount; j++)
                    {
                        DrawCell drawCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[i, j];
                        if (drawCell.Range.Start == new Position(i, j))
                        {
                            if (drawCell.Type == 1)
                            {
                                title = drawCell.DisplayText;
                                iV.title = title;
                                break;
                            }
                        }
                    }
                    // Each editable origin cell in the range adds one slot, null when empty or
                    // blank. This keeps slot positions in line with the cells SetTheDate writes
                    // them back to; e.g. text, empty, text gives [rtf, null, rtf].
                    for (int n = 0; n < range.ColumnsCount; n++)
                    {
                        DrawCell curCell = (DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[i, range.Start.Column + n];
                        if (curCell.Range.Start == new Position(i, range.Start.Column + n))
                            if (curCell.CanEdit)//判断是否可编辑
                            {
                                if (curCell.Value != null && curCell.DisplayText.Trim() != "")
                                {
                                    iV.RowIndex = i;
                                    iV.InfoValue.Add(((DevAge.Windows.Forms.RichText)curCell.Value).Rtf);
                                }
                                else
                                {
                                    iV.RowIndex = i;
                                    iV.InfoValue.Add(null);
                                }

                            }
                    }
                    // A row is stored only if at least one slot holds content; rows with no
                    // editable cells or only empty ones are dropped.
                    bool hav = false;
                    foreach (string item in iV.InfoValue)
                    {
                        if (item != null)
                            hav = true;
                    }
                    if (hav)
                        wdd.InfoV.Add(iV);
                }
                #endregion
            }
            return wdd;
        }
        #endregion

        /// <summary>
        /// 设定是否显示数据日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbOnlyDisplayData_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set on both the form and the grid before the date is touched.
            OnlyDisplayDateDays = ckbOnlyDisplayData.Checked;
            ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).OnlyDisPlayDataDays = ckbOnlyDisplayData.Checked;
            // Moving the date forward one day and back one day leaves the picker on its original
            // date after two value changes; no other reload is done here.
            ctlCustomDateTimePick.Value = ctlCustomDateTimePick.Value.AddDays(1);
            ctlCustomDateTimePick.Value = ctlCustomDateTimePick.Value.AddDays(-1);
        }

        private void ctlTabControls1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is rebuilt while no tab is selected, because every later step indexes
            // per-tab lists by SelectedIndex.
            if(ctlTabControls1.SelectedTab == null){
                return ;
            }

            configGrid.EnabledFastDownFunction = Convert.ToBoolean(MainGridInfo[ctlTabControls1.SelectedIndex].OpenFastDownFunction);

            // Each selection enlarges the tab width and the grid height by one; nothing here
            // shrinks them back.
            ctlTabControls1.SelectedTab.Width++;

            ctlTabControls1.SelectedTab.Controls[0].Height++;
           
            configGrid.DefautLoad();

            // Column 0 holds the time labels and row 0 the scale names, hence one extra column and
            // one extra row.
            configGrid.ColumnsCount = scaleYS[ctlTabControls1.SelectedIndex].ScaleYs.Count + 1;
            configGrid.RowsCount = scaleX[ctlTabControls1.SelectedIndex].times.Count + 1;

            int j = 1;

            // Value limits use ContainRows of the first tab's config, whatever tab is selected.
            int dd = m_BigCellConfig[0].ContainRows;
            foreach (clsTempCharData.ScaleY item in scaleYS[ctlTabControls1.SelectedIndex].ScaleYs)
            {
                float max = 0;
                float min = 0;
                for (int i = 1; i < configGrid.RowsCount; i++)
                {
                    // Only empty cells are created, so cells already present keep their limits and
                    // handlers. An unparsable ScaleStart or ScaleValue counts as 0; start 35, step
                    // 1 and ContainRows 8 give min 35 and max 43.
                    if (configGrid[i, j] == null)
                    {
                        float a = 0;
                        bool res = float.TryParse(item.ScaleStart,out min);
                        if (!res)
                            min = 0;
                        res = float.TryParse(item.ScaleValue, out a);
                        if (!res)
                            a = 0;
                        max = min + a * dd;


                        configGrid[i, j] = new EditCell(configGrid);
                        ((EditCell)configGrid[i, j]).min = min;
                        ((EditCell)configGrid[i, j]).max = max;
                        ((EditCell)configGrid[i, j]).isPanduan = true;
                        ((EditCell)configGrid[i, j]).ValueChanged += new EditCell.ValueHandler(Used_ValueChanged);
                        // Editing on focus, click or key is only enabled while a patient is
                        // selected.
                        if (isSelectPatient)
                            configGrid[i, j].Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;


                        configGrid[i, j].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        configGrid[i, j].View.BackColor = Color.White; 
                    }
                }

                // The header cell is replaced on every pass rather than reused.
                configGrid[0, j] = null;
                configGrid[0, j] = new EditCell(configGrid);
                configGrid[0, j].Editor.EditableMode = EditableMode.None;
                configGrid[0, j].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                configGrid[0, j].Value = PublicMethod.TurnToRichText(item.ScaleName);
                // Width is 70 per three characters with integer division, so a four-character name
                // gives 93.
                configGrid.Columns[j].Width = 70 * item.ScaleName.Length / 3;

                j++;
            }

            if ((scaleX[ctlTabControls1.SelectedIndex].times.Count + 1) > configGrid.RowsCount)
                configGrid.RowsCount = scaleX[ctlTabControls1.SelectedIndex].times.Count + 1;
            for (int i = 0; i < configGrid.RowsCount; i++)
            {
                for (int m = 0; m < configGrid.ColumnsCount; m++)
                {
                    // Any cell still empty after the scale columns, column 0 included, becomes a
                    // DrawCell, so every position holds a cell before labels and values are
                    // written.
                    if (configGrid[i, m] == null)
                    {
                        configGrid[i, m] = new DrawCell(configGrid);

                        if (isSelectPatient)
                        {
                            configGrid[i, m].Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                            configGrid[i, m].View.BackColor = Color.White;
                        }
                        configGrid[i, m].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                }
            }

            //横向坐标数据
            for (int i = 0; i < scaleX[ctlTabControls1.SelectedIndex].times.Count; i++)
            {
                // Row i + 1 of column 0 holds the i-th time label and cannot be edited.
                configGrid[i + 1, 0].Value = PublicMethod.TurnToRichText(scaleX[ctlTabControls1.SelectedIndex].times[i]);
                configGrid[i + 1, 0].Editor.EditableMode = EditableMode.None;

            }
            configGrid.Invalidate();

            // In mode 0 the chart is reloaded from the picker date for ContainColumns consecutive
            // days; 7 columns give the picked date and the six after it.
            if (mode == 0)
            {
                //根据现有的起始时间对时间坐标进行赋值

                List<DateTime> csDays = new List<DateTime>();
                DateTime TimeStart = ctlCustomDateTimePick.Value.Date;
                for (int i = 0; i < BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns; i++)
                {
                    csDays.Add(TimeStart.AddDays(i));
                }
                List<clsTempCharData.OneDayData> ALLday;//所有天的数据
                // An empty allDay list means no saved data; otherwise the selected tab's list is
                // used through DeepClone.
                if (allDay.Count == 0)
                    ALLday = new List<clsTempCharData.OneDayData>();
                else
                    ALLday = DeepClone(allDay[ctlTabControls1.SelectedIndex]);
                // DrawDay is rebuilt from a DeepClone, with the selected tab's entry replaced,
                // then assigned back as a whole.
                List<List<clsTempCharData.OneDayData>> tempddrawDay = DeepClone(DrawDay);

                tempddrawDay[ctlTabControls1.SelectedIndex] = DeepClone(ALLday);
                DrawDay = tempddrawDay;
                SetTheDate(csDays, ALLday);
                //初始化完成，进行数据的相关设置
                bindingThingLst();
            
            }

            //根据现有的起始时间对参数进行绑定
            //根据日期判断当前天数在数据集中的位置
            DateTime nowD = ctlCustomDateTimePick.Value.Date;
            int ScaleDataInDay = -1;
            // The first saved day in AllDay whose date part matches the picker date is used; later
            // records for that date are ignored.
            for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
            {
                if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == nowD.Date)
                {
                    ScaleDataInDay = i;
                    break;
                }
            }

            if (ScaleDataInDay > -1)
            {
                clsTempCharData.OneDayData nowDayData = AllDay[ctlTabControls1.SelectedIndex][ScaleDataInDay];
                foreach (clsTempCharData.OneDateNColumnsData item in nowDayData.DayDatas)
                {
                    // ValueType 0 records hold scale values and are matched to the side-grid
                    // column whose header text equals ScaleID.
                    if (item.ValueType == 0)
                    {
                        // Every row-0 cell is cast to SourceGrid.Cells.RichTextBox in this loop.
                        foreach (SourceGrid.Cells.RichTextBox rtf in ((GridVirtual)configGrid).GetCellsAtRow(0))
                        {
                            if (rtf.DisplayText == item.ScaleID)
                            {
                                for (int i = 1; i < configGrid.RowsCount; i++)
                                {
                                    //横纵坐标的列数正向对应
                                    System.Windows.Forms.RichTextBox t3 = new System.Windows.Forms.RichTextBox();
                                    // Grid row i reads Value[i − 1], so the record needs at least
                                    // RowsCount − 1 entries. A value equal to the scale's minimum
                                    // from getMinValue is shown blank.
                                    if (item.Value[i - 1] != getMinValue(item.ScaleID, scaleYS, ctlTabControls1.SelectedIndex))
                                    {
                                        t3.Text = item.Value[i - 1];
                                    }
                                    else
                                    {
                                        t3.Text = "";
                                    }
                                    // The temporary RichTextBox turns plain text into RTF for the
                                    // cell and is disposed after each row.
                                    DevAge.Windows.Forms.RichText rTF = new DevAge.Windows.Forms.RichText(t3.Rtf, false);
                                    configGrid[i, rtf.Column.Index].Value = rTF;
                                    t3.Dispose();

                                }

                                

                            }
                        }

                    }
                }

            }
            else
            {
                //没有赋值的时候要置为空
                for (int i = 1; i < configGrid.RowsCount; i++)
                {
                    // With no saved day for the date, every value cell is cleared, and the cast
                    // expects each of those cells to be an EditCell.
                    for (int j1 = 1; j1 < configGrid.ColumnsCount; j1++)
                    {
                        configGrid[i, j1].Value = null;
                        ((EditCell)configGrid[i, j1]).FastDownValue = -999f;
                      
                       
                    }
                }
            }
        }

        private void cboSelectFontSize_Click(object sender, EventArgs e)
        {
            // The click only raises needtoChangeIndexFont; nothing else changes here.
            needtoChangeIndexFont = true;
        }
    }

}
