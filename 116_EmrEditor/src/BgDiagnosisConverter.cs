/*
 * Turns an integer code into a display label for diagnosis bindings. The converter parameter picks
 * the code set: "1" marks main or other diagnosis, "2" the diagnosis stage, and "3" whether the
 * disease is contagious. Converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows;
using Emr.EditorToolValueObject;

namespace Emr.Editor
{
	/// <summary>
	/// 转换器
	/// </summary>
	public class BgDiagnosisConverter : IValueConverter
	{


		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string strValue = string.Empty;
			// The value must print as an integer, or int.Parse throws. A null or non-string
			// parameter, an unknown parameter or an unlisted code all return an empty string, for
			// example parameter "2" with value 3.
			int intValue = int.Parse(value.ToString());
			string str = parameter as string;
			if (str == null)
				return strValue;
			///诊断类型（主诊断）
			if (str == "1")
			{
				switch (intValue)
				{
					case 0: strValue = "其他诊断"; break;
					case 1: strValue = "主诊断"; break;
				}
			}
			///诊断类型
			else if (str == "2")
			{
				switch (intValue)
				{
					case 0: strValue = "初步诊断"; break;
					case 1: strValue = "修正诊断"; break;
					case 2: strValue = "最终诊断"; break;
				}
			}
			///是否传染病
			else if (str == "3")
			{
				switch (intValue)
				{
					case 0: strValue = "否"; break;
					case 1: strValue = "是"; break;
				}
			}
			return strValue;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
