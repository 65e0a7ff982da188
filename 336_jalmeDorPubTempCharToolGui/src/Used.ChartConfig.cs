/*
 * Loads a configured chart layout into the grids on the tab pages of the Used form, then fills
 * them with the days chosen for display. MainGridInfo sizes each tab's TestGrid. AllCell then
 * builds the DrawCell objects from the saved cell records, fetches binding sets unless isTest is
 * set, and hooks editable cells to a save. scaleX and scaleYS build the side configGrid of time
 * rows and scale columns, and scaleYS also reads MainGridInfo and BigCellConfig, so those must be
 * set first. DateLst filters and sorts clones of allDay and writes day headers, in-hospital day
 * counts and per-day values into the selected tab's grid. Both cell edits and scale edits call
 * btnSaveData_Click at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Xml.Serialization;
using jalmeDor.Pub.TempCharTool.ValueObject;
using DevAge.Drawing;
using ContentAlignment = DevAge.Drawing.ContentAlignment;
using Cell = SourceGrid.Cells.Cell;
using SourceGrid;
using System.Data;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        /// <summary>
        /// Acts only when the selection is one range holding a single cell. It warns when no
        /// patient is chosen, and otherwise warns when the picker's date falls before
        /// InHjalririaTime. TimeSpan.Days truncates toward zero, so a gap shorter than a whole day
        /// counts as 0 and gives no warning.
        /// </summary>
        private void configGrid_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion selectRegion = configGrid.Selection.GetSelectionRegion();
            if (selectRegion.Count == 1)
            {
                SourceGrid.PositionCollection pList = selectRegion[0].GetCellsPositions();
                if (pList.Count == 1)
                {
                    // Row 0 holds the scale names written by scaleYS and column 0 holds the time
                    // labels written by scaleX, so only data cells are checked.
                    if (pList[0].Row > 0 && pList[0].Column > 0)
                    {
                        if (!isSelectPatient)
                        {
                            MessageBox.Show("请先选择病人");
                            return;
                        }
                        if (ctlCustomDateTimePick.Value.Date.Subtract(InHjalririaTime).Days < 0)
                        {
                            MessageBox.Show("请选择在院时间");
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The dates to show; the setter redraws the selected tab. Each record's Date is reduced to
        /// its date part and compared with these entries by DateTime equality, so entries carrying
        /// a time of day match no record.
        /// </summary>
        public List<DateTime> DateLst                   //需要显示的时间
        {
            get
            {
                return dateLst;
            }
            set
            {
                dateLst = value;
                // An empty list is stored but nothing is redrawn, and isSelect keeps its old
                // value.
                if (value.Count == 0) return;
                isSelect = true;
                //首先所有天的数据
                List<List<clsTempCharData.OneDayData>> allOneDayDatas = new List<List<clsTempCharData.OneDayData>>();
                foreach (List<clsTempCharData.OneDayData> allThing in allDay)
                {
                    // The lists returned by DeepClone for each tab, not allDay's own lists, are
                    // the ones filtered and sorted below.
                    List<clsTempCharData.OneDayData> newAllThing = DeepClone(allThing);
                    allOneDayDatas.Add(newAllThing);
                }
                //在剔除除了选择的天之外剩余的天数
                for (int n = 0; n < allOneDayDatas.Count; n++)
                {
                    for (int m = 0; m < allOneDayDatas[n].Count; m++)
                    {
                        // Convert.ToDateTime parses the record's Date text, and .Date drops the
                        // time part before the lookup in value.
                        DateTime oneDayData = Convert.ToDateTime(allOneDayDatas[n][m].Date);
                        DateTime date = oneDayData.Date;
                        if (!value.Contains(date))
                        {
                            allOneDayDatas[n].RemoveAt(m);
                            // After a removal m is reset to -1, so the loop's increment restarts
                            // the scan at index 0. The entry that shifted into slot m is therefore
                            // not skipped, and the kept entries before it are simply checked
                            // again.
                            m = -1;
                        }
                    }
                }

                // Sorting and the DrawDay update happen only when the selected tab still has at
                // least one day after filtering; inside this branch every tab's list is sorted,
                // not just the selected one.
                if (allOneDayDatas[ctlTabControls1.SelectedIndex].Count > 0)
                {
                    DateTime OldStart = Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][0].Date);
                    foreach (clsTempCharData.OneDayData oneD in allOneDayDatas[ctlTabControls1.SelectedIndex])
                    {
                        if (Convert.ToDateTime(oneD.Date) < OldStart) OldStart = Convert.ToDateTime(oneD.Date);
                    }
                    for (int j = 0; j < allOneDayDatas.Count; j++)
                    {
                        for (int i = 0; i < allOneDayDatas[j].Count; i++)
                        {
                            // Exchange sort by Date, ascending: for each slot i, any later entry k
                            // with an earlier date is swapped in. Example: dates 3,1,2. At i=0,
                            // k=1 swaps to give 1,3,2. At i=1, k=2 swaps to give 1,2,3.
                            for (int k = i; k < allOneDayDatas[j].Count; k++)
                            {
                                if (Convert.ToDateTime(allOneDayDatas[j][k].Date) < Convert.ToDateTime(allOneDayDatas[j][i].Date))
                                {
                                    clsTempCharData.OneDayData tempD = new clsTempCharData.OneDayData();
                                    tempD = allOneDayDatas[j][i];
                                    allOneDayDatas[j][i] = allOneDayDatas[j][k];
                                    allOneDayDatas[j][k] = tempD;
                                }
                            }
                        }
                    }
                    // DrawDay receives the filtered, sorted lists for every tab through DeepClone.
                    DrawDay = DeepClone(allOneDayDatas);
                    (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).OnlyDisPlayDataDaysBySelectDays = true;                                                      //第一时间设置只显示选中的数据
                }
                clearTextInfo();
                //找出List和Year，如果List和Year存在的话，那么这个天数是List下面五个
                List<clsTempCharData.TimeCell> lstYearCells = new List<clsTempCharData.TimeCell>();
                // Type 1 TimeCells in the selected tab's X scale are the cells that receive the
                // date labels below. If any exist, the multi-day layout in the else branch is
                // used. If none exist, only the record for the date picker's day is written.
                foreach (clsTempCharData.TimeCell timeC in scaleX[ctlTabControls1.SelectedIndex].timeCell)
                {
                    if (timeC.TimeCellType == 1) lstYearCells.Add(timeC);
                }
                if (lstYearCells.Count < 1)
                {
                    //首先先显示在院内的天数，在绘画时进行时间格式化
                    foreach (clsTempCharData.OneDayData oneDay in allOneDayDatas[ctlTabControls1.SelectedIndex])
                    {
                        // Without date-label cells, only the record whose date equals the picker's
                        // date is drawn.
                        if (Convert.ToDateTime(oneDay.Date).Date == ctlCustomDateTimePick.Value.Date)
                        {
                            //需要绑定的数据,绘画同一天数据需要分开
                            foreach (clsTempCharData.OneDateNColumnsData oneBData in oneDay.DayDatas)
                            {
                                // ValueType 2 is text. Each InfoVO fills its RowIndex row across
                                // every grid column, taking InfoValue[num] for column num, so
                                // InfoValue needs at least ColumnsCount entries.
                                if (oneBData.ValueType == 2)
                                {
                                    foreach (clsTempCharData.InfoVO infoV in oneBData.InfoV)
                                    {
                                        for (int num = 0; num < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount; num++)
                                        {
                                            //直接设定为text数据 有需要进行转码
                                            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[infoV.RowIndex, num].Value = new DevAge.Windows.Forms.RichText(infoV.InfoValue[num]);
                                        }
                                    }
                                }
                                if (oneBData.ValueType == 1)
                                {
                                    foreach (clsTempCharData.InfoVO infoV in oneBData.InfoV)
                                    {
                                        // The status row sits ContainRows * RowsSpan rows above
                                        // the drawing start cell. Example: StartCell.Row 20,
                                        // ContainRows 5 and RowsSpan 2 give startRow 10.
                                        int startRow = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Row - m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
                                        CellContext documentInfo = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid), new Position(startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column));
                                        int mod1 = 0;//计算余数
                                        // mod1 pulls the last slot back one column so it stays
                                        // inside the span. Example: ColumnsSpan 6 with a status
                                        // cell two columns wide gives 6 / 2 = 3. RowIndex 3 then
                                        // maps to offset 3 * 2 - 1 = 5 instead of 6, while
                                        // RowIndex 1 maps to offset 2.
                                        if (infoV.RowIndex == m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan / documentInfo.CellRange.ColumnsCount) mod1 = 1;
                                        (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + infoV.RowIndex * documentInfo.CellRange.ColumnsCount - mod1]) as DrawCell).StatusStr = infoV.InfoValue;
                                        (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + infoV.RowIndex * documentInfo.CellRange.ColumnsCount - mod1]) as DrawCell).isStatusPaintCell = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The date-label cells pass through PublicMethod.BingToFront before they are
                    // indexed by day position below.
                    PublicMethod.BingToFront(lstYearCells);
                    // Date-label cells are emptied first, so a shorter date list leaves no old
                    // labels behind.
                    foreach (clsTempCharData.TimeCell timeC in lstYearCells)
                    {
                        DrawCell nowDayCell = (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[timeC.row, timeC.column]) as DrawCell);
                        (nowDayCell as Cell).Value = null;
                    }
                    //去除之前写进去的数据
                    for (int row = 0; row < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount; row++)
                    {
                        for (int columns = 0; columns < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount; columns++)
                        {
                            DrawCell nowCell = (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[row, columns]) as DrawCell);
                            // Type 2 cells hold the in-hospital day counts written below, and they
                            // are emptied across the whole grid before rewriting. The filler cells
                            // from AllCell guarantee that no position is null here.
                            if (nowCell.Type == 2) (nowCell as Cell).Value = null;
                        }
                    }
                    // Day i is drawn in lstYearCells[i], so there must be at least dateLst.Count
                    // date-label cells.
                    for (int i = 0; i < dateLst.Count; i++)
                    {
                        DrawCell nowDayCell = (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[lstYearCells[i].row, lstYearCells[i].column]) as DrawCell);
                        if (isSelectPatient)                                                                                                                                                        //已经选择病人 这里设置为选中病人才进行显示
                        {
                            //先写"在院天数"
                            for (int j = 0; j < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount; j++)
                            {
                                // Every Type 2 cell in the column of day i's label cell receives
                                // that day's count.
                                DrawCell nowDayBindingCell = (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[j, (nowDayCell as Cell).Column.Index]) as DrawCell);
                                if (nowDayBindingCell.Type == 2)
                                {
                                    string Inday = "";
                                    // Before admission the cell shows the not-admitted text.
                                    // Otherwise the count is whole days since InHjalririaTime plus
                                    // one: with a midnight admission, that day shows 1 and two
                                    // days later shows 3.
                                    if (dateLst[i].Subtract(InHjalririaTime).Days < 0)
                                    {
                                        Inday = "未入院";
                                    }
                                    else
                                    {
                                        Inday = (dateLst[i].Subtract(InHjalririaTime).Days + 1).ToString();
                                    }
                                    (nowDayBindingCell as Cell).Value = PublicMethod.TurnToRichText(Inday);
                                }
                            }
                        }
                        // formatStr is yyyy-MM-dd, so Substring(5, 5) is the month-day part and
                        // Substring(8, 2) is the day of the month.
                        string formatStr = dateLst[i].ToString("yyyy-MM-dd");

                        //设置Year为单行显示   按照年月显示或者按照年显示
                        if (p_DisplayMode == "1")
                        {
                            (nowDayCell as Cell).Value = PublicMethod.TurnToRichText(formatStr.Substring(8, 2));
                            // In display mode 1 each label defaults to the two-digit day. The
                            // first shown date is widened to MM-dd so the month is visible at the
                            // left edge.
                            if (i == 0) (nowDayCell as Cell).Value = PublicMethod.TurnToRichText(dateLst[i].ToString("MM-dd"));
                            // && binds tighter than ||. So the full date is written on the
                            // admission day only when patientRegisterID is set, but on the first
                            // of January in every case.
                            if (patientRegisterID != null && InHjalririaTime.ToString("yyyy-MM-dd") == formatStr ||
                                formatStr.Substring(5, 5) == "01-01") (nowDayCell as Cell).Value = PublicMethod.TurnToRichText(dateLst[i].ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            // In other display modes the first shown date and the first of January
                            // show yyyy-MM-dd. The first of any other month shows MM-dd, and every
                            // remaining day shows only its two-digit day.
                            if (i == 0 || formatStr.Substring(5, 5) == "01-01")
                            {
                                (nowDayCell as Cell).Value = PublicMethod.TurnToRichText(dateLst[i].ToString("yyyy-MM-dd"));
                            }
                            else if (formatStr.Substring(8, 2) == "01")
                            {
                                (nowDayCell as Cell).Value = PublicMethod.TurnToRichText(dateLst[i].ToString("MM-dd"));
                            }
                            else (nowDayCell as Cell).Value = PublicMethod.TurnToRichText(formatStr.Substring(8, 2));
                        }

                        //需要绑定的数据,绘画同一天数据需要分开
                        foreach (clsTempCharData.OneDayData oneDay in allOneDayDatas[ctlTabControls1.SelectedIndex])
                        {
                            // Records are matched to the label cell by date, so a selected date
                            // with no record keeps the cells cleared above.
                            if (Convert.ToDateTime(oneDay.Date).Date == dateLst[i].Date)
                            {
                                foreach (clsTempCharData.OneDateNColumnsData oneBData in oneDay.DayDatas)
                                {
                                    if (oneBData.ValueType == 2)
                                    {
                                        // Text values are laid out inside the label cell's column
                                        // range, starting at the InfoVO's row.
                                        Range Year_Range = (nowDayCell as Cell).Range;
                                        foreach (clsTempCharData.InfoVO infoV in oneBData.InfoV)
                                        {
                                            // temp_c is the cell at that row in the label's first
                                            // column. The end row of its range limits how far down
                                            // the values may go.
                                            DrawCell temp_c = ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[infoV.RowIndex, Year_Range.Start.Column]) as DrawCell;

                                            Range temp_Range = new Range(infoV.RowIndex, Year_Range.Start.Column,
                                                (temp_c as Cell).Range.End.Row,
                                                Year_Range.End.Column);
                                            //绑定数据需要先放到Year_Range里面，然后从Year_Range最左边开始一直维系给数据，如果不满足的话那么直接换行，直到数据存储完毕
                                            PositionCollection p_list = temp_Range.GetCellsPositions();
                                            // Each merged block is written once, at its top-left
                                            // position, which takes the next value and is marked
                                            // HadEdit; positions inside a block are passed over.
                                            // The break leaves the scan once every value is
                                            // placed, and the outer loop's own increment then ends
                                            // it.
                                            for (int indexC = 0; indexC < infoV.InfoValue.Count; indexC++)
                                            {
                                                foreach (Position p in p_list)
                                                {
                                                    if ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[p].Range.Start == p)
                                                    {
                                                        DrawCell temp_c1 = ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[p]) as DrawCell;
                                                        temp_c1.HadEdit = true;
                                                        (temp_c1 as Cell).Value = new DevAge.Windows.Forms.RichText(infoV.InfoValue[indexC]);
                                                        indexC += 1;
                                                        if (indexC == infoV.InfoValue.Count)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    //状态体温单，需要进行画图，查找对应的画图规则 1.写字描符号 2.不写字画符号
                                    if (oneBData.ValueType == 1)
                                    {
                                        foreach (clsTempCharData.InfoVO infoV in oneBData.InfoV)
                                        {
                                            // Same status row as the single-day case, but each day
                                            // is shifted right by ColumnsSpan. Example:
                                            // StartCell.Column 2, a one-column status cell,
                                            // RowIndex 3, ColumnsSpan 6 and day i = 2 give column
                                            // 2 + 3 + 12 = 17.
                                            int startRow = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Row - m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows * m_BigCellConfig[ctlTabControls1.SelectedIndex].RowsSpan;
                                            CellContext documentInfo = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid), new Position(startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column));

                                            // When the target is not a DrawCell, the remaining
                                            // InfoVO entries of this record are skipped.
                                            if (((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + infoV.RowIndex * documentInfo.CellRange.ColumnsCount +
                                                    i * m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan] as DrawCell) == null) break;
                                            ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + infoV.RowIndex * documentInfo.CellRange.ColumnsCount +
                                                    i * m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan] as DrawCell).StatusStr = infoV.InfoValue;
                                            ((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[startRow, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + infoV.RowIndex * documentInfo.CellRange.ColumnsCount +
                                                    i * m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan] as DrawCell).isStatusPaintCell = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).startDate = dateLst[0].Date.ToString();       //显示时日期有变化，那么当前操作保存的数据就会感应，导致所有以前显示的数据都发生了变化
            }
        }
        /// <summary>
        /// Per-tab grid definitions. The setter configures the TestGrid on the tab page at each
        /// index, so the tab control needs at least value.Count pages, and value must not be empty
        /// because value[0] is read.
        /// </summary>
        public List<clsTempCharData.GridInfo> MainGridInfo  //加载图形管理配置及各种规则
        {
            get { return m_MainGridInfo; }
            set
            {
                // Each assignment subscribes Used_Click to the grid's Click again, so setting this
                // property twice queues two redraws per click. The sizes drop to zero before the
                // configured row and column counts are applied.
                for (int index = 0; index < value.Count; index++)
                {
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).Click += Used_Click;
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).ColumnsCount = 0;
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).RowsCount = 0;
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).RowsCount = value[index].RowsCount;
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).ColumnsCount = value[index].ColumnsCount;
                    // DrawStartCell has the form "row,column". Both parts go through
                    // Convert.ToInt32, which throws on text that is not a number.
                    string[] startRC = value[index].DrawStartCell.Split(',');
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).StartCell = new Position(Convert.ToInt32(startRC[0]), Convert.ToInt32(startRC[1]));

                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).DefaultHeight = value[index].DefautRowsHeight;
                    (ctlTabControls1.Controls[index].Controls[0] as TestGrid).DefaultWidth = value[index].DefautColumnsWidth;
                    if (index == 0)
                    {
                        // Only the first tab's entry decides this. ADDTHINGSFUCTION 0 hides, for
                        // the whole form, the hour and minute text boxes, two labels, the add and
                        // delete buttons and both combo boxes.
                        if (value[index].ADDTHINGSFUCTION == 0)
                        {
                            txtHour.Visible = false;
                            txtMinitus.Visible = false;
                            label5.Visible = false;
                            label6.Visible = false;
                            btnAddThing.Visible = false;
                            btnDelThing.Visible = false;
                            cboThingsLst.Visible = false;
                            cboInsetType.Visible = false;
                        }
                    }
                }
                // The window title comes from the first entry, and the list is stored only after
                // every grid has been set up.
                this.Text = value[0].TEMPCHARNAME;
                m_MainGridInfo = value;
            }
        }
        //更新UI
        private void Used_Click(object sender, EventArgs e)
        {
            // Queued with BeginInvoke so it runs after the current message. It pumps messages with
            // Application.DoEvents for about 200 ms, then invalidates the clicked grid so that it
            // repaints.
            this.BeginInvoke(new AsynUpdateUI(delegate()
            {
                DateTime nowTime = DateTime.Now;
                do
                {
                    Application.DoEvents();
                } while (nowTime.AddMilliseconds(200) > DateTime.Now);
                (sender as Control).Invalidate();
            }));
        }
        /// <summary>
        /// Saved cell records for each tab. The setter reads MainGridInfo[count] for the array
        /// sizes, so MainGridInfo must be set first and must have at least as many entries.
        /// </summary>
        public List<List<clsTempCharData.CellInfo>> AllCell  //加载图形
        {
            get { return m_AllCelll; }
            set
            {
                // CellsCollection holds, for each tab, a row-by-column array of the DrawCells
                // built from records. The filler cells created later are not added to it.
                CellsCollection = new DrawCell[value.Count][][];

                for (int count = 0; count < value.Count; count++)
                {
                    //对CellsCollection分配内存空间
                    CellsCollection[count] = new DrawCell[MainGridInfo[count].RowsCount][];
                    for (int i = 0; i < MainGridInfo[count].RowsCount; i++)
                    {
                        CellsCollection[count][i] = new DrawCell[MainGridInfo[count].ColumnsCount];
                    }
                    //根据保存的Cell信息重新绘制各个cell并将值存储在相应Cell中
                    foreach (clsTempCharData.CellInfo cInfo in value[count])
                    {
                        // Y is the row and X the column, and the new DrawCell replaces whatever
                        // the grid held at that position. A record outside MainGridInfo's row or
                        // column count makes the CellsCollection store throw.
                        Position pos = new Position(Convert.ToInt32(cInfo.Y), Convert.ToInt32(cInfo.X));
                        (ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] = new DrawCell((ctlTabControls1.Controls[count].Controls[0] as TestGrid));
                        CellsCollection[count][pos.Row][pos.Column] = (ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell;
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).Editor.EditableMode = SourceGrid.EditableMode.None;
                        (ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos].RowSpan = Convert.ToInt32(cInfo.RowSpan);
                        (ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos].ColumnSpan = Convert.ToInt32(cInfo.ColumnSpan);
                        // A null or empty value leaves the cell blank; otherwise the trimmed text
                        // becomes both the RichText value and strRtf. TempRange is read after the
                        // spans are set, so it covers the whole merged block.
                        if (cInfo.Value != "" && cInfo.Value != null)
                        {
                            (ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos].Value = new DevAge.Windows.Forms.RichText(cInfo.Value.Trim());
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).strRtf = cInfo.Value.Trim();
                        }
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).TempRange = ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).Range;
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).TopBoth = cInfo.TopBoth;
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).BotBoth = cInfo.BotBoth;
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).LeftBoth = cInfo.LeftBoth;
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).RightBoth = cInfo.RightBoth;
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).Type = Convert.ToInt32(cInfo.CellType);
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).SlashType = Convert.ToInt32(cInfo.SlashType);
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).IsBindingData = cInfo.IsBindingDate;
                        // Alignment names are matched after trimming, and any other text keeps
                        // MiddleCenter. A null TextAlignmnet makes Trim throw.
                        ContentAlignment align = ContentAlignment.MiddleCenter;
                        if (cInfo.TextAlignmnet.Trim() == "MiddleLeft")
                        {
                            align = ContentAlignment.MiddleLeft;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "MiddleCenter")
                        {
                            align = ContentAlignment.MiddleCenter;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "MiddleRight")
                        {
                            align = ContentAlignment.MiddleRight;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "TopLeft")
                        {
                            align = ContentAlignment.TopLeft;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "TopCenter")
                        {
                            align = ContentAlignment.TopCenter;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "TopRight")
                        {
                            align = ContentAlignment.TopRight;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "BottomLeft")
                        {
                            align = ContentAlignment.BottomLeft;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "BottomCenter")
                        {
                            align = ContentAlignment.BottomCenter;
                        }
                        else if (cInfo.TextAlignmnet.Trim() == "BottomRight")
                        {
                            align = ContentAlignment.BottomRight;
                        }
                        ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).View.TextAlignment = align;

                        // A border side is drawn only when its color string is non-empty,
                        // converted with PublicMethod.TurnStringToColor. The left color is passed
                        // untrimmed, while the other three are trimmed.
                        if (cInfo.LeftColor != null && cInfo.LeftColor != "" && cInfo.LeftColor != null)
                        {
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawLeft = true;
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawLeftColor = PublicMethod.TurnStringToColor(cInfo.LeftColor);
                        }
                        if (cInfo.RightColor != null && cInfo.RightColor != "" && cInfo.RightColor != null)
                        {
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawRight = true;
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawRightColor = PublicMethod.TurnStringToColor(cInfo.RightColor.Trim());
                        }
                        if (cInfo.TopColor != null && cInfo.TopColor != "" && cInfo.TopColor != null)
                        {
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawTop = true;
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawTopColor = PublicMethod.TurnStringToColor(cInfo.TopColor.Trim());
                        }
                        if (cInfo.DownColor != null && cInfo.DownColor != "" && cInfo.DownColor != null)
                        {
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawDown = true;
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).DrawDownColor = PublicMethod.TurnStringToColor(cInfo.DownColor.Trim());
                        }
                        // Only cells flagged CanEdit report value changes, and each change saves
                        // at once through Used_CellValueChanged.
                        if (cInfo.CanEdit)
                        {
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[pos] as DrawCell).CellValueChanged += new DrawCell.CellValueChangedHandler(Used_CellValueChanged);
                        }
                    }

                    //设置空白Cell
                    for (int row = 0; row < (ctlTabControls1.Controls[count].Controls[0] as TestGrid).RowsCount; row++)
                    {
                        for (int column = 0; column < (ctlTabControls1.Controls[count].Controls[0] as TestGrid).ColumnsCount; column++)
                        {
                            // Every position still null gets a blank DrawCell, so code such as the
                            // DateLst setter can cast any cell and read its Type without a null
                            // check.
                            if ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[row, column] == null) (ctlTabControls1.Controls[count].Controls[0] as TestGrid)[row, column] = new DrawCell((ctlTabControls1.Controls[count].Controls[0] as TestGrid));
                        }
                    }
                    // With isTest set, no binding data is fetched and AllGridBindingSet gets no
                    // entry for this tab.
                    if (!isTest)
                    {
                        //加载数据绑定
                        DataTable bindingDataSource;
                        // The binding set for each tab is requested through a service proxy using
                        // the tab's MainID and DataMethod.getHjalririaID(), and it comes back as a
                        // DataTable in the out parameter.
                        global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
                        obj.m_lngGetBindingSet(MainGridInfo[count].MainID, DataMethod.getHjalririaID(), out bindingDataSource);
                        List<clsTempCharData.BindingSet> tempBingDataSource = DataMethod.turnToBindingSet(bindingDataSource);
                        // Each binding entry addresses a cell by RowIndex and ColumnIndex, so
                        // those positions must lie inside the grid.
                        foreach (clsTempCharData.BindingSet bingData in tempBingDataSource)
                        {
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[bingData.RowIndex, bingData.ColumnIndex] as DrawCell).FirstDisplayS = DeepClone(bingData.FirstDisplayStr);
                            ((ctlTabControls1.Controls[count].Controls[0] as TestGrid)[bingData.RowIndex, bingData.ColumnIndex] as DrawCell).SecondDisplayType = DeepClone(bingData.SecondDisTypes);
                        }
                        // The raw DataTables are added to AllGridBindingSet in tab order.
                        AllGridBindingSet.Add(bindingDataSource);
                    }
                    (ctlTabControls1.Controls[count].Controls[0] as TestGrid).tempCells = CellsCollection[count];
                }
                // m_AllCelll is assigned last, after every tab has been built.
                m_AllCelll = value;
            }
        }
        //Cell值改变事件  //存储当前的值
        private void Used_CellValueChanged(object sender, EventArgs e)
        {
            // Every change saves immediately by calling the save button handler with null
            // arguments, then queues a repaint of the changed cell.
            btnSaveData_Click(null, null);
            this.BeginInvoke(new AsynUpdateUI(delegate()
            {
                (sender as DrawCell).Invalidate();
            }));
        }
        /// <summary>
        /// Per-tab big-cell layout. DateLst reads ContainRows, RowsSpan and ColumnsSpan for the
        /// selected tab, and scaleYS reads ContainRows of the first entry.
        /// </summary>
        public List<clsTempCharData.OneBCell> BigCellConfig              //存取需要配置的CELL的规则
        {
            get { return m_BigCellConfig; }
            set { m_BigCellConfig = value; }
        }
        /// <summary>
        /// X-axis scales for each tab. DateLst reads timeCell of the selected tab, while this
        /// setter builds the configGrid rows from the first entry only.
        /// </summary>
        public List<clsTempCharData.ScaleX> scaleX                       //存取X轴的刻度
        {
            get { return m_scaleX; }
            set
            {
                // One header row plus one row per time label; for example, six times give seven
                // rows.
                configGrid.RowsCount = value[0].times.Count + 1;
                for (int Rcount = 0; Rcount < configGrid.RowsCount; Rcount++)
                {
                    for (int Ccount = 0; Ccount < configGrid.ColumnsCount; Ccount++)
                    {
                        if (configGrid[Rcount, Ccount] == null) configGrid[Rcount, Ccount] = new EditCell(configGrid);
                        configGrid[Rcount, Ccount].View.TextAlignment = ContentAlignment.MiddleCenter;
                        // Data rows are made read-only while no patient is chosen, and the header
                        // row keeps its editor mode. scaleYS later replaces the data cells in
                        // columns 1 and up with new read-only cells, so this mainly matters for
                        // column 0.
                        if (Rcount > 0)//除了第一行  后面的行
                            if (!isSelectPatient)//没选择病人 设置为不可编辑
                                configGrid[Rcount, Ccount].Editor.EditableMode = SourceGrid.EditableMode.None;
                    }
                }
                for (int i = 0; i < value[0].times.Count; i++)
                {
                    // Column 0 of rows 1 and down holds the time labels that configGrid_Click
                    // leaves out.
                    configGrid[i + 1, 0].Value = PublicMethod.TurnToRichText(value[0].times[i]); ;
                }
                m_scaleX = value;
            }
        }
        /// <summary>
        /// Y-axis scales. The setter uses only the first entry and loops over configGrid's current
        /// rows, so scaleX, BigCellConfig and MainGridInfo must be set first.
        /// </summary>
        public List<clsTempCharData.ScaleYS> scaleYS                                        //存取Y轴的刻度
        {
            get { return m_scaleYS; }
            set
            {
                // The column count is reduced to one time column plus one per scale but never
                // increased here, so configGrid must already have enough columns.
                if (configGrid.ColumnsCount > value[0].ScaleYs.Count + 1)
                    configGrid.ColumnsCount = value[0].ScaleYs.Count + 1;
                int Ccount = 1;
                // cellNum is the first big cell's ContainRows, the number of steps between a
                // scale's min and max.
                int cellNum = m_BigCellConfig[0].ContainRows;
                configGrid.EnabledFastDownFunction = Convert.ToBoolean(MainGridInfo[0].OpenFastDownFunction);
                foreach (clsTempCharData.ScaleY scy in value[0].ScaleYs)
                {
                    float min = 0;
                    float max = 0;
                    for (int Rcount = 1; Rcount < configGrid.RowsCount; Rcount++)
                    {
                        float ScaleV;
                        // A ScaleStart or ScaleValue that fails to parse counts as 0. Example:
                        // start 35, step 0.2 and ContainRows 5 give min 35 and max 35 + 0.2 * 5 =
                        // 36.
                        bool success = float.TryParse(scy.ScaleStart, out min);
                        if (!success) min = 0;
                        success = float.TryParse(scy.ScaleValue, out ScaleV);
                        if (!success) ScaleV = 0;
                        max = min + ScaleV * cellNum;
                        // Each data cell is replaced by a new read-only EditCell that carries the
                        // range and saves through Used_ValueChanged when its value changes.
                        configGrid[Rcount, Ccount] = new EditCell(configGrid);
                        (configGrid[Rcount, Ccount] as EditCell).min = min;
                        (configGrid[Rcount, Ccount] as EditCell).max = max;
                        (configGrid[Rcount, Ccount] as EditCell).isPanduan = true;
                        configGrid[Rcount, Ccount].Editor.EditableMode = SourceGrid.EditableMode.None;
                        (configGrid[Rcount, Ccount] as EditCell).ValueChanged += new EditCell.ValueHandler(Used_ValueChanged);
                    }
                    // The header cell is replaced as well and holds the scale name.
                    configGrid[0, Ccount] = null;
                    configGrid[0, Ccount] = new EditCell(configGrid);
                    configGrid[0, Ccount].View.TextAlignment = ContentAlignment.MiddleCenter;
                    configGrid[0, Ccount].Value = PublicMethod.TurnToRichText(scy.ScaleName);
                    configGrid[0, Ccount].Editor.EditableMode = SourceGrid.EditableMode.None;
                    // The width grows with the name length in integer arithmetic: 3 characters
                    // give 70, 4 give 280 / 3 = 93, and 2 give 46.
                    configGrid.Columns[Ccount].Width = 70 * scy.ScaleName.Length / 3;
                    Ccount++;
                }
                configGrid.Invalidate();
                m_scaleYS = value;
            }
        }
        //刻度改变事件  //存储刻度的mim 和 max 值
        private void Used_ValueChanged(int index)
        {
            // The index argument is ignored. Any scale cell change calls the same save handler as
            // a grid cell change.
            btnSaveData_Click(null, null);
        }
        /// <summary>
        /// Stored as given, with no layout work in the setter.
        /// </summary>
        public List<clsTempCharData.SpecialInfo> specialGridInfo        //存取不符合配置规则的信息
        {
            get { return m_specialGridInfo; }
            set { m_specialGridInfo = value; }
        }
    }
}
