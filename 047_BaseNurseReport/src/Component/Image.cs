// 与 175_talvaNex/src/Component/Image.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Xml.Serialization;

namespace Base.Nurse.Report.Component
{
	/// <summary>
	/// Bitmap represents a bitmap singleton object.
	/// </summary>
	[Description("String.Image"), Designer(typeof(Base.Nurse.Report.Designer.ImageDesigner))]
	public class Image : Base.Nurse.Report.Component.ImageShape
	{
		/// <summary>
		/// Decoded form of fImageStream. The Base64 string is what gets stored.
		/// </summary>
		private System.Drawing.Image fImage = null;
		private string fImageStream = "";

		public Image()
		{
		}
		internal System.Drawing.Image PrintImage
		{
			get { return fImage; }
			set
			{
				fImage = value;
				Invalidate();
			}
		}
		public string ImageStream
		{
			get { return fImageStream; }
			set
			{
				// The string is kept even when decoding fails. Invalid Base64 or unreadable image
				// data then leaves the previous image in place, and an empty string clears it.
				fImageStream = value;
				if (value == "")
					PrintImage = null;
				else
				{
					try
					{
						// Image.FromStream needs its stream to stay open for the life of the
						// image, so the MemoryStream is left open here.
						MemoryStream memStype = new MemoryStream(Convert.FromBase64String(value));
						System.Drawing.Image img = System.Drawing.Image.FromStream(memStype);
						PrintImage = img;
					}
					catch
					{}
				}
			}
		}

