// 明细表头, 每组明细数据之前打印. 175/047 共用 (见 DataSource/IDataSource.cs).
using System.ComponentModel;

#if NURSEREPORT
namespace Base.Nurse.Report.Component.Bands
#else
namespace talvaNex.Component.Bands
#endif
{
	/// <summary>
	/// 明细表头, 每组明细数据之前打印.
	/// </summary>
	[Description("String.DetailHeader")]
	public class DetailHeaderBand : Band
	{
		public DetailHeaderBand()
		{
			this.Caption = Language.GetString("String.DetailHeader");
		}
	}
}
