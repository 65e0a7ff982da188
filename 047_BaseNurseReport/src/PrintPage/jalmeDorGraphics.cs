// 与 175_talvaNex/src/PrintPage/jalmeDorGraphics.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
namespace Base.Nurse.Report.PrintPage {
	/// <summary>
	/// Every IPrintPage drawing call goes straight to the one Graphics given to the constructor.
	/// Drawing members are virtual so a subclass can intercept them. The page members here do
	/// nothing and store nothing.
	/// </summary>
	public class jalmeDorGraphics : IPrintPage {
		/// <summary>
		/// The caller owns this object; this class never disposes it.
		/// </summary>
		private System.Drawing.Graphics curGraphics;

		/// <summary>
		/// This returns the same object the draw calls use, so transform, clip or unit changes made
		/// through it apply to every later call.
		/// </summary>
		public System.Drawing.Graphics getCurGraphics() {
			return curGraphics;
		}

		/// <summary>
		/// graphics must not be null, since it is dereferenced right after being stored.
		/// </summary>
		public jalmeDorGraphics(System.Drawing.Graphics graphics) {
			this.curGraphics = graphics;
			// This changes the caller's Graphics and stays set after this object is gone.
			// Antialiasing affects lines, curves and shape edges. Text rendering and image
			// interpolation are separate Graphics settings and are left as they are.
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		}

		/// <summary>
		/// This is a no-op: output keeps going to the same surface, so page breaks need an override
		/// or must be handled by the caller.
		/// </summary>
		public virtual void NewPage(Page page) {
		}

		/// <summary>
		/// The surface is not cleared; whatever was drawn on the wrapped Graphics remains.
		/// </summary>
		public virtual void Clear() {
		}

		/// <summary>
		/// This is always 0 here because nothing is kept per page.
		/// </summary>
		public virtual int PageCount() {
			return 0;
		}

		/// <summary>
		/// Begin and EndPrintPage are not virtual, so a subclass cannot override them through this
		/// type.
		/// </summary>
		public void BeginPrintPage() {

		}
		public void EndPrintPage() {

		}

		#region IPrintPage interface implementation
		/// <summary>
		/// Angles are degrees clockwise from the positive x axis, because y grows downwards. Start
		/// 0 with sweep 90 draws the quarter from the right edge to the bottom of the bounding box.
		/// </summary>
		public virtual void DrawArc(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle) {
			this.curGraphics.DrawArc(pen, x, y, width, height, startAngle, sweepAngle);
		}

		public virtual void DrawArc(System.Drawing.Pen pen, System.Drawing.Rectangle rect, float startAngle, float sweepAngle) {
			this.curGraphics.DrawArc(pen, rect, startAngle, sweepAngle);
		}

		public virtual void DrawArc(System.Drawing.Pen pen, System.Drawing.RectangleF rect, float startAngle, float sweepAngle) {
			this.curGraphics.DrawArc(pen, rect, startAngle, sweepAngle);
		}

		public virtual void DrawArc(System.Drawing.Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle) {
			this.curGraphics.DrawArc(pen, x, y, width, height, startAngle, sweepAngle);
		}

		/// <summary>
		/// pt1 and pt4 are the ends; pt2 and pt3 only pull the curve and do not lie on it.
		/// </summary>
		public virtual void DrawBezier(System.Drawing.Pen pen, System.Drawing.Point pt1, System.Drawing.Point pt2, System.Drawing.Point pt3, System.Drawing.Point pt4) {
			this.curGraphics.DrawBezier(pen, pt1, pt2, pt3, pt4);
		}

		public virtual void DrawBezier(System.Drawing.Pen pen, System.Drawing.PointF pt1, System.Drawing.PointF pt2, System.Drawing.PointF pt3, System.Drawing.PointF pt4) {
			this.curGraphics.DrawBezier(pen, pt1, pt2, pt3, pt4);
		}

		public virtual void DrawBezier(System.Drawing.Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4) {
			this.curGraphics.DrawBezier(pen, x1, y1, x2, y2, x3, y3, x4, y4);
		}

		/// <summary>
		/// This needs 3n+1 points, 4 for one curve and 7 for two, each curve starting where the
		/// previous one ends. Other counts throw ArgumentException.
		/// </summary>
		public virtual void DrawBeziers(System.Drawing.Pen pen, System.Drawing.Point[] points) {
			this.curGraphics.DrawBeziers(pen, points);
		}

		public virtual void DrawBeziers(System.Drawing.Pen pen, System.Drawing.PointF[] points) {
			this.curGraphics.DrawBeziers(pen, points);
		}

