using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Common
{
	/// <summary>
	/// 弹出菜单相对其按钮展开的方向: 主菜单上的按钮为水平排列, 弹出菜单在按钮下方.
	/// </summary>
	public enum Direction
	{
		Horizontal,
		Vertical
	}

	/// <summary>
	/// 读取程序集中的资源.
	/// </summary>
	public class ResourceHelper
	{
		/// <summary>
		/// 读取一条图像(若干个同样大小的图像横向排列), 切成 imageSize 大小的 ImageList.
		/// transparentPixel 处的颜色作为透明色. 资源不存在时返回空的 ImageList.
		/// </summary>
		public static ImageList LoadBitmapStrip(Type assemblyType, string imageName, Size imageSize, Point transparentPixel)
		{
			ImageList images = new ImageList();
			images.ImageSize = imageSize;
			Stream stream = assemblyType.Assembly.GetManifestResourceStream(imageName);
			if (stream == null) return images;
			Bitmap strip = new Bitmap(stream);
			Color transparent = strip.GetPixel(transparentPixel.X, transparentPixel.Y);
			strip.MakeTransparent(transparent);
			images.Images.AddStrip(strip);
			return images;
		}
	}
}
