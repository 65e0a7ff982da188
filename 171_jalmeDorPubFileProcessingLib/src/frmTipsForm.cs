/*
 * Shows a borderless, centred window whose read-only text box holds a tip message, with an
 * optional title and size passed through the constructors. Every constructor runs
 * InitializeComponent, then the property setters, then Init, which subscribes the private
 * tip-change event to its handler once. Other threads change the text by calling
 * OnChangeTipsEventHandler, and the handler moves itself onto the form's thread with Invoke before
 * writing to the text box. Closing is cancelled until m_blnCanCloseForm is set to true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.FileProcessingLib
{
    public partial class frmTipsForm : Form
    {
        private string m_strTitle = string.Empty;
        /// <summary>
        /// 窗体主标题
        /// </summary>
        public string m_StrTitle
        {
            get { return m_strTitle; }
            set { m_strTitle = value; this.Text = m_strTitle; }
        }

        /// <summary>
        /// Holds only what a size constructor passed in; otherwise it stays Size.Empty. It is not
        /// updated when the form is resized, so the getter can differ from the real Size.
        /// </summary>
        private Size m_objSize;
        /// <summary>
        /// 窗体Size
        /// </summary>
        public Size m_ObjSize
        {
            get { return m_objSize; }
            set { m_objSize = value; this.Size = m_objSize; }
        }

        private string m_strTips = string.Empty;
        /// <summary>
        /// 提示信息
        /// </summary>
        public string m_StrTips
        {
            get { return m_strTips; }
            // Writes straight into txtTips, so InitializeComponent must have run first, and the
            // setter should run on the form's thread; other threads go through
            // OnChangeTipsEventHandler.
            set { m_strTips = value; this.txtTips.Text = m_strTips; }
        }

        /// <summary>
        /// 是否可以关闭窗体（默认为False）
        /// </summary>
        public bool m_blnCanCloseForm = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strTips">提示信息</param>
        public frmTipsForm(string p_strTips = "")
        {
            // InitializeComponent must come first: m_StrTips writes to txtTips, which is null
            // until then.
            InitializeComponent();
            m_StrTips = p_strTips;

            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strTitle">窗体标题</param>
        /// <param name="p_strTips">提示信息</param>
        public frmTipsForm(string p_strTitle, string p_strTips = "")
        {
            InitializeComponent();
            m_StrTitle = p_strTitle;
            m_StrTips = p_strTips;

            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objSize">窗体大小</param>
        /// <param name="p_strTips">提示信息</param>
        public frmTipsForm(Size p_objSize, string p_strTips = "")
        {
            InitializeComponent();
            this.m_ObjSize = p_objSize;
            m_StrTips = p_strTips;

            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_intWidth">窗体宽度</param>
        /// <param name="p_intHeight">窗体高度</param>
        /// <param name="p_strTips">提示信息</param>
        public frmTipsForm(int p_intWidth, int p_intHeight, string p_strTips = "")
        {
            InitializeComponent();
            // The int pair replaces the designer's 318 by 155 client size; the form has no border,
            // so Size and ClientSize match.
            this.m_ObjSize = new Size(p_intWidth, p_intHeight);
            m_StrTips = p_strTips;

            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strTitle">窗体标题</param>
        /// <param name="p_objSize">窗体大小</param>
        /// <param name="p_strTips">提示信息</param>
        public frmTipsForm(string p_strTitle, Size p_objSize, string p_strTips = "")
        {
            InitializeComponent();
            m_StrTitle = p_strTitle;
            this.m_ObjSize = p_objSize;
            m_StrTips = p_strTips;

            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strTitle">窗体标题</param>
        /// <param name="p_intWidth">窗体宽度</param>
        /// <param name="p_intHeight">窗体高度</param>
        /// <param name="p_strTips">提示信息</param>
        public frmTipsForm(string p_strTitle, int p_intWidth, int p_intHeight, string p_strTips = "")
        {
            InitializeComponent();
            m_StrTitle = p_strTitle;
            this.m_ObjSize = new Size(p_intWidth, p_intHeight);
            m_StrTips = p_strTips;

            Init();
        }

        /// <summary>
        /// 更改提示信息事件处理
        /// </summary>
        private event EventHandler ChangeTipsEventHandler;

        /// <summary>
        /// 触发更改提示信息事件（一般为其他线程使用）
        /// </summary>
        public void OnChangeTipsEventHandler(string p_strNewTips)
        {
            if (this.ChangeTipsEventHandler != null)
            {
                // The handler runs synchronously on the form's thread. The sender is null, and
                // the arguments must be TipsEventArgs, because the handler casts them.
                this.ChangeTipsEventHandler(null,
                   new TipsEventArgs
                   {
                       m_StrTips = p_strNewTips
                   });
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            //如果事件未绑定，则绑定
            if (this.ChangeTipsEventHandler == null)
            {
                // The null check stops a second Init call from subscribing the handler twice,
                // which would update the text twice per change. The event is private and only this
                // line subscribes, so after construction it always holds the handler.
                this.ChangeTipsEventHandler += new EventHandler(frmTipsForm_ChangeTipsEventHandler);
            }
        }

        #region 事件处理

        /// <summary>
        /// 更改提示信息
        /// </summary>
        private void frmTipsForm_ChangeTipsEventHandler(object sender, EventArgs e)
        {
            // Invoke re-runs this same method on the thread that owns the form's handle and blocks
            // the caller until it finishes. The return stops the original call from also writing
            // to the text box.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(frmTipsForm_ChangeTipsEventHandler), sender, e);
                return;
            }
            // Going through the m_StrTips setter keeps the stored field and the visible text in
            // step.
            this.m_StrTips = ((TipsEventArgs)e).m_StrTips;
        }

        #endregion

        private void frmTipsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //如果窗体不可以被关闭，则取消关闭
            if (false == this.m_blnCanCloseForm)
            {
                // This also cancels a Close call made from code, so a caller must set
                // m_blnCanCloseForm to true before closing the form.
                e.Cancel = true;
            }
        }

        private void frmTipsForm_Load(object sender, EventArgs e)
        {

        }
    }
}
