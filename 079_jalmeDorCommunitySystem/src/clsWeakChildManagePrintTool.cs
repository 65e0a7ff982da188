/*
 * Prints the weak-child correction records of one resident, with several records per printout.
 * m_mthInitPrintTool creates the shared fonts, pen and brush. m_mthSetPrintInfo stores the
 * resident and the record list. m_mthInitPrintContent turns each record into seven clsPrintContent
 * entries inside a clsPrintContext. Each m_mthPrintPage call draws the heading and box, then pulls
 * lines from the context until the bottom limit is passed, and asks for another page if lines
 * remain. After the last page the page number, Y position and context are reset, so the same
 * content can be printed again; m_mthDisposePrintTools releases the drawing objects at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public class clsWeakChildManagePrintTool : infPrintTool{
        /// <summary>
        /// Page number drawn at the foot of each page; it goes up by one at every page break and
        /// returns to 1 after the last page.
        /// </summary>
        private int m_intPages = 1;
        //纵向位置
        private int m_intYPos = 105;

        //矩形范围
        public enum enmRectangleInfo { TopY = 30, BottomY = 1090, LeftX = 40, RightX = 787, RowStep = 35, Width = 747, Height = 1010 };

        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Filled by casting the object given to m_mthSetPrintInfo; null or empty means there is
        /// nothing to print.
        /// </summary>
        private List<clsValetuChild_VO> m_lsvValetuChildVO = null;

        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;
        #region infPrintTool 成员

        //初始化打印工具(弹出对话框前）
        public void m_mthInitPrintTool(object p_objArg)
        {
            // These objects must exist before any page is drawn, and they are released only in
            // m_mthDisposePrintTools.
            m_fotTitleFont = new System.Drawing.Font("SimSun", (float)15, FontStyle.Bold);
            m_fotSubTitleFont = new System.Drawing.Font("SimSun", (float)12, FontStyle.Bold);
            m_fotContentFont = new System.Drawing.Font("SimSun", (float)10.5);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
         }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast throws if the object is not a List<clsValetuChild_VO>; a null value stays
            // null, and m_mthInitPrintContent then reports that there are no records.
            m_lsvValetuChildVO = (List<clsValetuChild_VO>)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {}

        /// <summary>
        /// 初始化打印器（弹出对话框前）
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // With no records the user is told so, and no print context is built.
            if (m_lsvValetuChildVO == null || m_lsvValetuChildVO.Count <=0)
            {
                MessageBox.Show("儿童尚没有体弱儿矫治记录。", "提示", MessageBoxButtons.OK);
                return;
            }
            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            return null; ;
        }

        /// <summary>
        /// 释放资源（打印结束）
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Needs m_mthInitPrintTool to have run first, because these fields start out null.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印事件处理（不需似乎）
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintDocument page event, or the
            // cast throws.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 结束打印事件处理（不需似乎）
        /// </summary>
        /// <param name="p_objPrintArg"></param>

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion

        /// <summary>
        /// Each call prints one page. It draws the heading, then prints lines until Y reaches
        /// BottomY while lines remain. It then sets HasMorePages, draws the page number at (390,
        /// 1115) and returns. The next call continues from the line where the context stopped.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // The test runs only after a line is printed, so a line that starts just above
                // 1090 is still drawn. A break happens only when something is left to print, so
                // content that ends exactly at the limit does not add an empty page.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    //打印页码
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, m_slbBrush, 390, 1065 + 50);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }
            //打印页码
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, m_slbBrush, 390, 1065 + 50);
            // Reaching here means every line was printed. Resetting the context, page and Y lets a
            // later preview or print start again from the first line.
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
 
        }

        private void m_mthPrintTitle(PrintPageEventArgs e)
        {

            int intTop = (int)enmRectangleInfo.TopY + 0;

            SizeF ObjSize = e.Graphics.MeasureString("体弱儿矫治记录", m_fotTitleFont);
            // 373 is about half of the box width (747 / 2), so the title's centre falls at LeftX +
            // 373, which is 413.
            int intCenterTop = (int)(373 - ObjSize.Width / 2);
            e.Graphics.DrawString("体弱儿矫治记录", this.m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intCenterTop, intTop);

            intTop += 35;

            //姓名打印
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, this.m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, intTop);
            //诊疗卡号
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, this.m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 230, intTop);

            //打卡号打印（右边对齐）
            SizeF sizeF = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
            // The resident code is right-aligned: its measured width is taken from RightX, minus a
            // 20-unit margin.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - sizeF.Width - 20, intTop);

            //画主框
            intTop += 25;            
            // The box top is 30 + 35 + 25 = 90, and the box is 1010 tall, so it ends at 1100.
            e.Graphics.DrawRectangle(m_GridPen, (int)enmRectangleInfo.LeftX, intTop, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height);
        }
        private void m_mthSetPrintValue()
        {
            // Seven entries per record, so 3 records give 21 entries, with record i at indexes 7i
            // to 7i + 6.
            m_objPrintContentArr = new clsPrintContent[7 * m_lsvValetuChildVO.Count];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();
            
            // All entries are created before the context is built, so it receives non-null
            // objects; each one is filled in the loop below.
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);          
            // One array is reused for every entry. This works because the m_ObjPrintLineInfo
            // setter copies each element into the entry's own fields at the moment of assignment.
            // Element order is: content, title, title X, content X, width, line flag.
            object[] aobjPrintContent = new object[6];
            //期诊
            //1 时间行
            //2 体弱儿类型，分类，第一次症确诊的日期-结果
            //3 体检情况/临床表现
            //4 诊断
            //5 指导以及处理意见
            //6 医生签名
            //7 录入者 
            string strPrintContent = string.Empty;
            int j = 0;
            clsValetuChild_VO objCurrentValetuChildVO;
            for (int i = 0; i < m_lsvValetuChildVO.Count; i++)
            {
                objCurrentValetuChildVO = m_lsvValetuChildVO[i];
                // j starts at this record's first entry and is increased after each assignment.
                // For example, record 2 fills entries 14 to 20.
                j = i * 7;
                aobjPrintContent[0] = string.Empty;//打印内容
                aobjPrintContent[1] = "检查时间：" + objCurrentValetuChildVO.m_strCHECKEDDATE_DAT;//标题
                aobjPrintContent[2] = 50;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = (int)enmRectangleInfo.RightX - 60;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;
                strPrintContent = string.Empty;
                // Only non-empty parts are added, each ending with "；". If all parts are empty and
                // the result is not 1 to 3, this entry prints with empty content.
                if (!string.IsNullOrEmpty( objCurrentValetuChildVO.m_strValetuChild))
                    strPrintContent = strPrintContent + "体弱儿类型：" + objCurrentValetuChildVO.m_strValetuChild + "；";
                if (!string.IsNullOrEmpty(objCurrentValetuChildVO.m_strValetuChildType))
                    strPrintContent = strPrintContent + "分类：" + objCurrentValetuChildVO.m_strValetuChildType + "；";
                if (!string.IsNullOrEmpty(objCurrentValetuChildVO.m_strFIRSTSUREDATE_DAT ))
                    strPrintContent = strPrintContent + "第一次确诊时间：" + objCurrentValetuChildVO.m_strFIRSTSUREDATE_DAT + "；";
                // Result codes 1 to 3 map to cured, improved and normal; any other value adds no
                // result text.
                if (objCurrentValetuChildVO.m_intRESULT_INT > 0 )
                {
                    switch (objCurrentValetuChildVO.m_intRESULT_INT)
                    {
                        case 1:
                            strPrintContent = strPrintContent + "矫治结果：治愈；";
                            break;
                        case 2:
                            strPrintContent = strPrintContent + "矫治结果：好转；";
                            break;
                        case 3:
                            strPrintContent = strPrintContent + "矫治结果：正常；";
                            break;
                        default:
                            break;
                    }
                }
                aobjPrintContent[0] = strPrintContent ;//打印内容
                aobjPrintContent[1] =string.Empty;//标题
                aobjPrintContent[2] = 50;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = (int)enmRectangleInfo.RightX - 60;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;

                aobjPrintContent[0] = "体检情况/临床表现：" + objCurrentValetuChildVO.m_strCLINICAL_VCHR;//打印内容
                aobjPrintContent[1] = string.Empty;//标题
                aobjPrintContent[2] = 50;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = (int)enmRectangleInfo.RightX - 60;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;

                aobjPrintContent[0] = "诊断：" + objCurrentValetuChildVO.m_strDIAGNOSE_VCHR;//打印内容
                aobjPrintContent[1] = string.Empty;//标题
                aobjPrintContent[2] = 50;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = (int)enmRectangleInfo.RightX - 60;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;


                aobjPrintContent[0] = "指导以及处理意见：" + objCurrentValetuChildVO.m_strOPINION_VCHR;//打印内容
                aobjPrintContent[1] = string.Empty;//标题
                aobjPrintContent[2] = 50;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = (int)enmRectangleInfo.RightX - 60;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;
                
                aobjPrintContent[0] = string.Empty;//打印内容
                aobjPrintContent[1] = "医生签名：" + objCurrentValetuChildVO.m_strCheckedDoctor;//标题
                // The signature lines have no content, only a title placed at x 590, near the
                // right side of the box.
                aobjPrintContent[2] = 550 + 40;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = 200;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;
                aobjPrintContent[0] = string.Empty;//打印内容
                aobjPrintContent[1] = "录入者：" + objCurrentValetuChildVO.m_strEntryPersonName_vchr;//标题
                aobjPrintContent[2] = 550 + 40;//标题X坐标
                aobjPrintContent[3] = 60;//内容X坐标
                aobjPrintContent[4] = 200;//宽度
                aobjPrintContent[5] = 0;//内容打印在垂直方向；0：下一行；1：同一行；
                m_objPrintContentArr[j++].m_ObjPrintLineInfo = aobjPrintContent;
            }
        }
       
        /// <summary>
        /// One printable entry: an optional bold title followed by content that
        /// clsPrintRichTextContext wraps across lines. Each call to m_mthPrintNextLine prints at
        /// most one content line.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Set from element 5. Only the value 1 makes the title take a line of its own before
            /// the content.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            /// <summary>
            /// On the first call the title is drawn at the current Y. Y advances 25 if the flag is
            /// 1, and another 25 if no content line is pending. The call then prints at most one
            /// content line at m_intContentPosX, of width m_intContentWidth, and adds 25. For
            /// example, with flag 0 and one content line, the title and content share one row and Y
            /// rises by 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // The bold title font is created on each first print of an entry.
                    Font fntBold = new Font("SimSun", (float)10.5, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntBold, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += 25;
                    }
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false)
                        p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Restores the first-print state, so after a full print the title is drawn again and
            /// the text restarts from its first line.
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
                    // A null value is ignored, and the values set earlier are kept.
                    if (value != null)
                    {
                        object[] objContent = (object[])value;
                        // Elements 2 to 5 go through ToString and int.Parse, so any value that is
                        // not integer text throws FormatException.
                        m_strTitle = objContent[1].ToString();
                        m_intTitlePosX = int.Parse(objContent[2].ToString());
                        m_intContentPosX = int.Parse(objContent[3].ToString());
                        m_intContentWidth = int.Parse(objContent[4].ToString());
                        m_intContentAtNextLine = int.Parse(objContent[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objContent[0].ToString(), "");
                    }
                }
            }
        }

    }
}
