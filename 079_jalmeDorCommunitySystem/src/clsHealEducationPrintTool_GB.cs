/*
 * Prints a health education activity record form by drawing it with GDI+ onto the Graphics of a
 * PrintPageEventArgs. The caller stores the record with the three-argument m_mthSetPrintInfo and
 * creates the shared fonts, pen and brush with m_mthInitPrintTool. Each page request then goes
 * through m_mthPrintPage to m_mthPrintPageSub. That method draws a centred title, an outer frame
 * and labelled rows at fixed coordinates, moving a running Y down by multiples of RowStep.
 * m_mthDisposePrintTools releases the drawing objects afterwards, so it must come after printing.
 * The nested clsPrintContent prints a bold title and then rich-text content one line per call
 * until it reports no more lines.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.CommunitySystem
{
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using jalmeDor.Base.Control;
	
	using jalmeDor.CommunitySystemVO;
	using jalmeDor.Pub.Template.Gui;
    /// <summary>
    /// 健康教育活动记录打印
    /// </summary>
    public class clsHealEducationPrintTool_GB:infPrintTool
    {		
        /// <summary>
        /// 左上右下
        /// </summary>
        public enum enmRectangleInfo{

            /// <summary>
            /// Layout constants in Graphics page units, always read by casting to int; TopY is
            /// where the title is drawn, and RowStep (25) is the height each form row advances the
            /// running Y.
            /// </summary>
            TopY = 30, 
            BottomY = 1090,

            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            /// <summary>
            /// Equals RightX minus LeftX (787 − 40 = 747), so the outer frame drawn from LeftX ends
            /// exactly where the horizontal row lines, drawn from 40 to RightX, stop.
            /// </summary>
            Width = 747,
            /// <summary>
            /// Evaluates to 1035 (1060 − 25).
            /// </summary>
            Height = 1060 - 25
        }
		
        #region GUI 变量
      
      
        /// <summary>
        /// Created in m_mthInitPrintTool and disposed in m_mthDisposePrintTools; they stay null
        /// until the init call, and the page drawing uses them directly.
        /// </summary>
        Font m_fotTitleFont;
        Font m_fotSubTitleFont;
        Font m_fotContentFont;
        Pen	 m_GridPen;
        SolidBrush m_slbBrush;
	
		#endregion

        #region 要打印的VO
        /// <summary>
        /// iVO
        /// </summary>   
        clsHealthEducation_VO m_objHealthEducationRecordVo;
        /// <summary>
        /// Type/quantity pairs joined into the single publicity line of row four; null or empty
        /// yields a blank value.
        /// </summary>
        List<clsHealthEducation_EidttypeVO> m_ListRecord;
        List<clsHealthEducation_SignVO> m_listSign;
        #endregion

        #region function 设置打印参数
        /// <summary>
        /// 居民健康档案
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintInfo( clsInhabitantRecord_VO p_objCurrentInhabitantVO          
            ,object p_objContent)
        {
            
        }

        /// <summary>
        /// Keeps the passed references without copying the lists, so changes the caller makes to
        /// them before the page is drawn appear in the printout.
        /// </summary>
        public void m_mthSetPrintInfo(clsHealthEducation_VO p_objHealthEducationVo
            ,List<clsHealthEducation_EidttypeVO> p_ListRecord
            ,List<clsHealthEducation_SignVO> p_ListSign)
        {
            m_objHealthEducationRecordVo = p_objHealthEducationVo;
            m_ListRecord = p_ListRecord;
            m_listSign = p_ListSign;
        }

        #endregion

        #region 实现infPrintTool接口


        /// <summary>
        /// Only checks that a record was set and, if not, shows an information box; it returns the
        /// same way in both cases.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objHealthEducationRecordVo == null)
            {
                MessageBox.Show("居民尚没有健康宣教记录", "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }
        

		/// <summary>
		/// Always returns null; this tool exposes no print info object.
		/// </summary>
		public object m_objGetPrintInfo()
		{
			return null;
		}

        /// <summary>
        /// 初始化打印机
        /// </summary>
       
        public void m_mthInitPrintTool(object p_objArg)
        {
            // SimSun sizes in points: 15 bold for the form title, 12 bold, and 10.5 regular for
            // every label and value on the page.
            m_fotTitleFont = new Font("SimSun", 15F, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12F, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        /// <summary>
        /// 垃圾回收方法
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Must follow m_mthInitPrintTool; called before it, the fields are null and the first
            // Dispose throws a NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        #endregion

        #region 实现infPrintPage接口
        /// <summary>
        /// 开始打印
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            
        }
        /// <summary>
        /// 打印每一页时都会调用
        /// </summary>
		public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, otherwise the cast throws an
            // InvalidCastException.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 所有打印请求生成结束时调用，对象销毁前调用
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        #endregion
		

        #region 打印页面方式与内容
        /// <summary>
        /// Draws the whole form in one call. Each section sets the shared layout rectangle, draws a
        /// label and its value, and then advances l_intNowPrintLocationY and draws a divider across
        /// the frame. The order of steps therefore fixes every row's position.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            //***********************************************
            //***              打印位置                   ***
            //***********************************************
            int l_intNowPrintLocationY = (int)enmRectangleInfo.TopY;

            //打印标题
            SizeF l_szTableTitle = e.Graphics.MeasureString("健康教育活动记录表", m_fotTitleFont);
            // Horizontal placement is 170 + 186 − width/4; for a measured title width of 200 this
            // gives 170 + (186 − 50) = 306.
            int l_intTitleLeftLine = (int)(186 - l_szTableTitle.Width / 4);
            e.Graphics.DrawString("健康教育活动记录表", m_fotTitleFont, m_slbBrush, 170+l_intTitleLeftLine, (int)enmRectangleInfo.TopY);
            // Y moves from 30 to 55 and then 75, leaving room under the title; 75 becomes the top
            // of the frame and of the first row.
            l_intNowPrintLocationY += 25;
            l_intNowPrintLocationY +=20;


            //打印外体矩形线
            int l_intHeight = 700; 
            // Frame from (40, 75) to (787, 775); the later sections are sized so the archive
            // checkbox row ends at exactly 775.
            e.Graphics.DrawRectangle(m_GridPen,
                new Rectangle((int)enmRectangleInfo.LeftX, l_intNowPrintLocationY,
                    (int)enmRectangleInfo.Width, l_intHeight));

            //填充内容时所站用的矩形
            RectangleF l_rctSpaceRect = new RectangleF();
            // These initial values are overwritten before any drawing; every section resets X, Y
            // and Width itself.
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX;
            l_rctSpaceRect.Y = l_intNowPrintLocationY;
            l_rctSpaceRect.Width = 140;
            l_rctSpaceRect.Height = (int)enmRectangleInfo.RowStep;

            //字符串对齐的模式：默认为左对齐
            StringFormat l_fmtFormatString = new StringFormat();
            // Near/Near puts text at the top-left of its layout rectangle; DrawString wraps within
            // the rectangle's width and clips to its height.
            l_fmtFormatString.Alignment = StringAlignment.Near;
            l_fmtFormatString.LineAlignment = StringAlignment.Near;

            //第一行：活动时间；活动地点
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            // Integer division gives 25 / 5 = 5, so text in each row sits 5 units below that row's
            // top line.
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("活动时间:", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //第一行第二列打印值:年月日
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 82; 
            // The date is formatted with the CJK year, month and day markers and a zero-padded
            // month and day.
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_dtmactivitytime_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            // Vertical column divider at x 413 running 75 units (three rows: 75 to 150), splitting
            // the left and right columns of rows one to three and stopping at row four's top line.
            e.Graphics.DrawLine(m_GridPen, 413, l_intNowPrintLocationY, 413, l_intNowPrintLocationY + 25+50);//画出行内分割线 

            //第一行第三列
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 383;
            // Right-column labels start at x 423, 10 units right of the divider; values start at x
            // 495.
            e.Graphics.DrawString("活动地点：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 455;
            l_rctSpaceRect.Width = 370;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_stractivityaddr_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);

            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep;
            // Horizontal divider across the frame at the new row top (100 after row one).
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线


            //第二行：活动形式；主办单位
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("活动形式：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //第二行第二列 
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 82;
            l_rctSpaceRect.Width = 370;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_stractivitytype_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);//宣教形式


            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 383;
            e.Graphics.DrawString("主办单位：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //第二行第四列 
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 455;
            l_rctSpaceRect.Width = 370;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_strorganizers_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);

            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线

            //第三行：合作伙伴;参与人数
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("合作伙伴：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //第三行第二列 
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 82 ;
            l_rctSpaceRect.Width = 370;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_strpartner_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);

             l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 383;
            e.Graphics.DrawString("参与人数：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //第三行第四列 
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 500;
            l_rctSpaceRect.Width = 370;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_strjoininnum_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);

            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线

            //第四行：宣传品发放种类及数量
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            // Wider label box (180) for the longer label; the value then starts at x 210 with a
            // width of 600.
            l_rctSpaceRect.Width = 180;
            e.Graphics.DrawString("宣传品发放种类及数量：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //第四行第二列 
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 170;
            l_rctSpaceRect.Width = 600;
            string l_strPublicity = string.Empty;
            // Each item adds type + number + "、"; for items A/10 and B/5 the loop builds
            // "A10、B5、".
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                for (int i = 0; i < m_ListRecord.Count; i++)
                {
                    l_strPublicity += m_ListRecord[i].m_strTYPE_VCHR + m_ListRecord[i].m_strNUMBER_VCHR + "、";
                }
            }

            // Strips the trailing separators, so the example above prints as "A10、B5"; with no
            // items the value stays empty.
            l_strPublicity = l_strPublicity.TrimEnd('、');
            e.Graphics.DrawString(l_strPublicity ?? "", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);

            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线
            
            
            //活动主题
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("活动主题：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);

            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 35;
            // The body text goes below the label, one row plus 5 units under the section top,
            // indented to x 75; the 100-high box holds four rows of wrapped text.
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep + 5;
            l_rctSpaceRect.Width = 710;
            l_rctSpaceRect.Height = 100;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_stractivitytheme_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep * 5;
            // The theme section spans five rows (125), from 175 to 300.
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线


            //宣教人
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("宣教人：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 35;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep + 5;
            l_rctSpaceRect.Width = 710;
            // The educator box is 125 high, and its section spans six rows (150), from 300 to 450.
            l_rctSpaceRect.Height = 125;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_streducator_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //为下一行打印准备

            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep *6;
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线
            //活动小结
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("活动小结：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 35;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep + 5;
            l_rctSpaceRect.Width = 710;
            l_rctSpaceRect.Height = 125;
            // The summary uses the same six-row layout, from 450 to 600.
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_stractivitysummary_vchr, m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //为下一行打印准备

            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep * 6;
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线


            //活动评价
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            e.Graphics.DrawString("活动评价：", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 35;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep + 5;
            l_rctSpaceRect.Width = 710;
            l_rctSpaceRect.Height = 100;
            // The evaluation box is 100 high over five rows, from 600 to 725, the same layout as
            // the theme section.
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_stractivitycomment_vchr, m_fotContentFont, m_slbBrush,
            l_rctSpaceRect, l_fmtFormatString);
            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep * 5;
            e.Graphics.DrawLine(m_GridPen, 40, l_intNowPrintLocationY, (int)enmRectangleInfo.RightX, l_intNowPrintLocationY);//画出行内分割线

            //存档材料
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 160;
            // At Y 725 the archive label opens the last two rows inside the frame; no divider is
            // drawn beneath it.
            e.Graphics.DrawString("存档材料请附后", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep;
            
            // The checkbox line is drawn at Y 755 (750 + 5), still at x 50 from the previous step;
            // it is the last row inside the frame, which ends at 775.
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 720;
            l_rctSpaceRect.Height = 120;
            e.Graphics.DrawString("□书面材料       □图片材料       □印刷材料      □影音材料      □居民签到表      □其他材料", m_fotContentFont, m_slbBrush,
            l_rctSpaceRect, l_fmtFormatString);
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep ;
           
            
            
            //材料
            if (m_objHealthEducationRecordVo.m_stractivityarchives_chr.Length == 6)
            {
                // A 20-high rectangle keeps each tick on a single line at the box's position.
                l_rctSpaceRect.Height = 20;
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[0] == '1')
                {
                    l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 9;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                     l_rctSpaceRect, l_fmtFormatString);
                }
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[1] == '1')
                {
                    l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 133;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                     l_rctSpaceRect, l_fmtFormatString);
                }
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[2] == '1')
                {
                    l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 259;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                     l_rctSpaceRect, l_fmtFormatString);
                }
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[3] == '1')
                {
                    l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 376;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                     l_rctSpaceRect, l_fmtFormatString);
                }
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[4] == '1')
                {
                    l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 495;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                     l_rctSpaceRect, l_fmtFormatString);
                }
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[5] == '1')
                {
                    l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 626;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                     l_rctSpaceRect, l_fmtFormatString);
                }


            }
                


            //负责人（签字）填表人
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep;
            // The signature row starts at Y 800, below the frame bottom (775). The name is drawn
            // at x 170, right after the label.
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 10;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 160;
            l_rctSpaceRect.Height = 25;
            e.Graphics.DrawString("负责人（签字）:", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 130;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_strrecordername_vchr, m_fotContentFont, m_slbBrush,//负责人
            l_rctSpaceRect, l_fmtFormatString);

            //为下一行打印准备
            l_intNowPrintLocationY += (int)enmRectangleInfo.RowStep*2;
            // The fill date goes two rows lower, at Y 850 (text at 855). It sits on the right,
            // with the label at x 490 and the formatted date at x 570.
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX+450;
            l_rctSpaceRect.Y = l_intNowPrintLocationY + (int)enmRectangleInfo.RowStep / 5;
            l_rctSpaceRect.Width = 140;
            l_rctSpaceRect.Height = 25;
            e.Graphics.DrawString("填表时间:", m_fotContentFont, m_slbBrush,
                l_rctSpaceRect, l_fmtFormatString);
            l_rctSpaceRect.X = (int)enmRectangleInfo.LeftX + 530;
            e.Graphics.DrawString(m_objHealthEducationRecordVo.m_dtmrecorddate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush,//填表日期
                                l_rctSpaceRect, l_fmtFormatString);

        }

	
        #endregion


        #region 打印内容接口实现类
        /// <summary>
        /// Prints one entry over repeated m_mthPrintNextLine calls that share the caller's running
        /// Y. The first call draws the bold title and each call prints at most one content line.
        /// The base flag m_blnHaveMoreLine tells the caller whether to call again, and m_mthReset
        /// rewinds for another pass.
        /// </summary>
        class clsPrintContent:clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;

            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; m_mthReset sets it back so the title reprints
            /// with the content.
            /// </summary>
            private bool m_blnIsFirstPrint = true;            
            /// <summary>
            /// Taken from element 5 of the line info; 1 pushes the content one row below the title,
            /// and any other value keeps the first content line on the title's row.
            /// </summary>
            private int m_intContentAtNextLine = 1;//内容显示的行数 2009-05-31
            public clsPrintContent()
            {
                
                m_objPrintLineTool = new clsPrintRichTextContext(
                    Color.Black, new Font("SimSun", 10.5F));
            }
            /// <summary>
            /// Example with one content line and the flag set to 1: the title is drawn at Y and Y
            /// becomes Y+25. The content is printed at Y+25 and Y becomes Y+50. For the four titles
            /// checked at the end, Y then steps back to Y+25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font l_fntTitle = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, l_fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // If the text tool reports no content line at all, Y also advances past the
                    // empty content row, so an empty entry still takes up its space.
                    if (m_intContentAtNextLine == 1)//目标内容在下一行显示，即显示完录入标题之后，必须换一行 2009-05-31 10 
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                    //如果包含下一行，则在下面继续打印            
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += (int)enmRectangleInfo.RowStep;//首先打印录入项，如果内容在一行显示录入内容，则要打印换行操作
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // Prints the next content line at the configured x and width, then moves Y
                    // down one row.
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    //如果包含下一行，则在下面继续打印！
                    p_intPosY += (int)enmRectangleInfo.RowStep;
                }

                // Re-checks after printing, so the caller stops as soon as the last line is out
                // rather than making one more empty call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    // These exact titles, each with a half-width colon, give back one row once
                    // their content is finished, so the next entry starts a row higher.
                    if (m_strTitle == "活动时间:" || m_strTitle == "活动主题:" || m_strTitle == "活动形式:" || m_strTitle == "合作伙伴:") 
                        p_intPosY -= (int)enmRectangleInfo.RowStep;
                    //拿一个方法来表示已经没有下一行，表示内容不用打印下一行了
                    //+ 2009-05-31 某些时候不用跳转，上移一行 
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores both flags and rewinds the text tool; without this a second print would
            /// skip the title or start the content part-way through.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                    //将本地标志位：很重要的标记复位，否则在打印的时候会出现内容与标题不同步的情形
                    //要使用同一个清空方法来老处理，将本地的清空！
                m_objPrintLineTool.m_mthRestartPrint();
            }
            

            /// <summary>
            /// The setter expects an object[] of at least six elements: content text, title, title
            /// x, content x, content width and the next-line flag. The numbers are parsed from
            /// ToString, so a non-numeric value throws FormatException, and null is ignored. The
            /// getter returns the base class's m_objPrintLineInfo.
            /// </summary>
            public override  object m_ObjPrintLineInfo
            {
               
                set
                {
                    if (value != null)
                    {
                        object[] l_ObjObject = (object[])value;
                        m_strTitle = l_ObjObject[1].ToString();
                        m_intTitlePosX = int.Parse(l_ObjObject[2].ToString());
                        m_intContentPosX = int.Parse(l_ObjObject[3].ToString());
                        m_intContentWidth = int.Parse(l_ObjObject[4].ToString());
                        m_intContentAtNextLine = int.Parse(l_ObjObject[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(l_ObjObject[0].ToString(), "");
                    }
                        
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        #endregion
    }
}
