// 文本元件的基类: 标签, 数据字段, 表达式, 年龄等. 175 中在 talvaNex.Component,
// 047 中在 Base.Nurse.Report (设计器按 Base.Nurse.Report.TextShape 使用它). 两处共用本文件 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 文本元件: 设计时显示 ShowText, 打印时打印 PrintText, 按 TextAlignment 在边框内对齐, 自动换行.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class TextShape : jalmeDorShape
	{
		private string fShowText = "";
		private ContentAlignment fTextAlignment = ContentAlignment.TopLeft;

		protected TextShape()
			: base()
		{
		}

		/// <summary>
		/// 设计时显示的文本.
		/// </summary>
		[Browsable(false)]
		public string ShowText
		{
			get { return fShowText; }
			set
			{
				fShowText = value == null ? "" : value;
				Invalidate();
			}
		}

		[ShowProperty(true)]
		[Category("Main"), DefaultValue(ContentAlignment.TopLeft)]
		public ContentAlignment TextAlignment
		{
			get { return fTextAlignment; }
			set
			{
				if (fTextAlignment != value)
				{
					fTextAlignment = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 打印的文本. 子类取数据或表达式的值.
		/// </summary>
		[Browsable(false)]
		public virtual string PrintText
		{
			get { return fShowText; }
		}

		/// <summary>
		/// 由 TextAlignment 得到水平与垂直对齐.
		/// </summary>
		protected StringFormat GetStringFormat()
		{
			StringFormat sf = new StringFormat();
			switch (fTextAlignment)
			{
				case ContentAlignment.TopLeft: sf.Alignment = StringAlignment.Near; sf.LineAlignment = StringAlignment.Near; break;
				case ContentAlignment.TopCenter: sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Near; break;
				case ContentAlignment.TopRight: sf.Alignment = StringAlignment.Far; sf.LineAlignment = StringAlignment.Near; break;
				case ContentAlignment.MiddleLeft: sf.Alignment = StringAlignment.Near; sf.LineAlignment = StringAlignment.Center; break;
				case ContentAlignment.MiddleCenter: sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center; break;
				case ContentAlignment.MiddleRight: sf.Alignment = StringAlignment.Far; sf.LineAlignment = StringAlignment.Center; break;
				case ContentAlignment.BottomLeft: sf.Alignment = StringAlignment.Near; sf.LineAlignment = StringAlignment.Far; break;
				case ContentAlignment.BottomCenter: sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Far; break;
				case ContentAlignment.BottomRight: sf.Alignment = StringAlignment.Far; sf.LineAlignment = StringAlignment.Far; break;
			}
			return sf;
		}

		/// <summary>
		/// 边框以内的文本矩形.
		/// </summary>
		protected RectangleF TextRectangle(int left, int top)
		{
			int b = this.BorderWidth;
			return new RectangleF(left + b, top + b, Math.Max(0, this.Width - b * 2), Math.Max(0, this.Height - b * 2));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString(fShowText, this.Font, brush, TextRectangle(0, 0), GetStringFormat());
			}
		}

		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			base.DoPrint(printPage, printTop, bandTop);
			int top = this.Top - bandTop + printTop;
			string text = this.PrintText;
			if (text == null || text == "") return;
			printPage.DrawString(text, this.Font, new SolidBrush(this.ForeColor), TextRectangle(this.Left, top), GetStringFormat());
		}
	}
}
