// Stand-in for SourceGrid.dll (not served): cell views, which paint the background, the text (plain or rich) and
// the border of a cell.
using System;
using System.Drawing;
using DevAge.Drawing;

namespace SourceGrid.Cells.Views
{
    public interface IView
    {
        void DrawCell(CellContext cellContext, GraphicsCache graphics, RectangleF drawRectangle);
        SizeF Measure(MeasureHelper measure, SizeF minSize, SizeF maxSize);
    }

    /// <summary>Appearance of a cell.</summary>
    public class ViewBase : IView, ICloneable
    {
        public Color BackColor = Color.White;
        public Color ForeColor = Color.Black;
        public Font Font;
        public DevAge.Drawing.IBorder Border = new RectangleBorder(new BorderLine(Color.LightGray, 1));
        public DevAge.Drawing.Padding Padding = new DevAge.Drawing.Padding(2);
        public DevAge.Drawing.ContentAlignment TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        public bool WordWrap;
        public object Background;
        public AnchorArea AnchorArea;
        public bool TrimmingEnabled;

        public ViewBase() { }

        /// <summary>The font the cell is drawn with: its own, else the grid's.</summary>
        public Font GetDrawingFont(GridVirtual grid)
        {
            if (Font != null) return Font;
            return grid != null ? grid.Font : System.Windows.Forms.Control.DefaultFont;
        }

        public virtual object Clone() { return MemberwiseClone(); }

        /// <summary>The rectangle left for the content after border and padding.</summary>
        public RectangleF GetContentRectangle(RectangleF rect)
        {
            if (Border != null) rect = Border.GetContentRectangle(rect);
            return Padding.GetContentRectangle(rect);
        }

        public virtual void DrawCell(CellContext cellContext, GraphicsCache graphics, RectangleF drawRectangle)
        {
            Graphics g = graphics.Graphics;
            using (SolidBrush b = new SolidBrush(BackColor)) g.FillRectangle(b, drawRectangle);
            RectangleF content = GetContentRectangle(drawRectangle);
            if (content.Width > 0 && content.Height > 0)
            {
                Region old = g.Clip;
                g.SetClip(content, System.Drawing.Drawing2D.CombineMode.Intersect);
                OnDrawContent(cellContext, graphics, content);
                g.Clip = old;
            }
            if (Border != null) Border.Draw(graphics, drawRectangle);
        }

        /// <summary>Draws the value's text.</summary>
        protected virtual void OnDrawContent(CellContext cellContext, GraphicsCache graphics, RectangleF rect)
        {
            string text = cellContext.DisplayText;
            if (string.IsNullOrEmpty(text)) return;
            using (StringFormat f = DevAge.Drawing.Utilities.StringFormat(TextAlignment, WordWrap))
            using (SolidBrush b = new SolidBrush(ForeColor))
                graphics.Graphics.DrawString(text, GetDrawingFont(cellContext.Grid), b, rect, f);
        }

        public virtual SizeF Measure(MeasureHelper measure, SizeF minSize, SizeF maxSize)
        {
            SizeF extent = Padding.GetExtent();
            return new SizeF(Math.Max(minSize.Width, extent.Width + 2), Math.Max(minSize.Height, extent.Height + 2));
        }

        /// <summary>Measures the text of a cell (used for auto size).</summary>
        public virtual SizeF MeasureContent(CellContext cellContext, Graphics g, float maxWidth)
        {
            string text = cellContext.DisplayText ?? string.Empty;
            using (StringFormat f = DevAge.Drawing.Utilities.StringFormat(TextAlignment, WordWrap))
            {
                SizeF s = g.MeasureString(text, GetDrawingFont(cellContext.Grid), new SizeF(WordWrap && maxWidth > 0 ? maxWidth : 100000, 100000), f);
                SizeF extent = Padding.GetExtent();
                return new SizeF(s.Width + extent.Width + 2, s.Height + extent.Height + 2);
            }
        }
    }

    /// <summary>The default cell view.</summary>
    public class Cell : ViewBase
    {
        public static readonly Cell Default = new Cell();
        public Cell() { }
    }

    /// <summary>A header cell view (grey background).</summary>
    public class Header : Cell
    {
        public static readonly new Header Default = new Header();
        public Header() { BackColor = SystemColors.Control; TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter; }
    }

    /// <summary>A check box cell view.</summary>
    public class CheckBox : Cell
    {
        public static readonly new CheckBox Default = new CheckBox();
        public CheckBox() { TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter; }
        protected override void OnDrawContent(CellContext cellContext, GraphicsCache graphics, RectangleF rect)
        {
            object v = cellContext.Value;
            bool check = v is bool && (bool)v;
            SizeF sz = new SizeF(13, 13);
            RectangleF box = DevAge.Drawing.Utilities.Align(rect, sz, TextAlignment);
            System.Windows.Forms.ControlPaint.DrawCheckBox(graphics.Graphics, Rectangle.Round(box), check ? System.Windows.Forms.ButtonState.Checked : System.Windows.Forms.ButtonState.Normal);
        }
    }

    /// <summary>A view that draws the cell's RichText value.</summary>
    public class RichTextBox : Cell
    {
        public static readonly new RichTextBox Default = new RichTextBox();
        public RichTextBox() { }
        public RichTextBox(GridVirtual grid) { }

        protected override void OnDrawContent(CellContext cellContext, GraphicsCache graphics, RectangleF rect)
        {
            DevAge.Windows.Forms.RichText value = cellContext.Value as DevAge.Windows.Forms.RichText;
            if (value == null) { base.OnDrawContent(cellContext, graphics, rect); return; }
            value.context = cellContext;
            Cells.RichTextBox cell = cellContext.Cell as Cells.RichTextBox;
            if (cell != null && string.IsNullOrEmpty(cell.stringForPaint)) cell.stringForPaint = value.Text;
            DevAge.Windows.Forms.RichTextGDI gdi = new DevAge.Windows.Forms.RichTextGDI(value, !WordWrap, cellContext.Grid);
            gdi.ForeColor = ForeColor;
            gdi.Font = GetDrawingFont(cellContext.Grid);
            gdi.TextAlignment = TextAlignment;
            gdi.Draw(graphics, rect);
        }
    }
}
