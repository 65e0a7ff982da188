// 条形码: 把表达式的值打印成 Code 128 条形码 (由 ZXing.Net 生成). 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
#else
using RD = talvaNex.Designer;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 条形码: Expression 编译成脚本属性 页名_元件名_Expression, 打印时其值生成条形码充满边框以内.
	/// </summary>
	[Description("String.BarCode")]
	[Designer(typeof(RD.BarCodeDesigner))]
	public class BarCode : jalmeDorShape
	{
		private string fExpression = "";

		public BarCode()
			: base()
		{
			this.DrawLeftBorder = false;
			this.DrawTopBorder = false;
			this.DrawRightBorder = false;
			this.DrawBottomBorder = false;
			this.Width = 160;
			this.Height = 50;
		}

		[ShowProperty(true)]
		[Category("Main")]
		public string Expression
		{
			get { return fExpression; }
			set
			{
				fExpression = value == null ? "" : value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString("||| " + (fExpression == "" ? "BarCode" : fExpression), this.Font, brush, this.BorderWidth, this.BorderWidth);
			}
		}

		/// <summary>
		/// 条形码图像, 值为空时为null.
		/// </summary>
		public static Bitmap CreateBarCode(string value, int width, int height)
		{
			if (value == null || value == "" || width <= 0 || height <= 0) return null;
			ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
			writer.Format = ZXing.BarcodeFormat.CODE_128;
			writer.Options = new ZXing.Common.EncodingOptions();
			writer.Options.Width = width;
			writer.Options.Height = height;
			writer.Options.Margin = 0;
			return writer.Write(value);
		}

		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			base.DoPrint(printPage, printTop, bandTop);
			if (this.Page == null) return;
			object v = this.Page.GetScriptValue(this.Page.Name + "_" + this.Name + "_Expression");
			if (v == null || v is DBNull) return;
			int b = this.BorderWidth;
			Bitmap bmp = CreateBarCode(v.ToString(), this.Width - b * 2, this.Height - b * 2);
			if (bmp == null) return;
			int top = this.Top - bandTop + printTop;
			printPage.DrawImage(bmp, new Rectangle(this.Left + b, top + b, this.Width - b * 2, this.Height - b * 2));
		}
	}
}
