/*
 * Lays out a printed report page with GDI+. Fonts, the string format and the pen are created when
 * printing begins and disposed when it ends. In between, text blocks are measured and drawn, and a
 * row-wrapping grid of picture images is placed down the page. The image routines keep their place
 * in shared fields (current image index, left edge, first-print flag), so a page that would pass
 * the 1080 bottom limit returns true and the next PrintPage call continues from the next image.
 * Derived classes supply the data through m_objGetDataStream and the drawing through
 * m_mthPrintContent and m_mthPrintFrame, and m_mthEndPrint puts all position state back to its
 * starting values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public class clsApplyReportPrintBase
    {
        #region Members
        protected bool m_blnIsSelectTitle;  
        protected int m_intCurrentPic;   //当前打印的图像索引,如果一张图打印完，还没有打印完，就从再下一次启动打印的时候从这里开始，进行
        protected int m_intIndex;

        //因为打印的时候，可能会锁次调用，所以设置这个变量保证在加载这些数据的时候回用空白信息
        protected bool m_blnIsPrinted;

        protected DataTable m_dtbRecord;
        protected clsPatientInfo_Value m_objPatientInfo;
        protected clsPictureBoxValue[] m_objPicArr;
        protected string m_strPatientID;
        protected string m_strChecPart;
        public bool m_blnHasMorePage;
        #endregion

        #region Properties

        //{设置打印报告时需要的数据信息
        public DataTable m_DtbRecord 
        {
            // Setting the record table immediately rebuilds m_obj_T_VO through the overridable
            // m_objGetDataStream, so a derived class builds its value object from the new table.
            // Assigning null still triggers that rebuild.
            set
            {
                m_dtbRecord = value;
                m_obj_T_VO = m_objGetDataStream();
            }
        } 
        public clsPatientInfo_Value m_ObjPatientInfo 
        { 
            set
            {
                m_objPatientInfo = value;
            }
        } 
        public clsPictureBoxValue[] m_ObjPicArr 
        { 
            set
            {
                m_objPicArr = value;
            } 
        }
        public string m_StrPatientID 
        { 
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }
        public List<string> m_LstPrintImageID { get; set; }

        public string m_StrCheckPart
        {
            get
            {
                return m_strChecPart;
            }
            set
            {
                m_strChecPart= value;
            }
        }
        //}
        //{设置打印报告时的一些会用到的工具，主要是一些控制打印格式的
        protected bool m_blnIsFirstPrint = true;
        /// <summary>
        /// This is the starting vertical position, just under the form title rectangle (70 + 60 =
        /// 130); m_mthEndPrint restores it to 130.
        /// </summary>
        protected int m_intPosY = 130;
        protected RectangleF m_rtfHosTitle = new RectangleF(40, 30, 750, 40);
        protected RectangleF m_rtfFormTitle = new RectangleF(40, 70, 750, 60);
        protected Font m_fntTitle_L;
        protected Font m_fntTitle_M;
        protected Font m_fntContent;
        protected StringFormat m_sfmPrint;
        //}
        protected Pen m_penDash;
        /// <summary>
        /// Running left edge for the image grid. It persists across pages so a continued row
        /// resumes here, and m_mthEndPrint resets it to 50.
        /// </summary>
        private int m_intLeft = 50;

        protected clsApplyReport_T_VO m_obj_T_VO;
        public clsApplyReport_T_VO m_Obj_T_VO
        {
            get
            {
                return m_obj_T_VO;
            }
        }

        public bool m_BlnIsSelectTitle
        {
            get
            {
                return m_blnIsSelectTitle;
            }
            set
            {
                m_blnIsSelectTitle = value;
            }
        }
        #endregion
     
        #region Methods
        public clsApplyReportPrintBase()
        {
        }
        /// <summary>
        /// Measures the text wrapped to the rectangle's width, gives the rectangle that height,
        /// draws it in black and returns the height as an int so callers can advance their y
        /// position; any drawing error returns 0. RectangleF is a struct passed by value, so the
        /// caller's rectangle keeps its own height.
        /// </summary>
        protected int m_intGetHeight(PrintPageEventArgs e, string p_strContent, RectangleF p_rtgContent, Font p_fntContent)
        {
            try
            {
                SizeF sieF = e.Graphics.MeasureString(p_strContent,p_fntContent, Convert.ToInt32(p_rtgContent.Width));
                p_rtgContent.Height = sieF.Height;
                e.Graphics.DrawString(p_strContent,p_fntContent, Brushes.Black, p_rtgContent);
                return Convert.ToInt32(sieF.Height);
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Creates the GDI+ objects used while drawing; m_mthBeginprint calls it, and
        /// m_mthDisposePrintTools releases the same objects at print end.
        /// </summary>
        protected void m_mthInitPrintTool()
        {
            m_fntTitle_L = new System.Drawing.Font("SimSun", 20, System.Drawing.FontStyle.Bold);
            m_fntTitle_M = new System.Drawing.Font("SimSun", 14, System.Drawing.FontStyle.Regular);
            m_fntContent = new System.Drawing.Font("SimSun", 12, System.Drawing.FontStyle.Regular);
            m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            m_sfmPrint.Alignment = StringAlignment.Near;
            m_penDash = new Pen(Color.Black);
        }
        protected void m_mthDisposePrintTools()
        {
            if (m_fntTitle_L != null)
            {
                m_fntTitle_L.Dispose();
            }
            if (m_fntTitle_M != null)
            {
                m_fntTitle_M.Dispose();
            }
            if (m_fntContent != null)
            {
                m_fntContent.Dispose();
            }
            if (m_sfmPrint != null)
            {
                m_sfmPrint.Dispose();
            }
            if (m_penDash != null)
            {
                m_penDash.Dispose();
            }
        }
        
        /// <summary>
        /// Draws each image from m_intCurrentPic onward at one fixed size, left to right from
        /// p_intPosX, and returns the y position below the last row plus 10. It never stops at the
        /// page bottom, and an image that fails to draw is skipped without moving x.
        /// </summary>
        protected virtual int m_intPrintImage(PrintPageEventArgs e,int p_intPosX, int p_intPosY, int p_intWidth, int p_intHeight)
        {
            if (m_objPicArr == null || m_objPicArr.Length == 0)
            {
                return 0;
            }
            int value = p_intPosX;
            for (int i = m_intCurrentPic; i < m_objPicArr.Length; i++)
            {
                try
                {
                    Image img = m_objPicArr[i].m_imgBack;
                    e.Graphics.DrawImage(img, new Rectangle(value + 5, p_intPosY, p_intWidth, p_intHeight));
                }
                catch { continue; }
                value += p_intWidth + 10;
                // Wraps when another image remains and the room left before x 790 is less than one
                // width. For example, with posX 50, width 200 and height 150, after three images
                // value is 50 + 3 × 210 = 680; since 790 − 680 = 110 < 200, the fourth image
                // starts a row 155 lower.
                if (i+1 < m_objPicArr.Length && (790 - value) < p_intWidth)
                {
                    value = p_intPosX;
                    p_intPosY += p_intHeight + 5;
                }
            }
            p_intPosY += p_intHeight + 10;
            return p_intPosY;
        }
        /// <summary>
        /// Draws each image at its own size, wrapping rows at x 790 and stopping at the 1080
        /// bottom. A true result means the rest belongs on a new page; m_intCurrentPic then names
        /// the first undrawn image and p_intPosY has moved past the current row. The row height is
        /// the tallest image drawn so far in that row.
        /// </summary>
        protected virtual bool m_blnPrintImage(PrintPageEventArgs e, ref int p_intPosY, int p_intPosX, bool m_blnPagesMore)
        {
            if (m_objPicArr == null || m_objPicArr.Length == 0)
            {
                return false;
            }
            int intHeight = 0, intWidth = 0;
            // A positive p_intPosX replaces the saved left edge; passing 0 continues from where
            // the previous page or call left off.
            if (p_intPosX > 0)
            {
                m_intLeft = p_intPosX;
            }
            // Before anything has been drawn in this job, the first row's height is checked. That
            // is the tallest image whose summed widths stay under 790. If the row would pass 1080,
            // nothing is drawn and true asks for a new page.
            if(m_blnIsFirstPrint)
            {
                intHeight = m_intGetMaxHeight(0);
                if (p_intPosY + intHeight > 1080)
                {
                    p_intPosY = p_intPosY + intHeight;
                    return true;
                }
            }
            for (int i = m_intCurrentPic; i < m_objPicArr.Length; i++)
            {
                intHeight = Math.Max(intHeight, m_objPicArr[i].intHeight);
                intWidth = m_objPicArr[i].intWidth;
                try
                {
                    Image img = m_objPicArr[i].m_imgBack;
                    e.Graphics.DrawImage(img, new Rectangle(m_intLeft + 5, p_intPosY, intWidth, intHeight));
                }
                catch { continue; }
                m_intLeft += intWidth + 10;
                m_blnIsFirstPrint = false;
                // Wraps only when m_blnPagesMore is set, another image follows and that image
                // would not fit before x 790; with m_blnPagesMore false, every image stays on one
                // row. A new row starts at x 40.
                if (i + 1 < m_objPicArr.Length&m_blnPagesMore && (790 - m_intLeft) < m_objPicArr[i + 1].intWidth)
                {
                    m_intLeft = 40;
                    //换行时检查大小，如果放不下那么描述体将打印到下一页中
                    if (p_intPosY + intHeight + 5 + m_intGetMaxHeight(i + 1) > 1080)
                    {
                        // The next row's height comes from m_intGetMaxHeight(i + 1). For example,
                        // at y 800 with a 200-high row and a 150-high next row, 800 + 200 + 5 +
                        // 150 = 1155 > 1080, so the page breaks here.
                        p_intPosY = p_intPosY + intHeight;
                        m_intCurrentPic = i + 1;  //如果换页了那么换页后的第一张图片应该从这里开始
                        return true;
                    }
                    else
                    {
                        p_intPosY = p_intPosY + intHeight + 5;
                        // Clearing the row height lets the next row take its own tallest image.
                        intHeight = 0;
                    }
                }
            }
            p_intPosY = p_intPosY + intHeight + 10;
            return false;
           
        }
        /// <summary>
        /// Follows the same flow as the other overload, but every image is drawn at p_intWidth by
        /// p_intHeight, so the first-print test and the page-break test use that single height. A
        /// zero width or height draws nothing and returns false.
        /// </summary>
        protected virtual bool m_blnPrintImage(PrintPageEventArgs e, ref int p_intPosY, int p_intPosX, int p_intWidth, int p_intHeight, bool m_blnPagesMore)
        {
            if (m_objPicArr == null || m_objPicArr.Length == 0)
            {
                return false;
            }
            if (p_intHeight == 0 || p_intWidth == 0)
            {
                return false;
            }
            int intHeight = p_intHeight, intWidth = p_intWidth;
            if (p_intPosX > 0)
            {
                m_intLeft = p_intPosX;
            }
            //第一次打印的时候,如果能显示出描述体以及第一张图片，那么继续打印，不能显示，那么换页打印，变量m_blnIsFirstPrint是用来控制第一次打印的,页面下边距设置为1080
            if (m_blnIsFirstPrint && p_intPosY + intHeight > 1080)
            {
                p_intPosY = p_intPosY + intHeight;
                return true;
            }
            for (int i = m_intCurrentPic; i < m_objPicArr.Length; i++)
            {
                try
                {
                    Image img = m_objPicArr[i].m_imgBack;
                    e.Graphics.DrawImage(img, new Rectangle(m_intLeft + 5, p_intPosY, intWidth, intHeight));
                }
                catch { continue; }
                m_intLeft += intWidth + 10;
                m_blnIsFirstPrint = false;
                if (i + 1 < m_objPicArr.Length & m_blnPagesMore && (790 - m_intLeft) < intWidth)
                {
                    // A new row returns to p_intPosX here, not to a fixed x.
                    m_intLeft = p_intPosX;
                    // Breaks when this row, a 5 gap and one more row would pass 1080. For example,
                    // at y 700 with height 200, 700 + 200 + 5 + 200 = 1105, so the remaining
                    // images go to the next page.
                    if (p_intPosY + intHeight + 5 + intHeight > 1080)
                    {
                        p_intPosY = p_intPosY + intHeight;
                        m_intCurrentPic = i+1;  //如果换页了那么换页后的第一张图片应该从这里开始
                        return true;
                    }
                    else
                    {
                        p_intPosY = p_intPosY + intHeight + 5;
                    }
                }
            }
            p_intPosY = p_intPosY + intHeight + 10;
            return false;
        }
        /// <summary>
        /// Returns true when a block of p_intHeight at p_intPosY, plus 20 spacing, would pass 1070.
        /// For example, 900 + 160 + 20 = 1080 gives true, while 900 + 140 + 20 = 1060 gives false.
        /// </summary>
        protected bool m_blnCheckBottom(int p_intPosY,int p_intHeight)
        {
            if (p_intPosY + p_intHeight + 20 >1070)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Finds the height of the row that would start at p_intIndex by adding widths in order and
        /// taking the tallest image until the running width reaches 790; the image that reaches it
        /// is excluded. For example, widths 300, 300, 300 sum to 300, 600 and then 900, which
        /// stops, so only the first two heights count.
        /// </summary>
        private int m_intGetMaxHeight(int p_intIndex)
        {
            int intWidth = 0;
            int intHeight = 0;
            if (p_intIndex >= m_objPicArr.Length || m_objPicArr == null)
            {
                return 0;
            }
            for (int i = p_intIndex; i < m_objPicArr.Length; i++)
            {
                intWidth += m_objPicArr[i].intWidth;
                if (intWidth >= 790)
                    break;
                intHeight =  Math.Max(intHeight, m_objPicArr[i].intHeight);
            }
            return intHeight;
        }
        public virtual void m_mthBeginprint(object sender, PrintEventArgs e)
        {
            m_mthInitPrintTool();
        }
        /// <summary>
        /// Releases the drawing tools and returns all paging state to its initial values, so a
        /// later pass, such as printing after a preview, starts again from the first image at the
        /// top.
        /// </summary>
        public virtual void m_mthEndPrint(object sender,PrintEventArgs e)
        {
            m_mthDisposePrintTools();
            m_intCurrentPic = 0;
            m_blnIsFirstPrint = true;
            m_intIndex = 0;
            m_intLeft = 50;
            m_intPosY = 130;
            m_blnIsPrinted = false;
        }
        public virtual void m_mthPrintContent(object sender, PrintPageEventArgs e)
        {
        }
        public virtual void m_mthPrintFrame(object sender, PrintPageEventArgs e)
        {
        }
        /// <summary>
        /// The base returns null; derived classes override this to build the value object from
        /// m_dtbRecord, which m_Obj_T_VO then exposes.
        /// </summary>
        protected virtual clsApplyReport_T_VO m_objGetDataStream()
        {
            return null;
        }
        /// <summary>
        /// Returns p_intCount copies of the one-character literal; a zero or negative count gives
        /// an empty string.
        /// </summary>
        protected string m_strBlankString(int p_intCount)
        {
            string str = "";
            for (int i = 0; i < p_intCount; i++)
			{
                str += "　";
			}
            return str;
        }
        #endregion

    }
}
