/*
 * Owner-drawn panel that works as a check box. Each click flips IsChecked, and the IsChecked
 * setter stores the value, raises IsCheckedChanged with the new state and invalidates the control
 * so OnPaint redraws it. OnPaint sizes a square box from the control height. It draws the box as a
 * white square with a grey border, or as an orange square with a white tick. It then draws strText
 * in the remaining width, centred vertically. Setting strText does not repaint the control by
 * itself.
 */
namespace Cp.Dict.Gui
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class ctlCheckBox : Panel
    {
        private bool isChecked = false;
        private string _strText = "复选框";
        public event IsCheckedChangeHandler IsCheckedChanged;

        public ctlCheckBox()
        {
            // UserPaint with OptimizedDoubleBuffer lets OnPaint draw everything without flicker.
            // ResizeRedraw repaints on every resize so the box follows the height.
            // SupportsTransparentBackColor must be set before the transparent BackColor below is
            // accepted.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();

            this.Click += new EventHandler(ctlCheckBox_Click);
            this.Height = 20;
            this.Width = 80;

            this.BackColor = Color.Transparent;
        }

        void ctlCheckBox_Click(object sender, EventArgs e)
        {
            // Going through the property rather than the field is what makes a click raise
            // IsCheckedChanged and repaint.
            IsChecked = !IsChecked;
        }

        public string strText
        {
            get { return _strText; }
            set { _strText = value; }
        }

        /// <summary>
        /// 选中
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                // The event fires on every assignment, even when the new value equals the old one.
                isChecked = value;
                if (IsCheckedChanged != null)
                    IsCheckedChanged(this, value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 选定状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle lrect = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            // The box side is the height minus 4, with a 2-pixel margin. At the default height of
            // 20, lrect is 19 high, so the box is 15 by 15 at (2,2).
            int width = lrect.Height - 4;
            Rectangle lrectCheckBox = new Rectangle(2, 2, width, width);
            if (!isChecked)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 255, 255)), lrectCheckBox);
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(200, 200, 200)), 1.0f), lrectCheckBox);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 137, 31)), lrectCheckBox);

                // Tick points are fractions of the box, but the X of the first two uses integer
                // division. For a 15-pixel box: left is (2+1, 2+8.25) = (3, 10.25), middle is
                // (2+5, 2+10.5) = (7, 12.5), and right is (2+12.75, 2+2.25) = (14.75, 4.25).
                PointF leftstar = new PointF(lrectCheckBox.X + lrectCheckBox.Width / 10, lrectCheckBox.Y + lrectCheckBox.Height / 20f * 11f);
                PointF middle = new PointF(lrectCheckBox.X + lrectCheckBox.Width / 3, lrectCheckBox.Y + lrectCheckBox.Height / 20f * 14f);
                PointF right = new PointF(lrectCheckBox.X + lrectCheckBox.Width / 20f * 17f, lrectCheckBox.Y + lrectCheckBox.Height / 20f * 3f);
                e.Graphics.DrawLines(new Pen(Brushes.White, 3.0f), new PointF[] { leftstar, middle, right });
            }
            // The text starts 4 pixels right of the box and takes the rest of the width and the
            // full client height, so a centred LineAlignment places it in the middle vertically.
            Rectangle lrectText = new Rectangle(lrectCheckBox.Right + 4, 0, lrect.Right - lrectCheckBox.Right - 4, lrect.Height + 1);
            e.Graphics.DrawString(this.strText, this.Font, new SolidBrush(this.ForeColor), lrectText, new  StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });
        }

        public delegate void IsCheckedChangeHandler(object sender, bool e);
    }
}
