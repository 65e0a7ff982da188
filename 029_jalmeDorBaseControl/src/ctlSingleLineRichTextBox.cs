/*
 * A RichTextBox that paints its own border after the base handles two specific window messages,
 * when BorderStyle is FixedSingle. A 4-pixel rectangle in the back colour covers the standard
 * frame, then a 1-pixel line in BorderColor is drawn on the outer edge. Drawing goes to the whole
 * window's device context, which is released afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 单行多风格富文本编辑控件。
    /// </summary>
    public class ctlSingleLineRichTextBox : RichTextBox
    {
        /// <summary>
        /// Default grey; the BorderColor setter does not invalidate, so a change shows on the next
        /// repaint.
        /// </summary>
        private System.Drawing.Color _BorderColor = System.Drawing.Color.FromArgb(166, 166, 166);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        protected override void WndProc(ref Message m)
        {
            // The base runs first so the custom border is drawn over the standard one.
            base.WndProc(ref m);
            if (m.Msg == 0xF || m.Msg == 0x133)
            {
                IntPtr hDC;
                try
                {
                    hDC = GetWindowDC(m.HWnd);
                }
                catch (EntryPointNotFoundException)
                {
                    // Mono's user32 stand-in has no GetWindowDC: the standard frame stays.
                    return;
                }
                // A zero handle means no device context was obtained, so nothing is drawn or
                // released.
                if (hDC.ToInt32() == 0)
                {
                    return;
                }
                if (this.BorderStyle == BorderStyle.FixedSingle)
                {
                    Pen p1 = new Pen(_BorderColor, 1f);
                    Pen p = new Pen(new SolidBrush(this.BackColor), 4f);
                    Graphics grphx = Graphics.FromHdc(hDC);
                    grphx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    grphx.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                    grphx.DrawRectangle(p1, 0, 0, this.Width - 1, this.Height - 1);
                    p1.Dispose();

                }
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hDC);
            }
        }

        /// <summary>
        /// 获取或设置单行多风格富文本编辑控件的边框颜色。
        /// </summary>
        public System.Drawing.Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }
    }
}
