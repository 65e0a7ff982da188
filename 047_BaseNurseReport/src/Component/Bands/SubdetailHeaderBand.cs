// 与 175_talvaNex/src/Component/Bands/SubdetailHeaderBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace Base.Nurse.Report.Component.Bands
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
