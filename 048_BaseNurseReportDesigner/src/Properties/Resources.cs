using System.Drawing;

namespace Base.Nurse.Report.Designer.Properties
{
	/// <summary>
	/// 设计窗口标题栏用的图像. 原图像不在源码中, 这里是空白的占位图像
	/// (标志 NewLogo, 背景条 ltbg, 最小化 bimin, 最大化 bimax, 关闭 biclose).
	/// </summary>
	internal class Resources
	{
		private static Bitmap Blank(int width, int height)
		{
			return new Bitmap(width, height);
		}

		internal static Bitmap NewLogo
		{
			get { return Blank(16, 16); }
		}

		internal static Bitmap ltbg
		{
			get { return Blank(16, 16); }
		}

		internal static Bitmap bimin
		{
			get { return Blank(16, 16); }
		}

		internal static Bitmap bimax
		{
			get { return Blank(16, 16); }
		}

		internal static Bitmap biclose
		{
			get { return Blank(16, 16); }
		}
	}
}
