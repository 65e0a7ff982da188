// 与 175_talvaNex/src/Component/Bands/PageHeaderBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.ComponentModel;

namespace Base.Nurse.Report.Component.Bands
{
	/// <summary>
	/// PageHeaderBand 的摘要说明。
	/// </summary>
	[Description("String.PageHeader")]
	public class PageHeaderBand : Band
	{
		public PageHeaderBand()
		{
            // The caption uses the same resource key as the Description attribute.
            this.Caption = Language.GetString("String.PageHeader");			
		}
	}
}
