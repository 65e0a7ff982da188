/*
 * Centers the visible child controls horizontally by recomputing margins whenever the panel is
 * resized.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public class ctlMidFlowLayoutPanel : FlowLayoutPanel
    {
        public ctlMidFlowLayoutPanel()
        {
            this.SizeChanged += new EventHandler(ctlMidFlowLayoutPanel_SizeChanged);
        }

        void ctlMidFlowLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            // Sums the widths of visible controls only; hidden ones still get their margins
            // cleared.
            int contralWidths = 0;
            if (this.Controls.Count > 0)
            {
                System.Windows.Forms.Control firstControl = null;
                foreach (System.Windows.Forms.Control control in this.Controls)
                {
                    if (control.Visible)
                    {
                        contralWidths = contralWidths + control.Width;
                        if (firstControl == null) firstControl = control;
                    }

                    control.Margin = new Padding(0);
                }
                // The first visible control's left margin takes half the leftover width, e.g.
                // panel 300 with widths 100+60 gives (300-160)/2 = 70.
                if (firstControl != null)
                    firstControl.Margin = new Padding((int)((this.Width - contralWidths) / 2f), 0, 0, 0);
            }

            // Repaints the panel at once with the new margins.
            this.Update();
        }
    }
}
