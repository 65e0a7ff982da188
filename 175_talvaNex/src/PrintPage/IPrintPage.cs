/*
 * Records report output page by page into in-memory EMF metafiles. A caller opens a session with
 * BeginPrintPage, which creates a screen Graphics used as the reference device. Each NewPage
 * finishes the previous page's recording and starts a new Metafile sized to the page, with its own
 * Graphics; every Draw*, Fill* and MeasureString call forwards to that Graphics. EndPrintPage
 * closes the last page and releases the device handle. Pages are kept in order as MetafilePage
 * pairs of metafile and Page, reached by index and counted by PageCount. The drawing members add
 * no logic, so they behave exactly like System.Drawing.Graphics on the current page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace talvaNex.PrintPage
{
	/// <summary>
	/// 打印上下文.
	/// </summary>
	public interface IPrintPage : talvaNex.IPrintPage
	{		
		/// <summary>
		/// 获取总页数.
		/// </summary>
		/// <returns></returns>
		int PageCount();
	}
	
	
	/// <summary>
	/// 使用经过包装处理的Metafile作为核心操作对象:绘图表面和内容存储.
	/// </summary>
	public class MetafilePrintPage:IPrintPage
	{
		/// <summary>
		/// Nothing is set up here. BeginPrintPage must run before the first NewPage, because
		/// NewPage takes its device handle from the Graphics that BeginPrintPage creates.
		/// </summary>
		public MetafilePrintPage()
		{
		
		}


		/// <summary>
		/// 新建一个页面,并且设置为当前绘图实体,
		/// </summary>
		/// <param name="page">描述这个绘图实体其他特征的数据，这些特殊包括页面大小,页眉页脚.</param>
		public virtual void NewPage(Page page)
		{
			// A handle from GetHdc must be returned with ReleaseHdc before the same Graphics can
			// give out another, so the previous page's handle is released first. On the first page
			// ip is still IntPtr.Zero and this step is skipped.
			if (ip != IntPtr.Zero) cgg.ReleaseHdc(ip);
			// Disposing the previous page's Graphics ends recording into its Metafile, so that
			// page is complete before the next one starts. The metafile itself stays in the list.
			if (curGraphics !=null) curGraphics.Dispose();
			
			// The screen device context is the reference device that sets the metafile's
			// resolution. If cgg is still null because BeginPrintPage was not called, this throws
			// NullReferenceException.
			ip = cgg.GetHdc();			
			// The frame is in pixels and comes from the page size; a Page of Width 827 and Height
			// 1169 gives the frame Rectangle(0, 0, 827, 1169). EmfOnly records plain EMF records,
			// not EMF+ ones.
			mf = new Metafile(ip, new Rectangle(0, 0, page.Width, page.Height),MetafileFrameUnit.Pixel,EmfType.EmfOnly);
			// All later drawing calls go to this Graphics, so everything drawn until the next
			// NewPage or EndPrintPage lands in this page's metafile.
			curGraphics = Graphics.FromImage(mf);
            // Antialiasing is set for each page because each page gets a fresh Graphics that does
            // not carry over the previous page's settings.
            curGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			// The page is listed as soon as it is created, so PageCount already counts it while it
			// is still being drawn. After three NewPage calls PageCount is 3 and this[2] is the
			// page still recording.
			MetafilePage p = new MetafilePage(mf,page);
            list.Add(p);
		}
		
		/// <summary>
		/// 清理所有的页面		
		/// </summary>
		public virtual void Clear()
		{
			// Only the list of pages is emptied. ip, cgg and the current Graphics stay as they
			// are, so drawing after Clear still goes into the last page's metafile, which the
			// indexer can no longer reach.
			list.Clear();
		}
		
		/// <summary>
		/// 获取总页数.
		/// </summary>
		/// <returns></returns>
		public virtual int PageCount()
		{
			// Counts pages created by NewPage since the last Clear, including the one still being
			// drawn.
			return list.Count;
		}
		
		/// <summary>
		/// Holds MetafilePage entries in creation order; the indexer casts them back.
		/// </summary>
		private ArrayList list=new ArrayList();
		
		/// <summary>
		/// 获取当前绘图实体
		/// </summary>
		/// <returns></returns>        
        public Graphics getCurGraphics()
        {
            return curGraphics;
        }

        /// <summary>
        /// Null before the first NewPage and after EndPrintPage. Every drawing and measuring member
        /// dereferences it, so calling one at those times throws NullReferenceException.
        /// </summary>
        private Graphics curGraphics;
		/// <summary>
		/// Reference Graphics created by BeginPrintPage; each new metafile is bound to a device
		/// handle taken from it.
		/// </summary>
		private Graphics cgg=null;		
		/// <summary>
		/// The device handle currently taken from cgg, or IntPtr.Zero when none is held. NewPage
		/// and EndPrintPage use it to pair each GetHdc with a ReleaseHdc.
		/// </summary>
		private IntPtr ip =IntPtr.Zero;
		/// <summary>
		/// The metafile being recorded; the last MetafilePage in the list refers to the same
		/// object.
		/// </summary>
		private Metafile mf =null;
		
		/// <summary>
		/// 打印开始
		/// </summary>
		public void BeginPrintPage()
		{
			// A Control created just for this call supplies a screen Graphics; only that Graphics
			// is kept.
			cgg = new Control().CreateGraphics();
		}

		/// <summary>
		/// 结束打印
		/// </summary>
		public void EndPrintPage()
		{
			// Disposing first completes the last page's metafile, as at the start of NewPage. If
			// no NewPage ran before, curGraphics is null and this throws.
			curGraphics.Dispose();
			// Releases the handle taken by the last NewPage.
			cgg.ReleaseHdc(ip);

			// Both fields are reset so a later NewPage skips its release and dispose steps instead
			// of repeating them on objects already freed.
			curGraphics = null;
			ip = IntPtr.Zero;
        }

        /// <summary>
        /// 获取页面
        /// </summary>
        /// <value></value>
        public MetafilePage this[int index]
        {
            get
            {
                // ArrayList throws ArgumentOutOfRangeException for an index below 0 or at or above
                // PageCount; valid indexes run from 0 to PageCount - 1.
                return ((MetafilePage)list[index]);
            }
        }



        //	Graphics 成员

        public virtual void DrawArc(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            // Angles are in degrees, measured clockwise from the positive x axis. startAngle 0
            // with sweepAngle 90 draws the quarter of the ellipse from its rightmost point down to
            // its bottom point.
            curGraphics.DrawArc(pen, x, y, width, height, startAngle, sweepAngle);
        }







        /// <summary>
        /// The same arc as the int overload, with the bounding box given as a Rectangle and
        /// fractional angles allowed.
        /// </summary>
        public virtual void DrawArc(System.Drawing.Pen pen, Rectangle rect, float startAngle, float sweepAngle)
        {
            curGraphics.DrawArc(pen, rect, startAngle, sweepAngle);
        }

        public virtual void DrawArc(System.Drawing.Pen pen, RectangleF rect, float startAngle, float sweepAngle)
        {
            curGraphics.DrawArc(pen, rect, startAngle, sweepAngle);
        }

        public virtual void DrawArc(System.Drawing.Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            curGraphics.DrawArc(pen, x, y, width, height, startAngle, sweepAngle);
        }

        /// <summary>
        /// The cubic Bezier runs from pt1 to pt4. pt2 and pt3 are control points that pull the
        /// curve toward them.
        /// </summary>
        public virtual void DrawBezier(System.Drawing.Pen pen, Point pt1, Point pt2, Point pt3, Point pt4)
        {
            curGraphics.DrawBezier(pen, pt1, pt2, pt3, pt4);
        }

        public virtual void DrawBezier(System.Drawing.Pen pen, PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            curGraphics.DrawBezier(pen, pt1, pt2, pt3, pt4);
        }

        public virtual void DrawBezier(System.Drawing.Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            curGraphics.DrawBezier(pen, x1, y1, x2, y2, x3, y3, x4, y4);
        }

        /// <summary>
        /// The number of points must be 1 + 3n. Seven points give two joined curves, with points[3]
        /// ending the first and starting the second.
        /// </summary>
        public virtual void DrawBeziers(System.Drawing.Pen pen, Point[] points)
        {
            curGraphics.DrawBeziers(pen, points);
        }

        public virtual void DrawBeziers(System.Drawing.Pen pen, PointF[] points)
        {
            curGraphics.DrawBeziers(pen, points);
        }

        /// <summary>
        /// The curve passes through every point and closes back to the first, using the default
        /// tension.
        /// </summary>
        public virtual void DrawClosedCurve(System.Drawing.Pen pen, Point[] points)
        {
            curGraphics.DrawClosedCurve(pen, points);
        }

        /// <summary>
        /// A tension of 0 gives straight segments; larger values bend the curve more between
        /// points.
        /// </summary>
        public virtual void DrawClosedCurve(System.Drawing.Pen pen, Point[] points, float tension, FillMode fillmode)
        {
            curGraphics.DrawClosedCurve(pen, points, tension, fillmode);
        }

        public virtual void DrawClosedCurve(System.Drawing.Pen pen, PointF[] points)
        {
            curGraphics.DrawClosedCurve(pen, points);
        }

        public virtual void DrawClosedCurve(System.Drawing.Pen pen, PointF[] points, float tension, FillMode fillmode)
        {
            curGraphics.DrawClosedCurve(pen, points, tension, fillmode);
        }

        /// <summary>
        /// Unlike DrawClosedCurve, this curve is left open between the last point and the first.
        /// </summary>
        public virtual void DrawCurve(System.Drawing.Pen pen, Point[] points)
        {
            curGraphics.DrawCurve(pen, points);
        }

        public virtual void DrawCurve(System.Drawing.Pen pen, Point[] points, int offset, int numberOfSegments, float tension)
        {
            curGraphics.DrawCurve(pen, points, offset, numberOfSegments, tension);
        }

        public virtual void DrawCurve(System.Drawing.Pen pen, Point[] points, float tension)
        {
            curGraphics.DrawCurve(pen, points, tension);
        }

        public virtual void DrawCurve(System.Drawing.Pen pen, PointF[] points)
        {
            curGraphics.DrawCurve(pen, points);
        }

        /// <summary>
        /// Only part of the curve is drawn. With 5 points, offset 1 and numberOfSegments 2, the
        /// stroke runs from points[1] through points[2] to points[3].
        /// </summary>
        public virtual void DrawCurve(System.Drawing.Pen pen, PointF[] points, int offset, int numberOfSegments)
        {
            curGraphics.DrawCurve(pen, points, offset, numberOfSegments);
        }

        public virtual void DrawCurve(System.Drawing.Pen pen, PointF[] points, int offset, int numberOfSegments, float tension)
        {
            curGraphics.DrawCurve(pen, points, offset, numberOfSegments, tension);
        }

        public virtual void DrawCurve(System.Drawing.Pen pen, PointF[] points, float tension)
        {
            curGraphics.DrawCurve(pen, points, tension);
        }

        /// <summary>
        /// The ellipse is inscribed in the box at (x, y) with the given width and height; equal
        /// width and height draw a circle.
        /// </summary>
        public virtual void DrawEllipse(System.Drawing.Pen pen, int x, int y, int width, int height)
        {
            curGraphics.DrawEllipse(pen, x, y, width, height);
        }

        public virtual void DrawEllipse(System.Drawing.Pen pen, Rectangle rect)
        {
            curGraphics.DrawEllipse(pen, rect);
        }

        public virtual void DrawEllipse(System.Drawing.Pen pen, RectangleF rect)
        {
            curGraphics.DrawEllipse(pen, rect);
        }

        public virtual void DrawEllipse(System.Drawing.Pen pen, float x, float y, float width, float height)
        {
            curGraphics.DrawEllipse(pen, x, y, width, height);
        }

        /// <summary>
        /// The icon keeps its own size, with its upper-left corner at (x, y).
        /// </summary>
        public virtual void DrawIcon(Icon icon, int x, int y)
        {
            curGraphics.DrawIcon(icon, x, y);
        }

        /// <summary>
        /// The icon is scaled to fill targetRect, whereas DrawIconUnstretched below keeps the
        /// icon's own size.
        /// </summary>
        public virtual void DrawIcon(Icon icon, Rectangle targetRect)
        {
            curGraphics.DrawIcon(icon, targetRect);
        }

        public virtual void DrawIconUnstretched(Icon icon, Rectangle targetRect)
        {
            curGraphics.DrawIconUnstretched(icon, targetRect);
        }

        /// <summary>
        /// The image is drawn at its physical size, which comes from its resolution, so an image
        /// with a higher DPI comes out smaller than its pixel count suggests.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, int x, int y)
        {
            curGraphics.DrawImage(image, x, y);
        }

        /// <summary>
        /// The image is scaled to exactly width by height at (x, y).
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, int x, int y, int width, int height)
        {
            curGraphics.DrawImage(image, x, y, width, height);
        }

        /// <summary>
        /// Only srcRect of the image, measured in srcUnit, is drawn, with its corner placed at (x,
        /// y).
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, int x, int y, Rectangle srcRect, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, x, y, srcRect, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, Point point)
        {
            curGraphics.DrawImage(image, point);
        }

        /// <summary>
        /// destPoints holds three points: the upper-left, upper-right and lower-left corners of a
        /// parallelogram. The image is mapped onto it, which allows skewing and rotation.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, Point[] destPoints)
        {
            curGraphics.DrawImage(image, destPoints);
        }

        public virtual void DrawImage(System.Drawing.Image image, Point[] destPoints, Rectangle srcRect, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, Point[] destPoints, Rectangle srcRect, GraphicsUnit srcUnit, ImageAttributes imageAttr)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr);
        }

        /// <summary>
        /// GDI+ calls callback while drawing; if it returns true, drawing stops.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, Point[] destPoints, Rectangle srcRect, GraphicsUnit srcUnit, ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback);
        }

        public virtual void DrawImage(System.Drawing.Image image, Point[] destPoints, Rectangle srcRect, GraphicsUnit srcUnit, ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback, int callbackData)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback, callbackData);
        }

        /// <summary>
        /// The PointF overloads mirror the Point ones above, with float coordinates.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, PointF point)
        {
            curGraphics.DrawImage(image, point);
        }





        public virtual void DrawImage(System.Drawing.Image image, PointF[] destPoints)
        {
            curGraphics.DrawImage(image, destPoints);
        }

        public virtual void DrawImage(System.Drawing.Image image, PointF[] destPoints, RectangleF srcRect, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, PointF[] destPoints, RectangleF srcRect, GraphicsUnit srcUnit, ImageAttributes imageAttr)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr);
        }

        public virtual void DrawImage(System.Drawing.Image image, PointF[] destPoints, RectangleF srcRect, GraphicsUnit srcUnit, ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback);
        }

        public virtual void DrawImage(System.Drawing.Image image, PointF[] destPoints, RectangleF srcRect, GraphicsUnit srcUnit, ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback, int callbackData)
        {
            curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback, callbackData);
        }

        /// <summary>
        /// The whole image is scaled to fill rect.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, Rectangle rect)
        {
            curGraphics.DrawImage(image, rect);
        }

        /// <summary>
        /// The source area given by srcX, srcY, srcWidth and srcHeight in srcUnit is scaled into
        /// destRect. The overloads that take ImageAttributes can also adjust its colors.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttr)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttr);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttr, callback);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback, IntPtr callbackData)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs, callback, callbackData);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, Rectangle srcRect, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, destRect, srcRect, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttrs)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs, callback);
        }

        public virtual void DrawImage(System.Drawing.Image image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback, IntPtr callbackData)
        {
            curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs, callback, callbackData);
        }

        public virtual void DrawImage(System.Drawing.Image image, RectangleF rect)
        {
            curGraphics.DrawImage(image, rect);
        }

        public virtual void DrawImage(System.Drawing.Image image, RectangleF destRect, RectangleF srcRect, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, destRect, srcRect, srcUnit);
        }




        /// <summary>
        /// Float position; the image is drawn at its physical size, as in the int overload.
        /// </summary>
        public virtual void DrawImage(System.Drawing.Image image, float x, float y)
        {
            curGraphics.DrawImage(image, x, y);
        }

        public virtual void DrawImage(System.Drawing.Image image, float x, float y, RectangleF srcRect, GraphicsUnit srcUnit)
        {
            curGraphics.DrawImage(image, x, y, srcRect, srcUnit);
        }

        public virtual void DrawImage(System.Drawing.Image image, float x, float y, float width, float height)
        {
            curGraphics.DrawImage(image, x, y, width, height);
        }

        /// <summary>
        /// Forwards to DrawImage(image, x, y), the same call the int overload of DrawImage makes.
        /// </summary>
        public virtual void DrawImageUnscaled(System.Drawing.Image image, int x, int y)
        {
            curGraphics.DrawImage(image, x, y);
        }

        public virtual void DrawImageUnscaled(System.Drawing.Image image, int x, int y, int width, int height)
        {
            curGraphics.DrawImageUnscaled(image, x, y, width, height);
        }

        public virtual void DrawImageUnscaled(System.Drawing.Image image, Point point)
        {
            curGraphics.DrawImageUnscaled(image, point);
        }

        public virtual void DrawImageUnscaled(System.Drawing.Image image, Rectangle rect)
        {
            curGraphics.DrawImageUnscaled(image, rect);
        }

        /// <summary>
        /// Draws one straight segment between the two end points with the pen's width and style.
        /// </summary>
        public virtual void DrawLine(System.Drawing.Pen pen, int x1, int y1, int x2, int y2)
        {
            curGraphics.DrawLine(pen, x1, y1, x2, y2);
        }

        public virtual void DrawLine(System.Drawing.Pen pen, Point pt1, Point pt2)
        {
            curGraphics.DrawLine(pen, pt1, pt2);
        }

        public virtual void DrawLine(System.Drawing.Pen pen, PointF pt1, PointF pt2)
        {
            curGraphics.DrawLine(pen, pt1, pt2);
        }

        public virtual void DrawLine(System.Drawing.Pen pen, float x1, float y1, float x2, float y2)
        {
            curGraphics.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Joins consecutive points with straight segments but does not join the last point back to
        /// the first; DrawPolygon does.
        /// </summary>
        public virtual void DrawLines(System.Drawing.Pen pen, Point[] points)
        {
            curGraphics.DrawLines(pen, points);
        }

        public virtual void DrawLines(System.Drawing.Pen pen, PointF[] points)
        {
            curGraphics.DrawLines(pen, points);
        }

        /// <summary>
        /// Strokes every figure in path; FillPath below paints the interior instead.
        /// </summary>
        public virtual void DrawPath(System.Drawing.Pen pen, GraphicsPath path)
        {
            curGraphics.DrawPath(pen, path);
        }

        /// <summary>
        /// A pie is the arc of DrawArc closed by two lines to the ellipse's center; the angles
        /// follow the same rules.
        /// </summary>
        public virtual void DrawPie(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            curGraphics.DrawPie(pen, x, y, width, height, startAngle, sweepAngle);
        }

        public virtual void DrawPie(System.Drawing.Pen pen, Rectangle rect, float startAngle, float sweepAngle)
        {
            curGraphics.DrawPie(pen, rect, startAngle, sweepAngle);
        }

        public virtual void DrawPie(System.Drawing.Pen pen, RectangleF rect, float startAngle, float sweepAngle)
        {
            curGraphics.DrawPie(pen, rect, startAngle, sweepAngle);
        }

        public virtual void DrawPie(System.Drawing.Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            curGraphics.DrawPie(pen, x, y, width, height, startAngle, sweepAngle);
        }

        /// <summary>
        /// The outline is closed by joining the last point back to the first.
        /// </summary>
        public virtual void DrawPolygon(System.Drawing.Pen pen, Point[] points)
        {
            curGraphics.DrawPolygon(pen, points);
        }

        public virtual void DrawPolygon(System.Drawing.Pen pen, PointF[] points)
        {
            curGraphics.DrawPolygon(pen, points);
        }

        /// <summary>
        /// The outline is centered on the rectangle's edges, so a thick pen extends partly outside
        /// the box.
        /// </summary>
        public virtual void DrawRectangle(System.Drawing.Pen pen, int x, int y, int width, int height)
        {
            curGraphics.DrawRectangle(pen, x, y, width, height);
        }

        public virtual void DrawRectangle(System.Drawing.Pen pen, Rectangle rect)
        {
            curGraphics.DrawRectangle(pen, rect);
        }

        public virtual void DrawRectangle(System.Drawing.Pen pen, float x, float y, float width, float height)
        {
            curGraphics.DrawRectangle(pen, x, y, width, height);
        }

        public virtual void DrawRectangles(System.Drawing.Pen pen, Rectangle[] rects)
        {
            curGraphics.DrawRectangles(pen, rects);
        }

        public virtual void DrawRectangles(System.Drawing.Pen pen, RectangleF[] rects)
        {
            curGraphics.DrawRectangles(pen, rects);
        }

        /// <summary>
        /// The text starts at point and is not wrapped to any width.
        /// </summary>
        public virtual void DrawString(string s, Font font, Brush brush, PointF point)
        {
            curGraphics.DrawString(s, font, brush, point);
        }

        public virtual void DrawString(string s, Font font, Brush brush, PointF point, StringFormat format)
        {
            curGraphics.DrawString(s, font, brush, point, format);
        }

        /// <summary>
        /// The text wraps inside layoutRectangle and is clipped to it.
        /// </summary>
        public virtual void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle)
        {
            curGraphics.DrawString(s, font, brush, layoutRectangle);
        }

        /// <summary>
        /// format controls alignment, wrapping and trimming inside the rectangle.
        /// </summary>
        public virtual void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
        {
            curGraphics.DrawString(s, font, brush, layoutRectangle, format);
        }

        public virtual void DrawString(string s, Font font, Brush brush, float x, float y)
        {
            curGraphics.DrawString(s, font, brush, x, y);
        }

        public virtual void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
        {
            curGraphics.DrawString(s, font, brush, x, y, format);
        }

        public virtual void FillClosedCurve(Brush brush, Point[] points)
        {
            curGraphics.FillClosedCurve(brush, points);
        }

        /// <summary>
        /// fillmode decides which areas count as inside where the curve crosses itself. Alternate
        /// fills areas crossed an odd number of times; Winding decides by the direction the curve
        /// winds.
        /// </summary>
        public virtual void FillClosedCurve(Brush brush, Point[] points, FillMode fillmode)
        {
            curGraphics.FillClosedCurve(brush, points, fillmode);
        }

        /// <summary>
        /// This family takes fillmode before tension, the reverse of the DrawClosedCurve overloads.
        /// </summary>
        public virtual void FillClosedCurve(Brush brush, Point[] points, FillMode fillmode, float tension)
        {
            curGraphics.FillClosedCurve(brush, points, fillmode, tension);
        }

        public virtual void FillClosedCurve(Brush brush, PointF[] points)
        {
            curGraphics.FillClosedCurve(brush, points);
        }




        public virtual void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode)
        {
            curGraphics.FillClosedCurve(brush, points, fillmode);
        }

        public virtual void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode, float tension)
        {
            curGraphics.FillClosedCurve(brush, points, fillmode, tension);
        }

        /// <summary>
        /// Only the interior is painted, with no outline; pair it with DrawEllipse to get a border.
        /// </summary>
        public virtual void FillEllipse(Brush brush, int x, int y, int width, int height)
        {
            curGraphics.FillEllipse(brush, x, y, width, height);
        }

        public virtual void FillEllipse(Brush brush, Rectangle rect)
        {
            curGraphics.FillEllipse(brush, rect);
        }

        public virtual void FillEllipse(Brush brush, RectangleF rect)
        {
            curGraphics.FillEllipse(brush, rect);
        }

        public virtual void FillEllipse(Brush brush, float x, float y, float width, float height)
        {
            curGraphics.FillEllipse(brush, x, y, width, height);
        }

        public virtual void FillPath(Brush brush, GraphicsPath path)
        {
            curGraphics.FillPath(brush, path);
        }

        /// <summary>
        /// Fills the same pie shape that DrawPie outlines.
        /// </summary>
        public virtual void FillPie(Brush brush, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            curGraphics.FillPie(brush, x, y, width, height, startAngle, sweepAngle);
        }

        public virtual void FillPie(Brush brush, Rectangle rect, float startAngle, float sweepAngle)
        {
            curGraphics.FillPie(brush, rect, startAngle, sweepAngle);
        }

        public virtual void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            curGraphics.FillPie(brush, x, y, width, height, startAngle, sweepAngle);
        }

        /// <summary>
        /// The polygon is closed automatically, and FillMode.Alternate applies when no mode is
        /// given.
        /// </summary>
        public virtual void FillPolygon(Brush brush, Point[] points)
        {
            curGraphics.FillPolygon(brush, points);
        }

        public virtual void FillPolygon(Brush brush, Point[] points, FillMode fillMode)
        {
            curGraphics.FillPolygon(brush, points, fillMode);
        }

        public virtual void FillPolygon(Brush brush, PointF[] points)
        {
            curGraphics.FillPolygon(brush, points);
        }




        public virtual void FillPolygon(Brush brush, PointF[] points, FillMode fillMode)
        {
            curGraphics.FillPolygon(brush, points, fillMode);
        }

        /// <summary>
        /// Fills from x to x + width and from y to y + height; (0, 0, 10, 5) fills a block 10 by 5
        /// pixels.
        /// </summary>
        public virtual void FillRectangle(Brush brush, int x, int y, int width, int height)
        {
            curGraphics.FillRectangle(brush, x, y, width, height);
        }

        public virtual void FillRectangle(Brush brush, Rectangle rect)
        {
            curGraphics.FillRectangle(brush, rect);
        }

        public virtual void FillRectangle(Brush brush, RectangleF rect)
        {
            curGraphics.FillRectangle(brush, rect);
        }

        public virtual void FillRectangle(Brush brush, float x, float y, float width, float height)
        {
            curGraphics.FillRectangle(brush, x, y, width, height);
        }

        /// <summary>
        /// Fills each rectangle in the array with the same brush.
        /// </summary>
        public virtual void FillRectangles(Brush brush, Rectangle[] rects)
        {
            curGraphics.FillRectangles(brush, rects);
        }

        public virtual void FillRectangles(Brush brush, RectangleF[] rects)
        {
            curGraphics.FillRectangles(brush, rects);
        }

        /// <summary>
        /// Fills every area of region, which may consist of several separate parts.
        /// </summary>
        public virtual void FillRegion(Brush brush, Region region)
        {
            curGraphics.FillRegion(brush, region);
        }

        /// <summary>
        /// Measuring uses the current page's Graphics, so NewPage must have been called first.
        /// Sizes are in that Graphics' units.
        /// </summary>
        public SizeF MeasureString(string str, Font font)
        {
            return curGraphics.MeasureString(str, font);
        }

        /// <summary>
        /// width is the maximum line width; longer text wraps, and the returned height grows with
        /// each line used.
        /// </summary>
        public SizeF MeasureString(string str, Font font, int width)
        {
            return curGraphics.MeasureString(str, font, width);
        }

        /// <summary>
        /// sizeF limits the layout area in both width and height.
        /// </summary>
        public SizeF MeasureString(string str, Font font, SizeF sizeF)
        {
            return curGraphics.MeasureString(str, font, sizeF);
        }

        public SizeF MeasureString(string str, Font font, int width, StringFormat stringFormat)
        {
            return curGraphics.MeasureString(str, font, width, stringFormat);
        }

        /// <summary>
        /// The origin point only anchors the layout; with no width limit the text does not wrap.
        /// </summary>
        public SizeF MeasureString(string str, Font font, PointF pointF, StringFormat stringFormat)
        {
            return curGraphics.MeasureString(str, font, pointF, stringFormat);
        }

        public SizeF MeasureString(string str, Font font, SizeF sizeF, StringFormat stringFormat)
        {
            return curGraphics.MeasureString(str, font, sizeF, stringFormat);
        }

        /// <summary>
        /// The ref arguments are passed as out to Graphics.MeasureString, so their incoming values
        /// are ignored. They are replaced by the number of characters that fit and the number of
        /// lines filled.
        /// </summary>
        public SizeF MeasureString(string str, Font font, SizeF sizeF, StringFormat stringFormat, ref int charactersFitted, ref int linesFilled)
        {
            return curGraphics.MeasureString(str, font, sizeF, stringFormat, out charactersFitted, out linesFilled);
        }
	}
	
	/// <summary>
	/// 页面和图元文件实例.
	/// </summary>
	public class MetafilePage
	{
		/// <summary>
		/// Pairs one recorded metafile with the Page that gave its size; both are stored as the
		/// references passed in.
		/// </summary>
		public MetafilePage(Metafile m,Page page)
		{
			fMetafile=m;
			fPage=page;
		}

		private Metafile fMetafile=null;
		private Page fPage=null;


		/// <summary>
		/// The metafile is complete once its Graphics has been disposed by the next NewPage or by
		/// EndPrintPage; until then the last page's metafile is still recording.
		/// </summary>
		public Metafile Metafile
		{
			get
			{
				return fMetafile;
			}			
		}

		/// <summary>
		/// The Page that was passed to NewPage, kept so its description stays with the recorded
		/// page.
		/// </summary>
		public Page Page
		{
			get
			{
				return this.fPage;
			}
		}
	}
}
