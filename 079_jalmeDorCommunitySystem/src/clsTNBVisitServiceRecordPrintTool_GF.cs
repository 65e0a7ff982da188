/*
 * Draws a one-page diabetes follow-up visit form with GDI+ and fills it from three inputs: a
 * resident record, a visit record and a list of drug entries. The caller first runs
 * m_mthInitPrintTool to build the fonts, pen and brush, then stores the data with the
 * three-argument m_mthSetPrintInfo. The printing framework then calls m_mthPrintPage with a
 * PrintPageEventArgs, and m_mthDisposePrintTools releases the drawing objects afterwards.
 * m_mthPrintPageSub moves a running y coordinate down a grid of 25-unit rows, drawing ruling
 * lines, fixed labels, values and tick marks. Checkbox groups come from strings of '1' flags or
 * from small integer codes, and each tick is placed by shifting a centred rectangle sideways. A
 * private nested class prints a titled block of rich text one line per call, and an enum records
 * the outer table geometry.
 */
using System;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;


namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 糖尿病随访记录打印
    /// </summary>
    public class clsTNBVisitServiceRecordPrintTool_GF : infPrintTool
    {
        private Font m_fotTitleFont; //标题使用的字体
        private Font m_fotSubTitleFont; //名单大标题使用的字体
        private Font m_fotContentFont; //正常字体
        private Pen m_GridPen; //打印用的画笔
        private SolidBrush m_slbBrush; //黑色笔刷
        /// <summary>
        /// Resident whose name, code, sex and birth date fill the heading and the first table row;
        /// m_mthPrintPageSub reads its members without a null check, so it must be set before a
        /// page is printed.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Visit record that supplies every flag string and integer code below the first row;
        /// m_mthPrintPageSub dereferences it throughout, so printing needs it to be non-null.
        /// </summary>
        private clsTNBVisitRecordVO m_objTNBVisitRecordVo;
        /// <summary>
        /// Drug entries for the medication rows; the list may be null or shorter than five, and
        /// only indexes 0 to 4 ever reach the page.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;
        #region infPrintTool 成员

        /// <summary>
        /// 设置打印的居民信息,该信息将被用于打印的抬头之用
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // Only the resident reference is replaced here; the visit record and drug list keep
            // whatever the three-argument overload last stored, so a page printed after this call
            // alone still uses that earlier visit data.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// 设置随访记表
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsTNBVisitRecordVO p_objTNBVisitRecordVo, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            // All three references are stored as given, not copied into new objects, so the page
            // shows the visit record's state and the list's contents as they are when the page is
            // drawn, not when this method ran.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objTNBVisitRecordVo = p_objTNBVisitRecordVo;
            m_ListRecord = p_ListRecord;

        }
      
        /// <summary>
        /// Checks that a visit record has been stored and shows an information box if it has not;
        /// it changes no state and does not stop the caller from going on to print.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only the visit record is checked here; the resident reference and the drug list are
            // not examined.
            if (m_objTNBVisitRecordVo == null)
            {
                MessageBox.Show("糖尿病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        public void m_mthInitPrintTool(object p_objArg)
        {
            // All drawing resources are created together here and used by every later draw call,
            // so this must run before m_mthPrintPage and before m_mthDisposePrintTools; running it
            // twice replaces the earlier objects without disposing them.
            m_fotTitleFont = new System.Drawing.Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new System.Drawing.Font("SimSun", 12, FontStyle.Bold);
            // Body text size used for every label, value and tick in the table; the 15-point and
            // 12-point bold fonts above are used only for the title and the name and code line.
            m_fotContentFont = new System.Drawing.Font("SimSun", 10.5f);
            // A one-unit black pen draws the outer rectangle and every ruling line of the grid.
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Each field is disposed without a null check, so this has to follow
            // m_mthInitPrintTool; before it the fields are null and the first call throws
            // NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs or the cast throws InvalidCastException.
            // HasMorePages is never set, so with its default value of false the print job ends
            // after this single page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        #endregion
        /// <summary>
        /// Lays out the whole form in one pass from top to bottom. intposy marks the top of the
        /// current row and is increased by 25 per row, with 50 and 20 for the heading gaps. Every
        /// cell is drawn by moving the shared rectf and calling DrawString with a format that
        /// centres text both ways. By the final row intposy reaches 800, so that row ends at 825,
        /// the bottom of the outer rectangle.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Top margin for the title line; every later y position is derived from this starting
            // value.
            int intposy = 30;
            // The title width is measured so the title can be offset to sit roughly centred above
            // the table.
            SizeF objTitleSize = e.Graphics.MeasureString("糖尿病患者随访记录", m_fotTitleFont);
            // The horizontal offset subtracts a quarter of the measured width from 186. For a
            // title 200 units wide, intposx is 186 − 50 = 136, and the title is drawn at x = 170 +
            // 136 = 306.
            int intposx = (int)(186 - objTitleSize.Width / 4);
            e.Graphics.DrawString("糖尿病患者随访记录", m_fotTitleFont, m_slbBrush, 170 + intposx, intposy);

            // The name and code line sits 50 units below the title, at y = 80.
            intposy = intposy + 50;
            SizeF objNAMESize = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR,
                                                                      m_fotSubTitleFont);
            // The name starts at the table's left edge, x = 40, so it lines up with the rectangle
            // drawn below.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont,
                                  m_slbBrush, 40, intposy);

            SizeF objCODESize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                                               m_fotSubTitleFont);
            // Right-aligns the code 20 units inside the table's right edge at 787. A code string
            // 120 units wide starts at 787 − 120 − 20 = 647.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont,
                                  m_slbBrush, (787 - objCODESize.Width - 20), intposy);

            // The table top is at y = 100. The rectangle that follows spans x 40 to 787 and y 100
            // to 825, and every row below is ruled inside it.
            intposy = intposy + 20;
            //画一个大表格
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intposy, 747, 725));

            //画人员基本信息表:每一行25
            RectangleF rectf;
            // One RectangleF is reused for every cell. Each block sets X, Y, Width and Height for
            // its cell, and later blocks count on fields left unchanged, so changing one cell can
            // move text in the cells that follow it.
            rectf = default(RectangleF);
            rectf.X = 40;
            rectf.Y = intposy;
            rectf.Width = 100;
            rectf.Height = 25;
            // With both alignments centred, each string lands at the middle of rectf. That lets a
            // lone "√" be placed on a box by changing rectf.X while Width stays fixed: the tick's
            // centre is X + Width / 2.
            StringFormat mstrfFormat = new StringFormat();
            mstrfFormat.Alignment = StringAlignment.Center;
            mstrfFormat.LineAlignment = StringAlignment.Center;
            
            // Holds the digit shown in the visit-type box; it is only assigned and drawn in that
            // block.
            string  strValue=null;
            // First row, y 100 to 125: the sex label, two sex boxes, the birth date label and the
            // date.
            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intposy, 140, intposy + 25);
            rectf.X = 140;
            rectf.Width = 250;
            // The pair of sex boxes is centred in the cell from x 140 to 390, so the label's
            // centre is at 265.
            e.Graphics.DrawString("□ 男     □ 女", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

            // A null sex draws no tick. The value 男 ticks the left box; every other non-null
            // value, including an empty string, ticks the right box. With Width 250, X = 90 puts
            // the tick's centre at 215 and X = 165 puts it at 290, left and right of the label
            // centre at 265.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "男")
                {
                    rectf.X = 90;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }
                else
                {
                    rectf.X = 165;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }
            }      

            // After the sex ticks, rectf.X is reset to 390 here, so it does not matter which
            // branch above moved it.
            e.Graphics.DrawLine(m_GridPen, 390, intposy, 390, intposy + 25);
            rectf.X = 390;
            rectf.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

            e.Graphics.DrawLine(m_GridPen, 490, intposy, 490, intposy + 25);
            rectf.X = 490;
            rectf.Width = 297;
            // The date is formatted with the pattern shown, where the characters between the parts
            // are literal separators, and centred in the cell from x 490 to 787.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

           
            // The disease section starts at y = 125. Its side label cell is 50 wide and 100 tall,
            // spanning four rows (125 to 225), and the embedded newlines stack the two halves of
            // the label vertically.
            intposy = intposy + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
            rectf.X = 40;
            rectf.Y = intposy;
            rectf.Width = 50;
            rectf.Height = 100;
            e.Graphics.DrawString("患病\n\n情况", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                // This divider runs the full 100 units of the section, while the dividers at x =
                // 190 below each cover only their two-row sub-block.
                e.Graphics.DrawLine(m_GridPen, 90, intposy, 90, intposy + 100);
                rectf.X = 90;
                rectf.Width = 100;
                rectf.Height = 50;
                // The symptom label cell is 50 tall, so the label is centred across both symptom
                // rows.
                e.Graphics.DrawString("症状", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);



                e.Graphics.DrawLine(m_GridPen, 190, intposy, 190, intposy + 50);
                rectf.X = 190;
                rectf.Width = 597;
                // Moving Y up by 7 while Height stays 50 puts the text centre at intposy + 18,
                // inside the first row. With intposy = 125, Y = 118 and the centre is 143, within
                // the row from 125 to 150.
                rectf.Y = intposy-7;
                // First row of symptom boxes, matched to flag positions 0 to 6 of the symptom
                // string.
                e.Graphics.DrawString("□多饮   □多食   □多尿   □消瘦    □尿糖阳性    □血糖增高    □恶心呕吐", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // The symptom string is read as flags: a '1' at position i ticks box i, and any
                // other character leaves that box blank. Positions 0 to 6 belong to this row and 7
                // to 11 to the next. Once the string is non-empty it must be at least 12
                // characters long, or indexing throws IndexOutOfRangeException.
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR))
                {
                    if(m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[0]=='1')
                    {
                        // Negative X values let a tick land near the left end of the wide cell.
                        // With Width 597, X = −87 puts the centre at −87 + 298.5 = 211.5, just
                        // right of the cell's left edge at 190, where the first box is.
                        rectf.X = -87;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[1] == '1')
                    {
                        rectf.X = -18;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[2] == '1')
                    {
                        rectf.X = 50;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[3] == '1')
                    {
                        rectf.X = 120;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[4] == '1')
                    {
                        rectf.X = 195;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[5] == '1')
                    {
                        rectf.X = 300;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[6] == '1')
                    {
                        rectf.X = 405;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                }
                else
                {
                    // With no flag string there is nothing to tick, so only the printed box labels
                    // stay visible.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }

                // Second symptom row, y 150 to 175. The rule drawn next starts at 190, so the
                // symptom label column stays undivided.
                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 190, intposy, 787, intposy);
                rectf.X = 190;
                // The same −7 shift as the first row, with Height still 50, puts this row's text
                // centre at intposy + 18.
                rectf.Y = intposy - 7;
                rectf.Width = 597;
                e.Graphics.DrawString("□头痛  □嗜睡  □呼吸深快  □尿酮阳性  □其他症状 ________________________", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR))
                {
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[7] == '1')
                    {
                        rectf.X = -87;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[8] == '1')
                    {
                        rectf.X = -23;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[9] == '1')
                    {
                        rectf.X = 40;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[10] == '1')
                    {
                        rectf.X = 130;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[11] == '1')
                    {
                        // Position 11 ticks the "other" box and also prints the free-text symptom
                        // description. At X = 390 with Width 597, that text is centred at 688.5,
                        // over the underscore blank at the end of the label.
                        rectf.X = 220;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        rectf.X = 390;
                        // The ?? operator turns a null description into an empty string before it
                        // is drawn.
                        e.Graphics.DrawString(m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_VCHR??""  , m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }


                // Complication block, y 175 to 225. Its label cell is 50 tall, so the label is
                // centred across both of its rows.
                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
                rectf.X = 90;
                rectf.Y = intposy;
                rectf.Width = 100;
                rectf.Height = 50;
                e.Graphics.DrawString("并发症", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


                e.Graphics.DrawLine(m_GridPen, 190, intposy, 190, intposy + 50);
                rectf.X = 190;
                rectf.Width = 597;
                // The same −7 shift as the symptom rows, with Height 50, centres this row's text
                // at intposy + 18.
                rectf.Y = intposy - 7;
                e.Graphics.DrawString("□ 酮症中毒    □ 高渗昏迷     □ 水电解质絮乱     □ 视网膜改变    □ 肾病 ", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // The complication string uses '1' flags: positions 0 to 4 tick this row and 5 to
                // 6 the next. Once non-empty it must be at least 7 characters long, or the second
                // row's index reads throw.
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR))
                {
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[0] == '1')
                    {
                        // With Width 597, X = −85 puts the first complication tick's centre at
                        // 213.5, on the first box near x = 190.
                        rectf.X = -85;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[1] == '1')
                    {
                        rectf.X = 26;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[2] == '1')
                    {
                        rectf.X = 148;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[3] == '1')
                    {
                        rectf.X = 298;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[4] == '1')
                    {
                        rectf.X = 425;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }

                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 190, intposy, 787, intposy);
                rectf.X = 190;
                rectf.Y = intposy - 7;
                // This row's cell is only 250 wide, so the tick offsets differ from the row above.
                // X = 88 puts the centre at 88 + 125 = 213 and X = 203 puts it at 328.
                rectf.Width = 250;
                e.Graphics.DrawString("□微血管改变   □以上情况全无 ", m_fotContentFont, m_slbBrush, rectf, mstrfFormat); 
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR))
                {
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[5] == '1')
                    {
                        rectf.X = 88;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[6] == '1')
                    {
                        rectf.X = 203;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }


                // Reset before the visit-type block, so a code other than 0 to 3 leaves the box
                // showing an empty string.
                strValue=string.Empty;

                // Visit-type row, y 225 to 250, running the full table width with a label, an
                // explanation and an answer box.
                intposy=intposy+25;
                e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
                rectf.X = 40;
                rectf.Y = intposy;
                rectf.Width = 100;
                rectf.Height = 25;
                e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


                e.Graphics.DrawLine(m_GridPen, 140, intposy, 140, intposy + 25);
                rectf.X = 140;
                rectf.Width = 600;
                // The explanation spans 140 to 740 and leaves the last 47 units for the answer box
                // drawn next.
                e.Graphics.DrawString("1、 门诊  2、  家庭  3、  电话 （注：如果是电话随访，无需填写检查情况）", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


                e.Graphics.DrawLine(m_GridPen, 740, intposy, 740, intposy + 25);
                rectf.X = 740;
                rectf.Width = 47;
                // The box outline is drawn first; the code digit is centred on top of it in the
                // same rectangle.
                e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // Codes 1, 2 and 3 print the matching digit in the box. Code 0 prints nothing, and
                // any other value keeps the empty string assigned above, so code 5 also leaves the
                // box blank.
                if (m_objTNBVisitRecordVo.m_intVISITTYPE_INT != 0)
                {
                    if (m_objTNBVisitRecordVo.m_intVISITTYPE_INT == 1)
                    {
                        strValue = "1";
                    }
                    else if (m_objTNBVisitRecordVo.m_intVISITTYPE_INT == 2)
                    {
                        strValue = "2";
                    }
                    else if (m_objTNBVisitRecordVo.m_intVISITTYPE_INT == 3)
                    {
                        strValue = "3";
                    }
                }
                else
                {
                    strValue = "";
                }
               e.Graphics.DrawString(strValue, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

               // The exam section runs from 250 to 375. Its side label cell is 125 tall and covers
               // the header row plus four value rows.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
               rectf.X = 40;
               rectf.Y = intposy;
               rectf.Width = 50;
               rectf.Height = 125;
               e.Graphics.DrawString("检查\n\n情况", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


               e.Graphics.DrawLine(m_GridPen, 90, intposy, 90, intposy + 125);
               rectf.X = 90;
               rectf.Width = 697;
               rectf.Height = 25;
               // The header spans the whole width to the right of the side label, from 90 to 787.
               e.Graphics.DrawString("本次检查情况", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


               // Each measurement cell draws a label with a blank gap and then draws the value
               // into the same rectangle. Both strings are centred, so the value is padded with
               // leading spaces to push its visible digits to the right of centre, into the gap.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Width = 120;
               rectf.Y = intposy;
               e.Graphics.DrawString("身高        m", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_HEIGHT_VCHR != null)
               {
                   // A null height leaves the gap empty. Any other value, even an empty string, is
                   // drawn after four leading spaces.
                   e.Graphics.DrawString("    " + m_objTNBVisitRecordVo.m_strSIGN_HEIGHT_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 210, intposy, 210, intposy + 25);
               rectf.X = 210;
               rectf.Width =120;
               e.Graphics.DrawString("体重        kg", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_WEIGHT_VCHR != null)
               {
                   e.Graphics.DrawString("    " + m_objTNBVisitRecordVo.m_strSIGN_WEIGHT_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 330, intposy, 330, intposy+25);
               rectf.X = 330;
               rectf.Width = 120;
               e.Graphics.DrawString("腰围        cm", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_WAISTLINE_VCHR != null)
               {
                   e.Graphics.DrawString("    " + m_objTNBVisitRecordVo.m_strSIGN_WAISTLINE_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 450, intposy, 450, intposy + 25);
               rectf.X = 450;
               rectf.Width = 120;
               e.Graphics.DrawString("臀围        cm", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_HIPLINE_VCHR != null)
               {
                   e.Graphics.DrawString("    " + m_objTNBVisitRecordVo.m_strSIGN_HIPLINE_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 570, intposy, 570, intposy + 25);
               rectf.X = 570;
               rectf.Width = 217;
               // The fasting glucose cell is 217 wide, from 570 to the table's right edge at 787,
               // which closes this row.
               e.Graphics.DrawString("空腹血糖            mmol/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_FBG_VCHR != null)
               {
                   // Five leading spaces instead of four, since this label and its gap differ in
                   // width from the cells before it.
                   e.Graphics.DrawString("     " + m_objTNBVisitRecordVo.m_strSIGN_FBG_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               // Second value row, y 300 to 325: post-meal glucose, glycated haemoglobin and blood
               // pressure, in cells 240, 240 and 217 wide.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Width = 240;
               rectf.Y = intposy;
               e.Graphics.DrawString("餐后血糖               mmol/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_PBG_VCHR != null)
               {
                   e.Graphics.DrawString("     " + m_objTNBVisitRecordVo.m_strSIGN_PBG_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 330, intposy, 330, intposy + 25);
               rectf.X = 330;
               rectf.Width = 240;
               e.Graphics.DrawString("糖化血红蛋白                %", m_fotContentFont, m_slbBrush, rectf, mstrfFormat); 
               if (m_objTNBVisitRecordVo.m_strSIGN_HBAIC_VCHR != null)
               {
                   // Eight leading spaces push the value past the longer label text into the gap
                   // before the percent sign.
                   e.Graphics.DrawString("        " + m_objTNBVisitRecordVo.m_strSIGN_HBAIC_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 570, intposy, 570, intposy + 25);
               rectf.X = 570;
               rectf.Width = 217;
               e.Graphics.DrawString("血压                 mmHg", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               // Blood pressure is printed only when both the systolic and the diastolic values
               // are non-null. If either is null, the cell shows only its label.
               if (m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR != null && m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR != null)
               {
                   // The two readings are joined with a double hyphen, so "120" and "80" print as
                   // "120--80" after the leading spaces.
                   e.Graphics.DrawString("    " + m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR + "--" + m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               // Third value row, y 325 to 350: four lipid cells at x 90, 240, 430 and 620, filled
               // with the same label-then-padded-value pattern.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Width = 150;
               rectf.Y = intposy;
               e.Graphics.DrawString("总胆固醇    mmol/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_CHOL_VCHR != null)
               {
                   e.Graphics.DrawString("  " + m_objTNBVisitRecordVo.m_strSIGN_CHOL_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 240, intposy, 240, intposy + 25);
               rectf.X = 240;
               rectf.Width = 190;
               e.Graphics.DrawString("低密度脂蛋白     mmol/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_LDLC_VCHR != null)
               {
                   e.Graphics.DrawString("      " + m_objTNBVisitRecordVo.m_strSIGN_LDLC_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 430, intposy, 430, intposy + 25);
               rectf.X = 430;
               rectf.Width = 190;
               e.Graphics.DrawString("高密度脂蛋白     mmol/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_HDLC_VCHR != null)
               {
                   e.Graphics.DrawString("      " + m_objTNBVisitRecordVo.m_strSIGN_HDLC_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 620, intposy, 620, intposy + 25);
               rectf.X = 620;
               rectf.Width = 167;
               e.Graphics.DrawString("甘油三酯      mmol/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_TG_VCHR != null)
               {
                   e.Graphics.DrawString("  " + m_objTNBVisitRecordVo.m_strSIGN_TG_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               // Last exam row, y 350 to 375. Height is reset to 25 here, and that value is used
               // by the cells until the drug section changes it.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.Y = intposy;
               rectf.X = 90;
               rectf.Width = 300;
               rectf.Height = 25;
               e.Graphics.DrawString("尿微量白蛋白：                  mg/L", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_objTNBVisitRecordVo.m_strSIGN_MAU_VCHR != null)
               {
                   e.Graphics.DrawString("     " +m_objTNBVisitRecordVo.m_strSIGN_MAU_VCHR, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

                //用药情况
               intposy = intposy + 25;
               // The drug section starts at 375. Its side label cell is 225 tall: one header row,
               // five drug rows and three rows of adherence (375 to 600).
               e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
               rectf.X = 40;
               rectf.Y = intposy;
               rectf.Width = 50;
               rectf.Height = 225;
               e.Graphics.DrawString("用药\n\n情况", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

               // This divider runs the full 225 units, so it also separates the adherence rows
               // drawn later.
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 90, intposy+225);
               // With Height still 225, moving Y up by 100 puts the text centre at intposy + 12.5,
               // the middle of the current row. For the header at 375, Y = 275 and the centre is
               // 387.5. Each drug row below repeats this trick.
               rectf.Y = intposy-100;
               rectf.X = 90;
               rectf.Width = 250;
               e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

               e.Graphics.DrawLine(m_GridPen, 340,intposy, 340, intposy + 25);
               rectf.X = 340;
               rectf.Width=100;
               e.Graphics.DrawString("每次剂量", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

               // The frequency header covers 440 to 680. In the drug rows that span is split into
               // three 80-wide cells for qd, bid and tid.
               e.Graphics.DrawLine(m_GridPen,440,intposy,440,intposy+25);
                   rectf.X = 440;
                   rectf.Width = 240;
                   e.Graphics.DrawString("每次服用次数",m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
            
               e.Graphics.DrawLine(m_GridPen,680,intposy,680,intposy+25);
               rectf.X = 680;
               rectf.Width = 107;
               e.Graphics.DrawString("不良反应", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


               // Drug row 1, y 400 to 425, filled from m_ListRecord[0]. Each of its cells is drawn
               // only when the list holds more than zero entries.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Y =intposy-100;
               rectf.Width = 250;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               // A null list draws an empty string in the else branch. A non-null list that is too
               // short, or an entry whose name is null, draws nothing at all; the cell stays blank
               // either way.
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 0)
                   {
                       if (m_ListRecord[0].m_strdrugname_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[0].m_strdrugname_vchr??"", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               e.Graphics.DrawLine(m_GridPen, 340, intposy, 340, intposy + 25);
               rectf.X = 340;
               rectf.Width = 100;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 0)
                   {
                       if (m_ListRecord[0].m_strdrugdoseones_vchr != null)
                       {
                           // The dose and its unit are joined with two spaces. String
                           // concatenation treats a null unit as empty, so only the dose is shown
                           // in that case.
                           e.Graphics.DrawString(m_ListRecord[0].m_strdrugdoseones_vchr + "  " + m_ListRecord[0].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 440,intposy, 440, intposy + 25);
               rectf.X = 440;
               rectf.Width = 80;
               // The box outline for qd is drawn whether or not a drug entry exists, so empty rows
               // still show blank checkboxes.
               e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 0)
                   {
                       if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                       {
                           // The match is exact and case-sensitive, so "QD" or a value with spaces
                           // ticks no box. X = 425 with Width 80 puts the tick's centre at 465,
                           // left of the label centre at 480, on the box.
                           if (m_ListRecord[0].m_strdrupfrequency_vchr== "qd")
                           {
                               rectf.X = 425;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 520, intposy, 520, intposy + 25);
               rectf.X = 520;
               rectf.Width = 80;
               e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 0)
                   {
                       if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[0].m_strdrupfrequency_vchr == "bid")
                           {
                               // The bid tick uses the same 15-unit left shift as qd: X = 500
                               // gives a centre of 540 against the cell centre of 560.
                               rectf.X = 500;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 600, intposy, 600, intposy + 25);
               rectf.X = 600;
               rectf.Width = 80;
               e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 0)
                   {
                       if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[0].m_strdrupfrequency_vchr == "tid")
                           {
                               // For tid, X = 582 gives a centre of 622 against the cell centre of
                               // 640, a 18-unit shift that lands the tick on the box.
                               rectf.X = 582;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }          

               e.Graphics.DrawLine(m_GridPen, 680, intposy, 680,intposy+25);
               rectf.X = 680;
               rectf.Width = 107;
               e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 0)
                   {
                       // Code 2 sets X = 648, putting the tick's centre at 701.5, left of the cell
                       // centre at 733.5, on the left box. Code 1 draws the tick with leading
                       // spaces in the unmoved cell, which shifts it right onto the second box.
                       // Code 0 and any other value draw nothing.
                       if (m_ListRecord[0].m_intdrugreactions_int != 0)
                       {
                           if (m_ListRecord[0].m_intdrugreactions_int == 2)
                           {
                               rectf.X = 648;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                           if (m_ListRecord[0].m_intdrugreactions_int == 1)
                           {
                               e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }
                           

               // Drug row 2, y 425 to 450, filled from m_ListRecord[1] only when the list has more
               // than one entry. The cell geometry repeats row 1 exactly.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Y = intposy-100;
               rectf.Width = 250;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 1)
                   {
                       if (m_ListRecord[1].m_strdrugname_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[1].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               e.Graphics.DrawLine(m_GridPen, 340, intposy, 340, intposy + 25);
               rectf.X = 340;
               rectf.Width = 100;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 1)
                   {
                       if (m_ListRecord[1].m_strdrugdoseones_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[1].m_strdrugdoseones_vchr +"  "+ m_ListRecord[1].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               // Tick offsets for the frequency and reaction cells are the same as in row 1, since
               // the cell positions do not change.
               e.Graphics.DrawLine(m_GridPen, 440, intposy, 440, intposy + 25);
               rectf.X = 440;
               rectf.Width = 80;
               e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 1)
                   {
                       if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[1].m_strdrupfrequency_vchr == "qd")
                           {
                               rectf.X = 425;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 520, intposy, 520, intposy + 25);
               rectf.X = 520;
               rectf.Width = 80;
               e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 1)
                   {
                       if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[1].m_strdrupfrequency_vchr == "bid")
                           {
                               rectf.X = 500;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 600, intposy, 600, intposy + 25);
               rectf.X = 600;
               rectf.Width = 80;
               e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 1)
                   {
                       if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[1].m_strdrupfrequency_vchr == "tid")
                           {
                               rectf.X = 582;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 680, intposy, 680, intposy + 25);
               rectf.X = 680;
               rectf.Width = 107;
               e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 1)
                   {
                       if (m_ListRecord[1].m_intdrugreactions_int != 0)
                       {
                           if (m_ListRecord[1].m_intdrugreactions_int == 2)
                           {
                               rectf.X = 648;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                           if (m_ListRecord[1].m_intdrugreactions_int == 1)
                           {
                               e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               // Drug row 3, y 450 to 475, from m_ListRecord[2] when the list has more than two
               // entries. Any change to the row pattern has to be repeated in all five copies.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Y = intposy-100;
               rectf.Width = 250;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 2)
                   {
                       if (m_ListRecord[2].m_strdrugname_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[2].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               e.Graphics.DrawLine(m_GridPen, 340, intposy, 340, intposy + 25);
               rectf.X = 340;
               rectf.Width = 100;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 2)
                   {
                       if (m_ListRecord[2].m_strdrugdoseones_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[2].m_strdrugdoseones_vchr + "  " + m_ListRecord[2].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               e.Graphics.DrawLine(m_GridPen, 440, intposy, 440, intposy + 25);
               rectf.X = 440;
               rectf.Width = 80;
               e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 2)
                   {
                       if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[2].m_strdrupfrequency_vchr == "qd")
                           {
                               rectf.X = 425;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 520, intposy, 520, intposy + 25);
               rectf.X = 520;
               rectf.Width = 80;
               e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 2)
                   {
                       if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[2].m_strdrupfrequency_vchr == "bid")
                           {
                               rectf.X = 500;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 600, intposy, 600, intposy + 25);
               rectf.X = 600;
               rectf.Width = 80;
               e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 2)
                   {
                       if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[2].m_strdrupfrequency_vchr == "tid")
                           {
                               rectf.X = 582;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 680, intposy, 680, intposy + 25);
               rectf.X = 680;
               rectf.Width = 107;
               e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 2)
                   {
                       if (m_ListRecord[2].m_intdrugreactions_int != 0)
                       {
                           if (m_ListRecord[2].m_intdrugreactions_int == 2)
                           {
                               rectf.X = 648;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                           if (m_ListRecord[2].m_intdrugreactions_int == 1)
                           {
                               e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               // Drug row 4, y 475 to 500, from m_ListRecord[3] when the list has more than three
               // entries.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Y = intposy - 100;
               rectf.Width = 250;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 3)
                   {
                       if (m_ListRecord[3].m_strdrugname_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[3].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               e.Graphics.DrawLine(m_GridPen, 340, intposy, 340, intposy + 25);
               rectf.X = 340;
               rectf.Width = 100;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 3)
                   {
                       if (m_ListRecord[3].m_strdrugdoseones_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[3].m_strdrugdoseones_vchr + "  " + m_ListRecord[3].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 440, intposy, 440, intposy + 25);
               rectf.X = 440;
               rectf.Width = 80;
               e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 3)
                   {
                       if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[3].m_strdrupfrequency_vchr == "qd")
                           {
                               rectf.X = 425;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 520, intposy, 520, intposy + 25);
               rectf.X = 520;
               rectf.Width = 80;
               e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 3)
                   {
                       if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[3].m_strdrupfrequency_vchr == "bid")
                           {
                               rectf.X = 500;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 600, intposy, 600, intposy + 25);
               rectf.X = 600;
               rectf.Width = 80;
               e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 3)
                   {
                       if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[3].m_strdrupfrequency_vchr == "tid")
                           {
                               rectf.X = 582;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 680, intposy, 680, intposy + 25);
               rectf.X = 680;
               rectf.Width = 107;
               e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 3)
                   {
                       if (m_ListRecord[3].m_intdrugreactions_int != 0)
                       {
                           if (m_ListRecord[3].m_intdrugreactions_int == 2)
                           {
                               rectf.X = 648;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                           if (m_ListRecord[3].m_intdrugreactions_int == 1)
                           {
                               e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               // Drug row 5, y 500 to 525, from m_ListRecord[4]. This is the last drug row, so
               // entries from index 5 on are never drawn.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Y = intposy - 100;
               rectf.Width = 250;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 4)
                   {
                       if (m_ListRecord[4].m_strdrugname_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[4].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               e.Graphics.DrawLine(m_GridPen, 340, intposy, 340, intposy + 25);
               rectf.X = 340;
               rectf.Width = 100;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 4)
                   {
                       if (m_ListRecord[4].m_strdrugdoseones_vchr != null)
                       {
                           e.Graphics.DrawString(m_ListRecord[4].m_strdrugdoseones_vchr + "  " + m_ListRecord[4].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 440, intposy, 440, intposy + 25);
               rectf.X = 440;
               rectf.Width = 80;
               e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 4)
                   {
                       if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[4].m_strdrupfrequency_vchr == "qd")
                           {
                               rectf.X = 425;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 520, intposy, 520, intposy + 25);
               rectf.X = 520;
               rectf.Width = 80;
               e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 4)
                   {
                       if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[4].m_strdrupfrequency_vchr == "bid")
                           {
                               rectf.X = 500;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 600, intposy, 600, intposy + 25);
               rectf.X = 600;
               rectf.Width = 80;
               e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 4)
                   {
                       if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                       {
                           if (m_ListRecord[4].m_strdrupfrequency_vchr == "tid")
                           {
                               rectf.X = 582;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }

               e.Graphics.DrawLine(m_GridPen, 680, intposy, 680, intposy + 25);
               rectf.X = 680;
               rectf.Width = 107;
               e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               if (m_ListRecord != null)
               {
                   if (m_ListRecord.Count > 4)
                   {
                       if (m_ListRecord[4].m_intdrugreactions_int != 0)
                       {
                           if (m_ListRecord[4].m_intdrugreactions_int == 2)
                           {
                               rectf.X = 648;
                               e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                           if (m_ListRecord[4].m_intdrugreactions_int == 1)
                           {
                               e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                           }
                       }
                   }
               }
               else
               {
                   e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
               }


               // Adherence block, y 525 to 600, still inside the drug section's side label.
               intposy = intposy + 25;
               e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
               rectf.X = 90;
               rectf.Y = intposy;
               rectf.Width = 100;
               // The sub-label is 75 tall, so it is centred across the block's three rows.
               rectf.Height = 75;
               e.Graphics.DrawString("服药\n情况", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                e.Graphics.DrawLine(m_GridPen, 190, intposy, 190, intposy+75);
                rectf.X = 190;
                rectf.Width = 300;
                // Moving Y up by 25 with Height 75 puts the text centre at intposy + 12.5, the
                // middle of the first adherence row.
                rectf.Y = intposy-25;
                e.Graphics.DrawString("□ 规则服药  □ 不规则服药  □ 不服药", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // Codes 1, 2 and 3 tick the three adherence boxes. With Width 300, X = 58, 156 and
                // 268 put the centres at 208, 306 and 418. Code 0 and any other value leave all
                // three boxes blank.
                if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
                {
                    if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 1)
                    {
                        rectf.X = 58;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 2)
                    {
                        rectf.X = 156;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                    {
                        rectf.X = 268;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }


                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 190, intposy, 787, intposy);
                rectf.X = 190;
                rectf.Y = intposy;
                rectf.Width = 100;
                rectf.Height = 50;
                // The label for irregular-medication reasons is 50 tall and centred across two
                // rows, 550 to 600.
                e.Graphics.DrawString("不规则服药原因", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);



             

                e.Graphics.DrawLine(m_GridPen, 290, intposy, 290, intposy + 50);
                rectf.X = 290;
                rectf.Width = 450;
                // Moving Y up by 5 with Height 50 puts the text centre at intposy + 20, in the
                // lower part of the first reason row.
                rectf.Y = intposy - 5;
                e.Graphics.DrawString("□ 经济原因    □ 忘记    □ 不良反应    □ 配药不方便", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                // Reason ticks are drawn only when the reason string is non-empty and the
                // adherence code is neither 0 nor 3. In that case positions 0 to 3 are read here
                // and 4 to 5 in the next row, so the string must be at least 6 characters long.
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
                {
                    if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
                    {
                        if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        else
                        {
                            if (m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                            {
                                // With Width 450, X = 94 puts the first reason tick's centre at 94
                                // + 225 = 319, on the first box just right of the cell edge at
                                // 290.
                                rectf.X = 94;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                            if (m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                            {
                                rectf.X = 205;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                            if (m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                            {
                                rectf.X = 290;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                            if (m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                            {
                                rectf.X = 402;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                        }
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }

                // Second reason row. The cell narrows to 250, so X = 197 and 342 give tick centres
                // of 322 and 467.
                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 290, intposy, 787, intposy);
                rectf.X = 290;
                rectf.Y = intposy - 5;
                rectf.Width = 250;
                e.Graphics.DrawString("□ 不需要药物治疗  □ 其他 ", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
                {
                    if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
                    {
                        if (m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        else
                        {
                            if (m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                            {
                                rectf.X = 197;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                            if (m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                            {
                                rectf.X = 342;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }

                        }
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }

                // Non-drug treatment title row, y 600 to 625. Only a label is drawn, with no
                // vertical dividers, so the title runs across a single open row.
                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
                rectf.X = 40;
                rectf.Y = intposy;
                rectf.Width = 130;
                rectf.Height = 25;
                e.Graphics.DrawString("非药物治疗情况", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                // Non-drug measures row, y 625 to 650, with the boxes in a 617-wide cell starting
                // at 170.
                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
                rectf.X = 40;
                rectf.Y = intposy;
                rectf.Width =130;
                e.Graphics.DrawString("非药物治疗措施", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);


                e.Graphics.DrawLine(m_GridPen, 170, intposy, 170,intposy+25);
                rectf.X = 170;
                rectf.Width = 617;
                e.Graphics.DrawString("□ 乐观情绪  □ 适当锻炼  □ 戒烟酒  □ 加强营养 □ 其他措施 □ 以上情况全无", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // Flag positions 0 to 5 tick the six boxes, so once non-empty the string must be
                // at least 6 characters long. With Width 617, X = −110 puts the first tick's
                // centre at −110 + 308.5 = 198.5.
                if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR))
                {
                    if (m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1')
                    {
                        rectf.X = -110;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1')
                    {
                        rectf.X = -10;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1')
                    {
                        rectf.X = 86;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1')
                    {
                        rectf.X = 172;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1')
                    {
                        rectf.X = 260;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1')
                    {
                        rectf.X = 350;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }

                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }

                // The doctor's advice section runs from 650 to 800. Its side label cell is 150
                // tall and spans six rows.
                intposy = intposy + 25;
                e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
                rectf.X = 40;
                rectf.Y = intposy;
                rectf.Width = 50;
                rectf.Height = 150;
                e.Graphics.DrawString("本次随访\n医师建议", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                e.Graphics.DrawLine(m_GridPen, 90, intposy, 90, intposy+150);
                    // Height is still 150 here, so moving Y up by 58 puts the text centre at
                    // intposy + 17. For intposy = 650, Y = 592 and the centre is 667, inside the
                    // row from 650 to 675.
                    rectf.Y = intposy - 50-8;
                    rectf.X = 90;
                    rectf.Width = 200;
                    // The checkbox sits at the end of this label. Each tick below is drawn in the
                    // same rectangle with leading spaces, so its centred string reaches that
                    // trailing box.
                    e.Graphics.DrawString(" 1、药物治疗 □ ", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    // Advice flags 0 to 2 drive the three boxes in this row, so a non-empty advice
                    // string must be at least 3 characters long.
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR))
                    {
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1')
                        {

                            e.Graphics.DrawString("             √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }

                    e.Graphics.DrawLine(m_GridPen, 290, intposy, 290, intposy+25);
                    rectf.X = 290;
                    rectf.Width = 300;
                    e.Graphics.DrawString(" 2、膳食和体力活动 □ ", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR))
                    {
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1')
                        {

                            e.Graphics.DrawString("                   √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }

                    e.Graphics.DrawLine(m_GridPen, 590, intposy, 590, intposy+25);
                    rectf.X = 590;
                    rectf.Width = 197;
                    e.Graphics.DrawString(" 3、 血糖控制  □", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR))
                    {
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1')
                        {
                            e.Graphics.DrawString("               √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    


                    // Check-items row, y 675 to 700, using the same −58 offset with Height 150 to
                    // centre text at intposy + 17.
                    intposy = intposy + 25;
                    e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
                     rectf.Y=intposy - 50-8;
                    rectf.X = 90;
                    rectf.Width = 150;
                    e.Graphics.DrawString("4 、建议检查项目", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                    e.Graphics.DrawLine(m_GridPen, 240, intposy, 240, intposy+25);
                    rectf.X = 240;
                    rectf.Width = 547;
                    e.Graphics.DrawString("□ 血糖    □ 尿糖    □  糖化血红蛋白    □ 尿酮   □ 血压   □ 其他", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    // Flag positions 0 to 5 tick the six check items, so once non-empty the string
                    // needs at least 6 characters. With Width 547, X = −13 puts the first tick's
                    // centre at 260.5, just right of the cell edge at 240.
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR))
                    {
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                        {
                            rectf.X = -13;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                        {
                            rectf.X = 70;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                        {
                            rectf.X = 153;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                        {
                            rectf.X = 302;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[4] == '1')
                        {
                            rectf.X = 378;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                        if (m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[5] == '1')
                        {
                            rectf.X = 455;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }

                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }


                    // Referral block, y 700 to 775. Its label cell is 75 tall and spans the
                    // question row and the two purpose rows.
                    intposy = intposy + 25;
                    e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
                    rectf.X = 90;
                    rectf.Y = intposy;
                    rectf.Width = 100;
                    rectf.Height = 75;
                    e.Graphics.DrawString("5、 转诊", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                    e.Graphics.DrawLine(m_GridPen, 190, intposy, 190, intposy + 75);
                    rectf.X = 190;
                    rectf.Width = 100;
                    // Moving Y up by 25 with Height 75 centres the question label at intposy +
                    // 12.5, in the first referral row.
                    rectf.Y = intposy - 25;
                    e.Graphics.DrawString("是否需要转诊", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                    e.Graphics.DrawLine(m_GridPen, 290, intposy, 290, intposy + 25);
                    rectf.X = 290;
                    rectf.Width = 100;
                    e.Graphics.DrawString("□ 是  □ 否", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    // Code 2 sets X = 250, putting the tick's centre at 300, left of the cell
                    // centre at 340, on the first box. Code 1 draws the tick with leading spaces
                    // in the unmoved cell, which shifts it onto the second box. Other non-zero
                    // codes draw nothing.
                    if (m_objTNBVisitRecordVo.m_intREFERRALS_INT!=0)
                    {
                    if(m_objTNBVisitRecordVo.m_intREFERRALS_INT==1)
                    {
                        e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    if (m_objTNBVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        rectf.X = 250;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }


                    e.Graphics.DrawLine(m_GridPen, 390, intposy, 390, intposy + 25);
                    rectf.X = 390;
                    rectf.Width = 100;
                    e.Graphics.DrawString("转诊原因", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                   e.Graphics.DrawLine(m_GridPen, 490, intposy, 490, intposy + 25);
                   rectf.X = 490;
                   rectf.Width = 297;
                    e.Graphics.DrawString("□ 符合转诊条件   □ 患者要求", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    // Reason ticks appear only when the reason string is non-empty and the
                    // referral code is 2. Positions 0 and 1 are read, so such a string must be at
                    // least 2 characters long.
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strREFERRALSREASON_VCHR))
                    {
                        if (m_objTNBVisitRecordVo.m_intREFERRALS_INT != 0)
                        {
                            if (m_objTNBVisitRecordVo.m_intREFERRALS_INT == 2)
                            {
                                if (m_objTNBVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1')
                                {
                                    // With Width 297, X = 388 puts the tick's centre at 536.5, on
                                    // the first reason box just right of the cell edge at 490.
                                    rectf.X = 388;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }
                                if (m_objTNBVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1')
                                {
                                    rectf.X = 525;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }

                            }
                            else
                            {
                                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }

                    // Referral purpose rows, y 725 to 775. The label is 50 tall and centred across
                    // both rows.
                    intposy = intposy + 25;
                    e.Graphics.DrawLine(m_GridPen, 190, intposy, 787, intposy);
                    rectf.X = 190;
                    rectf.Width = 100;
                    rectf.Y = intposy;
                    rectf.Height = 50;
                    e.Graphics.DrawString("转诊目的", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                    e.Graphics.DrawLine(m_GridPen, 290, intposy, 290, intposy + 50);
                    rectf.X = 290;
                    rectf.Width = 497;
                    // Moving Y up by 7 with Height 50 puts this row's text centre at intposy + 18.
                    rectf.Y = intposy - 7;
                    e.Graphics.DrawString("□ 明确诊断    □ 疑难重症    □ 调整治疗方案    □ 化验检查", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    // Purpose ticks need a non-empty purpose string and referral code 2. Positions
                    // 0 to 3 are read in this row and 4 to 5 in the next, so the string must be at
                    // least 6 characters long.
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR))
                    {
                        if (m_objTNBVisitRecordVo.m_intREFERRALS_INT != 0)
                        {
                            if (m_objTNBVisitRecordVo.m_intREFERRALS_INT == 2)
                            {
                                if (m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1')
                                {
                                    rectf.X = 70;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }
                                if (m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1')
                                {
                                    rectf.X = 185;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }
                                if (m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1')
                                {
                                    rectf.X = 297;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }

                            if (m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1')
                            {
                                rectf.X = 440;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }

                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                        }
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }

                    // Second purpose row. The cell narrows to 200, so X = 220 and 320 give tick
                    // centres of 320 and 420.
                    intposy = intposy + 25;
                    e.Graphics.DrawLine(m_GridPen, 290, intposy, 787, intposy);
                    rectf.X = 290;
                    rectf.Width = 200;
                    rectf.Y = intposy - 7;
                    e.Graphics.DrawString("□ 专科随访  □ 其他", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    if (!string.IsNullOrEmpty(m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR))
                    {
                        if (m_objTNBVisitRecordVo.m_intREFERRALS_INT != 0)
                        {
                            if (m_objTNBVisitRecordVo.m_intREFERRALS_INT == 2)
                            {
                                if (m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1')
                                {
                                    rectf.X = 220;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }
                                if (m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1')
                                {
                                    rectf.X = 320;
                                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                            }
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }

                    // Acceptance row, y 775 to 800. Height is still 50 from the purpose label, so
                    // Y = intposy − 8 centres the text at intposy + 17.
                    intposy = intposy + 25;
                    e.Graphics.DrawLine(m_GridPen, 90, intposy, 787, intposy);
                    rectf.X = 90;
                    rectf.Width = 150;
                    rectf.Y = intposy - 8;
                    e.Graphics.DrawString("接受管理程度", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                    e.Graphics.DrawLine(m_GridPen, 240, intposy, 240, intposy + 25);
                    rectf.X = 240;
                    rectf.Width = 320;
                    e.Graphics.DrawString("□ 完全接受  □ 勉强接受  □ 不接受  ", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    // Codes 1, 2 and 3 tick the three acceptance boxes. With Width 320, X = 115,
                    // 214 and 313 put the centres at 275, 374 and 473. Any other non-zero value
                    // leaves them blank.
                    if (m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
                    {
                     if(m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT==1)
                     {
                         rectf.X = 115;
                         e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                     }
                     if (m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                     {
                         rectf.X = 214;
                         e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                     }
                     if (m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                     {
                         rectf.X = 313;
                         e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                     }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                    }



                  // Final row, y 800 to 825. Its bottom edge is the bottom of the outer rectangle
                  // drawn at the top of the table, so no closing rule is drawn after it.
                  intposy=intposy+25;
                e.Graphics.DrawLine(m_GridPen, 40, intposy, 787, intposy);
                rectf.X = 40;
                rectf.Width = 100;
                // Height is still 50, so Y = intposy − 8 centres these cells at intposy + 17,
                // inside the 800 to 825 row.
                rectf.Y = intposy - 8;
                e.Graphics.DrawString("随访医生", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                e.Graphics.DrawLine(m_GridPen, 140, intposy, 140, intposy + 25);
                rectf.X = 140;
                rectf.Width = 200;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // A null doctor name leaves the cell blank; any other value is drawn as stored.
                if (m_objTNBVisitRecordVo.m_strRECORDDOCNAME_VCHR != null)
                {
                    e.Graphics.DrawString(m_objTNBVisitRecordVo.m_strRECORDDOCNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }


                e.Graphics.DrawLine(m_GridPen, 340, intposy, 340, intposy + 25);
                rectf.X = 340;
                rectf.Width = 100;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);

                e.Graphics.DrawLine(m_GridPen, 440, intposy, 440, intposy + 25);
                rectf.X = 440;
                rectf.Width = 347;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                // The follow-up date is held as a string and printed exactly as stored, with no
                // date formatting like the one used for the birth date.
                if (m_objTNBVisitRecordVo.m_strRECORDDATE_DAT != null)
                {
                    e.Graphics.DrawString(m_objTNBVisitRecordVo.m_strRECORDDATE_DAT ?? "", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, mstrfFormat);
                }
        }
        /// <summary>
        /// Prints a titled block of rich text one line per call. The first call also draws the bold
        /// title, m_blnHaveMoreLine tells the caller whether to call again, and m_mthReset rewinds
        /// the block so it can be printed again.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            #region 私有变量

            /// <summary>
            /// Holds the content text and yields it one printed line at a time; its
            /// m_BlnHaveNextLine result drives both the y advance and m_blnHaveMoreLine.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the first line has been printed; it makes the title appear once per pass,
            /// and m_mthReset sets it again.
            /// </summary>
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 places the content on the row below the title; any other value lets the first
            /// content line share the title's y position.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            #endregion

            #region 构造函数
            public clsPrintContent()
            {
                // The content is printed in black at the same 10.5-point size as the outer form's
                // body text.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            #endregion
            
            #region 基类重载
            /// <summary>
            /// Example with the content on the next line and two content lines, starting at y =
            /// 100. The first call draws the title at 100, moves to 125, prints line one there and
            /// returns 150 with more lines left. The second call prints at 150, returns 175 and
            /// clears m_blnHaveMoreLine.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // The bold title font is created here on the first call of each pass; it is
                    // used only for this one DrawString.
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // When the content has no lines at all, another 25 is added, so the title
                    // still takes up vertical space and the next block does not overlap it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    // Each printed content line advances the caller's y by one 25-unit row, the
                    // same row height used in the outer form.
                    p_intPosY += 25;
                }

                // Checked after printing, so m_blnHaveMoreLine is false on the call that prints
                // the last line.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            
            /// <summary>
            /// Restores the state for a fresh pass: more lines pending, the title due again, and
            /// the line tool rewound to its first line.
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
                    // The value must be an object array with at least six elements: [0] content
                    // text, [1] title, [2] title x, [3] content x, [4] content width, [5]
                    // next-line flag. Elements 2 to 5 go through int.Parse, so non-integer text
                    // throws FormatException. A null value changes nothing.
                    if (value != null)
                    {
                        object[] obj = ((object[])(value));
                        m_strTitle = obj[1].ToString();
                        m_intTitlePosX = int.Parse(obj[2].ToString());
                        m_intContentPosX = int.Parse(obj[3].ToString());
                        m_intContentWidth = int.Parse(obj[4].ToString());
                        m_intContentAtNextLine = int.Parse(obj[5].ToString());
                        // The content text is loaded last, after the positions and width have been
                        // parsed from the array.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(obj[0].ToString(), "");
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Named geometry for the form's outer box. LeftX, RightX, RowStep and TopY equal the
        /// literals 40, 787, 25 and 30 used when the page is drawn.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY=30,
            BottomY=1090,
            LeftX=40,
            RightX=787,
            RowStep=25,
            /// <summary>
            /// Width is RightX − LeftX, 787 − 40 = 747, the same width as the outer rectangle drawn
            /// at the top of the table.
            /// </summary>
            Width=747,
            Height=1010,
        }

    }
}
