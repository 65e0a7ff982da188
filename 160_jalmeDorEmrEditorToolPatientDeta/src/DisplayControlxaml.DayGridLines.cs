using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    public partial class DisplayControlxaml
    {
        /// <summary>
        /// 画日分隔线: 底格 (DrawLineGrid, 每天六格) 在构造时已画好, 这里在绘图画布上按天 (宽度的七分之一) 画六条竖线,
        /// 每次 Fresh 清空画布后重画。
        /// </summary>
        /// <param name="p_dblWidth">画布绘制宽度</param>
        private void PaintGridLine(double p_dblWidth)
        {
            double dblDayWidth = p_dblWidth / 7;
            double dblHeight = this.ActualHeight;
            for (int i = 1; i < 7; i++)
            {
                Line objLine = new Line();
                objLine.Stroke = new SolidColorBrush(Color.FromRgb(150, 150, 150));
                objLine.StrokeThickness = 1;
                objLine.X1 = dblDayWidth * i;
                objLine.Y1 = 0;
                objLine.X2 = dblDayWidth * i;
                objLine.Y2 = dblHeight;
                objLine.HorizontalAlignment = HorizontalAlignment.Left;
                objLine.VerticalAlignment = VerticalAlignment.Center;
                this.drawingPaintCanvas.Children.Add(objLine);
            }
        }
    }
}
