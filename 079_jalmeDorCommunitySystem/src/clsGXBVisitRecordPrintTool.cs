/*
 * Prints a one-record coronary follow-up form through the infPrintTool callbacks. A caller stores
 * the resident, member, visit record and drug list, then builds twelve labelled text rows from the
 * record's flag strings and codes. m_mthInitPrintTool must run before printing, because it creates
 * the fonts, pen and brush that the drawing calls use. m_mthInitPrintContent must also run before
 * the first page, so that the print context exists. Each page event redraws the header and frame,
 * then asks the context for lines until the page bottom is reached or the rows run out. The page
 * number, Y position and the context's row state carry over between page events and are reset
 * after the last page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements the print-tool callback set; its fields hold the drawing resources, the page
    /// progress and the row objects built from the stored record.
    /// </summary>
    public class clsGXBVisitRecordPrintTool : infPrintTool
    {
        #region 类成员
        #region 字体
        /// <summary>
        /// The fonts, pen and brush are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools; they stay null until the first of those calls.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        #endregion

        #region 画笔
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        #endregion

        #region 打印定义
        /// <summary>
        /// Page geometry in the coordinates passed to the Graphics calls; Width works out to 787 -
        /// 40 = 747 and Height to 1090 - 30 = 1060. Of these members, only BottomY is read in this
        /// class, as the page-break threshold.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = RightX - LeftX,
            Height = BottomY - TopY
        }
        /// <summary>
        /// Y of the next content line; 105 sits 5 below the frame's top edge at 100 (30 + 50 + 20
        /// in m_mthPrintTitle). It is restored on each new page and after the last page.
        /// </summary>
        private int m_intYPos = 105;

        /// <summary>
        /// 1-based number printed at the foot of the current page; it advances on each page break
        /// and is set back to 1 when the job ends.
        /// </summary>
        private int m_intPages = 1;

        /// <summary>
        /// Walks the twelve rows in order; created by m_mthSetPrintValue and read by every page
        /// event, so it carries the row position from one page to the next.
        /// </summary>
        private clsPrintContext m_objPrintContext;

        /// <summary>
        /// The twelve row objects; index order is print order.
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;
        #endregion

        #region 共有属性
        /// <summary>
        /// 当前患者的基本信息
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 当前冠心病患者基本信息
        /// </summary>
        private clsChrInBasInfo m_objCurrentMember;
        /// <summary>
        /// 当前冠心病患者访视信息VO
        /// </summary>
        private clsGXBVisitRecordVO m_objGXBVisitRecordVo;
        /// <summary>
        /// Drug entries for the usage row; null prints the placeholder for none, while an empty
        /// list prints nothing after the label.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;
        #endregion
        #endregion

        #region 类方法
        /// <summary>
        /// Stores only the resident and the member; the visit record and drug list keep whatever
        /// values they already had, so m_mthInitPrintContent shows its warning unless a
        /// four-argument call came first. The cast throws InvalidCastException when p_objContent is
        /// some other type.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {          
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;         
            m_objCurrentMember = (clsChrInBasInfo)p_objContent;
        }
        /// <summary>
        /// Stores every input used by the header and the rows; must precede m_mthInitPrintContent,
        /// because m_mthSetPrintValue reads the record and the drug list.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsChrInBasInfo p_objCurrentMember, clsGXBVisitRecordVO p_objGXBVisitRecordVo, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objCurrentMember = p_objCurrentMember;
            m_objGXBVisitRecordVo = p_objGXBVisitRecordVo;
            m_ListRecord = p_ListRecord;
        }
        /// <summary>
        /// Builds the rows from the stored record. Without a visit record it shows a message and
        /// returns, leaving m_objPrintContext as it was (null on first use).
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objGXBVisitRecordVo == null)
            {
                MessageBox.Show("冠心病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_mthSetPrintValue();
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Must run before any page event; the argument is ignored.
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
        /// Releases what m_mthInitPrintTool created; it throws NullReferenceException if that call
        /// never ran, and no page may be printed afterwards.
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
            //无需代码
        }

        /// <summary>
        /// The argument must be a PrintPageEventArgs, or the cast throws.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            //无需代码
        }
        #region 子方法

        #region 打印函数  
        /// <summary>
        /// Runs once per page event. The title and frame are drawn first, then rows print one step
        /// at a time, and each context call advances m_intYPos by the rows it used.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // A break happens only when the bottom is reached and lines remain, so content
                // that ends exactly at the bottom adds no empty page. Example: a line at Y 1080
                // moves Y to 1105, past 1090, and if more lines remain the page ends here.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Tells the printing framework to raise another page event; the loop resumes
                    // from the context's saved position on that call.
                    e.HasMorePages = true;

                    // Page number at the foot of the page, below the frame's bottom edge at 1110.
                    e.Graphics.DrawString("第" + m_intPages + "页", m_fotContentFont, m_slbBrush, 390, 1115);

                    m_intPages = m_intPages + 1;
                    m_intYPos = 105;

                    return;
                }
            }
            // Last page: number it, then rewind the context, the counter and Y, so a reprint or
            // preview starts from the first row on page one.
            e.Graphics.DrawString("第" + m_intPages + "页", m_fotContentFont, m_slbBrush, 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            // Local Y for the header; it starts at the same 30 as enmRectangleInfo.TopY.
            int P_intYPos =30;

            SizeF objSize = e.Graphics.MeasureString("冠心病患者随访记录", m_fotTitleFont);
            //计算坐标,使"冠心病患者随访记录"一行的文本居中
            int intPosX = (int)(186f - (objSize.Width / 4));
            // The title's X is 170 + 186 - width/4 = 356 - width/4, so a title 200 wide is drawn
            // at 306.
            e.Graphics.DrawString("冠心病患者随访记录", m_fotTitleFont, m_slbBrush, 170 + intPosX, P_intYPos);


            P_intYPos += 50;
            //获取X坐标，以便达到表格形式的格式
            SizeF objXPos1 = e.Graphics.MeasureString("姓名：" + m_objCurrentMember.m_strInhabitantName, m_fotSubTitleFont);
            // Header row at Y 80: the name starts at the frame's left edge 40, and the measured
            // widths place the fields after it.
            e.Graphics.DrawString("姓名：" + m_objCurrentMember.m_strInhabitantName, m_fotSubTitleFont, m_slbBrush, 40, P_intYPos);

            SizeF ojbXPos2 = e.Graphics.MeasureString("性别：" + m_objCurrentMember.m_strSex, m_fotSubTitleFont);
            // Sex starts 50 past the end of the name; with a name 100 wide that is X 190.
            e.Graphics.DrawString("性别：" + m_objCurrentMember.m_strSex, m_fotSubTitleFont, m_slbBrush, 40 + objXPos1.Width + 50, P_intYPos);

            // The birth date follows both measured fields plus 100 of gaps, e.g. 40 + 100 + 60 +
            // 100 = 300 for a name 100 wide and a sex field 60 wide.
            e.Graphics.DrawString("出生日期：" + m_objCurrentMember.m_strBirthday, m_fotSubTitleFont, m_slbBrush, 40 + objXPos1.Width + ojbXPos2.Width + 100, P_intYPos);

            SizeF objXPos3 = e.Graphics.MeasureString("编号：" + m_objCurrentMember.m_strInhabitantID, m_fotSubTitleFont);
            // The ID is right-aligned to end 20 inside the frame's right edge 787. The Y then
            // advances 20 to 100, and the frame is drawn from (40,100) at 747 x 1010, so it ends
            // at 1110, below the break threshold 1090.
            e.Graphics.DrawString("编号：" + m_objCurrentMember.m_strInhabitantID, m_fotSubTitleFont, m_slbBrush, 787 - objXPos3.Width - 20, P_intYPos);
            //获取Y坐标,以达到表格形式的格式
            P_intYPos += 20;
            //画下面的一个表格
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, P_intYPos, 747, 1010));
        }
        #endregion

        #region 赋值函数
        /// <summary>
        /// Builds the twelve rows in print order and a context over them in the same order. Each
        /// row gets a six-element array: [0] content text, [1] bold label, [2] label X, [3] content
        /// X, [4] content width, [5] 1 to start the content on the line below the label, 0 to keep
        /// it beside the label. Flag strings are read by position, with '1' meaning selected; each
        /// must be non-null and long enough for the highest index read, or indexing throws.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //创建打印行
            m_objPrintContentArr = new clsPrintContent[12];

            // Fresh row objects are made on each build, so rows from an earlier record never carry
            // over.
            for (int intCount = 0; intCount < m_objPrintContentArr.Length; intCount++)
            {
                m_objPrintContentArr[intCount] = new clsPrintContent();
            }


            //为打印上下文赋值
            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] 
																		  {
																			  m_objPrintContentArr[0],
																			  m_objPrintContentArr[1],
																			  m_objPrintContentArr[2],
																			  m_objPrintContentArr[3],
																			  m_objPrintContentArr[4],
																			  m_objPrintContentArr[5],
																			  m_objPrintContentArr[6],
																			  m_objPrintContentArr[7],
																			  m_objPrintContentArr[8],
																			  m_objPrintContentArr[9],
																			  m_objPrintContentArr[10],
																			  m_objPrintContentArr[11]

																		  }
                                                    );

            #region 初始化各行
            // One array is reused for the first three rows; this works because the row setter
            // copies every element into its own fields when assigned.
            Object[] objLineInfo = new Object[6];
            string strLineInfo=string.Empty;
            #region 症状
            // Eleven symptom flags; all '0' prints the none placeholder. If a position holds a
            // character other than '0' or '1', neither branch applies fully, and the list can come
            // out empty or partial.
            if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[0] == '0' && m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[1] == '0'&&
                m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[2] == '0' && m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[3] == '0'&&
                m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[4] == '0' && m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[5] == '0'&&
                m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[6] == '0' && m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[7] == '0'&&
                m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[8] == '0' && m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[9] == '0'&&
                m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[10] == '0')
            {
                strLineInfo = strLineInfo + "无";
            }
            else
            {
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[0] == '1')
                {
                    strLineInfo = strLineInfo + "肚脐以上的任何疼痛，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[1] == '1')
                {
                    strLineInfo = strLineInfo + "胸闷，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[2] == '1')
                {
                    strLineInfo = strLineInfo + "心悸，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[3] == '1')
                {
                    strLineInfo = strLineInfo + "尿少，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[4] == '1')
                {
                    strLineInfo = strLineInfo + "冷汗，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[5] == '1')
                {
                    strLineInfo = strLineInfo + "恶心呕吐，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[6] == '1')
                {
                    strLineInfo = strLineInfo + "呼吸困难，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[7] == '1')
                {
                    strLineInfo = strLineInfo + "紫绀，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[8] == '1')
                {
                    strLineInfo = strLineInfo + "意识丧失，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[9] == '1')
                {
                    strLineInfo = strLineInfo + "发怒，";
                }
                if (m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR[10] == '1')
                {
                    // Flag 10 puts the free-text symptoms on a new line.
                    strLineInfo = strLineInfo + "\n其他症状：" + m_objGXBVisitRecordVo.m_strCHDSYMPTOM_VCHR;
                }
                // Drops the trailing full-width comma left by the last item, so flags
                // "01100000000" give two items with no comma at the end. Any such commas at the
                // end of the free text are removed too.
                strLineInfo = strLineInfo.TrimEnd('，');
            }
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "症状：";
            // Label at X 50, content at X 90 with width 697, content on the line under the label;
            // rows 0 to 9 all use this layout.
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 并发症
            strLineInfo = string.Empty;
            // Four complication flags, handled like the symptoms.
            if (m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[0] == '0' && m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[1] == '0'&&
                m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[2] == '0' && m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[3] == '0')
            {
                strLineInfo = strLineInfo + "无";
            }
            else
            {
                if (m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[0] == '1')
                {
                    strLineInfo = strLineInfo + "心律失常，";
                }
                if (m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[1] == '1')
                {
                    strLineInfo = strLineInfo + "心源性休克，";
                }
                if (m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[2] == '1')
                {
                    strLineInfo = strLineInfo + "心力衰竭，";
                }
                if (m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR[3] == '1')
                {
                    strLineInfo = strLineInfo + "室壁瘤心脏破裂，";
                }
                strLineInfo = strLineInfo.TrimEnd('，');
            }
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "并发症：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 生命体征
            strLineInfo = string.Empty;
            // Vital signs print only for visit types 1 and 2; any other type prints the none
            // placeholder. Blood pressure needs both readings to be non-null, and each reading
            // carries its unit plus a run of spaces as the separator.
            if (m_objGXBVisitRecordVo.m_intVISITTYPE_INT == 1 || m_objGXBVisitRecordVo.m_intVISITTYPE_INT == 2)
            {
                if (m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR != null && m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR != null)
                {
                    strLineInfo = strLineInfo + "血压：" + m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR + "mmHg/" + m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR + "mmHg     ";
                }
                if (m_objGXBVisitRecordVo.m_strSIGN_PULSTAR_VCHR != null)
                {
                    strLineInfo = strLineInfo + "脉搏：" + m_objGXBVisitRecordVo.m_strSIGN_PULSTAR_VCHR + "次/分钟     ";
                }
                if (m_objGXBVisitRecordVo.m_strSIGN_BREATHE_VCHR != null)
                {
                    strLineInfo = strLineInfo + "呼吸：" + m_objGXBVisitRecordVo.m_strSIGN_BREATHE_VCHR + "次/分钟";
                }
            }
            else
            {
                strLineInfo = strLineInfo + "无";
            }
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "本次检查情况：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 用药情况
            strLineInfo = string.Empty;
            // Each drug takes two lines: a numbered name line, then dose with unit, frequency and
            // adverse reaction. Reaction code 1 prints none, 2 prints present, and any other code
            // leaves nothing after that label.
            if (m_ListRecord != null)
            {
                for (int i = 0; i < m_ListRecord.Count; i++)
                {
                    strLineInfo = strLineInfo + (i + 1) + "、用药名称：" + m_ListRecord[i].m_strdrugname_vchr + "\n";
                    strLineInfo = strLineInfo + "每次剂量：" + m_ListRecord[i].m_strdrugdoseones_vchr + m_ListRecord[i].m_strdrupdoseunit_vchr + "       ";
                    strLineInfo = strLineInfo + "每次服用次数：" + m_ListRecord[i].m_strdrupfrequency_vchr + "       ";
                    strLineInfo = strLineInfo + "不良反应：";
                    if (m_ListRecord[i].m_intdrugreactions_int == 1)
                    {
                        strLineInfo = strLineInfo + "无";
                    }
                    if (m_ListRecord[i].m_intdrugreactions_int == 2)
                    {
                        strLineInfo = strLineInfo + "有";
                    }
                    strLineInfo = strLineInfo + "\n";
                }
            }
            else
            {
                strLineInfo = strLineInfo + "无";
            }
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "用药情况：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 服药情况
            strLineInfo = string.Empty;
            // Code 0 prints none; 1 is regular, 2 is irregular with reasons from six flags, and 3
            // is not taking medicine. The content repeats the label text at its start, and for
            // code 2 the reason string must hold at least six characters.
            if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
            {
                strLineInfo = strLineInfo + "服药情况：";
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 1)
                {
                    strLineInfo = strLineInfo + "规则服药";
                }
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 2)
                {
                    strLineInfo = strLineInfo + "不规则服药 \n不规则服药原因：";
                    if (m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                    {
                        strLineInfo = strLineInfo + "经济原因，";
                    }
                    if (m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                    {
                        strLineInfo = strLineInfo + "忘记，";
                    }
                    if (m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                    {
                        strLineInfo = strLineInfo + "不良反应，";
                    }
                    if (m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                    {
                        strLineInfo = strLineInfo + "配药不方便，";
                    }
                    if (m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                    {
                        strLineInfo = strLineInfo + "不需要药物治疗，";
                    }
                    if (m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                    {
                        strLineInfo = strLineInfo + "其它：" + m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_VCHR;
                    }
                }
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                {
                    strLineInfo = strLineInfo + "不服药";
                }
            }
            else
            {
                strLineInfo = strLineInfo + "无";
            }
            // The trim runs for every code here, including the case where flag 5 appends free-text
            // reasons.
            strLineInfo = strLineInfo.TrimEnd('，');
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "服药情况：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 非药物治疗情况
            strLineInfo = string.Empty;
            // Eight measure flags. Flag 7 appends the none placeholder after any other selected
            // items, so flags 1 and 7 give the second item, a comma, then none.
            if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '0' && m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '0'&&
                m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '0' && m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '0'&&
                m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '0' && m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '0'&&
                m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[6] == '0' && m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[7] == '0')
            {
                strLineInfo = strLineInfo + "无";
            }
            else
            {
                // Unlike the symptom row, this content starts with a sub-label before the items.
                strLineInfo = strLineInfo + "非药物治疗措施：";
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    strLineInfo = strLineInfo + "限盐，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    strLineInfo = strLineInfo + "戒烟酒，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    strLineInfo = strLineInfo + "低脂饮食，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    strLineInfo = strLineInfo + "减肥，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    strLineInfo = strLineInfo + "适当运动，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    strLineInfo = strLineInfo + "乐观情绪，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[6] == '1')
                {
                    strLineInfo = strLineInfo + "其它措施，";
                }
                if (m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[7] == '1')
                {
                    strLineInfo = strLineInfo + "无";
                }
                strLineInfo = strLineInfo.TrimEnd('，');
            }
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "非药物治疗情况：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 本次随访医师建议
            strLineInfo = string.Empty;
            // Three advice flags; the last item has no comma, so the trim matters only when the
            // third flag is off.
            if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '0' && m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '0' && m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '0')
            {
                strLineInfo = strLineInfo + "无";
            }
            else
            {
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1')
                {
                    strLineInfo = strLineInfo + "药物治疗，";
                }
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1')
                {
                    strLineInfo = strLineInfo + "膳食和体力活动，";
                }
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1')
                {
                    strLineInfo = strLineInfo + "血压控制";
                }
                strLineInfo = strLineInfo.TrimEnd('，');
            }
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "本次随访医师建议：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 建议检查项目
            strLineInfo = string.Empty;
            // Five check flags, with the same none and trim handling; the last item also has no
            // trailing comma.
            if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '0' && m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '0'&&
                m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '0' && m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '0'&&
                m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[4] == '0')
            {
                strLineInfo = strLineInfo + "无";
            }
            else
            {
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    strLineInfo = strLineInfo + "心电图，";
                }
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    strLineInfo = strLineInfo + "心脏彩超，";
                }
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                {
                    strLineInfo = strLineInfo + "动态心电图，";
                }
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                {
                    strLineInfo = strLineInfo + "脉管造影，";
                }
                if (m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[4] == '1')
                {
                    strLineInfo = strLineInfo + "其他";
                }
                strLineInfo = strLineInfo.TrimEnd('，');
            }
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "建议检查项目：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 是否需要转诊

            strLineInfo = string.Empty;
            // Code 0 prints none, 1 prints no, and 2 prints yes followed by reason and purpose
            // lines; other codes print only the label text. Each flag string is skipped when null
            // or empty, but a non-empty one must reach the highest index read (1 for the reason, 5
            // for the purpose).
            if (m_objGXBVisitRecordVo.m_intREFERRALS_INT != 0)
            {
                strLineInfo = "是否需要转诊：";
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 1)
                {
                    strLineInfo = strLineInfo + "否";
                }
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 2)
                {
                    strLineInfo = strLineInfo + "是\n转诊原因：";
                    if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strREFERRALSREASON_VCHR))
                    {
                        // Both reasons can be set; they are appended with no separator between
                        // them.
                        if (m_objGXBVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            strLineInfo = strLineInfo + "符合转诊条件";
                        }
                        if (m_objGXBVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            strLineInfo = strLineInfo + "患者要求";
                        }
                    }
                    strLineInfo = strLineInfo + "\n转诊目的：";
                    if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR))
                    {
                        if (m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            strLineInfo = strLineInfo + "明确诊断，";
                        }
                        if (m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1')
                        {
                            strLineInfo = strLineInfo + "疑难重症，";
                        }
                        if (m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1')
                        {
                            strLineInfo = strLineInfo + "调整治疗方案，";
                        }
                        if (m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            strLineInfo = strLineInfo + "化验检查，";
                        }
                        if (m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            strLineInfo = strLineInfo + "专科随访，";
                        }
                        if (m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1')
                        {
                            strLineInfo = strLineInfo + "\n其他：" + m_objGXBVisitRecordVo.m_strREFERRALSAIM_VCHR;
                        }
                        // The trim runs only when the purpose string is non-empty; the free text
                        // from flag 5 goes on its own line.
                        strLineInfo = strLineInfo.TrimEnd('，');
                    }
                }
            }
            else
            {
                strLineInfo = strLineInfo + "无";
            }
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "转诊：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 接受管理程度
            strLineInfo = string.Empty;
            // Codes 1 to 3 map to full, reluctant and no acceptance, and 0 prints none; any other
            // code leaves the content empty after the label.
            if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT == 1)
                {
                    strLineInfo = strLineInfo + "完全接受";
                }
                if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                {
                    strLineInfo = strLineInfo + "勉强接受";
                }
                if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                {
                    strLineInfo = strLineInfo + "不接受";
                }
            }
            else
            {
                strLineInfo = strLineInfo + "无";
            }
            objLineInfo = new Object[6];
            objLineInfo[0] = strLineInfo;
            objLineInfo[1] = "接收管理程度：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 90;
            objLineInfo[4] = 697;
            objLineInfo[5] = 1;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 随访医生
            objLineInfo = new Object[6];
            strLineInfo = string.Empty;
            // The doctor name and the date print beside their labels (flag 0) at X 140, in a
            // 200-wide column. Element 0 must be non-null, because the setter calls ToString on
            // it.
            objLineInfo[0] = m_objGXBVisitRecordVo.m_strRECORDDOCNAME_VCHR;
            objLineInfo[1] = "随访医生：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 140;
            objLineInfo[4] = 200;
            objLineInfo[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = objLineInfo;
            #endregion

            #region 随访日期
            objLineInfo = new Object[6];
            strLineInfo = string.Empty;
            objLineInfo[0] = m_objGXBVisitRecordVo.m_strRECORDDATE_DAT;
            objLineInfo[1] = "随访日期：";
            objLineInfo[2] = 50;
            objLineInfo[3] = 140;
            objLineInfo[4] = 200;
            objLineInfo[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = objLineInfo;
            #endregion
            #endregion
        }
        #endregion

        #region 类
        /// <summary>
        /// One labelled row: it draws its bold label once, then hands out its content one line per
        /// call through a clsPrintRichTextContext set up with the content X and width.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            #region 变量

            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the label is drawn; m_mthReset sets it back so that a reprint draws the
            /// label again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 puts the content under the label, 0 keeps it on the label's line; it stays 1 until
            /// the setter runs.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            #endregion

            #region 方法

            /// <summary>
            /// Each row creates its own rich-text helper in black 10.5 SimSun, matching the class's
            /// content font.
            /// </summary>
            public clsPrintContent()
            {
                //打印内容初始化
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// Draws at most one content line per call and moves p_intPosY down 25 for each row
            /// used, so the page loop can check the bottom after every call. Example, a two-line
            /// row in mode 1 starting at 105: the first call draws the label at 105 and returns
            /// 130; the second draws line one at 130 and returns 155; the third draws line two at
            /// 155, returns 180 and clears the more-lines flag.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font objStringFont = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, objStringFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY = p_intPosY + 25;
                        // The page loop tests the bottom before the first content line is drawn.
                        if (m_objPrintLineTool.m_BlnHaveNextLine())
                        {
                            m_blnHaveMoreLine = true;
                            return;
                        }
                    }


                    // With no content at all, the label still gets its own 25-high row; in mode 1
                    // this adds to the step already taken, so 105 becomes 155, while in mode 0 it
                    // becomes 130.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY = p_intPosY + 25;
                }

                // In mode 0 the first content line lands on the same Y as the label, shifted right
                // to the content X.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    //输出完毕
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Returns the row to its pre-print state: label not yet drawn, more lines pending, and
            /// the helper rewound to its first line.
            /// </summary>
            public override void m_mthReset()
            {
                //重新打印后重设初始值
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }
            #endregion

            #region 属性
            /// <summary>
            /// Takes the six-element array built in m_mthSetPrintValue, and ignores a null value.
            /// Numeric elements go through ToString and int.Parse, so they may be boxed ints or
            /// numeric strings.
            /// </summary>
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
                        Object[] objInfo = (Object[])value;
                        m_strTitle = objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        m_intContentPosX = int.Parse(objInfo[3].ToString());
                        m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());
                        #region 为打印类赋值

                        // The content goes through ToString, so a null element 0 throws here.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");

                        #endregion
                    }
                }
            }
            #endregion
        }
        #endregion
        #endregion
        #endregion
    }

}
