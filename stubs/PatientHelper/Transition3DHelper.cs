// Stand-in for PatientHelper.Transition3DHelper (outside library): takes a bitmap snapshot of a laid-out element and
// returns it as a brush, the texture the 3D transitions flip.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PatientHelper
{
    public static class Transition3DHelper
    {
        /// <summary>把界面元素画成位图画刷；元素未布局（宽或高为 0）时返回 null</summary>
        public static Brush CreateBrushFromUIElementWithBitmap(UIElement p_objElement)
        {
            if (p_objElement == null) return null;
            Size size = p_objElement.RenderSize;
            int intWidth = (int)Math.Ceiling(size.Width);
            int intHeight = (int)Math.Ceiling(size.Height);
            if (intWidth <= 0 || intHeight <= 0) return null;

            RenderTargetBitmap bmp = new RenderTargetBitmap(intWidth, intHeight, 96, 96, PixelFormats.Pbgra32);
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(new VisualBrush(p_objElement), null, new Rect(new Point(0, 0), size));
            }
            bmp.Render(visual);
            bmp.Freeze();
            ImageBrush brush = new ImageBrush(bmp);
            brush.Freeze();
            return brush;
        }
    }
}
