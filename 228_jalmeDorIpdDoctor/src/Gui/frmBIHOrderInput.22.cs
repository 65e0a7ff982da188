/*
 * Adds a private nested record to the order-input form that pairs an infection ID with an alias
 * name.
 */
namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 传染病别名
        /// </summary>
        private class clsInfectAlias
        {
            /// <summary>
            /// Both fields start as empty strings rather than null.
            /// </summary>
            public string InfectionID = "";
            public string AliasName = "";
        }
    }
}
