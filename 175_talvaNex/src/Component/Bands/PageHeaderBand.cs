/*
 * Page header band whose caption is the localized String.PageHeader resource text.
 */
using System;
using System.ComponentModel;

namespace talvaNex.Component.Bands
{
	/// <summary>
	/// PageHeaderBand 的摘要说明。
	/// </summary>
	[Description("String.PageHeader")]
	public class PageHeaderBand : Band
	{
		public PageHeaderBand()
		{
            this.Caption = Language.GetString("String.PageHeader");			
		}
	}
}
