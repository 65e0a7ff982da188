/*
 * A scrollable WinForms user control that shows a vertical stack of items, each a painted title
 * panel above a rich text box, and lets callers add items and read back each item's ID, title,
 * plain and XML content and tag by index. Items are kept in a pool: clearing hides and resets
 * them, and adding reuses a pooled item before creating a new one, so only the first
 * m_intItemsCountValue entries are live. Each item is placed directly below the one before it, and
 * a real client-size change re-widths and restacks the live items from the current scroll offset.
 * Color, font, read-only and context-menu settings are pushed to every pooled item when they
 * change. The context-menu handlers format whichever content box last got focus, which is tracked
 * in a static field of the nested item class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using System.Collections;
namespace jalmeDor.Pub.Template.Gui
{
    public class ctlTextList : System.Windows.Forms.UserControl
	{
        #region 字段

		/// <summary>
		/// Designer container; it stays null here because InitializeComponent adds nothing to it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Pool of clsItem objects, hidden ones included; its length only grows, because clearing
        /// resets items without removing them.
        /// </summary>
        private ArrayList m_arlItems;
        /// <summary>
        /// Number of live items at the front of m_arlItems; index getters reject anything at or
        /// past it.
        /// </summary>
        private int m_intItemsCountValue = 0;
        /// <summary>
        /// Set for the duration of m_intAddItem so that Resize events raised while an item is
        /// placed are ignored by ctlTextList_Resize.
        /// </summary>
        private bool m_blnMyOperIsRunning = false;
        /// <summary>
        /// Client size from the last layout pass; m_mthCheckSizeChange compares against it to skip
        /// restacking when nothing changed.
        /// </summary>
        private Size m_szClientSize;

        private bool m_blnTitleReadOnly = true;
        private bool m_blnContentReadOnly = true;
        /// <summary>
        /// Font handed to each new item and reassigned to all pooled items by TextFont.
        /// </summary>
        private Font m_fntText = new Font("微软雅黑", 10, FontStyle.Bold);

        /// <summary>
        /// Whether content boxes get m_ctxMenu; new items read this when they are created, and
        /// HaveContextMenu updates existing ones.
        /// </summary>
        private bool m_blnHaveContextMenu = false;
        private ContextMenu m_ctxMenu;
        private MenuItem m_mnuDelete;
        private MenuItem menuItem2;
        private MenuItem m_mnuUP;
        private MenuItem m_mnuDown;
        private MenuItem m_mnuNormal;
        #endregion

        #region 构造函数

		public ctlTextList()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();


            m_mthInit();
            // Double buffering is turned on after the pool exists so the stacked child controls
            // repaint with less flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the item controls are children of this
			// control and go with it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_ctxMenu = new System.Windows.Forms.ContextMenu();
            this.m_mnuDelete = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.m_mnuUP = new System.Windows.Forms.MenuItem();
            this.m_mnuDown = new System.Windows.Forms.MenuItem();
            this.m_mnuNormal = new System.Windows.Forms.MenuItem();
            // 
            // m_ctxMenu
            // 
            this.m_ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_mnuDelete,
            this.menuItem2});
            // 
            // m_mnuDelete
            // 
            this.m_mnuDelete.Index = 0;
            this.m_mnuDelete.Text = "双划线删除(&D)";
            this.m_mnuDelete.Click += new System.EventHandler(this.m_mnuDelete_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_mnuUP,
            this.m_mnuDown,
            this.m_mnuNormal});
            this.menuItem2.Text = "上下标 (&S)";
            // 
            // m_mnuUP
            // 
            this.m_mnuUP.Index = 0;
            this.m_mnuUP.Text = "上标(&U)";
            this.m_mnuUP.Click += new System.EventHandler(this.m_mnuUP_Click);
            // 
            // m_mnuDown
            // 
            this.m_mnuDown.Index = 1;
            this.m_mnuDown.Text = "下标(&D)";
            this.m_mnuDown.Click += new System.EventHandler(this.m_mnuDown_Click);
            // 
            // m_mnuNormal
            // 
            this.m_mnuNormal.Index = 2;
            this.m_mnuNormal.Text = "正常(&N)";
            this.m_mnuNormal.Click += new System.EventHandler(this.m_mnuNormal_Click);
            // 
            // ctlTextList
            // 
            this.AutoScroll = true;
            this.Name = "ctlTextList";
            this.Size = new System.Drawing.Size(136, 173);
            this.Resize += new System.EventHandler(this.ctlTextList_Resize);

        }

		#endregion

        #endregion

        #region 初始化相关

        /// <summary>
        /// Creates the empty pool and records the starting client size as the baseline for resize
        /// detection.
        /// </summary>
        private void m_mthInit()
        {
            m_arlItems = new ArrayList();
            m_szClientSize = this.ClientSize;
        }

        #endregion

        #region 调整大小相关

        /// <summary>
        /// Restacks live items only when the client size really changed. AutoScrollPosition is zero
        /// or negative, so after scrolling 40 pixels down the first item goes to Y = -40 and, if
        /// its height is 165, the second goes to Y = 125. Each item is re-widthed first, because
        /// its height depends on its width.
        /// </summary>
        private void m_mthCheckSizeChange()
        {
            if (this.ClientSize.Width == m_szClientSize.Width && this.ClientSize.Height == m_szClientSize.Height)
                return;
            m_szClientSize = this.ClientSize;

            int x = this.AutoScrollPosition.X;
            int y = this.AutoScrollPosition.Y;

            for (int i = 0; i < m_intItemsCountValue; i ++)
            {
                clsItem objI = (clsItem)m_arlItems[i];
                objI.m_mthSetWidth(m_szClientSize.Width);
                objI.Position = new System.Drawing.Point(x, y);
                y += objI.Height;
            }
         }

        /// <summary>
        /// Reapplies the shared static colors to every pooled item, hidden ones included, after one
        /// of the color properties is set.
        /// </summary>
        private void m_mthRefreshItemsColor()
        {
            for (int i = 0; i < m_arlItems.Count; i++)
            {
                ((clsItem)m_arlItems[i]).m_mthRefreshColor();
            }
        }

        /// <summary>
        /// Pushes the current title and content read-only flags to every pooled item.
        /// </summary>
        private void m_mthRefreshReadOnly()
        {
            for (int i = 0; i < m_arlItems.Count; i++)
            {
                ((clsItem)m_arlItems[i]).m_mthSetReadOnly(m_blnTitleReadOnly, m_blnContentReadOnly);
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Resets every pooled item to hidden and empty but keeps it in the pool for reuse by
        /// m_intAddItem; the live count is set back to zero inside the loop.
        /// </summary>
        public void m_mthClearItems()
        {
            for (int i = 0; i < m_arlItems.Count; i++)
            {
                clsItem objI = (clsItem)m_arlItems[i];
                objI.m_mthReset();
                m_intItemsCountValue = 0;
            }
        }

        /// <summary>
        /// Adds an item and returns its zero-based index. Example: after a clear with three pooled
        /// items, the count goes from 0 to 1, 1 &gt; 3 is false, so pooled item 0 is reused; with
        /// an empty pool a new clsItem is created and appended. The item is shown, filled, sized to
        /// the client width and given the current read-only flags before it is positioned.
        /// </summary>
        public int m_intAddItem(string strID, string strTitle, string strContent, string strContentXml, object objTag)
        {
            m_blnMyOperIsRunning = true;

            m_intItemsCountValue ++;

            clsItem objItem;
            // A new item is created only when every pooled item is already live.
            if (m_intItemsCountValue > m_arlItems.Count)
            {
                objItem = new clsItem(this);
                // Only new items are given the menu here; reused items keep whatever
                // HaveContextMenu last gave them.
                if (m_blnHaveContextMenu)
                    objItem.m_objContentMenu = m_ctxMenu;
                objItem.TextFont = m_fntText;
                m_arlItems.Add(objItem);
            }
            else
            {
                objItem = (clsItem)m_arlItems[m_intItemsCountValue - 1];
            }
            objItem.m_mthShow();
            objItem.m_mthSetText(strID,strTitle, "",strContent, strContentXml);
            // Width is set before positioning because setting it also recomputes the content
            // height used to stack the next item.
            objItem.m_mthSetWidth(this.ClientSize.Width);
            objItem.m_objTag = objTag;
            objItem.m_mthSetReadOnly(m_blnTitleReadOnly, m_blnContentReadOnly);

            // The first item goes to (0,0); any later one goes directly under the previous live
            // item, at its Y plus its title and content height.
            if (m_intItemsCountValue <= 1)
            {
                objItem.Position = new System.Drawing.Point(0, 0);
            }
            else
            {
                clsItem objIPrevious = (clsItem)m_arlItems[m_intItemsCountValue - 2];
                objItem.Position = new System.Drawing.Point(objIPrevious.Position.X, objIPrevious.Position.Y + objIPrevious.Height);
            }
            // If adding the item changed the client size, for example when a scroll bar appears,
            // all live items are re-widthed and restacked here.
            m_mthCheckSizeChange();

            m_blnMyOperIsRunning = false;

            // Returns the index the new item now has, matching the index taken by the m_strGet...
            // and m_objGetTag accessors.
            return m_intItemsCountValue - 1;
        }


        #endregion

        #region 访问数据

        /// <summary>
        /// Every index accessor below returns an empty string, or null for the tag, when the index
        /// is negative, is not less than the live count, or does not hold a clsItem.
        /// </summary>
        public string m_strGetID(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_intItemsCountValue)
                return "";
            clsItem objItem = m_arlItems[intIndex] as clsItem;
            if (objItem == null)
                return "";
            return objItem.ID;
        }

        public string m_strGetTitle(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_intItemsCountValue)
                return "";
            clsItem objItem = m_arlItems[intIndex] as clsItem;
            if (objItem == null)
                return "";
            return objItem.TitleText;
        }

        public string m_strGetContent(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_intItemsCountValue)
                return "";
            clsItem objItem = m_arlItems[intIndex] as clsItem;
            if (objItem == null)
                return "";
            return objItem.ContentText;
        }

        public string m_strGetContentXml(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_intItemsCountValue)
                return "";
            clsItem objItem = m_arlItems[intIndex] as clsItem;
            if (objItem == null)
                return "";
            // Comes from the rich text box's m_strGetXmlText, so it holds the formatted content
            // rather than plain text.
            return objItem.ContentTextXml;
        }

        public object m_objGetTag(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_intItemsCountValue)
                return null;
            clsItem objItem = m_arlItems[intIndex] as clsItem;
            if (objItem == null)
                return null;
            return objItem.m_objTag;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Live item count, which is not the pool size.
        /// </summary>
        public int m_intItemsCount
        {
            get
            {
                return m_intItemsCountValue;
            }
        }

        /// <summary>
        /// The item colors are static fields of clsItem and are shared by every ctlTextList;
        /// setting one repaints only this control's items, while others pick it up when their items
        /// are created or refreshed.
        /// </summary>
        [Category("clsTextList"),Description("标题文本框的背景色")]
        public Color ItemTitleBkColor
        {
            get
            {
                return clsItem.s_clrTitleBackColor;
            }
            set
            {
                clsItem.s_clrTitleBackColor = value;
                m_mthRefreshItemsColor();
            }
        }

        [Category("clsTextList"), Description("标题文本框的前景色")]
        public Color ItemTitleForeColor
        {
            get
            {
                return clsItem.s_crlTitleForeColor;
            }
            set
            {
                clsItem.s_crlTitleForeColor = value;
                m_mthRefreshItemsColor();
            }
        }

        [Category("clsTextList"), Description("内容文本框的背景色")]
        public Color ItemContentBkColor
        {
            get
            {
                return clsItem.s_clrContentBackColor;
            }
            set
            {
                clsItem.s_clrContentBackColor = value;
                m_mthRefreshItemsColor();
            }
        }

        [Category("clsTextList"), Description("内容文本框的背景色")]
        public Color ItemContentForeColor
        {
            get
            {
                return clsItem.s_clrContentForeColor;
            }
            set
            {
                clsItem.s_clrContentForeColor = value;
                m_mthRefreshItemsColor();
            }
        }

        /// <summary>
        /// Changing either read-only flag is reapplied at once to every pooled item through
        /// m_mthRefreshReadOnly.
        /// </summary>
        [Category("clsTextList"), Description("标题是否只读")]
        public bool TitleReadOnly
        {
            get
            {
                return m_blnTitleReadOnly;
            }
            set
            {
                m_blnTitleReadOnly = value;
                m_mthRefreshReadOnly();
            }
        }
        [Category("clsTextList"), Description("内容是否只读")]
        public bool ContentReadOnly
        {
            get
            {
                return m_blnContentReadOnly;
            }
            set
            {
                m_blnContentReadOnly = value;
                m_mthRefreshReadOnly();
            }
        }

        /// <summary>
        /// The same Font object is assigned to the title and content of every pooled item and to
        /// items created later.
        /// </summary>
        [Category("clsTextList"), Description("字体")]  
        public Font TextFont
        {
            get
            {
                return m_fntText;
            }
            set
            {
                m_fntText = value;
                for (int i = 0; i < m_arlItems.Count; i++)
                {
                    ((clsItem)m_arlItems[i]).TextFont = m_fntText;
                }
            }
        }

        /// <summary>
        /// Attaches the shared m_ctxMenu to every pooled content box when true and removes it when
        /// false.
        /// </summary>
        [Category("clsTextList"), Description("是否具有菜单")]
        public bool HaveContextMenu
        {
            get
            {
                return m_blnHaveContextMenu;
            }
            set
            {
                m_blnHaveContextMenu = value;
                for (int i = 0; i < m_arlItems.Count; i++)
                {
                    if (m_blnHaveContextMenu)
                        ((clsItem)m_arlItems[i]).m_objContentMenu = m_ctxMenu;
                    else
                        ((clsItem)m_arlItems[i]).m_objContentMenu = null;
                }
            }
        }

        /// <summary>
        /// True as soon as any pooled item, hidden ones included, reports a change; the scan stops
        /// at the first one. Items are marked changed by their text-change handlers and marked
        /// unchanged when filled or reset.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                bool blnValue = false;

                for (int i = 0; i < m_arlItems.Count; i++)
                {
                    if ((m_arlItems[i] as clsItem).IsChanged)
                    {
                        blnValue = true;
                        break;
                    }
                }
                return blnValue;
            }
            // Every pooled item is marked unchanged here.
            set
            {
                bool blnValue = false;

                for (int i = 0; i < m_arlItems.Count; i++)
                {
                    (m_arlItems[i] as clsItem).IsChanged = blnValue;
                }
            }
        }
        #endregion

        #region 事件处理

        private void ctlTextList_Resize(object sender, System.EventArgs e)
        {
            // Resizes caused while m_intAddItem is running are skipped because that method checks
            // the size itself when it finishes.
            if (m_blnMyOperIsRunning)
                return;
            m_mthCheckSizeChange();
        }
        #endregion

        #region 内部类

        /// <summary>
        /// One list entry: a 25-pixel title panel that draws its own text and a rich text box
        /// placed directly under it. Both controls are added to the container once and are then
        /// shown, hidden and moved, never removed.
        /// </summary>
        private class clsItem
        {
            private jalmeDor.Base.Control.ctlRichTextBox m_txtContent;
            private Panel m_txtTitle;

            private string m_strID;

            private SolidBrush titleBursh;   
            public object m_objTag = null;
            private bool m_blnIsChange = false;

            /// <summary>
            /// Shared by all items of all lists; the ctlTextList color properties write these and
            /// then refresh the items.
            /// </summary>
            public static Color s_clrTitleBackColor = SystemColors.Info;
            public static Color s_clrContentBackColor = Color.FromArgb(225, 225, 255);
            public static Color s_crlTitleForeColor = Color.Black;
            public static Color s_clrContentForeColor = Color.Black;

            public clsItem(Control ctlContainer)
            {
                m_txtContent = new jalmeDor.Base.Control.ctlRichTextBox();
                m_txtTitle = new Panel();
                m_txtTitle.Height = 25;
                titleBursh = new SolidBrush(Color.FromArgb(255, 137, 33));   
                
                m_txtTitle.BackColor = s_clrTitleBackColor;
                m_txtTitle.ForeColor = s_crlTitleForeColor;
                m_txtTitle.BorderStyle = BorderStyle.None;
                m_txtTitle.Font = new Font("微软雅黑", 10, FontStyle.Bold);
                m_txtContent.Multiline = true;
                m_txtContent.BackColor = s_clrContentBackColor;
                m_txtContent.ForeColor = s_clrContentForeColor;
                m_txtContent.BorderStyle = BorderStyle.None;
                
                // Reset runs before the controls are added, so a new item starts hidden and empty
                // until m_intAddItem calls m_mthShow.
                m_mthReset();
                // Temporary location; m_intAddItem sets Position right after creating the item.
                m_txtTitle.Location = new Point(10, 1);

                ctlContainer.Controls.Add(m_txtContent);
                ctlContainer.Controls.Add(m_txtTitle);

                m_txtTitle.TextChanged += new EventHandler(m_mthTextChange);
                // Both title and content changes set the changed flag; content changes come
                // through the rich text box's own m_evtTextChange event.
                m_txtContent.m_evtTextChange += new EventHandler(m_mthTextChange);
                // Records this content box as the target for the list's formatting menu commands.
                m_txtContent.GotFocus += new EventHandler(m_mthContentGotFocus);
                m_txtTitle.Paint += M_txtTitle_Paint;
            }

            /// <summary>
            /// The title text is drawn here rather than by the panel: a 6 by 15 orange mark at
            /// (3,6), then the text at (15,5) in black, so the text starts to the right of the
            /// mark.
            /// </summary>
            private void M_txtTitle_Paint(object sender, PaintEventArgs e)
            {
                e.Graphics.FillRectangle(titleBursh,new RectangleF(3,6,6,15));
                e.Graphics.DrawString(m_txtTitle.Text, TextFont, Brushes.Black, 15, 5);
            }

            /// <summary>
            /// Hides both controls, narrows them to 10 pixels, clears the content and the ID and
            /// marks the item unchanged, ready for reuse from the pool.
            /// </summary>
            public void m_mthReset()
            {
                m_txtTitle.Visible = false;
                m_txtTitle.Width = 10;
                m_txtContent.m_mthClearText();
                m_txtContent.Visible = false;
                m_txtContent.Width = 10;

                m_strID = "";
                m_blnIsChange = false;

                
            }

            /// <summary>
            /// The title XML argument is not used. The changed flag is cleared after the text is
            /// set so that filling the item does not count as a user edit.
            /// </summary>
            public void m_mthSetText(string strID,string strTitle,string strTitleXml, string strContent, string strContentXml)
            {
                m_strID = strID;
                m_txtContent.m_mthSetNewText(strContent, strContentXml);
                m_txtTitle.Text = strTitle;
                m_blnIsChange = false;
            }

            /// <summary>
            /// Content height follows the text: the Y position of the character index just past the
            /// end plus 60. For example, if that position is at Y = 80, the box becomes 140 high
            /// and the item 165 with the title.
            /// </summary>
            public void m_mthSetWidth(int intWidth)
            {
                m_txtTitle.Width = intWidth;
                m_txtContent.Width = intWidth;
                m_txtContent.Height = m_txtContent.GetPositionFromCharIndex(m_txtContent.Text.Length).Y+60;
            }

            public void m_mthShow()
            {
                m_txtContent.Visible = true;
                m_txtTitle.Visible = true;
            }

            public void m_mthRefreshColor()
            {
                m_txtTitle.BackColor = s_clrTitleBackColor;
                m_txtTitle.ForeColor = s_crlTitleForeColor;
                m_txtContent.BackColor = s_clrContentBackColor;
                m_txtContent.ForeColor = s_clrContentForeColor;
            }

            private void m_mthTextChange(object sender, System.EventArgs e)
            {
                m_blnIsChange = true;
            }

            /// <summary>
            /// Total vertical space of the item, used to stack the next item below it.
            /// </summary>
            public int Height
            {
                get
                {
                    return m_txtContent.Height + m_txtTitle.Height;
                }
            }
            public string ID
            {
                get
                {
                    return m_strID;
                }
            }

            public string ContentText
            {
                get
                {
                    return m_txtContent.Text;
                }
            }

            public string ContentTextXml
            {
                get
                {
                    return m_txtContent.m_strGetXmlText();
                }
            }

            public string TitleText
            {
                get
                {
                    return m_txtTitle.Text;
                }
            }

            /// <summary>
            /// Always empty; the title has no formatted form.
            /// </summary>
            public string TitleTextXml
            {
                get
                {
                    return "";
                }
            }

            public bool IsChanged
            {
                get
                {
                    return m_blnIsChange;
                }
                set
                {
                    m_blnIsChange = false;
                }
            }

            /// <summary>
            /// Reads and writes the title's location; setting it also moves the content box to the
            /// same X, one title height lower. For example, (0,100) puts the content at (0,125).
            /// </summary>
            public Point Position
            {
                get
                {
                    return m_txtTitle.Location;
                }
                set
                {
                    m_txtTitle.Location = value;
                    m_txtContent.Location = new Point(value.X, value.Y + m_txtTitle.Height);
                }
            }

            /// <summary>
            /// Exposes the content box's context menu, so the list's menu applies to content only,
            /// not titles.
            /// </summary>
            public ContextMenu m_objContentMenu
            {
                get
                {
                    return m_txtContent.ContextMenu;
                }
                set
                {
                    m_txtContent.ContextMenu = value;
                }
            }

            public Font TextFont
            {
                get
                {
                    return m_txtTitle.Font;
                }
                set
                {
                    m_txtTitle.Font = value;
                    m_txtContent.Font = value;
                }
            }

 
            #region 管理最后获得焦点的文本框的静态成员
            /// <summary>
            /// Static, so there is one last-focused box across every item of every list; it can
            /// point at an item that has since been reset and hidden, which the menu handlers check
            /// through Visible.
            /// </summary>
            private static jalmeDor.Base.Control.ctlRichTextBox m_rtbLastFocusValue = null;
            public static jalmeDor.Base.Control.ctlRichTextBox s_rtbLastFocus
            {
                get
                {
                    return m_rtbLastFocusValue;
                }
            }

            private void m_mthContentGotFocus(object sender, System.EventArgs e)
            {
                if (sender is jalmeDor.Base.Control.ctlRichTextBox)
                {
                    m_rtbLastFocusValue = sender as jalmeDor.Base.Control.ctlRichTextBox;
                }
            }
            #endregion

            #region 标题和内容的可读写性



            /// <summary>
            /// Sets the content box's ReadOnly and its own m_BlnReadOnly flag to the same value. A
            /// read-only title is handled by moving focus to the content box whenever the title
            /// gets focus.
            /// </summary>
            public void m_mthSetReadOnly(bool blnTitleReadOnly, bool blnContentReadOnly)
            {
                m_txtContent.ReadOnly = blnContentReadOnly;
                m_txtContent.m_BlnReadOnly = blnContentReadOnly;
                if (blnTitleReadOnly)
                {

                    m_txtTitle.GotFocus += new EventHandler(m_mthTitileGotFocus);
                }
            }

            private void m_mthTitileGotFocus(object sender, System.EventArgs e)
            {
                // Focus moves only if the content box can accept it, for example when it is
                // visible and enabled.
                if (m_txtContent.CanFocus)
                {
                    m_txtContent.Focus();
                }
            }


            #endregion
        }
        #endregion

        /// <summary>
        /// Each menu handler acts on the last focused content box only if one exists and is still
        /// visible, and changes only its current selection.
        /// </summary>
        private void m_mnuDelete_Click(object sender, EventArgs e)
        {
            if (clsItem.s_rtbLastFocus != null && clsItem.s_rtbLastFocus.Visible)
            {
                jalmeDor.Base.Control.ctlRichTextBox objCheck = clsItem.s_rtbLastFocus;
                // Applies a double strike-through to the current selection in that box.
                objCheck.m_mthSelectionDoubleStrikeThough(true);
            }
        }

        private void m_mnuUP_Click(object sender, EventArgs e)
        {
            if (clsItem.s_rtbLastFocus != null && clsItem.s_rtbLastFocus.Visible)
            {
                jalmeDor.Base.Control.ctlRichTextBox objCheck = clsItem.s_rtbLastFocus;
                // Passes 0 to the box's script setter for the superscript menu item; the subscript
                // item below passes 1.
                objCheck.m_mthSetSelectionScript(0);
            }
        }

        private void m_mnuDown_Click(object sender, EventArgs e)
        {
            if (clsItem.s_rtbLastFocus != null && clsItem.s_rtbLastFocus.Visible)
            {
                jalmeDor.Base.Control.ctlRichTextBox objCheck = clsItem.s_rtbLastFocus;
                objCheck.m_mthSetSelectionScript(1);
            }
        }

        /// <summary>
        /// Removes superscript or subscript formatting from the selection in the last focused
        /// content box.
        /// </summary>
        private void m_mnuNormal_Click(object sender, EventArgs e)
        {
            if (clsItem.s_rtbLastFocus != null && clsItem.s_rtbLastFocus.Visible)
            {
                jalmeDor.Base.Control.ctlRichTextBox objCheck = clsItem.s_rtbLastFocus;
                objCheck.m_mthUndoSuperSubScript();
            }

        }
    }
}
