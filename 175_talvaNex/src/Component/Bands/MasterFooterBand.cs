/*
 * A master footer band whose only behaviour is taking its caption from Language.GetString.
 */
using System;
using System.Text;

namespace talvaNex.Component.Bands
{
    [System.ComponentModel.Description("String.MasterFooter")]
    public class MasterFooterBand : Band
    {
        public MasterFooterBand()
        {
            this.Caption = Language.GetString("String.MasterFooter");
        }
    }
}
