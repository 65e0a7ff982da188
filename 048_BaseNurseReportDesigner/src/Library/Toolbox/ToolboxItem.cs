using System;
using System.Drawing;

namespace Base.Nurse.Report.Designer.Library.Toolbox
{
	/// <summary>
	/// 工具箱中的一项: 显示的文字与图标, Tag 为它代表的对象.
	/// </summary>
	public class ToolboxItem
	{
		private string fText = "";
		private Image fImage = null;
		private object fTag = null;

		public ToolboxItem(string text, Image image, object tag)
		{
			fText = text == null ? "" : text;
			fImage = image;
			fTag = tag;
		}

		public string Text
		{
			get { return fText; }
			set { fText = value == null ? "" : value; }
		}

		public Image Image
		{
			get { return fImage; }
			set { fImage = value; }
		}

		public object Tag
		{
			get { return fTag; }
			set { fTag = value; }
		}
	}
}
