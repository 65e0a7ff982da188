// 图表: 以数据表的一列为 X 轴分类, 若干列为 Y 值, 画柱形图, 饼图或折线图.
// talvaNex (175) 与 Base.Nurse.Report (047) 共用本文件 (见 DataSource/IDataSource.cs); 047 的图表类型与选项更多.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
using Base.Nurse.Report.DataSource;
using Base.Nurse.Report.PrintPage;
#else
using RD = talvaNex.Designer;
using talvaNex.DataSource;
using talvaNex.PrintPage;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 图表类型.
	/// </summary>
	public enum ChartType
	{
		Bar,
#if NURSEREPORT
		Pie,
		Zline,
		Ring,
		Dashboard,
		Dev_Bar,
		Dev_BarStacked,
		Dev_BarStacked100,
		Dev_Line,
		Dev_StepLine,
		Dev_Spline,
		Dev_Point,
		Dev_Bubble,
		Dev_Pie,
		Dev_Doughnut,
		Dev_Funnel,
		Dev_Area,
		Dev_SplineArea,
		Dev_Radar,
		Dev_RadarLine,
		Dev_RadarArea,
		Dev_Mixed
#else
		Bar3D,
		Pie,
		Zline
#endif
	}

	/// <summary>
	/// 图表. 打印时逐行读 XColumn 所在的数据表: 每行的 XColumn 为一个分类, 每个 YColumns 列为一个系列.
	/// </summary>
	[Description("String.Chart")]
	[Designer(typeof(RD.ChartDesigner))]
	public class Chart : jalmeDorShape
	{
		private ChartType fChartType = ChartType.Bar;
		private bool fDisplayline = true;
		private bool fDisplayLegend = true;
		private bool fDisplayValue = false;
		private bool fDisplayXcol = true;
		private bool fDisplayYcol = true;
		private Color fDrawBackColor = Color.White;
		private IColumn fXColumn = null;
		private ArrayList fYColumns = new ArrayList();

		public Chart()
			: base()
		{
			this.Width = 300;
			this.Height = 200;
		}

		#region 属性
		[ShowProperty(true), Category("Chart")]
		public ChartType ChartType
		{
			get { return fChartType; }
			set { fChartType = value; Invalidate(); }
		}

		/// <summary>
		/// 画网格线.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool Displayline
		{
			get { return fDisplayline; }
			set { fDisplayline = value; Invalidate(); }
		}

		[ShowProperty(true), Category("Chart")]
		public bool DisplayLegend
		{
			get { return fDisplayLegend; }
			set { fDisplayLegend = value; Invalidate(); }
		}

		[ShowProperty(true), Category("Chart")]
		public bool DisplayValue
		{
			get { return fDisplayValue; }
			set { fDisplayValue = value; Invalidate(); }
		}

		/// <summary>
		/// 显示 X 轴分类文字.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool DisplayXcol
		{
			get { return fDisplayXcol; }
			set { fDisplayXcol = value; Invalidate(); }
		}

		/// <summary>
		/// 显示 Y 轴刻度文字.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool DisplayYcol
		{
			get { return fDisplayYcol; }
			set { fDisplayYcol = value; Invalidate(); }
		}

		[ShowProperty(true), Category("Chart")]
		public Color DrawBackColor
		{
			get { return fDrawBackColor; }
			set { fDrawBackColor = value; Invalidate(); }
		}

		[Browsable(false)]
		public IColumn XColumn
		{
			get { return fXColumn; }
			set { fXColumn = value; Invalidate(); }
		}

		/// <summary>
		/// Y 值的列(IColumn), 须与 XColumn 在同一数据表.
		/// </summary>
		[Browsable(false)]
		public ArrayList YColumns
		{
			get { return fYColumns; }
			set { fYColumns = value == null ? new ArrayList() : value; Invalidate(); }
		}

#if NURSEREPORT
		private bool fDisplayYline = true;
		private bool fDisplayXline = false;
		private bool fDisplayLegendBottom = false;
		private bool fDisplayHorizontal = false;
		private bool fDisplay3D = false;
		private bool fMultipleAxisY = false;
		private int fPointY = 0;
		private int fPointYcount = 10;
		private int fPointXcount = 10;
		private string fChartPalette = "";
		private int fChartPaletteIndex = 0;
		private int fMixed1 = 0, fMixed2 = 0, fMixed3 = 0, fMixed4 = 0, fMixed5 = 0;
		private IColumn fWeightColumn = null;
		private IColumn fReportInfo = null;
		private string fReportColumnName = "";
		private string fReportName = "";
		private string fReportSumColumnName = "";

		/// <summary>
		/// 画 Y 方向的网格线(横线).
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool DisplayYline { get { return fDisplayYline; } set { fDisplayYline = value; Invalidate(); } }
		/// <summary>
		/// 画 X 方向的网格线(竖线).
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool DisplayXline { get { return fDisplayXline; } set { fDisplayXline = value; Invalidate(); } }
		/// <summary>
		/// 图例放在底部(否则在右边).
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool DisplayLegendBottom { get { return fDisplayLegendBottom; } set { fDisplayLegendBottom = value; Invalidate(); } }
		/// <summary>
		/// 柱形横向画.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool DisplayHorizontal { get { return fDisplayHorizontal; } set { fDisplayHorizontal = value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public bool Display3D { get { return fDisplay3D; } set { fDisplay3D = value; Invalidate(); } }
		/// <summary>
		/// 每个系列各自的 Y 轴范围(各系列按自己的最大值缩放).
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public bool MultipleAxisY { get { return fMultipleAxisY; } set { fMultipleAxisY = value; Invalidate(); } }
		/// <summary>
		/// Y 轴的起点值.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public int PointY { get { return fPointY; } set { fPointY = value; Invalidate(); } }
		/// <summary>
		/// Y 轴刻度数.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public int PointYcount { get { return fPointYcount; } set { fPointYcount = value; Invalidate(); } }
		/// <summary>
		/// 最多显示的 X 分类数.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public int PointXcount { get { return fPointXcount; } set { fPointXcount = value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public string ChartPalette { get { return fChartPalette; } set { fChartPalette = value == null ? "" : value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public int ChartPaletteIndex { get { return fChartPaletteIndex; } set { fChartPaletteIndex = value; Invalidate(); } }
		/// <summary>
		/// 混合图(Dev_Mixed)中前五个系列各自的图形: 0 柱形, 1 折线, 2 面积.
		/// </summary>
		[ShowProperty(true), Category("Chart")]
		public int Mixed1 { get { return fMixed1; } set { fMixed1 = value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public int Mixed2 { get { return fMixed2; } set { fMixed2 = value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public int Mixed3 { get { return fMixed3; } set { fMixed3 = value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public int Mixed4 { get { return fMixed4; } set { fMixed4 = value; Invalidate(); } }
		[ShowProperty(true), Category("Chart")]
		public int Mixed5 { get { return fMixed5; } set { fMixed5 = value; Invalidate(); } }
		/// <summary>
		/// 气泡图的气泡大小列.
		/// </summary>
		[Browsable(false)]
		public IColumn WeightColumn { get { return fWeightColumn; } set { fWeightColumn = value; Invalidate(); } }
		/// <summary>
		/// 图表标题所取的列.
		/// </summary>
		[Browsable(false)]
		public IColumn ReportInfo { get { return fReportInfo; } set { fReportInfo = value; Invalidate(); } }
		public string ReportColumnName { get { return fReportColumnName; } set { fReportColumnName = value == null ? "" : value; } }
		public string ReportName { get { return fReportName; } set { fReportName = value == null ? "" : value; } }
		public string ReportSumColumnName { get { return fReportSumColumnName; } set { fReportSumColumnName = value == null ? "" : value; } }
#endif
		#endregion

		#region 取数据
		/// <summary>
		/// 图表的数据: 分类名与每个系列在该分类的值.
		/// </summary>
		private class ChartData
		{
			public ArrayList Labels = new ArrayList();
			public ArrayList Series = new ArrayList();
			public ArrayList Values = new ArrayList();
		}

		private ChartData GetData(bool sample)
		{
			ChartData data = new ChartData();
			if (sample || fXColumn == null || fXColumn.DataTable() == null || fYColumns.Count == 0)
			{
				data.Series.Add("Y1");
				data.Series.Add("Y2");
				for (int i = 1; i <= 4; i++)
				{
					data.Labels.Add("X" + i.ToString());
					data.Values.Add(new double[] { i * 10, 50 - i * 8 });
				}
				return data;
			}
			IDataTable table = fXColumn.DataTable();
			foreach (object o in fYColumns)
			{
				if (o is IColumn) data.Series.Add(((IColumn)o).ColumnName());
			}
			int position = table.Position();
			int count = table.RowCount();
#if NURSEREPORT
			if (fPointXcount > 0 && count > fPointXcount) count = fPointXcount;
#endif
			table.First();
			for (int i = 0; i < count; i++)
			{
				table.Goto(i);
				data.Labels.Add(DBText.ColumnText(fXColumn));
				double[] values = new double[data.Series.Count];
				int k = 0;
				foreach (object o in fYColumns)
				{
					if (!(o is IColumn)) continue;
					object v = table.DataValue(((IColumn)o).ColumnName());
					double d = 0;
					if (v != null && !(v is DBNull)) double.TryParse(v.ToString(), out d);
					values[k++] = d;
				}
				data.Values.Add(values);
			}
			if (position >= 0) table.Goto(position);
			return data;
		}
		#endregion

		#region 画图
		private static readonly Color[] fColors = new Color[] {
			Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
			Color.DarkOrange, Color.CadetBlue, Color.OliveDrab, Color.Sienna, Color.SlateGray };

		private Color SeriesColor(int index)
		{
			int offset = 0;
#if NURSEREPORT
			offset = fChartPaletteIndex;
#endif
			return fColors[(index + offset) % fColors.Length];
		}

		private enum Kind { Bar, Pie, Line }

		private Kind ChartKind
		{
			get
			{
				switch (fChartType)
				{
					case ChartType.Pie:
#if NURSEREPORT
					case ChartType.Ring:
					case ChartType.Dashboard:
					case ChartType.Dev_Pie:
					case ChartType.Dev_Doughnut:
					case ChartType.Dev_Funnel:
#endif
						return Kind.Pie;
					case ChartType.Zline:
#if NURSEREPORT
					case ChartType.Dev_Line:
					case ChartType.Dev_StepLine:
					case ChartType.Dev_Spline:
					case ChartType.Dev_Point:
					case ChartType.Dev_Area:
					case ChartType.Dev_SplineArea:
					case ChartType.Dev_Radar:
					case ChartType.Dev_RadarLine:
					case ChartType.Dev_RadarArea:
#endif
						return Kind.Line;
					default:
						return Kind.Bar;
				}
			}
		}

		/// <summary>
		/// 在矩形 rect 内画图表.
		/// </summary>
		private void Draw(IPrintPage g, Rectangle rect, ChartData data)
		{
			g.FillRectangle(new SolidBrush(fDrawBackColor), rect);
			Font font = this.Font;
			Brush textBrush = new SolidBrush(this.ForeColor);
			Rectangle plot = Rectangle.Inflate(rect, -4, -4);

			// 图例在右边.
			if (fDisplayLegend && data.Series.Count > 0 && ChartKind != Kind.Pie)
			{
				int legendWidth = 0;
				foreach (string s in data.Series)
					legendWidth = Math.Max(legendWidth, (int)g.MeasureString(s, font).Width + 16);
				int ly = plot.Top;
				for (int i = 0; i < data.Series.Count; i++)
				{
					g.FillRectangle(new SolidBrush(SeriesColor(i)), plot.Right - legendWidth, ly + 3, 10, 10);
					g.DrawString((string)data.Series[i], font, textBrush, plot.Right - legendWidth + 13, ly);
					ly += font.Height + 2;
				}
				plot.Width -= legendWidth + 4;
			}
			if (plot.Width <= 10 || plot.Height <= 10) return;

			if (ChartKind == Kind.Pie)
			{
				DrawPie(g, plot, data, font, textBrush);
				return;
			}

			double max = 0;
			foreach (double[] values in data.Values)
				foreach (double v in values) max = Math.Max(max, v);
			if (max <= 0) max = 1;
			double min = 0;
#if NURSEREPORT
			min = fPointY;
			if (min >= max) min = 0;
#endif
			int axisLeft = fDisplayYcol ? (int)g.MeasureString(max.ToString("0.##"), font).Width + 4 : 0;
			int axisBottom = fDisplayXcol ? font.Height + 2 : 0;
			Rectangle area = new Rectangle(plot.Left + axisLeft, plot.Top, plot.Width - axisLeft, plot.Height - axisBottom);
			if (area.Width <= 0 || area.Height <= 0) return;
			Pen axisPen = new Pen(Color.Black);
			Pen gridPen = new Pen(Color.LightGray);
			int ticks = 5;
#if NURSEREPORT
			if (fPointYcount > 0) ticks = fPointYcount;
#endif
			for (int t = 0; t <= ticks; t++)
			{
				int y = area.Bottom - (int)((double)area.Height * t / ticks);
				if (fDisplayline && t > 0) g.DrawLine(gridPen, area.Left, y, area.Right, y);
				if (fDisplayYcol)
				{
					string s = (min + (max - min) * t / ticks).ToString("0.##");
					g.DrawString(s, font, textBrush, plot.Left, y - font.Height / 2);
				}
			}
			g.DrawLine(axisPen, area.Left, area.Top, area.Left, area.Bottom);
			g.DrawLine(axisPen, area.Left, area.Bottom, area.Right, area.Bottom);

			int n = data.Labels.Count;
			if (n == 0) return;
			float slot = (float)area.Width / n;
			int series = Math.Max(1, data.Series.Count);
			PointF[] last = new PointF[series];
			for (int i = 0; i < n; i++)
			{
				float x = area.Left + slot * i;
				double[] values = (double[])data.Values[i];
				if (fDisplayXcol)
				{
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Center;
					g.DrawString((string)data.Labels[i], font, textBrush, new RectangleF(x, area.Bottom + 1, slot, font.Height + 1), sf);
				}
				for (int s = 0; s < values.Length; s++)
				{
					double v = Math.Max(min, Math.Min(max, values[s]));
					float h = (float)((v - min) / (max - min) * area.Height);
					if (ChartKind == Kind.Bar)
					{
						float bw = slot * 0.8f / series;
						float bx = x + slot * 0.1f + bw * s;
						g.FillRectangle(new SolidBrush(SeriesColor(s)), bx, area.Bottom - h, bw, h);
						if (fDisplayValue) g.DrawString(values[s].ToString("0.##"), font, textBrush, bx, area.Bottom - h - font.Height);
					}
					else
					{
						PointF p = new PointF(x + slot / 2, area.Bottom - h);
						if (i > 0) g.DrawLine(new Pen(SeriesColor(s), 2), last[s], p);
						g.FillEllipse(new SolidBrush(SeriesColor(s)), p.X - 2, p.Y - 2, 4, 4);
						if (fDisplayValue) g.DrawString(values[s].ToString("0.##"), font, textBrush, p.X, p.Y - font.Height);
						last[s] = p;
					}
				}
			}
		}

		/// <summary>
		/// 饼图: 第一个系列, 每个分类一块.
		/// </summary>
		private void DrawPie(IPrintPage g, Rectangle plot, ChartData data, Font font, Brush textBrush)
		{
			double total = 0;
			foreach (double[] values in data.Values)
				if (values.Length > 0 && values[0] > 0) total += values[0];
			int legendWidth = 0;
			if (fDisplayLegend)
			{
				foreach (string s in data.Labels)
					legendWidth = Math.Max(legendWidth, (int)g.MeasureString(s, font).Width + 16);
			}
			int d = Math.Min(plot.Width - legendWidth, plot.Height);
			if (d <= 0 || total <= 0) return;
			Rectangle pie = new Rectangle(plot.Left, plot.Top + (plot.Height - d) / 2, d, d);
			float start = -90;
			int ly = plot.Top;
			for (int i = 0; i < data.Values.Count; i++)
			{
				double[] values = (double[])data.Values[i];
				double v = values.Length > 0 && values[0] > 0 ? values[0] : 0;
				float sweep = (float)(v / total * 360);
				g.FillPie(new SolidBrush(SeriesColor(i)), pie, start, sweep);
				if (fDisplayValue && sweep > 0)
				{
					double a = (start + sweep / 2) * Math.PI / 180;
					g.DrawString(v.ToString("0.##"), font, textBrush, (float)(pie.Left + d / 2 + Math.Cos(a) * d / 3), (float)(pie.Top + d / 2 + Math.Sin(a) * d / 3));
				}
				start += sweep;
				if (fDisplayLegend)
				{
					g.FillRectangle(new SolidBrush(SeriesColor(i)), plot.Right - legendWidth, ly + 3, 10, 10);
					g.DrawString((string)data.Labels[i], font, textBrush, plot.Right - legendWidth + 13, ly);
					ly += font.Height + 2;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int b = this.BorderWidth;
			Draw(new jalmeDorGraphics(e.Graphics), new Rectangle(b, b, this.Width - b * 2, this.Height - b * 2), GetData(true));
		}

		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			int top = this.Top - bandTop + printTop;
			int b = this.BorderWidth;
			Draw(printPage, new Rectangle(this.Left + b, top + b, this.Width - b * 2, this.Height - b * 2), GetData(false));
			base.DoPrint(printPage, printTop, bandTop);
		}
		#endregion
	}
}
