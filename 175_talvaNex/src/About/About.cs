// "关于"报表. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Reflection;
using System.Windows.Forms;

#if NURSEREPORT
namespace Base.Nurse.Report.About
#else
namespace talvaNex.About
#endif
{
	/// <summary>
	/// 显示报表组件的名称与版本.
	/// </summary>
	public class About
	{
		public static void Show()
		{
			AssemblyName name = typeof(About).Assembly.GetName();
			MessageBox.Show(name.Name + " " + name.Version.ToString(), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
