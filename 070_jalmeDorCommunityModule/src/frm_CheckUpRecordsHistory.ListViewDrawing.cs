/*
 * Custom-draws a list view's column headers and stretches its last column so the columns fill the
 * control's width. Headers get a light grey fill, centered black text and a grey border, while
 * rows and cells use default drawing. The resize and column-width handlers apply the same fill
 * rule.
 */
#region
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 健康档案户推送的体检数据记录
    /// </summary>
    public partial class frm_CheckUpRecordsHistory : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Paints the background, then the centered caption, then a border one pixel shorter than
        /// the header so its bottom edge stays inside the bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color backColor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush backBrush = new SolidBrush(backColor);
            SolidBrush foreBrush = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑",11), foreBrush, e.Bounds, sf);
            Pen borderLinePen = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(borderLinePen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView view = (ListView)sender;

            int listViewWidth = view.Width;
            int othersWidth = 0;
            for (int i = 0; i < view.Columns.Count - 1; i++)
            {
                othersWidth = othersWidth + view.Columns[i].Width;
            }

            int itemsTotalWidth = 0;
            for (int i = 0; i < view.Columns.Count; i++)
            {
                itemsTotalWidth = itemsTotalWidth + view.Columns[i].Width;
            }

            if (itemsTotalWidth != (listViewWidth - 4))
            {
                // This only widens the last column and never shrinks it. For example, width 500
                // with columns 100, 150 and 200 gives a total of 450, and 454 < 500, so the last
                // column becomes 500 - 250 - 4 = 246. That change raises this event again, which
                // then finds a total of 496 = 500 - 4 and stops.
                if ((itemsTotalWidth + 4) < listViewWidth)
                {
                    view.Columns[view.Columns.Count - 1].Width = listViewWidth - othersWidth - 4;
                }
            }
        }

        /// <summary>
        /// Rows and subitems use default drawing, so only headers are custom painted.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView view = (ListView)sender;

            int listViewWidth = view.Width;
            int othersWidth = 0;
            for (int i = 0; i < view.Columns.Count - 1; i++)
            {
                othersWidth = othersWidth + view.Columns[i].Width;
            }

            int itemsTotalWidth = 0;
            for (int i = 0; i < view.Columns.Count; i++)
            {
                itemsTotalWidth = itemsTotalWidth + view.Columns[i].Width;
            }

            if (itemsTotalWidth != (listViewWidth - 4))
            {
                // This is the same fill rule, applied when the control itself is resized, with 4
                // pixels left free at the right edge.
                if ((itemsTotalWidth + 4) < listViewWidth)
                {
                    view.Columns[view.Columns.Count - 1].Width = listViewWidth - othersWidth - 4;
                }
            }
        }

        /// <summary>
        /// Frees the component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
