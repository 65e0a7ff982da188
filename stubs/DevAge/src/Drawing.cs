// Stand-in for DevAge.Drawing (DevAge library, not served): alignment, padding, borders, the graphics cache and the
// measuring helpers that the grid's views and the code use. Only the members the code calls.
using System;
using System.Drawing;

namespace DevAge.Drawing
{
    /// <summary>Content alignment inside a rectangle (same members as System.Drawing.ContentAlignment).</summary>
    public enum ContentAlignment
    {
        TopLeft = 1, TopCenter = 2, TopRight = 4,
        MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
        BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
    }

    public static class Utilities
    {
        public static bool IsLeft(ContentAlignment a) { return a == ContentAlignment.TopLeft || a == ContentAlignment.MiddleLeft || a == ContentAlignment.BottomLeft; }
        public static bool IsRight(ContentAlignment a) { return a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight; }
        public static bool IsTop(ContentAlignment a) { return a == ContentAlignment.TopLeft || a == ContentAlignment.TopCenter || a == ContentAlignment.TopRight; }
        public static bool IsBottom(ContentAlignment a) { return a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight; }

        /// <summary>A StringFormat that lays text out with the given alignment.</summary>
        public static StringFormat StringFormat(ContentAlignment a, bool wordWrap)
        {
            StringFormat f = new StringFormat();
            f.Alignment = IsLeft(a) ? StringAlignment.Near : IsRight(a) ? StringAlignment.Far : StringAlignment.Center;
            f.LineAlignment = IsTop(a) ? StringAlignment.Near : IsBottom(a) ? StringAlignment.Far : StringAlignment.Center;
            if (!wordWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            f.Trimming = StringTrimming.None;
            return f;
        }

        /// <summary>Places a content of the given size in rect according to the alignment.</summary>
        public static RectangleF Align(RectangleF rect, SizeF size, ContentAlignment a)
        {
            float x = IsLeft(a) ? rect.X : IsRight(a) ? rect.Right - size.Width : rect.X + (rect.Width - size.Width) / 2;
            float y = IsTop(a) ? rect.Y : IsBottom(a) ? rect.Bottom - size.Height : rect.Y + (rect.Height - size.Height) / 2;
            return new RectangleF(x, y, size.Width, size.Height);
        }
    }

    /// <summary>Inner spacing of a cell.</summary>
    [Serializable]
    public struct Padding
    {
        public static readonly Padding Empty = new Padding(0, 0, 0, 0);
        private int m_intLeft, m_intTop, m_intRight, m_intBottom;

        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int top, int right, int bottom)
        {
            m_intLeft = left; m_intTop = top; m_intRight = right; m_intBottom = bottom;
        }
        public int Left { get { return m_intLeft; } set { m_intLeft = value; } }
        public int Top { get { return m_intTop; } set { m_intTop = value; } }
        public int Right { get { return m_intRight; } set { m_intRight = value; } }
        public int Bottom { get { return m_intBottom; } set { m_intBottom = value; } }
        public bool IsEmpty { get { return m_intLeft == 0 && m_intTop == 0 && m_intRight == 0 && m_intBottom == 0; } }

        public RectangleF GetContentRectangle(RectangleF rect)
        {
            return new RectangleF(rect.X + m_intLeft, rect.Y + m_intTop,
                Math.Max(0, rect.Width - m_intLeft - m_intRight), Math.Max(0, rect.Height - m_intTop - m_intBottom));
        }
        public SizeF GetExtent() { return new SizeF(m_intLeft + m_intRight, m_intTop + m_intBottom); }
    }

    /// <summary>One side of a border.</summary>
    [Serializable]
    public struct BorderLine
    {
        public BorderLine(Color color, int width) { Color = color; Width = width; }
        public BorderLine(Color color) : this(color, 1) { }
        public Color Color;
        public int Width;
    }

    /// <summary>The border drawn around a rectangle.</summary>
    public interface IBorder
    {
        RectangleF GetContentRectangle(RectangleF rect);
        void Draw(GraphicsCache graphics, RectangleF rect);
    }

    /// <summary>A border with one line on each side.</summary>
    [Serializable]
    public struct RectangleBorder : IBorder
    {
        public RectangleBorder(BorderLine all) { Left = all; Top = all; Right = all; Bottom = all; }
        public RectangleBorder(BorderLine horizontal, BorderLine vertical) { Left = vertical; Right = vertical; Top = horizontal; Bottom = horizontal; }
        public RectangleBorder(BorderLine top, BorderLine bottom, BorderLine left, BorderLine right) { Top = top; Bottom = bottom; Left = left; Right = right; }
        public BorderLine Left, Top, Right, Bottom;

