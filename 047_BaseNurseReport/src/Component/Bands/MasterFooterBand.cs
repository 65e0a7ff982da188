// 与 175_talvaNex/src/Component/Bands/MasterFooterBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Text;

namespace Base.Nurse.Report.Component.Bands
{
    /// <summary>
    /// Same resource key as the caption lookup below, so rename both together.
    /// </summary>
    [System.ComponentModel.Description("String.MasterFooter")]
    public class MasterFooterBand : Band
    {
        public MasterFooterBand()
        {
            this.Caption = Language.GetString("String.MasterFooter");
        }
    }
}
