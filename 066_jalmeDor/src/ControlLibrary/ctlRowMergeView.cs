using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// 可合并单元格的DataGridView: m_mthMergeColumnNames 中的列, 上下相邻且值相同的单元格画成一格;
    /// m_mthAddSpanHeader 给相邻的几列加一个共同的表头(表头上半格为共同标题, 下半格为各列标题)。
    /// (no file held the class; written from its callers in CommunityModule_HealthRecord)
    /// </summary>
    public class ctlRowMergeView : DataGridView
    {
        private class clsSpanInfo
        {
            public int m_intLeft;
            public int m_intRight;
            public string m_strText;
        }

        private List<string> m_lstMergeColumnNames = new List<string>();
        private Color m_clrMergeColumnHeaderBackColor = SystemColors.Control;
        private Dictionary<int, clsSpanInfo> m_dicSpanHeader = new Dictionary<int, clsSpanInfo>();

        public ctlRowMergeView()
        {
            this.DoubleBuffered = true;
        }

        public ctlRowMergeView(IContainer p_objContainer)
            : this()
        {
            if (p_objContainer != null)
                p_objContainer.Add(this);
        }

        /// <summary>
        /// 需要合并相同值的列名
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<string> m_mthMergeColumnNames
        {
            get { return m_lstMergeColumnNames; }
            set { m_lstMergeColumnNames = value ?? new List<string>(); }
        }

        /// <summary>
        /// 合并表头的背景色
        /// </summary>
        public Color m_mthMergeColumnHeaderBackColor
        {
            get { return m_clrMergeColumnHeaderBackColor; }
            set { m_clrMergeColumnHeaderBackColor = value; }
        }

        /// <summary>
        /// 从第p_intColIndex列起的p_intColCount列加一个共同表头p_strText
        /// </summary>
        public void m_mthAddSpanHeader(int p_intColIndex, int p_intColCount, string p_strText)
        {
            if (p_intColCount < 2)
                return;
            clsSpanInfo objSpan = new clsSpanInfo();
            objSpan.m_intLeft = p_intColIndex;
            objSpan.m_intRight = p_intColIndex + p_intColCount - 1;
            objSpan.m_strText = p_strText;
            for (int i = p_intColIndex; i <= objSpan.m_intRight; i++)
                m_dicSpanHeader[i] = objSpan;
            this.Invalidate();
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0)
                return;
            if (e.RowIndex == -1)
            {
                if (m_dicSpanHeader.ContainsKey(e.ColumnIndex))
                    m_mthPaintSpanHeader(e);
            }
            else if (m_lstMergeColumnNames.Contains(this.Columns[e.ColumnIndex].Name))
            {
                m_mthPaintMergeCell(e);
            }
        }

        private void m_mthPaintMergeCell(DataGridViewCellPaintingEventArgs e)
        {
            string strValue = Convert.ToString(e.Value);
            bool blnSameAsUp = e.RowIndex > 0 && strValue == Convert.ToString(this.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value);
            bool blnSameAsDown = e.RowIndex < this.Rows.Count - 1 && strValue == Convert.ToString(this.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value);

            bool blnSelected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (Brush objBack = new SolidBrush(blnSelected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(objBack, e.CellBounds);
            }
            using (Pen objGrid = new Pen(this.GridColor))
            {
                // 右边线总画, 下边线只在值变化处画
                e.Graphics.DrawLine(objGrid, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                if (!blnSameAsDown)
                    e.Graphics.DrawLine(objGrid, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            }
            if (!blnSameAsUp && strValue.Length > 0)
            {
                TextRenderer.DrawText(e.Graphics, strValue, e.CellStyle.Font, e.CellBounds,
                    blnSelected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            e.Handled = true;
        }

        private void m_mthPaintSpanHeader(DataGridViewCellPaintingEventArgs e)
        {
            clsSpanInfo objSpan = m_dicSpanHeader[e.ColumnIndex];
            Rectangle rect = e.CellBounds;
            int intHalf = rect.Height / 2;
            Rectangle rectBottom = new Rectangle(rect.Left, rect.Top + intHalf, rect.Width, rect.Height - intHalf);

            using (Brush objBack = new SolidBrush(m_clrMergeColumnHeaderBackColor))
            {
                e.Graphics.FillRectangle(objBack, rect);
            }

            // 共同表头横跨各列: 由各列宽度求出在本格中的位置
            int intLeft = rect.Left;
            for (int i = e.ColumnIndex - 1; i >= objSpan.m_intLeft; i--)
            {
                if (this.Columns[i].Visible)
                    intLeft -= this.Columns[i].Width;
            }
            int intWidth = 0;
            for (int i = objSpan.m_intLeft; i <= objSpan.m_intRight && i < this.Columns.Count; i++)
            {
                if (this.Columns[i].Visible)
                    intWidth += this.Columns[i].Width;
            }
            Rectangle rectTop = new Rectangle(intLeft, rect.Top, intWidth, intHalf);
            Region objOldClip = e.Graphics.Clip;
            e.Graphics.SetClip(rect);
            using (Pen objGrid = new Pen(this.GridColor))
            {
                e.Graphics.DrawLine(objGrid, rect.Left, rect.Top + intHalf, rect.Right - 1, rect.Top + intHalf);
                e.Graphics.DrawLine(objGrid, rect.Right - 1, rect.Top + intHalf, rect.Right - 1, rect.Bottom - 1);
                if (e.ColumnIndex == objSpan.m_intRight)
                    e.Graphics.DrawLine(objGrid, rect.Right - 1, rect.Top, rect.Right - 1, rect.Top + intHalf);
                e.Graphics.DrawLine(objGrid, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
            TextRenderer.DrawText(e.Graphics, objSpan.m_strText, e.CellStyle.Font, rectTop, e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            e.Graphics.Clip = objOldClip;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, rectBottom, e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (m_dicSpanHeader.Count > 0 && e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                this.Invalidate(new Rectangle(0, 0, this.Width, this.ColumnHeadersHeight));
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (m_dicSpanHeader.Count > 0)
                this.Invalidate(new Rectangle(0, 0, this.Width, this.ColumnHeadersHeight));
        }
    }
}
