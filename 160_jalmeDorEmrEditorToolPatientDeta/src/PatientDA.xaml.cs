/*
 * Builds a patient detail panel with a seven-day time strip, a paged line chart, a data grid, a
 * histogram and a legend. All of these are driven by the dates picked in an embedded calendar. The
 * constructor draws the time strip and loads the lab and patient records for the owning window's
 * register ID. The run button turns the selected dates into grid rows, chart points and histogram
 * entries. Paging shows seven dates at a time through the PageOfLine and SelectPageOfLine setters.
 * The save button hands the grid's table to an Excel exporter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using static jalmeDor.Emr.EditorTool.PatientDetailView.ValueObject;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// PatientDA.xaml 的交互逻辑
    /// </summary>
    public partial class PatientDA : UserControl
    {
        /// <summary>
        /// Hour labels for the six columns drawn inside each day cell of the time strip, running
        /// from 2 to 22 in steps of 4.
        /// </summary>
        public List<int> TimeList = new List<int> { 2, 6, 10, 14, 18, 22 }.ToList();
        private DataTable PatientData;
        /// <summary>
        /// Dates that bindingCalendar uses as keys for the calendar dictionary.
        /// </summary>
        List<DateTime> time = new List<DateTime>();
        /// <summary>
        /// Total number of seven-date chart pages; it is written only through PageOfLine, which
        /// also sets the paging buttons.
        /// </summary>
        int pageOfLine = 1;
        /// <summary>
        /// Zero-based index of the chart page shown, kept below pageOfLine by the button states
        /// that SelectPageOfLine sets.
        /// </summary>
        int selectPageOfLine = 0;

        jalmeDor.Mid.LisValueObject.clsLisCheckResultMainVO[] p_objCheckContentArr;
        public PatientDA(MainWindow mainWindow)
        {
            // InitializeComponent must run first so the named elements used below, such as mygrid,
            // lineDisplay and the lstTime borders, exist.
            InitializeComponent();
            mygrid.SelectMode = My_Grid.SelectModes.Cell;
             lineDisplay.DrawMode = false;
            setTimeLst();
            Calendar.calendar1.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(calendar1_SelectedDatesChanged);
            // source must be assigned before the proxy calls below, because they read its register
            // ID.
            source = mainWindow;
             bindingCalendar();
             var proxy = new cls_MainDomain();
             proxy.m_lngGetLabMainInfoByRegisterID(source._registerID, out p_objCheckContentArr);
             // Fills PatientData, whose first row supplies the name and number columns that
             // btnRun_Click writes into every grid row.
             proxy.m_lngGetPatientInfoByRegisterid(null, source._registerID, out PatientData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public MainWindow source;
        /// <summary>
        /// 设置时间显示列
        /// </summary>
        private void setTimeLst()
        {
            // Gathers the seven day borders so they can be rebuilt in one loop.
            List<Border> lstTime = new List<Border>();
            lstTime.Add(lstTime0); lstTime.Add(lstTime1); lstTime.Add(lstTime2);
            lstTime.Add(lstTime3); lstTime.Add(lstTime4); lstTime.Add(lstTime5);
            lstTime.Add(lstTime6); 
            foreach (Border x in lstTime)
            {
                // Drops any previous content, so calling this again rebuilds the strip instead of
                // stacking grids.
                x.Child = null;
                Grid nowDay = new Grid();
                x.Child = nowDay;
                nowDay.RowDefinitions.Add(new RowDefinition());
                nowDay.ColumnDefinitions.Add(new ColumnDefinition());
                nowDay.ColumnDefinitions.Add(new ColumnDefinition());
                nowDay.ColumnDefinitions.Add(new ColumnDefinition());
                nowDay.ColumnDefinitions.Add(new ColumnDefinition());
                nowDay.ColumnDefinitions.Add(new ColumnDefinition());
                nowDay.ColumnDefinitions.Add(new ColumnDefinition());

                // Draws six hour cells per day; each cell gets a right divider except the last (i
                // == 5), so the day border itself closes the row.
                for (int i = 0; i < 6; i++)
                {
                    Border line1 = new Border();
                    line1.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(198, 198, 198));
                    if(i==5)
                    line1.BorderThickness = new Thickness(0, 0, 0, 0);
                    else
                        line1.BorderThickness = new Thickness(0, 0, 1, 0);
                    Grid.SetColumn(line1, i);
                    Grid.SetRow(line1, 0);
                    nowDay.Children.Add(line1);
                    Label text = new Label();
                    text.Content = TimeList[i];
                    text.Margin = new Thickness(0);
                    text.Padding = new Thickness(0);
                    text.FontWeight = FontWeights.Normal;
                    text.HorizontalAlignment = HorizontalAlignment.Center;
                    text.VerticalAlignment = VerticalAlignment.Center;
                    line1.Child = text;
                }
            }

        }
        /// <summary>
        /// Sequential layout keeps X then Y in the order the native POINT structure expects for the
        /// call below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }
        }
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetCursorPos(out POINT pt);
        /// <summary>
        /// Lists each selected date in lstDate. Setting PageOfLine to 1 disables both paging
        /// buttons until Run is pressed again.
        /// </summary>
        void calendar1_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            lstDate.Items.Clear();
            List<DateTime> now = new List<DateTime>(Calendar.SelectDate);
            foreach (var x in now)
                lstDate.Items.Add(x.ToShortDateString());
            PageOfLine = 1;
            grid1.Focus();
            POINT pos;
            bool test = GetCursorPos(out pos);
        }
        private void bindingCalendar()
        {
            // Clears the calendar dictionary, then adds one entry per item of time, taking the
            // value at the same index of temp.
            List<string> temp = new List<string>();
      
            Calendar.dictionary.Clear();
            for(int  i= 0; i<time.Count; i++)
            Calendar.dictionary.Add(time[i], temp[i]);
        }
        #region 界面动作
        /// <summary>
        /// Turns the save label white while the pointer is over the button; MouseLeave turns it
        /// back to black.
        /// </summary>
        private void btn_SaveResult_MouseEnter(object sender, MouseEventArgs e)
        {
            lbl_SaveResult.Foreground = Brushes.White;
        }

        private void btn_SaveResult_MouseLeave(object sender, MouseEventArgs e)
        {
            lbl_SaveResult.Foreground = Brushes.Black;
        }
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            // Every later step indexes SelectDate[0], so at least one date is required.
            if (Calendar.SelectDate.Count < 1)
            {
                MessageBox.Show("请先选择日期！", "提示");
                return;
            }
            //起止时间改变会导致之前数据丢失
            DateTime now = source.DateTimePicker.SelectedDate.Value;
            // The picker is pointed at the first selected date while the view is rebuilt; the
            // saved value now is put back at the end of this method.
            source.DateTimePicker.SelectedDate= Calendar.SelectDate[0];
            selectPageOfLine = 0;
            if (Calendar.SelectDate.Count > 7)
            {
                 // Page count is the number of dates divided by 7, rounded up. For example, 15
                 // dates give 15 / 7 = 2 with remainder 1, so 3 pages.
                 int page = 0;
                page = Convert.ToInt32((Calendar.SelectDate.Count / 7).ToString().Split('.')[0]);
                if (Calendar.SelectDate.Count % 7 != 0)
                    page++;
                PageOfLine = page;
              
            }
            else
            {
                PageOfLine=1;
            }
            // Each selected date becomes one grid row. The sequence column is the row count right
            // after adding the row, so it runs from 1 upward.
            DataTable gridData = new DataTable();
            gridData.Columns.Add("序号");
            gridData.Columns.Add("日期");
            gridData.Columns.Add("住院号");
            gridData.Columns.Add("姓名");
            foreach (var x in Calendar.SelectDate)
            {
                DataRow dr = gridData.NewRow();
                gridData.Rows.Add(dr);
                gridData.Rows[gridData.Rows.Count - 1]["日期"] = x.ToShortDateString();
                gridData.Rows[gridData.Rows.Count - 1]["序号"] = gridData.Rows.Count;
                // Every row repeats columns 0 and 1 of the first PatientData row, so PatientData
                // must hold at least one row.
                gridData.Rows[gridData.Rows.Count - 1]["姓名"] = PatientData.Rows[0][0].ToString();
                gridData.Rows[gridData.Rows.Count - 1]["住院号"] = PatientData.Rows[0][1].ToString();
            }
            if (ckbWhiteCell.IsChecked.Value == true)
            {
            }
            if (ckbBldAndWhite.IsChecked.Value == true)
            {
             } 
            if (ckbBloodCell.IsChecked.Value == true)
            {
            }
            mygrid.GridData = gridData;
            DataInfo tempInfo = new DataInfo();
            DataInfo heartInfo = new DataInfo();
            DataInfo breathInfo = new DataInfo();
            List<Label> lblDay = new List<Label>();
            lblDay.Add(lblday0); lblDay.Add(lblday1); lblDay.Add(lblday2); lblDay.Add(lblday3);
            lblDay.Add(lblday4); lblDay.Add(lblday5); lblDay.Add(lblday6); 
            // Only the first seven dates fill the day labels; later dates appear when the user
            // pages through SelectPageOfLine.
            int li = 0;
              foreach (var x in Calendar.SelectDate)
            {
                if (li<7)
                lblDay[li].Content = x.ToShortDateString();
                li++;
                // All three flags are true, so every selected date adds one point to each of the
                // three series.
                bool findbl = true;
                bool findtx = true;
                bool findxt = true;


                if (findbl)
                {
                    DrawInfo orden = new DrawInfo();
                    orden.infoDate = x;
                    tempInfo.DrawInfos.Add(orden);
                }
                if (findtx)
                {
                    DrawInfo orden = new DrawInfo();
                    orden.infoDate = x;
                    heartInfo.DrawInfos.Add(orden);
                }
                if (findxt)
                {
                    DrawInfo orden = new DrawInfo();
                    orden.infoDate = x;
                    breathInfo.DrawInfos.Add(orden);
                }
            }
            // The chart starts at the first selected date, which matches page 0.
            lineDisplay.StarDate = Calendar.SelectDate[0];
            // Each series now has one point per date, so all three legend entries are drawn.
            setTheInfo(tempInfo, heartInfo, breathInfo);
            #region 直方统计
            List<HistogramSelectInfo> all = new List<HistogramSelectInfo>();
            // One histogram entry per selected date, keeping only the date part, so time of day is
            // dropped.
            for (int i = 0; i < Calendar.SelectDate.Count; i++)
            {
                HistogramSelectInfo oneInfo = new HistogramSelectInfo();
                oneInfo.Date = Calendar.SelectDate[i].Date;
                if (ckbTemp.IsChecked.Value==true)
                {
                }
                if (ckbHeart.IsChecked.Value == true)
                {
                }
                if (ckbBreath.IsChecked.Value == true)
                {
                }
                all.Add(oneInfo);
            }
            MyHistogram.AllInfo = all;

            #endregion
            source.DateTimePicker.SelectedDate = now;
        }
        private int PageOfLine
        {
            get { return pageOfLine; }
            // More than one page enables next and disables previous; a single page disables both.
            set
            {
                pageOfLine = value;
                if (value > 1)
                {
                    btn_next.IsEnabled = true;
                    btn_next.Background = new SolidColorBrush(Color.FromRgb(57, 151, 238));
                    btn_last.IsEnabled = false;
                    btn_last.Background = new SolidColorBrush(Color.FromRgb(205, 205, 205));
                }
                else
                {
                    btn_next.IsEnabled = false;
                    btn_next.Background = new SolidColorBrush(Color.FromRgb(205, 205, 205));
                    btn_last.IsEnabled = false;
                    btn_last.Background = new SolidColorBrush(Color.FromRgb(205, 205, 205));
                }
            }
        }
        private int SelectPageOfLine
        {
            get { return selectPageOfLine; }
            set
            {
                selectPageOfLine = value;
                // The chart starts at the first date of the chosen page. For example, page 1
                // starts at SelectDate[7].
                lineDisplay.StarDate = Calendar.SelectDate[SelectPageOfLine*7];
                List<Label> lblDay = new List<Label>();
                lblDay.Add(lblday0); lblDay.Add(lblday1); lblDay.Add(lblday2); lblDay.Add(lblday3);
                lblDay.Add(lblday4); lblDay.Add(lblday5); lblDay.Add(lblday6);
                foreach (var x in lblDay) x.Content = "";
                // Labels are cleared first, then filled only for dates that exist. For example,
                // with 10 dates, page 1 covers indexes 7 to 13 but fills only lblday0 to lblday2.
                for (int i = SelectPageOfLine * 7; i < 7 + SelectPageOfLine * 7; i++)
                {
                    if (i < Calendar.SelectDate.Count)
                        lblDay[i - SelectPageOfLine * 7].Content = Calendar.SelectDate[i].ToShortDateString();
                }
                // The first page disables previous and the last page (pageOfLine - 1) disables
                // next, so the index cannot leave 0 to pageOfLine - 1. The checks run in this
                // order, so when there is only one page, value 0 matches the first case.
                if (value == 0)
                {
                    btn_next.IsEnabled = true;
                    btn_next.Background = new SolidColorBrush(Color.FromRgb(57, 151, 238));
                    btn_last.IsEnabled = false;
                    btn_last.Background = new SolidColorBrush(Color.FromRgb(205, 205, 205));
                }
                else if (value == pageOfLine - 1)
                {
                    btn_last.IsEnabled = true;
                    btn_last.Background = new SolidColorBrush(Color.FromRgb(57, 151, 238));
                    btn_next.IsEnabled = false;
                    btn_next.Background = new SolidColorBrush(Color.FromRgb(205, 205, 205));
                }
                else
                {
                    btn_next.IsEnabled = true;
                    btn_next.Background = new SolidColorBrush(Color.FromRgb(57, 151, 238));
                    btn_last.IsEnabled = true;
                    btn_last.Background = new SolidColorBrush(Color.FromRgb(57, 151, 238));
                }
            }
        }
        /// <summary>
        /// 变更文字标注
        /// </summary>
        /// <param name="temp">体温的信息</param>
        /// <param name="heart">心率的信息</param>
        /// <param name="breath">呼吸的信息</param>
        private void setTheInfo(DataInfo temp, DataInfo heart, DataInfo breath)
        {
            // Legend entries are rebuilt from scratch on every call.
            secondTips.Children.Clear();
            List<string> type = new List<string>();
            List<System.Windows.Media.Color> color = new List<System.Windows.Media.Color>();
            // Only series that have at least one point get an entry, in the fixed order
            // temperature, pulse, breath. The color list is kept parallel to the name list.
            if (temp.DrawInfos.Count > 0)
            {
                type.Add("体温");
                color.Add(Color.FromRgb(160, 105, 190));
            }
            if (heart.DrawInfos.Count > 0)
            {
                type.Add("脉搏");
                color.Add(Color.FromRgb(121, 189, 37));
            }
            if (breath.DrawInfos.Count > 0)
            {
                type.Add("呼吸");
                color.Add(Color.FromRgb(59, 152, 242));
            }
                foreach (var x in type)
                {
                Grid now = new Grid();
                now.Margin = new Thickness(30, 3, 0, 0);
                // The first entry gets a 20-unit top margin and later ones 3, which spaces the
                // group away from the content above it.
                if (type.IndexOf(x) == 0)
                    now.Margin = new Thickness(30, 20, 0, 0);
                now.Width = 200;
                now.Height = 20;
                ColumnDefinition now0 = new ColumnDefinition();
                now0.Width = new GridLength(20);
                now.ColumnDefinitions.Add(now0);
                ColumnDefinition now1 = new ColumnDefinition();
                now.ColumnDefinitions.Add(now1);
                Label lblnow = new Label();
                    lblnow.Content = x;
                lblnow.FontSize=14;
                lblnow.Margin=new Thickness(10,0,0,0);
                lblnow.VerticalAlignment = VerticalAlignment.Center;
                lblnow.VerticalContentAlignment = VerticalAlignment.Center;
                lblnow.HorizontalAlignment = HorizontalAlignment.Left;
                lblnow.HorizontalContentAlignment = HorizontalAlignment.Left;
                lblnow.Padding = new Thickness(0);
                now.Children.Add(lblnow);
                Grid.SetColumn(lblnow, 1);
                Border now2 = new Border();
                now2.Margin = new Thickness(2, 2, 2, 2);
                // The names are distinct, so IndexOf finds this entry's own position in the
                // parallel color list.
                now2.Background = new SolidColorBrush(color[type.IndexOf (x)]);
                now.Children.Add(now2);
                Grid.SetColumn(now2, 0);
                secondTips.Children.Add(now);
            }
              

        }

        private void btn_SaveResult_Click(object sender, RoutedEventArgs e)
        {
            // The grid's current table is wrapped in a DataSet because that is what the exporter
            // takes; a message appears only when the export reports success.
            DataSet ds = new DataSet();
            DataTable data = new DataTable();
            data = mygrid.GridData;
            ds.Tables.Add(data);

            Pub.Utility.clsExcelExporterNPOI a = new jalmeDor.Pub.Utility.clsExcelExporterNPOI(ds);
            bool sa = a.m_mthExport();
            if(sa)
            MessageBox.Show("保存成功！");
        }
        private void btn_last_Click(object sender, RoutedEventArgs e)
        {
            // The SelectPageOfLine setter redraws the chart start, the day labels and the button
            // states.
            SelectPageOfLine--;
        }

        private void btn_next_Click(object sender, RoutedEventArgs e)
        {
            // Moves one page forward; the setter disables next on the last page.
            SelectPageOfLine++;
        }
        #endregion

    }
}
