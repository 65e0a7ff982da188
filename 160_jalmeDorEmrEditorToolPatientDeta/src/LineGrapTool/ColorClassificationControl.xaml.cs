/*
 * Shows a check name and the colour assigned to it, and reports left clicks on itself to whoever
 * has set the click delegate. Setting the name writes it into the label. Setting the colour
 * repaints the text, border, flag and ellipse. The two-argument constructor calls
 * InitializeComponent before assigning through the setters, because those setters touch the named
 * XAML elements.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using jalmeDor;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    /// <summary>
    /// ColorClassificationControl.xaml 的交互逻辑
    /// </summary>
    public partial class ColorClassificationControl : UserControl
    {
        public string uid;
        private string m_strCheckName;
        /// <summary>
        /// 检验名称
        /// </summary>
        public string strCheckName
        {
            get
            {
                
                return m_strCheckName;
            }
            set
            {
                m_strCheckName = value;
                // Whatever was assigned is shown as is, including null.
                textbox.Content = m_strCheckName;
            }
        }
        /// <summary>
        /// 检验项目代表的颜色
        /// </summary>
        private System.Windows.Media.Color m_colCheckColor;
        /// <summary>
        /// 检验项目代表的颜色
        /// </summary>
        public System.Windows.Media.Color colCheckColor
        {
            get { return m_colCheckColor; }
            set 
            { 
                m_colCheckColor = value;
                // Each colour assignment builds four separate brushes of the same colour rather
                // than sharing one.
                textbox.Foreground = new SolidColorBrush(value);
                border.BorderBrush = new SolidColorBrush(value);
                CheckFlag.Background = new SolidColorBrush(value);
                ellipse.BorderBrush = new SolidColorBrush(value);
            }
        }

        /// <summary>
        /// 检验对象颜色选择点击委托事件
        /// </summary>
        /// <param name="sender">点击对象</param>
        public delegate void DgColorClassificationClickHandle(ColorClassificationControl sender);

        /// <summary>
        /// A plain public field rather than an event, so any caller can replace or clear the single
        /// handler; null means nobody is listening.
        /// </summary>
        public DgColorClassificationClickHandle DgColorClassificationClick;
        /// <summary>
        /// 检验对象左键按下时候的事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标参数</param>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (DgColorClassificationClick != null)
                DgColorClassificationClick(this);
            // Marked handled even when no handler is set, so the press never bubbles to parent
            // elements.
            e.Handled = true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public ColorClassificationControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 根据检验名称和颜色初始化控件
        /// </summary>
        /// <param name="p_strCheckName">检验名称</param>
        /// <param name="p_colCheckColor">颜色</param>
        public ColorClassificationControl(string p_strCheckName, System.Windows.Media.Color p_colCheckColor)
        {         
            InitializeComponent();
            strCheckName = p_strCheckName;
            colCheckColor = p_colCheckColor;
        }
    }
}
