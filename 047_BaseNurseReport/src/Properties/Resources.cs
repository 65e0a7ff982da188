using System.Drawing;

namespace Base.Nurse.Report.Properties
{
	/// <summary>
	/// 窗体标题栏用的图像. 原图像不在源码中, 这里是空白的占位图像(背景条 ltbg, 关闭按钮 biclose).
	/// </summary>
	internal class Resources
	{
		private static Bitmap Blank(int width, int height)
		{
			return new Bitmap(width, height);
		}

		internal static Bitmap ltbg
		{
			get { return Blank(16, 16); }
		}

		internal static Bitmap biclose
		{
			get { return Blank(16, 16); }
		}
	}
}
