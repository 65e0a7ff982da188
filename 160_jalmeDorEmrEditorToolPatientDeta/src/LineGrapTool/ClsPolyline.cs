/*
 * Groups one chart series: its points, the segments drawn between them, its colour and its legend
 * entry. Visibility shows or hides all of these together and greys the legend colour when hidden.
 * The value range used for scaling is computed lazily from the points and then cached.
 */
using System.Collections.Generic;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    using jalmeDor.EmrEditor.Elements;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public class ClsPolyline
    {
        public ColorClassificationControl m_objColorClassification = new ColorClassificationControl();

        public List<ClsBrokenLinePoint> lstBrokenLinePoints = new List<ClsBrokenLinePoint>();

        public Color m_objLineColor = new Color();

        private bool s_bolVisibility = true;
        public bool Visibility
        {
            get { return s_bolVisibility; }
            // Each point's Visibility setter needs its dot and label to exist, so set this only
            // after every point has been given a value.
            set { s_bolVisibility = value; s_mthToggledisplay(); }
        }
        /// <summary>
        /// -999999 marks "not computed", and assigning it back forces a recount on the next read.
        /// With values 10 to 50 the getters give a max of 60 and a min of 8. A negative min such as
        /// -10 becomes -8. With no points, the max caches -1199998.8 and the min 799999.2.
        /// </summary>
        public double _dblMaxValue = -999999;
        public double m_dblMaxValue
        {
            get
            {
                if (-999999 == _dblMaxValue)
                {
                    _dblMaxValue = s_dblGetMaxValue();
                    _dblMaxValue *= 1.2;    //换行处理，最大值乘1.2
                }
                return _dblMaxValue;
            }
            set { _dblMaxValue = value; }
        }

        public double _dblMinValue = -999999;
        public double m_dblMinValue
        {
            get
            {
                if (-999999 == _dblMinValue)
                {
                    _dblMinValue = s_dblGetMinValue();
                    _dblMinValue = _dblMinValue - _dblMinValue * 0.2;   //换行处理，最小值减去其0.2倍
                }
                return _dblMinValue;
            }
            set { _dblMinValue = value; }
        }
        /// <summary>
        /// 存放线
        /// </summary>
        public List<Line> lstLines = new List<Line>();
        /// <summary>
        /// 显示或隐藏折线
        /// </summary>
        private void s_mthToggledisplay()
        {
            foreach (var bkPnt in lstBrokenLinePoints)
            {
                bkPnt.Visibility = this.Visibility;
            }

            if (Visibility)
            {
                m_objColorClassification.colCheckColor = m_objLineColor;
                foreach (var li in lstLines)
                {
                    li.Visibility = System.Windows.Visibility.Visible;
                }

            }
            else
            {
                // Grey is the same colour the chart uses for its grid lines.
                m_objColorClassification.colCheckColor = Color.FromRgb(198, 198, 198);
                foreach (var li in lstLines)
                {
                    li.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <returns></returns>
        private double s_dblGetMaxValue()
        {
            double maxvalue = -999999;

            foreach (var bp in lstBrokenLinePoints)
            {
                if (bp.m_dblValueJS > maxvalue)
                {
                    maxvalue = bp.m_dblValueJS;
                }
            }
            return maxvalue;
        }

        /// <summary>
        /// 获取最小值
        /// </summary>
        /// <returns></returns>
        private double s_dblGetMinValue()
        {
            double minValue = 999999;

            foreach (var bp in lstBrokenLinePoints)
            {
                if (bp.m_dblValueJS < minValue)
                {
                    minValue = bp.m_dblValueJS;
                }
            }
            return minValue;
        }
    }
}
