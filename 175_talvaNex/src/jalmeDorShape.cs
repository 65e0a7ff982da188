// 有边框的报表元件的基类: 文本, 图像, 富文本, 线条等. 打印时由带区调用 DoPrint.
// talvaNex (175) 与 Base.Nurse.Report (047) 共用本文件 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	/// <summary>
	/// 有边框和背景的报表元件. 坐标为设计时在页上的位置; 打印时元件相对其带区的位置不变,
	/// 带区打印到 printTop 处, 所以元件打印在 Top - bandTop + printTop.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class jalmeDorShape : ReportControl
	{
		protected bool fDrawLeftBorder = true;
		protected bool fDrawTopBorder = true;
		protected bool fDrawRightBorder = true;
		protected bool fDrawBottomBorder = true;
		private int fBorderWidth = 1;
		private Color fBorderColor = Color.Black;

		/// <summary>
		/// 打印时内容比设计高度多出的高度(m_mthGetIncHeight 算出), 带区据此增高.
		/// </summary>
		protected int fIncHeight = 0;

		protected jalmeDorShape()
			: base()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			this.BackColor = Color.Transparent;
			this.Width = 100;
			this.Height = 20;
		}

		#region 边框
		[ShowProperty(true)]
		[Category("Border"), DefaultValue(true)]
		public bool DrawLeftBorder
		{
			get { return fDrawLeftBorder; }
			set
			{
				if (fDrawLeftBorder != value)
				{
					fDrawLeftBorder = value;
					Invalidate();
				}
			}
		}

		[ShowProperty(true)]
		[Category("Border"), DefaultValue(true)]
		public bool DrawTopBorder
		{
			get { return fDrawTopBorder; }
			set
			{
				if (fDrawTopBorder != value)
				{
					fDrawTopBorder = value;
					Invalidate();
				}
			}
		}

		[ShowProperty(true)]
		[Category("Border"), DefaultValue(true)]
		public bool DrawRightBorder
		{
			get { return fDrawRightBorder; }
			set
			{
				if (fDrawRightBorder != value)
				{
					fDrawRightBorder = value;
					Invalidate();
				}
			}
		}

		[ShowProperty(true)]
		[Category("Border"), DefaultValue(true)]
		public bool DrawBottomBorder
		{
			get { return fDrawBottomBorder; }
			set
			{
				if (fDrawBottomBorder != value)
				{
					fDrawBottomBorder = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 边框宽度, 内容向内缩进同样的宽度.
		/// </summary>
		[ShowProperty(true)]
		[Category("Border"), DefaultValue(1)]
		public int BorderWidth
		{
			get { return fBorderWidth; }
			set
			{
				if (value < 0) value = 0;
				if (fBorderWidth != value)
				{
					fBorderWidth = value;
					Invalidate();
				}
			}
		}

		[ShowProperty(true)]
		[Category("Border")]
		public Color BorderColor
		{
			get { return fBorderColor; }
			set
			{
				fBorderColor = value;
				Invalidate();
			}
		}
		#endregion

		/// <summary>
		/// 最近一次 m_mthGetIncHeight 算出的增高, 不大于0时按设计高度打印.
		/// </summary>
		[Browsable(false)]
		public int IncHeight
		{
			get { return fIncHeight; }
		}

		/// <summary>
		/// 计算打印时内容需要的增高. 基类内容大小固定, 增高为0.
		/// </summary>
		public virtual void m_mthGetIncHeight(int printTop, int bandTop)
		{
			fIncHeight = 0;
		}

		/// <summary>
		/// 打印背景和边框. 子类先调用它, 再在同一矩形内打印内容.
		/// </summary>
		public virtual void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			int top = this.Top - bandTop + printTop;
			if (this.BackColor.A != 0)
			{
				printPage.FillRectangle(new SolidBrush(this.BackColor), this.Left, top, this.Width, this.Height);
			}
			DrawBorders(printPage, null, this.Left, top);
		}

		/// <summary>
		/// 在打印页或设计时的 Graphics 上画边框, 线画在元件矩形之内.
		/// </summary>
		private void DrawBorders(IPrintPage printPage, Graphics g, int left, int top)
		{
			if (fBorderWidth <= 0) return;
			Pen pen = new Pen(fBorderColor, fBorderWidth);
			float half = fBorderWidth / 2f;
			float l = left + half;
			float t = top + half;
			float r = left + this.Width - half;
			float b = top + this.Height - half;
			if (fDrawLeftBorder) Line(printPage, g, pen, l, top, l, top + this.Height);
			if (fDrawTopBorder) Line(printPage, g, pen, left, t, left + this.Width, t);
			if (fDrawRightBorder) Line(printPage, g, pen, r, top, r, top + this.Height);
			if (fDrawBottomBorder) Line(printPage, g, pen, left, b, left + this.Width, b);
			pen.Dispose();
		}

		private static void Line(IPrintPage printPage, Graphics g, Pen pen, float x1, float y1, float x2, float y2)
		{
			if (printPage != null)
				printPage.DrawLine(pen, x1, y1, x2, y2);
			else
				g.DrawLine(pen, x1, y1, x2, y2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawBorders(null, e.Graphics, 0, 0);
			// 设计时没有边框的元件画一个浅色虚框, 以便看到和选中它.
			if (this.DesignMode && (fBorderWidth <= 0 || !(fDrawLeftBorder || fDrawTopBorder || fDrawRightBorder || fDrawBottomBorder)))
			{
				using (Pen pen = new Pen(Color.Silver))
				{
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
				}
			}
		}
	}
}
