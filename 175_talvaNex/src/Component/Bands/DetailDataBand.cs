/*
 * A data band that, when constructed, takes the localized detail-data string as its caption.
 */
using System;
using System.ComponentModel;

namespace talvaNex.Component.Bands
{
	[Description("String.DetailData")]
	public class DetailDataBand : talvaNex.Component.Bands.DataBand
	{
		public DetailDataBand()
		{
			this.Caption = talvaNex.Language.GetString("String.DetailData");
		}

	}
}
