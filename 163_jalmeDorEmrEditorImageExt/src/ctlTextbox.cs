/*
 * A WinForms TextBox that, when empty, paints an italic light-gray example query over its area as
 * a hint.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.EmrEditor.ImageExt
{
    public class ctlTextbox : TextBox
    {
        const int WM_PAINT = 0x000F;

        protected override void WndProc(ref Message m)
        {
            // The default painting runs first, so the hint is drawn on top of it.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_PAINT:
                    using (Graphics g = this.CreateGraphics())
                    {
                        // Once text exists nothing extra is drawn, and the next repaint drops the
                        // hint.
                        if (string.IsNullOrEmpty(this.Text))
                        {
                            g.DrawString("例:select vbl(max(列名),'默认值') from 表名 t where t.流水号 = '{0}'  and t.hjalririaid_chr='{1}'    {0}代表主键根据使用通用表单的模块区分,可以是入院号/病人号/体检号等等,{1}代表医院id", new Font(Font, FontStyle.Italic), Brushes.LightGray, new Rectangle(0, 0, this.Width, this.Height));

                        }
                    }

                    break;
                default:
                    break;
            }
        }
    }
}
