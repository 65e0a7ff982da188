/*
 * Holds the state and set-up of a patient chart entry form: per-page lists of day data, font and
 * colour settings, and the patient and area bindings. The layout constructor seeds one day list
 * per grid and stores the layout. SetPatientByRegesterID then reads the patient's base data, fills
 * the fixed grid cells, loads or creates the chart record with its events and day data, and
 * assigns AllDay, _allDay and DrawDay. The DrawDay setter sorts and trims each page, then pushes
 * it with the matching layout entries into the TestGrid on the tab page of the same index. The two
 * static IsSame methods compare current day data with data as loaded, first page by page and then
 * day by day. Most steps read the selected tab index and the date picker value, so their results
 * depend on both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Pub.TempCharTool.Dom;
using jalmeDor.Emr.ValueObject;
using System.IO;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using DevAge.Drawing;

namespace jalmeDor.Pub.TempCharTool.Gui {
    public partial class Used : System.Windows.Forms.Form {
        // 是否是[样式设置]中的[可使用引用][预览]用来区分是否是正式运行 [样式设置]对应的是正常
        private bool isTest = false;
        private System.ComponentModel.IContainer components = null;
        private int PanelWidth = 0;
        private int timecount = 0;

        #region 用于在登入患者中 判断数据相同
        /// <summary>
        /// 对比两个List 返回这两个List中的TAG元素是否相同
        /// </summary>
        /// <param name="_allDay">List</param>
        /// <param name="allDay">待对比List</param>
        /// <returns></returns>
        public static bool IsSame(List<List<clsTempCharData.OneDayData>> _allDay, List<List<clsTempCharData.OneDayData>> allDay) {
            // Never set to false below; every difference returns false at once, so reaching the
            // end means no page differed.
            bool sameFlag = true;   // 是否相同的标记
            // Pages are walked by the count of allDay, and _allDay[i] is read with the same i, so
            // _allDay needs at least as many pages as allDay or the indexer throws.
            for (int i = 0; i < allDay.Count; i++) {    // 循环所有的页
                // A page whose day counts differ is settled in the branches below. The exception
                // is an empty _allDay page while page 0 of allDay does not hold exactly one day:
                // that case falls through to the loop further down, which finds nothing to compare
                // for the empty page.
                if (allDay[i].Count != _allDay[i].Count) {
                    // 新建的体温单服务器有的空格也会存xml(实际上生护没有体温单记录) 但是登入的体温单同样的列数不存储
                    if (_allDay[i].Count == 0) {
                        // 只有当体温单只有一列的时候进行判断
                        if (allDay[0].Count == 1) {
                            // 循环该页的所有体温单数据
                            foreach (clsTempCharData.OneDateNColumnsData oneDayData in allDay[0][0].DayDatas) {
                                // 判断是否是大格项目
                                if (oneDayData.ScaleID != null && oneDayData.ScaleID.Trim() != "") {
                                    // 判断值是否为空或者为特殊值(表格创建的时候为该项目下面的self.Min-1)
                                    foreach (string value in oneDayData.Value) {
                                        // The untouched placeholder for a scale item is derived
                                        // from Min: Min 35 gives -1 and Min -5 gives -6. Any value
                                        // text other than that placeholder counts as entered data.
                                        double d = oneDayData.Min;
                                        if (d >= 0) d = -1;
                                        else d--;
                                        // The comparison is on text, so a stored value must read
                                        // exactly as the double prints: "-1.0" does not match
                                        // "-1".
                                        if (value.Trim() != d.ToString()) {
                                            return false;
                                        }
                                    }
                                }
                                else {
                                    // 判断是否是文字项目
                                    if (oneDayData.InfoV.Count != 0) {
                                        // A text item counts as blank only when none of its InfoVO
                                        // entries carries any value.
                                        foreach (clsTempCharData.InfoVO infov in oneDayData.InfoV) {
                                            // 如果文字项目有值 则不相同
                                            if (infov.InfoValue.Count > 0) return false;
                                        }
                                    }
                                }
                            }
                            // The whole comparison ends here as equal once the single day holds
                            // only placeholders and empty text; later pages are not examined.
                            return true;
                        }
                    }
                    else {
                        // 循环List的要对比的第一个值
                        foreach (clsTempCharData.OneDayData oradd in _allDay[i]) {
                            // Each day of the original page is looked up by Date in the current
                            // page; days found there get no further comparison in this branch.
                            bool haveSame = false;  // 是否存在对比List对应日期的数据的标记
                            // 循环List的要对比的第二个值
                            foreach (clsTempCharData.OneDayData oradd2 in allDay[i]) {
                                if (oradd2.Date == oradd.Date) {
                                    // 找到对比List对用官方日期的数据 标记其为true
                                    haveSame = true;
                                    break;
                                }
                            }
                            // 没有对应数据
                            if (!haveSame) {
                                // 判断List的要对比的第一个值的该列是否有数据
                                if (oradd.DayDatas.Count > 0) {
                                    // An original day missing from the current page must still be
                                    // a placeholder day, checked by the same rule as above.
                                    foreach (clsTempCharData.OneDateNColumnsData oneDayData in oradd.DayDatas) {
                                        // 判断是否是大格项目
                                        if (oneDayData.ScaleID != null && oneDayData.ScaleID.Trim() != "") {
                                            foreach (string value in oneDayData.Value) {
                                                // 如果该项目值有修改 则返回false
                                                double d = oneDayData.Min;
                                                if (d >= 0) d = -1;
                                                else d--;
                                                if (value.Trim() != d.ToString()) {
                                                    return false;
                                                }
                                            }
                                        }
                                        else {
                                            // 判断是否是文字项目
                                            if (oneDayData.InfoV.Count != 0) {  // 文字项目为2
                                                foreach (clsTempCharData.InfoVO infov in oneDayData.InfoV) {
                                                    // 如果文字项目有值 则不相同
                                                    if (infov.InfoValue.Count > 0) return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Reached once every original day was either found or shown to be blank.
                        // This decides the result for all pages, so later pages are not compared.
                        return true;
                    }
                }
                // Pages of equal size are compared every day against every day. The per-day IsSame
                // returns true for pairs with different dates, so only pairs sharing a date can
                // produce false.
                int j = 0;
                // 循环每ListD的第i个元素
                foreach (clsTempCharData.OneDayData aoneDayData in allDay[i]) {
                    j++;
                    // 循环List的要对比的值
                    foreach (clsTempCharData.OneDayData _aoneDayData in _allDay[i]) {
                        // 对比两个List
                        if (IsSame(aoneDayData, _aoneDayData) == false) {
                            // The first differing same-date pair ends the whole comparison.
                            return false;
                        }
                    }
                }
            }
            return sameFlag;
        }

        /// <summary>
        /// 对比两个体温单数据是否相同
        /// </summary>
        /// <param name="info">体温单数据.</param>
        /// <param name="_info">待对比体温单数据.</param>
        /// <returns></returns>
        public static bool IsSame(clsTempCharData.OneDayData info, clsTempCharData.OneDayData _info) {
            /// 判断日期是否相同
            if (Convert.ToDateTime(info.Date) == Convert.ToDateTime(_info.Date)) {
                // Counts the columns of info that found a partner in _info. Each column adds at
                // most one, because every branch that counts also breaks out of the scan. Days
                // with different dates skip all of this and return true, which the page-level loop
                // relies on.
                int count = 0;
                /// 循环体温单数据的列数
                for (int i = 0; i < info.DayDatas.Count; i++) {
                    clsTempCharData.OneDateNColumnsData date = info.DayDatas[i];
                    // wordCount and bHasWord track the fallback text match below, and howCount and
                    // bHasHow track the entry-by-entry match. Both are checked against
                    // date.InfoV.Count after the scan.
                    int wordCount = 0;
                    int howCount = 0;
                    bool bHasWord = false;
                    bool bHasHow = false;
                    // info may have more columns than _info, but fewer ends the comparison as
                    // different. The check does not depend on i, so it is settled on the first
                    // pass.
                    if (info.DayDatas.Count != _info.DayDatas.Count) if (info.DayDatas.Count > _info.DayDatas.Count) { } else return false;
                    // The scan stops at the first partner found, and the scale-item case is tried
                    // before the ValueType 2 and ValueType 1 cases.
                    foreach (clsTempCharData.OneDateNColumnsData _date in _info.DayDatas) {
                        /// 判断是否为大格
                        if (date.ScaleID != null && _date.ScaleID != null) {
                            // A scale item pairs only with the column that has the same non-blank
                            // ScaleID.
                            if (date.ScaleID == _date.ScaleID && date.ScaleID.Trim() != "") {
                                count++;
                                // Values are compared only up to the shorter list: 6 values
                                // against 4 compares the first 4 and ignores the rest.
                                for (int j = 0; j < (date.Value.Count > _date.Value.Count ? _date.Value.Count : date.Value.Count); j++) {
                                    /// 循环对比列上每个值是否相同
                                    if (date.Value[j] != _date.Value[j]) return false;
                                }
                                /// 循环对比列上每个值快速下降值是否相同
                                if (date.FastDownValue.Count != _date.FastDownValue.Count) return false;
                                // Unlike the values, fast-down values must agree in count as well
                                // as in each entry.
                                for (int j = 0; j < date.FastDownValue.Count; j++) {
                                    if (date.FastDownValue[j] != _date.FastDownValue[j]) return false;
                                }
                                break;
                            }
                        }
                        // 如果是文字项目
                        if (date.ValueType == 2 && _date.ValueType == 2) {
                            // A ValueType 2 column pairs with the first ValueType 2 column of
                            // _info, whatever its ScaleID. Its entries are then matched by title,
                            // RowIndex and ColumnIndex.
                            count++;
                            // When entry counts differ, this is accepted only if info has more
                            // columns. In that case the first entry of each text column of info is
                            // looked up in _date and must carry the same values, or the days
                            // differ.
                            if (date.InfoV.Count != _date.InfoV.Count) {
                                if (info.DayDatas.Count > _info.DayDatas.Count) {
                                    foreach (clsTempCharData.OneDateNColumnsData anInfo in info.DayDatas) {
                                        if ((anInfo.ScaleID == null || anInfo.ScaleID.Trim() == "") && anInfo.InfoV.Count > 0) {
                                            clsTempCharData.InfoVO info2 = anInfo.InfoV[0];
                                            bHasWord = true;
                                            foreach (clsTempCharData.InfoVO info3 in _date.InfoV) {
                                                if (info2.title == info3.title && info2.RowIndex == info3.RowIndex && info2.ColumnIndex == info3.ColumnIndex) {
                                                    wordCount++;
                                                    if (info2.InfoValue.Count != info3.InfoValue.Count) return false;
                                                    for (int n = 0; n < info2.InfoValue.Count; n++) if (info2.InfoValue[n] != info3.InfoValue[n]) return false;
                                                }
                                            }
                                        }
                                    }
                                } else
                                    return false;
                            }
                            // Every pair of entries with the same title, row and column must hold
                            // the same values in the same order; an entry with no partner is not
                            // checked here.
                            foreach (clsTempCharData.InfoVO infos1 in date.InfoV) {
                                foreach (clsTempCharData.InfoVO infos2 in _date.InfoV) {
                                    if (infos1.title == infos2.title && infos1.RowIndex == infos2.RowIndex && infos1.ColumnIndex == infos2.ColumnIndex) {
                                        bHasHow = true;
                                        howCount++;
                                        if (infos1.InfoValue.Count != infos2.InfoValue.Count) return false;
                                        for (int j = 0; j < infos1.InfoValue.Count; j++) if (infos1.InfoValue[j] != infos2.InfoValue[j]) return false;
                                    }
                                }
                            }
                            break;
                        }
                        // 如果是心率
                        if (date.ValueType == 1 && _date.ValueType == 1) {
                            // ValueType 1 columns need equal entry counts and match their entries
                            // by RowIndex alone.
                            count++;
                            if (date.InfoV.Count != _date.InfoV.Count) return false;
                            foreach (clsTempCharData.InfoVO infos1 in date.InfoV) {
                                foreach (clsTempCharData.InfoVO infos2 in _date.InfoV) {
                                    if (infos1.RowIndex == infos2.RowIndex) {
                                        bHasHow = true;
                                        howCount++;
                                        if (infos1.InfoValue.Count != infos2.InfoValue.Count) return false;
                                        for (int j = 0; j < infos1.InfoValue.Count; j++) if (infos1.InfoValue[j] != infos2.InfoValue[j]) return false;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // If any fallback or entry match happened, the number of matches must equal
                    // this column's entry count: with 3 entries and 2 matched, the days differ. A
                    // column with no matches at all passes both checks.
                    if (bHasWord) if (wordCount != date.InfoV.Count) return false;
                    if (bHasHow) if (howCount != date.InfoV.Count) return false;
                }
                /// 判断数量是否相同
                if (count != info.DayDatas.Count) return false;
            }
            // Reached both when every column found its partner and when the two dates differ.
            return true;
        }
        #endregion
        #region 增量显示或者全部数据显示
        public int changeColNum = 0;
        private List<DateTime> dateLst = new List<DateTime>();
        /// <summary>
        /// Selects how the DrawDay setter trims each page. False keeps the picker's date window;
        /// true keeps the earliest days from the picker date on.
        /// </summary>
        public bool OnlyDisplayDateDays = false;
        private List<DataTable> AllGridBindingSet = new List<DataTable>();
        /// <summary>
        /// While false, the DrawDay setter trims every page to the displayed range; while true,
        /// pages are pushed untrimmed.
        /// </summary>
        private bool isSelect = false;
        /// <summary>
        /// 当前页的数据
        /// </summary>
        private List<List<clsTempCharData.OneDayData>> allDay = new List<List<clsTempCharData.OneDayData>>();
        /// <summary>
        /// Assigning null stores an empty list of pages instead. A non-empty value must have a page
        /// at the selected tab's index, and the dates of that page's days are added to the date
        /// picker's list.
        /// </summary>
        public List<List<clsTempCharData.OneDayData>> AllDay {
            get { return allDay; }
            set {
                allDay = value;
                if (value == null) allDay = new List<List<clsTempCharData.OneDayData>>();
                if (value != null) {
                    if (value.Count > 0) {
                        foreach (clsTempCharData.OneDayData oneday in allDay[ctlTabControls1.SelectedIndex]) {
                            this.ctlCustomDateTimePick.DateLst.Add(Convert.ToDateTime(oneday.Date));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 增量模式下记录最初数据的
        /// </summary>
        private List<List<clsTempCharData.OneDayData>> _allDay = new List<List<clsTempCharData.OneDayData>>();
        /// <summary>
        /// 来传绘画数据的
        /// </summary>
        private List<List<clsTempCharData.OneDayData>> drawDay = new List<List<clsTempCharData.OneDayData>>();
        /// <summary>
        /// 绘画时调用事件显示数据
        /// </summary>
        public List<List<clsTempCharData.OneDayData>> DrawDay {
            get { return drawDay; }
            // Works on the caller's lists in place, sorting and trimming each page, so a list
            // passed here also changes for anyone else holding it. That is why
            // SetPatientByRegesterID builds separate lists for AllDay, _allDay and DrawDay.
            set {
                drawDay = value;
                foreach (List<clsTempCharData.OneDayData> theday in value) {
                    // Each page is sorted by date, ascending, with a swap sort: [3rd, 1st, 2nd]
                    // becomes [1st, 3rd, 2nd] on the first pass and [1st, 2nd, 3rd] on the second.
                    int i = 0;
                    // 排序列的顺序 如果说 第一列日期在后 第二列在前 统一处理成第二列在后 第一列在前 
                    for (; i < theday.Count; i++) {
                        for (int j = i; j < theday.Count; j++) {
                            if (Convert.ToDateTime(theday[j].Date) < Convert.ToDateTime(theday[i].Date)) {
                                clsTempCharData.OneDayData daydata = new clsTempCharData.OneDayData();
                                daydata = theday[i];
                                theday[i] = theday[j];
                                theday[j] = daydata;
                            }
                        }
                    }
                    // 判断查询回来的数据中是否有超过设置时间或者小于起始时间的 
                    for (int i1 = 0; i1 < theday.Count; i1++) {
                        if (!isSelect) {
                            // Window mode keeps days from the picker date through the picker date
                            // plus ContainColumns minus one, with ContainColumns taken from the
                            // config at this page's index. For example, the picker on the 10th
                            // with 7 columns keeps the 10th to the 16th.
                            if (!OnlyDisplayDateDays) {
                                // 如果大于当前日期的后某几天 或者小于当前当前时间 则移除该数据
                                if (Convert.ToDateTime(theday[i1].Date) < this.ctlCustomDateTimePick.Value.Date 
                                    || Convert.ToDateTime(theday[i1].Date) > this.ctlCustomDateTimePick.Value.Date.AddDays(m_BigCellConfig[value.IndexOf(theday)].ContainColumns - 1)) {
                                    // After a removal the scan restarts at index 0, because the
                                    // loop increment raises i1 from -1 to 0.
                                    theday.RemoveAt(i1);
                                    i1 = -1;
                                } else if (Convert.ToDateTime(theday[i1].Date) < this.ctlCustomDateTimePick.Value.Date
                                    || Convert.ToDateTime(theday[i1].Date) > this.ctlCustomDateTimePick.Value.Date.AddDays(m_BigCellConfig[value.IndexOf(theday)].ContainColumns - 1)) {
                                    theday.RemoveAt(i1);
                                    i1 = -1;
                                }
                            } else {
                                // 如果是数据模式获取的数据应该是只大于起始时间的 大于列数限制的抛弃掉
                                if (Convert.ToDateTime(theday[i1].Date) < this.ctlCustomDateTimePick.Value.Date) {
                                    // Data mode drops days before the picker date. Then, while the
                                    // page holds more days than ContainColumns, the last day is
                                    // removed, which after the sort is the latest: 9 days with 7
                                    // columns lose the two latest.
                                    theday.RemoveAt(i1);
                                    i1 = -1;
                                } else if (theday.Count > m_BigCellConfig[value.IndexOf(theday)].ContainColumns) {
                                    theday.RemoveAt(theday.Count - 1);
                                    i1 = -1;
                                }
                            }
                        }
                    }
                    // The page index comes from value.IndexOf(theday), which finds this page by
                    // reference, and the TestGrid is the first control of the tab page at that
                    // index. Any exception while filling one grid is swallowed, and the next page
                    // is handled.
                    try {
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).PatientData = PatientData;
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).isStatusPaintCells = new List<SourceGrid.Position>();
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).AllDayData = theday;
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).hasSearchStatusCellAgain = true;
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).ScaleYs = m_scaleYS[value.IndexOf(theday)].ScaleYs;
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).BigCellConfig = m_BigCellConfig[value.IndexOf(theday)];
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).scaleX = m_scaleX[value.IndexOf(theday)];
                        // In data mode the grid starts at its first kept day, since that page may
                        // begin after the picker date; otherwise, and for an empty page, it starts
                        // at the picker date.
                        if (OnlyDisplayDateDays && theday.Count > 0) (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).startDate = theday[0].Date.ToString();
                        else (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).startDate = this.ctlCustomDateTimePick.Value.Date.ToString();
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).OpenDrawLine = true;
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).IsThingsLandscape = MainGridInfo[value.IndexOf(theday)].IsThingsLandscape;
                        (ctlTabControls1.Controls[value.IndexOf(theday)].Controls[0] as TestGrid).Invalidate();
                    } catch { }
                }
            }
        }
        #endregion
        /// <summary>
        /// 设置日期框的值
        /// </summary>
        public DateTime SetTime {
            get { return setTime; }
            // Also moves the date picker, which sets the window that DrawDay and
            // SetPatientByRegesterID read.
            set {
                setTime = value;
                ctlCustomDateTimePick.Value = value;
            }
        }
        /// <summary>
        /// 绑定区域数据
        /// </summary>
        public DataTable AreaList {
            get { return areaList; }
            set {
                // The combo box is cleared before it is filled; a null value then fails at
                // value.Rows.
                ctlCboSelectArea.Items.Clear();
                foreach (DataRow theRow in value.Rows) {
                    // Each row yields an item whose Value is the trimmed DEPTNAME_VCHR and whose
                    // Tag keeps the whole row. The same text goes into the combo box in row order.
                    ctlComboBox.Item item = new ctlComboBox.Item() {
                        Value = theRow["DEPTNAME_VCHR"].ToString().Trim(),
                        Tag = theRow,
                    };
                    CboSelectArea.Add(item);
                    ctlCboSelectArea.Items.Add(theRow["DEPTNAME_VCHR"].ToString().Trim());
                }
                // areaList is stored only after the loop, so a failure while filling leaves the
                // previous table in place.
                areaList = value;
            }
        }
        private List<ctlComboBox.Item> CboSelectArea = new List<ctlComboBox.Item>();
        private List<ctlComboBox.Item> CboPatient = new List<ctlComboBox.Item>();
        #region 保存体温单数据
        private bool IsResult = true;
        #endregion
        int m_intAreaPresel = -1;
        int m_intPatientPresel = -1;
        /// <summary>
        /// Stays "0" until a constructor reads system setting 3045 for the current ID.
        /// </summary>
        private string p_DisplayMode = "0";

        /// <summary>
        /// Repaints whichever grid raised the event.
        /// </summary>
        private void MainGrid_MouseUp(object sender, MouseEventArgs e) {
            ((SourceGrid.Grid)sender).Refresh();
        }
        #region 颜色相关
        public ColorDialog colorDialogForegroundColor = new ColorDialog();
        public ColorDialog colorDialogBackgroundColor = new ColorDialog();
        #endregion
        #region 字体相关
        // 字号数组
        public string[] FontSizeName = new string[] {   // 字号名
            "2", "3", "4", "5", "6", "7", "8", "9", "10", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72",
            "初号", "小初", "一号", "小一", "二号", "小二", "三号", "小三", "四号", "小四", "五号", "小五", "六号", "小六", "七号", "八号"
        };
        /// <summary>
        /// Runs parallel to FontSizeName, with 37 entries each: the name at an index uses the point
        /// size at the same index. For example, "五号" at index 31 maps to 10.5.
        /// </summary>
        public float[] FontSize = new float[] {         // 字号号
            2,  3,  4,  5,  6,  7,  8,  9,  10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72,
            42, 36, 26, 24, 22, 18, 16, 15, 14, 12, 10.5f, 9, 7.5f, 6.5f, 5.5f, 5
        };
        #endregion
        // 显示模式
        int mode = 0;
        #region 插入事物
        /// <summary>
        /// 标记是否选择患者
        /// </summary>
        public bool isSelectPatient = false;
        private bool needtoChangeIndexFont = true;
        /// <summary>
        /// 界面中操作的事物列表
        /// </summary>
        private List<ThingsBinding> cboThingsLstSource = new List<ThingsBinding>();
        /// <summary>
        /// 事物数据
        /// </summary>
        private List<ThingsData> PatientData = new List<ThingsData>();
        #endregion
        // 永久记录的时间相关 主要为存入系统表时用到
        private DateTime inHjalririaTime = PublicMethod.TimeFormDB;
        /// <summary>
        /// 该区域的主ID
        /// </summary>
        public string id = "";
        /// <summary>
        /// Empty until SetPatientByRegesterID loads or creates the chart record.
        /// </summary>
        private string PatientRecordID = "";

        /// <summary>
        /// Only builds the controls and reads the display setting; this constructor loads no grid
        /// layout, areas or pages.
        /// </summary>
        public Used() {
            InitializeComponent();
            // 获取参数（是否显示选择开关）
            p_DisplayMode = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3045", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 入院时间
        /// </summary>
        public DateTime InHjalririaTime {
            get { return inHjalririaTime; }
            set { inHjalririaTime = value; }
        }
        #region 绑定服务器数据
        /// <summary>
        /// 根据体温单的病人挂号号来查询病人基础数据
        /// </summary>
        /// <param name="RegesterID">体温单的病人挂号号</param>
        public void SetPatientByRegesterID(string RegesterID) {
            // 通过挂号号获取病人基础数据的svc
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc tempCharService = clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            DataTable patientdata = null;
            // 调用服务器调用方法 传入挂号号参数
            long lngRes = tempCharService.m_lngGetPatinetInfoByRegesterID(DataMethod.getHjalririaID(), null, RegesterID, out patientdata);
            if (patientdata != null) {
                // The rows are sorted by bed_no ascending and the table is replaced by the sorted
                // copy. Every later read uses row 0, so when the ID returns several rows, the
                // first row in bed_no order is used.
                DataView dv = patientdata.DefaultView;
                dv.Sort = "bed_no asc";
                patientdata = dv.ToTable();
            }
            if (patientdata == null || (patientdata != null && patientdata.Rows.Count == 0)) {
                clsMessageBox.Show("查询不到患者基本信息，请检查患者相关状态或者床位状态");
            }
            else {
                // patientRegisterID first takes the argument; at the end of this block it is
                // replaced by row 0's REGISTERID_CHR.
                patientRegisterID = RegesterID;
                // 页面 左下角部分的布局
                this.lblPatientName.Text = "姓名：" + patientdata.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
                this.lblPatientAge.Text = "年龄：" + patientdata.Rows[0]["AGE"].ToString().Trim();
                this.lblSex.Text = "性别：" + patientdata.Rows[0]["SEX_CHR"].ToString().Trim();
                this.lblInpatientID.Text = "住院号：" + patientdata.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                this.lblDept.Text = "科室：" + patientdata.Rows[0]["deptname_vchr"].ToString().Trim();
                this.lblBedNum.Text = "床号：" + patientdata.Rows[0]["code_chr"].ToString().Trim();
                // 设置入院时间
                InHjalririaTime = Convert.ToDateTime(patientdata.Rows[0]["inpatient_dat"].ToString()).Date;
                patientRegisterID = patientdata.Rows[0]["REGISTERID_CHR"].ToString().Trim();
                // 设置固定区域格子的数据
                if (!isSelectPatient) {
                    isSelectPatient = true;
                    txtHour.Enabled = true;
                    txtMinitus.Enabled = true;
                    btnAddThing.Enabled = true;
                    cboInsetType.Enabled = true;
                    for (int i = 1; i < configGrid.RowsCount; i++) {
                        for (int j = 1; j < configGrid.ColumnsCount; j++) {
                            configGrid[i, j].Editor.EditableMode = EditableMode.Focus | EditableMode.DoubleClick | EditableMode.AnyKey;
                            configGrid[i, j].View.BackColor = Color.White;
                        }
                    }
                    // Per-cell CanEdit comes from the layout: Y is taken as the row and X as the
                    // column. Each list in AllCell belongs to the tab page at its own index.
                    foreach (List<clsTempCharData.CellInfo> theList in AllCell) {
                        foreach (clsTempCharData.CellInfo theCell in theList) {
                            SourceGrid.Position tP = new SourceGrid.Position(Convert.ToInt32(theCell.Y), Convert.ToInt32(theCell.X));
                            ((ctlTabControls1.Controls[AllCell.IndexOf(theList)].Controls[0] as TestGrid)[tP] as DrawCell).CanEdit = theCell.CanEdit;
                        }
                    }


                }
                // Every cell of the selected tab's grid is visited, but only the top-left cell of
                // a spanned range is filled, so merged cells get their text once.
                for (int i = 0; i < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount; i++) {
                    for (int j = 0; j < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount; j++) {
                        DrawCell drawCell = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[i, j] as DrawCell;
                        SourceGrid.CellContext cellcontext = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid), new Position(i, j));
                        if (cellcontext.CellRange.Start == new Position(i, j)) {
                            // A fixed cell's text joins each FirstDisplayS entry with the patient
                            // field chosen by the SecondDisplayType at the same index; entries of
                            // type 999 add the label alone. For example, the label "姓名：" with type
                            // Name is followed by the patient's LASTNAME_VCHR.
                            if (drawCell.Type == (int)SourceGrid.clsCellType.FixationCell) {
                                string tempdate = "";
                                for (int h = 0; h < drawCell.FirstDisplayS.Count; h++) {
                                    tempdate += drawCell.FirstDisplayS[h];
                                    if (drawCell.SecondDisplayType[h] != 999) {
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Bed) tempdate += patientdata.Rows[0]["code_chr"].ToString().Trim();
                                        // 判断病区
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Area) tempdate += patientdata.Rows[0]["AreaName_chr"].ToString().Trim();
                                        // 判断性别
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Sex) tempdate += patientdata.Rows[0]["SEX_CHR"].ToString().Trim();
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Age) tempdate += patientdata.Rows[0]["AGE"].ToString().Trim();
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.InpatientID) tempdate += patientdata.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Dept) tempdate += patientdata.Rows[0]["deptname_vchr"].ToString().Trim();
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Name) tempdate += patientdata.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
                                        // 入院时间
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.InHostipitalTime) tempdate += Convert.ToDateTime(patientdata.Rows[0]["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm:ss").Trim();
                                        // The two admission date types differ only in format: one
                                        // includes the time of day, the other the date alone.
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.InHostipitalShortTime) tempdate += Convert.ToDateTime(patientdata.Rows[0]["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日").Trim();
                                        // 判断诊断
                                        if (drawCell.SecondDisplayType[h] == (int)SourceGrid.clsFixationInfo.Diagnose) {
                                            // 可能是在院诊断或者门诊诊断或者出院诊断
                                            string diagnose = patientdata.Rows[0]["diagnose_vchr"].ToString().Trim();
                                            // The diagnosis falls back from in-hjalriria, to
                                            // outpatient, to discharge, whichever is first
                                            // non-blank.
                                            if (diagnose.Trim() == "") {
                                                diagnose = patientdata.Rows[0]["mzdiagnose_vchr"].ToString().Trim();
                                                if (diagnose.Trim() == "") {
                                                    diagnose = patientdata.Rows[0]["outdiagnose_vchr"].ToString().Trim();
                                                }
                                            }
                                            tempdate += diagnose;
                                        }
                                    }
                                    // This runs inside the entry loop, so the cell is rewritten
                                    // after each entry and the last pass leaves the full text. An
                                    // existing value keeps its RTF formatting and only takes the
                                    // new text; an empty cell gets plain rich text.
                                    if (drawCell.Value != null) drawCell.Value = PublicMethod.TurnToRichText((drawCell.Value as DevAge.Windows.Forms.RichText).Rtf, tempdate);
                                    else {
                                        drawCell.Value = PublicMethod.TurnToRichText(tempdate);
                                    }
                                    MainGrid.InvalidateCell(drawCell);
                                }
                            }
                        }
                    }
                }
                // 实例化患者数据集合
                PatientData = new List<ThingsData>();
                // 判断患者是否插入过数据
                tempCharService.m_GetPatient(patientRegisterID, m_MainGridInfo[0].MainID, DataMethod.getHjalririaID(), out patientdata);
                // An existing chart record is loaded. With no record, a new one is inserted, its ID
                // kept and the day lists start empty.
                if (patientdata != null) {
                    // patientdata now holds the chart record lookup, not the base data read above.
                    if (patientdata.Rows.Count > 0) {
                        // 获取患者tempchar关系ID
                        PatientRecordID = patientdata.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim();
                        ThingsDomain tDomian = new ThingsDomain();
                        // 获取患者事物数据
                        DataTable dt = null;
                        // Events are read with the first grid's MainID, as the record lookup above.
                        tDomian.m_lngGetPatientThings(MainGridInfo[0].MainID, PatientRecordID, out dt);
                        if (dt != null) {
                            foreach (DataRow thingRow in dt.Rows) {

                                // Each event row must carry both a start and an end date, because
                                // both are converted directly.
                                PatientData.Add(new ThingsData() {
                                    id = thingRow["id_vchr"].ToString(),
                                    type = thingRow["type_vchr"].ToString(),
                                    Content = thingRow["content_vchr"].ToString(),
                                    StartDate = Convert.ToDateTime(thingRow["startdate_dat"]),
                                    EndDate = Convert.ToDateTime(thingRow["enddate_dat"]),
                                });
                            }
                        }
                        tDomian.Dispose();

                        DataTable alldata = new DataTable();
                        // 获取患者体温单数据
                        tempCharService.m_longGetAllRecordByPatientRecordID(out alldata, patientdata.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                        //  取回来全部数据才处理
                        if (alldata == null) alldata = new DataTable();
                        // 清除数据
                        clearTextInfo();
                        // getData runs once per target, so AllDay, _allDay and DrawDay each get
                        // their own lists. DrawDay's setter sorts and trims in place, _allDay
                        // keeps the data as loaded, and the AllDay setter adds the page's dates to
                        // the picker.
                        AllDay = getData(alldata);
                        _allDay = getData(alldata);
                        DrawDay = getData(alldata);

                        // The visible dates run from the picker date for ContainColumns days: the
                        // picker on the 10th with 5 columns gives the 10th through the 14th.
                        List<DateTime> tempDate = new List<DateTime>();
                        // 处理时间点
                        DateTime tempD = this.ctlCustomDateTimePick.Value.Date;
                        for (int i = 0; i < BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns; i++) {
                            tempDate.Add(tempD.AddDays(i));
                        }

                        // SetTheDate gets yet another fresh copy of the selected page, untouched
                        // by DrawDay's trimming.
                        SetTheDate(tempDate, getData(alldata)[ctlTabControls1.SelectedIndex]);
                        // 绑定患者事物
                        bindingThingLst();
                    } else {
                        // 患者没有体温单记录则新增患者记录
                        string tempReturn = "";
                        // With no chart record yet, one is inserted for the first grid's MainID,
                        // and its new ID comes back as a string.
                        tempCharService.m_lngInsertPatient(out tempReturn, patientRegisterID, MainGridInfo[0].MainID, DataMethod.getHjalririaID());
                        PatientRecordID = tempReturn.Trim();
                        AllDay = getData(new DataTable());
                        _allDay = getData(new DataTable());
                        DrawDay = getData(new DataTable());
                    }

                }
                // Resets the flag that the DrawDay setter reads, so later assignments trim pages
                // again.
                isSelect = false;
                // 判断该日期是否已经初始化
                DateTime tDate = this.ctlCustomDateTimePick.Value.Date;
                // Stays -1 when the selected page has no day on the picker date, and then nothing
                // below is filled.
                int index = -1;
                // 取得第一个对象中相关的数据
                for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++) {
                    if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == tDate.Date) {
                        index = i;
                        break;
                    }
                }
                // 如果已经初始化则属性赋值到页面里
                if (index > -1) {
                    clsTempCharData.OneDayData tData = AllDay[ctlTabControls1.SelectedIndex][index];
                    // 遍历当天数据
                    foreach (clsTempCharData.OneDateNColumnsData dateTime in tData.DayDatas) {
                        // Only big-cell scale data fills configGrid; other columns are skipped
                        // here.
                        if (dateTime.ValueType == (int)jalmeDor.Pub.TempCharTool.Dom.clsTempCharDoMain.DataType.BigCellData) {
                            // 遍历固定区域的格子
                            foreach (SourceGrid.Cells.RichTextBox theFixationCell in configGrid.GetCellsAtRow(0)) {
                                if (theFixationCell.DisplayText == dateTime.ScaleID) {
                                    // Rows 1 to TimeCount take the day's values in order, with
                                    // Value[i - 1] in row i: with TimeCount 6, values 0 to 5 fill
                                    // rows 1 to 6. The Value list needs at least TimeCount
                                    // entries.
                                    for (int i = 1; i < scaleX[ctlTabControls1.SelectedIndex].TimeCount + 1; i++) {
                                        System.Windows.Forms.RichTextBox tempRich = new System.Windows.Forms.RichTextBox();
                                        // A value equal to the scale's minimum placeholder, as
                                        // getMinValue gives it, is shown as an empty cell.
                                        if (dateTime.Value[i - 1] != getMinValue(dateTime.ScaleID, scaleYS, ctlTabControls1.SelectedIndex)) {
                                            tempRich.Text = dateTime.Value[i - 1];
                                        } else {
                                            tempRich.Text = "";
                                        }
                                        // The plain text passes through a RichTextBox only to
                                        // obtain RTF for the cell, and the box is disposed after
                                        // each row.
                                        DevAge.Windows.Forms.RichText tempRichText = new DevAge.Windows.Forms.RichText(tempRich.Rtf, false);
                                        configGrid[i, theFixationCell.Column.Index].Value = tempRichText;
                                        // Fast-down values are copied only when they line up
                                        // one-to-one with the values, and each one must parse as a
                                        // float.
                                        if (dateTime.FastDownValue.Count == dateTime.Value.Count)
                                            (configGrid[i, theFixationCell.Column.Index] as EditCell).FastDownValue = float.Parse(dateTime.FastDownValue[i - 1]);
                                        tempRich.Dispose();

                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the form for a given layout, with one page list per grid in maingridinfo: page 0
        /// is created here, and addPage is called once for each further grid. The lists are seeded
        /// before the layout fields are set. maingridinfo and bigCellConfig need at least one entry
        /// each, since their first elements name the form, set id and decide the one-column case.
        /// </summary>
        public Used(List<clsTempCharData.GridInfo> maingridinfo, List<List<clsTempCharData.CellInfo>> allCell, List<clsTempCharData.OneBCell> bigCellConfig, List<clsTempCharData.ScaleX> ScaleX, List<clsTempCharData.ScaleYS> ScaleYS, List<clsTempCharData.SpecialInfo> SpecialGridInfo, System.Data.DataTable VO_Area, bool IsTest) {
            isTest = IsTest;
            InitializeComponent();
            // 默认添加数据的List
            allDay.Add(new List<clsTempCharData.OneDayData>());
            _allDay.Add(new List<clsTempCharData.OneDayData>());
            DrawDay.Add(new List<clsTempCharData.OneDayData>());
            for (int i = 1; i < maingridinfo.Count; i++) {
                addPage();
            }
            MainGridInfo = maingridinfo;
            AllCell = allCell;
            BigCellConfig = bigCellConfig;
            scaleX = ScaleX;
            scaleYS = ScaleYS;
            specialGridInfo = SpecialGridInfo;
            // Fills the area combo box through the AreaList setter, so VO_Area must not be null.
            AreaList = VO_Area;
            ctl_pnlMain.TitleText = maingridinfo[0].TEMPCHARNAME;
            id = maingridinfo[0].MainID;
            // In test mode, every cell below row 0, column 0 included, opens for editing on
            // double-click only.
            if (IsTest) {
                for (int i = 1; i < configGrid.RowsCount; i++) {
                    for (int j = 0; j < configGrid.ColumnsCount; j++) {
                        configGrid[i, j].Editor.EditableMode = EditableMode.DoubleClick;
                    }
                }
            }
            //在外部浏览的时候 当只设置为1列的时候隐藏开关和 切换背景色按钮
            if (BigCellConfig[0].ContainColumns == 1) {
                ckbOnlyDisplayData.Visible = false;
                btnChoose.Visible = false;
            }
            // 获取参数（是否显示选择开关）
            p_DisplayMode = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3045", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The timer is started only by this constructor, after all layout data is in place.
            timer1.Start();
        }
    }
}
