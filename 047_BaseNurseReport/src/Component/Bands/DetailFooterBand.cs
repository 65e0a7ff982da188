// 与 175_talvaNex/src/Component/Bands/DetailFooterBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Text;

namespace Base.Nurse.Report.Component.Bands
{
    /// <summary>
    /// Same resource key as the caption lookup below, so rename both together.
    /// </summary>
    [System.ComponentModel.Description("String.DetailFooter")]
    public class DetailFooterBand : Band
    {
        public DetailFooterBand()
        {
            this.Caption = Language.GetString("String.DetailFooter");
        }
    }
}
