// 打印上下文: 报表元件在其上绘图的页面. 实现者为 MetafilePrintPage (预览与打印) 和 jalmeDorGraphics
// (直接画到一个 Graphics 上); 成员取自这两个实现. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	/// <summary>
	/// 打印上下文.
	/// </summary>
	public interface IPrintPage
	{
		System.Drawing.Graphics getCurGraphics();
		void NewPage(Page page);
		void Clear();
		int PageCount();
		void BeginPrintPage();
		void EndPrintPage();
		void DrawArc(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle);
		void DrawArc(System.Drawing.Pen pen, System.Drawing.Rectangle rect, float startAngle, float sweepAngle);
		void DrawArc(System.Drawing.Pen pen, System.Drawing.RectangleF rect, float startAngle, float sweepAngle);
		void DrawArc(System.Drawing.Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
		void DrawBezier(System.Drawing.Pen pen, System.Drawing.Point pt1, System.Drawing.Point pt2, System.Drawing.Point pt3, System.Drawing.Point pt4);
		void DrawBezier(System.Drawing.Pen pen, System.Drawing.PointF pt1, System.Drawing.PointF pt2, System.Drawing.PointF pt3, System.Drawing.PointF pt4);
		void DrawBezier(System.Drawing.Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);
		void DrawBeziers(System.Drawing.Pen pen, System.Drawing.Point[] points);
		void DrawBeziers(System.Drawing.Pen pen, System.Drawing.PointF[] points);
		void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.Point[] points);
		void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.Point[] points, float tension, System.Drawing.Drawing2D.FillMode fillmode);
		void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points);
		void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, float tension, System.Drawing.Drawing2D.FillMode fillmode);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.Point[] points);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.Point[] points, int offset, int numberOfSegments, float tension);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.Point[] points, float tension);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, int offset, int numberOfSegments);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, int offset, int numberOfSegments, float tension);
		void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, float tension);
		void DrawEllipse(System.Drawing.Pen pen, int x, int y, int width, int height);
		void DrawEllipse(System.Drawing.Pen pen, System.Drawing.Rectangle rect);
		void DrawEllipse(System.Drawing.Pen pen, System.Drawing.RectangleF rect);
		void DrawEllipse(System.Drawing.Pen pen, float x, float y, float width, float height);
		void DrawIcon(System.Drawing.Icon icon, int x, int y);
		void DrawIcon(System.Drawing.Icon icon, System.Drawing.Rectangle targetRect);
		void DrawIconUnstretched(System.Drawing.Icon icon, System.Drawing.Rectangle targetRect);
		void DrawImage(System.Drawing.Image image, int x, int y);
		void DrawImage(System.Drawing.Image image, int x, int y, int width, int height);
		void DrawImage(System.Drawing.Image image, int x, int y, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, System.Drawing.Point point);
		void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints);
		void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr);
		void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback);
		void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback, int callbackData);
		void DrawImage(System.Drawing.Image image, System.Drawing.PointF point);
		void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints);
		void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr);
		void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback);
		void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback, int callbackData);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle rect);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback, System.IntPtr callbackData);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback);
		void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback, System.IntPtr callbackData);
		void DrawImage(System.Drawing.Image image, System.Drawing.RectangleF rect);
		void DrawImage(System.Drawing.Image image, System.Drawing.RectangleF destRect, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, float x, float y);
		void DrawImage(System.Drawing.Image image, float x, float y, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit);
		void DrawImage(System.Drawing.Image image, float x, float y, float width, float height);
		void DrawImageUnscaled(System.Drawing.Image image, int x, int y);
		void DrawImageUnscaled(System.Drawing.Image image, int x, int y, int width, int height);
		void DrawImageUnscaled(System.Drawing.Image image, System.Drawing.Point point);
		void DrawImageUnscaled(System.Drawing.Image image, System.Drawing.Rectangle rect);
		void DrawLine(System.Drawing.Pen pen, int x1, int y1, int x2, int y2);
		void DrawLine(System.Drawing.Pen pen, System.Drawing.Point pt1, System.Drawing.Point pt2);
		void DrawLine(System.Drawing.Pen pen, System.Drawing.PointF pt1, System.Drawing.PointF pt2);
		void DrawLine(System.Drawing.Pen pen, float x1, float y1, float x2, float y2);
		void DrawLines(System.Drawing.Pen pen, System.Drawing.Point[] points);
		void DrawLines(System.Drawing.Pen pen, System.Drawing.PointF[] points);
		void DrawPath(System.Drawing.Pen pen, System.Drawing.Drawing2D.GraphicsPath path);
		void DrawPie(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle);
		void DrawPie(System.Drawing.Pen pen, System.Drawing.Rectangle rect, float startAngle, float sweepAngle);
		void DrawPie(System.Drawing.Pen pen, System.Drawing.RectangleF rect, float startAngle, float sweepAngle);
		void DrawPie(System.Drawing.Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
		void DrawPolygon(System.Drawing.Pen pen, System.Drawing.Point[] points);
		void DrawPolygon(System.Drawing.Pen pen, System.Drawing.PointF[] points);
		void DrawRectangle(System.Drawing.Pen pen, int x, int y, int width, int height);
		void DrawRectangle(System.Drawing.Pen pen, System.Drawing.Rectangle rect);
		void DrawRectangle(System.Drawing.Pen pen, float x, float y, float width, float height);
		void DrawRectangles(System.Drawing.Pen pen, System.Drawing.Rectangle[] rects);
		void DrawRectangles(System.Drawing.Pen pen, System.Drawing.RectangleF[] rects);
		void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.PointF point);
		void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.PointF point, System.Drawing.StringFormat format);
		void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.RectangleF layoutRectangle);
		void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.RectangleF layoutRectangle, System.Drawing.StringFormat format);
		void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, float x, float y);
		void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, float x, float y, System.Drawing.StringFormat format);
		void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.Point[] points);
		void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.Point[] points, System.Drawing.Drawing2D.FillMode fillmode);
		void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.Point[] points, System.Drawing.Drawing2D.FillMode fillmode, float tension);
		void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.PointF[] points);
		void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.PointF[] points, System.Drawing.Drawing2D.FillMode fillmode);
		void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.PointF[] points, System.Drawing.Drawing2D.FillMode fillmode, float tension);
		void FillEllipse(System.Drawing.Brush brush, int x, int y, int width, int height);
		void FillEllipse(System.Drawing.Brush brush, System.Drawing.Rectangle rect);
		void FillEllipse(System.Drawing.Brush brush, System.Drawing.RectangleF rect);
		void FillEllipse(System.Drawing.Brush brush, float x, float y, float width, float height);
		void FillPath(System.Drawing.Brush brush, System.Drawing.Drawing2D.GraphicsPath path);
		void FillPie(System.Drawing.Brush brush, int x, int y, int width, int height, int startAngle, int sweepAngle);
		void FillPie(System.Drawing.Brush brush, System.Drawing.Rectangle rect, float startAngle, float sweepAngle);
		void FillPie(System.Drawing.Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle);
		void FillPolygon(System.Drawing.Brush brush, System.Drawing.Point[] points);
		void FillPolygon(System.Drawing.Brush brush, System.Drawing.Point[] points, System.Drawing.Drawing2D.FillMode fillMode);
		void FillPolygon(System.Drawing.Brush brush, System.Drawing.PointF[] points);
		void FillPolygon(System.Drawing.Brush brush, System.Drawing.PointF[] points, System.Drawing.Drawing2D.FillMode fillMode);
		void FillRectangle(System.Drawing.Brush brush, int x, int y, int width, int height);
		void FillRectangle(System.Drawing.Brush brush, System.Drawing.Rectangle rect);
		void FillRectangle(System.Drawing.Brush brush, System.Drawing.RectangleF rect);
		void FillRectangle(System.Drawing.Brush brush, float x, float y, float width, float height);
		void FillRectangles(System.Drawing.Brush brush, System.Drawing.Rectangle[] rects);
		void FillRectangles(System.Drawing.Brush brush, System.Drawing.RectangleF[] rects);
		void FillRegion(System.Drawing.Brush brush, System.Drawing.Region region);
		System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font);
		System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, int width);
		System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.SizeF sizeF);
		System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, int width, System.Drawing.StringFormat stringFormat);
		System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.PointF pointF, System.Drawing.StringFormat stringFormat);
		System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.SizeF sizeF, System.Drawing.StringFormat stringFormat);
	}
}
