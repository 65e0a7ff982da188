/*
 * Rebuilds one day's chart data for the selected tab from the drawing grid and the config grid,
 * recomputes each scale's Min/Max, then narrows the day list to the visible window for drawing.
 * The per-tab lists AllDay, DrawDay, scaleX, m_scaleYS and m_BigCellConfig are all indexed by
 * ctlTabControls1.SelectedIndex, so they must stay aligned with the tabs. m_mthUpdateConfig lays
 * out configGrid with time labels in column 0 and values in rows 1 onward, and setHiTimeToGrid
 * later reads scale names from row 0 and values from those rows. The remaining members are small
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.TempCharTool.ValueObject;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        /// <summary>
        /// Holds an index paired with a DrawCell.
        /// </summary>
        private class ThingsBinding
        {
            public int index;
            public DrawCell cell;
        }

        /// <summary>
        /// 当修改数据（如体温修改后中心不改变）时，重新给grid设置值
        /// </summary>
        /// <param name="showTime">grid显示时间</param>
        private void setHiTimeToGrid(DateTime showTime)
        {
            // Days are matched by calendar date only, so the time of day in showTime or in a
            // stored Date string is ignored. Every stored Date must parse with Convert.ToDateTime,
            // or the search throws.
            DateTime date = showTime.Date;
            bool isAdd = true;
            int index = -1;
            for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
            {
                if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == date.Date)
                {
                    isAdd = false;
                    index = i;
                    break;
                }
            }
            // Both branches build the same record. The only difference is that a new day is
            // appended, while an existing day is replaced at its found index.
            if (isAdd)
            {
                clsTempCharData.OneDayData oneDayData = new clsTempCharData.OneDayData();
                // The date is stored at midnight, so the time part of the string is always
                // 00:00:00.
                oneDayData.Date = showTime.Date.ToString("yyyy-MM-dd HH:mm:ss").Trim();

                //richTextBox中文字符，左上及右上，及isprint为"1"的值
                List<clsTempCharData.TimeCell> timeCelllist = new List<clsTempCharData.TimeCell>();
                // Only time cells of type 1 are candidates for limiting the range that GetDaysData
                // reads.
                foreach (clsTempCharData.TimeCell timeCell in scaleX[ctlTabControls1.SelectedIndex].timeCell)
                {
                    if (timeCell.TimeCellType == 1)
                        timeCelllist.Add(timeCell);
                }
                // With no type-1 cell, GetDaysData reads the whole grid. PatientStatus always
                // reads columns 0 through StartCell.Column + ColumnsSpan over every row.
                if (timeCelllist.Count < 1)
                {
                    clsTempCharData.OneDateNColumnsData allTimeCell = PatientStatus(
                    new Range(0, 0, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount - 1,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column +
                        m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));
                    clsTempCharData.OneDateNColumnsData threeData = GetDaysData(new Range(0, 0,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount - 1,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount - 1));
                    // DayDatas order is grid data first, then patient status, then one entry per
                    // scale column.
                    oneDayData.DayDatas.Add(threeData);
                    oneDayData.DayDatas.Add(allTimeCell);
                }
                else
                {
                    // After BingToFront, the first time cell's DrawCell range limits GetDaysData.
                    // The cast throws if that grid position does not hold a DrawCell.
                    PublicMethod.BingToFront(timeCelllist);
                    clsTempCharData.TimeCell timeCell = timeCelllist[0];
                    clsTempCharData.OneDateNColumnsData allTimeCell = PatientStatus(
                    new Range(0, 0, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount - 1,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column +
                        m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));
                    clsTempCharData.OneDateNColumnsData threeData = GetDaysData((((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[timeCell.row, timeCell.column])).Range);
                    oneDayData.DayDatas.Add(threeData);
                    oneDayData.DayDatas.Add(allTimeCell);
                }

                // Column 0 holds times and row 0 holds scale names, so both loops start at 1.
                for (int i = 1; i < configGrid.ColumnsCount; i++)
                {
                    string sTemp = configGrid[0, i].DisplayText.Trim();
                    foreach (clsTempCharData.ScaleY scaleY in m_scaleYS[ctlTabControls1.SelectedIndex].ScaleYs)
                    {
                        if (scaleY.ScaleName.Trim() == sTemp)
                        {
                            bool isvalid = false;
                            clsTempCharData.OneDateNColumnsData oneDayOneType = new clsTempCharData.OneDateNColumnsData();
                            for (int ii = 1; ii < configGrid.RowsCount; ii++)
                            {
                                // FastDownValue is added for every row, blanks included, so it
                                // stays index-aligned with Value. The cast relies on
                                // m_mthUpdateConfig having filled configGrid with EditCells.
                                oneDayOneType.FastDownValue.Add(((EditCell)configGrid[ii, i]).FastDownValue.ToString());
                                string sValue = configGrid[ii, i].DisplayText.Trim();
                                // A blank cell is filled with the scale's minimum, so Value always
                                // has one entry per time row. For example, 6 rows with 2 filled
                                // give 6 values, 4 of which are minima.
                                if (sValue == "" || sValue == null || sValue == string.Empty)
                                {
                                    oneDayOneType.Value.Add(getMinValue(sTemp, scaleYS, ctlTabControls1.SelectedIndex));
                                    continue;
                                }
                                else
                                {
                                    isvalid = true;
                                    oneDayOneType.ScaleID = sTemp;
                                    oneDayOneType.Value.Add(sValue);
                                }
                            }
                            // A column whose rows are all blank adds nothing, and its ScaleID is
                            // never set. If two ScaleYs share the column's name, the column is
                            // added once for each.
                            if (isvalid) oneDayData.DayDatas.Add(oneDayOneType);
                        }
                    }
                }
                AllDay[ctlTabControls1.SelectedIndex].Add(oneDayData);
            }
            else
            {
                clsTempCharData.OneDayData oneDayData = new clsTempCharData.OneDayData();
                oneDayData.Date = showTime.Date.ToString("yyyy-MM-dd HH:mm:ss").Trim();

                //richTextBox中文字符，左上及右上，及isprint为"1"的值
                List<clsTempCharData.TimeCell> timeCelllist = new List<clsTempCharData.TimeCell>();
                foreach (clsTempCharData.TimeCell timeCell in scaleX[ctlTabControls1.SelectedIndex].timeCell)
                {
                    if (timeCell.TimeCellType == 1)
                        timeCelllist.Add(timeCell);
                }
                if (timeCelllist.Count < 1)
                {
                    clsTempCharData.OneDateNColumnsData allTimeCell = PatientStatus(
                    new Range(0, 0, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount - 1,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column +
                        m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));
                    clsTempCharData.OneDateNColumnsData threeData = GetDaysData(new Range(0, 0,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount - 1,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount - 1));
                    oneDayData.DayDatas.Add(threeData);
                    oneDayData.DayDatas.Add(allTimeCell);
                }
                else
                {
                    PublicMethod.BingToFront(timeCelllist);
                    clsTempCharData.TimeCell timeCell = timeCelllist[0];
                    clsTempCharData.OneDateNColumnsData allTimeCell = PatientStatus(
                    new Range(0, 0, ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount - 1,
                        ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).StartCell.Column +
                        m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));
                    clsTempCharData.OneDateNColumnsData threeData = GetDaysData((((DrawCell)((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[timeCell.row, timeCell.column])).Range);
                    oneDayData.DayDatas.Add(threeData);
                    oneDayData.DayDatas.Add(allTimeCell);
                }

                for (int j = 1; j < configGrid.ColumnsCount; j++)
                {
                    string sTemp = configGrid[0, j].DisplayText.Trim();
                    foreach (clsTempCharData.ScaleY scaleY in m_scaleYS[ctlTabControls1.SelectedIndex].ScaleYs)
                    {
                        if (scaleY.ScaleName.Trim() == sTemp)
                        {
                            clsTempCharData.OneDateNColumnsData oneDayOneType = new clsTempCharData.OneDateNColumnsData();
                            bool isvalid = false;
                            for (int ii = 1; ii < configGrid.RowsCount; ii++)
                            {
                                oneDayOneType.FastDownValue.Add(((EditCell)configGrid[ii, j]).FastDownValue.ToString());
                                string sValue = configGrid[ii, j].DisplayText.Trim();
                                //当数据为空时，则给该项赋值为最小值

                                if (sValue == "" || sValue == null || sValue == string.Empty)
                                {
                                    oneDayOneType.Value.Add(getMinValue(sTemp, scaleYS, ctlTabControls1.SelectedIndex));
                                    continue;
                                }
                                else
                                {
                                    oneDayOneType.ScaleID = sTemp;
                                    isvalid = true;
                                    oneDayOneType.Value.Add(sValue);
                                }

                            }
                            if (isvalid) oneDayData.DayDatas.Add(oneDayOneType);
                        }
                    }
                }
                // The rebuilt day keeps the list position of the day it replaces.
                AllDay[ctlTabControls1.SelectedIndex][index] = oneDayData;
            }
            //给相应的下标赋值
            foreach (List<clsTempCharData.OneDayData> singlePatientData in AllDay)
            {
                foreach (clsTempCharData.OneDayData oneDayData in singlePatientData)
                {
                    foreach (clsTempCharData.OneDateNColumnsData oneDayOneType in oneDayData.DayDatas)
                    {
                        foreach (clsTempCharData.ScaleY scaleY in m_scaleYS[AllDay.IndexOf(singlePatientData)].ScaleYs)
                        {
                            // Entries without a ScaleID, such as the grid data and patient status,
                            // match no scale and are skipped.
                            if (null != oneDayOneType.ScaleID)
                            {
                                //若ScaleID为空，是无法进行比较的
                                if (scaleY.ScaleName.Trim() == oneDayOneType.ScaleID.Trim())
                                {
                                    float minvalue = 0f, maxvalue = 0f;
                                    // The row count comes from the selected tab's config even
                                    // while other tabs' days are being updated.
                                    int lineN = m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainRows;
                                    float valueTemp = 0f;
                                    bool b = float.TryParse(scaleY.ScaleStart, out minvalue);
                                    if (!b) minvalue = 0;
                                    b = float.TryParse(scaleY.ScaleValue, out valueTemp);
                                    if (!b) valueTemp = 0;
                                    // For example, ScaleStart "35", ScaleValue "0.2" and
                                    // ContainRows 40 give Min 35 and Max 35 + 0.2 × 40 = 43. An
                                    // unparsable string counts as 0.
                                    maxvalue = minvalue + valueTemp * lineN;
                                    oneDayOneType.Min = minvalue;
                                    oneDayOneType.Max = maxvalue;
                                }
                            }
                            else continue;
                        }
                    }
                }
            }
            // Days are removed from a deep copy, so the stored day list is left whole.
            List<clsTempCharData.OneDayData> allday = DeepClone(allDay[ctlTabControls1.SelectedIndex]);
            for (int i = 0; i < allday.Count; i++)
            {
                // Days from showTime.Date through showTime.Date + ContainColumns − 1 are kept,
                // both ends included. With ContainColumns 7, that is day D through D+6.
                if (Convert.ToDateTime(allday[i].Date) < showTime.Date
                    || Convert.ToDateTime(allday[i].Date)
                    > showTime.Date.AddDays(m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns - 1))
                {
                    // i is set to -1 because the loop's i++ then restarts the scan at index 0.
                    allday.RemoveAt(i);
                    //会有同样的值，删除第一个后，需要从头查找
                    i = -1;
                }
            }
            // The outer list is copied, the selected tab's slot is swapped for the filtered days,
            // and the whole list is assigned back to DrawDay instead of being edited in place.
            List<List<clsTempCharData.OneDayData>> drawdata = DeepClone(DrawDay);
            drawdata[ctlTabControls1.SelectedIndex] = allday;
            DrawDay = drawdata;
        }

        private delegate void AsynUpdateUI();

        private void ctlCboPatient_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void ctlCboSelectArea_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Leaving the text box triggers the position update.
            m_mthChangePosition();
        }

        private void m_mthUpdateConfig(ConfigGrid configGrid, List<clsTempCharData.ScaleX> value)
        {
            // Row 0 is the header, so 6 times give 7 rows. Only value[0] is read, and an empty
            // list throws here.
            configGrid.RowsCount = value[0].times.Count + 1;
            for (int i = 0; i < configGrid.RowsCount; i++)
                for (int j = 0; j < configGrid.ColumnsCount; j++)
                {
                    // Existing cells are kept, and only empty positions get a new EditCell. This
                    // is what allows setHiTimeToGrid to cast every cell to EditCell.
                    if (configGrid[i, j] == null)
                        configGrid[i, j] = new EditCell(configGrid);
                    configGrid[i, j].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                }
            for (int i = 0; i < value[0].times.Count; i++)
            {
                // The time labels fill column 0 from row 1 down, each converted by TurnToRichText.
                configGrid[i + 1, 0].Value = PublicMethod.TurnToRichText(value[0].times[i]);
            }
        }
    }
}
