using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// Outlook风格的图标区: 模块项(ctlOutlookBarItem)自上而下排列, 可滚动
    /// </summary>
    public class ctlOutlookBarBand : Panel
    {
        private ctlOutlookBarItemCollection m_objItems;
        private ImageList m_imgLargeImageList;
        private ImageList m_imgSmallImageList;
        private Color m_clrTextColor = Color.Black;

        public ctlOutlookBarBand()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            m_objItems = new ctlOutlookBarItemCollection(this);
        }

        /// <summary>
        /// 模块项
        /// </summary>
        [Browsable(false)]
        public ctlOutlookBarItemCollection Items
        {
            get { return m_objItems; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color Background
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        /// <summary>
        /// 模块项文字颜色
        /// </summary>
        public Color TextColor
        {
            get { return m_clrTextColor; }
            set
            {
                m_clrTextColor = value;
                foreach (ctlOutlookBarItem item in m_objItems) item.ForeColor = value;
            }
        }

        /// <summary>
        /// 模块项图标
        /// </summary>
        public ImageList LargeImageList
        {
            get { return m_imgLargeImageList; }
            set
            {
                m_imgLargeImageList = value;
                foreach (ctlOutlookBarItem item in m_objItems) item.Invalidate();
            }
        }

        public ImageList SmallImageList
        {
            get { return m_imgSmallImageList; }
            set { m_imgSmallImageList = value; }
        }

        /// <summary>
        /// 自上而下排列模块项, 宽度同可见区域
        /// </summary>
        internal void m_mthLayoutItems()
        {
            this.SuspendLayout();
            int intTop = this.AutoScrollPosition.Y;
            int intWidth = this.ClientSize.Width;
            foreach (ctlOutlookBarItem item in m_objItems)
            {
                item.SetBounds(0, intTop, intWidth, item.Height);
                intTop += item.Height;
            }
            this.ResumeLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            m_mthLayoutItems();
        }

        internal void m_mthItemAdded(ctlOutlookBarItem p_objItem)
        {
            p_objItem.ForeColor = m_clrTextColor;
            p_objItem.Font = this.Font;
            this.Controls.Add(p_objItem);
            m_mthLayoutItems();
        }

        internal void m_mthItemRemoved(ctlOutlookBarItem p_objItem)
        {
            this.Controls.Remove(p_objItem);
            m_mthLayoutItems();
        }
    }

    /// <summary>
    /// ctlOutlookBarBand的模块项集合: 加入、移除时同步到图标区的子控件
    /// </summary>
    public class ctlOutlookBarItemCollection : Collection<ctlOutlookBarItem>
    {
        private ctlOutlookBarBand m_objBand;

        internal ctlOutlookBarItemCollection(ctlOutlookBarBand p_objBand)
        {
            m_objBand = p_objBand;
        }

        protected override void InsertItem(int index, ctlOutlookBarItem item)
        {
            base.InsertItem(index, item);
            m_objBand.m_mthItemAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            ctlOutlookBarItem item = this[index];
            base.RemoveItem(index);
            m_objBand.m_mthItemRemoved(item);
        }

        protected override void SetItem(int index, ctlOutlookBarItem item)
        {
            ctlOutlookBarItem itemOld = this[index];
            base.SetItem(index, item);
            m_objBand.m_mthItemRemoved(itemOld);
            m_objBand.m_mthItemAdded(item);
        }

        protected override void ClearItems()
        {
            ctlOutlookBarItem[] arrItems = new ctlOutlookBarItem[this.Count];
            this.CopyTo(arrItems, 0);
            base.ClearItems();
            m_objBand.SuspendLayout();
            foreach (ctlOutlookBarItem item in arrItems)
            {
                m_objBand.Controls.Remove(item);
                item.Dispose();
            }
            m_objBand.ResumeLayout();
        }
    }

    /// <summary>
    /// 图标区的模块项: 上方为图标(取自所在图标区的LargeImageList), 下方为文字; 鼠标移上时高亮
    /// </summary>
    public class ctlOutlookBarItem : System.Windows.Forms.Control
    {
        private const int c_intImageSize = 32;
        private const int c_intDefaultHeight = 64;

        private int m_intImageIndex = -1;
        private bool m_blnMouseOver = false;

        public ctlOutlookBarItem()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Height = c_intDefaultHeight;
            this.Cursor = Cursors.Hand;
        }

        public ctlOutlookBarItem(string p_strText, int p_intImageIndex)
            : this()
        {
            this.Text = p_strText;
            m_intImageIndex = p_intImageIndex;
        }

        /// <summary>
        /// 图标序号
        /// </summary>
        public int ImageIndex
        {
            get { return m_intImageIndex; }
            set
            {
                m_intImageIndex = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rectImage = new Rectangle((this.Width - c_intImageSize) / 2, 4, c_intImageSize, c_intImageSize);
            if (m_blnMouseOver)
            {
                Rectangle rectBack = rectImage;
                rectBack.Inflate(3, 3);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(232, 239, 247)))
                {
                    e.Graphics.FillRectangle(brush, rectBack);
                }
                using (Pen pen = new Pen(Color.FromArgb(179, 212, 247)))
                {
                    e.Graphics.DrawRectangle(pen, rectBack);
                }
            }
            ctlOutlookBarBand objBand = this.Parent as ctlOutlookBarBand;
            ImageList imgList = objBand == null ? null : objBand.LargeImageList;
            if (imgList != null && m_intImageIndex >= 0 && m_intImageIndex < imgList.Images.Count)
            {
                e.Graphics.DrawImage(imgList.Images[m_intImageIndex], rectImage);
            }
            Rectangle rectText = new Rectangle(2, rectImage.Bottom + 4, this.Width - 4, this.Height - rectImage.Bottom - 4);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, rectText, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_blnMouseOver = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_blnMouseOver = false;
            this.Invalidate();
        }
    }
}
