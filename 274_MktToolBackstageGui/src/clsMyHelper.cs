/*
 * Static paint helpers that draw a 1-pixel light grey border, RGB 222,222,222, around a
 * DataGridView or a Panel. Callers pass the PaintEventArgs from their own Paint handler.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Mkt.Tool.Backstage.Gui
{
    public class clsMyHelper
    {


        public static void dgvItem_Paint(PaintEventArgs e, DataGridView dgvItem)
        {
            Pen p1 = new Pen(Color.FromArgb(222, 222, 222), 1);
            // Width and height are reduced by one so that the right and bottom edges fall inside
            // the drawable area.
            e.Graphics.DrawRectangle(p1, new Rectangle(0, 0, dgvItem.Width - 1, dgvItem.Height - 1));
        }

        public static void PaintPanelBorder(Panel p, PaintEventArgs e)
        {
            Color bc = Color.FromArgb(222, 222, 222);
            ControlPaint.DrawBorder(e.Graphics, p.ClientRectangle, bc, 1, ButtonBorderStyle.Solid,
                                bc, 1, ButtonBorderStyle.Solid,
                                bc, 1, ButtonBorderStyle.Solid,
                                bc, 1, ButtonBorderStyle.Solid);
        }

    }
}
