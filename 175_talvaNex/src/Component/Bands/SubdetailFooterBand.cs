/*
 * Subdetail footer band; its constructor sets the caption to the localized String.SubdetailFooter
 * resource text.
 */
using System.ComponentModel;

namespace talvaNex.Component.Bands
{
    /// <summary>
    /// SubdetailFooterBand 的摘要说明。
    /// </summary>
    [Description("String.SubdetailFooter")]
    public class SubdetailFooterBand : Band
    {
        public SubdetailFooterBand()
        {
            this.Caption = Language.GetString("String.SubdetailFooter");
        }
    }
}
