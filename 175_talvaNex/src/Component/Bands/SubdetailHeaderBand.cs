using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace talvaNex.Component.Bands
{
    /// <summary>
    /// Band that is used to create headings for a set of detail bands (printed once per each master record)
    /// </summary>
    [Description("String.SubdetailHeader")]
    public class SubdetailHeaderBand : Band
    {
        #region Constructors
        public SubdetailHeaderBand()
            : base()
        {
            // The caption uses the same language key as the Description attribute on this class.
            Caption = Language.GetString("String.SubdetailHeader");
        }
        #endregion
    }
}
