using System.ComponentModel;

namespace Base.Nurse.Report.Component.Bands
{
	/// <summary>
	/// 填充表格: 报表内容打印完后, 在最后一页重复打印本带区, 直到填满页面(打印空白的表格行).
	/// </summary>
	[Description("String.FillTableBand")]
	public class FillTableBand : Band
	{
		public FillTableBand()
		{
			this.Caption = Language.GetString("String.FillTableBand");
		}
	}
}
