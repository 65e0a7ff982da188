/*
 * A detail footer band whose only behaviour is taking its caption from Language.GetString.
 */
using System;
using System.Text;

namespace talvaNex.Component.Bands
{
    [System.ComponentModel.Description("String.DetailFooter")]
    public class DetailFooterBand : Band
    {
        public DetailFooterBand()
        {
            this.Caption = Language.GetString("String.DetailFooter");
        }
    }
}
