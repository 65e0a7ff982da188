// 数据图像: 打印数据表当前行中的图像列. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
using Base.Nurse.Report.DataSource;
#else
using RD = talvaNex.Designer;
using talvaNex.DataSource;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 数据图像: 列值为图像字节(byte[])或其 Base64 文本.
	/// </summary>
	[Description("String.DBImage")]
	[Designer(typeof(RD.DBImageDesigner))]
	public class DBImage : ImageShape
	{
		private IColumn fColumn = null;

		public DBImage()
			: base()
		{
		}

		[Browsable(false)]
		public IColumn Column
		{
			get { return fColumn; }
			set
			{
				fColumn = value;
				this.Text = value == null ? "" : "[" + value.DataTable().TableName() + "." + value.ColumnName() + "]";
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString(this.Text == "" ? "DBImage" : this.Text, this.Font, brush, this.BorderWidth, this.BorderWidth);
			}
		}

		/// <summary>
		/// 当前行的图像, 列值不是图像时为null.
		/// </summary>
		private System.Drawing.Image GetImage()
		{
			if (fColumn == null || fColumn.DataTable() == null) return null;
			object v = fColumn.DataTable().DataValue(fColumn.ColumnName());
			byte[] bytes = null;
			if (v is byte[])
				bytes = (byte[])v;
			else if (v is string && ((string)v) != "")
			{
				try { bytes = Convert.FromBase64String((string)v); }
				catch (FormatException) { return null; }
			}
			if (bytes == null || bytes.Length == 0) return null;
			try
			{
				return System.Drawing.Image.FromStream(new MemoryStream(bytes));
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			base.DoPrint(printPage, printTop, bandTop);
			PrintImage(printPage, GetImage(), this.Left, this.Top - bandTop + printTop);
		}
	}
}
