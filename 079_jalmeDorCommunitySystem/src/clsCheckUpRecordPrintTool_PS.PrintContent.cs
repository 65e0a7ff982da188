/*
 * Prints a record's sections onto a page, one text line per call. The nested class draws a bold
 * title, then wrapped lines from a rich-text helper, and moves the shared vertical position
 * p_intPosY down by 25 for each row. A caller first assigns m_ObjPrintLineInfo, then calls
 * m_mthPrintNextLine while more lines remain, and calls m_mthReset to print again. The enum holds
 * fixed page rectangle coordinates.
 */
using System;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_PS : infPrintTool
    {
        #region 打印辅助变量 
        private int m_intPage = 1;  //设置的分页页数
        #endregion


        #region 内部类 印章节或文章内容
        //印章节或文章内容
        private class clsPrintContent : clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool; //印章节或文章内容  
            private string m_strTitle;          //印的标题
            private Int32 m_intTitlePosX;       //标题位置
            private Int32 m_intContentPosX;     //内容开始处位置
            private Int32 m_intContentWidth;    //文字宽度
            /// <summary>
            /// The title is drawn only on the first call after construction or m_mthReset.
            /// </summary>
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// With 1, content starts one row below the title. Any other value leaves content on
            /// the title's row.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            #region 构造函数
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            #endregion
            #region 重写抽象函数
            //依序印下一行
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fntText = new Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntText, System.Drawing.Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if(m_intContentAtNextLine==1)
                    p_intPosY += 25;
                    // Empty content adds a second 25, so an empty section with flag 1 advances 50
                    // in total.
                    if(!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                // Prints at most one content line per call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Titles containing this text get an extra 25 gap after their last line.
                    if(m_strTitle.Contains("危险因素控制"))
                        p_intPosY += 25;
                }
            }
            //复位物件
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }
            //印章节或文章内容 印下的文章内容
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value keeps the previous settings.
                    if (value == null)
                        return;
                    // Array layout: [0] text, [1] title, [2] title X, [3] content X, [4] width,
                    // [5] next-line flag. int.Parse throws if an entry is not numeric.
                    object[] objArrPrintInfo = (object[])value;
                    m_strTitle = objArrPrintInfo[1].ToString();
                    m_intTitlePosX = int.Parse(objArrPrintInfo[2].ToString());
                    m_intContentPosX = int.Parse(objArrPrintInfo[3].ToString());
                    m_intContentWidth = int.Parse(objArrPrintInfo[4].ToString());
                    m_intContentAtNextLine = int.Parse(objArrPrintInfo[5].ToString());
                    m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArrPrintInfo[0].ToString(),"");                                  
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            #endregion
        }
        #endregion

        #region enum
        /// <summary>
        /// Width equals RightX minus LeftX (787 - 40 = 747). RowStep matches the 25 used above.
        /// </summary>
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
        #endregion
    }

    
}
