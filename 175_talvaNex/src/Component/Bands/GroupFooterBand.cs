// 分组尾, 每一组之后打印. 175/047 共用 (见 DataSource/IDataSource.cs).
using System.ComponentModel;

#if NURSEREPORT
namespace Base.Nurse.Report.Component.Bands
#else
namespace talvaNex.Component.Bands
#endif
{
	/// <summary>
	/// 分组尾, 每一组之后打印.
	/// </summary>
	[Description("String.GroupFooter")]
	public class GroupFooterBand : Band
	{
		public GroupFooterBand()
		{
			this.Caption = Language.GetString("String.GroupFooter");
		}
	}
}