		/// <summary>
		/// Paint the image.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if (fImage != null)
			{
				// The inner area excludes the border on both sides. For example, Width 100 and
				// BorderWidth 2 give iw 96.
				int iw = Width - BorderWidth * 2;
				int ih = Height - BorderWidth * 2;
				switch (this.SizeMode)
				{
					case PictureBoxSizeMode.Normal:
						// Drawn at 1:1 from the inner top-left corner. Anything beyond iw by ih is
						// cropped.
						e.Graphics.DrawImage(fImage, this.BorderWidth , this.BorderWidth, new Rectangle(0,0,iw,ih), GraphicsUnit.Pixel);
						break;
					case PictureBoxSizeMode.AutoSize:
						// Fills the inner area exactly, ignoring aspect ratio. The control is not
						// resized.
						e.Graphics.DrawImage(fImage, new RectangleF(this.BorderWidth, this.BorderWidth, Width - BorderWidth*2, Height - BorderWidth*2));
						break;
					case PictureBoxSizeMode.CenterImage: 
						// Each axis that fits is centred and each axis that overflows is cropped
						// evenly. For example, an image 120 wide with iw 100 uses source x from 10
						// to 110.
						if (fImage.Width <= iw && fImage.Height <= ih)
							e.Graphics.DrawImage(fImage, BorderWidth + (iw - fImage.Width) / 2, BorderWidth + (ih - fImage.Height) / 2);
						else if (fImage.Width > iw && fImage.Height > ih)
							e.Graphics.DrawImage(fImage, BorderWidth, BorderWidth, new RectangleF((fImage.Width - iw) / 2, (fImage.Height - ih) / 2, iw, ih), GraphicsUnit.Pixel);
						else if (fImage.Width <= iw)
							e.Graphics.DrawImage(fImage, BorderWidth + (iw - fImage.Width)/2, BorderWidth, new RectangleF(0, (fImage.Height - ih) / 2, fImage.Width, ih), GraphicsUnit.Pixel);
						else
							e.Graphics.DrawImage(fImage, BorderWidth, BorderWidth + (ih - fImage.Height)/2, new RectangleF((fImage.Width - iw) / 2, 0, iw, fImage.Height), GraphicsUnit.Pixel);
						break;
					case PictureBoxSizeMode.StretchImage:
						// Keeps the aspect ratio and centres along the spare axis. For example, a
						// 200 by 100 image (ratio 2) in a 100 by 100 area draws 100 by 50, offset
						// 25 down.
						double img1 = (double)fImage.Width / fImage.Height;
						if (img1 == ((double)iw / ih))
							e.Graphics.DrawImage(fImage, new RectangleF(this.BorderWidth, this.BorderWidth, Width - BorderWidth*2, Height - BorderWidth*2));
						else if (img1 < (double)iw/ih)//height 使用 fImage.Height ,宽度按比例计算 
							e.Graphics.DrawImage(fImage, new RectangleF(this.BorderWidth + (int)(iw - ih * img1) / 2, this.BorderWidth, (int)(ih * img1), ih));
						else e.Graphics.DrawImage(fImage, new RectangleF(this.BorderWidth, this.BorderWidth + (int)(ih - iw/img1) / 2, iw, (int)(iw/img1)));
						break;
				}
			}
		}


		
		public override void DoPrint(IPrintPage printPage, int printTop, int bandTop)
		{
			base.DoPrint (printPage, printTop, bandTop);
			// Shifts the object by the distance its band moves when printed. For example, Top 120,
			// bandTop 100 and printTop 500 give t 520.
			int t = Top + printTop-bandTop;
			if (fImage != null)
			{
				int iw = Width - BorderWidth * 2;
				int ih = Height - BorderWidth * 2;
				// Same size-mode rules as OnPaint, offset by Left and t. Keep both switches in
				// step.
				switch (this.SizeMode)
				{
					case PictureBoxSizeMode.Normal:
						printPage.DrawImage(fImage, this.Left + this.BorderWidth , t + this.BorderWidth, new Rectangle(0,0,iw,ih), GraphicsUnit.Pixel);
						break;
					case PictureBoxSizeMode.AutoSize:
						printPage.DrawImage(fImage, new RectangleF(this.Left + this.BorderWidth, t + this.BorderWidth, Width - BorderWidth*2, Height - BorderWidth*2));
						break;
					case PictureBoxSizeMode.CenterImage: 
						if (fImage.Width <= iw && fImage.Height <= ih)
							printPage.DrawImage(fImage, Left + BorderWidth + (iw - fImage.Width) / 2, t + BorderWidth + (ih - fImage.Height) / 2);
						else if (fImage.Width > iw && fImage.Height > ih)
							printPage.DrawImage(fImage, Left + BorderWidth, t + BorderWidth, new RectangleF((fImage.Width - iw) / 2, (fImage.Height - ih) / 2, iw, ih), GraphicsUnit.Pixel);
						else if (fImage.Width <= iw)
							printPage.DrawImage(fImage, Left + BorderWidth + (iw - fImage.Width)/2, t + BorderWidth, new RectangleF(0, (fImage.Height - ih) / 2, fImage.Width, ih), GraphicsUnit.Pixel);
						else
							printPage.DrawImage(fImage, Left + BorderWidth, t + BorderWidth + (ih - fImage.Height)/2, new RectangleF((fImage.Width - iw) / 2, 0, iw, fImage.Height), GraphicsUnit.Pixel);
						break;
					case PictureBoxSizeMode.StretchImage:
						double img1 = (double)fImage.Width / fImage.Height;
						if (img1 == ((double)iw / ih))
							printPage.DrawImage(fImage, new RectangleF(this.Left + this.BorderWidth, t + this.BorderWidth, Width - BorderWidth*2, Height - BorderWidth*2));
						else if (img1 < (double)iw/ih)//height 使用 fImage.Height ,宽度按比例计算 
							printPage.DrawImage(fImage, new RectangleF(this.Left + this.BorderWidth + (int)(iw - ih * img1) / 2, t + this.BorderWidth, (int)(ih * img1), ih));
						else printPage.DrawImage(fImage, new RectangleF(this.Left + this.BorderWidth, t + this.BorderWidth + (int)(ih - iw/img1) / 2, iw, (int)(iw/img1)));
						break;
				}
			}
		}
	}
}
