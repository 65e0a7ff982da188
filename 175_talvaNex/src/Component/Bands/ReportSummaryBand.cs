/*
 * A report summary band whose only behaviour is taking its caption from Language.GetString.
 */
using System;
using System.Text;

namespace talvaNex.Component.Bands
{
    [System.ComponentModel.Description("String.ReportSummary")]
    public class ReportSummaryBand : Band
    {
        public ReportSummaryBand()
        {
            this.Caption = Language.GetString("String.ReportSummary");
        }
    }
}
