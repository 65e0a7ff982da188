// 与 175_talvaNex/src/Component/Bands/DetailDataBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.ComponentModel;

namespace Base.Nurse.Report.Component.Bands
{
	[Description("String.DetailData")]
	public class DetailDataBand : Base.Nurse.Report.Component.Bands.DataBand
	{
		public DetailDataBand()
		{
			// The caption is looked up in the language table with the same key used by the
			// Description attribute.
			this.Caption = Base.Nurse.Report.Language.GetString("String.DetailData");
		}

	}
}
