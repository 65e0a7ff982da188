// 与 175_talvaNex/src/Component/Bands/SubdetailFooterBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System.ComponentModel;

namespace Base.Nurse.Report.Component.Bands
{
    /// <summary>
    /// SubdetailFooterBand 的摘要说明。
    /// </summary>
    [Description("String.SubdetailFooter")]
    public class SubdetailFooterBand : Band
    {
        public SubdetailFooterBand()
        {
            // The caption uses the same resource key as the Description attribute.
            this.Caption = Language.GetString("String.SubdetailFooter");
        }
    }
}
