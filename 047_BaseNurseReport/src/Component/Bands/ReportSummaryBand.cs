// 与 175_talvaNex/src/Component/Bands/ReportSummaryBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Text;

namespace Base.Nurse.Report.Component.Bands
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