        public RectangleBorder SetColor(Color color)
        {
            RectangleBorder b = this;
            b.Left.Color = color; b.Top.Color = color; b.Right.Color = color; b.Bottom.Color = color;
            return b;
        }
        public RectangleBorder SetWidth(int width)
        {
            RectangleBorder b = this;
            b.Left.Width = width; b.Top.Width = width; b.Right.Width = width; b.Bottom.Width = width;
            return b;
        }
        public RectangleF GetContentRectangle(RectangleF rect)
        {
            return new RectangleF(rect.X + Left.Width, rect.Y + Top.Width,
                Math.Max(0, rect.Width - Left.Width - Right.Width), Math.Max(0, rect.Height - Top.Width - Bottom.Width));
        }
        public void Draw(GraphicsCache graphics, RectangleF rect)
        {
            Graphics g = graphics.Graphics;
            DrawLine(g, Top, rect.Left, rect.Top, rect.Right, rect.Top);
            DrawLine(g, Bottom, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
            DrawLine(g, Left, rect.Left, rect.Top, rect.Left, rect.Bottom);
            DrawLine(g, Right, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
        }
        private static void DrawLine(Graphics g, BorderLine l, float x1, float y1, float x2, float y2)
        {
            if (l.Width <= 0 || l.Color.A == 0) return;
            using (Pen p = new Pen(l.Color, l.Width)) g.DrawLine(p, x1, y1, x2, y2);
        }
    }

    /// <summary>Holds the Graphics a view draws on or measures with.</summary>
    public class GraphicsCache : IDisposable
    {
        private Graphics m_objGraphics;
        private RectangleF m_rectClip;
        public GraphicsCache(Graphics graphics) { m_objGraphics = graphics; m_rectClip = graphics.ClipBounds; }
        public GraphicsCache(Graphics graphics, Rectangle clip) { m_objGraphics = graphics; m_rectClip = clip; }
        public Graphics Graphics { get { return m_objGraphics; } }
        public RectangleF ClipRectangle { get { return m_rectClip; } }
        public void Dispose() { }
    }

    /// <summary>Measures contents with a GraphicsCache.</summary>
    public class MeasureHelper : IDisposable
    {
        private GraphicsCache m_objCache;
        public MeasureHelper(GraphicsCache cache) { m_objCache = cache; }
        public MeasureHelper(System.Windows.Forms.Control control) { m_objCache = new GraphicsCache(control.CreateGraphics()); }
        public GraphicsCache Graphics { get { return m_objCache; } }
        public void Dispose() { }
    }

    /// <summary>Anchors a content to some sides of an area.</summary>
    public class AnchorArea
    {
        public AnchorArea() { }
        public AnchorArea(float left, float top, float right, float bottom, bool centerHorizontal, bool centerVertical)
        {
            Left = left; Top = top; Right = right; Bottom = bottom; CenterHorizontal = centerHorizontal; CenterVertical = centerVertical;
        }
        public float Left = float.NaN, Top = float.NaN, Right = float.NaN, Bottom = float.NaN;
        public bool CenterHorizontal, CenterVertical;
        public bool IsEmpty { get { return float.IsNaN(Left) && float.IsNaN(Top) && float.IsNaN(Right) && float.IsNaN(Bottom) && !CenterHorizontal && !CenterVertical; } }

        public static RectangleF CalculateArea(RectangleF rect, SizeF size, AnchorArea anchor)
        {
            if (anchor == null || anchor.IsEmpty) return rect;
            float x = rect.X, y = rect.Y, w = size.Width, h = size.Height;
            if (!float.IsNaN(anchor.Left)) x = rect.X + anchor.Left;
            else if (!float.IsNaN(anchor.Right)) x = rect.Right - anchor.Right - w;
            else if (anchor.CenterHorizontal) x = rect.X + (rect.Width - w) / 2;
            if (!float.IsNaN(anchor.Left) && !float.IsNaN(anchor.Right)) w = rect.Width - anchor.Left - anchor.Right;
            if (!float.IsNaN(anchor.Top)) y = rect.Y + anchor.Top;
            else if (!float.IsNaN(anchor.Bottom)) y = rect.Bottom - anchor.Bottom - h;
            else if (anchor.CenterVertical) y = rect.Y + (rect.Height - h) / 2;
            if (!float.IsNaN(anchor.Top) && !float.IsNaN(anchor.Bottom)) h = rect.Height - anchor.Top - anchor.Bottom;
            return new RectangleF(x, y, w, h);
        }
    }

    /// <summary>A background that takes part of the area for itself.</summary>
    public interface IBackground
    {
        RectangleF GetBackgroundContentRectangle(MeasureHelper measure, RectangleF backGroundArea);
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>Something that draws itself in a rectangle.</summary>
    public interface IVisualElement
    {
        void Draw(GraphicsCache graphics, RectangleF area);
        SizeF Measure(MeasureHelper measure, SizeF minSize, SizeF maxSize);
    }
}
