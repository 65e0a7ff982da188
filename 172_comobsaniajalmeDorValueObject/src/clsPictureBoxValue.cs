/*
 * Holds a picture box's back and front images, image bytes, background color, and current and
 * original size. The 宽 and 高 properties read intWidth and intHeight. A write of zero or a negative
 * number to either is ignored.
 */
using System;
using System.Drawing;
using com.obsania.jalmeDor.ValueObject;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPictureBoxValue 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPictureBoxValue
	{
		/// <summary>
		/// 图片对象
		/// </summary>
		public Image  m_imgBack;
		public Image m_imgFront;
		public byte[] m_bytImage;
		/// <summary>
		/// 背景色
		/// </summary>
		public Color clrBack;
		/// <summary>
		/// 宽度
		/// </summary>
		public int intWidth;
		/// <summary>
		/// 高度
		/// </summary>
		public int intHeight;
		public int intOriginalWidth;
		public int intOriginalHeight;
		public int 宽
		{
			get{return intWidth;}
			set
			{
				int intTemp = value;
				// With intWidth at 300, setting 宽 to 0 or -5 leaves 300; intWidth itself can still
				// be written directly without this check.
				if(intTemp>0)
					intWidth = value;
			}
		}
		public int 高
		{
			get{return intHeight;}
			set
			{
				int intTemp = value;
				if(intTemp>0)
					intHeight = value;
			}
		}
	}
}
