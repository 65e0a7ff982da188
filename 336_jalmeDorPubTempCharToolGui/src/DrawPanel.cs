/*
 * A picture box that turns temperature-chart day data into per-scale point series in grid
 * coordinates. The constructor keeps references to the day list, the Y scales, the big-cell layout
 * and the X scale. When NeedToPaint is true, OnPaint calls getData, which keeps only values whose
 * scale name matches a configured scale. Each point comes from DataMethod.CalPoint, relative to
 * the parent TestGrid's StartCell and the earliest day. SortData then merges series that share a
 * scale name. The panel must be parented by a TestGrid before painting with data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Pub.TempCharTool.ValueObject;
namespace jalmeDor.Pub.TempCharTool.Gui
{
    public class DrawPanel : PictureBox
    {
        public List<clsTempCharData.OneDayData> AllDayData;
        public List<clsTempCharData.ScaleY> ScaleYs;
        public clsTempCharData.OneBCell BigCellConfig;
        public clsTempCharData.ScaleX scaleX;
        /// <summary>
        /// Off by default, so nothing is computed on paint until a caller sets NeedToPaint.
        /// </summary>
        private bool needToPaint = false;
        public DrawPanel(List<clsTempCharData.OneDayData> allDayData, List<clsTempCharData.ScaleY> scaleYs, clsTempCharData.OneBCell bigCellConfig, clsTempCharData.ScaleX ScaleX)
        {
            this.BackColor = Color.Transparent;
            AllDayData = allDayData;
            ScaleYs = scaleYs;
            BigCellConfig = bigCellConfig;
            scaleX = ScaleX;
        }
        /// <summary>
        /// 是否需要绘制控件
        /// </summary>
        public bool NeedToPaint
        {
            get
            {
                return needToPaint;
            }
            // Turning painting off shrinks the control to 1×1. Turning it back on does not restore
            // the size.
            set
            {
                if (!value)
                    this.Size = new Size(1, 1);
                needToPaint = value;
            }
        }
        /// <summary>
        /// One series per matching scale entry: its name, mark type, line colour and computed
        /// points.
        /// </summary>
        private class PointData
        {
            public string ScaleName;
            public int DarwType;
            public Color LineColor;
            public List<PointF> PointF = new List<PointF>();

        }
        /// <summary>
        /// Points are recalculated on every paint. Nothing is cached between paints.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (needToPaint)
            {
                List<PointData> dataList = getData(AllDayData, ScaleYs, BigCellConfig, scaleX);
                foreach (PointData pointData in dataList)
                {
                }
            }
        }
        /// <summary>
        /// 获取所有值的绘制坐标
        /// </summary>
        private List<PointData> getData(List<clsTempCharData.OneDayData> AllDayData, List<clsTempCharData.ScaleY> ScaleYs, clsTempCharData.OneBCell BigCellConfig, clsTempCharData.ScaleX scaleX)
        {
            List<PointData> dataList = new List<PointData>();
            List<clsTempCharData.OneDayData> AllDay = AllDayData;
            List<clsTempCharData.ScaleY> Scales = ScaleYs;
            List<DateTime> TimeList = new List<DateTime>();
            // Convert.ToDateTime throws if a day's Date cannot be parsed. After sorting, the
            // earliest date becomes the time origin for every point.
            foreach (clsTempCharData.OneDayData day in AllDay)
            {
                TimeList.Add(Convert.ToDateTime(day.Date));
            }
            TimeList = PublicMethod.SortDateTime(TimeList);
            //先获得绘制的坐标
            foreach (clsTempCharData.OneDayData oneDay in AllDay)
            {
                for (int j = 0; j < oneDay.DayDatas.Count; j++)
                {
                    string id = oneDay.DayDatas[j].ScaleID;
                    if (id != null)
                    {
                        //数据可能有问题，页面不显示也保存了 所以要验证是否正确
                        for (int i = 0; i < Scales.Count; i++)
                        {
                            // Names are compared after trimming. A ScaleID with no matching scale
                            // is skipped, and every scale with a matching name adds its own
                            // series.
                            if (Scales[i].ScaleName.Trim() == id.Trim())//validate
                            {
                                PointData pointData = new PointData();
                                Color c = PublicMethod.TurnStringToColor(Scales[i].LineColor);
                                string ScaleStart = Scales[i].ScaleStart;
                                string ScaleValue = Scales[i].ScaleValue;
                                int DarwType = Scales[i].MarkType;
                                string timeStart = TimeList[0].ToString().Trim();
                                pointData.DarwType = DarwType;
                                pointData.LineColor = c;
                                pointData.ScaleName = id;
                                // s is the 1-based slot of the value within the day. A "-1" adds
                                // no point but still advances s, so ["37","-1","38"] plots slots 1
                                // and 3.
                                int s = 1;
                                foreach (string str in oneDay.DayDatas[j].Value)
                                {

                                    if (str != "-1")
                                    {
                                        PointF point;
                                        // Casts Parent to TestGrid to use its StartCell, so
                                        // painting fails unless the panel sits inside a TestGrid.
                                        point = DataMethod.CalPoint(oneDay.Date, s.ToString().Trim(), str,
                                                                    (Parent as TestGrid).StartCell, BigCellConfig.ColumnsSpan,
                                                                    BigCellConfig.RowsSpan, timeStart, ScaleStart,
                                                                    ScaleValue, scaleX.TimeCount,0);
                                        pointData.PointF.Add(point);
                                    }
                                    s++;
                                }
                                dataList.Add(pointData);
                            }
                        }
                    }
                }
            }
            return SortData(dataList);
        }
        /// <summary>
        /// Works on the passed list itself. When a later entry has the same scale name, its points
        /// are appended to the earlier entry, it is removed, and the scan restarts from the start.
        /// For example, names A, B, A become A (both point sets, in order) and B.
        /// </summary>
        private List<PointData> SortData(List<PointData> Data)
        {
            List<PointData> data = Data;
            for (int i = 0; i < data.Count - 1; i++)
            {
                for (int j = i + 1; j < data.Count; j++)
                {
                    if (data[i].ScaleName == data[j].ScaleName)
                    {
                        List<PointF> p = new List<PointF>();
                        // Copies the earlier entry's points before the later entry's points are
                        // appended.
                        p = data[i].PointF.ToList();
                        foreach (var t in data[j].PointF)
                        {
                            p.Add(t);
                        }
                        data[i].PointF = p;
                        data.RemoveAt(j);
                        i = -1;
                        break;
                    }
                }
            }
            return data;
        }
    }
}
