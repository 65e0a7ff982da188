using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using static jalmeDor.Emr.EditorTool.PatientDetailView.ValueObject;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// 折线图上的一个数据点 (DisplayControlxaml 绘制): 40x40 的区域, 圆点在 (20,32);
    /// 鼠标移上时把气泡 (Newcan 中的 DetailInfo) 显示在点的上方, 内容为该点及同一时刻其他数据的值, 移开时收起。
    /// </summary>
    public class DisCircle : Canvas
    {
        /// <summary>
        /// 一天的六个时间点 (与 PatientDA.TimeList 相同), DrawIndex 1..6 对应其中一个
        /// </summary>
        private static readonly int[] s_intHours = { 2, 6, 10, 14, 18, 22 };
        private const double c_dblRadius = 4;

        private Ellipse m_objEllipse;
        private Color m_objCircleColor = Colors.Black;

        public DisCircle()
        {
            this.Width = 40;
            this.Height = 40;
            this.MinWidth = 40;
            this.MinHeight = 40;
            this.MaxWidth = 40;
            this.MaxHeight = 40;
            this.Background = Brushes.Transparent;
            m_objEllipse = new Ellipse();
            m_objEllipse.Width = c_dblRadius * 2;
            m_objEllipse.Height = c_dblRadius * 2;
            m_objEllipse.Fill = Brushes.White;
            m_objEllipse.StrokeThickness = 2;
            m_objEllipse.Stroke = new SolidColorBrush(m_objCircleColor);
            Canvas.SetLeft(m_objEllipse, 20 - c_dblRadius);
            Canvas.SetTop(m_objEllipse, 32 - c_dblRadius);
            this.Children.Add(m_objEllipse);
            this.MouseEnter += DisCircle_MouseEnter;
            this.MouseLeave += DisCircle_MouseLeave;
        }

        /// <summary>点的颜色 (所属数据的线色)</summary>
        public Color CircleColor
        {
            get { return m_objCircleColor; }
            set
            {
                m_objCircleColor = value;
                m_objEllipse.Stroke = new SolidColorBrush(value);
            }
        }
        /// <summary>点在画布上的位置</summary>
        public Point CirclePoint { get; set; }
        /// <summary>点的值</summary>
        public double InfoString { get; set; }
        /// <summary>放气泡 (DetailInfo) 的画布</summary>
        public Canvas Newcan { get; set; }
        /// <summary>点所在那一天的数据</summary>
        public DrawInfo drawInfo { get; set; }
        /// <summary>数据名称</summary>
        public string DataName { get; set; }
        /// <summary>数据类型</summary>
        public DataType TypeDraw { get; set; }
        /// <summary>一天中的第几个时间点 (1..6)</summary>
        public int DrawIndex { get; set; }
        /// <summary>附加数据: 气泡中一并显示同一时刻的值</summary>
        public List<DataInfo> tempotherInfo = new List<DataInfo>();

        private void DisCircle_MouseEnter(object sender, MouseEventArgs e)
        {
            Canvas objHost = this.Parent as Canvas;
            if (Newcan == null || objHost == null)
                return;
            DetailInfo objInfo = null;
            foreach (UIElement objChild in Newcan.Children)
            {
                if (objChild is DetailInfo)
                    objInfo = objChild as DetailInfo;
            }
            if (objInfo != null)
                objInfo.m_mthSetInfo(m_strGetTitle(), m_strGetDetail());
            Panel objOldHost = Newcan.Parent as Panel;
            if (objOldHost != null)
                objOldHost.Children.Remove(Newcan);
            objHost.Children.Add(Newcan);
            Canvas.SetZIndex(Newcan, 100000);
            Canvas.SetLeft(Newcan, CirclePoint.X + c_dblRadius);
            Canvas.SetTop(Newcan, Math.Max(0, CirclePoint.Y - Newcan.MinHeight - c_dblRadius));
        }

        private void DisCircle_MouseLeave(object sender, MouseEventArgs e)
        {
            if (Newcan == null)
                return;
            Panel objHost = Newcan.Parent as Panel;
            if (objHost != null)
                objHost.Children.Remove(Newcan);
        }

        private string m_strGetTitle()
        {
            StringBuilder sbTitle = new StringBuilder();
            if (drawInfo != null)
                sbTitle.Append(drawInfo.infoDate.ToString("yyyy-MM-dd"));
            if (DrawIndex >= 1 && DrawIndex <= s_intHours.Length)
                sbTitle.AppendFormat(" {0}:00", s_intHours[DrawIndex - 1]);
            return sbTitle.ToString();
        }

        private string m_strGetDetail()
        {
            StringBuilder sbDetail = new StringBuilder();
            sbDetail.AppendFormat("{0}: {1}", DataName, InfoString);
            if (drawInfo == null || tempotherInfo == null)
                return sbDetail.ToString();
            foreach (DataInfo objData in tempotherInfo)
            {
                if (objData == null || objData.DataName == DataName)
                    continue;
                foreach (DrawInfo objDraw in objData.DrawInfos)
                {
                    if (objDraw.infoDate.Date != drawInfo.infoDate.Date)
                        continue;
                    double dblValue = m_dblGetSlotValue(objDraw, DrawIndex);
                    if (dblValue > -1111)
                        sbDetail.AppendFormat("\n{0}: {1}", objData.DataName, dblValue);
                }
            }
            return sbDetail.ToString();
        }

        private static double m_dblGetSlotValue(DrawInfo p_objDraw, int p_intIndex)
        {
            switch (p_intIndex)
            {
                case 1: return p_objDraw.first;
                case 2: return p_objDraw.second;
                case 3: return p_objDraw.third;
                case 4: return p_objDraw.four;
                case 5: return p_objDraw.five;
                case 6: return p_objDraw.six;
            }
            return -1111;
        }
    }

    /// <summary>
    /// 数据点的气泡: 标题 (日期时刻) 与明细 (各数据的值)
    /// </summary>
    public class DetailInfo : UserControl
    {
        private TextBlock m_txbTitle;
        private TextBlock m_txbDetail;

        public DetailInfo()
        {
            this.MinWidth = 140;
            this.MinHeight = 60;
            this.MaxWidth = 260;
            this.MaxHeight = 200;
            m_txbTitle = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(4, 2, 4, 2) };
            m_txbDetail = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(4, 0, 4, 4) };
            StackPanel spnlMain = new StackPanel();
            spnlMain.Children.Add(m_txbTitle);
            spnlMain.Children.Add(m_txbDetail);
            Border bdrMain = new Border
            {
                Background = new SolidColorBrush(Color.FromRgb(255, 255, 225)),
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(4),
                Child = spnlMain
            };
            this.Content = bdrMain;
        }

        /// <summary>
        /// 设置气泡的内容
        /// </summary>
        public void m_mthSetInfo(string p_strTitle, string p_strDetail)
        {
            m_txbTitle.Text = p_strTitle;
            m_txbDetail.Text = p_strDetail;
        }
    }
}
