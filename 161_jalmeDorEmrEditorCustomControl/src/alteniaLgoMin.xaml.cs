/*
 * Declares the fields of a partial WPF user control: two ctlImageEx references and six Label
 * references, with no methods or logic in this part.
 */
namespace jalmeDor.EmrEditor.CustomControl
{
    using System.Resources;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    public partial class alteniaLgoMin : UserControl
    {
        /// <summary>
        /// All eight fields are internal, so other code in the same assembly can read or replace
        /// them.
        /// </summary>
        internal jalmeDor.EmrEditor.ImageExt.ctlImageEx logol1;
        internal Label lbl11;
        internal Label lbl21;
        internal Label lbl31;
        internal Label lbl41;
        internal Label lbl51;
        internal Label lbl61;
        internal jalmeDor.EmrEditor.ImageExt.ctlImageEx logor1;
    }
}
