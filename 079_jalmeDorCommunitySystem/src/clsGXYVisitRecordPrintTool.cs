/*
 * Lays out and prints a hypertension follow-up record for one resident through
 * System.Drawing.Printing, and breaks the pages itself. Callers must first build the fonts, pen
 * and brush with m_mthInitPrintTool, then pass in the resident, the visit record and its drug list
 * through the three-argument m_mthSetPrintInfo, then call m_mthInitPrintContent. That call turns
 * the visit's flag strings and numeric codes into twelve labelled text sections held by a
 * clsPrintContext. Each page event reaches m_mthPrintPageSub, which redraws the header and pulls
 * lines from that context until the page bottom, carrying the vertical position and page number
 * across pages in m_intYPos and m_intPages. After the last line it resets the context and both
 * counters, so the same content can be printed again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    ///  高血压随访记录表打印
    /// </summary>
    public class clsGXYVisitRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// 标题字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 副标题字体
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 正文的字体
        /// </summary>
        private Font m_fotContentFont;

        /// <summary>
        /// 网格的画笔
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// 画笔
        /// </summary>
        private SolidBrush m_slbBrush;

        

        /// <summary>
        /// 高度
        /// </summary>
        private int m_intYPos = 105;

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">当前的患者信息</param>
        /// <param name="p_objContent">打印的正文信息</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // This overload stores only the resident. p_objContent is not read, and the visit
            // record and drug list keep whatever values they had, so m_mthInitPrintContent shows
            // its notice unless the three-argument overload ran earlier.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;            
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">当前的患者信息</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO p_objGXYVisitRecordVo, List<jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO> p_ListRecord)
        {
            // Nothing is formatted here. The section text is built later by m_mthSetPrintValue
            // from these three fields.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objGXYVisitRecordVo = p_objGXYVisitRecordVo;
            // A null list is allowed and prints 无 in the medication section, while an empty list
            // leaves that section's text empty.
            m_ListRecord = p_ListRecord;
        }

        /// <summary>
        /// Must run after the three-argument m_mthSetPrintInfo and before the first page event,
        /// because m_mthPrintPageSub reads the context that m_mthSetPrintValue creates here.
        /// Calling it again rebuilds all twelve sections from the current fields.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Without a visit record there is nothing to format, so the user gets an information
            // box and the previous context, if any, stays in place.
            if (m_objGXYVisitRecordVo == null)
            {
                MessageBox.Show("高血压的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        public void m_mthSetPrintContent(Object p_objPrintContent)
        {

        }

        /// <summary>
        /// 获得打印信息
        /// </summary>
        public Object m_objGetPrintInfo()
        {
            // Always returns null, so callers get no print information back from this tool.
            return null;
        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 15.0f, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12.0f, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5f);
            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);            
        }

        /// <summary>
        /// 释放打印工具
        /// </summary>
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            // Disposes the five objects made by m_mthInitPrintTool. Calling it before that method
            // throws a NullReferenceException on the null fields, and printing afterwards needs
            // m_mthInitPrintTool to run again.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();            
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        public void m_mthBeginPrint(Object p_objPrintArg)
        {
            
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintPage event, or the cast throws
            // an InvalidCastException. Whether that event fires again depends on the HasMorePages
            // value set on it in m_mthPrintPageSub.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印完毕
        /// </summary>
        public void m_mthEndPrint(Object p_objPrintArg)
        {
            
        }

        #region 数据成员
        /// <summary>
        /// Resident whose name, sex, birth date and record code fill the header line on every page.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Visit record read only by m_mthSetPrintValue. The null check in m_mthInitPrintContent is
        /// what keeps that method from running without it.
        /// </summary>
        private clsGXYVisitRecordVO m_objGXYVisitRecordVo;
        /// <summary>
        /// Drug rows for the medication section. Null and empty lists produce different text there.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;
        /// <summary>
        /// Starts at 1 and goes up after each full page. It is set back to 1 when the job ends, so
        /// a second print restarts the count.
        /// </summary>
        private int m_intPages = 1;                            //当前打印第几页数据
        /// <summary>
        /// Holds the twelve sections built by m_mthSetPrintValue and is asked for lines by the page
        /// loop. It stays null until m_mthInitPrintContent gets past its null check.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// Kept so each section can be given its text after the context has been built around the
        /// same objects.
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;
        #endregion
        /// <summary>
        /// 打印单页面的数据
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {            
            // The header uses its own local Y and never moves m_intYPos, so the body always
            // continues from the Y left by the previous page or reset, which is 105 at the start
            // of every page.
            this.m_mthPrintTitle(e);

            // 循环打印一行
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                // The context moves m_intYPos through the ref argument. clsPrintContent moves it
                // in steps of 25 per title row or text line.
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // 已经超出了边界
                if (m_intYPos >= Convert.ToInt32(enmRectangleInfo.BottomY) && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // The page breaks only when Y has reached BottomY (1090) and lines remain. If
                    // the final line lands past 1090, the loop simply ends instead. Example: a
                    // line drawn at Y 1075 moves Y to 1100, so with lines still waiting the rest
                    // goes to the next page.
                    e.HasMorePages = true;
                    

                    // The page number goes at the fixed point (390, 1115), below BottomY, and is
                    // drawn before the counter advances.
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
                    m_intPages++;
                    // Resetting to 105 before returning lets the next PrintPage event start its
                    // body just under the header box.
                    m_intYPos = 105;
                    return;
                }                
            }

            // Last page. The number is drawn the same way, then the context, page count and Y go
            // back to their start values so a repeat print of the same content begins on page 1 at
            // the top.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;            
        }

        /// <summary>
        /// 打印标题头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            // Header Y starts at 30, the same value as TopY, and is local, so drawing the header
            // never affects the body position.
            int intYPos = 30;

            // 标题  
            SizeF objTitleStringSize = e.Graphics.MeasureString("高血压患者随访记录", this.m_fotTitleFont);
            // Roughly centres the title. The offset is a quarter of the box width minus a quarter
            // of the measured text width, and it is added to 170. Example: for a text width of
            // 200, 747 / 4 gives 186 by integer division, 186 - 50 = 136, so the title starts at x
            // 306.
            int intTitleMove = (int)(Convert.ToInt32(enmRectangleInfo.Width) / 4 - objTitleStringSize.Width / 4);
            e.Graphics.DrawString("高血压患者随访记录", this.m_fotTitleFont, this.m_slbBrush, 170 + intTitleMove, intYPos);            
            // Two RowSteps of 25 put the patient line at y 80.
            intYPos += Convert.ToInt32(enmRectangleInfo.RowStep) * 2;

            // 姓名
            SizeF objNameSize = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, this.m_fotSubTitleFont);
            // Name, sex and birth date flow left to right from LeftX 40. Each starts after the
            // measured widths of the earlier ones plus gaps of 50 and then 100, so a long name
            // pushes the other two to the right.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, this.m_fotSubTitleFont, this.m_slbBrush, Convert.ToInt32(enmRectangleInfo.LeftX), intYPos);
            // 性别
            SizeF objSexSize = e.Graphics.MeasureString("性别：" + m_objCurrentInhabitantVO.m_strSEX_VCHR, this.m_fotSubTitleFont);
            e.Graphics.DrawString("性别：" + m_objCurrentInhabitantVO.m_strSEX_VCHR, this.m_fotSubTitleFont, this.m_slbBrush, Convert.ToInt32(enmRectangleInfo.LeftX) + objNameSize.Width + 50, intYPos);
            // 出生日期
            e.Graphics.DrawString("出生日期：" + m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString(@"yyyy年MM月dd日"), this.m_fotSubTitleFont, this.m_slbBrush, Convert.ToInt32(enmRectangleInfo.LeftX) + objNameSize.Width + objSexSize.Width + 100, intYPos);
            // 健康档案编号
            SizeF objCodeSize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
            // The record code is right-aligned: its measured width and a 20-point margin are
            // subtracted from RightX 787, so the string ends at about x 767 whatever its length.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont, this.m_slbBrush, Convert.ToInt32(enmRectangleInfo.RightX) - objCodeSize.Width - 20, intYPos);
            
            // The box top lands at y 100, 5 points above the body's starting Y of 105.
            intYPos += 20;

            // The border starts at LeftX 40 and uses the Width (747) and Height (1060) values
            // derived in enmRectangleInfo.
            e.Graphics.DrawRectangle(this.m_GridPen,
                new Rectangle(
                    Convert.ToInt32(enmRectangleInfo.LeftX),
                    intYPos,                                            // Y
                    Convert.ToInt32(enmRectangleInfo.Width),            // Width
                    Convert.ToInt32(enmRectangleInfo.Height)));         // Height
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Twelve sections are created, and the context receives them in array order from
            // symptoms to visit date. Each block below writes to the index that matches its place
            // in that order.
            this.m_objPrintContentArr = new clsPrintContent[12];
            for (int i = 0; i < this.m_objPrintContentArr.Length; i++)
                this.m_objPrintContentArr[i] = new clsPrintContent();

            // The context gets the same objects that stay in m_objPrintContentArr, so setting
            // m_ObjPrintLineInfo on an array element afterwards changes what the context prints.
            this.m_objPrintContext = new clsPrintContext(
                 new clsPrintInfoBase[] {
                    this.m_objPrintContentArr[0],                   
                    this.m_objPrintContentArr[1],
                    this.m_objPrintContentArr[2],
                    this.m_objPrintContentArr[3],
                    this.m_objPrintContentArr[4],
                    this.m_objPrintContentArr[5],
                    this.m_objPrintContentArr[6],
                    this.m_objPrintContentArr[7],
                    this.m_objPrintContentArr[8],
                    this.m_objPrintContentArr[9],
                    this.m_objPrintContentArr[10],
                    this.m_objPrintContentArr[11]
                 });

            // Each section descriptor has six slots: 0 the text, 1 the title, 2 the title X, 3 the
            // text X, 4 the text width, and 5 a flag that puts the text on the row under the title
            // when it is 1. This one array is reused for the first three sections, which works
            // because the clsPrintContent setter reads the slots into its own fields when
            // assigned.
            object[] objPrintLineInfo = new object[6];
            // strTempWeight collects the text of the section being built and is cleared before the
            // next one.
            string strTempWeight = string.Empty;
            //症状
            if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[0] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[1] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[2] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[3] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[4] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[5] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[6] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[7] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[8] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[9] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[10] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[11] == '0'
                && m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[12] == '0')
            {
                // All thirteen symptom positions must be '0' to print 无. The string must hold at
                // least 13 characters or the indexer throws an IndexOutOfRangeException.
                strTempWeight = strTempWeight + "无";
            }
            else
            {
                // Any other mix lists the label of each position that is exactly '1'. Characters
                // other than '0' and '1' add nothing, so a string of thirteen '2' characters
                // yields an empty section.
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[0] == '1')
                {
                    strTempWeight = strTempWeight + "头痛，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[1] == '1')
                {
                    strTempWeight = strTempWeight + "头晕，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[2] == '1')
                {
                    strTempWeight = strTempWeight + "心悸，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[3] == '1')
                {
                    strTempWeight = strTempWeight + "尿少，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[4] == '1')
                {
                    strTempWeight = strTempWeight + "下肢水肿，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[5] == '1')
                {
                    strTempWeight = strTempWeight + "肢体麻木，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[6] == '1')
                {
                    strTempWeight = strTempWeight + "呼吸困难，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[7] == '1')
                {
                    strTempWeight = strTempWeight + "夜尿增多，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[8] == '1')
                {
                    strTempWeight = strTempWeight + "耳鸣，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[9] == '1')
                {
                    strTempWeight = strTempWeight + "烦躁，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[10] == '1')
                {
                    strTempWeight = strTempWeight + "面色苍白或潮红，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[11] == '1')
                {
                    strTempWeight = strTempWeight + "视力模糊，";
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[12] == '1')
                {
                    // Position 12 adds the free-text symptom on a new line instead of a label. The
                    // comma after the last label stays in front of that line break, because
                    // TrimEnd only looks at the end of the whole string.
                    strTempWeight = strTempWeight + "\n其他症状：" + m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_VCHR;
                }
                // Removes the full-width comma left by the last label. Example: "1010000000000"
                // builds 头痛，心悸， and prints 头痛，心悸.
                strTempWeight = strTempWeight.TrimEnd('，');
            }
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "症状：";
            // Title at x 50, text at x 90 and 697 wide (Width 747 minus 50), with the text on the
            // row under the title. Sections 0 to 9 all use this layout.
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[0].m_ObjPrintLineInfo = objPrintLineInfo; 
            //并发症
            strTempWeight = string.Empty;
            // Same rule as the symptoms over nine positions, so the complication string needs at
            // least nine characters.
            if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[0] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[1] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[2] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[3] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[4] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[5] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[6] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[7] == '0'
                && m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[8] == '0')
            {
                strTempWeight = strTempWeight + "无";
            }
            else
            {
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[0] == '1')
                {
                    strTempWeight = strTempWeight + "缺血性卒中，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[1] == '1')
                {
                    strTempWeight = strTempWeight + "脑出血，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[2] == '1')
                {
                    strTempWeight = strTempWeight + "短暂性脑缺血发作（TIA），";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[3] == '1')
                {
                    strTempWeight = strTempWeight + "心肌梗死，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[4] == '1')
                {
                    strTempWeight = strTempWeight + "心绞痛，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[5] == '1')
                {
                    strTempWeight = strTempWeight + "充血性心力衰竭，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[6] == '1')
                {
                    strTempWeight = strTempWeight + "高血压肾病，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[7] == '1')
                {
                    strTempWeight = strTempWeight + "肾功能衰竭，";
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[8] == '1')
                {
                    // Position 8 adds a fixed label with no trailing comma, appended after any
                    // labels already listed.
                    strTempWeight = strTempWeight + "以上情况全无";
                }
                strTempWeight = strTempWeight.TrimEnd('，');
            }
            // The shared descriptor array is overwritten in place here. Section 0 keeps its values
            // because they were read out when it was assigned.
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "并发症：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[1].m_ObjPrintLineInfo = objPrintLineInfo; 
            //本次检查情况
            strTempWeight = string.Empty;
            
            // Vital signs print only for visit types 1 and 2. Any other type, 0 included, prints
            // 无.
            if (m_objGXYVisitRecordVo.m_intVISITTYPE_INT == 1 || m_objGXYVisitRecordVo.m_intVISITTYPE_INT == 2)
            {
                // Blood pressure prints only when both readings are nonzero. A zero in either
                // hides the pair, and a zero likewise hides pulse or breathing below.
                if (m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_SBP_INT != 0 && m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_DBP_INT != 0)
                {
                    strTempWeight = strTempWeight + "血压：" + m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_SBP_INT.ToString() + "mmHg/" + m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_DBP_INT.ToString() + "mmHg     ";
                }

                if (m_objGXYVisitRecordVo.m_intSIGN_PULSTAR_INT != 0)
                {
                    strTempWeight = strTempWeight + "脉搏：" + m_objGXYVisitRecordVo.m_intSIGN_PULSTAR_INT.ToString() + "次/分钟     ";
                }

                if (m_objGXYVisitRecordVo.m_intSIGN_BREATHE_INT != 0)
                {
                    strTempWeight = strTempWeight + "呼吸：" + m_objGXYVisitRecordVo.m_intSIGN_BREATHE_INT.ToString() + "次/分钟";
                }

                // Only null skips the extra line; an empty string still adds a line break and the
                // label. With type 1 or 2, all readings zero and no extra text, the section text
                // is empty.
                if (m_objGXYVisitRecordVo.m_strSIGN_OTHER_VCHR != null)
                {
                    strTempWeight = strTempWeight + "\n其他：" + m_objGXYVisitRecordVo.m_strSIGN_OTHER_VCHR;
                }
            }
            else
            {
                strTempWeight = strTempWeight + "无";
            }
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "本次检查情况：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[2].m_ObjPrintLineInfo = objPrintLineInfo; 

            strTempWeight = string.Empty;
            // Each drug becomes two text lines: a numbered name, then dose with unit, frequency
            // and an adverse-reaction mark where 1 prints 无, 2 prints 有 and any other value prints
            // nothing after the label. Example: two drugs give entries numbered 1 and 2, each
            // ending in a line break.
            if (m_ListRecord != null)
            {
                for (int i = 0; i < m_ListRecord.Count; i++)
                {
                    strTempWeight = strTempWeight + (i + 1).ToString() + "、用药名称：" + m_ListRecord[i].m_strdrugname_vchr + "\n";
                    strTempWeight = strTempWeight + "每次剂量：" + m_ListRecord[i].m_strdrugdoseones_vchr + m_ListRecord[i].m_strdrupdoseunit_vchr + "       ";
                    strTempWeight = strTempWeight + "每次服用次数：" + m_ListRecord[i].m_strdrupfrequency_vchr + "       ";
                    strTempWeight = strTempWeight + "不良反应：";
                    if (m_ListRecord[i].m_intdrugreactions_int == 1)
                    {
                        strTempWeight = strTempWeight + "无";
                    }
                    if (m_ListRecord[i].m_intdrugreactions_int == 2)
                    {
                        strTempWeight = strTempWeight + "有";
                    }
                    strTempWeight = strTempWeight + "\n";
                }
            }
            else
            {
                // Only a null list gets 无. An empty list skips the loop and leaves the section
                // text empty.
                strTempWeight = strTempWeight + "无";
            }
            // A fresh descriptor array is made for each section from here on, so later sections
            // own their own arrays.
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "用药情况：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[3].m_ObjPrintLineInfo = objPrintLineInfo; 

            //服药情况
            strTempWeight = string.Empty;
            // 0 prints 无. Codes 1, 2 and 3 append their own wording after a prefix, and any other
            // nonzero code leaves only the prefix.
            if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT != 0)
            {
                strTempWeight = strTempWeight + "服药情况：";
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 1)
                {
                    strTempWeight = strTempWeight + "规则服药";
                }
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 2)
                {
                    // Only the irregular case reads the reason positions, so for other codes the
                    // reason string is never touched. Here it must hold at least six characters.
                    strTempWeight = strTempWeight + "不规则服药 \n不规则服药原因：";
                    if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                    {
                        strTempWeight = strTempWeight + "经济原因，";
                    }
                    if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                    {
                        strTempWeight = strTempWeight + "忘记，";
                    }
                    if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                    {
                        strTempWeight = strTempWeight + "不良反应，";
                    }
                    if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                    {
                        strTempWeight = strTempWeight + "配药不方便，";
                    }
                    if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                    {
                        strTempWeight = strTempWeight + "不需要药物治疗";
                    }
                    if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                    {
                        // The last reason adds free text on a new line, after any labels and their
                        // commas.
                        strTempWeight = strTempWeight + "\n其它：" + m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_VCHR;
                    }
                }
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 3)
                {
                    strTempWeight = strTempWeight + "不服药";
                }
            }
            else
            {
                strTempWeight = strTempWeight + "无";
            }
            // Trims the comma after the last reason label. It runs for every branch but changes
            // only text that ends in a comma.
            strTempWeight = strTempWeight.TrimEnd('，');
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "服药情况：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[4].m_ObjPrintLineInfo = objPrintLineInfo; 

            strTempWeight = string.Empty;
            // The nine non-drug measures follow the same all-'0' rule. When any measure is set, a
            // prefix goes in front of the labels.
            if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[6] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[7] == '0'
                && m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[8] == '0')
            {
                strTempWeight = strTempWeight + "无";
            }
            else
            {
                strTempWeight = strTempWeight + "非药物治疗措施：";
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    strTempWeight = strTempWeight + "限盐，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    strTempWeight = strTempWeight + "减少吸烟量或戒烟，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    strTempWeight = strTempWeight + "减少饮酒两或戒酒，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    strTempWeight = strTempWeight + "减少膳食脂肪，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    strTempWeight = strTempWeight + "减轻体重，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    strTempWeight = strTempWeight + "有规律体育运动，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[6] == '1')
                {
                    strTempWeight = strTempWeight + "放松情绪，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[7] == '1')
                {
                    strTempWeight = strTempWeight + "其它措施，";
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[8] == '1')
                {
                    // Position 8 adds a fixed label with no comma, after any labels already
                    // listed.
                    strTempWeight = strTempWeight + "以上情况全无";
                }
                strTempWeight = strTempWeight.TrimEnd('，');
            }
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "非药物治疗情况：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[5].m_ObjPrintLineInfo = objPrintLineInfo; 

            strTempWeight = string.Empty;
            // Only three advice positions are read, so the advice string needs at least three
            // characters.
            if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '0'
                && m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '0'
                && m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '0')
            {
                strTempWeight = strTempWeight + "无";
            }
            else
            {
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1')
                {
                    strTempWeight = strTempWeight + "药物治疗，";
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1')
                {
                    strTempWeight = strTempWeight + "膳食和体力活动，";
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1')
                {
                    strTempWeight = strTempWeight + "血压控制";
                }

                strTempWeight = strTempWeight.TrimEnd('，');
            }
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "本次随访医师建议：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[6].m_ObjPrintLineInfo = objPrintLineInfo; 

            strTempWeight = string.Empty;
            // Four recommended-test positions are read. The last label has no comma, so TrimEnd
            // changes the text only when that position is not '1'.
            if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '0'
                && m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '0'
                && m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '0'
                && m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '0')
            {
                strTempWeight = strTempWeight + "无";
            }
            else
            {
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    strTempWeight = strTempWeight + "总胆固醇，";
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    strTempWeight = strTempWeight + "甘油三脂，";
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                {
                    strTempWeight = strTempWeight + "高密度脂蛋白，";
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                {
                    strTempWeight = strTempWeight + "低密度脂蛋白";
                }

                strTempWeight = strTempWeight.TrimEnd('，');
            }
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "建议检查项目：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[7].m_ObjPrintLineInfo = objPrintLineInfo; 

            strTempWeight = string.Empty;
            // 0 prints 无. 1 appends 否, and 2 appends 是 followed by reason and aim lines. Other
            // codes leave only the question text.
            if (m_objGXYVisitRecordVo.m_intREFERRALS_INT != 0)
            {
                strTempWeight = "是否需要转诊：";
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 1)
                {
                    strTempWeight = strTempWeight + "否";
                }
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 2)
                {
                    strTempWeight = strTempWeight + "是\n转诊原因：";
                    // The reason and aim strings are checked for null, so a referral without them
                    // still prints both headings with nothing after them.
                    if (m_objGXYVisitRecordVo.m_strREFERRALSREASON_VCHR != null)
                    {
                        // When present, the reason string needs at least two characters. If both
                        // positions are '1', both labels are appended in turn.
                        if (m_objGXYVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            strTempWeight = strTempWeight + "符合转诊条件";
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            strTempWeight = strTempWeight + "患者要求";
                        }
                    }
                    strTempWeight = strTempWeight + "\n转诊目的：";
                    if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR != null)
                    {
                        // When present, the aim string needs at least six characters. Position 5
                        // adds the free-text aim on a new line.
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            strTempWeight = strTempWeight + "明确诊断，";
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1')
                        {
                            strTempWeight = strTempWeight + "疑难重症，";
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1')
                        {
                            strTempWeight = strTempWeight + "调整治疗方案，";
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            strTempWeight = strTempWeight + "化验检查，";
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            strTempWeight = strTempWeight + "专科随访，";
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1')
                        {
                            strTempWeight = strTempWeight + "\n其他：" + m_objGXYVisitRecordVo.m_strREFERRALSAIM_VCHR;
                        }
                        // Trims only the aim list, and runs only when the aim string is not null.
                        strTempWeight = strTempWeight.TrimEnd('，');
                    }
                }
            }
            else
            {
                strTempWeight = strTempWeight + "无";
            }
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "转诊：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90 ;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[8].m_ObjPrintLineInfo = objPrintLineInfo; 

            strTempWeight = string.Empty;
            // 1, 2 and 3 map to the three acceptance levels and 0 prints 无. Any other code gives
            // an empty section.
            if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT == 1)
                {
                    strTempWeight = strTempWeight + "完全接受";
                }
                if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                {
                    strTempWeight = strTempWeight + "勉强接受";
                }
                if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                {
                    strTempWeight = strTempWeight + "不接受";
                }
            }
            else
            {
                strTempWeight = strTempWeight + "无";
            }
            objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = strTempWeight;
            objPrintLineInfo[1] = "接收管理程度：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 90;
            objPrintLineInfo[4] = Convert.ToInt32(enmRectangleInfo.Width) - 50;
            objPrintLineInfo[5] = 1;
            this.m_objPrintContentArr[9].m_ObjPrintLineInfo = objPrintLineInfo; 
            

            objPrintLineInfo = new object[6];
            strTempWeight = string.Empty;
            // Doctor name and visit date use flag 0, so each value prints on its title's own row
            // at x 140 within 200 points, not on a row below.
            objPrintLineInfo[0] = m_objGXYVisitRecordVo.m_strRECORDDOCNAME_VCHR;
            objPrintLineInfo[1] = "随访医生：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 140;
            objPrintLineInfo[4] = 200;
            objPrintLineInfo[5] = 0;
            this.m_objPrintContentArr[10].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo = new object[6];
            strTempWeight = string.Empty;
            // The date is turned into text by its own ToString when the setter runs, so it appears
            // in that type's default format.
            objPrintLineInfo[0] = m_objGXYVisitRecordVo.m_dtmRECORDDATE_DAT;
            objPrintLineInfo[1] = "随访日期：";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 140;
            objPrintLineInfo[4] = 200;
            objPrintLineInfo[5] = 0;
            this.m_objPrintContentArr[11].m_ObjPrintLineInfo = objPrintLineInfo; 
            
        }

        /// <summary>
        /// 打印内容的类
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// 打印工具
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;

            /// <summary>
            /// 是否第一次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 打印的标题
            /// </summary>
            private String m_strTitle;

            /// <summary>
            /// 标题的位置
            /// </summary>
            private int m_intTitlePosX;

            /// <summary>
            /// 正文的位置
            /// </summary>
            private int m_intContentPosX;

            /// <summary>
            /// 正文的宽度
            /// </summary>
            private int m_intContentWidth;


            /// <summary>
            /// 1 starts the text on the row under the title and 0 on the title's own row. Sections
            /// 0 to 9 use 1, and sections 10 and 11 use 0.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent()
            {
                // Each section wraps and draws its text with its own clsPrintRichTextContext in
                // black 10.5 pt SimSun, separate from the font passed to m_mthPrintNextLine.
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // 是否需要打印标题
                if (m_blnIsFirstPrint)
                {
                    // The title is drawn once per print pass, in bold, at the section's title X
                    // and the current Y.
                    Font fntHeadFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntHeadFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    // Clearing the flag makes later calls print only text lines until m_mthReset
                    // sets it again.
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1)
                    {
                        // With text placed below the title, Y moves down one row. If text remains,
                        // the call ends here, so the title takes a call of its own.
                        p_intPosY = p_intPosY + 25;
                        // The page loop tests the bottom before the first text row is drawn.
                        if (m_objPrintLineTool.m_BlnHaveNextLine())
                        {
                            m_blnHaveMoreLine = true;
                            return;
                        }
                    }

                    // When the text has no lines, the title row is closed here. With flag 1 an
                    // empty section therefore takes two rows (50 points), and with flag 0 one row
                    // (25 points).
                    if (this.m_objPrintLineTool.m_BlnHaveNextLine() == false)
                        p_intPosY = p_intPosY + 25;

                }
                
                // 打印正文
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // 打印剩下的行
                    m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);

                    // Only one wrapped line is drawn per call, so the page loop can check the
                    // bottom after every row.
                    p_intPosY = p_intPosY + 25;     // 打印上一行之后, y值增加一个行距
                }

                // The section reports remaining work through the inherited m_blnHaveMoreLine,
                // which is set from whether the text tool still has a line.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }                                              
            }
            

            /// <summary>
            /// Puts the section back to its state before the first call: lines pending, title not
            /// yet drawn and text restarted from its beginning, so the same section can be printed
            /// again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 标题的打印信息
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    // A null value is ignored, and the previous layout and text stay.
                    if (value != null)
                    {
                        // The value must be an object[] of at least six slots. Slots 2 to 5 go
                        // through ToString and int.Parse, so they may be ints or digit strings,
                        // and anything non-numeric throws a FormatException.
                        object[] objTempInfo = (object[])value;
                        this.m_strTitle = objTempInfo[1].ToString();
                        this.m_intTitlePosX = int.Parse(objTempInfo[2].ToString());
                        this.m_intContentPosX = int.Parse(objTempInfo[3].ToString());
                        this.m_intContentWidth = int.Parse(objTempInfo[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objTempInfo[5].ToString());

                        // Slot 0 goes through ToString before it reaches the text tool, so a null
                        // text throws a NullReferenceException. The text is handed over at once,
                        // which is why the caller can reuse the same array for the next section.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTempInfo[0].ToString(), "");
                    }
                }
            }
        }

        /// <summary>
        /// 矩形边框的信息
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 整个矩形框的Y坐标起点
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 整个矩形框的Y坐标终点
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 整个矩形框的X坐标起点
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 整个矩形框的X坐标终点
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 每行之间的间隔
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 宽度
            /// </summary>
            Width = RightX - LeftX,
            /// <summary>
            /// 高度
            /// </summary>
            Height = BottomY - TopY
        }
    }
}