		public virtual void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.Point[] points) {
			this.curGraphics.DrawClosedCurve(pen, points);
		}

		/// <summary>
		/// GDI+ ignores the fill mode when only outlining a closed curve. Tension 0 gives straight
		/// edges, and the overloads without tension use 0.5.
		/// </summary>
		public virtual void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.Point[] points, float tension, System.Drawing.Drawing2D.FillMode fillmode) {
			this.curGraphics.DrawClosedCurve(pen, points, tension, fillmode);
		}

		public virtual void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points) {
			this.curGraphics.DrawClosedCurve(pen, points);
		}

		public virtual void DrawClosedCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, float tension, System.Drawing.Drawing2D.FillMode fillmode) {
			this.curGraphics.DrawClosedCurve(pen, points, tension, fillmode);
		}

		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.Point[] points) {
			this.curGraphics.DrawCurve(pen, points);
		}

		/// <summary>
		/// offset is the index of the first drawn point and numberOfSegments is how many pieces
		/// follow. With 5 points, offset 1 and 2 segments, the curve runs from points[1] to
		/// points[3], while points[0] and points[4] still bend its ends.
		/// </summary>
		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.Point[] points, int offset, int numberOfSegments, float tension) {
			this.curGraphics.DrawCurve(pen, points, offset, numberOfSegments, tension);
		}

		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.Point[] points, float tension) {
			this.curGraphics.DrawCurve(pen, points, tension);
		}

		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points) {
			this.curGraphics.DrawCurve(pen, points);
		}

		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, int offset, int numberOfSegments) {
			this.curGraphics.DrawCurve(pen, points, offset, numberOfSegments);
		}

		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, int offset, int numberOfSegments, float tension) {
			this.curGraphics.DrawCurve(pen, points, offset, numberOfSegments, tension);
		}

		public virtual void DrawCurve(System.Drawing.Pen pen, System.Drawing.PointF[] points, float tension) {
			this.curGraphics.DrawCurve(pen, points, tension);
		}

		public virtual void DrawEllipse(System.Drawing.Pen pen, int x, int y, int width, int height) {
			this.curGraphics.DrawEllipse(pen, x, y, width, height);
		}

		public virtual void DrawEllipse(System.Drawing.Pen pen, System.Drawing.Rectangle rect) {
			this.curGraphics.DrawEllipse(pen, rect);
		}

		public virtual void DrawEllipse(System.Drawing.Pen pen, System.Drawing.RectangleF rect) {
			this.curGraphics.DrawEllipse(pen, rect);
		}

		public virtual void DrawEllipse(System.Drawing.Pen pen, float x, float y, float width, float height) {
			this.curGraphics.DrawEllipse(pen, x, y, width, height);
		}

		public virtual void DrawIcon(System.Drawing.Icon icon, int x, int y) {
			this.curGraphics.DrawIcon(icon, x, y);
		}

		public virtual void DrawIcon(System.Drawing.Icon icon, System.Drawing.Rectangle targetRect) {
			this.curGraphics.DrawIcon(icon, targetRect);
		}

		/// <summary>
		/// The icon keeps its own size and is cut to targetRect rather than scaled to it.
		/// </summary>
		public virtual void DrawIconUnstretched(System.Drawing.Icon icon, System.Drawing.Rectangle targetRect) {
			this.curGraphics.DrawIconUnstretched(icon, targetRect);
		}

		/// <summary>
		/// Without a size the image is drawn at its physical size, taken from its resolution. 300
		/// pixels at 300 dpi come out one inch wide.
		/// </summary>
		public virtual void DrawImage(System.Drawing.Image image, int x, int y) {
			this.curGraphics.DrawImage(image, x, y);
		}

		public virtual void DrawImage(System.Drawing.Image image, int x, int y, int width, int height) {
			this.curGraphics.DrawImage(image, x, y, width, height);
		}

		public virtual void DrawImage(System.Drawing.Image image, int x, int y, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, x, y, srcRect, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Point point) {
			this.curGraphics.DrawImage(image, point);
		}

		/// <summary>
		/// Exactly three points are used: upper-left, upper-right and lower-left of the target. The
		/// fourth corner is derived, so (0,0), (100,0), (20,50) draws a slanted parallelogram.
		/// </summary>
		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints) {
			this.curGraphics.DrawImage(image, destPoints);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr);
		}

		/// <summary>
		/// The callback runs during drawing, and returning true from it stops the draw.
		/// </summary>
		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Point[] destPoints, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback, int callbackData) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback, callbackData);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.PointF point) {
			this.curGraphics.DrawImage(image, point);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints) {
			this.curGraphics.DrawImage(image, destPoints);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.PointF[] destPoints, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback, int callbackData) {
			this.curGraphics.DrawImage(image, destPoints, srcRect, srcUnit, imageAttr, callback, callbackData);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle rect) {
			this.curGraphics.DrawImage(image, rect);
		}

		/// <summary>
		/// The source values select part of the image in srcUnit. 0, 0, 50, 50 in Pixel takes the
		/// top-left 50 by 50 pixels and stretches them to destRect.
		/// </summary>
		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttr);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttr, System.Drawing.Graphics.DrawImageAbort callback) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttr, callback);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback, System.IntPtr callbackData) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs, callback, callbackData);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, System.Drawing.Rectangle srcRect, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, destRect, srcRect, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs, callback);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, System.Drawing.GraphicsUnit srcUnit, System.Drawing.Imaging.ImageAttributes imageAttrs, System.Drawing.Graphics.DrawImageAbort callback, System.IntPtr callbackData) {
			this.curGraphics.DrawImage(image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttrs, callback, callbackData);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.RectangleF rect) {
			this.curGraphics.DrawImage(image, rect);
		}

		public virtual void DrawImage(System.Drawing.Image image, System.Drawing.RectangleF destRect, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, destRect, srcRect, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, float x, float y) {
			this.curGraphics.DrawImage(image, x, y);
		}

		public virtual void DrawImage(System.Drawing.Image image, float x, float y, System.Drawing.RectangleF srcRect, System.Drawing.GraphicsUnit srcUnit) {
			this.curGraphics.DrawImage(image, x, y, srcRect, srcUnit);
		}

		public virtual void DrawImage(System.Drawing.Image image, float x, float y, float width, float height) {
			this.curGraphics.DrawImage(image, x, y, width, height);
		}

		public virtual void DrawImageUnscaled(System.Drawing.Image image, int x, int y) {
			this.curGraphics.DrawImage(image, x, y);
		}

		/// <summary>
		/// The unscaled variants keep the image's physical size; width and height do not stretch
		/// it.
		/// </summary>
		public virtual void DrawImageUnscaled(System.Drawing.Image image, int x, int y, int width, int height) {
			this.curGraphics.DrawImageUnscaled(image, x, y, width, height);
		}

		public virtual void DrawImageUnscaled(System.Drawing.Image image, System.Drawing.Point point) {
			this.curGraphics.DrawImageUnscaled(image, point);
		}

		public virtual void DrawImageUnscaled(System.Drawing.Image image, System.Drawing.Rectangle rect) {
			this.curGraphics.DrawImageUnscaled(image, rect);
		}

		public virtual void DrawLine(System.Drawing.Pen pen, int x1, int y1, int x2, int y2) {
			this.curGraphics.DrawLine(pen, x1, y1, x2, y2);
		}

		public virtual void DrawLine(System.Drawing.Pen pen, System.Drawing.Point pt1, System.Drawing.Point pt2) {
			this.curGraphics.DrawLine(pen, pt1, pt2);
		}

		public virtual void DrawLine(System.Drawing.Pen pen, System.Drawing.PointF pt1, System.Drawing.PointF pt2) {
			this.curGraphics.DrawLine(pen, pt1, pt2);
		}

		public virtual void DrawLine(System.Drawing.Pen pen, float x1, float y1, float x2, float y2) {
			this.curGraphics.DrawLine(pen, x1, y1, x2, y2);
		}

		/// <summary>
		/// Consecutive points are joined without closing, so n points give n-1 segments and at
		/// least two are needed. DrawPolygon adds the closing edge.
		/// </summary>
		public virtual void DrawLines(System.Drawing.Pen pen, System.Drawing.Point[] points) {
			this.curGraphics.DrawLines(pen, points);
		}

		public virtual void DrawLines(System.Drawing.Pen pen, System.Drawing.PointF[] points) {
			this.curGraphics.DrawLines(pen, points);
		}

		public virtual void DrawPath(System.Drawing.Pen pen, System.Drawing.Drawing2D.GraphicsPath path) {
			this.curGraphics.DrawPath(pen, path);
		}

		/// <summary>
		/// The same angle rules as DrawArc apply, and the two radii to the arc ends are drawn as
		/// well.
		/// </summary>
		public virtual void DrawPie(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle) {
			this.curGraphics.DrawPie(pen, x, y, width, height, startAngle, sweepAngle);
		}

		public virtual void DrawPie(System.Drawing.Pen pen, System.Drawing.Rectangle rect, float startAngle, float sweepAngle) {
			this.curGraphics.DrawPie(pen, rect, startAngle, sweepAngle);
		}

		public virtual void DrawPie(System.Drawing.Pen pen, System.Drawing.RectangleF rect, float startAngle, float sweepAngle) {
			this.curGraphics.DrawPie(pen, rect, startAngle, sweepAngle);
		}

		public virtual void DrawPie(System.Drawing.Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle) {
			this.curGraphics.DrawPie(pen, x, y, width, height, startAngle, sweepAngle);
		}

		public virtual void DrawPolygon(System.Drawing.Pen pen, System.Drawing.Point[] points) {
			this.curGraphics.DrawPolygon(pen, points);
		}

		public virtual void DrawPolygon(System.Drawing.Pen pen, System.Drawing.PointF[] points) {
			this.curGraphics.DrawPolygon(pen, points);
		}

		/// <summary>
		/// With a 1-pixel pen the outline covers width+1 pixels. Rectangle 0, 0, 10, 10 is drawn
		/// from x 0 to x 10, while FillRectangle with the same values fills 0 to 9.
		/// </summary>
		public virtual void DrawRectangle(System.Drawing.Pen pen, int x, int y, int width, int height) {
			this.curGraphics.DrawRectangle(pen, x, y, width, height);
		}

		public virtual void DrawRectangle(System.Drawing.Pen pen, System.Drawing.Rectangle rect) {
			this.curGraphics.DrawRectangle(pen, rect);
		}

		public virtual void DrawRectangle(System.Drawing.Pen pen, float x, float y, float width, float height) {
			this.curGraphics.DrawRectangle(pen, x, y, width, height);
		}

		public virtual void DrawRectangles(System.Drawing.Pen pen, System.Drawing.Rectangle[] rects) {
			this.curGraphics.DrawRectangles(pen, rects);
		}

		public virtual void DrawRectangles(System.Drawing.Pen pen, System.Drawing.RectangleF[] rects) {
			this.curGraphics.DrawRectangles(pen, rects);
		}

		/// <summary>
		/// Drawing at a point neither wraps nor clips. The rectangle overloads wrap inside
		/// layoutRectangle and by default clip to it.
		/// </summary>
		public virtual void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.PointF point) {
			this.curGraphics.DrawString(s, font, brush, point);
		}

		public virtual void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.PointF point, System.Drawing.StringFormat format) {
			this.curGraphics.DrawString(s, font, brush, point, format);
		}

		public virtual void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.RectangleF layoutRectangle) {
			this.curGraphics.DrawString(s, font, brush, layoutRectangle);
		}

		public virtual void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.RectangleF layoutRectangle, System.Drawing.StringFormat format) {
			this.curGraphics.DrawString(s, font, brush, layoutRectangle, format);
		}

		public virtual void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, float x, float y) {
			this.curGraphics.DrawString(s, font, brush, x, y);
		}

		public virtual void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, float x, float y, System.Drawing.StringFormat format) {
			this.curGraphics.DrawString(s, font, brush, x, y, format);
		}

		public virtual void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.Point[] points) {
			this.curGraphics.FillClosedCurve(brush, points);
		}

		public virtual void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.Point[] points, System.Drawing.Drawing2D.FillMode fillmode) {
			this.curGraphics.FillClosedCurve(brush, points, fillmode);
		}

		public virtual void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.Point[] points, System.Drawing.Drawing2D.FillMode fillmode, float tension) {
			this.curGraphics.FillClosedCurve(brush, points, fillmode, tension);
		}

		public virtual void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.PointF[] points) {
			this.curGraphics.FillClosedCurve(brush, points);
		}

		public virtual void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.PointF[] points, System.Drawing.Drawing2D.FillMode fillmode) {
			this.curGraphics.FillClosedCurve(brush, points, fillmode);
		}

		public virtual void FillClosedCurve(System.Drawing.Brush brush, System.Drawing.PointF[] points, System.Drawing.Drawing2D.FillMode fillmode, float tension) {
			this.curGraphics.FillClosedCurve(brush, points, fillmode, tension);
		}

		public virtual void FillEllipse(System.Drawing.Brush brush, int x, int y, int width, int height) {
			this.curGraphics.FillEllipse(brush, x, y, width, height);
		}

		public virtual void FillEllipse(System.Drawing.Brush brush, System.Drawing.Rectangle rect) {
			this.curGraphics.FillEllipse(brush, rect);
		}

		public virtual void FillEllipse(System.Drawing.Brush brush, System.Drawing.RectangleF rect) {
			this.curGraphics.FillEllipse(brush, rect);
		}

		public virtual void FillEllipse(System.Drawing.Brush brush, float x, float y, float width, float height) {
			this.curGraphics.FillEllipse(brush, x, y, width, height);
		}

		public virtual void FillPath(System.Drawing.Brush brush, System.Drawing.Drawing2D.GraphicsPath path) {
			this.curGraphics.FillPath(brush, path);
		}

		public virtual void FillPie(System.Drawing.Brush brush, int x, int y, int width, int height, int startAngle, int sweepAngle) {
			this.curGraphics.FillPie(brush, x, y, width, height, startAngle, sweepAngle);
		}

		public virtual void FillPie(System.Drawing.Brush brush, System.Drawing.Rectangle rect, float startAngle, float sweepAngle) {
			this.curGraphics.FillPie(brush, rect, startAngle, sweepAngle);
		}

		public virtual void FillPie(System.Drawing.Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle) {
			this.curGraphics.FillPie(brush, x, y, width, height, startAngle, sweepAngle);
		}

		/// <summary>
		/// The default fill mode is Alternate, so a self-crossing five-point star leaves its centre
		/// empty. Winding fills it.
		/// </summary>
		public virtual void FillPolygon(System.Drawing.Brush brush, System.Drawing.Point[] points) {
			this.curGraphics.FillPolygon(brush, points);
		}

		public virtual void FillPolygon(System.Drawing.Brush brush, System.Drawing.Point[] points, System.Drawing.Drawing2D.FillMode fillMode) {
			this.curGraphics.FillPolygon(brush, points, fillMode);
		}

		public virtual void FillPolygon(System.Drawing.Brush brush, System.Drawing.PointF[] points) {
			this.curGraphics.FillPolygon(brush, points);
		}

		public virtual void FillPolygon(System.Drawing.Brush brush, System.Drawing.PointF[] points, System.Drawing.Drawing2D.FillMode fillMode) {
			this.curGraphics.FillPolygon(brush, points, fillMode);
		}

		public virtual void FillRectangle(System.Drawing.Brush brush, int x, int y, int width, int height) {
			this.curGraphics.FillRectangle(brush, x, y, width, height);
		}

		public virtual void FillRectangle(System.Drawing.Brush brush, System.Drawing.Rectangle rect) {
			this.curGraphics.FillRectangle(brush, rect);
		}

		public virtual void FillRectangle(System.Drawing.Brush brush, System.Drawing.RectangleF rect) {
			this.curGraphics.FillRectangle(brush, rect);
		}

		public virtual void FillRectangle(System.Drawing.Brush brush, float x, float y, float width, float height) {
			this.curGraphics.FillRectangle(brush, x, y, width, height);
		}

		public virtual void FillRectangles(System.Drawing.Brush brush, System.Drawing.Rectangle[] rects) {
			this.curGraphics.FillRectangles(brush, rects);
		}

		public virtual void FillRectangles(System.Drawing.Brush brush, System.Drawing.RectangleF[] rects) {
			this.curGraphics.FillRectangles(brush, rects);
		}

		public virtual void FillRegion(System.Drawing.Brush brush, System.Drawing.Region region) {
			this.curGraphics.FillRegion(brush, region);
		}

		/// <summary>
		/// MeasureString is not virtual, so it always measures on the wrapped Graphics even when a
		/// subclass redirects drawing. The size includes GDI+ padding, so it is a little larger
		/// than the ink of the text.
		/// </summary>
		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font) {
			return this.curGraphics.MeasureString(str, font);
		}

		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, int width) {
			return this.curGraphics.MeasureString(str, font, width);
		}

		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.SizeF sizeF) {
			return this.curGraphics.MeasureString(str, font, sizeF);
		}

		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, int width, System.Drawing.StringFormat stringFormat) {
			return this.curGraphics.MeasureString(str, font, width, stringFormat);
		}

		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.PointF pointF, System.Drawing.StringFormat stringFormat) {
			return this.curGraphics.MeasureString(str, font, pointF, stringFormat);
		}

		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.SizeF sizeF, System.Drawing.StringFormat stringFormat) {
			return this.curGraphics.MeasureString(str, font, sizeF, stringFormat);
		}

		/// <summary>
		/// charactersFitted and linesFilled report how much of str fits in sizeF, so the rest can
		/// be placed elsewhere.
		/// </summary>
		public System.Drawing.SizeF MeasureString(string str, System.Drawing.Font font, System.Drawing.SizeF sizeF, System.Drawing.StringFormat stringFormat, out int charactersFitted, out int linesFilled) {
			return this.curGraphics.MeasureString(str, font, sizeF, stringFormat, out charactersFitted, out linesFilled);
		}
		#endregion
	}
}
