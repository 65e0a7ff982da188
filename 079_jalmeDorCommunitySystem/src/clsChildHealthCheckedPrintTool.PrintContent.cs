/*
 * Holds the page layout constants and the text-entry class used to print a child health check
 * record. Each entry draws its bold title once, then gives one wrapped content line per call, and
 * moves the shared vertical cursor down 25 units per row. The rest of the printing logic is in the
 * other parts of this partial class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public partial class clsChildHealthCheckedPrintTool : infPrintTool
    {
        #region Custom Define
        /// <summary>
        /// Frame geometry in Graphics units. The right edge is LeftX plus Width (40 + 747 = 787),
        /// and lines stop flowing at BottomY.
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
        #region Class clsPrintContent

        /// <summary>
        /// A single labelled entry. The page loop asks it for one line at a time and reads the
        /// more-lines flag to decide where page breaks fall.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(System.Drawing.Color.Black,
                    new Font("SimSun", 10.5f));

            }

            /// <summary>
            /// For example, an entry with IsAtNextLine 1 and one content line puts its title at y
            /// and its line at y + 25, and leaves y at +50. With IsAtNextLine 0, the first line
            /// shares the title's row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    Font fntNormalText = new Font("SimSun", 10.5f,
                        System.Drawing.FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntNormalText, System.Drawing.Brushes.Black, (float)this.m_intTitlePosX, (float)p_intPosY);
                    m_blnIsFirstPrint = false;

                    //是否换行
                    if (m_intContentAtNextLine == 1) p_intPosY += 25;
                    // An empty entry still leaves one blank row under its title.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                    // Only the entry whose title contains this text gets an extra blank row after
                    // its last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += 25;
                }
            }

            /// <summary>
            /// Restores the title and content so a later print run starts this entry from the
            /// beginning.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter copies the title, positions, width, next-line flag and content from the
            /// array into fields at once, so the caller can reuse the array afterwards. Numeric
            /// slots go through Parse and throw if their text is not an integer.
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
                        object[] objArr = (object[])value;
                        this.m_strTitle = objArr[(int)enmPrintArrElement.Title].ToString();
                        this.m_intTitlePosX = Int32.Parse(objArr[(int)enmPrintArrElement.TitlePosX].ToString());
                        this.m_intContentPosX = Int32.Parse(objArr[(int)enmPrintArrElement.ContentPosX].ToString());
                        this.m_intContentWidth = Int32.Parse(objArr[(int)enmPrintArrElement.ContentWidth].ToString());
                        this.m_intContentAtNextLine = int.Parse(objArr[(int)enmPrintArrElement.IsAtNextLine].ToString());
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArr[(int)enmPrintArrElement.Content].ToString(), "");
                    }
                }
            }
        }

        #endregion
    }
}
