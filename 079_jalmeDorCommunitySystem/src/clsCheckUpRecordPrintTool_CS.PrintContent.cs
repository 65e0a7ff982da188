/*
 * Prints one titled block of wrapped text row by row onto a page. The owning print tool first
 * hands the block an object array with its text, title and positions. The page loop then calls
 * m_mthPrintNextLine repeatedly, sharing a y coordinate that grows 25 per row, until
 * m_blnHaveMoreLine turns false. m_mthReset rewinds the block so it can be printed again.
 */
using System;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_CS : infPrintTool
    {
        private int m_intPage = 1;

        private class clsPrintContent : clsPrintInfoBase
        {
            clsPrintRichTextContext m_objPrintLineTool;
            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;
            bool m_blnIsFirstPrint = true;
            int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext( Color.Black, new Font("SimSun",10.5f));
            }

            /// <summary>
            /// The first call draws the bold title, and every call prints at most one content line.
            /// </summary>
            public override void m_mthPrintNextLine(ref  int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                        p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                        m_blnIsFirstPrint = false;
                        // With the flag at 1, content starts on the row below the title; any other
                        // value keeps it on the title's row.
                        if ( m_intContentAtNextLine == 1 ) p_intPosY += 25;
                        // A block with no text still leaves a blank row, so a title-only block
                        // with the flag at 1 advances y by 50.
                        if ( !m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Blocks whose title contains this text get an extra 25 gap after their last
                    // line.
                    if (m_strTitle.Contains("危险因素控制"))
                    {
                        p_intPosY += 25;
                    }
                }
            }

            public override void m_mthReset()
            {
                // Setting this back to true makes the caller's loop print the block again from its
                // title.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // Layout: [0] text, [1] title, [2] title x, [3] content x, [4] content
                        // width, [5] next-line flag. int.Parse throws on non-numeric entries, and
                        // a null value keeps the earlier settings.
                        object[] objInfo = (object[]) value;
                        m_strTitle = objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        m_intContentPosX = int.Parse(objInfo[3].ToString());
                        m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");
                    }
                }
                // The setter never assigns this base field, so the getter does not return the
                // array that was passed in.
                get { return m_objPrintLineInfo; }
            }
        }

        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            /// <summary>
            /// Width equals RightX minus LeftX (787 - 40 = 747).
            /// </summary>
            Width = 747,
            Height = 1010,
        }
    }
}
