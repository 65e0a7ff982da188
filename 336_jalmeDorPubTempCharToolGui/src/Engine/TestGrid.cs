using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using jalmeDor.Pub.TempCharTool.ValueObject;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 体温单表格：设计时编辑格子（DrawCell），使用时在 StartCell 起的组合格子区域内按刻度画出各项数据的曲线。
    /// 格子按 10 像素计算坐标（见 DataMethod.CalPoint）。
    /// </summary>
    public class TestGrid : SourceGrid.Grid
    {
        /// <summary>
        /// 一条曲线的绘制数据
        /// </summary>
        public class PointData
        {
            public string ScaleName;
            public int DarwType;
            public Color LineColor;
            public int LampDrawMark;
            public List<PointF> PointF = new List<PointF>();
            /// <summary>
            /// 与 PointF 一一对应的快捷录入（降温）点，无降温时与原点相同
            /// </summary>
            public List<PointF> FastDown = new List<PointF>();
        }

        /// <summary>
        /// 格子类型（DrawCell.Type）
        /// </summary>
        public enum CellType
        {
            /// <summary>
            /// 事件文字格子（与 enmTempCellType.ThingCell 相同）
            /// </summary>
            Level0Criterion = enmTempCellType.ThingCell
        }

        #region 属性
        /// <summary>
        /// 默认数据处理的起始单元（曲线区域的左下角参照格）
        /// </summary>
        public Position StartCell = Position.Empty;
        /// <summary>
        /// 曲线区域的组合格子设置
        /// </summary>
        public clsTempCharData.OneBCell BigCellConfig;
        /// <summary>
        /// Y 轴刻度
        /// </summary>
        public List<clsTempCharData.ScaleY> ScaleYs;
        /// <summary>
        /// X 轴时间设置
        /// </summary>
        public clsTempCharData.ScaleX scaleX;
        /// <summary>
        /// 所有日期的数据
        /// </summary>
        public List<clsTempCharData.OneDayData> AllDayData;
        /// <summary>
        /// 病人事件（入院、手术等）
        /// </summary>
        public List<ThingsData> PatientData;
        /// <summary>
        /// 设计时保存的格子
        /// </summary>
        public DrawCell[][] tempCells;
        /// <summary>
        /// 页面开始日期
        /// </summary>
        public string startDate;
        /// <summary>
        /// 状态（事件）文字所在的格子
        /// </summary>
        public List<Position> isStatusPaintCells = new List<Position>();
        public bool hasSearchStatusCellAgain = false;
        /// <summary>
        /// 是否绘画曲线
        /// </summary>
        public bool OpenDrawLine = false;
        public bool OpenRender = false;
        /// <summary>
        /// 设计模式（格子可编辑、可选择）
        /// </summary>
        public bool isDesign = false;
        /// <summary>
        /// 事件文字横排
        /// </summary>
        public bool IsThingsLandscape = false;
        public bool OnlyDisPlayDataDays = false;
        public bool OnlyDisPlayDataDaysBySelectDays = false;
        public int HeadRow = 0;
        public int HeadColumns = 0;
        #endregion

        public TestGrid()
        {
            DefaultWidth = 10;
            DefaultHeight = 10;
        }

        public TestGrid(IContainer container)
            : this()
        {
            if (container != null) container.Add(this);
        }

        #region 行列
        /// <summary>
        /// 默认表格：50 行 × 70 列的空白 DrawCell
        /// </summary>
        public void DefautLoad()
        {
            Redim(0, 0);
            addColumns(70);
            addRows(50);
        }

        /// <summary>
        /// 在末尾增加行，并放入 DrawCell
        /// </summary>
        public void addRows(int count)
        {
            for (int n = 0; n < count; n++)
            {
                int row = RowsCount;
                Rows.Insert(row);
                Rows[row].Height = DefaultHeight;
                for (int c = 0; c < ColumnsCount; c++)
                    this[row, c] = m_objNewCell();
            }
        }

        /// <summary>
        /// 在末尾增加列，并放入 DrawCell
        /// </summary>
        public void addColumns(int count)
        {
            for (int n = 0; n < count; n++)
            {
                int col = ColumnsCount;
                Columns.Insert(col);
                Columns[col].Width = DefaultWidth;
                for (int r = 0; r < RowsCount; r++)
                    this[r, col] = m_objNewCell();
            }
        }

        public void delRows(int count)
        {
            count = Math.Min(count, RowsCount);
            if (count > 0) Rows.RemoveRange(RowsCount - count, count);
        }

        public void delColumns(int count)
        {
            count = Math.Min(count, ColumnsCount);
            if (count > 0) Columns.RemoveRange(ColumnsCount - count, count);
        }

        /// <summary>
        /// 删除当前选中格子所在的行
        /// </summary>
        public void DelThisRow(object sender, EventArgs e)
        {
            Position p = Selection.ActivePosition;
            if (p.IsEmpty() || p.Row >= RowsCount) return;
            Rows.Remove(p.Row);
        }

        /// <summary>
        /// 删除当前选中格子所在的列
        /// </summary>
        public void DelThisColumns(object sender, EventArgs e)
        {
            Position p = Selection.ActivePosition;
            if (p.IsEmpty() || p.Column >= ColumnsCount) return;
            Columns.Remove(p.Column);
        }

        private DrawCell m_objNewCell()
        {
            DrawCell cell = new DrawCell(this);
            cell.Value = PublicMethod.TurnToRichText("");
            cell.CanEdit = isDesign;
            return cell;
        }

        public int getWidth()
        {
            int w = 0;
            for (int c = 0; c < ColumnsCount; c++) w += Columns[c].Width;
            return w + 1;
        }

        public int getHeight()
        {
            int h = 0;
            for (int r = 0; r < RowsCount; r++) h += Rows[r].Height;
            return h + 1;
        }
        #endregion

        #region 曲线数据
        /// <summary>
        /// 取得所有数据的绘画坐标（相对于表格左上角），同名刻度的数据合为一条
        /// </summary>
        public List<PointData> getData(List<clsTempCharData.OneDayData> AllDayData, List<clsTempCharData.ScaleY> ScaleYs,
            clsTempCharData.OneBCell BigCellConfig, clsTempCharData.ScaleX scaleX)
        {
            List<PointData> dataList = new List<PointData>();
            if (AllDayData == null || ScaleYs == null || BigCellConfig == null || scaleX == null || StartCell.IsEmpty())
                return dataList;
            string timeStart = m_strStartDate(AllDayData);
            int intTimeCount = Math.Max(1, scaleX.TimeCount);
            int intDays = BigCellConfig.ContainColumns > 0 ? BigCellConfig.ContainColumns : 7;
            // 只显示有数据的日期时，第 n 个有数据的日期画在第 n 天的位置
            List<DateTime> lstDataDays = new List<DateTime>();
            foreach (clsTempCharData.OneDayData d in AllDayData)
                if (!lstDataDays.Contains(Convert.ToDateTime(d.Date).Date)) lstDataDays.Add(Convert.ToDateTime(d.Date).Date);
            lstDataDays = PublicMethod.SortDateTime(lstDataDays);
            bool blnOnlyDataDays = OnlyDisPlayDataDays || OnlyDisPlayDataDaysBySelectDays;
            foreach (clsTempCharData.OneDayData oneDay in AllDayData)
            {
                int intDayIndex = (Convert.ToDateTime(oneDay.Date).Date - Convert.ToDateTime(timeStart).Date).Days;
                string strDate = oneDay.Date;
                if (blnOnlyDataDays)
                {
                    intDayIndex = lstDataDays.IndexOf(Convert.ToDateTime(oneDay.Date).Date) - Math.Max(0, lstDataDays.IndexOf(Convert.ToDateTime(timeStart).Date));
                    strDate = Convert.ToDateTime(timeStart).Date.AddDays(intDayIndex).ToString();
                }
                foreach (clsTempCharData.OneDateNColumnsData dayData in oneDay.DayDatas)
                {
                    if (dayData.ScaleID == null) continue;
                    foreach (clsTempCharData.ScaleY scale in ScaleYs)
                    {
                        if (scale.ScaleName == null || scale.ScaleName.Trim() != dayData.ScaleID.Trim()) continue;
                        PointData pointData = new PointData();
                        pointData.ScaleName = dayData.ScaleID;
                        pointData.DarwType = scale.MarkType;
                        pointData.LineColor = string.IsNullOrEmpty(scale.LineColor) ? Color.Black : PublicMethod.TurnStringToColor(scale.LineColor);
                        pointData.LampDrawMark = scale.LampDrawMark;
                        double dblMin = Convert.ToDouble(scale.ScaleStart);
                        double dblMax = dblMin + Convert.ToDouble(scale.ScaleValue) * Math.Max(1, BigCellConfig.ContainRows);
                        int s = 1;
                        for (int i = 0; i < dayData.Value.Count; i++, s++)
                        {
                            string str = dayData.Value[i];
                            double dblValue;
                            if (string.IsNullOrEmpty(str) || str == "-1" || !double.TryParse(str, out dblValue)
                                || dblValue == dblMin || intDayIndex < 0 || intDayIndex >= intDays)
                                continue;
                            PointF point = new PointF(10000, 10000);
                            if (dblValue > dblMin && dblValue <= dblMax)
                                point = DataMethod.CalPoint(strDate, s.ToString(), str, StartCell, BigCellConfig.ColumnsSpan,
                                    BigCellConfig.RowsSpan, timeStart, scale.ScaleStart, scale.ScaleValue, intTimeCount, 0);
                            PointF fast = point;
                            float fltFast;
                            if (point.X != 10000 && i < dayData.FastDownValue.Count && float.TryParse(dayData.FastDownValue[i], out fltFast)
                                && fltFast > dblMin && fltFast <= dblMax && fltFast.ToString() != str)
                                fast = DataMethod.CalPoint(strDate, s.ToString(), dayData.FastDownValue[i], StartCell, BigCellConfig.ColumnsSpan,
                                    BigCellConfig.RowsSpan, timeStart, scale.ScaleStart, scale.ScaleValue, intTimeCount, 0);
                            pointData.PointF.Add(point);
                            pointData.FastDown.Add(fast);
                        }
                        dataList.Add(pointData);
                    }
                }
            }
            // 同名刻度合并，点按 X 排序
            List<PointData> result = new List<PointData>();
            foreach (PointData d in dataList)
            {
                PointData same = result.FirstOrDefault(x => x.ScaleName == d.ScaleName);
                if (same == null) result.Add(d);
                else { same.PointF.AddRange(d.PointF); same.FastDown.AddRange(d.FastDown); }
            }
            foreach (PointData d in result)
            {
                List<int> order = Enumerable.Range(0, d.PointF.Count).Where(i => d.PointF[i].X != 10000).OrderBy(i => d.PointF[i].X).ToList();
                d.PointF = order.Select(i => d.PointF[i]).ToList();
                d.FastDown = order.Select(i => d.FastDown[i]).ToList();
            }
            return result;
        }

        /// <summary>
        /// 页面的开始日期：startDate，没有时取数据中最早的日期
        /// </summary>
        private string m_strStartDate(List<clsTempCharData.OneDayData> AllDayData)
        {
            DateTime dtm;
            if (!string.IsNullOrEmpty(startDate) && DateTime.TryParse(startDate, out dtm)) return dtm.Date.ToString();
            List<DateTime> lst = new List<DateTime>();
            foreach (clsTempCharData.OneDayData d in AllDayData) lst.Add(Convert.ToDateTime(d.Date));
            lst = PublicMethod.SortDateTime(lst);
            return lst.Count > 0 ? lst[0].Date.ToString() : DateTime.Today.ToString();
        }
        #endregion

        #region 绘画
        /// <summary>
        /// 把表格画到 g 上（打印用）：格子文字、边框与斜线画在 rect 起的区域内
        /// </summary>
        /// <param name="reCalData">有格子的文字需要重新计算时置 true</param>
        /// <param name="data">返回画过的文字</param>
        public void Draw(Graphics g, ref bool reCalData, ref string data, RectangleF rect, float ratio, bool isPrint)
        {
            HashSet<Range> drawn = new HashSet<Range>();
            for (int r = 0; r < RowsCount; r++)
            {
                for (int c = 0; c < ColumnsCount; c++)
                {
                    Range range = PositionToCellRange(new Position(r, c));
                    if (!drawn.Add(range)) continue;
                    Rectangle rc = PositionToRectangle(range);
                    Point o = AutoScrollPosition;
                    RectangleF cellRect = new RectangleF(rect.X + rc.X - o.X, rect.Y + rc.Y - o.Y, rc.Width, rc.Height);
                    DrawCell cell = this[range.Start] as DrawCell;
                    if (cell == null) continue;
                    string text = cell.Value == null ? "" : cell.DisplayText;
                    if (!string.IsNullOrEmpty(text))
                    {
                        data += text;
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                            Font font = cell.View.Font ?? Font;
                            g.DrawString(text, font, Brushes.Black, cellRect, sf);
                        }
                    }
                    m_mthDrawBorder(g, cell, cellRect);
                }
            }
            m_mthDrawStatus(g, new PointF(rect.X - AutoScrollPosition.X, rect.Y - AutoScrollPosition.Y));
        }

        /// <summary>
        /// 画状态格子中的事件文字（红色）：竖排从格子顶端向下写，IsThingsLandscape 时横排
        /// </summary>
        private void m_mthDrawStatus(Graphics g, PointF offset)
        {
            // 每次重画都重新找出状态格子（事件可随时加到格子上），记入 isStatusPaintCells
            {
                isStatusPaintCells = new List<Position>();
                for (int r = 0; r < RowsCount; r++)
                    for (int c = 0; c < ColumnsCount; c++)
                    {
                        DrawCell d = this[r, c] as DrawCell;
                        if (d != null && d.isStatusPaintCell && d.Range.Start == new Position(r, c)) isStatusPaintCells.Add(new Position(r, c));
                    }
                hasSearchStatusCellAgain = false;
            }
            foreach (Position pos in isStatusPaintCells)
                {
                    if (pos.Row >= RowsCount || pos.Column >= ColumnsCount) continue;
                    DrawCell cell = this[pos] as DrawCell;
                    if (cell == null || !cell.isStatusPaintCell || cell.StatusStr.Count == 0) continue;
                    Rectangle rc = PositionToRectangle(cell.Range);
                    string text = string.Join(IsThingsLandscape ? " " : "\n", cell.StatusStr.ToArray());
                    using (StringFormat sf = new StringFormat())
                    using (Font font = new Font(Font.FontFamily, 9f))
                    {
                        RectangleF area;
                        if (IsThingsLandscape)
                            area = new RectangleF(rc.X + offset.X, rc.Y + offset.Y, Math.Max(rc.Width, 200), rc.Height + 40);
                        else
                        {
                            sf.FormatFlags = StringFormatFlags.DirectionVertical;
                            area = new RectangleF(rc.X + offset.X, rc.Y + offset.Y, Math.Max(rc.Width, 14 * cell.StatusStr.Count), getHeight() - rc.Y);
                        }
                        g.DrawString(text, font, Brushes.Red, area, sf);
                    }
                }
        }

        #region 分页打印
        private int m_intPrintOffsetY = 0;
        private int m_intPrintPageNo = 0;

        /// <summary>
        /// 按 1:1 分页打印表格：每次打印一页高度的部分。
        /// shouldStop 为 true 表示本表格还有下一页；shouldChangePage 为 true 表示本表格已打印完；
        /// 只打单页/双页时，不该打的页 go 为 false（不画，调用方接着打下一页）。
        /// </summary>
        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool shouldStop, ref string buttonType,
            bool printOdd, bool printEven, ref bool go, ref bool shouldChangePage)
        {
            Rectangle bounds = e.MarginBounds;
            int total = getHeight();
            m_intPrintPageNo++;
            bool isOdd = m_intPrintPageNo % 2 == 1;
            go = !((printOdd && !isOdd) || (printEven && isOdd));
            if (go)
            {
                GraphicsState state = e.Graphics.Save();
                e.Graphics.SetClip(bounds);
                bool reCal = false;
                string data = "";
                Draw(e.Graphics, ref reCal, ref data, new RectangleF(bounds.Left, bounds.Top - m_intPrintOffsetY, getWidth(), total), 1, true);
                if (OpenDrawLine && AllDayData != null && AllDayData.Count > 0)
                    foreach (PointData d in getData(AllDayData, ScaleYs, BigCellConfig, scaleX))
                        PublicMethod.DrawLine(d.PointF, d.FastDown, e.Graphics, d.LineColor, d.DarwType, bounds.Left, bounds.Top - m_intPrintOffsetY, new List<PointF>(), d.LampDrawMark);
                e.Graphics.Restore(state);
            }
            m_intPrintOffsetY += bounds.Height;
            if (m_intPrintOffsetY < total)
            {
                shouldStop = true;
                shouldChangePage = false;
            }
            else
            {
                shouldStop = false;
                shouldChangePage = true;
                m_intPrintOffsetY = 0;
                m_intPrintPageNo = 0;
            }
        }
        #endregion

        private void m_mthDrawBorder(Graphics g, DrawCell cell, RectangleF rc)
        {
            if (cell.DrawLeft) using (Pen p = new Pen(cell.DrawLeftColor, cell.LeftBoth)) g.DrawLine(p, rc.Left, rc.Top, rc.Left, rc.Bottom);
            if (cell.DrawRight) using (Pen p = new Pen(cell.DrawRightColor, cell.RightBoth)) g.DrawLine(p, rc.Right, rc.Top, rc.Right, rc.Bottom);
            if (cell.DrawTop) using (Pen p = new Pen(cell.DrawTopColor, cell.TopBoth)) g.DrawLine(p, rc.Left, rc.Top, rc.Right, rc.Top);
            if (cell.DrawDown) using (Pen p = new Pen(cell.DrawDownColor, cell.BotBoth)) g.DrawLine(p, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
            // 斜线：1 左上至右下，2 右上至左下
            if (cell.SlashType == 1) g.DrawLine(Pens.Black, rc.Left, rc.Top, rc.Right, rc.Bottom);
            else if (cell.SlashType == 2) g.DrawLine(Pens.Black, rc.Right, rc.Top, rc.Left, rc.Bottom);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (RowsCount == 0 || ColumnsCount == 0) return;
            // 边框
            Point o = AutoScrollPosition;
            HashSet<Range> drawn = new HashSet<Range>();
            for (int r = 0; r < RowsCount; r++)
                for (int c = 0; c < ColumnsCount; c++)
                {
                    Range range = PositionToCellRange(new Position(r, c));
                    if (!drawn.Add(range)) continue;
                    DrawCell cell = this[range.Start] as DrawCell;
                    if (cell == null) continue;
                    Rectangle rc = PositionToRectangle(range);
                    if (!rc.IntersectsWith(e.ClipRectangle)) continue;
                    m_mthDrawBorder(e.Graphics, cell, rc);
                }
            // 事件文字
            m_mthDrawStatus(e.Graphics, new PointF(0, 0));
            // 曲线
            if (OpenDrawLine && AllDayData != null && AllDayData.Count > 0)
            {
                try
                {
                    foreach (PointData d in getData(AllDayData, ScaleYs, BigCellConfig, scaleX))
                        PublicMethod.DrawLine(d.PointF, d.FastDown, e.Graphics, d.LineColor, d.DarwType, o.X, o.Y, new List<PointF>(), d.LampDrawMark);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
