/*
 * A WPF timeline unit control and a base class for property-change notification. When the control
 * loads, it fills its labels, tooltip and status image from its public properties, so these must
 * be set before Loaded fires; later changes are not redrawn. A mouse-up on its inner panel is
 * stopped there and raised again as a MouseUp event of the whole control. The base class raises
 * PropertyChanged for a given property name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;


namespace EmrControl
{
    /// <summary>
    /// ctlTimeLineUnit.xaml 的交互逻辑
    /// </summary>
    public partial class ctlTimeLineUnit : UserControl
    {
        #region Props
        /// <summary>
        /// 时间单位：分、小时、天
        /// </summary>
        public string m_strTimeUnit { get; set; }

        public string m_strTimePointName { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        public int m_intFinishedTime { get; set; }

        /// <summary>
        /// 总时间
        /// </summary>
        public int m_intTotalTime { get; set; }

        /// <summary>
        /// 状态：
        /// 0=》及时完成，按时完成
        /// 1=》超时完成
        /// 2=》未完成，但已过时限
        /// 3=》未完成, 但未过时限
        /// </summary>
        public int m_intStatus { get; set; }

        #endregion
        public clsTimeUnitDataInfo m_objTimeUnitDataInfo;
        public ctlTimeLineUnit()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            lblStatus.Content = m_intStatus.ToString();

            // The progress text appears only when the total is positive; for example, finished 3,
            // total 10 and unit "h" give "(3/10h)".
            if (m_intTotalTime > 0)
                lblDescpt.Content = string.Format("({0}/{1}{2})", m_intFinishedTime, m_intTotalTime, m_strTimeUnit);

            if (!String.IsNullOrEmpty(m_strTimePointName))
            {
                // A name longer than four characters keeps only its first four plus "...", so a
                // six-character name shows as four characters and an ellipsis. The tooltip below
                // always gets the full name.
                if (m_strTimePointName.Length > 4)
                    lblCaseName.Content = m_strTimePointName.Remove(4) + "...";
                else
                    lblCaseName.Content = m_strTimePointName;
            }
            spnlContainer.ToolTip = m_strTimePointName;

            System.Windows.Media.ImageSource imgSource = null;
            // For a status outside 0 to 3, or a resource that is missing or not an ImageSource,
            // imgPerson keeps whatever source it already had.
            switch (m_intStatus)
            {
                case 0:
                    imgSource = this.Resources["FinishedOnTime"] as System.Windows.Media.ImageSource; if (imgSource != null) imgPerson.Source = imgSource;
                    break;
                case 1:
                    imgSource = this.Resources["FinishedTimeOut"] as System.Windows.Media.ImageSource; if (imgSource != null) imgPerson.Source = imgSource;
                    break;
                case 2:
                    imgSource = this.Resources["UnFinishedTimeOut"] as System.Windows.Media.ImageSource; if (imgSource != null) imgPerson.Source = imgSource;
                    break;
                case 3:
                    imgSource = this.Resources["UnFinished"] as System.Windows.Media.ImageSource; if (imgSource != null) imgPerson.Source = imgSource;
                    break;
            }
        }

        private void spnlContainer_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Marking the original event handled stops it from bubbling further up. A new
            // left-button MouseUp with a timestamp of 0 is then raised from this control,
            // whichever button was actually released.
            e.Handled = true;

            System.Windows.Input.MouseButtonEventArgs eventArg = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            eventArg.RoutedEvent = UIElement.MouseUpEvent;
            eventArg.Source = this;
            this.RaiseEvent(eventArg);
        }
    }
    /// <summary>
    /// 提供对象实现属性修改通知的基类。 
    /// </summary>
    public class clsModuelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// 在更改某一属性值时发生。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 发生PropertyChanged事件。
        /// </summary>
        /// <param name="propertyName">属性的名称</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot cause a null invocation.
            PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
