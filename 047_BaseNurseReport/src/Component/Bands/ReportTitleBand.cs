// 与 175_talvaNex/src/Component/Bands/ReportTitleBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Text;

namespace Base.Nurse.Report.Component.Bands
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
