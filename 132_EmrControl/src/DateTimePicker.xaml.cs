/*
 * A WPF user control that edits a full date and time through a date picker plus hour, minute and
 * second combo boxes, keeping the last assembled value in a private field. Both the Value getter
 * and the text-changed handler rebuild that value by adding the combo boxes' selected indexes to
 * the chosen date. Creating the control also swaps the calling thread's culture for a zh-CN copy
 * with a changed short date pattern, and the format property reads and writes that thread-wide
 * pattern.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.Threading;

namespace EmrControl
{
    /// <summary>
    /// DateTimePicker.xaml 的交互逻辑
    /// </summary>
    public partial class DateTimePicker : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Last assembled date and time; invalid typed input restores the combo boxes from it.
        /// </summary>
        private DateTime dtValue = DateTime.MinValue;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DateTimePicker()
        {
            InitializeComponent();
            //小时为0-23
            for (int i = 0; i < 24; i++)
            {
                // Items go in from 0 upward, so each SelectedIndex equals its number, which the
                // value rebuilds rely on.
                cmbHour.Items.Add(i);
            }
            //分秒为0-59
            for (int i = 0; i < 60; i++)
            {
                cmbMinute.Items.Add(i);
                cmbSecond.Items.Add(i);
            }
            // dtValue is still MinValue here, so the setter's inequality check passes and all four
            // child controls get the current time.
            this.Value = DateTime.Now;
            //设置日期格式化为yyyy-MM-dd
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            // Clone gives a writable copy whose ShortDatePattern the next line changes; this
            // affects all date formatting on this thread, not only this control.
            Thread.CurrentThread.CurrentCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
        }

        /// <summary>
        /// 好公开时间控件中是否包含键盘输入焦点
        /// </summary>
        public new bool IsKeyboardFocused
        {
            get
            {
                // Declared with new, so it hides the base property only through a DateTimePicker
                // reference; true when any of the four children has keyboard focus.
                return dpkDate.IsKeyboardFocused || cmbHour.IsKeyboardFocused || cmbMinute.IsKeyboardFocused || cmbSecond.IsKeyboardFocused;
            }
        }
        
        public new bool IsFocused
        {
            get
            {
                return dpkDate.IsFocused || cmbHour.IsFocused || cmbMinute.IsFocused || cmbSecond.IsFocused;
            }
        }

        /// <summary>
        /// 设置获取时间的格式
        /// </summary>
        public string m_strDateFormat
        {
            get { return Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern; }
            set { Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = value; }
        }

        /// <summary>
        /// 获取和设置时间控件当前的值
        /// </summary>
        public DateTime Value
        {
            get 
            {
                // Falls back to the last committed date when no date is selected.
                dtValue = dpkDate.SelectedDate ?? dtValue.Date; 
                // Example: indexes 14, 5 and 30 added to the selected date's midnight give that
                // date at 14:05:30, which is also stored in dtValue.
                dtValue = dtValue.AddHours(cmbHour.SelectedIndex);
                dtValue = dtValue.AddMinutes(cmbMinute.SelectedIndex);
                dtValue = dtValue.AddSeconds(cmbSecond.SelectedIndex);
                return dtValue; 
            }
            set 
            {
                if (dtValue!=value)
                {
                    dpkDate.SelectedDate = value.Date;
                    cmbHour.SelectedIndex = value.Hour;
                    cmbMinute.SelectedIndex = value.Minute;
                    cmbSecond.SelectedIndex = value.Second;
                }
            }
        }

        /// <summary>
        /// Handles whichever combo box raises it, decided by sender; an out-of-range number resets
        /// only that box, while unparsable text resets all three from dtValue.
        /// </summary>
        private void cmbHour_TextChanged(object sender, TextChangedEventArgs e)
        {
            int intValue = -1;
            ComboBox cmbTemp = sender as ComboBox;
            bool error = false;
            if (cmbTemp != null)
            {
                if (int.TryParse(cmbTemp.Text, out intValue))
                {
                    if (intValue < 0)
                        error = true;
                    if (cmbTemp == cmbHour)
                    {
                        // Example: typing 25 fails here, the hour box returns to dtValue.Hour and
                        // dtValue stays unchanged.
                        if (intValue > 23)
                        {
                            error = true;
                            cmbHour.SelectedIndex = dtValue.Hour;
                        }
                    }
                    else if (cmbTemp == cmbMinute)
                    {
                        if (intValue > 59)
                        {
                            error = true;
                            cmbMinute.SelectedIndex = dtValue.Minute;
                        }
                    }
                    else
                    {
                        if (intValue > 59)
                        {
                            error = true;
                            cmbSecond.SelectedIndex = dtValue.Second;
                        }
                    }
                }
                else 
                {
                    error = true;
                    cmbHour.SelectedIndex = dtValue.Hour;
                    cmbMinute.SelectedIndex = dtValue.Minute;
                    cmbSecond.SelectedIndex = dtValue.Second;
                }
                // The rebuild reads selected indexes, not the parsed number, so typed text only
                // counts once it matches an item.
                if (!error)
                {
                    dtValue = dpkDate.SelectedDate ?? dtValue.Date;
                    dtValue = dtValue.AddHours(cmbHour.SelectedIndex);
                    dtValue = dtValue.AddMinutes(cmbMinute.SelectedIndex);
                    dtValue = dtValue.AddSeconds(cmbSecond.SelectedIndex);
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.dpkDate.Focus();
        }
    }
}
