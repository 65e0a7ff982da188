/*
 * Extension that walks any sequence and draws the embedded-image entries onto a print page at
 * their computed position.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Opd.Charge.Gui
{
    public static class Extensions
    {
        public static void DrawImbeddedImage<T>(this System.Collections.Generic.IEnumerable<T> list,
            Graphics g, int pagewidth, int pageheight, Margins margins)
        {
            foreach (T t in list)
            {
                // The check is for the exact runtime type, so subclasses and all other items are
                // skipped.
                if (t.GetType() == typeof(DGVPrinter.ImbeddedImage))
                {
                    DGVPrinter.ImbeddedImage img = (DGVPrinter.ImbeddedImage)Convert.ChangeType(t, typeof(DGVPrinter.ImbeddedImage));

                    // The image is drawn at its natural size, anchored at the upper-left point
                    // that upperleft derives from page size and margins.
                    g.DrawImageUnscaled(img.theImage, img.upperleft(pagewidth, pageheight, margins));
                }
            }
        }
    }
}
