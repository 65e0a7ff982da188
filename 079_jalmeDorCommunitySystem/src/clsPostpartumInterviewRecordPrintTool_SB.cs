/*
 * Draws a one-page postpartum visit record form with GDI+ when a print job raises its page event.
 * The caller first calls m_mthInitPrintTool to create the shared fonts, pen and brush, then
 * m_mthSetPrintInfo to store the resident and the visit record, and then the print events.
 * m_mthPrintPage hands the page graphics to m_mthPrintPageSub, which walks a running y coordinate
 * down the page, drawing a label, the record value and a ruled line for each row. Multiple-choice
 * fields print their numeric code inside a small box, and the free text for an abnormal finding is
 * printed only when the code is 2. m_mthDisposePrintTools releases the drawing objects once the
 * job is finished.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements the shared print-tool interface for this form; all drawing state lives in the
    /// fields below and is reused across pages until disposed.
    /// </summary>
    public class clsPostpartumInterviewRecordPrintTool_SB : infPrintTool
    {
        //字体
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        /// <summary>
        /// One-unit black pen used for the outer box and every row and column rule.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;//界面中字体颜色

        /// <summary>
        /// Supplies the name and resident code for the header; set by m_mthSetPrintInfo and read
        /// without a null check during printing.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Holds the visit values drawn into each row; assigned by a cast in m_mthSetPrintInfo.
        /// </summary>
        private clsPostpartuminterviewGB_VO m_objCurrentRecordContent;

        /// <summary>
        /// Page coordinates for the form box; RightX equals LeftX plus Width (40 + 747), so
        /// horizontal rules span exactly the box drawn in m_mthPrintPageSub.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787, //800-3
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        /// <summary>
        /// Must run before any printing because every draw call below uses these objects; the
        /// argument is ignored.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// The cast throws InvalidCastException when the content is not a postpartum interview
        /// record, while a null content passes the cast and only fails later when a row reads it.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsPostpartuminterviewGB_VO)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only warns through a message box when no resident has been set; it changes no state and
        /// does not stop later printing.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Returns null; the caller gets no print info back from this tool.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Disposes every object created in m_mthInitPrintTool; printing again afterwards would use
        /// disposed GDI+ objects, so init must be called again first.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// The argument must be the PrintPageEventArgs from the PrintDocument page event, or the
        /// cast throws InvalidCastException.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs ev = (PrintPageEventArgs)p_objPrintArg;

            m_mthPrintPageSub(ev);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }


        /// <summary>
        /// Lays out the whole form top to bottom on a single page, and HasMorePages is left at its
        /// default of false, so the job ends after this page. With TopY 30 the name row sits at y
        /// 80, the box runs from y 100 to 825, and the rows below add up to exactly that 725-pixel
        /// height.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // posy is the running top edge of the current row; each section draws relative to it
            // and then advances it by the row height.
            int posy = (int)enmRectangleInfo.TopY;

            //标题
            SizeF si = e.Graphics.MeasureString("产后访视记录表", m_fotTitleFont);
            // 373 is about half the box width of 747, so the title is centred over the box: a
            // title 150 wide gives titleLeft 298 and a drawing x of 338.
            int titleLeft = (int)(373 - si.Width / 2);
            e.Graphics.DrawString("产后访视记录表", m_fotTitleFont, m_slbBrush, 40 + titleLeft, posy);

            // Leaves 50 pixels under the title for the name and code line at y 80.
            posy += 50;
            //人基本信息
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, posy);
            // The code template is chosen by code length: 16 characters get a 2-plus-5 box
            // template and 17 get 3-plus-5; any other length prints neither template nor digits.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                SizeF sizef1 = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizef1.Width - 20, posy);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF sizef1 = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizef1.Width - 20, posy);
            }
            // The form box starts 20 pixels below the name line, at y 100.
            posy += 20;

            // 725 is the sum of all row heights below (ten 25-pixel rows, two of 75 and one of 50
            // among them), so the last row closes on the box bottom.
            int boxHeight = 725;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.Width, boxHeight));
            RectangleF p_fltPrintDisplay = new RectangleF();
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX;
            p_fltPrintDisplay.Y = posy;
            p_fltPrintDisplay.Width = 140;
            p_fltPrintDisplay.Height = (int)enmRectangleInfo.RowStep;
            // Near/Near alignment is the default for every cell; centred blocks below switch
            // LineAlignment and must switch it back afterwards.
            StringFormat p_strfmt = new StringFormat();
            p_strfmt.Alignment = StringAlignment.Near;
            p_strfmt.LineAlignment = StringAlignment.Near;

            // The code digits are drawn on the name line at y 78, 22 pixels above the box, inside
            // the template boxes drawn to the right.
            p_fltPrintDisplay.Y = posy - 22;
            p_fltPrintDisplay.Width = 30;
            // For a 16-character code, characters 9 through 15 (seven digits) fill the seven
            // boxes; the x values are fixed to the template's printed width in this font.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                p_fltPrintDisplay.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 637 + 18;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 701;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 718;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 736;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 752;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // For a 17-character code, characters 9 through 16 (eight digits) are printed,
                // starting 18 pixels further left to fit the extra box.
                p_fltPrintDisplay.X = 619;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 619 + 18;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                
                p_fltPrintDisplay.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 700;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 717;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 734;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

                p_fltPrintDisplay.X = 751;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }


            // The label cell reuses the same rectangle object; X, Y, Width and Height are all
            // reset per cell because earlier cells leave them changed.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 35;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            p_fltPrintDisplay.Height = 120;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // Vertical divider at x 173 separating labels from values, running from the box top at
            // 100 down 725 pixels to 825, the full box height.
            e.Graphics.DrawLine(m_GridPen, 133 + (int)enmRectangleInfo.LeftX, posy, 133 + (int)enmRectangleInfo.LeftX, posy + 25 + 700);

            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 350;
            p_fltPrintDisplay.Width = 140;
            // The null format provider means the current culture formats the date; no check is
            // made for an empty date value.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年 MM月 dd日", null), m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

            // Each 25-pixel row ends with a full-width rule from LeftX to RightX.
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("体  温", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 380;
            // The temperature value is printed as stored, with the unit appended.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTW_VCHR + "℃", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            // The label sits 30 pixels down so it lines up with the middle of this 75-pixel row.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 18;
            p_fltPrintDisplay.Y = posy + 30;
            p_fltPrintDisplay.Width = 140;
            p_fltPrintDisplay.Height = 120;
            e.Graphics.DrawString("一般健康情况", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 600;
            p_fltPrintDisplay.Height = 70;
            // The free-text block is 600 by 70 and vertically centred, so short text sits in the
            // middle of the tall row and longer text wraps inside it.
            p_strfmt.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBJKZK_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // Restores top alignment so the following rows are not centred.
            p_strfmt.LineAlignment = StringAlignment.Near;

            // 75 matches the tall text row: posy goes from 150 to 225.
            posy += 75;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 18;
            p_fltPrintDisplay.Y = posy + 15;
            p_fltPrintDisplay.Width = 140;
            p_fltPrintDisplay.Height = 120;
            e.Graphics.DrawString("一般心理状况", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 3;
            p_fltPrintDisplay.Width = 600;
            p_fltPrintDisplay.Height = 50;
            p_strfmt.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBXLZK_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_strfmt.LineAlignment = StringAlignment.Near;

            // This row is 50 tall, taking posy from 225 to 275 for the blood pressure row.
            posy += 50;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("血  压", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // The value and its unit are drawn as two separate strings at fixed x positions.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 260;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXY_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 385;
            e.Graphics.DrawString("mmHg", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);




            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("乳  房", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // Prints the fixed option text; the chosen code goes into the box drawn next at x 765.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // The box glyph is drawn first, and a digit is drawn over it 4 pixels to the right
            // when a code is set.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 725;
            p_fltPrintDisplay.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // Code 1 prints only the digit; code 2 also prints the abnormal detail; any other
            // value leaves the box empty. The same pattern repeats for the next four option rows.
            if (m_objCurrentRecordContent.m_intRF_INT == 1)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_intRF_INT == 2)
            {

                // For code 2 the detail text is drawn one pixel higher at x 320, over the
                // underscored blank of the option text.
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 280;
                p_fltPrintDisplay.Y = p_fltPrintDisplay.Y - 1;
                p_fltPrintDisplay.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strRFYC_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            
            }
            // posy goes from 300 to 325 after this option row.
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);

            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("恶  露", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 725;
            p_fltPrintDisplay.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            if (m_objCurrentRecordContent.m_intEL_INT == 1)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_intEL_INT == 2)
            {

                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 280;
                p_fltPrintDisplay.Y = p_fltPrintDisplay.Y - 1;
                p_fltPrintDisplay.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strELYC_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            
            }
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("子  宫", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 725;
            p_fltPrintDisplay.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            if (m_objCurrentRecordContent.m_intZG_INT == 1)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)
            {

                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 280;
                p_fltPrintDisplay.Y = p_fltPrintDisplay.Y - 1;
                p_fltPrintDisplay.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZGYC_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            
            }
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);


            
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("伤  口", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 725;
            p_fltPrintDisplay.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            if (m_objCurrentRecordContent.m_intSK_INT == 1)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_intSK_INT == 2)
            {

                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 280;
                p_fltPrintDisplay.Y = p_fltPrintDisplay.Y - 1;
                p_fltPrintDisplay.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSKYC_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            
            }
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);


            
            // Like the health rows, this 75-tall free-text row has its label 30 pixels down and
            // the text centred in a 600 by 70 block.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 30;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("其  他", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 600;
            p_fltPrintDisplay.Height = 70;
            p_strfmt.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strQT_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_strfmt.LineAlignment = StringAlignment.Near;

            // posy advances from 400 to 475.
            posy += 75;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("分  类", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 725;
            p_fltPrintDisplay.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            if (m_objCurrentRecordContent.m_intFL_INT == 1)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_intFL_INT == 2)
            {

                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 280;
                p_fltPrintDisplay.Y = p_fltPrintDisplay.Y - 1;
                p_fltPrintDisplay.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFLYC_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            
            }



            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            // The guidance label is placed 55 pixels down, roughly the middle of the five 25-pixel
            // item lines that follow.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 55;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("指  导", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            // Each guidance item takes its own 25-pixel line; posy advances between items without
            // drawing rules, so the block is one cell.
            e.Graphics.DrawString("1个人卫生", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("2心理", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("3营养", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("4母乳喂养", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 200;
            e.Graphics.DrawString("5新生儿护理与喂养", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // Five boxes for the chosen guidance items are drawn on the last item line, at y 605
            // with the default layout.
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 637;
            p_fltPrintDisplay.Width = 150;
            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // Only a six-character selection string is read; the first five characters map to
            // items 1 to 5, and any other length leaves all boxes empty.
            if (m_objCurrentRecordContent.m_strZD_VCHR.Length==6)
            {
                int j = 1;
                // i is the item number and j counts items already printed, so ticked items fill
                // the boxes from the left whatever their number.
                for (int i = 1; i <= 5; i++)
                {
                    if (m_objCurrentRecordContent.m_strZD_VCHR[i - 1] == '1')
                    {
                        // Each box slot is 22 pixels wide: for "10100…" item 1 goes to x 681 (j =
                        // 1) and item 3 to x 703 (j = 2).
                        p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 619 + j * 21 + j;
                        j++;
                        e.Graphics.DrawString(i.ToString(), m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                    }
                }



            }
            // Closes the guidance block at y 625 after its five lines.
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);



            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 40;
            p_fltPrintDisplay.Y = posy + 30;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("转  诊", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 550;
            // The referral row is three lines tall: the yes/no choice, a reason line and an
            // institution line.
            e.Graphics.DrawString("1无   2有", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 725;
            p_fltPrintDisplay.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 143;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 500;
            e.Graphics.DrawString("原因:_______________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 500;
            e.Graphics.DrawString("机构及科室:_________________________________", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // The fixed y values 629, 654 and 679 are one pixel above the three referral lines at
            // 630, 655 and 680; they stay aligned only while the rows above keep their current
            // heights.
            if (m_objCurrentRecordContent.m_intZZ_INT == 1)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Y = 629;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_intZZ_INT == 2)
            {

                // Code 2 prints the digit plus the reason and the institution after their labels;
                // code 1 prints only the digit.
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 729;
                p_fltPrintDisplay.Y = 629;
                p_fltPrintDisplay.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                // The institution text at 679 reuses the width of 400 set here for the reason.
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 185;
                p_fltPrintDisplay.Y = 654;
                p_fltPrintDisplay.Width = 400;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZYY_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 230;
                p_fltPrintDisplay.Y = 679;

                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZJG_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

            }

            // After the three referral lines posy reaches 700, and this rule closes the block.
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);
            




            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 18;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 350;
            p_fltPrintDisplay.Width = 140;
            // Printed without the empty-date check used for the 42-day date further down.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmNEXTINTERVIEWDATE_DAT.ToString("yyyy年 MM月 dd日", null), m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);

            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 18;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 350;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strINTERVIEWER_CHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);

            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 25;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("受访者签名", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 350;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strFOLLOWUPPEOPLE_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            posy += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);

            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 12;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 150;
            e.Graphics.DrawString("产后42天健康检", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 140;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // The last block spans two 25-pixel lines (775 to 825), so its column dividers are 50
            // tall.
            e.Graphics.DrawLine(m_GridPen, 208 + (int)enmRectangleInfo.LeftX, posy, 208 + (int)enmRectangleInfo.LeftX, posy + 25 + 25);
            
            // DateTime.MinValue marks an unset date; then the cell stays blank instead of printing
            // year 1.
            if ( m_objCurrentRecordContent.m_dtmPP42DAYFOLLOWUPDATE_DAT != DateTime.MinValue)
            {
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 208 + 4;

                e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmPP42DAYFOLLOWUPDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            }


            // Dividers at x 360 and 418 bound the column whose label is split across the two
            // lines.
            e.Graphics.DrawLine(m_GridPen, 320 + (int)enmRectangleInfo.LeftX, posy, 320 + (int)enmRectangleInfo.LeftX, posy + 25 + 25);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 320 + 5;
            e.Graphics.DrawString("是否42", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            e.Graphics.DrawLine(m_GridPen, 378 + (int)enmRectangleInfo.LeftX, posy, 378 + (int)enmRectangleInfo.LeftX, posy + 25 + 25);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 378 + 7;
            p_fltPrintDisplay.Width = 160;
            e.Graphics.DrawString("是   检查医院：", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 619 + 20 + 61;
            e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);

            // "1" ticks the 是 choice and prints the hjalriria name. "2" ticks 否. Any other value
            // ticks neither. The guidance text on the next line is printed in every case.
            if (m_objCurrentRecordContent.m_strIS42DAYTEST_CHR == "1")
            {
                // The tick goes 10 pixels right of the yes label start, and the text from this
                // record goes after the hospital label at x 535.
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 378 + 17;
                p_fltPrintDisplay.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 495;
                p_fltPrintDisplay.Width = 260;

                e.Graphics.DrawString(m_objCurrentRecordContent.m_strTESTHJALRIRIA_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay,p_strfmt);
            }
            else if (m_objCurrentRecordContent.m_strIS42DAYTEST_CHR == "2")
            {
                // The tick for 否 is drawn 10 pixels right of where that label was printed.
                p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 619 + 20 + 71;
                p_fltPrintDisplay.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, p_fltPrintDisplay,p_strfmt);
            }

            // Moves to the second line of the 42-day block without a full-width rule; partial
            // rules are drawn below instead.
            posy += 25;


            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 25;
            p_fltPrintDisplay.Y = posy + 5;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("查随访记录", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // This partial rule splits only the date/person column, from x 173 to 360, leaving the
            // label column merged across both lines.
            e.Graphics.DrawLine(m_GridPen, 133 + (int)enmRectangleInfo.LeftX, posy, 320 + (int)enmRectangleInfo.LeftX, posy);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 140;
            p_fltPrintDisplay.Width = 140;
            e.Graphics.DrawString("随访人", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 140 + 100;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strPP42DAYFOLLOWUPPEOPLE_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay,p_strfmt);

            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 320 + 5;
            e.Graphics.DrawString("天检查", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            // This rule splits the right-hand column from x 418 to the box edge, between the
            // choice line and the guidance line.
            e.Graphics.DrawLine(m_GridPen, 378 + (int)enmRectangleInfo.LeftX, posy, (int)enmRectangleInfo.RightX, posy);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 378 + 7;
            e.Graphics.DrawString("指导：", m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
            p_fltPrintDisplay.X = (int)enmRectangleInfo.LeftX + 378 + 47;
            p_fltPrintDisplay.Width = 350;
            // The guidance text is printed whatever the choice is, in a 350-wide cell that runs to
            // x 815, past RightX.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strIS42DAYTESTGUIDANCE_VCHR, m_fotContentFont, m_slbBrush, p_fltPrintDisplay, p_strfmt);
        }
        /// <summary>
        /// A line-by-line content item for the shared rich-text printer: a bold title followed by
        /// wrapped content, with one line printed per call.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;
            /// <summary>
            /// Value 1 means the content starts on the line below the title; any other value puts
            /// the first content line beside it.
            /// </summary>
            int m_intContentAtNextLine = 1;
            /// <summary>
            /// Makes the title print only on the first call after construction or m_mthReset.
            /// </summary>
            bool m_blnIsFirstPrint = true;

            public clsPrintContent()
            {
                // The rich-text helper does the wrapping and tracks which content line comes next.
                m_objPrintLineTool = new Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// Advances p_intPosY by 25 for each line drawn and reports through m_blnHaveMoreLine
            /// whether another call is needed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // On the first call the title is drawn in bold at its own x position and the
                    // current y.
                    Font p_fntHeader = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle,
                       p_fntHeader, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With content on the next line the y moves down one row so the first content
                    // line goes under the title.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // When there is no content at all, another 25 pixels is added so the title
                    // still takes up a full row.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                // At most one content line is printed per call, using the configured x and width.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // The base-class flag tells the page loop whether to call again for this item.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Reset must run before printing the item again so the title reappears and the content
            /// restarts from its first line.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and leaves the previous settings in place.
                    if (value != null)
                    {
                        // Expects at least six elements: 0 content text, 1 title, 2 title x, 3
                        // content x, 4 content width, 5 next-line flag; non-numeric entries in
                        // slots 2 to 5 make int.Parse throw.
                        Object[] obj_value = (Object[])value;
                        m_strTitle = obj_value[1].ToString();
                        m_intTitlePosX = int.Parse(obj_value[2].ToString());
                        m_intContentPosX = int.Parse(obj_value[3].ToString());
                        m_intContentWidth = int.Parse(obj_value[4].ToString());
                        m_intContentAtNextLine = int.Parse(obj_value[5].ToString());
                        // The content text is handed to the line tool last, after the layout
                        // fields have been set.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(obj_value[0].ToString(), "");
                    }
                }
            }
        }
    }
}
