// 与 175_talvaNex/src/Language.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Base.Nurse.Report
{
	internal class Language
	{
		public Language()
		{
		}

        /// <summary>
        /// 通过指定的标签查找返回的字符串,用于简洁的场合
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string GetString(string tag)
        {
            // Returns null when the tag is not in the resources, so captions can end up null.
            return rm.GetString(tag);
        }

        /// <summary>
        /// The base name must match the embedded resource name. Lookups use the current UI culture
        /// and fall back to the neutral resources.
        /// </summary>
        static ResourceManager rm = new ResourceManager("Base.Nurse.Report.Language.Language", typeof(Language).Assembly);
	}
}
