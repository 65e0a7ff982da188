using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Base.Nurse.Report
{
	/// <summary>
	/// 报表的公用函数
	/// </summary>
	public class clsPubFunction
	{
		/// <summary>
		/// 读取打印图片(把打印的报表另存为图片)的设置. 设置文件在程序目录下, 根元素的特性:
		/// DateType (日期目录的类型), Day (保留天数), Path (保存目录); 没有文件或特性时为 0, 0, 程序目录\PrintPicture\.
		/// </summary>
		public static void GetImageSaveInfo(out int p_intDateType, out int p_intDay, out string p_strPath, string p_strFileName)
		{
			p_intDateType = 0;
			p_intDay = 0;
			p_strPath = Path.Combine(Application.StartupPath, "PrintPicture") + Path.DirectorySeparatorChar;

			string strFile = Path.Combine(Application.StartupPath, p_strFileName);
			if (!File.Exists(strFile))
			{
				return;
			}
			XmlDocument objDoc = new XmlDocument();
			objDoc.XmlResolver = null;
			objDoc.Load(strFile);
			XmlElement objRoot = objDoc.DocumentElement;
			int intValue;
			if (int.TryParse(objRoot.GetAttribute("DateType"), out intValue))
			{
				p_intDateType = intValue;
			}
			if (int.TryParse(objRoot.GetAttribute("Day"), out intValue))
			{
				p_intDay = intValue;
			}
			if (objRoot.GetAttribute("Path") != "")
			{
				p_strPath = objRoot.GetAttribute("Path");
			}
		}
	}
}
