/*
 * Turns a Label into a small 24×24 image button that swaps among normal, hover and selected images
 * in response to mouse enter, leave and click. InitLabel, run once by each constructor, fixes the
 * size, clears the text and state, and hooks the three mouse handlers. In single-state mode a
 * click shows the selected image with a sunken border and sets the selected flag, unless
 * IsUpClicked is set. The selected flag then suppresses hover swaps until IsSelected is set false
 * from outside. With IsDoubleStatus on, each click instead toggles between pressed and released
 * through m_isUp, and hover swaps are off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// ctlVbLabel 的摘要说明。
    /// </summary>
    public class ctlVbLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Image restored on mouse leave, on deselection and on a double-status release; setting
        /// ImgNormal also copies it into m_imgSelected when that is still null.
        /// </summary>
        private System.Drawing.Image m_imgNormal;
        /// <summary>
        /// Hover image; while it is null, MouseRollOver and MouseRollOut change nothing.
        /// </summary>
        private System.Drawing.Image m_imgOver;
        private System.Drawing.Image m_imgSelected;
        private VbShapeType m_shapeType;
        /// <summary>
        /// True after a single-state click; blocks hover swaps until it is reset through
        /// IsSelected.
        /// </summary>
        private bool m_isSelected;
        /// <summary>
        /// When true, a click in single-state mode leaves image, border and selection unchanged.
        /// </summary>
        private bool m_isUpClicked;
        /// <summary>
        /// Double-status toggle state: true means released, so the next click presses; starts
        /// released.
        /// </summary>
        private bool m_isUp = true;
        private VbShapeOperator m_shapeOperator;
        /// <summary>
        /// Chooses the click path: true routes clicks to DoubleStatusMouseSelected and turns off
        /// hover swaps.
        /// </summary>
        private bool m_isDoubleStatus;
        private string m_strTip;
        private string m_strDesc;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ctlVbLabel()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
            // InitLabel must follow InitializeComponent; it also attaches the mouse handlers with
            // +=, so calling it a second time would attach each handler twice.
            this.InitLabel();
        }

        public ctlVbLabel(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows.Forms 类撰写设计器支持所必需的
            ///
            container.Add(this);
            InitializeComponent();
            this.InitLabel();
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitLabel()
        {
            if (this.Image == null && m_imgNormal != null)
            {
                this.Image = m_imgNormal;
                this.Invalidate();
            }
            // Fixed 24×24 square with AutoSize off and empty text, so only the image shows.
            this.Width = 24;
            this.Height = 24;
            this.AutoSize = false;
            this.m_shapeOperator = VbShapeOperator.NONE;
            this.m_isSelected = false;
            this.m_isUpClicked = false;
            this.m_strDesc = string.Empty;
            this.m_strTip = string.Empty;
            this.Text = string.Empty;

            this.MouseEnter += new System.EventHandler(this.MouseRollOver);
            this.MouseLeave += new System.EventHandler(this.MouseRollOut);
            this.Click += new System.EventHandler(this.MouseSelected);
        }

        /// <summary>
        /// 得到或设置形状类型：图形或标签
        /// </summary>
        [Category("VBButton")]
        public VbShapeType ShapeType
        {
            get
            {
                return this.m_shapeType;
            }
            set
            {
                this.m_shapeType = value;
            }
        }

        /// <summary>
        /// 得到或设置形状标志：鼠标进入、选择
        /// </summary>
        [Category("VBButton")]
        public VbShapeOperator ShapeOperator
        {
            get
            {
                return this.m_shapeOperator;
            }
            set
            {
                this.m_shapeOperator = value;
            }
        }

        [Category("VBButton")]
        public bool IsSelected
        {
            get
            {
                return this.m_isSelected;
            }
            // Setting true only stores the flag and changes nothing on screen; setting false
            // restores the normal image (or none) and removes the sunken border, which lets hover
            // swaps work again in single-state mode.
            set
            {
                this.m_isSelected = value;
                if (!this.m_isSelected)
                {
                    if (this.m_imgNormal != null)
                    {
                        this.Image = this.m_imgNormal;
                    }
                    else
                    {
                        this.Image = null;
                    }
                    this.BorderStyle = BorderStyle.None;
                }
            }
        }

        [Category("VBButtonStype")]
        public bool IsUpClicked
        {
            get
            {
                return this.m_isUpClicked;
            }
            set
            {
                this.m_isUpClicked = value;
            }
        }

        [Category("VBButtonStype")]
        public bool IsDoubleStatus
        {
            get
            {
                return this.m_isDoubleStatus;
            }
            set
            {
                this.m_isDoubleStatus = value;
            }
        }

        /// <summary>
        /// 得到或设置此按钮的提示
        /// </summary>
        [Category("VBButton")]
        public string Tip
        {
            get
            {
                return this.m_strTip;
            }
            set
            {
                this.m_strTip = value;
            }
        }

        /// <summary>
        /// 得到或设置此按钮的帮助文字
        /// </summary>
        [Category("VBButton")]
        public string Desc
        {
            get
            {
                return this.m_strDesc;
            }
            set
            {
                this.m_strDesc = value;
            }
        }

        [Category("VBButton图片")]
        public System.Drawing.Image ImgNormal
        {
            get
            {
                return this.m_imgNormal;
            }
            // Shows the image at once; if no selected image has been given yet, this one also
            // becomes the selected image, so a click still shows something. Setting ImageSelected
            // afterwards replaces it, while setting ImageSelected first keeps it.
            set
            {
                this.m_imgNormal = value;
                this.Image = this.m_imgNormal;
                if (this.m_imgSelected == null) m_imgSelected = this.m_imgNormal;
                this.Invalidate();
            }
        }

        [Category("VBButton图片")]
        public System.Drawing.Image ImageOver
        {
            get
            {
                return this.m_imgOver;
            }
            // Only stored; it appears on the next mouse enter.
            set
            {
                this.m_imgOver = value;
                this.Invalidate();
            }
        }

        [Category("VBButton图片")]
        public System.Drawing.Image ImageSelected
        {
            get
            {
                return this.m_imgSelected;
            }
            set
            {
                this.m_imgSelected = value;
                this.Invalidate();
            }
        }

        private void MouseSelected(Object sender, EventArgs e)
        {
            // Single-state click: ignored while IsUpClicked is true; otherwise it presses the
            // button, keeping the current image if no selected image exists.
            if (!this.m_isUpClicked && !this.m_isDoubleStatus)
            {
                if (this.m_imgSelected != null)
                {
                    this.Image = this.m_imgSelected;
                }
                this.BorderStyle = BorderStyle.Fixed3D;
                this.m_isSelected = true;
            }
            // Double-status mode ignores IsUpClicked and always toggles.
            if (m_isDoubleStatus)
            {
                this.DoubleStatusMouseSelected();
            }
        }

        /// <summary>
        /// 双状态下的鼠标点击事件
        /// </summary>
        private void DoubleStatusMouseSelected()
        {
            // Example: starting released (m_isUp true), the first click shows the selected image
            // sunken and the second restores the normal image flat. m_isSelected is not touched
            // here.
            if (m_isUp)
            {
                m_isUp = false;
                this.BorderStyle = BorderStyle.Fixed3D;
                this.Image = this.m_imgSelected;
            }
            else
            {
                m_isUp = true;
                this.BorderStyle = BorderStyle.None;
                this.Image = this.m_imgNormal;
            }
        }

        private void MouseRollOut(Object sender, EventArgs e)
        {
            // Restores the normal image only under the same conditions that allowed the hover swap
            // in MouseRollOver.
            if (m_imgOver != null && !m_isSelected && !m_isDoubleStatus)
            {
                this.Image = m_imgNormal;
            }
        }

        private void MouseRollOver(Object sender, EventArgs e)
        {
            if (m_imgOver != null && !m_isSelected && !m_isDoubleStatus)
            {
                this.Image = m_imgOver;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


    }
}
