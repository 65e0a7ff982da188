/*
 * Wraps a WPF calendar that lets the user select several date ranges, and returns the selection as
 * a list sorted by date. It also shares a static map from dates to strings, which a value
 * converter reads to mark particular days. The calendar and the control both release any mouse
 * capture held by a calendar item on mouse-up. The dictionary property and the converter go
 * through the same static field, so every instance sees the same marked days.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// myCalendar.xaml 的交互逻辑
    /// </summary>
    public partial class myCalendar : UserControl
    {
        public myCalendar()
        {
            InitializeComponent();
            // MultipleRange lets the user pick several separate ranges, and SelectDate returns all
            // of their dates.
            calendar1.SelectionMode = System.Windows.Controls.CalendarSelectionMode.MultipleRange;
            this.calendar1.MouseUp += new System.Windows.Input.MouseButtonEventHandler(calendar1_MouseUp);
            // The handler on the control itself also catches mouse-ups that calendar1's handler
            // does not receive.
            this.MouseUp += new MouseButtonEventHandler(myCalendar_MouseUp);
        }

        void myCalendar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (Mouse.Captured is System.Windows.Controls.Primitives.CalendarItem)
            {
                //日历中的日期部分将捕获鼠标
                //当发生MouseUp事件时 释放此部分的鼠标捕获
                Mouse.Capture(null);
            }
        }

        void calendar1_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (Mouse.Captured is System.Windows.Controls.Primitives.CalendarItem)
            {
                //日期部分将捕获鼠标
                //当发生MouseUp事件时，释放此部分的鼠标捕获
                Mouse.Capture(null);
            }
        }

        //排序后的选中日期列表
        public List<DateTime> SelectDate
        {
            // Copies SelectedDates, then orders them ascending by swapping position i with any
            // later smaller date. For example, [5, 2, 9] becomes [2, 5, 9] after the first pass.
            get 
            {
                //从日历中获取当前已经选择的全部日期
                List<DateTime> list = new List<DateTime>();
                foreach (DateTime d in calendar1.SelectedDates)
                {
                    list.Add(d);
                }

                //冒泡排序
                for (int i = 0; i < list.Count; i++)
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i] > list[j])
                        {
                            DateTime t = list[i];
                            list[i] = list[j];
                            list[j] = t;
                        }
                    }
                }

                return list; 
            }
            // Replaces the whole selection; the order of the given dates does not matter because
            // the getter sorts them.
            set 
            {
                //清空日历中已选中的日期
                calendar1.SelectedDates.Clear();
                foreach (DateTime d in value)
                {
                    //重新添加日历选中的日期列表
                    calendar1.SelectedDates.Add(d);
                }
            }
        }

        //对变色日期进行赋值
        public Dictionary<DateTime, string> dictionary
        {
            get 
            { 
                return dic.dict;
            }
            set 
            {
                // Assigning replaces the shared static map, so the change reaches every control
                // instance and every converter at once.
                dic.dict = value;
            }
        }
    }

    /// <summary>
    /// Process-wide store of marked days, keyed by DateTime and read by RedLetterDayConverter.
    /// </summary>
    public static class dic
    {
        //日期
        public static Dictionary<DateTime, string> dict = new Dictionary<DateTime, string>();
    }

    public class RedLetterDayConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //如果日期匹配到了 就返回一个字符串，就变色了
            string retValue;
            // Keys are matched by exact DateTime value, so a key with a time of day will not match
            // a date without one. A value that is not a DateTime makes the cast throw.
            return dic.dict.TryGetValue((DateTime)value, out retValue) ? retValue : null;

        }

        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return new object();
        }

    }
}
