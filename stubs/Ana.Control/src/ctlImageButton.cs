// 麻醉控件库中的图片按钮 (jalmeDor.Ana.Control.ctlImageButton), 树中无此文件; 按麻醉记录单各窗体的用法写成:
// 图片框式按钮(设计器对其调用 ISupportInitialize.BeginInit/EndInit), 普通/悬停/按下三种图, 文字居中绘制,
// ToolTipText 为鼠标提示, DialogResult 同 Button: 点击时交给所在窗体.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Control
{
    /// <summary>
    /// 图片按钮: 按状态绘制 NormalImage / HoverImage / DownImage
    /// </summary>
    public class ctlImageButton : PictureBox, IButtonControl
    {
        private Image m_imgNormal;
        private Image m_imgHover;
        private Image m_imgDown;
        private string m_strToolTipText;
        private bool m_blnHover = false;
        private bool m_blnDown = false;
        private ToolTip m_objToolTip;
        private DialogResult m_enmDialogResult = DialogResult.None;

        public ctlImageButton()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>常态图片</summary>
        public Image NormalImage { get { return m_imgNormal; } set { m_imgNormal = value; Invalidate(); } }
        /// <summary>鼠标悬停图片</summary>
        public Image HoverImage { get { return m_imgHover; } set { m_imgHover = value; Invalidate(); } }
        /// <summary>按下图片</summary>
        public Image DownImage { get { return m_imgDown; } set { m_imgDown = value; Invalidate(); } }

        /// <summary>按钮文字(图片框默认隐藏 Text, 这里显示出来)</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        /// <summary>字体</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override Font Font { get { return base.Font; } set { base.Font = value; Invalidate(); } }

        /// <summary>文字颜色</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; Invalidate(); } }

        /// <summary>鼠标提示文字</summary>
        [DefaultValue(null)]
        public string ToolTipText
        {
            get { return m_strToolTipText; }
            set
            {
                m_strToolTipText = value;
                if (m_objToolTip == null && !string.IsNullOrEmpty(value)) m_objToolTip = new ToolTip();
                if (m_objToolTip != null) m_objToolTip.SetToolTip(this, value);
            }
        }

        #region IButtonControl
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult
        {
            get { return m_enmDialogResult; }
            set { m_enmDialogResult = value; }
        }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            if (this.CanSelect) this.OnClick(EventArgs.Empty);
        }
        #endregion

        protected override void OnClick(EventArgs e)
        {
            Form frmOwner = this.FindForm();
            if (frmOwner != null && m_enmDialogResult != DialogResult.None) frmOwner.DialogResult = m_enmDialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { m_blnHover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_blnHover = false; m_blnDown = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) m_blnDown = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_blnDown = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image img = m_imgNormal;
            if (m_blnDown && m_imgDown != null) img = m_imgDown;
            else if (m_blnHover && m_imgHover != null) img = m_imgHover;
            Graphics g = pe.Graphics;
            if (img != null) g.DrawImage(img, this.ClientRectangle);
            else base.OnPaint(pe);
            if (img == null)
            {
                Color clrBorder = m_blnHover ? SystemColors.Highlight : SystemColors.ControlDark;
                using (Pen pen = new Pen(clrBorder))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
            if (!string.IsNullOrEmpty(this.Text))
            {
                Color fore = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(g, this.Text, this.Font, this.ClientRectangle, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
