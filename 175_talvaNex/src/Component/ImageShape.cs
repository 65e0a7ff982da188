// 图像元件的基类 (Image, DBImage). 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 图像元件: 图像按 SizeMode 放在边框之内.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class ImageShape : jalmeDorShape
	{
		private PictureBoxSizeMode fSizeMode = PictureBoxSizeMode.StretchImage;

		protected ImageShape()
			: base()
		{
			this.Width = 100;
			this.Height = 100;
		}

		[ShowProperty(true)]
		[Category("Main"), DefaultValue(PictureBoxSizeMode.StretchImage)]
		public PictureBoxSizeMode SizeMode
		{
			get { return fSizeMode; }
			set
			{
				if (fSizeMode != value)
				{
					fSizeMode = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 按 SizeMode 把图像打印到元件边框以内:
		/// Normal 原大自左上角裁剪, AutoSize 充满, CenterImage 居中, StretchImage 保持比例缩放居中.
		/// </summary>
		protected void PrintImage(IPrintPage printPage, System.Drawing.Image image, int left, int top)
		{
			if (image == null) return;
			int b = this.BorderWidth;
			int iw = Width - b * 2;
			int ih = Height - b * 2;
			if (iw <= 0 || ih <= 0) return;
			switch (fSizeMode)
			{
				case PictureBoxSizeMode.Normal:
					printPage.DrawImage(image, new Rectangle(left + b, top + b, Math.Min(iw, image.Width), Math.Min(ih, image.Height)),
						new Rectangle(0, 0, Math.Min(iw, image.Width), Math.Min(ih, image.Height)), GraphicsUnit.Pixel);
					break;
				case PictureBoxSizeMode.AutoSize:
					printPage.DrawImage(image, new RectangleF(left + b, top + b, iw, ih));
					break;
				case PictureBoxSizeMode.CenterImage:
					{
						int w = Math.Min(iw, image.Width);
						int h = Math.Min(ih, image.Height);
						printPage.DrawImage(image, new Rectangle(left + b + (iw - w) / 2, top + b + (ih - h) / 2, w, h),
							new Rectangle((image.Width - w) / 2, (image.Height - h) / 2, w, h), GraphicsUnit.Pixel);
					}
					break;
				default:
					{
						double ratio = (double)image.Width / image.Height;
						if (ratio < (double)iw / ih)
						{
							int w = (int)(ih * ratio);
							printPage.DrawImage(image, new RectangleF(left + b + (iw - w) / 2, top + b, w, ih));
						}
						else
						{
							int h = (int)(iw / ratio);
							printPage.DrawImage(image, new RectangleF(left + b, top + b + (ih - h) / 2, iw, h));
						}
					}
					break;
			}
		}
	}
}
