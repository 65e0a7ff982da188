/*
 * Draws a caption with optional content text and an optional underline onto a Graphics surface.
 * The caption is measured first, and its width places the content and underline just to its right.
 * Its height sets the underline's vertical position. The caption can be centered within a report
 * band held in static fields.
 */
namespace jalmeDor.Pacs.Print.Gui
{
	/// <summary>
	/// Summary description for TextItem.
	/// </summary>
	public class clsTextItem
	{
		private System.Drawing.Font m_objCaptionFont;
		private System.Drawing.Font m_objContentFont;
		private System.Drawing.PointF m_objPosition;
		private System.Drawing.Brush m_objBrush;
		internal string m_strCaption = "";
		internal string m_strContext ="";
		/// <summary>
		/// Underline length in drawing units; zero or less means no underline is drawn.
		/// </summary>
		private float m_fltContentUnderLineLength = 0;
		private System.Drawing.Pen m_objUnderLinePen = System.Drawing.Pens.Black;
		public bool m_blnCaptionCenter=false;

		/// <summary>
		/// The static band is shared by every item and is used only when centering the caption.
		/// </summary>
		public static float m_fltReportLeft = 40;
		public static float m_fltReportWidth = 800;
		public clsTextItem(System.Drawing.Font objFont, System.Drawing.PointF objPosition, System.Drawing.Brush objBrush, string strCaption, string strContent, float fltContentUnderLineLength)
		{
			
			m_objCaptionFont = objFont;
			// This constructor uses the same font for caption and content.
			m_objContentFont = objFont;
			m_objPosition = objPosition;
			m_objBrush = objBrush;
			m_strCaption = strCaption;
			m_strContext = strContent;
			m_fltContentUnderLineLength = fltContentUnderLineLength;
		}

		/// <summary>
		/// 不画下划线的文本项 (下划线长度为0)
		/// </summary>
		public clsTextItem(System.Drawing.Font objFont, System.Drawing.PointF objPosition, System.Drawing.Brush objBrush, string strCaption, string strContent)
			: this(objFont, objPosition, objBrush, strCaption, strContent, 0)
		{
		}

		public clsTextItem(System.Drawing.Font objCaptionFont, System.Drawing.Font objContentFont, System.Drawing.PointF objPosition, System.Drawing.Brush objBrush, string strCaption, string strContent, float fltContentUnderLineLength)
		{
			
			m_objCaptionFont = objCaptionFont;
			m_objContentFont = objContentFont;
			m_objPosition = objPosition;
			m_objBrush = objBrush;
			m_strCaption = strCaption;
			m_strContext = strContent;
			m_fltContentUnderLineLength = fltContentUnderLineLength;
		}

		public void m_mthPrint(System.Drawing.Graphics g, bool p_bolDrawLine)
		{
			// The caption's measured size is reused below to offset the content by width plus 1
			// and to place the underline at the caption's height.
			System.Drawing.SizeF textsize = g.MeasureString(m_strCaption, m_objCaptionFont);
			if(m_blnCaptionCenter)
				g.DrawString(m_strCaption, m_objCaptionFont, m_objBrush, (m_fltReportWidth -textsize.Width)/2 + m_fltReportLeft, m_objPosition.Y);
			else				
				g.DrawString(m_strCaption, m_objCaptionFont, m_objBrush, m_objPosition);
			if(m_strContext!="")
			{		
				g.DrawString(m_strContext, m_objContentFont, m_objBrush, m_objPosition.X+textsize.Width+1, m_objPosition.Y);
			}
			// Both conditions must hold: a positive length and the caller's flag.
			if(m_fltContentUnderLineLength>0 & p_bolDrawLine)
			{
				g.DrawLine(m_objUnderLinePen, m_objPosition.X+textsize.Width+1, m_objPosition.Y+textsize.Height, m_objPosition.X+textsize.Width+1+m_fltContentUnderLineLength, m_objPosition.Y+textsize.Height);			
			}
		}
	}
}
