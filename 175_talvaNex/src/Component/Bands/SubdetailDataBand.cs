/*
 * A data band that, when constructed, takes the localized sub-detail data string as its caption
 * and otherwise behaves as DataBand.
 */
using System;
using System.ComponentModel;

namespace talvaNex.Component.Bands
{
	[Description("String.SubdetailData")]
	public class SubdetailDataBand : talvaNex.Component.Bands.DataBand
	{
		public SubdetailDataBand()
		{
			this.Caption = talvaNex.Language.GetString("String.SubdetailData");
		}

	}
}
