/*
 * A Windows Forms label that works as a small image button, switching its Image between normal,
 * hover and selected pictures as the mouse enters, leaves and clicks. Both constructors run
 * InitializeComponent and then InitLabel, which sets a fixed 24x24 size and wires MouseEnter,
 * MouseLeave and Click to the private handlers. The handlers share flags: m_isSelected and
 * m_isDoubleStatus stop hover swaps, m_isUpClicked stops the plain click selection, and
 * m_isDoubleStatus sends clicks to a toggle driven by m_isUp. A plain click only ever selects;
 * clearing the selection is done through the IsSelected setter.
 */
namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Pacs.ValueObject;
    
    /// <summary>
	/// VB控件
	/// 本类继承标签类，根据普通、移入、选中状态切换显示图片
    /// </summary>
    public class ctlVbLabel : System.Windows.Forms.Label
    {

		#region 字段

        private System.Drawing.Image m_imgNormal;
        private System.Drawing.Image m_imgOver;
        private System.Drawing.Image m_imgSelected;

        private VbShapeType  m_shapeType; //按钮样式类型
        private bool m_isSelected; //是否选中
        private bool m_isUpClicked; //特殊的按钮样式-高亮按钮
        private VbShapeOperator m_shapeOperator; //子视图操作类型
        /// <summary>
        /// Used only by double-status buttons: true means the next click shows the pressed look; it
        /// starts true so the first click presses the button.
        /// </summary>
        private bool m_isUp = true; //再现哪副图片
        private bool m_isDoubleStatus; //双状态按钮状态判断   
        //备注：对于双状态按钮，首先需要设置m_isDoubleStatus=true，然后在MouseSelected鼠标选中的方法体中调用DoubleStatusMouseSelected方法实现双状态显示形式

        private string m_strTip; //按钮提示
        private string m_strDesc;

        private System.ComponentModel.IContainer components = null;
      
		#endregion

		#region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlVbLabel()
        {
            InitializeComponent();
            // At construction all image fields are still null, so the image branch in InitLabel is
            // skipped here and the picture appears once ImgNormal is assigned.
            InitLabel();
        }
        public ctlVbLabel(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            InitLabel();
        }
        private void InitLabel()
        {
            if (this.Image == null && m_imgNormal != null)
            {
                this.Image = m_imgNormal;
                this.Invalidate();
            }
            this.Width = 24;
            this.Height = 24;
            // With AutoSize off, the 24x24 size set above is kept instead of being recomputed from
            // the empty text.
            this.AutoSize = false; //没有自动的调整控件重画自己的大小
            m_shapeOperator = VbShapeOperator.NONE;
            m_isSelected = false;
            m_isUpClicked = false;            
            m_strDesc = "";
            m_strTip = "";
            this.Text = string.Empty;
            // Hover and click handlers are attached here, so each constructor must call InitLabel
            // exactly once for them to fire once per event.
            this.MouseEnter += new System.EventHandler(this.MouseRollOver);
            this.MouseLeave += new System.EventHandler(this.MouseRollOut);
            this.Click += new System.EventHandler(this.MouseSelected);
        }
		#endregion

		#region 属性
		[System.ComponentModel.Category("VBButton"),]
        public VbShapeType ShapeType
        {
            get
            {
                return m_shapeType;
            }
            set
            {
                m_shapeType = value;
            }
        }

        [System.ComponentModel.Category("VBButton"),]
        public VbShapeOperator ShapeOperator
        {
            get
            {
                return m_shapeOperator;
            }
            set
            {
                m_shapeOperator = value;
            }
        }

        [System.ComponentModel.Category("VBButton"),]
        public bool IsSelected
        {
            get
            {
                return m_isSelected;
            }
            set
            {
                m_isSelected = value;
                // Setting true only stores the flag and leaves image and border as they are;
                // setting false restores the normal image and flat border, undoing what
                // MouseSelected did.
                if (!m_isSelected)
                {
                    if (m_imgNormal != null)
                    {
                        this.Image = m_imgNormal;
                    }
                    else
                    {
                        this.Image = null;
                    }
                    this.BorderStyle      = System.Windows.Forms.BorderStyle.None;
                }
            }
        }

        [System.ComponentModel.Category("VBButtonStype"),]
        public bool IsUpClicked
        {
            get
            {
                return m_isUpClicked;
            }
            set
            {
                m_isUpClicked = value;
            }
        }
		
        [System.ComponentModel.Category("VBButtonStype"),]
        public bool IsDoubleStatus
        {
            get
            {
                return m_isDoubleStatus;
            }
            set
            {
                m_isDoubleStatus = value;
            }
        }

        [System.ComponentModel.Category("VBButton"),]
        public string Tip
        {
            get
            {
                return m_strTip;
            }
            set
            {
                m_strTip = value;
            }
        }

        [System.ComponentModel.Category("VBButton"),]
        public string Desc
        {
            get
            {
                return m_strDesc;
            }
            set
            {
                m_strDesc = value;
            }
        }

        [System.ComponentModel.Category("VBButton图片"),]
        public System.Drawing.Image ImgNormal
        {
            get
            {
                return m_imgNormal;
            }
            set
            {
                m_imgNormal = value;
                this.Image = m_imgNormal;
                // The selected image falls back to the normal image only if none was set yet; e.g.
                // ImgNormal=A then ImageSelected=B gives B on click, and ImageSelected=B then
                // ImgNormal=A also keeps B.
                if (m_imgSelected == null)
                {
                    m_imgSelected = m_imgNormal;
                }
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("VBButton图片"),]
        public System.Drawing.Image ImageOver
        {
            get
            {
                return m_imgOver;
            }
            set
            {
                // Only stored here; it is shown on the next MouseEnter if the button is not
                // selected and not double-status.
                m_imgOver = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("VBButton图片"),]
        public System.Drawing.Image ImageSelected
        {
            get
            {
                return m_imgSelected;
            }
            set
            {
                m_imgSelected = value;
                this.Invalidate();
            }
        }
		#endregion

		#region 方法
        //左键被按下
        private void MouseSelected(object sender, System.EventArgs e)
        {
            // Plain buttons: a click shows the selected image (keeping the current one if none is
            // set), sinks the border and marks the button selected; with IsUpClicked set and
            // double-status off, a click changes nothing here.
            if (!m_isUpClicked && !m_isDoubleStatus)
            {
                if (m_imgSelected != null)
                {
                    this.Image = m_imgSelected;
                }
                this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                m_isSelected = true;
            }
            // Double-status clicks toggle the look and never change m_isSelected, so IsSelected
            // stays false for them.
            if (m_isDoubleStatus)
            {
                DoubleStatusMouseSelected();
            }
        }

        /// <summary>
        /// 双状态下鼠标选中的逻辑体
        /// </summary>
        private void DoubleStatusMouseSelected()
        {
            // Example: m_isUp true, click 1 sets the sunken border and selected image and m_isUp
            // false; click 2 restores no border and the normal image and m_isUp true.
            if (m_isUp)
            {
                m_isUp = false;
                this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                // Assigned even when m_imgSelected is null, in which case the label shows no image
                // while pressed.
                this.Image = m_imgSelected;
            }
            else
            {
                m_isUp = true;
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.Image = m_imgNormal;
            }
        }

        //鼠标移出事件
        private void MouseRollOut(object sender, System.EventArgs e)
        {
            // Hover swaps happen only when an over image exists and the button is neither selected
            // nor double-status, so a selected or toggled picture is not replaced by hover.
            if (m_imgOver != null)
            {
                if (!m_isSelected && !m_isDoubleStatus)
                {
                    this.Image = m_imgNormal;
                }
            }
        }

        //鼠标移入事件
        private void MouseRollOver(object sender, System.EventArgs e)
        {
            if (m_imgOver != null)
            {
                if (!m_isSelected && !m_isDoubleStatus)
                {
                    this.Image = m_imgOver;
                }               
            }
        }
        #endregion

		#region 控件设计状态方法
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false</param>
        protected override void Dispose( bool disposing )
        {
            // Only the container created in InitializeComponent is disposed here; the three state
            // images are not disposed by this control.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
		#endregion
    }
}
