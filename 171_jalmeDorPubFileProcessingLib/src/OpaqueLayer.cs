/*
 * Paints a rectangle of its BackColor over its whole area, blended to the Alpha level when
 * TransparentBG is true. It can also show a stretched loading image and a centred caption label as
 * child controls. The constructor sets the style bit, colour and text, and builds those children
 * once. Afterwards the three public properties only change the stored values and call Invalidate,
 * so the next OnPaint redraws with them. ShowText also pushes its value into the caption label,
 * which it finds again by its name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.FileProcessingLib
{
    [ToolboxBitmap(typeof(jalmeDor.Pub.FileProcessingLib.OpaqueLayer))]

    public class OpaqueLayer : System.Windows.Forms.Control
    {
        public OpaqueLayer()
            : this(new Color(), 125, true, "")
        {
        }

        private bool _transparentBG = true;
        private int _alpha = 125;
        private string _showtext = "";

        private System.ComponentModel.Container components = new System.ComponentModel.Container();
        public int isRefresh;

        public OpaqueLayer(Color color, int Alpha, bool IsShowLoadingImage, string ShowText)
        {
            // With Opaque set, the control skips painting its own background, so OnPaint must
            // cover every pixel itself.
            this.SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);
            CreateControl();
            isRefresh = 0;
            BackColor = color;
            _alpha = Alpha;
            _showtext = ShowText;
            if (IsShowLoadingImage)
            {
                PictureBox pictureBox_Loading = new PictureBox();
                pictureBox_Loading.BackColor = Color.Transparent;
                pictureBox_Loading.Image = Properties.Resources.bigloading;
                pictureBox_Loading.Name = "pictureBox_Loading";
                pictureBox_Loading.Size = new System.Drawing.Size(293, 22);
                pictureBox_Loading.SizeMode = PictureBoxSizeMode.StretchImage;

                // Centres the image using the control's size and location at construction time; if
                // these are still 0, this gives (-293/2, -22/2), which is (-146, -11), because
                // integer division truncates toward zero.
                Point point = new Point(Location.X + (Width - pictureBox_Loading.Width) / 2, Location.Y + (Height - pictureBox_Loading.Height) / 2);
                pictureBox_Loading.Location = point;
                pictureBox_Loading.Anchor = AnchorStyles.None;
                this.Controls.Add(pictureBox_Loading);

                Label label = new Label();
                label.ForeColor = this.ForeColor;
                label.BackColor = Color.FromArgb(193, 193, 193);
                label.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                label.Name = "OpaqueLayer_Text";
                label.Text = _showtext;
                label.TextAlign = ContentAlignment.MiddleCenter;
                // When the control has no width yet, the width is estimated from the text:
                // Font.Size in points times 4/3 gives pixels at 96 DPI. For a 9-point control font
                // and a 4-character text that is (int)12 * 4 = 48 wide, and 5 + 12 = 17 high.
                label.Size = new Size(Width > 0 ? Width : (int)(this.Font.Size * (4f / 3)) * _showtext.Length, 5 + (int)(Font.Size * (4f / 3)));
                label.Location = new Point(Location.X + (Width - label.Width) / 2, 25 + Location.Y + (Height - label.Height) / 2);
                label.Anchor = AnchorStyles.None;

                this.Controls.Add(label);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Pen p;
            SolidBrush aBrush;
            if (_transparentBG)
            {
                // Color.FromArgb throws for an alpha outside 0 to 255, and the Alpha setter does
                // not check its value, so a bad value only fails here, when the control paints.
                Color c = Color.FromArgb(_alpha, this.BackColor);
                p = new Pen(c, 0);
                aBrush = new SolidBrush(c);
            }
            else
            {
                p = new Pen(this.BackColor, 0);
                aBrush = new SolidBrush(this.BackColor);
            }

            base.OnPaint(e);
            float Width = this.Width;
            float Height = this.Height;

            e.Graphics.DrawRectangle(p, 0, 0, Width, Height);
            e.Graphics.FillRectangle(aBrush, 0, 0, Width, Height);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to the parameters the base class uses to
                // create the window handle.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        [Category("OpaqueLayer"),
        Description("是否使用透明,默认为True")
        ]
        public bool TransparentBG
        {
            get { return _transparentBG; }
            set
            {
                _transparentBG = value;
                Invalidate();
            }
        }

        [Category("OpaqueLayer"),
        Description("设置透明度")
        ]
        public int Alpha
        {
            get { return _alpha; }
            set
            {
                _alpha = value;
                Invalidate();
            }
        }

        [Category("OpaqueLayer"),
        Description("设置显示的文字")
        ]
        public string ShowText
        {
            get { return _showtext; }
            set
            {
                _showtext = value;
                // The label exists only when the layer was built with IsShowLoadingImage true;
                // otherwise this lookup gives null and only a repaint is requested. The label's
                // size is not recomputed for the new text.
                Control label = this.Controls["OpaqueLayer_Text"];
                if (label != null)
                    label.Text = value;
                Invalidate();
            }
        }
    }
}
