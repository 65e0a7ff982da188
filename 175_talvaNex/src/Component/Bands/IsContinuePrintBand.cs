/*
 * A band whose only behaviour is taking its caption from Language.GetString when it is
 * constructed.
 */
using System;
using System.Text;

namespace talvaNex.Component.Bands
{
    [System.ComponentModel.Description("String.IsContinuePrintBand")]
    public class IsContinuePrintBand : Band
    {
        public IsContinuePrintBand()
        {
            this.Caption = Language.GetString("String.IsContinuePrintBand");
        }
    }
}
