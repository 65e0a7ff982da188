/*
 * Lets the user enter, collect and compare per-day chart values on one or more grid pages, and
 * handles page creation, layout, scrolling and patient selection for the form. Each page's data
 * lives in parallel lists indexed by tab position, such as allDay, _allDay, DrawDay, scaleX,
 * m_scaleYS and m_BigCellConfig, so every method reads the slot at ctlTabControls1.SelectedIndex.
 * btnSaveData_Click builds one day's record from the selected date, the page grid and configGrid,
 * inserts or replaces it, recomputes every series' Min and Max, then publishes a date-clipped list
 * into DrawDay. CheckInfoSame runs that collection with a null sender, compares allDay with
 * _allDay and sets IsResult, which decides whether Used_FormClosing disposes the timer and form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Pub.TempCharTool.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        /// <summary>
        /// Adds one grid page: a 50 by 50 TestGrid with 10 pixel cells, row selection and no
        /// sorting or header rows, inside an auto-scrolling MyPanel that becomes a new tab. It also
        /// appends an empty day list to allDay, _allDay and DrawDay, so the new tab index has a
        /// slot in each. Tabs must only be added through here, or those lists fall out of step with
        /// the tab order.
        /// </summary>
        private void addPage()
        {
            TestGrid virtualGrid = new TestGrid();
            virtualGrid.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            virtualGrid.BackColor = System.Drawing.Color.White;
            virtualGrid.ColumnsCount = 50;
            virtualGrid.DefaultHeight = 10;
            virtualGrid.DefaultWidth = 10;
            virtualGrid.EnableSort = false;
            virtualGrid.HeadColumns = 0;
            virtualGrid.HeadRow = 0;
            virtualGrid.Location = new Point(3, 3);
            virtualGrid.Name = "BaseTestGrid";
            virtualGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            virtualGrid.PageFooterFont = null;
            virtualGrid.PageFooterText = "";
            virtualGrid.PageHeaderFont = null;
            virtualGrid.PageHeaderText = "";
            virtualGrid.PageTitleFont = null;
            virtualGrid.PageTitleText = "";
            virtualGrid.RepeatFixedRows = false;
            virtualGrid.RowsCount = 50;
            virtualGrid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            virtualGrid.Size = new Size(2503, 1003);
            virtualGrid.TabIndex = 1;
            virtualGrid.TabStop = true;
            virtualGrid.ToolTipText = "";
            virtualGrid.Click += new EventHandler(MainGrid_Click);

            // The panel gets the same wheel and scroll handlers as the first tab, so scrolling any
            // page resets timecount.
            MyPanel NewCtl_pnlGrid = new MyPanel();
            NewCtl_pnlGrid.AutoScroll = true;
            NewCtl_pnlGrid.MouseWheel += new MouseEventHandler(ctl_pnlGrid_MouseWheel);
            NewCtl_pnlGrid.Scroll += new ScrollEventHandler(ctl_pnlGrid_Scroll);
            // The title number is the current tab count plus one, so adding a page when two exist
            // gives the text 第3页.
            NewCtl_pnlGrid.Text = "第" + (ctlTabControls1.Controls.Count + 1).ToString().Trim() + "页";
            NewCtl_pnlGrid.Controls.Add(virtualGrid);
            this.ctlTabControls1.Controls.Add(NewCtl_pnlGrid);
            // Both sizes are changed by one pixel after the controls are parented, which raises a
            // size change on the grid and on the panel in their final containers.
            virtualGrid.Width = virtualGrid.Width + 1;
            NewCtl_pnlGrid.Height = NewCtl_pnlGrid.Height + 1;
            // The three lists grow together, so index N in each belongs to tab N.
            allDay.Add(new List<clsTempCharData.OneDayData>());
            _allDay.Add(new List<clsTempCharData.OneDayData>());
            DrawDay.Add(new List<clsTempCharData.OneDayData>());
        }
        /// <summary>
        /// Toggles the drawer between its WidthEffect width and the last full width kept in
        /// PanelWidth. For example, at width 300 with WidthEffect 20, a click saves 300 and narrows
        /// the drawer to 20, and the next click restores 300.
        /// </summary>
        private void ctl_pnlForPatientRecord_EffectClick(object sender, MouseEventArgs e)
        {
            if (ctl_pnlForPatientRecord.Width != ctl_pnlForPatientRecord.WidthEffect)
            {
                PanelWidth = ctl_pnlForPatientRecord.Width;
                ctl_pnlForPatientRecord.Width = ctl_pnlForPatientRecord.WidthEffect;
            }
            else
            {
                ctl_pnlForPatientRecord.Width = PanelWidth;
            }

        }
        private void Used_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the drawer's open and close button 40 pixels above the form's vertical middle,
            // using integer division. A form 800 high puts it at y = 360, and its X stays
            // unchanged.
            ctl_pnlForPatientRecord.OpenCloseButtonPoint = new Point(ctl_pnlForPatientRecord.OpenCloseButtonPoint.X, Convert.ToInt32((this.Height / 2 - 40)));
        }
        /// <summary>
        /// 抽屉的宽度改变时，改变主界面和护理记录TABLE的宽度
        /// </summary>
        private void ctlPanelForPatientRecord1_SizeChanged(object sender, EventArgs e)
        {
            // The main panel takes the form width minus the drawer and a 34 pixel margin, and the
            // selected page's grid is 3 pixels narrower. With a form 1200 wide and a drawer 300
            // wide, the panel is 866 and the grid 863. The grid is found as the first child of the
            // selected tab, which addPage guarantees for pages it creates.
            this.ctl_pnlMain.Width = this.Width - ctl_pnlForPatientRecord.Width - 34;
            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Width = ctl_pnlMain.Width - 3;
        }
        /// <summary>
        /// Counts ticks since the last scroll or wheel event and stops at 3. With the 100 ms
        /// interval set in Used_Load, that is about 300 ms of quiet.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (timecount < 3)
            {
                timecount++;
            }
        }

        private void Used_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsResult is set by CheckInfoSame and is false only after the user chose Cancel, in
            // which case no disposal happens here.
            if (!IsResult) return;
            timer.Dispose();
            this.Dispose();
        }
        private void ctl_pnlGrid_Scroll(object sender, ScrollEventArgs e)
        {
            // Any panel scroll restarts the quiet-time count that timer_Tick advances.
            timecount = 0;
        }

        private void ctl_pnlGrid_MouseWheel(object sender, MouseEventArgs e)
        {
            timecount = 0;
        }
        private void Used_Load(object sender, EventArgs e)
        {
            // The setting is read for the current global ID; only the exact value "1" shows the
            // position label and combo box.
            string Temp3293Value = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3037", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (Temp3293Value == "1")
            {
                label_Position.Visible = true;
                cmbInsetPosition.Visible = true;
                label4.Visible = true;
            }
            this.ctlCustomDateTimePick.Value = PublicMethod.TimeFormDB;
            // Only the first tab is wired here; tabs made by addPage get their handlers when they
            // are created.
            ctlTabControls1.TabPages[0].MouseWheel += new MouseEventHandler(ctl_pnlGrid_MouseWheel);
            this.toolStripSplitButtonForegroundColor.Image = CreateForegroundImgPicture();
            this.toolStripSplitButtonForegroundColor.DropDownOpening += new EventHandler(toolStripSplitButtonForegroundColorPicker_Show);
            // Lists every installed font family by name; the size list comes from FontSizeName.
            foreach (FontFamily fontFamily in FontFamily.Families)
                cboSelectFont.Items.Add(fontFamily.Name);
            this.cboSelectFontSize.DropDownStyle = ComboBoxStyle.DropDown;
            this.cboSelectFont.DropDownStyle = ComboBoxStyle.DropDown;
            this.cboSelectFontSize.DataSource = this.FontSizeName;
            // The timer is created and started here, and timer_Tick is attached after Start, so
            // counting begins on the first tick that follows.
            this.timer = new Timer();
            this.FormClosing += new FormClosingEventHandler(Used_FormClosing);
            this.timer.Interval = 100;
            this.timer.Start();
            ctlTabControls1.TabPages[0].Scroll += new ScrollEventHandler(ctl_pnlGrid_Scroll);
            this.timer.Tick += new EventHandler(timer_Tick);
            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            // In test mode the insert-type combo box is left unbound and no service call is made.
            if (!isTest)
            {
                Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                DataTable dt = new DataTable();
                // The out parameter replaces the empty table, and its "name" and "showtype"
                // columns feed the combo box's display and value.
                svc.m_lngGetPatientStatus_New("三测", DataMethod.getHjalririaID(), out dt);
                cboInsetType.DataSource = dt;
                cboInsetType.DisplayMember = "name";
                cboInsetType.ValueMember = "showtype";
            }
            // BeginInvoke queues this work to run after the Load handler returns. It then pumps
            // messages with DoEvents for about one second and redraws the first tab's grid.
            this.BeginInvoke(new AsynUpdateUI(() =>
            {
                DateTime dt1 = System.DateTime.Now;
                do
                {
                    Application.DoEvents();
                } while (dt1.AddMilliseconds(1000) > System.DateTime.Now);
                (this.ctlTabControls1.Controls[0].Controls[0] as TestGrid).Invalidate();
            }));
        }

        private void ctl_pnlForPatientRecord_MousePositionChange(object sender, EventArgs e)
        {
             // When the drawer reports a mouse position change, the date picker drop-down is
             // closed and its calendar panel is disposed.
             ctlCustomDateTimePick.Open = false;
             ctlCustomDateTimePick.CalendarPanel.Dispose();
        }
        private void ctlUpDownButtun1_UpButtonMouseClick(object sender, EventArgs e)
        {
            // Moves the picked date one day forward and drops any time part, so 23:00 on one day
            // becomes 00:00 on the next.
            this.ctlCustomDateTimePick.Value = this.ctlCustomDateTimePick.Value.Date.AddDays(1);
        }
        /// <summary>
        /// 护理记录日期向前移一天
        /// </summary>
        private void ctlUpDownButtun1_DownButtunMouseClick(object sender, EventArgs e)
        {
            this.ctlCustomDateTimePick.Value = this.ctlCustomDateTimePick.Value.Date.AddDays(-1);
        }

        private void btnSaveData_Click(object sender, EventArgs e)
        {
            // Only the date part is compared, so records stored at any time of the same day count
            // as that day.
            DateTime date = ctlCustomDateTimePick.Value.Date;
            bool IsAdd = true;
            int IsAddIndex = -1;
            // Finds the selected page's first record whose parsed Date matches. IsAddIndex keeps
            // its position for the replace branch, and it stays -1 only when IsAdd stays true.
            for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
            {
                if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == date.Date)
                {
                    IsAdd = false;
                    IsAddIndex = i;
                    break;
                }
            }
            if (IsAdd)
            {
                clsTempCharData.OneDayData NewDayData = new clsTempCharData.OneDayData();
                // The stored Date is the picked date at midnight as text, so its time part always
                // reads 00:00:00.
                NewDayData.Date = ctlCustomDateTimePick.Value.Date.ToString("yyyy-MM-dd HH:mm:ss").Trim();

                // Keeps only time cells of type 1 from this page's scaleX.
                List<clsTempCharData.TimeCell> tempTimeCell = new List<clsTempCharData.TimeCell>();
                foreach (var item in scaleX[ctlTabControls1.SelectedIndex].timeCell)
                {
                    if (item.TimeCellType == 1) tempTimeCell.Add(item);
                }
                // With no type 1 cell, the days data is read from the whole grid. The status data
                // is read from row 0 to the last row and from column 0 to StartCell.Column plus
                // the big cell's ColumnsSpan.
                if (tempTimeCell.Count < 1)
                {
                    clsTempCharData.OneDateNColumnsData doFor = PatientStatus(new SourceGrid.Range(0, 0, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount - 1, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));//状态
                    clsTempCharData.OneDateNColumnsData addHospi = GetDaysData(new SourceGrid.Range(0, 0, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount - 1, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount - 1));//入院
                    // Both branches add the days entry before the status entry, so every new
                    // record starts with them in that order.
                    NewDayData.DayDatas.Add(addHospi);
                    NewDayData.DayDatas.Add(doFor);
                }
                else
                {
                    // After PublicMethod.BingToFront is applied to the list, its first element's
                    // row and column pick the DrawCell whose range feeds GetDaysData.
                    PublicMethod.BingToFront(tempTimeCell);

                    clsTempCharData.TimeCell newtemp = tempTimeCell[0];

                    clsTempCharData.OneDateNColumnsData doFor = PatientStatus(new SourceGrid.Range(0, 0, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount - 1, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));//状态
                    clsTempCharData.OneDateNColumnsData addHospi = GetDaysData((((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[newtemp.row, newtemp.column] as DrawCell) as SourceGrid.Cells.Cell).Range);//入院
                    NewDayData.DayDatas.Add(addHospi);
                    NewDayData.DayDatas.Add(doFor);
                }
                // Each configGrid column from 1 onward is matched by its row 0 header against this
                // page's scale names. If several scales share a trimmed name, one series is built
                // for each match.
                for (int k = 1; k < configGrid.ColumnsCount; k++)
                {
                    string FirstValue = this.configGrid[0, k].DisplayText.Trim();
                    foreach (var item in m_scaleYS[ctlTabControls1.SelectedIndex].ScaleYs)
                    {
                        if (item.ScaleName.Trim() == FirstValue)
                        {
                            bool valueIsExist = false;
                            clsTempCharData.OneDateNColumnsData temp = new clsTempCharData.OneDateNColumnsData();
                            // Every data row adds a FastDownValue and a value. A blank cell takes
                            // getMinValue for the scale, and a filled cell keeps its text and sets
                            // ScaleID. With rows "37.2", blank and "36.8", Value becomes 37.2, the
                            // minimum, 36.8.
                            for (int l = 1; l < configGrid.RowsCount; l++)
                            {
                                temp.FastDownValue.Add((configGrid[l, k] as EditCell).FastDownValue.ToString());
                                string DisplayText = this.configGrid[l, k].DisplayText.Trim();
                                if (DisplayText == "" || DisplayText == null || DisplayText == string.Empty)
                                {
                                    temp.Value.Add(getMinValue(FirstValue, scaleYS, ctlTabControls1.SelectedIndex));
                                }
                                else
                                {
                                    valueIsExist = true;
                                    temp.ScaleID = FirstValue;
                                    temp.Value.Add(DisplayText);
                                }
                            }
                            // A column whose cells are all blank adds no series, so a day never
                            // carries an all-default series.
                            if (valueIsExist) NewDayData.DayDatas.Add(temp);
                        }
                    }
                }
                AllDay[ctlTabControls1.SelectedIndex].Add(NewDayData);
            }
            else
            {
                //此句解决由于修改体温字段 而导致需要修改相应值的问题
                clsTempCharData.OneDayData NewDayData = new clsTempCharData.OneDayData();
                // The replacement is rebuilt from scratch in the same way, so the old record's
                // series are discarded, not merged.
                NewDayData.Date = ctlCustomDateTimePick.Value.Date.ToString("yyyy-MM-dd HH:mm:ss").Trim();

                List<clsTempCharData.TimeCell> tempTimeCell = new List<clsTempCharData.TimeCell>();
                foreach (var item in scaleX[ctlTabControls1.SelectedIndex].timeCell)
                {
                    if (item.TimeCellType == 1) tempTimeCell.Add(item);
                }
                if (tempTimeCell.Count < 1)
                {
                    clsTempCharData.OneDateNColumnsData doFor = PatientStatus(new SourceGrid.Range(0, 0, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount - 1, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));//状态
                    clsTempCharData.OneDateNColumnsData addHospi = GetDaysData(new SourceGrid.Range(0, 0, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount - 1, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount - 1));//入院
                    NewDayData.DayDatas.Add(addHospi);
                    NewDayData.DayDatas.Add(doFor);
                }
                else
                {
                    PublicMethod.BingToFront(tempTimeCell);
                    clsTempCharData.TimeCell newtemp = tempTimeCell[0];
                    clsTempCharData.OneDateNColumnsData doFor = PatientStatus(new SourceGrid.Range(0, 0, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount - 1, (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).StartCell.Column + m_BigCellConfig[ctlTabControls1.SelectedIndex].ColumnsSpan));//状态
                    clsTempCharData.OneDateNColumnsData addHospi = GetDaysData((((ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[newtemp.row, newtemp.column] as DrawCell) as SourceGrid.Cells.Cell).Range);//入院
                    NewDayData.DayDatas.Add(addHospi);
                    NewDayData.DayDatas.Add(doFor);
                }
                #region 五计
                // Same column-to-scale matching as in the add branch: blanks take the scale
                // minimum, and the series is kept only if some cell had text.
                for (int k = 1; k < configGrid.ColumnsCount; k++)
                {
                    string FirstValue = this.configGrid[0, k].DisplayText.Trim();
                    foreach (var item in m_scaleYS[ctlTabControls1.SelectedIndex].ScaleYs)
                    {
                        if (item.ScaleName.Trim() == FirstValue)
                        {
                            clsTempCharData.OneDateNColumnsData temp = new clsTempCharData.OneDateNColumnsData();
                            bool isAdd = false;
                            for (int l = 1; l < configGrid.RowsCount; l++)
                            {
                                temp.FastDownValue.Add((configGrid[l, k] as EditCell).FastDownValue.ToString());
                                string DisplayText = this.configGrid[l, k].DisplayText.Trim();
                                if (DisplayText == "" || DisplayText == null || DisplayText == string.Empty)
                                {
                                    temp.Value.Add(getMinValue(FirstValue, scaleYS, ctlTabControls1.SelectedIndex));
                                }
                                else
                                {
                                    temp.ScaleID = FirstValue;
                                    isAdd = true;
                                    temp.Value.Add(DisplayText);
                                }
                            }
                            if (isAdd)
                                NewDayData.DayDatas.Add(temp);
                        }
                    }
                }
                #endregion

                // Overwrites the record found by the date search, keeping its position in the
                // list.
                AllDay[ctlTabControls1.SelectedIndex][IsAddIndex] = NewDayData;
            }
            // Recomputes the range of every series on every page, not only the selected one. Each
            // page index comes from IndexOf on the outer list.
            foreach (var item in AllDay)//循环序号
            {
                foreach (var dayData in item)//循环日期记录
                {
                    foreach (var dataType in dayData.DayDatas)//循环每日记录的类型
                    {
                        foreach (var scaleY in m_scaleYS[AllDay.IndexOf(item)].ScaleYs)//循环对应纵坐标集合中每个纵坐标属性的集合
                        {
                            // Series without a ScaleID are skipped and keep their existing Min and
                            // Max.
                            if (dataType.ScaleID!=null )
                            {
                                if (scaleY.ScaleName.Trim() == dataType.ScaleID.Trim())//纵坐标值与每天中记录类型的类型值ID是否相等
                                {
                                    // Min is ScaleStart and Max is Min plus ScaleValue times the
                                    // big cell's ContainRows, with unparsable text read as 0.
                                    // Start 35, step 0.2 and 40 rows give Min 35 and Max 43.
                                    float a = 0, b = 0;
                                    int v = m_BigCellConfig[AllDay.IndexOf(item)].ContainRows;//总格数
                                    float value = 0;
                                    bool c = float.TryParse(scaleY.ScaleStart, out a);
                                    if (!c) a = 0;
                                    c = float.TryParse(scaleY.ScaleValue, out value);
                                    if (!c) value = 0;
                                    b = a + value * v;
                                    dataType.Min = a;
                                    dataType.Max =b;
                                }
                            }
                        }
                    }
                }
            }

            //将数据中的所有日期限制在显示的日期之内 
            List<clsTempCharData.OneDayData> intervalDay = DeepClone<List<clsTempCharData.OneDayData>>(allDay[ctlTabControls1.SelectedIndex]);
            // Keeps only days from the picked date through ContainColumns minus 1 days later; with
            // ContainColumns 7 that is the picked day and the six after it. This works on the list
            // returned by DeepClone, not on allDay itself.
            for (int i = 0; i < intervalDay.Count; i++)
            {
                if (Convert.ToDateTime(intervalDay[i].Date) < ctlCustomDateTimePick.Value.Date
                    || Convert.ToDateTime(intervalDay[i].Date) > ctlCustomDateTimePick.Value.Date.AddDays(m_BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns - 1))
                {
                    intervalDay.RemoveAt(i);//超出限制的日期数据删除
                    i = -1;//由于对list进行了删除操作所以需要循环重新检查没有问题的数据
                }
            }
             // The whole DrawDay list is assigned again with the selected page's slot replaced,
             // rather than changing the existing list in place.
             List<List<clsTempCharData.OneDayData>> temppp = DeepClone<List<List<clsTempCharData.OneDayData>>>(DrawDay);
            temppp[ctlTabControls1.SelectedIndex] = intervalDay;
            DrawDay = temppp;
            // A null sender, as CheckInfoSame passes, collects the data without calling
            // m_thRefresh.
            if (sender != null) this.m_thRefresh();

        }
        private void ctlCboSelectArea_SelectIndexChange(object sender, EventArgs e)
        {
            // The patient lists are cleared before the index check, so selecting nothing leaves
            // both lists empty.
            this.m_intAreaPresel = this.ctlCboSelectArea.SelectedIndex;
            ctlCboPatient.Items.Clear();
            CboPatient = new List<ctlComboBox.Item>();
            if (ctlCboSelectArea.SelectedIndex < 0) return;
            System.Data.DataRow dr = CboSelectArea[ctlCboSelectArea.SelectedIndex].Tag as System.Data.DataRow;
            string NURSEID = dr["DEPTID_CHR"].ToString().Trim();
            DataTable Patientdt = null;
            Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            // Patients are fetched for the DEPTID_CHR of the DataRow stored in the chosen area
            // item's Tag.
            long l_lng = svc.m_lngGetSpecialMinPatinetInfoByDeptID(DataMethod.getHjalririaID(), null, NURSEID, out Patientdt);
            if (Patientdt != null)
            {
                DataView dv = Patientdt.DefaultView;
                // Sorting by bed_no before DealPatient decides which duplicate row survives, the
                // one that comes first in bed order.
                dv.Sort = "bed_no asc";
                Patientdt = DealPatient(dv.ToTable());
                Graphics meam = this.CreateGraphics();
                string maxLengthPatientName = "王小明-----99床";
                Font f = new Font("宋体", 9, FontStyle.Regular);
                // The width of a fixed sample label in 宋体 9 point is the target width for every
                // patient entry.
                Size maxSize = System.Windows.Forms.TextRenderer.MeasureText(meam, maxLengthPatientName, f, new Size(0, 0), TextFormatFlags.NoPadding);
                foreach (System.Data.DataRow item in Patientdt.Rows)
                {
                    ctlComboBox.Item Citem = new ctlComboBox.Item();
                    Citem.Value = item["LASTNAME_VCHR"].ToString().Trim();
                    Citem.Tag = item;
                    // CboPatient gets one item per row in the same order as ctlCboPatient's text
                    // items, so their indexes line up.
                    CboPatient.Add(Citem);
                    int r = 999;
                    string getText = "";
                    // Tries zero to nine dashes between name and bed number and keeps the text
                    // whose measured width is closest to the target. Because of <=, a tie goes to
                    // the longer text. r starts at 999, so the first try is taken unless it misses
                    // by more than 999 pixels.
                    for (int i = 0; i < 10; i++)
                    {
                        string increase = "";
                        for (int j = 0; j < i; j++)
                        {
                            increase += "-";
                        }
                        string PatientName = item["LASTNAME_VCHR"].ToString().Trim();
                        string BedNo = item["code_chr"].ToString().Trim() + "床";
                        string addDash = PatientName + increase + BedNo;
                        System.Drawing.Size tempSize = System.Windows.Forms.TextRenderer.MeasureText(meam, addDash, f, new Size(0, 0), TextFormatFlags.NoPadding);
                        int cz = Math.Abs(tempSize.Width - maxSize.Width);
                        if (cz <= r)
                        {
                            r = cz;
                            getText = addDash;
                        }
                    }
                    // PSTATUS_INT 0, 2 and 4 append a bracketed marker; 3 and any other value
                    // append nothing.
                    if (Convert.ToInt32(item["PSTATUS_INT"].ToString()) != 3)
                    {
                        if (Convert.ToInt32(item["PSTATUS_INT"].ToString()) == 0) getText += "[下]";
                        if (Convert.ToInt32(item["PSTATUS_INT"].ToString()) == 2) getText += "[预]";
                        if (Convert.ToInt32(item["PSTATUS_INT"].ToString()) == 4) getText += "[假]";
                    }
                    ctlCboPatient.Items.Add(getText);
                }
            }
        }
        /// <summary>
        /// Returns a copy of the table with one row per trimmed PATIENTID_CHR, keeping the earliest
        /// row and removing later ones. Rows A, B, A give A, B. Each removal restarts the scan from
        /// the top, and the input table is left as it was.
        /// </summary>
        private DataTable DealPatient(DataTable AllPatient)
        {
            DataTable dt = AllPatient.Copy();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int k = i + 1; k < dt.Rows.Count; k++)
                {
                    if (dt.Rows[i]["PATIENTID_CHR"].ToString().Trim() == dt.Rows[k]["PATIENTID_CHR"].ToString().Trim())
                    {
                        dt.Rows.Remove(dt.Rows[k]);
                        i = -1;//由于对list进行了删除操作所以需要循环重新检查没有问题的数据
                        break;
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Sets IsResult for Used_FormClosing. It stays true when no patient is selected, the data
        /// is unchanged, or the user answers Yes or No, and becomes false only on Cancel.
        /// </summary>
        private void CheckInfoSame()
        {
            IsResult = true;
            
            if (isSelectPatient)
            {
                // Collects the on-screen values into the day lists first, so the comparison below
                // sees the latest edits.
                this.btnSaveData_Click(null,null);
                // IsSame compares allDay with _allDay. A difference asks the user whether to save,
                // and Yes runs btnUpdateData_Click.
                if (!IsSame(allDay,_allDay))
                {
                    DialogResult dr = MessageBox.Show("是否需要保存？","提示！",MessageBoxButtons.YesNoCancel);
                    if (dr == DialogResult.Yes)
                    {
                        btnUpdateData_Click(null, null);
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        IsResult = false;
                    }
                }
            }
        }
    }

}
