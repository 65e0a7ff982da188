using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 录入/配置表格。Stlye 0：三测表数据录入（行为时间、列为刻度，格子为 EditCell）；
    /// Stlye 1：刻度配置（第 0 行标题，第 1 行增加行，之后每行一个刻度：名称、颜色、起始值、刻度值、标记、编辑删除）。
    /// </summary>
    public class ConfigGrid : SourceGrid.Grid
    {
        /// <summary>
        /// 快捷录入（降温）值改变事件代理
        /// </summary>
        public delegate void FastDownChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// 快捷录入（降温）值改变事件：sender 为改变的 EditCell
        /// </summary>
        public event FastDownChangedHandler FastDownChanged;
        /// <summary>
        /// 刻度配置中一行编辑完成（编辑删除格的 ValueChange）或被删除时触发
        /// </summary>
        public event EventHandler StyleValueChange;

        /// <summary>
        /// 表格样式：0 数据录入，1 刻度配置
        /// </summary>
        public int Stlye = 0;
        /// <summary>
        /// 是否有格子正在编辑
        /// </summary>
        public bool isEditing = false;
        /// <summary>
        /// 正在编辑的格子
        /// </summary>
        public CellContext editingContext;
        /// <summary>
        /// 是否开启快捷录入（降温）：开启时右键数据格子可录入降温后的值
        /// </summary>
        public bool EnabledFastDownFunction = false;
        public int MaxHeight = 0;
        public int MaxWidth = 0;
        public bool OpenRender = false;

        public ConfigGrid()
        {
            DefaultHeight = 22;
            DefaultWidth = 70;
        }

        public ConfigGrid(IContainer container)
            : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>
        /// 清空表格，恢复初始的行列。刻度配置时放入标题行与增加行。
        /// </summary>
        public void DefautLoad()
        {
            isEditing = false;
            Redim(0, 0);
            if (Stlye == 1)
            {
                Redim(2, 6);
                string[] titles = new string[] { "刻度名", "颜色", "起始刻度", "刻度值", "标记", "操作" };
                for (int c = 0; c < titles.Length; c++)
                {
                    this[0, c] = new SourceGrid.Cells.Header(titles[c]);
                    this[1, c] = new DrawAddCell(this);
                }
                this[1, 0].Value = PublicMethod.TurnToRichText("+");
            }
        }

        /// <summary>
        /// 刻度配置：在 row 行放入一个刻度的格子
        /// </summary>
        public void addRowForData(int row, string scaleName, Color lineColor, string scaleStart, string scaleValue, int markType)
        {
            if (ColumnsCount < 6) ColumnsCount = 6;
            EditCell name = new EditCell(this);
            name.Value = PublicMethod.TurnToRichText(scaleName);
            name.DisplayString = scaleName;
            this[row, 0] = name;
            ChooseColor color = new ChooseColor(this);
            color.SelectColor = lineColor;
            this[row, 1] = color;
            EditCell start = new EditCell(this);
            start.Value = PublicMethod.TurnToRichText(scaleStart);
            start.DisplayString = scaleStart;
            this[row, 2] = start;
            EditCell value = new EditCell(this);
            value.Value = PublicMethod.TurnToRichText(scaleValue);
            value.DisplayString = scaleValue;
            this[row, 3] = value;
            ClassDrawCell mark = new ClassDrawCell(this);
            mark.DrawMark = markType;
            this[row, 4] = mark;
            EditDelFuctionCell edit = new EditDelFuctionCell(this);
            edit.Value = PublicMethod.TurnToRichText("编辑 | 删除");
            edit.ValueChange += delegate(object sender, EventArgs e) { if (StyleValueChange != null) StyleValueChange(this, e); };
            this[row, 5] = edit;
        }

        /// <summary>
        /// 刻度配置时：单击第 1 行增加一个刻度行；单击操作列左半切换该行的编辑状态（结束编辑即保存），右半删除该行
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Stlye != 1) return;
            Point pt = PointToClient(Cursor.Position);
            Position p = PositionAtPoint(pt);
            if (p.IsEmpty()) return;
            if (p.Row == 1)
            {
                Rows.Insert(RowsCount);
                addRowForData(RowsCount - 1, "", Color.Black, "", "", 0);
                m_mthSetRowEdit(RowsCount - 1, true);
                Height = getHeight();
                return;
            }
            EditDelFuctionCell edit = this[p] as EditDelFuctionCell;
            if (p.Row < 2 || edit == null) return;
            Rectangle rc = PositionToRectangle(p);
            if (pt.X < rc.Left + rc.Width / 2)
                m_mthSetRowEdit(p.Row, !edit.CanEdit);
            else
            {
                Rows.Remove(p.Row);
                Height = getHeight();
                if (StyleValueChange != null) StyleValueChange(this, EventArgs.Empty);
            }
        }

        private void m_mthSetRowEdit(int row, bool canEdit)
        {
            if (this[row, 0] is EditCell) (this[row, 0] as EditCell).CanEdit = canEdit;
            if (this[row, 1] is ChooseColor) (this[row, 1] as ChooseColor).CanEdit = canEdit;
            if (this[row, 2] is EditCell) (this[row, 2] as EditCell).CanEdit = canEdit;
            if (this[row, 3] is EditCell) (this[row, 3] as EditCell).CanEdit = canEdit;
            if (this[row, 4] is ClassDrawCell) (this[row, 4] as ClassDrawCell).CanEdit = canEdit;
            if (this[row, 5] is EditDelFuctionCell) (this[row, 5] as EditDelFuctionCell).CanEdit = canEdit;
        }

        /// <summary>
        /// 数据装入后刷新：表格大小随内容，超出 MaxWidth/MaxHeight 时滚动
        /// </summary>
        public void m_mthUpdateGrid(Form owner)
        {
            int w = getWidth(), h = getHeight();
            AutoScroll = (MaxWidth > 0 && w > MaxWidth) || (MaxHeight > 0 && h > MaxHeight);
            if (MaxWidth > 0) w = Math.Min(w, MaxWidth);
            if (MaxHeight > 0) h = Math.Min(h, MaxHeight);
            Size = new Size(w + (AutoScroll ? SystemInformation.VerticalScrollBarWidth : 0), h + (AutoScroll ? SystemInformation.HorizontalScrollBarHeight : 0));
            Invalidate();
        }

        public int getWidth()
        {
            int w = 0;
            for (int c = 0; c < ColumnsCount; c++) w += Columns[c].Width;
            return w + 1;
        }

        public int getHeight()
        {
            int h = 0;
            for (int r = 0; r < RowsCount; r++) h += Rows[r].Height;
            return h + 1;
        }

        /// <summary>
        /// 开启快捷录入时，右键一个有数值的数据格子，录入降温后的值（清空则取消）
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!EnabledFastDownFunction || Stlye != 0 || e.Button != MouseButtons.Right) return;
            Position p = PositionAtPoint(e.Location);
            if (p.IsEmpty() || p.Row < 1 || p.Column < 1) return;
            EditCell cell = this[p] as EditCell;
            if (cell == null || string.IsNullOrEmpty(cell.Text.Trim())) return;
            string strOld = cell.FastDownValue == -999 ? "" : cell.FastDownValue.ToString();
            string strNew = Microsoft.VisualBasic.Interaction.InputBox("请输入降温后的值：", "快捷录入", strOld, -1, -1).Trim();
            float fltValue;
            if (strNew == "") cell.FastDownValue = -999;
            else if (float.TryParse(strNew, out fltValue)) cell.FastDownValue = fltValue;
            else return;
            InvalidateCell(cell);
            if (FastDownChanged != null) FastDownChanged(cell, EventArgs.Empty);
        }
    }
}
