// 页脚, 打印在每页的底部. 175/047 共用 (见 DataSource/IDataSource.cs).
using System.ComponentModel;

#if NURSEREPORT
namespace Base.Nurse.Report.Component.Bands
#else
namespace talvaNex.Component.Bands
#endif
{
	/// <summary>
	/// 页脚, 打印在每页的底部.
	/// </summary>
	[Description("String.PageFooter")]
	public class PageFooterBand : Band
	{
		public PageFooterBand()
		{
			this.Caption = Language.GetString("String.PageFooter");
		}
	}
}
