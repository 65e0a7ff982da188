using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Print.Gui
{
    /// <summary>
    /// 图像报告排版设置: 选择排版模式(每页图像的行列), 是否保持图像比例, 拖动交换图像位置,
    /// 调整所选图像的亮度/对比度/Gamma; 确定后通知报告刷新预览.
    /// (opened by clsImageReportPrintSet.ShowPreviewDialog from the report preview's 设置 button)
    /// </summary>
    public class frmImageReportPrintSet : Form
    {
        private static readonly int[] s_intModes = new int[] { 1, 2, 3, 4, 6, 9 };

        private clsImageReportPrintSet m_objPrintSet;
        private clsImageReportPrint m_objReportPrint;
        private clsProcessedImageReportPrint m_objProcessedReportPrint;
        private bool m_blnIsColor;

        private int m_intOldMode;
        private bool m_blnOldKeepScaleRate;
        /// <summary>当前选中的图像序号, -1为未选</summary>
        private int m_intSelected = -1;
        /// <summary>按下鼠标时的图像序号(拖动交换)</summary>
        private int m_intDragFrom = -1;

        private PictureBox m_picPreview;
        private Label m_lblMode;
        private ComboBox m_cboMode;
        private CheckBox m_chkKeepScaleRate;
        private GroupBox m_grpImage;
        private Label m_lblParam;
        private Button m_cmdBrightnessUp;
        private Button m_cmdBrightnessDown;
        private Button m_cmdContrastUp;
        private Button m_cmdContrastDown;
        private Button m_cmdGammaUp;
        private Button m_cmdGammaDown;
        private Button m_cmdReset;
        private Label m_lblFontSize;
        private NumericUpDown m_nudFontSize;
        private Label m_lblStanza;
        private NumericUpDown m_nudStanza;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <param name="p_objPrintSet">图像排版</param>
        /// <param name="p_objReportPrint">图像报告(彩色报告时为null)</param>
        /// <param name="p_objProcessedReportPrint">彩色(后处理)报告(图像报告时为null)</param>
        /// <param name="p_blnIsColor">是否彩色报告</param>
        public frmImageReportPrintSet(clsImageReportPrintSet p_objPrintSet, clsImageReportPrint p_objReportPrint,
            clsProcessedImageReportPrint p_objProcessedReportPrint, bool p_blnIsColor)
        {
            InitializeComponent();
            m_objPrintSet = p_objPrintSet;
            m_objReportPrint = p_objReportPrint;
            m_objProcessedReportPrint = p_objProcessedReportPrint;
            m_blnIsColor = p_blnIsColor;

            m_intOldMode = m_objPrintSet.m_intMode;
            m_blnOldKeepScaleRate = m_objPrintSet.m_blnKeepScaleRate;

            foreach (int intMode in s_intModes)
                m_cboMode.Items.Add(intMode.ToString());
            int intIndex = Array.IndexOf(s_intModes, m_objPrintSet.m_intMode);
            if (intIndex < 0)
            {
                m_cboMode.Items.Add(m_objPrintSet.m_intMode.ToString());
                intIndex = m_cboMode.Items.Count - 1;
            }
            m_cboMode.SelectedIndex = intIndex;
            m_chkKeepScaleRate.Checked = m_objPrintSet.m_blnKeepScaleRate;

            // 字号/段落间距只有图像报告有
            bool blnText = m_objReportPrint != null;
            m_lblFontSize.Visible = m_nudFontSize.Visible = m_lblStanza.Visible = m_nudStanza.Visible = blnText;
            if (blnText)
            {
                m_nudFontSize.Value = Math.Max(m_nudFontSize.Minimum, Math.Min(m_nudFontSize.Maximum, (decimal)m_objReportPrint.m_TextContextFont.Size));
                m_nudStanza.Value = Math.Max(m_nudStanza.Minimum, Math.Min(m_nudStanza.Maximum, m_objReportPrint.m_clsTextContextStanza));
            }

            m_cboMode.SelectedIndexChanged += new EventHandler(m_mthLayoutChanged);
            m_chkKeepScaleRate.CheckedChanged += new EventHandler(m_mthLayoutChanged);
            m_mthShowParam();
        }

        private void InitializeComponent()
        {
            this.m_picPreview = new PictureBox();
            this.m_lblMode = new Label();
            this.m_cboMode = new ComboBox();
            this.m_chkKeepScaleRate = new CheckBox();
            this.m_grpImage = new GroupBox();
            this.m_lblParam = new Label();
            this.m_cmdBrightnessUp = new Button();
            this.m_cmdBrightnessDown = new Button();
            this.m_cmdContrastUp = new Button();
            this.m_cmdContrastDown = new Button();
            this.m_cmdGammaUp = new Button();
            this.m_cmdGammaDown = new Button();
            this.m_cmdReset = new Button();
            this.m_lblFontSize = new Label();
            this.m_nudFontSize = new NumericUpDown();
            this.m_lblStanza = new Label();
            this.m_nudStanza = new NumericUpDown();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudStanza)).BeginInit();
            this.m_grpImage.SuspendLayout();
            this.SuspendLayout();

            this.m_picPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_picPreview.BackColor = Color.White;
            this.m_picPreview.BorderStyle = BorderStyle.FixedSingle;
            this.m_picPreview.Location = new Point(8, 8);
            this.m_picPreview.Size = new Size(560, 480);
            this.m_picPreview.Paint += new PaintEventHandler(m_picPreview_Paint);
            this.m_picPreview.MouseDown += new MouseEventHandler(m_picPreview_MouseDown);
            this.m_picPreview.MouseUp += new MouseEventHandler(m_picPreview_MouseUp);
            this.m_picPreview.Resize += new EventHandler(m_picPreview_Resize);

            int x = 580;
            this.m_lblMode.AutoSize = true;
            this.m_lblMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_lblMode.Location = new Point(x, 14);
            this.m_lblMode.Text = "每页图像数:";
            this.m_cboMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cboMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboMode.Location = new Point(x + 80, 10);
            this.m_cboMode.Size = new Size(70, 20);

            this.m_chkKeepScaleRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_chkKeepScaleRate.AutoSize = true;
            this.m_chkKeepScaleRate.Location = new Point(x, 42);
            this.m_chkKeepScaleRate.Text = "保持图像比例";

            this.m_grpImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_grpImage.Location = new Point(x, 72);
            this.m_grpImage.Size = new Size(160, 200);
            this.m_grpImage.Text = "所选图像";
            this.m_lblParam.Location = new Point(8, 18);
            this.m_lblParam.Size = new Size(148, 44);
            m_mthInitButton(this.m_cmdBrightnessUp, "亮度+", 8, 66);
            m_mthInitButton(this.m_cmdBrightnessDown, "亮度-", 82, 66);
            m_mthInitButton(this.m_cmdContrastUp, "对比度+", 8, 98);
            m_mthInitButton(this.m_cmdContrastDown, "对比度-", 82, 98);
            m_mthInitButton(this.m_cmdGammaUp, "Gamma+", 8, 130);
            m_mthInitButton(this.m_cmdGammaDown, "Gamma-", 82, 130);
            m_mthInitButton(this.m_cmdReset, "还原", 8, 162);
            this.m_cmdBrightnessUp.Click += delegate { m_mthChangeImage(1, 10, 0f); };
            this.m_cmdBrightnessDown.Click += delegate { m_mthChangeImage(1, -10, 0f); };
            this.m_cmdContrastUp.Click += delegate { m_mthChangeImage(2, 10, 0f); };
            this.m_cmdContrastDown.Click += delegate { m_mthChangeImage(2, -10, 0f); };
            this.m_cmdGammaUp.Click += delegate { m_mthChangeImage(3, 0, 0.1f); };
            this.m_cmdGammaDown.Click += delegate { m_mthChangeImage(3, 0, -0.1f); };
            this.m_cmdReset.Click += delegate { m_mthChangeImage(0, 0, 0f); };
            this.m_grpImage.Controls.Add(this.m_lblParam);
            this.m_grpImage.Controls.Add(this.m_cmdBrightnessUp);
            this.m_grpImage.Controls.Add(this.m_cmdBrightnessDown);
            this.m_grpImage.Controls.Add(this.m_cmdContrastUp);
            this.m_grpImage.Controls.Add(this.m_cmdContrastDown);
            this.m_grpImage.Controls.Add(this.m_cmdGammaUp);
            this.m_grpImage.Controls.Add(this.m_cmdGammaDown);
            this.m_grpImage.Controls.Add(this.m_cmdReset);

            this.m_lblFontSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_lblFontSize.AutoSize = true;
            this.m_lblFontSize.Location = new Point(x, 286);
            this.m_lblFontSize.Text = "描述字号:";
            this.m_nudFontSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_nudFontSize.Location = new Point(x + 80, 282);
            this.m_nudFontSize.Size = new Size(70, 21);
            this.m_nudFontSize.Minimum = 6;
            this.m_nudFontSize.Maximum = 40;
            this.m_lblStanza.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_lblStanza.AutoSize = true;
            this.m_lblStanza.Location = new Point(x, 316);
            this.m_lblStanza.Text = "段落间距:";
            this.m_nudStanza.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_nudStanza.Location = new Point(x + 80, 312);
            this.m_nudStanza.Size = new Size(70, 21);
            this.m_nudStanza.Minimum = 0;
            this.m_nudStanza.Maximum = 20;

            this.m_cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdOK.Location = new Point(x, 460);
            this.m_cmdOK.Size = new Size(75, 25);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdCancel.Location = new Point(x + 85, 460);
            this.m_cmdCancel.Size = new Size(75, 25);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click);

            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(750, 496);
            this.Controls.Add(this.m_picPreview);
            this.Controls.Add(this.m_lblMode);
            this.Controls.Add(this.m_cboMode);
            this.Controls.Add(this.m_chkKeepScaleRate);
            this.Controls.Add(this.m_grpImage);
            this.Controls.Add(this.m_lblFontSize);
            this.Controls.Add(this.m_nudFontSize);
            this.Controls.Add(this.m_lblStanza);
            this.Controls.Add(this.m_nudStanza);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "图像排版设置";
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudStanza)).EndInit();
            this.m_grpImage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static void m_mthInitButton(Button p_cmd, string p_strText, int p_intX, int p_intY)
        {
            p_cmd.Location = new Point(p_intX, p_intY);
            p_cmd.Size = new Size(70, 25);
            p_cmd.Text = p_strText;
        }

        /// <summary>
        /// 预览: 按当前模式把图像排到预览区内, 选中的图像加红框
        /// </summary>
        private void m_picPreview_Paint(object sender, PaintEventArgs e)
        {
            SizeF szArea = new SizeF(m_picPreview.ClientSize.Width - 20, m_picPreview.ClientSize.Height - 20);
            if (szArea.Width <= 0 || szArea.Height <= 0) return;
            m_objPrintSet.ToPrint(new PointF(10, 10), szArea, m_objPrintSet.m_intMode, m_objPrintSet.m_blnKeepScaleRate, e.Graphics);
            RectangleF objRect;
            if (m_intSelected >= 0 && m_objPrintSet.m_blnGetItemByIndex(m_intSelected, out objRect))
            {
                using (Pen pen = new Pen(Color.Red, 2))
                    e.Graphics.DrawRectangle(pen, objRect.X, objRect.Y, objRect.Width, objRect.Height);
            }
        }

        private void m_picPreview_Resize(object sender, EventArgs e)
        {
            m_picPreview.Invalidate();
        }

        private void m_picPreview_MouseDown(object sender, MouseEventArgs e)
        {
            int intIndex;
            RectangleF objRect;
            m_intDragFrom = m_objPrintSet.m_blnGetItem(new PointF(e.X, e.Y), out intIndex, out objRect) ? intIndex : -1;
        }

        /// <summary>
        /// 在同一图像上放开为选中; 拖到另一图像上放开为交换两图位置
        /// </summary>
        private void m_picPreview_MouseUp(object sender, MouseEventArgs e)
        {
            int intIndex;
            RectangleF objRect;
            if (!m_objPrintSet.m_blnGetItem(new PointF(e.X, e.Y), out intIndex, out objRect))
            {
                m_intDragFrom = -1;
                return;
            }
            if (m_intDragFrom >= 0 && m_intDragFrom != intIndex)
                m_objPrintSet.m_blnChangeItem(m_intDragFrom, intIndex);
            m_intSelected = intIndex;
            m_intDragFrom = -1;
            m_mthShowParam();
            m_picPreview.Invalidate();
        }

        private void m_mthLayoutChanged(object sender, EventArgs e)
        {
            m_objPrintSet.m_intMode = int.Parse(m_cboMode.SelectedItem.ToString());
            m_objPrintSet.m_blnKeepScaleRate = m_chkKeepScaleRate.Checked;
            m_picPreview.Invalidate();
        }

        /// <summary>
        /// 调整所选图像: 0还原 1亮度 2对比度 3Gamma
        /// </summary>
        private void m_mthChangeImage(int p_intType, int p_intDelta, float p_fltDelta)
        {
            if (m_intSelected < 0)
            {
                MessageBox.Show(this, "请先在左边选择一幅图像。", "图像排版设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            switch (p_intType)
            {
                case 0: m_objPrintSet.m_mthResetImage(m_intSelected); break;
                case 1: m_objPrintSet.m_mthChangeBrightness(m_intSelected, p_intDelta); break;
                case 2: m_objPrintSet.m_mthChangeContrast(m_intSelected, p_intDelta); break;
                case 3: m_objPrintSet.m_mthChangeGamma(m_intSelected, p_fltDelta); break;
            }
            m_mthShowParam();
            m_picPreview.Invalidate();
        }

        private void m_mthShowParam()
        {
            int intBrightness, intContrast;
            float fltGamma;
            bool blnHas = m_objPrintSet.m_blnGetParamValue(m_intSelected, out intBrightness, out intContrast, out fltGamma);
            m_lblParam.Text = blnHas
                ? string.Format("第{0}幅\n亮度 {1}  对比度 {2}\nGamma {3}", m_intSelected + 1, intBrightness, intContrast, fltGamma)
                : "未选择图像";
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_objReportPrint != null)
            {
                Font fntOld = m_objReportPrint.m_TextContextFont;
                m_objReportPrint.m_TextContextFont = new Font(fntOld.FontFamily, (float)m_nudFontSize.Value, fntOld.Style);
                m_objReportPrint.m_clsTextContextStanza = (int)m_nudStanza.Value;
            }
            if (m_objProcessedReportPrint != null)
                m_objProcessedReportPrint.m_blnPrintSetChange = true;
            m_objPrintSet.m_mthFireRefreshReportEvent();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消: 还原模式和比例设置 (图像的交换和调整已作用在排版上, 一并刷新)
        /// </summary>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            m_objPrintSet.m_intMode = m_intOldMode;
            m_objPrintSet.m_blnKeepScaleRate = m_blnOldKeepScaleRate;
            m_objPrintSet.m_mthFireRefreshReportEvent();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
