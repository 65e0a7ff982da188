/*
 * Prints a resident's personal basic information form onto one page with GDI+. A caller creates
 * the fonts, pen and brush with m_mthInitPrintTool, passes the inhabitant record and its six
 * history lists with m_mthSetPrintInfo, lets m_mthPrintPage forward each PrintPageEventArgs to
 * m_mthPrintPageSub, and frees the drawing objects with m_mthDisposePrintTools, so the init call
 * has to come first. m_mthPrintPageSub draws the grid, labels and option legends row by row from a
 * running Y value. It turns each text field or list entry into the option number from the legend
 * and draws that number into the answer boxes at fixed X positions. The record and lists are only
 * read while printing, and the drawing objects are fields that live from the init call to the
 * dispose call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 个人基本信息表的打印工具
    /// </summary>
    public class clsInhabitantBaseInfoPrintTool_GB : infPrintTool
    {

        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        /// <summary>
        /// Bold 15 pt font, used only for the centred form title; it stays null until
        /// m_mthInitPrintTool runs.
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// Bold 12 pt font for the name and resident-code line above the grid; the title-centring
        /// and right-alignment arithmetic measure text in these fonts.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// Regular 10.5 pt font for every label, legend, value and option code inside the grid, so
        /// changing its size moves text relative to the fixed box positions.
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// One-pixel black pen for the outer border and every grid line of the form.
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Black brush shared by every DrawString call in the page routine.
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Inhabitant record read by the page routine; while it is null, m_mthPrintPageSub returns
        /// before drawing anything.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;

        /// <summary>
        /// Drug allergy entries; a null or empty list prints option 1 in the allergy row.
        /// </summary>
        private List<clsAllergicRecord_VO> m_lstGMS;
        /// <summary>
        /// Past disease entries; up to six recognised diseases are placed in the disease boxes, and
        /// a null or empty list leaves those boxes blank.
        /// </summary>
        private List<clsMemberMedical_VO> m_lstJBS;
        /// <summary>
        /// Operation entries; only the first two are printed, and a null or empty list prints
        /// option 1 in the operation row.
        /// </summary>
        private List<clsOperationHistory_VO> m_lstSSS;
        /// <summary>
        /// Trauma entries, printed like the operation list: the first two name/date pairs, or
        /// option 1 when the list is null or empty.
        /// </summary>
        private List<clsWoundHistory_VO> m_lstWSS;
        /// <summary>
        /// Transfusion entries, printed like the operation list from their reason and date fields.
        /// </summary>
        private List<clsBloodHistory_VO> m_lstSXS;
        /// <summary>
        /// Family disease entries, sorted into four relative groups by their relation text; a null
        /// or empty list prints option 1 for all four relatives.
        /// </summary>
        private List<clsFamilyMedical_VO> m_lstJZS;


        /// <summary>
        /// 生成字体,笔刷和画笔
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // SimSun is named directly; all fonts, the pen and the brush are created here and
            // nowhere else, so printing or disposing before this call meets null fields. p_objArg
            // is not read.
            m_fotTitleFont = new Font("SimSun", 15F, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12F, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black, 1F);
            m_slbBrush = new SolidBrush(Color.Black);

        }

        /// <summary>
        /// 设置当前居民
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // Only the record is replaced; the six history lists keep whatever an earlier call of
            // the other overload stored, or stay null, and p_objCurrentRecordContent is not read.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, List<clsAllergicRecord_VO> p_lstGMS, List<clsMemberMedical_VO> p_lstJBS,
                List<clsOperationHistory_VO> p_lstSSS, List<clsWoundHistory_VO> p_lstWSS, List<clsBloodHistory_VO> p_lstSXS, List<clsFamilyMedical_VO> p_lstJZS)
        {
            // Stores references to the caller's record and lists without copying them, so changes
            // the caller makes before the page is drawn show up in the printout.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_lstGMS = p_lstGMS;
            m_lstJBS = p_lstJBS;
            m_lstSSS = p_lstSSS;
            m_lstWSS = p_lstWSS;
            m_lstSXS = p_lstSXS;
            m_lstJZS = p_lstJZS;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }

        /// <summary>
        /// 检查当前居民是否已设置
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Shows a prompt when no inhabitant has been set; the page routine checks the same
            // field again and simply draws nothing in that case.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// 释放打印工具
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes each object that m_mthInitPrintTool created; the fields are not set to
            // null, so drawing again afterwards needs another init call.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }


        /// <summary>
        /// 设置打印的开始
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印页面
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument is cast directly, so anything other than a PrintPageEventArgs throws
            // InvalidCastException here; HasMorePages is never set, so the print job ends after
            // this single page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }


        /// <summary>
        /// Draws the whole form in one pass. Rows are placed by adding fixed heights to
        /// intNextRowY, and codes by fixed X offsets into centred rectangles. Changing a row's
        /// height therefore shifts every row below it.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Without a record the page is left blank; no message is shown at this point.
            if (m_objCurrentInhabitantVO == null)
                return;
            // Running top of the current row; each section adds its own row height to it after
            // drawing, and every label and code is placed relative to it.
            int intNextRowY = 30;
            //标题居中
            int intTitlePosX = 50;
            SizeF sizTitle = e.Graphics.MeasureString("个人基本信息表", m_fotTitleFont);
            // 373 is about half of the 747-wide grid, so the title is centred over it: a title
            // measuring 150 wide gives 373 - 75 = 298 and is drawn at X 40 + 298 = 338.
            int intTitleCenterX = (int)(373 - sizTitle.Width / 2);
            e.Graphics.DrawString("个人基本信息表", m_fotTitleFont, m_slbBrush, 40 + intTitleCenterX, intNextRowY);
            // The 50 below the title and the 20 below the name line put the grid top at Y 100 (30
            // + 50 + 20).
            intNextRowY += 50;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intNextRowY);
            SizeF sizHeader = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code 20 units inside the grid's right edge: X = 40 + 747 -
            // width - 20, so a text 200 wide starts at 567 and ends at 767.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 40 + 747 - sizHeader.Width - 20, intNextRowY);
            intNextRowY += 20;
            // Outer border of the form; the inner grid lines are drawn from X 40 to 787, the left
            // and right sides of this rectangle.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intNextRowY, 747, 715));

            // Single rectangle reused for every centred text on the page; its X, Y, Width and
            // Height carry over from one draw to the next, so each draw depends on the values left
            // by the ones before it.
            RectangleF rtType = new RectangleF();
            rtType.X = 40;
            rtType.Y = intNextRowY + 2;
            rtType.Width = 100;
            rtType.Height = 25;
            // Centres text both ways inside rtType, so every text is placed by the rectangle's
            // centre, X + Width/2 and Y + Height/2, not by its left edge.
            StringFormat statFormat = new StringFormat();
            statFormat.Alignment = StringAlignment.Center;
            statFormat.LineAlignment = StringAlignment.Center;
            // Scratch strings reused for every coded field on the form, not only sex and nation;
            // each section clears them before filling them again.
            string strGender = null;
            string strNation = null;
            //性别
            rtType.X = 40;
            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 140;
            rtType.Width = 400;
            e.Graphics.DrawString("0 未知的性别    1 男    2女    9 未说明性别      □", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // EndsWith lets a value with text in front of the label still match. Each check can
            // overwrite the one before, and a value matching none of them leaves strGender null.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未知的性别"))
                {
                    strGender = "0";
                }
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("男"))
                {
                    strGender = "1";
                }
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("女"))
                {
                    strGender = "2";
                }
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未说明性别"))
                {
                    strGender = "9";
                }

            }
            else
            {
                strGender = "";
            }
            // With the width of 400 from above, X 324 centres the code at 524, the box at the end
            // of the sex legend; Y drops the +2 used for the label.
            rtType.X = 324;
            rtType.Y = intNextRowY;
            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
            // This divider runs 100 down, through the sex row (25), the ID row (25) and the phone
            // row (50), so it is drawn once for all three.
            e.Graphics.DrawLine(m_GridPen, 540, intNextRowY, 540, intNextRowY + 25 + 75);
            rtType.X = 540;
            rtType.Y = intNextRowY + 2;
            rtType.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 640, intNextRowY, 640, intNextRowY + 25);
            
            rtType.X = 640;
            rtType.Width = 147;
            // The birth date is printed with a fixed year-month-day pattern, independent of the
            // current culture.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Each row adds its own height to intNextRowY and then draws the full-width rule at
            // the new Y, which is the top of the next row.
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            //证件类型
            rtType.X = 40;
            rtType.Y = intNextRowY + 2;
            rtType.Width = 100;
            e.Graphics.DrawString("身份证号", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            // X 110 with width 300 centres the number at 260, close to the middle of the cell
            // between the dividers at 140 and 390.
            rtType.X = 110;
            rtType.Width = 300;
            // A null number prints as an empty cell; the work place, contact name and contact
            // phone below are passed on unchanged.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strIDCARD_VCHR == null ? "" : m_objCurrentInhabitantVO.m_strIDCARD_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 390, intNextRowY, 390, intNextRowY + 25);
            rtType.X = 420;
            rtType.Width = 100;
            e.Graphics.DrawString("工作单位", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 540, intNextRowY, 540, intNextRowY + 25);
            rtType.X = 540;
            rtType.Width = 247;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            // Y + 15 with the row height of 25 still in rtType centres the label 27.5 below the
            // top of this 50-high row.
            rtType.Y = intNextRowY + 15;
            rtType.Width = 100;
            e.Graphics.DrawString("本人电话", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 50);
            // X 100 with width 200 centres the phone number at 200, inside the cell between the
            // dividers at 140 and 270.
            rtType.X = 100;
            rtType.Width = 200;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR == null ? "" : m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 270, intNextRowY, 270, intNextRowY + 50);
            rtType.X = 260;
            rtType.Width = 150;
            e.Graphics.DrawString("联系人姓名", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 390, intNextRowY, 390, intNextRowY + 50);
            rtType.X = 410;
            rtType.Width = 100;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANNAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
            rtType.X = 550;
            rtType.Width = 100;
            // Height 40 lets the two-line label fit; with Y + 8 its centre lands 28 below the row
            // top.
            rtType.Height = 40;
            rtType.Y = intNextRowY + 8;
            e.Graphics.DrawString("联系人\n电话", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 650, intNextRowY, 650, intNextRowY + 50);
            rtType.X = 640;
            rtType.Width = 147;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Clears the scratch code before it is reused for the residence type.
            strGender = string.Empty;
            intNextRowY += 50;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY + 2;
            rtType.Width = 100;
            // Restores the row height of 25 that the two-line label above changed.
            rtType.Height = 25;
            e.Graphics.DrawString("常住类型", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 117;
            rtType.Width = 300;
            e.Graphics.DrawString("1 户籍    2 非户籍           □", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Exact comparisons: only the two listed values produce a code, anything else non-null
            // leaves the code empty.
            if (m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR == "户籍")
                {
                    strGender = "1";
                }
                if (m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR == "非户籍")
                {
                    strGender = "2";
                }
            }
            else
            {
                strGender = "";
            }
            rtType.Y = intNextRowY-1;
            // The leading spaces push the centred code to the right so it lands on the box at the
            // end of the legend, which starts at the same X as the legend text.
            e.Graphics.DrawString("                             " + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 390, intNextRowY, 390, intNextRowY + 25);
            rtType.X = 410;
            rtType.Width = 100;
            rtType.Y = intNextRowY + 2;
            e.Graphics.DrawString("民    族", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 540, intNextRowY, 540, intNextRowY + 25);
            rtType.X = 540;
            rtType.Width = 247;
            e.Graphics.DrawString("1 汉族 2 少数民族___________□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Empty by default, so for a non-Han nation the spaced draw below puts no code on the
            // first box.
            strNation = string.Empty;
            if (m_objCurrentInhabitantVO.m_strNATION_VCHR != null)
            {
                // Han gets code 1 through the spaced draw after this block; any other nation name
                // is written into the blank and code 2 is drawn on its own.
                if (m_objCurrentInhabitantVO.m_strNATION_VCHR == "汉族")
                {
                    rtType.Y -= 3;
                    strNation = "1";
                }
                else
                {
                    // X 592 with the width of 247 centres the nation name at 715.5, over the blank
                    // line of the legend.
                    rtType.X = 592;
                    e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strNATION_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    // X 645 centres the code 2 at 768.5, the box at the end of the legend; Y is
                    // raised by 3 to line up with it.
                    rtType.X = 645;
                    rtType.Y -= 3;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
            }
            else
            {
                strNation = "";
            }
            // Draws code 1 for Han behind the leading spaces; in the other cases strNation is
            // empty and nothing visible is drawn.
            e.Graphics.DrawString("                            " + strNation, m_fotContentFont, m_slbBrush, rtType, statFormat);
            strGender = string.Empty;
            strNation = string.Empty;
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY + 2;
            rtType.Width = 100;
            e.Graphics.DrawString("血  型", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 140;
            rtType.Width = 647;
            e.Graphics.DrawString("1 A型   2 B型   3 O型   4 AB型   5 不详 / RH 阴性：1 否  2  是   3 不详       □/□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Blood type and RH status are drawn into the two boxes of one legend; strGender holds
            // the blood type code and strNation the RH code.
            if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "A型")
                {
                    strGender = "1";
                }
                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "B型")
                {
                    strGender = "2";
                }
                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "O型")
                {
                    strGender = "3";
                }
                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "AB型")
                {
                    strGender = "4";
                }
                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "不详")
                {
                    strGender = "5";
                }
            }
            else
            {
                strGender = "";
            }
            // X 422 with width 647 centres the blood type code at 745.5, the first box; Y is
            // raised by 3 from the label position.
            rtType.X = 422;
            rtType.Y -= 3;
            e.Graphics.DrawString(strGender , m_fotContentFont, m_slbBrush, rtType, statFormat);
            if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "否")
                {
                    strNation = "1";
                }
                if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "是")
                {
                    strNation = "2";
                }
                if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "不详")
                {
                    strNation = "3";
                }
            }
            else
            {
                strNation = "";
            }
            // Only X moves, to 444 (centre 767.5), the second box; Y keeps the raised value used
            // for the blood type code.
            rtType.X = 444;
            e.Graphics.DrawString(strNation, m_fotContentFont, m_slbBrush, rtType, statFormat);

            strGender = string.Empty;
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY + 2;
            rtType.Width = 100;
            e.Graphics.DrawString("文化程度", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 140;
            rtType.Width = 647;
            e.Graphics.DrawString("1 文盲及半文盲  2 小学  3 初中  4 高中/技校/中专  5 大学专科以上  6 不详         □", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Later checks overwrite earlier ones; the fourth and fifth also match by Contains, so
            // any value containing one of their substrings gets that code.
            if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "文盲及半文盲")
                {
                    strGender = "1";
                }
                if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "小学")
                {
                    strGender = "2";
                }
                if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "初中")
                {
                    strGender = "3";
                }
                if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "高中" || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("技校") || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("中专"))
                {
                    strGender = "4";
                }
                if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "大学本科" || m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "大学本科及以上" || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("博士"))
                {
                    strGender = "5";
                }
            }
            else
            {
                // A null value prints 6 (the last option), while a non-null value matching no
                // check prints nothing.
                strGender = "6";
            }
            rtType.X = 443;
            rtType.Y = intNextRowY;
            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
            strGender = string.Empty;
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            // Height 100 with Y - 10 centres the label 40 below the top, near the middle of this
            // 75-high row.
            rtType.Y = intNextRowY - 10;
            rtType.Width = 100;
            rtType.Height = 100;
            e.Graphics.DrawString("职  业", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25 + 50);
            rtType.X = 140;
            rtType.Width = 647;
            // Each legend line is centred in a 100-high rectangle, so Y offsets of -30, -10 and
            // +10 put the three lines at 20, 40 and 60 below the row top.
            rtType.Y = intNextRowY - 30;
            e.Graphics.DrawString("1 国家机关、党群组织、企业、事业单位负责人   2 专业技术人员   3 办事人员和有关人员\n", m_fotContentFont, m_slbBrush, rtType, statFormat);
            rtType.Y = intNextRowY - 10;
            e.Graphics.DrawString("4 商业、服务人员      5 农、林、牧、渔、水利业生产人员      6 生产、运输设备操作人\n", m_fotContentFont, m_slbBrush, rtType, statFormat);
            rtType.Y = intNextRowY + 10;
            e.Graphics.DrawString("员及有关人员     7 军人   8 不便分类的其他从业人员                                □", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Unlike the other fields, both null and empty leave the code blank.
            if (!string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strCAREER_VCHR))
            {
                // The checks run in order and each one overwrites the code: a value containing
                // both the professional-staff text and the service text ends with 4, not 2.
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("国家机关") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("企业、事业单位负责人") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("党群组织"))
                {
                    strGender = "1";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("专业技术人员"))
                {
                    strGender = "2";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("办事人员") || m_objCurrentInhabitantVO.m_strCAREER_VCHR == "其他办事人员和有关人员")
                {
                    strGender = "3";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("商业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("服务"))
                {
                    strGender = "4";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("农业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("林业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("牧业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("渔业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("水利业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("农民") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("农、林"))
                {
                    strGender = "5";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("操作工") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("操作人员"))
                {
                    strGender = "6";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR == "军人")
                {
                    strGender = "7";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("不便分类的其他") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("不便分类的其它"))
                {
                    strGender = "8";
                }
                // Any non-empty career that matches none of the checks falls back to code 8.
                if(string.IsNullOrEmpty(strGender))
                    strGender = "8";
            }
            else
            {
                strGender = "";
            }
            rtType.X = 440;
            // Y + 8 with height 100 centres the code 58 below the row top, on the third legend
            // line that ends with the box.
            rtType.Y = intNextRowY + 8;
            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
            strGender = string.Empty;
            // The career row is 75 high, three legend lines, so the marriage row starts 75 lower.
            intNextRowY += 75;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            // With the height of 100 still set, Y - 35 centres the label 15 below the marriage row
            // top.
            rtType.Y = intNextRowY - 35;
            rtType.Width = 100;
            e.Graphics.DrawString("婚姻状况", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 140;
            rtType.Width = 647;
            e.Graphics.DrawString("1 未婚   2 已婚    3 丧偶    4 离婚   5 未说明的婚姻状况                        □", m_fotContentFont, m_slbBrush, rtType, statFormat);
            if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "未婚")
                {
                    strGender = "1";
                }
                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "已婚")
                {
                    strGender = "2";
                }
                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "丧偶")
                {
                    strGender = "3";
                }
                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "离婚")
                {
                    strGender = "4";
                }
                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "未说明的婚姻状况")
                {
                    strGender = "5";
                }
            }
            else
            {
                strGender = "";
            }
            // Y - 37 centres the code 13 below the row top; X 440 with width 647 centres it at
            // 763.5, the box at the end of the legend.
            rtType.Y = intNextRowY - 37;
            rtType.X = 440;
            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
            strGender = string.Empty;
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY - 4;
            rtType.Width = 100;
            // Height 80 with Y - 4 centres the two-line label 36 below the top, near the middle of
            // this 65-high row.
            rtType.Height = 80;
            e.Graphics.DrawString("医疗费用\n\n支付方式", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25 + 40);
            rtType.X = 140;
            rtType.Width = 550;
            // The legend cell runs from 140 to 690, where the three-box code cell begins.
            e.Graphics.DrawString("1 城镇职工基本医疗保险    2 城镇居民基本医疗保险    3 新型农村合作医疗\n\n4 贫困救助   5 商业医疗保险   6 全公费   7 全自费   8 其他____________ ", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 690, intNextRowY, 690, intNextRowY + 25 + 40);
            rtType.X = 690;
            rtType.Width = 97;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            //医疗费用支付
            if (m_objCurrentInhabitantVO.m_strFEETYPE_VCHR != null)
            {
                // The trailing separator makes the last item end with one too, so each of the
                // three loop passes can cut off one item: a value of two items gives codes for
                // both and a third pass that finds no separator.
                string strTemp = m_objCurrentInhabitantVO.m_strFEETYPE_VCHR + "；";
                string strMethod =null;
                // Y - 5 with height 80 centres the codes 35 below the row top, in line with the
                // boxes.
                rtType.Y = intNextRowY - 5;
                for (int i = 1; i <= 3; i++)
                {
                    // A separator at index 0 (an empty leading item) fails this test and leaves
                    // strTemp unchanged, so no codes are drawn in any pass.
                    if (strTemp.IndexOf("；") > 0)
                    {
                        strMethod = strTemp.Substring(0, strTemp.IndexOf("；"));
                        strTemp = strTemp.Substring(strTemp.IndexOf("；") + 1);
                        if (strMethod == "城镇职工基本医疗保险")
                        {
                            strGender = "1";
                        }
                        if (strMethod == "城镇居民基本医疗保险")
                        {
                            strGender = "2";
                        }
                        if (strMethod == "新型农村合作医疗")
                        {
                            strGender = "3";
                        }
                        if (strMethod == "贫困救助")
                        {
                            strGender = "4";
                        }
                        if (strMethod == "商业医疗保险")
                        {
                            strGender = "5";
                        }
                        if (strMethod == "全公费")
                        {
                            strGender = "6";
                        }
                        if (strMethod == "全自费")
                        {
                            strGender = "7";
                        }
                        // Both spellings of "other" map to code 8; an item matching no check draws
                        // an empty string in its box.
                        if (strMethod == "其他" || strMethod == "其它")
                        {
                            strGender = "8";
                        }
                        // Box i is centred at 647 + 21i + 48.5 with width 97, so the three codes
                        // step 21 to the right: 716.5, 737.5, 758.5.
                        rtType.X = 647 + i * 21;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                        // Cleared so an unmatched item in the next pass does not repeat the
                        // previous code.
                        strGender = "";
                    }
                }
            }
            strGender = string.Empty;
            // The fee row is 65 high; the next row top moves down by that amount.
            intNextRowY += 65;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            // Height 80 is still set, so Y - 25 centres the label 15 below the allergy row top.
            rtType.Y = intNextRowY - 25;
            rtType.Width = 100;
            e.Graphics.DrawString("药物过敏史", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 140;
            rtType.Width = 520;
            e.Graphics.DrawString("1 无    有： 2 青霉素    3  磺胺    4 链霉素   5 其他___________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 660, intNextRowY, 660, intNextRowY + 25);
            rtType.X = 660;
            rtType.Width = 127;
            // Four boxes in the 127-wide cell from 660 to 787.
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            
            if (m_lstGMS != null && m_lstGMS.Count > 0)
            {
                // Y - 26 with height 80 centres the codes 14 below the row top.
                rtType.Y = intNextRowY - 26;
                bool blnFlag = false;
                // Each entry's drug name must be non-null, since Equals is called on it. Repeated
                // names draw on the same spot again.
                for (int i = 0; i < m_lstGMS.Count; i++)
                {
                    // Penicillin, sulfonamide and streptomycin each have a fixed box: X 626, 650
                    // and 670 centre them at 689.5, 713.5 and 733.5 with the width of 127.
                    if (m_lstGMS[i].m_strALLERGICREMEDY_VCHR.Equals("青霉素"))
                    {
                        strGender = "2";
                        rtType.X = 626;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                    else if (m_lstGMS[i].m_strALLERGICREMEDY_VCHR.Equals("磺胺"))
                    {
                        strGender = "3";
                        rtType.X = 650;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                    else if (m_lstGMS[i].m_strALLERGICREMEDY_VCHR.Equals("链霉素"))
                    {
                        strGender = "4";
                        rtType.X = 670;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                    else if (!blnFlag && m_lstGMS[i].m_strALLERGICREMEDY_VCHR != "无")
                    {
                        strGender = "5";
                        rtType.X = 692;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                        rtType.X = 535;
                        e.Graphics.DrawString(m_lstGMS[i].m_strALLERGICREMEDY_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                        blnFlag = true;
                    }
                    else if (m_lstGMS[i].m_strALLERGICREMEDY_VCHR.Equals("无"))
                    {
                         rtType.X = 628;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
                        break;
                    }
                }
            }
            else
            {
                // A null or empty list prints code 1 at the same place an explicit none entry
                // would.
                rtType.X = 628;
                rtType.Y = intNextRowY - 26;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            strGender = string.Empty;
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            // Height 80 again centres the label 15 below the exposure row top.
            rtType.Y = intNextRowY - 25;
            rtType.Width = 100;
            e.Graphics.DrawString("暴露史", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            // X 58 with width 520 centres the legend at 318, inside the cell between 140 and 660.
            rtType.X = 58;
            rtType.Width = 520;
            e.Graphics.DrawString("1 无    有： 2 化学品    3  毒物    4 射线     ", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 660, intNextRowY, 660, intNextRowY + 25);
            rtType.X = 670;
            rtType.Width = 127;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // All exposure codes share this Y, one above the legend.
            rtType.Y -= 1;

            // The exposure is one text value, matched exactly; a value matching none of the names
            // draws no code.
            if (m_objCurrentInhabitantVO.m_strExpose != null && m_objCurrentInhabitantVO.m_strExpose != "")
            {
                if (m_objCurrentInhabitantVO.m_strExpose.Equals("无"))
                {
                    // None and chemical both print at X 648 (centre 711.5), the first box; poison
                    // and radiation use 670 and 692.
                    rtType.X = 648;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                else
                {
                    if (m_objCurrentInhabitantVO.m_strExpose.Equals("化学品"))
                    {
                        strGender = "2";
                        rtType.X = 648;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                    else if (m_objCurrentInhabitantVO.m_strExpose.Equals("毒物"))
                    {
                        strGender = "3";
                        rtType.X = 670;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                    else if (m_objCurrentInhabitantVO.m_strExpose.Equals("射线"))
                    {
                        strGender = "4";
                        rtType.X = 692;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                }
            }
            else
            {
                rtType.X = 648;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY;
            rtType.Width = 50;
            // Height 200 spreads the stacked characters down the left column of the whole
            // past-history block, centred 100 below its top.
            rtType.Height = 200;
            e.Graphics.DrawString("既\n\n往\n\n史", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 90, intNextRowY, 90, intNextRowY + 25 + 152);
            rtType.X = 90;
            rtType.Y = intNextRowY;
            rtType.Width = 50;
            // Height 120 centres the label 60 below the top of the 105-high disease block.
            rtType.Height = 120;
            e.Graphics.DrawString("疾病", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25 + 80);
            rtType.X = 140;
            rtType.Width = 647;
            rtType.Y = intNextRowY - 35;
            e.Graphics.DrawString("1 无   2 高血压   3  糖尿病   4  冠心病   5 慢性阻塞性肺疾病  6 恶性肿瘤_________ ", m_fotContentFont, m_slbBrush, rtType, statFormat);
            rtType.Y = intNextRowY - 12;
            e.Graphics.DrawString("7 脑卒中   8 重性精神疾病  9 结核病  10 肝炎   11 其他法定传染病  12 其他________ ", m_fotContentFont, m_slbBrush, rtType, statFormat);
            rtType.Y = intNextRowY + 15;
            e.Graphics.DrawString("□ 确诊时间     年   月  日/□ 确诊时间     年   月  日/□ 确诊时间     年   月  日", m_fotContentFont, m_slbBrush, rtType, statFormat);
            rtType.Y = intNextRowY + 35;
            e.Graphics.DrawString("□ 确诊时间     年   月  日/□ 确诊时间     年   月  日/□ 确诊时间     年   月  日", m_fotContentFont, m_slbBrush, rtType, statFormat);

            // A null or empty list leaves every disease box empty; nothing is printed for option 1
            // here.
            if (m_lstJBS != null && m_lstJBS.Count > 0)
            {
                // Counts the diseases placed so far, starting at 1; its value picks the next slot,
                // and the loop stops once six have been placed.
                int blnState = 1;
                int intX = 0;
                int intY = 13;
                for (int i = 0; i < m_lstJBS.Count; i++)
                {
                    if (blnState > 6)
                    {
                        break;
                    }
                    strGender = null;
                    // Slots 1 to 3 lie on the first box line (intY 13) at X offsets 0, 211 and
                    // 421, slots 4 to 6 on the second (intY 34); slot 1 uses the defaults reset at
                    // the end of each pass.
                    if (blnState == 2)
                    {
                        intY = 13;
                        intX = 211;
                    }
                    if (blnState == 3)
                    {
                        intY = 13;
                        intX = 421;
                    }
                    if (blnState == 4)
                    {
                        intY = 34;
                        intX = 0;
                    }
                    if (blnState == 5)
                    {
                        intY = 34;
                        intX = 211;
                    }
                    if (blnState == 6)
                    {
                        intY = 34;
                        intX = 421;
                    }
                    // Exact names only; an unrecognised disease name leaves strGender null, draws
                    // nothing and does not use up a slot.
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("高血压"))
                    {
                        strGender = "2";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("糖尿病"))
                    {
                        strGender = "3";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("冠心病"))
                    {
                        strGender = "4";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("慢性阻塞性肺疾病"))
                    {
                        strGender = "5";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("恶性肿瘤"))
                    {
                        strGender = "6";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("脑卒中"))
                    {
                        strGender = "7";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("重性精神疾病"))
                    {
                        strGender = "8";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("结核病"))
                    {
                        strGender = "9";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("肝炎"))
                    {
                        strGender = "10";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("其他法定传染病"))
                    {
                        strGender = "11";
                        ++blnState;
                    }
                    if (m_lstJBS[i].m_strDiseaseName_vchr.Equals("其他"))
                    {
                        strGender = "12";
                        ++blnState;
                    }
                    if (strGender != null)
                    {
                        // With height 120 and width 647, intY 13 centres the code 73 below the
                        // block top and intY 34 at 94, on the two box lines; X - 165 + intX
                        // centres it at 158.5 + intX.
                        rtType.Y = intNextRowY + intY;
                        rtType.X = -165 + intX;
                        e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                        // The date text must be at least 10 characters with year at 0-3, month at
                        // 5-6 and day at 8-9, as in yyyy-MM-dd; a shorter string makes Substring
                        // throw.
                        string strDate = m_lstJBS[i].m_strHappenDate_dat;
                        rtType.X = -67 + intX;
                        // The three offsets -67, -20 and 10 centre year, month and day at 256.5,
                        // 303.5 and 333.5 plus the slot's X offset, over the blanks after the box.
                        e.Graphics.DrawString(strDate.Substring(0, 4), m_fotContentFont, m_slbBrush, rtType, statFormat);
                        rtType.X = -20 + intX;
                        e.Graphics.DrawString(strDate.Substring(5, 2), m_fotContentFont, m_slbBrush, rtType, statFormat);
                        rtType.X = 10 + intX;
                        e.Graphics.DrawString(strDate.Substring(8, 2), m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                    // Restores the slot 1 defaults so a later pass with blnState 1 starts at the
                    // first box.
                    intY = 13;
                    intX = 0;
                }

            }

            // The disease block is 105 high, two legend lines and two box lines.
            intNextRowY += 105;
            // From here the rules start at 90, leaving the merged left column of the past-history
            // section undivided.
            e.Graphics.DrawLine(m_GridPen, 90, intNextRowY, 787, intNextRowY);
            rtType.X = 90;
            // Height 120 is still set, so Y - 45 centres the label 15 below the operation row top.
            rtType.Y = intNextRowY - 45;
            rtType.Width = 50;
            e.Graphics.DrawString("手术", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 128;
            rtType.Width = 650;
            // One legend shared in layout by the operation, trauma and transfusion rows: none/has,
            // then two name and time blanks.
            e.Graphics.DrawString("1 无  2 有：名称1___________ 时间___________ /名称2___________ 时间____________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 760, intNextRowY, 760, intNextRowY + 25);
            rtType.X = 760;
            rtType.Width = 27;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Only the first two entries are printed; further entries are ignored. The date field
            // goes through Convert.ToDateTime and prints as a short date in the current culture.
            if (m_lstSSS != null && m_lstSSS.Count > 0)
            {
                // Width 250 makes X 203, 323, 460 and 580 centre the values at 328, 448, 585 and
                // 705, over the two name blanks and two time blanks.
                rtType.Width = 250;
                rtType.X = 203;
                e.Graphics.DrawString(m_lstSSS[0].m_strOPERATIONNAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 323;
                e.Graphics.DrawString(Convert.ToDateTime(m_lstSSS[0].m_strOPERATIONDATE_DAT).ToString("d"), m_fotContentFont, m_slbBrush, rtType, statFormat);
                if (m_lstSSS.Count > 1)
                {
                    rtType.X = 460;
                    e.Graphics.DrawString(m_lstSSS[1].m_strOPERATIONNAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    rtType.X = 580;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstSSS[1].m_strOPERATIONDATE_DAT).ToString("d"), m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                // X 649 with width 250 centres the code 2 at 774, in the box cell from 760 to 787.
                rtType.X = 649;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            else
            {
                // X 769 with width 10 also centres at 774, so code 1 lands in the same box as code
                // 2 would.
                rtType.X = 769;
                rtType.Width = 10;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            //外伤记录
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intNextRowY, 787, intNextRowY);
            rtType.X = 90;
            // Same placement as the operation row: Y - 45 with height 120 centres the label 15
            // below the row top.
            rtType.Y = intNextRowY - 45;
            rtType.Width = 50;
            e.Graphics.DrawString("外伤", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 128;
            rtType.Width = 650;
            e.Graphics.DrawString("1 无  2 有：名称1___________ 时间___________ /名称2___________ 时间____________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 760, intNextRowY, 760, intNextRowY + 25);
            rtType.X = 760;
            rtType.Width = 27;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Same layout and rules as the operation block: up to two name/date pairs and code 2,
            // or code 1 for a null or empty list.
            if (m_lstWSS != null && m_lstWSS.Count > 0)
            {
                rtType.Width = 250;
                rtType.X = 203;
                e.Graphics.DrawString(m_lstWSS[0].m_strWOUNDNAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 323;
                e.Graphics.DrawString(Convert.ToDateTime(m_lstWSS[0].m_strWOUNDDATE_DAT).ToString("d"), m_fotContentFont, m_slbBrush, rtType, statFormat);
                if (m_lstWSS.Count > 1)
                {
                    rtType.X = 460;
                    e.Graphics.DrawString(m_lstWSS[1].m_strWOUNDNAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    rtType.X = 580;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstWSS[1].m_strWOUNDDATE_DAT).ToString("d"), m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                rtType.X = 649;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            else
            {
                rtType.X = 769;
                rtType.Width = 10;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            //输血表
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intNextRowY, 787, intNextRowY);
            rtType.X = 90;
            rtType.Width = 50;
            rtType.Y = intNextRowY - 45;
            e.Graphics.DrawString("输血", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 128;
            rtType.Width = 650;
            e.Graphics.DrawString("1 无  2 有：原因1___________ 时间___________ /原因2___________ 时间____________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 760, intNextRowY, 760, intNextRowY + 25);
            rtType.X = 760;
            rtType.Width = 27;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Transfusion rows use the reason field in place of a name, otherwise the same
            // positions and rules as the operation block.
            if (m_lstSXS != null && m_lstSXS.Count > 0)
            {
                rtType.Width = 250;
                rtType.X = 203;
                e.Graphics.DrawString(m_lstSXS[0].m_strBLOODREASON_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 323;
                e.Graphics.DrawString(Convert.ToDateTime(m_lstSXS[0].m_strBLOODDATE_DAT).ToString("d"), m_fotContentFont, m_slbBrush, rtType, statFormat);
                if (m_lstSXS.Count > 1)
                {
                    rtType.X = 460;
                    e.Graphics.DrawString(m_lstSXS[1].m_strBLOODREASON_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                    rtType.X = 580;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstSXS[1].m_strBLOODDATE_DAT).ToString("d"), m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                rtType.X = 649;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            else
            {
                rtType.X = 769;
                rtType.Width = 10;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            // The transfusion row closes the past-history section, so this rule runs across the
            // full width again.
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY - 20;
            rtType.Width = 100;
            // Height 150 with Y - 20 centres the family history label 55 below its top, in the
            // column next to the four relative cells and the legend.
            rtType.Height = 150;
            e.Graphics.DrawString("家族史", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25 + 70);
            rtType.X = 140;
            rtType.Width = 100;
            // Y - 58 with height 150 centres the text 17 below the row top; the same offset is
            // used for the second relative row.
            rtType.Y = intNextRowY - 58;
            e.Graphics.DrawString("父亲", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 240, intNextRowY, 240, intNextRowY + 25);
            rtType.X = 240;
            rtType.Width = 220;
            // Six boxes per relative followed by a blank for an unlisted disease name.
            e.Graphics.DrawString("□/□/□/□/□/□___________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 460, intNextRowY, 460, intNextRowY + 25);
            rtType.X = 460;
            rtType.Width = 100;
            e.Graphics.DrawString("母亲", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 560, intNextRowY, 560, intNextRowY + 25);
            rtType.X = 550;
            rtType.Width = 250;
            e.Graphics.DrawString("□/□/□/□/□/□____________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            intNextRowY += 25;
            // The second relative row holds siblings and children; its rule starts at 140 so the
            // family history label column stays merged.
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 787, intNextRowY);
            rtType.X = 140;
            rtType.Y = intNextRowY - 58;
            rtType.Width = 100;
            e.Graphics.DrawString("兄弟姐妹", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 240, intNextRowY, 240, intNextRowY + 25);
            rtType.X = 240;
            rtType.Width = 220;
            e.Graphics.DrawString("□/□/□/□/□/□___________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 460, intNextRowY, 460, intNextRowY + 25);
            rtType.X = 460;
            rtType.Width = 100;
            e.Graphics.DrawString("子女", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 560, intNextRowY, 560, intNextRowY + 25);
            rtType.X = 550;
            rtType.Width = 250;
            e.Graphics.DrawString("□/□/□/□/□/□____________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 787, intNextRowY);
            rtType.X = 140;
            rtType.Width = 647;
            rtType.Y = intNextRowY;
            rtType.Height = 50;
            // The legend shared by all four relatives, in two lines centred in a 50-high rectangle
            // under the relative rows.
            e.Graphics.DrawString("1 无   2 高血压   3 糖尿病   4 冠心病   5 慢性阻塞性肺疾病   6 恶性肿瘤   7 脑卒中\n8 重性精神疾病  9 结核病  10 肝炎  11  先天畸形  12 其他                ", m_fotContentFont, m_slbBrush, rtType, statFormat);
            strGender = string.Empty;

            // Code positions for the father/mother row and the siblings/children row, taken from
            // the legend line just drawn.
            int intFatherRowY = intNextRowY - 59;
            // Both values give codes centred 25 below them with height 50: for legend top L, L -
            // 59 + 25 = L - 34 and L - 34 + 25 = L - 9, about 3 below the centres of the two
            // relative rows.
            int intSiblingRowY = intNextRowY - 34;
            if (m_lstJZS != null && m_lstJZS.Count > 0)
            {
                int intendIndex = m_lstJZS.Count;
                // Next free box, 1 to 6, for each relative group: father, mother, siblings,
                // children. A counter still at 1 after the loop means nothing was placed and code
                // 1 is printed.
                int intFather = 1;

                int intMother = 1;

                int intBS = 1;

                int intZN = 1;
                // One flag per relative group, in the same order; each allows code 12 with a
                // written name only once for that relative.
                bool blnIsHaveOther = false;
                bool blnIsHaveOther1 = false;
                bool blnIsHaveOther2 = false;
                bool blnIsHaveOther3 = false;
                // Each entry's relation and disease name must be non-null, since Contains and
                // comparisons are made on them; one entry can be handled by more than one group if
                // its relation text matches several.
                for (int i = 0; i < intendIndex; i++)
                {
                    // Matches any relation containing the father text or equal to its
                    // one-character form.
                    if (m_lstJZS[i].m_strRELATION_VCHR.Contains("父亲") || m_lstJZS[i].m_strRELATION_VCHR == "父")
                    {
                        // The loop body ends with break, so it runs at most once and only serves
                        // to start at the father's next free box; once six boxes are used it does
                        // not run and the entry is dropped.
                        for (int j = intFather; j <= 6; j++)
                        {
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strGender = "2";
                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strGender = "3";
                                ++intFather;

                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strGender = "4";
                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strGender = "5";
                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strGender = "6";
                                ++intFather;
                            }
                            // Stroke and hepatitis are matched by Contains, the other diseases by
                            // exact text, with two accepted spellings for some of them.
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strGender = "7";
                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strGender = "8";
                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strGender = "9";

                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strGender = "10";

                                ++intFather;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[i].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strGender = "11";
                                ++intFather;
                            }
                            // An explicit "other" entry takes code 12 only when the father has not
                            // yet used it; it writes no name into the blank.
                            if ((m_lstJZS[i].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[i].m_strDISEASENAME_VCHR == "其它") && !blnIsHaveOther)
                            {
                                strGender = "12";
                                ++intFather;
                                blnIsHaveOther = true;
                            }
                            // A name matching no known disease takes code 12 and is written into
                            // the father's blank at X 270 (centre 420); after the flag is set,
                            // further unmatched names leave the code empty, draw nothing and do
                            // not use a box.
                            if (strGender != "2" && strGender != "3" && strGender != "4" && strGender != "5" && strGender != "6" && strGender != "7" && strGender != "8" && strGender != "9" && strGender != "10" && strGender != "11" && strGender != "12" && !blnIsHaveOther)
                            {
                                strGender = "12";
                                ++intFather;
                                blnIsHaveOther = true;
                                rtType.X = 270;
                                rtType.Y = intFatherRowY;
                                rtType.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[i].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            }
                            // X = 22j - 17, so with width 500 box j is centred at 22j + 233: 255
                            // for the first box and 365 for the sixth.
                            rtType.X = j * 21 - 17 + j;
                            // Y is derived from intNextRowY: intFatherRowY is used for the father
                            // and mother row and intSiblingRowY for the siblings and children row.
                            rtType.Y = intFatherRowY;
                            rtType.Width = 500;
                            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            // Cleared after each draw so the next entry starts with an empty code;
                            // the "1" + strGender draws after the loop rely on it being empty.
                            strGender = "";
                            break;

                        }
                    }
                    // Same steps as the father block, with the mother's counter and flag, her
                    // blank at X 590 and her boxes on the right half of the father row.
                    if (m_lstJZS[i].m_strRELATION_VCHR.Contains("母亲") || m_lstJZS[i].m_strRELATION_VCHR == "母")
                    {
                        for (int j = intMother; j <= 6; j++)
                        {
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strGender = "2";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strGender = "3";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strGender = "4";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strGender = "5";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strGender = "6";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strGender = "7";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strGender = "8";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strGender = "9";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strGender = "10";
                                ++intMother;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[i].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strGender = "11";
                                ++intMother;
                            }
                            if ((m_lstJZS[i].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[i].m_strDISEASENAME_VCHR == "其它") && !blnIsHaveOther1)
                            {
                                strGender = "12";
                                ++intMother;
                                blnIsHaveOther1 = true;
                            }
                            if (strGender != "2" && strGender != "3" && strGender != "4" && strGender != "5" && strGender != "6" && strGender != "7" && strGender != "8" && strGender != "9" && strGender != "10" && strGender != "11" && strGender != "12" && !blnIsHaveOther1)
                            {
                                strGender = "12";
                                ++intMother;
                                blnIsHaveOther1 = true;
                                rtType.X = 590;
                                rtType.Y = intFatherRowY;
                                rtType.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[i].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            }
                            // X = 22j + 528 with width 50 centres box j at 22j + 553: 575 for the
                            // first box.
                            rtType.X = j * 21 + 528 + j;
                            rtType.Y = intFatherRowY;
                            rtType.Width = 50;
                            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            strGender = "";
                            break;
                        }
                    }
                    // Siblings match by Contains for one form and by exact text for three others,
                    // then follow the father block's steps on the second relative row.
                    if (m_lstJZS[i].m_strRELATION_VCHR.Contains("兄弟") || m_lstJZS[i].m_strRELATION_VCHR == "姐妹" || m_lstJZS[i].m_strRELATION_VCHR == "兄妹" || m_lstJZS[i].m_strRELATION_VCHR == "姐弟")
                    {
                        for (int j = intBS; j <= 6; j++)
                        {
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strGender = "2";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strGender = "3";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strGender = "4";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strGender = "5";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strGender = "6";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strGender = "7";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strGender = "8";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strGender = "9";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strGender = "10";
                                ++intBS;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[i].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strGender = "11";
                                ++intBS;
                            }
                            if ((m_lstJZS[i].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[i].m_strDISEASENAME_VCHR == "其它") && !blnIsHaveOther2)
                            {
                                strGender = "12";
                                ++intBS;
                                blnIsHaveOther2 = true;
                            }
                            if (strGender != "2" && strGender != "3" && strGender != "4" && strGender != "5" && strGender != "6" && strGender != "7" && strGender != "8" && strGender != "9" && strGender != "10" && strGender != "11" && strGender != "12" && !blnIsHaveOther2)
                            {
                                strGender = "12";
                                ++intBS;
                                blnIsHaveOther2 = true;
                                rtType.X = 270;
                                rtType.Y = intSiblingRowY;
                                rtType.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[i].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            }
                            rtType.X = j * 21 - 17 + j;
                            rtType.Y = intSiblingRowY;
                            rtType.Width = 500;
                            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            strGender = "";
                            break;
                        }
                    }
                    // Children match only by exact text, then follow the mother block's steps on
                    // the second relative row.
                    if (m_lstJZS[i].m_strRELATION_VCHR == "子女" || m_lstJZS[i].m_strRELATION_VCHR == "子" || m_lstJZS[i].m_strRELATION_VCHR == "女")
                    {
                        for (int j = intZN; j <= 6; j++)
                        {
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[i].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strGender = "2";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strGender = "3";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strGender = "4";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strGender = "5";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strGender = "6";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strGender = "7";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[i].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strGender = "8";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strGender = "9";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strGender = "10";
                                ++intZN;
                            }
                            if (m_lstJZS[i].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[i].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strGender = "11";
                                ++intZN;
                            }
                            if ((m_lstJZS[i].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[i].m_strDISEASENAME_VCHR == "其它") && !blnIsHaveOther3)
                            {
                                strGender = "12";
                                ++intZN;
                                blnIsHaveOther3 = true;
                            }
                            if (strGender != "2" && strGender !="3"&& strGender != "4" && strGender != "5" && strGender != "6" && strGender != "7" && strGender != "8" && strGender != "9" && strGender != "10" && strGender != "11" && strGender != "12" && !blnIsHaveOther3)
                            {
                                strGender = "12";
                                ++intZN;
                                blnIsHaveOther3 = true;
                                rtType.X = 590;
                                rtType.Y = intSiblingRowY;
                                rtType.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[i].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            }
                            rtType.X = j * 21 + 528 + j;
                            rtType.Y = intSiblingRowY;
                            rtType.Width = 50;
                            e.Graphics.DrawString(strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                            strGender = "";
                            break;
                        }
                    }
                }
                // A counter still at 1 means no code was placed for that relative, so option 1 is
                // printed; X 245 with width 20 centres it at 255, the same as the first father
                // box.
                if (intFather == 1)
                {
                    rtType.X = 245;
                    rtType.Y = intFatherRowY;
                    rtType.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                if (intMother == 1)
                {
                    rtType.X = 550;
                    rtType.Y = intFatherRowY;
                    rtType.Width = 50;
                    // strGender is empty here, because every group clears it after drawing, so
                    // this prints just "1", centred at 575, the first mother box.
                    e.Graphics.DrawString("1" + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                if (intBS == 1)
                {
                    rtType.X = 245;
                    rtType.Y = intSiblingRowY;
                    rtType.Width = 20;
                    e.Graphics.DrawString("1" + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
                if (intZN == 1)
                {
                    rtType.X = 550;
                    rtType.Y = intSiblingRowY;
                    rtType.Width = 50;
                    e.Graphics.DrawString("1" + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                }
            }
            else
            {
                // With no family entries at all, each of the four relatives gets code 1 in its
                // first box, at the same positions as the per-relative checks above.
                rtType.X = 245;
                rtType.Y = intFatherRowY;
                rtType.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 550;
                rtType.Y = intFatherRowY;
                rtType.Width = 50;
                e.Graphics.DrawString("1" + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 245;
                rtType.Y = intSiblingRowY;
                rtType.Width = 20;
                e.Graphics.DrawString("1" + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 550;
                rtType.Y = intSiblingRowY;
                rtType.Width = 50;
                e.Graphics.DrawString("1" + strGender, m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            // The 45 moves from the legend top to the genetic history row, inside the 50-high
            // legend rectangle.
            intNextRowY += 45;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            // Height 50 is still set, so Y - 10 centres the label 15 below the genetic row top.
            rtType.Y = intNextRowY - 10;
            rtType.Width = 100;
            e.Graphics.DrawString("遗传病史", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25);
            rtType.X = 140;
            rtType.Width = 647;
            e.Graphics.DrawString("1 无   2 有：疾病名称____________________________                             □", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // Null, empty or the none text gives code 1; anything else gives code 2 and is written
            // out as the disease name.
            if (string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR) || m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR == "无")
            {
                // X 433 with width 647 centres the code at 756.5, the box at the end of the
                // legend; Y - 2 puts it 13 below the row top.
                rtType.X = 433;
                rtType.Y -= 2;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            else
            {
                rtType.X = 433;
                rtType.Y -= 2;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rtType, statFormat);
                rtType.X = 40;
                // Width 647 from X 40 centres the name at 363.5; the four leading spaces shift it
                // slightly right, over the name blank.
                e.Graphics.DrawString("    " + m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR, m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            strGender = string.Empty;
            intNextRowY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intNextRowY, 787, intNextRowY);
            rtType.X = 40;
            rtType.Y = intNextRowY;
            rtType.Width = 100;
            // Y at the row top with height 50 centres the label and the two-line legend in this
            // 50-high row.
            e.Graphics.DrawString("残疾情况", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intNextRowY, 140, intNextRowY + 25 + 25);
            rtType.X = 140;
            rtType.Width = 500;
            e.Graphics.DrawString("1 无残疾  2 视力残疾   3 听力残疾  4 语言残疾  5 肢体残疾\n6 智力残疾  7 精神残疾   8 其他残疾_________________________", m_fotContentFont, m_slbBrush, rtType, statFormat);
            e.Graphics.DrawLine(m_GridPen, 640, intNextRowY, 640, intNextRowY + 25 + 25);
            rtType.X = 640;
            rtType.Width = 147;
            e.Graphics.DrawString("□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rtType, statFormat);
            // The disability text is checked for several kinds at once, so one value can produce
            // several codes.
            strGender = m_objCurrentInhabitantVO.m_strDEFORMITYCASE_VCHR;
            // Null, empty or either none text prints code 1 at X 585, centred at 658.5, the first
            // box.
            if (string.IsNullOrEmpty(strGender) || strGender == "无" || strGender == "无残疾")
            {
                rtType.X = 585;
                rtType.Y -= 1;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtType, statFormat);
            }
            else
            {
                // Builds seven flag characters, one per code 2 to 8 in order; each check matches
                // by Contains on the substring it names.
                string strGender1 = string.Empty;
                if (strGender.Contains("视力残"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                if (strGender.Contains("听力残"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                if (strGender.Contains("言语残"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                if (strGender.Contains("肢体残"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                if (strGender.Contains("智力残"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                if (strGender.Contains("精神残"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                if (strGender.Contains("其他残疾") || strGender.Contains("其它残疾"))
                {
                    strGender1 += "1";
                }
                else
                {
                    strGender1 += "0";
                }
                // j is the next free box; each flagged code takes the next box, so codes are
                // packed from the left regardless of their number.
                int j = 1;
                rtType.Y -= 1;
                // Code i reads flag i - 2. For a value with the first and fourth kinds the flags
                // are 1001000, so 2 goes in box 1 and 5 in box 2.
                for (int i = 2; i <= 8; i++)
                {
                    if (strGender1[i - 2] == '1')
                    {
                        // X = 564 + 22j with width 147 centres box j at 22j + 637.5: 659.5, 681.5
                        // and so on, 22 apart.
                        rtType.X = 564 + j * 21 + j;
                        j++;
                        e.Graphics.DrawString(i.ToString(), m_fotContentFont, m_slbBrush, rtType, statFormat);
                    }
                }
            }
        }

        #region printcontent

        /// <summary>
        /// 打印行，设从下一行开始打印
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            clsPrintRichTextContext m_objPrintLineTool;
            bool m_blnIsFirstPrint = true;
            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));

            }

            /// <summary>
            /// 打印当前行
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fotFont = new Font("SimSun", 10.5F, FontStyle.Bold);

                    //打印标题
                    p_objGrp.DrawString(m_strTitle, fotFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1) p_intPosY += 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                //检查下一行
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重设打印内容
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
                    if (value != null)
                    {
                        object[] obj = (object[])value;
                        //替换标题
                        m_strTitle = obj[1].ToString();
                        m_intTitlePosX = int.Parse(obj[2].ToString());
                        m_intContentPosX = int.Parse(obj[3].ToString());
                        m_intContentWidth = int.Parse(obj[4].ToString());
                        m_intContentAtNextLine = int.Parse(obj[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(obj[0].ToString(), "");
                    }
                }
            }

        }
        #endregion

    }
}
