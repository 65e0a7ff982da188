/*
 * A report title band whose only behaviour is taking its caption from Language.GetString.
 */
using System;
using System.Text;

namespace talvaNex.Component.Bands
{
    [System.ComponentModel.Description("String.ReportTitle")]
    public class ReportTitleBand : Band
    {
        public ReportTitleBand()
        {
            this.Caption = Language.GetString("String.ReportTitle");
        }
    }
}
