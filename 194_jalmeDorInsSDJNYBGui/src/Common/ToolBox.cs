using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 分类折叠的功能列表 (frmYBCustomerManage 左侧): 单击分类标题展开/收起, 双击功能项触发 DoubleClickItem.
    /// </summary>
    public class ToolBox : Control
    {
        private const int c_intRowHeight = 26;
        private readonly List<ToolBoxCategory> m_lstCategories = new List<ToolBoxCategory>();
        private Color m_clrBorder = Color.Gray;
        private Color m_clrCategoryBack = Color.WhiteSmoke;

        public event DoubleClickItemEventHandler DoubleClickItem;

        public ToolBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public List<ToolBoxCategory> Categories
        {
            get { return m_lstCategories; }
        }

        public Color BorderColor
        {
            get { return m_clrBorder; }
            set { m_clrBorder = value; Invalidate(); }
        }

        public Color CategoryBackColor
        {
            get { return m_clrCategoryBack; }
            set { m_clrCategoryBack = value; Invalidate(); }
        }

        /// <summary>当前显示的各行 (分类标题与展开分类下的功能项), 自上而下.</summary>
        private List<ToolBoxItem> m_lstVisibleRows()
        {
            List<ToolBoxItem> rows = new List<ToolBoxItem>();
            foreach (ToolBoxCategory category in m_lstCategories)
            {
                rows.Add(category);
                if (category.IsOpen && category.Items != null)
                {
                    rows.AddRange(category.Items);
                }
            }
            return rows;
        }

        private ToolBoxItem m_objRowAt(Point pt)
        {
            int index = pt.Y / c_intRowHeight;
            List<ToolBoxItem> rows = m_lstVisibleRows();
            return index >= 0 && index < rows.Count ? rows[index] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0;
            foreach (ToolBoxItem row in m_lstVisibleRows())
            {
                Rectangle rect = new Rectangle(0, y, Width - 1, c_intRowHeight - 1);
                ToolBoxCategory category = row as ToolBoxCategory;
                if (category != null)
                {
                    using (SolidBrush brush = new SolidBrush(m_clrCategoryBack))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                    int x = 4;
                    if (category.Image != null)
                    {
                        e.Graphics.DrawImage(category.Image, x, y + (c_intRowHeight - 16) / 2, 16, 16);
                        x += 20;
                    }
                    TextRenderer.DrawText(e.Graphics, (category.IsOpen ? "- " : "+ ") + category.Name, new Font(Font, FontStyle.Bold), new Rectangle(x, y, Width - x, c_intRowHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, row.Name, Font, new Rectangle(24, y, Width - 24, c_intRowHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
                using (Pen pen = new Pen(m_clrBorder))
                {
                    e.Graphics.DrawLine(pen, 0, y + c_intRowHeight - 1, Width, y + c_intRowHeight - 1);
                }
                y += c_intRowHeight;
            }
            using (Pen pen = new Pen(m_clrBorder))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ToolBoxCategory category = m_objRowAt(e.Location) as ToolBoxCategory;
            if (category != null)
            {
                category.IsOpen = !category.IsOpen;
                Invalidate();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ToolBoxItem item = m_objRowAt(e.Location);
            if (item != null && !(item is ToolBoxCategory) && DoubleClickItem != null)
            {
                DoubleClickItem(item);
            }
        }
    }
}
