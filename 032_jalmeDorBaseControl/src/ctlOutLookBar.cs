/*
 * Builds an Outlook-style navigation bar from a module tree and reports which module the user
 * picks. The module constructor converts the root module into a TreeNode tree, then
 * m_mthResetOutLookBar makes one checkable button per top-level node in the stack strip, mirrors
 * them as icon-only buttons in the overflow strip, sizes the splitter and selects the first
 * button. Clicking a button fills either the tree view or the icon band with that node's children,
 * and clicking one of those raises evnItemClick with its module value object. _maxHeight,
 * _visibleCount and _lastCount are shared by InitializeSplitter and the splitter-moved handler to
 * size the two panels and hide overflow icons already shown in the stack.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using jalmeDor;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 类名：ctlOutLookBar
    /// 功能说明：控件定义
    /// </summary>
    [System.ComponentModel.Designer(typeof(System.Windows.Forms.Design.ParentControlDesigner))]
    public partial class ctlOutLookBar : global::System.Windows.Forms.UserControl
    {
        #region 变量
        /// <summary>
        /// Stays -1 until InitializeSplitter copies InitialDisplayCount in, and the splitter-moved
        /// handler only recounts visible items while this is above zero.
        /// </summary>
        private int _visibleCount = -1;
        /// <summary>
        /// Tallest useful height for the lower panel, so every stack item, the overflow row and the
        /// splitter fit; 0 until InitializeSplitter runs, which disables the clamp.
        /// </summary>
        private int _maxHeight;
        /// <summary>
        /// Visible count last applied to the overflow strip; -1 makes the first recount always
        /// differ and update the icons.
        /// </summary>
        private int _lastCount = -1;

        /// <summary>
        /// m_mthResetOutLookBar reads its Nodes, so it must be set before a reset; in this class
        /// only the module constructor assigns it.
        /// </summary>
        private global::System.Windows.Forms.TreeNode m_trnRoot;
        /// <summary>
        /// One button per top-level node, index for index; the click handler walks it to uncheck
        /// the other buttons.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton[] m_arrButton;
        /// <summary>
        /// Holds the overridden Text, so setting Text does not reach the base control.
        /// </summary>
        private string m_strText = string.Empty;
        #endregion 变量

        #region 事件
        /// <summary>
        /// Raised by icon clicks and tree node clicks; the argument's module is null when the
        /// clicked Tag is not a clsEmrModule_VO.
        /// </summary>
        public event ItemClickEventHandler evnItemClick;
        #endregion 事件

        #region 事件声明
        /// <summary>
        /// 委托_病历操作事件
        /// </summary>
        public delegate void ItemClickEventHandler(global::System.Object sender, ItemClickEventArgs e);
        #endregion 事件声明

        #region 构造函数
        public ctlOutLookBar()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabStop = false;
            //去闪烁
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Child controls are created only here, so the cursor and event lines below must come
            // after it.
            InitializeComponent();

            this.m_trvMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ctlStackStrip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ctlOverflow.Cursor = System.Windows.Forms.Cursors.Hand;

            // Unsubscribed again in Dispose.
            this.m_trvMain.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_trvMain_NodeMouseClick);
        }
        #endregion 构造函数

        #region 函数(new)
        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the strips and splitter exist
        /// before the reset uses them.
        /// </summary>
        public ctlOutLookBar(global::jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objRootModule) : this()
        {
            // Each top-level node's Tag must be a clsEmrModule_VO, otherwise clicking its button
            // does nothing.
            this.m_trnRoot = new global::jalmeDor.Base.Control.clsOutLookBarController().m_trnInitModuleNodes(p_objRootModule);
            this.m_mthResetOutLookBar();
        }
        #endregion 函数(new)

        #region 函数
        //流程：ctlOutLookBar（构造函数）-》m_mthResetOutLookBar()-》添加病历目录条目-》m_mthButton_Click(m_arrButton[0], null)-》加载病历菜单（m_trvMain或m_ctlBand）

        public void m_mthResetOutLookBar()
        {
            // An empty root gives an empty array; the reset then still clears and sizes the strips
            // but returns before selecting anything.
            this.m_arrButton = new global::System.Windows.Forms.ToolStripButton[this.m_trnRoot.Nodes.Count];

            for (int i = 0; i < this.m_trnRoot.Nodes.Count; i++) 
            {
                this.m_arrButton[i] = new global::System.Windows.Forms.ToolStripButton(); 
            }

            this.m_ctlStackStrip.Items.Clear();
            for (int i = 0; i < this.m_arrButton.Length; i++)
            {
                // Only the first button starts checked, matching the selection made at the end of
                // the reset.
                this.m_arrButton[i].Checked = (i == 0);
                this.m_arrButton[i].CheckState = (i == 0) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                this.m_arrButton[i].CheckOnClick = true;
                // The node's ImageIndex must be a valid index into the large image list, which
                // this indexer needs.
                this.m_arrButton[i].Image = this.m_imgLargeImages.Images[this.m_trnRoot.Nodes[i].ImageIndex];
                this.m_arrButton[i].ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.m_arrButton[i].ImageTransparentColor = System.Drawing.Color.FromArgb(238, 238, 238);
                this.m_arrButton[i].Margin = new System.Windows.Forms.Padding(0);
                this.m_arrButton[i].Name = this.m_arrButton[i].ToString();
                this.m_arrButton[i].Padding = new System.Windows.Forms.Padding(2);
                this.m_arrButton[i].Size = new System.Drawing.Size(311, 30);
                // The click handler reads this node back from Tag to find the children to show.
                this.m_arrButton[i].Tag = this.m_trnRoot.Nodes[i];
                // The leading space matters: the click handler compares button text with " " +
                // node.Text to decide which buttons to uncheck.
                this.m_arrButton[i].Text = " " + this.m_trnRoot.Nodes[i].Text;
                this.m_arrButton[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.m_arrButton[i].Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
                this.m_arrButton[i].Click += new System.EventHandler(this.m_mthButton_Click);
                this.m_ctlStackStrip.Items.Add(this.m_arrButton[i]);
            }
            // Reserves 30 px per button for the lower panel; e.g. height 678 with 8 buttons gives
            // a distance of 678 - 240 = 438, and if the buttons need more than the height the
            // distance falls to 1.
            if ((this.stackStripSplitter.Height - (this.m_arrButton.Length * 30)) < 0)
            {
                this.stackStripSplitter.SplitterDistance = 1;
            }
            else
            {
                this.stackStripSplitter.SplitterDistance = this.stackStripSplitter.Height - (this.m_arrButton.Length * 30);
            }

            // The overflow strip is filled before InitializeSplitter, which sets the overflow
            // height and uses the stack item count for _maxHeight.
            this.AddOverflowItems();
            this.InitializeSplitter();
            
            if (this.m_arrButton.Length == 0) 
            {
                return; 
            }
            // Shows the first group's children at startup; the null EventArgs is fine because the
            // handler only uses sender.
            this.m_mthButton_Click(this.m_arrButton[0], null);
        }

        #region 方法～添加显示档中的溢出项
        /// <summary>
        /// Mirrors the stack buttons in reverse order, so overflow index 0 is the last stack item
        /// and index j is stack item count - 1 - j; the splitter-moved handler relies on this
        /// order.
        /// </summary>
        private void AddOverflowItems()
        {
            global::System.Windows.Forms. ToolStripButton tsButton;
            global::System.Drawing.Color color = global::System.Drawing.Color.FromArgb(238, 238, 238);

            // Clearing also removes the drop-down button the designer put on this strip.
            this.m_ctlOverflow.Items.Clear();
            for (int i = this.m_ctlStackStrip.ItemCount - 1; i>=0; i--)
            {
                string text = m_ctlStackStrip.Items[i].Text;
                if (text != null)
                {
                    tsButton = new global::System.Windows.Forms.ToolStripButton(text);
                    tsButton.Image = this.m_ctlStackStrip.Items[i].Image;
                    tsButton.ImageAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
                    tsButton.ImageTransparentColor = color;
                    tsButton.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
                    tsButton.Name = text;
                    // Text is cleared after Name is set, so the button shows only its image while
                    // the label stays in the tooltip.
                    tsButton.Text = "";
                    tsButton.ToolTipText = text;
                    // Sharing the node Tag and the click handler makes an overflow icon select the
                    // same group as its stack button.
                    tsButton.Tag = this.m_ctlStackStrip.Items[i].Tag;
                    tsButton.Click += new System.EventHandler(this.m_mthButton_Click);
                    this.m_ctlOverflow.Items.Add(tsButton);
                }
            }
            this.m_ctlOverflow.CanOverflow = true;
       }
        #endregion

        //  分割条纹理设定
        private void splitContainer1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            global::System.Windows.Forms.ProfessionalColorTable colorTable = new System.Windows.Forms.ProfessionalColorTable();
            global::System.Drawing.Rectangle rect = (sender as global::System.Windows.Forms.SplitContainer).SplitterRectangle;

            int count;
            int SPLITTERLINE = 9;
            int PADDING = 4;
            int LINE_WIDTH = 2;
            // Skips painting when the splitter rectangle is empty, since a gradient brush cannot
            // be built from a zero-sized rectangle.
            if ((rect.Width > 0) && (rect.Height > 0))
            {
                global::System.Drawing.Graphics graphics = e.Graphics;
                global::System.Drawing.Color startColor = global::System.Drawing.Color.White;
                global::System.Drawing.Color endColor = global::System.Drawing.Color.White;

                using (global::System.Drawing.Brush brush = new global::System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, endColor, global::System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush, rect);
                }
                if ((rect.Width > PADDING) && (rect.Height > PADDING))
                {
                    // Up to 9 dots, 4 px apart; e.g. width 281 gives min(70, 9) = 9 dots starting
                    // at posX = (281 - 36) / 2 = 122, so the row is centred.
                    count = Math.Min(rect.Width / PADDING, SPLITTERLINE);
                    int posX = (rect.Width - (count * PADDING)) / 2;
                    int TOP = rect.Y + 1;
                    global::System.Drawing.Brush brush2 = new global::System.Drawing.SolidBrush(colorTable.GripDark);
                    global::System.Drawing.Brush toolStripBorder = new global::System.Drawing.SolidBrush(colorTable.ToolStripBorder);
                    global::System.Drawing.Brush brush3 = new global::System.Drawing.SolidBrush(global::System.Drawing.Color.Gray);
                    for (int i = 0; i < count; i++)
                    {
                        // Each dot is a 2x2 dark square with a gray 2x2 square offset by one pixel
                        // and a 1x1 border-coloured pixel, giving a raised grip look.
                        graphics.FillRectangle(brush2, posX, TOP, LINE_WIDTH, LINE_WIDTH);
                        graphics.FillRectangle(brush3, posX + 1, TOP + 1, LINE_WIDTH, LINE_WIDTH);
                        graphics.FillRectangle(toolStripBorder, posX + 1, TOP + 2, 1, 1);
                        posX += PADDING;
                    }
                    brush2.Dispose();
                    toolStripBorder.Dispose();
                    brush3.Dispose();
                }
            }
        }

        //  StackStrip条目高度改变时初始化分割条
        private void stackStrip1_ItemHeightChanged(object sender, System.EventArgs e)
        {
            // Item height sets the splitter step and panel sizes, so the splitter is recomputed
            // when it changes.
            this.InitializeSplitter();
        }

        /// <summary>
        /// 方法名：m_mthButton_Click
        /// 功能说明：响应按钮的单击事件
        /// 参数说明：
        ///     sender:发送者
        ///     e：参数
        /// 返回值：void
        /// </summary>
        private void m_mthButton_Click(object sender, global::System.EventArgs e)
        {
            global::System.Windows.Forms.TreeNode node = null;
            // Sender must be a ToolStripButton whose Tag is a TreeNode, which holds for both the
            // stack and overflow buttons.
            node = (global::System.Windows.Forms.TreeNode)((global::System.Windows.Forms.ToolStripButton)(sender)).Tag;

            if (node != null)
            {
                // A node without a clsEmrModule_VO Tag leaves the display and the checked states
                // unchanged.
                global::jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO tag = node.Tag as global::jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO;

                if (tag != null)
                {
                    this.m_lblGroup.Text = node.Text; //主菜单
                    // The group icon is taken from the tree's small image list only when the index
                    // is in range; otherwise the previous icon stays.
                    if (node.ImageIndex >= 0 && node.ImageIndex < m_trvMain.ImageList.Images.Count)
                    {
                        this.m_lblImage.Image = this.m_trvMain.ImageList.Images[node.ImageIndex];
                    }
                    // Display type 0 lists the children in the tree view; any other value shows
                    // them as icons in the band, and BringToFront puts the chosen view above the
                    // other in the shared panel.
                    if (tag.m_IntDisplayType == 0)//列表
                    {
                        this.m_trvMain.Nodes.Clear();
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            this.m_trvMain.Nodes.Add(node.Nodes[i]);
                        }
                        foreach (System.Windows.Forms.TreeNode treeNode in m_trvMain.Nodes)
                        {
                            treeNode.Expand();
                        }
                        m_trvMain.BringToFront();
                    }
                    else //图标
                    {
                        // Old items are unhooked before Clear so they no longer call item_Click.
                        for (int i = 0; i < m_ctlBand.Items.Count; i++)
                        {
                            m_ctlBand.Items[i].Click -= new System.EventHandler(item_Click);
                        }
                        m_ctlBand.Items.Clear();
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            ctlOutlookBarItem item = new ctlOutlookBarItem(node.Nodes[i].Text, node.Nodes[i].ImageIndex);
                            item.Click += new EventHandler(item_Click);
                            // Carries the child's module object so item_Click can pass it to
                            // evnItemClick.
                            item.Tag = node.Nodes[i].Tag;
                            m_ctlBand.Items.Add(item);
                        }
                        m_ctlBand.BringToFront();
                    }
                    
                    //取消其他按钮的选中状态
                    for (int i = 0; i < this.m_arrButton.Length; i++)
                    {
                        // The clicked stack button is left to CheckOnClick; every other button
                        // whose text differs is unchecked, so buttons with identical text keep
                        // their state.
                        if (this.m_arrButton[i].Text != " " + node.Text)
                        {
                            this.m_arrButton[i].Checked = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 方法名：item_Click
        /// 功能说明：响应按钮项单击事件
        /// 参数说明：
        ///     sender:发送者
        ///     e：参数
        /// 返回值：void
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            if (evnItemClick != null)
            {
                // Reads the module from the clicked item's Tag through a Control cast; the item is
                // the event's sender.
                this.evnItemClick(sender, new ItemClickEventArgs((sender as global::System.Windows.Forms.Control).Tag as global::jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO));
            }
        }
        /// <summary>
        /// 方法名：m_trvMain_NodeMouseClick
        /// 功能说明：响应树节点单击事件
        /// 参数说明：
        ///     sender:发送者
        ///     e：参数
        /// 返回值：void
        /// </summary>
        void m_trvMain_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Leaf and branch nodes get different selected-image indices, set on the whole tree
            // before the event is raised.
            if (e.Node.Nodes.Count == 0)
            {
                m_trvMain.SelectedImageIndex = 135;
            }
            else
            {
                m_trvMain.SelectedImageIndex = 12;
            }

            if (evnItemClick != null)
            {
                // Here sender is the tree view, not the node; the module comes from the node's
                // Tag.
                this.evnItemClick(sender, new ItemClickEventArgs(e.Node.Tag as global::jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO));
            }
        }


        /// <summary>
        /// 方法名：stackStripSplitter_SplitterMoved
        /// 功能说明：分割条移动时应用
        /// 参数说明：
        ///     sender:发送者
        ///     e：参数
        /// 返回值：void
        /// </summary>
        private void stackStripSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // If the lower panel (Height - SplitY) would be taller than _maxHeight, the splitter
            // snaps back; e.g. ItemHeight 30, 8 items, overflow 30, splitter 7 gives 277, so a 678
            // px container gets distance 401.
            if (_maxHeight > 0 && stackStripSplitter.Height - e.SplitY > _maxHeight)
            {
                stackStripSplitter.SplitterDistance = stackStripSplitter.Height - _maxHeight;
                _visibleCount = m_ctlStackStrip.ItemCount;
            }
            else if (_visibleCount > 0 && m_ctlStackStrip.ItemCount > 0)
            {
                // Integer division counts whole rows that fit; e.g. 200 / 30 gives 6.
                _visibleCount = m_ctlStackStrip.Height / m_ctlStackStrip.ItemHeight;
                if (_lastCount != _visibleCount)
                {
                    for (int i = m_ctlOverflow.Items.Count, j = 1; j < i; j++)
                    {
                        // Hides overflow icons whose item is already in the stack: with 8 icons
                        // and 6 visible, only j = 1 stays visible and index 0 is never touched,
                        // leaving the two stack items 6 and 7 reachable from the overflow strip.
                        m_ctlOverflow.Items[j].Visible = j < i - _visibleCount;
                    }
                    _lastCount = _visibleCount;
                }
            }
        }
        /// <summary>
        /// 方法名：OnSizeChanged
        /// 功能说明：尺寸改变时激发
        /// 参数说明：
        ///     e：参数
        /// 返回值：void
        /// </summary>
        protected override void OnSizeChanged(global::System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // Panels are resized for the new height, then Invalidate repaints the splitter dots.
            this.InitializeSplitter();

            this.Invalidate();
        }

        //  分割条的初始化
        private void InitializeSplitter()
        {
            // Before the stack strip has a positive item height there is nothing to size, so the
            // splitter stays as it is.
            if (this.m_ctlStackStrip.ItemHeight > 0)
            {
                // Makes the splitter move one item row at a time.
                this.stackStripSplitter.SplitterIncrement = this.m_ctlStackStrip.ItemHeight;
                this._visibleCount = this.m_ctlStackStrip.InitialDisplayCount;
                this.m_ctlOverflow.Height = this.m_ctlStackStrip.ItemHeight;
                int panel1MinSize = this.m_ctlStackStrip.ItemHeight + this.m_ctlOverflow.Height;
                // Leaves room for _visibleCount rows plus the overflow row; e.g. 678 - 7 - (5 * 30
                // + 30) = 491.
                int splitterDistance = this.stackStripSplitter.Height - this.stackStripSplitter.SplitterWidth - ((this._visibleCount * this.m_ctlStackStrip.ItemHeight) + this.m_ctlOverflow.Height);
                this._maxHeight = (this.m_ctlStackStrip.ItemHeight * this.m_ctlStackStrip.ItemCount) + this.m_ctlOverflow.Height + this.stackStripSplitter.SplitterWidth;
                // When the container is too short for that, only Panel1MinSize is applied and the
                // current splitter distance is left unchanged.
                if (splitterDistance < 0)
                {
                    splitterDistance = panel1MinSize;
                    this.stackStripSplitter.Panel1MinSize = panel1MinSize;
                }
                else
                {
                    this.stackStripSplitter.Panel1MinSize = panel1MinSize;
                    this.stackStripSplitter.SplitterDistance = splitterDistance;
                }
            }
        }
        #endregion 函数

        #region 属性
        /// <summary>
        /// 属性名：Text
        /// 功能说明：设置控件提示文字
        /// 读取说明：返回控件对应的提示文字
        /// 参数说明：返回：string，返回控件对应的提示文字；设置：value，控件对应的提示文字
        /// 注意事项：无
        /// </summary>
        [Browsable(true)]
        [Description("控件显示名称")]
        public override string Text
        {
            set
            {
                this.m_strText = value;
            }
            get
            {
                return this.m_strText;
            }
        }
        /// <summary>
        /// 属性名：m_StrHeaderText
        /// 功能说明：设置控件显示标题
        /// 读取说明：返回控件显示标题
        /// 参数说明：返回：string，返回控件显示标题；设置：value，控件显示标题
        /// 注意事项：无
        /// </summary>
        [Description("控件显示标题")]
        public string m_StrHeaderText
        {
            set
            {
                // Refresh repaints the header at once with the new text.
                this.m_ctlHeader.Text = value;
                this.m_ctlHeader.Refresh();
            }
            get
            {
                return this.m_ctlHeader.Text;
            }
        }
        /// <summary>
        /// 属性名：m_BlnVisibleHeader
        /// 功能说明：设置大菜单是否显示
        /// 读取说明：获取大菜单是否显示
        /// 注意事项：无
        /// </summary>
        public bool m_BlnVisibleHeader
        {
            // Only the setter is public; code outside the class cannot read the visibility back.
            private get
            {
                return this.m_ctlHeader.Visible;
            }
            set
            {
                this.m_ctlHeader.Visible = value;
            }
        }
        /// <summary>
        /// 属性名：m_BlnVisibleContentHeader
        /// 功能说明：设置小菜单是否显示
        /// 读取说明：获取小菜单是否显示
        /// 注意事项：无
        /// </summary>
        public bool m_BlnVisibleContentHeader
        {
            private get
            {
                return this.m_ctlContentHeader.Visible;
            }
            set
            {
                this.m_ctlContentHeader.Visible = value;
            }
        }
        #endregion 属性
        #region "方法_销毁"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases the image lists created on this container in InitializeComponent.
                components.Dispose();
            }
            this.m_trnRoot = null;
            this.m_arrButton = null;
            if (m_trvMain != null)
            {
                // Unhooks the handler added in the constructor before the base control disposes
                // its children.
                this.m_trvMain.NodeMouseClick -= new TreeNodeMouseClickEventHandler(m_trvMain_NodeMouseClick);
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
