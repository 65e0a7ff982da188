/*
 * Prints a child's vaccination card onto one page with GDI+: a centred heading, the child and
 * guardian fields, a move-in and move-out row, a ruled table with fixed rows for each listed
 * vaccine and dose, and three free rows for any other vaccine. Callers supply the data through the
 * three-argument m_mthSetPrintInfo, create the fonts, pen and brush with m_mthInitPrintTool, pass
 * each PrintPageEventArgs to m_mthPrintPage, and release the drawing objects with
 * m_mthDisposePrintTools. All positions are absolute coordinates in the Graphics page units. The
 * data pass writes at fixed Y values that line up with the rows the layout pass rules. The nested
 * clsPrintContent separately prints a titled text section one line per call.
 */
using System;

using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool. The drawing objects live in fields from m_mthInitPrintTool until
    /// m_mthDisposePrintTools. The card data lives in fields filled by m_mthSetPrintInfo. The page
    /// routine reads both sets of fields, so both calls must come before a print runs.
    /// </summary>
    public class clsChildInoculateInfoPrintTool_GB : infPrintTool
    {
        /// <summary>
        /// Page frame constants, stored as enum values and cast to int where used. Only TopY,
        /// LeftX, RightX and Width are read in the drawing code below. Everything else on the card
        /// is placed with literal coordinates that assume this frame.
        /// </summary>
        public enum enmRectangleInfo
        { 
            /// <summary>
            /// Y of the heading. It is also the starting point of the downward walk in
            /// m_mthPrintPageSub, so changing it shifts the header rows. The vaccine data, however,
            /// is written at fixed Y values that do not move with it.
            /// </summary>
            TopY=30,
            BottomY=1090,
            LeftX=40,
            /// <summary>
            /// Right edge of the card. The child code is right-aligned 20 units inside this edge.
            /// The full-width table rules end at 40 + 747 = 787, which is this value.
            /// </summary>
            RightX=787,
            RowStep=25,
            /// <summary>
            /// Derived as 787 - 40 = 747. It is the width of the table rectangle and matches the
            /// 747-unit horizontal rules drawn across the table.
            /// </summary>
            Width=RightX-LeftX,
            Height=1010
        }
        #region 成员变量
        /// <summary>
        /// 15 pt bold SimSun, used only for the centred heading. It is created in
        /// m_mthInitPrintTool and disposed in m_mthDisposePrintTools.
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 12 pt bold SimSun, used for the name and code line and for the heading of the
        /// second-category section.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 10.5 pt SimSun, used for every label, underlined field and table cell.
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// One-unit black pen for every underline, rule and the outer rectangle.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Source of the name, code, sex, birth date, parent names and home phone.
        /// m_mthPrintPageSub reads it without a null check, so it must be set through the
        /// three-argument m_mthSetPrintInfo before printing.
        /// </summary>
        private clsChildBaseMinInfo_VO m_objCurrentChildVO;
        /// <summary>
        /// Vaccination records placed into the table. Both m_mthSetPrintInfo overloads assign it. A
        /// null or empty array leaves the table blank.
        /// </summary>
        private clsChildInoculateInfo_VO[] m_objInoculateArrVO;
        /// <summary>
        /// Stored only by the two-argument m_mthSetPrintInfo overload.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Household change records. The page routine scans them for the first move-in and the
        /// first move-out entry. A null or empty array leaves those blanks empty.
        /// </summary>
        private clsFamilyChange_VO[] m_objFamilyChangeArr;
        #endregion

        #region 内部负责打印的类定义
        /// <summary>
        /// Prints a titled text section one line per call. The caller repeats m_mthPrintNextLine
        /// while the inherited m_blnHaveMoreLine stays true, and each call advances the shared Y by
        /// reference. The section's text, title and positions arrive together through
        /// m_ObjPrintLineInfo.
        /// </summary>
        class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the section text and draws it one line at a time at the width and X given in
            /// m_ObjPrintLineInfo. Colour and font are fixed here to black 10.5 pt SimSun.
            /// </summary>
            clsPrintRichTextContext m_objPrintLineTool;
            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;
            /// <summary>
            /// Makes the title print only on the first call of a pass. m_mthReset sets it back to
            /// true so a reprint shows the title again.
            /// </summary>
            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 starts the body on the line below the title. Any other value prints the first body
            /// line on the title's own line at m_intContentPosX. It is read from element 5 of
            /// m_ObjPrintLineInfo.
            /// </summary>
            int m_intContentAtNextLine = 1;

            /// <summary>
            /// Creates the line tool once. Its text is replaced later through m_ObjPrintLineInfo,
            /// so one instance can be reset and reused.
            /// </summary>
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 注意p_intPosY的修改
            /// </summary>
            /// <param name="p_intPosY">当前的Y的值（会被修改）</param>
            /// <param name="p_objGrp">绘图句柄</param>
            /// <param name="p_fntNormalText">绘图用字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // The first call draws the bold title at the current Y before any body text. Trace
                // with Y = 100, flag 1 and some text: the title goes at 100 and Y becomes 125, the
                // first body line goes at 125 and Y ends at 150. With flag 0 the title and the
                // first body line both sit at 100 and Y ends at 125.
                if (m_blnIsFirstPrint)
                {
                    Font fltTitle = new Font("SimSun", 10.5f,FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fltTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // Moves the body one 25-unit step below the title. With any other flag value
                    // the first body line shares the title's Y.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // When the section has no text, adds a further 25-unit step. With flag 1 an
                    // empty section still uses two steps (100 to 150), so the space below the
                    // title is kept.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                // Each call prints at most one body line and advances Y by the same 25-unit step
                // as the title. The caller's loop therefore sets the number of lines placed on a
                // page.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // Records in the inherited m_blnHaveMoreLine whether a further call would print
                // another line. The decision is made after this call's line has been consumed.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Prepares the section to print again from the start: the title is re-armed, the
            /// more-lines flag is set, and the line tool is restarted. Call it before a reprint or
            /// a preview refresh, otherwise the title is skipped and the text resumes where it
            /// stopped.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns the inherited m_objPrintLineInfo field. The setter unpacks an
            /// object array into this class's own fields.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the previous title, positions and text stay in
                    // effect.
                    if (value != null)
                    {
                        // Expects an object[] with at least six elements: [0] body text, [1]
                        // title, [2] title X, [3] body X, [4] body width, [5] next-line flag. Any
                        // other type throws InvalidCastException, and a shorter array throws
                        // IndexOutOfRangeException.
                        object[] objTemp = (object[])value;
                        m_strTitle = objTemp[1].ToString();
                        // Positions are parsed from each element's ToString with int.Parse. A
                        // non-integer value, such as "12.5", throws FormatException before the
                        // text is set.
                        m_intTitlePosX = int.Parse(objTemp[2].ToString());
                        m_intContentPosX = int.Parse(objTemp[3].ToString());
                        m_intContentWidth = int.Parse(objTemp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTemp[5].ToString());
                        // The text is handed to the line tool last, after all numeric fields have
                        // parsed. A parse failure therefore leaves the old text in place.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");
                    }
                }
            }
        }
        #endregion

        #region print 工具

        /// <summary>
        /// Creates the three fonts, the pen and the brush that m_mthPrintPageSub draws with. It
        /// must run before m_mthPrintPage and before m_mthDisposePrintTools, since both use these
        /// fields without null checks. The argument is not read.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // The fonts are built from the family name "SimSun". When that font is not installed,
            // GDI+ substitutes another family and the fixed coordinates below may no longer fit
            // the text.
            m_fotTitleFont = new Font("SimSun", 15f,FontStyle.Bold);
            m_fotSubTitleFont=new Font("SimSun",12f,FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        #endregion

        #region set print info

        /// <summary>
        /// Assigns the inhabitant record and the vaccination array but not m_objCurrentChildVO. A
        /// print after only this overload dereferences a null child in m_mthPrintPageSub.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The content must be a clsChildInoculateInfo_VO array. Any other type throws
            // InvalidCastException, and null passes through and leaves the table blank.
            m_objInoculateArrVO = (clsChildInoculateInfo_VO[])(p_objCurrentRecordContent);
            
        }

        /// <summary>
        /// Supplies the child header, the vaccination rows and the household changes used by
        /// m_mthPrintPageSub. Each array may be null or empty, in which case its part of the card
        /// stays blank. The child itself must be non-null before printing.
        /// </summary>
        public void m_mthSetPrintInfo(clsChildBaseMinInfo_VO p_objCurrentChildVO, clsChildInoculateInfo_VO[] p_objInoculateArrVO, 
            clsFamilyChange_VO[] p_objFamilyChangeArr)
        {
            m_objCurrentChildVO = p_objCurrentChildVO;
            m_objInoculateArrVO = p_objInoculateArrVO;
            m_objFamilyChangeArr = p_objFamilyChangeArr;
        }
        #endregion

        #region set print content

        public void m_mthSetPrintContent(object p_objContent)
        {
                        
        }
        #endregion

        #region init print content

        /// <summary>
        /// Shows a message box and returns when no child record has been set. It does not report
        /// the outcome to its caller.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentChildVO == null)
            {
                MessageBox.Show("儿童信息尚未初始化。","提示",MessageBoxButtons.OK);
                return;
            }           
        }
        #endregion

        #region get print info

        public object m_objGetPrintInfo()
        {           
            return null;
        }
        #endregion

        #region dispose print tools
        /// <summary>
        /// Disposes the fonts, pen and brush created by m_mthInitPrintTool. Calling it before
        /// initialisation throws NullReferenceException. After it runs, m_mthInitPrintTool must be
        /// called again before the next print. The argument is not read.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }
        #endregion
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            
        }
        #region print

        /// <summary>
        /// Casts the argument to PrintPageEventArgs, so anything else throws InvalidCastException.
        /// The card is drawn as one page. HasMorePages is never set, so it keeps its default of
        /// false and the print job ends after this page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        #endregion
        public void m_mthEndPrint(object p_objPrintArg)
        {
            
        }
        #region 进行打印

        /// <summary>
        /// Works in two passes. The first pass walks intTempPosY down the page, drawing the header
        /// fields, the table frame and a preprinted label and dose number for every row. The second
        /// pass writes each vaccination record's date and remark at fixed coordinates that equal
        /// the row tops from the first pass plus 5.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            #region 表头与表格
            // The walk starts at TopY = 30. The increments below take it to 65 for name and code,
            // 84, 103, 122, 141, 160, 179, 198, 217 and 236 for the form rows, and 256 for the
            // table top.
            int intTempPosY = (int)enmRectangleInfo.TopY;

            // Centres the heading across the 747-unit card width. 373 is half of 747 rounded down.
            // If the heading measures 100 wide, the offset is 373 - 50 = 323 and it is drawn at X
            // = 40 + 323 = 363.
            SizeF szfTitleFontSize = e.Graphics.MeasureString("预防接种卡", m_fotTitleFont);
            int intTitleOffsetX = (int)(373f - szfTitleFontSize.Width / 2);
            e.Graphics.DrawString("预防接种卡", m_fotTitleFont, m_slbBrush, 40+intTitleOffsetX, intTempPosY);
            //姓名
            intTempPosY += 35;
            // Name and code share a row 35 units below the heading, which leaves room for the
            // larger 15 pt title font.
            e.Graphics.DrawString("姓名："+m_objCurrentChildVO.m_strChildName_vchr, m_fotSubTitleFont, m_slbBrush, 40,intTempPosY);

            // Right-aligns the code. It measures the full "编号：" plus code text and starts it at
            // 787 - width - 20. A 150-wide string therefore starts at X 617.
            SizeF szfCodeFontSize = e.Graphics.MeasureString("编号：" + m_objCurrentChildVO.m_strChildCode_vchr, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentChildVO.m_strChildCode_vchr, m_fotSubTitleFont, 
                m_slbBrush, (int)enmRectangleInfo.RightX-szfCodeFontSize.Width-20,intTempPosY);
            
            //　性别+　//出生日期
            RectangleF rectTemp;
            rectTemp = new RectangleF();
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;
            rectTemp.Height = 25f;
            // Top-left alignment used for every label and value in the header and the fixed table
            // cells. The second-category rows build their own formats instead.
            StringFormat strfFormat = new StringFormat();
            strfFormat.Alignment = StringAlignment.Near;
            strfFormat.LineAlignment = StringAlignment.Near;

            // Form rows are 19 units apart. Each row's text starts at its Y, and its underline
            // sits 15 units lower. Note that the rectangle set up just above is moved down before
            // anything is drawn with it.
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width  =140f;
            e.Graphics.DrawString("性别:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X=95;            
            e.Graphics.DrawString(m_objCurrentChildVO.m_strChildSex_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);            
            // The value underline runs from X 75 to 140, under the value drawn at X 95.
            e.Graphics.DrawLine(m_GridPen,75,(int)(intTempPosY+15), 140, (int)(intTempPosY+15));

            rectTemp.X = 155;
            e.Graphics.DrawString("出生日期:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 240;            
            e.Graphics.DrawString(m_objCurrentChildVO.m_strBirthDay_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 219, (int)(intTempPosY + 15), (int)(215 + 155), (int)(intTempPosY + 15));
            //监护人姓名　监护人与儿童关系
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;            
            e.Graphics.DrawString("监护人姓名:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 140;
            
            // Prints the father's name when present, otherwise the mother's. The matching relation
            // word is drawn at X 386, on the relation blank. When both names are null or empty,
            // the name and relation blanks stay empty.
            if (!string.IsNullOrEmpty(m_objCurrentChildVO.m_strFatherName_vchr))
            {
                e.Graphics.DrawString(m_objCurrentChildVO.m_strFatherName_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                rectTemp.X = 386;
                e.Graphics.DrawString("父亲", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            }
            else if(!string.IsNullOrEmpty(m_objCurrentChildVO.m_strMotherName_vchr))
            {
                e.Graphics.DrawString(m_objCurrentChildVO.m_strMotherName_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                rectTemp.X = 386;
                e.Graphics.DrawString("母亲", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            }
            // Uses rectTemp.Y, which still equals intTempPosY on this row, so this underline lines
            // up with the other underlines of the row.
            e.Graphics.DrawLine(m_GridPen, 120, (int)(rectTemp.Y + 15) , (int)(120 + 140), (int)(rectTemp.Y+ 15));
            
            
            // X is set after the guardian branch, which may have left it at 386. The relation
            // label therefore always starts at 286.
            rectTemp.X = 286;            
            e.Graphics.DrawString("与儿童关系:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);            
            e.Graphics.DrawLine(m_GridPen, 366, (int)(intTempPosY + 15) , (int)(366 + 124), (int)(intTempPosY + 15));

            rectTemp.X = 505;
            e.Graphics.DrawString("联系电话:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 595;
            e.Graphics.DrawString(m_objCurrentChildVO.m_strHomePhone_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            // The phone underline runs from 571 to 775 and ends 12 units inside the right edge,
            // like the other full-length blanks.
            e.Graphics.DrawLine(m_GridPen, 571,(int)( rectTemp.Y + 15), (int)(571 + 204), (int)(rectTemp.Y + 15));
            //家庭现住址
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;
            // Prints the address labels and blank lines only. No address value is read from the
            // child record.
            e.Graphics.DrawString("家庭现住址:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 120, (int)(rectTemp.Y + 15), 120+122, (int)(rectTemp.Y + 15));           
            rectTemp.X = 245;            
            e.Graphics.DrawString("县（区）", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 301, (int)(rectTemp.Y + 15), 301 + 191, (int)(rectTemp.Y + 15));
            rectTemp.X = 495;
            e.Graphics.DrawString("乡镇（街道）", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            //户籍地址
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("户籍地址:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 120;
            rectTemp.Width = 580;
            // The household address is printed as fixed text with two options and underscore
            // blanks in a 580-wide rectangle. No stored value is filled into it.
            e.Graphics.DrawString("1 同家庭地址  2 _________省_________市_________县（区）_________乡镇（街道）", 
                m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            //迁入时间          
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;
            // Move-in and move-out row at Y 160. Dates found in m_objFamilyChangeArr are written
            // onto these blanks further down, using the same rectTemp.Y.
            e.Graphics.DrawString("迁入时间:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 106, (int)(rectTemp.Y + 15), 106 + 164, (int)(rectTemp.Y + 15));
            rectTemp.X = 286;
            e.Graphics.DrawString("迁出时间:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 352, (int)(rectTemp.Y + 15), 352 + 138, (int)(rectTemp.Y + 15));
            rectTemp.X = 505;
            e.Graphics.DrawString("迁出原因:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 595;
            e.Graphics.DrawLine(m_GridPen, 571, (int)(rectTemp.Y + 15), 571 + 204, (int)(rectTemp.Y + 15));
            //迁入迁出
            int intFatchRecordCount = 0;
            // Takes at most one move-in and one move-out from the change array, checked in array
            // order. The first qualifying record of each kind wins and later ones are ignored.
            if ((m_objFamilyChangeArr != null) && (m_objFamilyChangeArr.Length > 0))
            {
                intFatchRecordCount = m_objFamilyChangeArr.Length;
                bool blnIsTransIn = false;
                bool blnIsTransOut = false;
                for (int i = 0; i < intFatchRecordCount; i++)
                {
                    // Matches by substring, so any change type that contains "迁入" counts. Because
                    // of the else-if, a type containing both words counts only as a move-in. A
                    // null change type throws NullReferenceException.
                    if (m_objFamilyChangeArr[i].m_strChangeType_vchr.Contains("迁入")&&!blnIsTransIn)
                    {                       
                        rectTemp.X = 120;
                        // Prints the date with a custom year-month-day pattern that inserts
                        // Chinese markers after each part, for example four-digit year then 年,
                        // two-digit month then 月, two-digit day then 日.
                        e.Graphics.DrawString(m_objFamilyChangeArr[i].m_dtmChangeDate_dat.ToString("yyyy年MM月dd日"), 
                            m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        blnIsTransIn = true;
                    }
                    else if (m_objFamilyChangeArr[i].m_strChangeType_vchr.Contains("迁出")&&!blnIsTransOut)
                    {
                        // The move-out date goes at X 365, on the 352–490 blank, and its cause
                        // goes at X 590, on the 571–775 blank, both on the same row.
                        rectTemp.X = 365;
                        e.Graphics.DrawString(m_objFamilyChangeArr[i].m_dtmChangeDate_dat.ToString("yyyy年MM月dd日"),
                            m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        rectTemp.X = 590;
                        e.Graphics.DrawString(m_objFamilyChangeArr[i].m_strCausation_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        blnIsTransOut = true;
                    }
                    // Stops once both kinds are found, so the rest of the array is not examined.
                    if (blnIsTransIn && blnIsTransOut)
                        break;
                }
            }
            //疫苗异常反应史
            intTempPosY += 19;
            // Reaction history, contraindications and infectious-disease history follow, 19 units
            // apart, as labels with full-width blanks and no values.
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 160f;
            e.Graphics.DrawString("疫苗异常反应史:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 150, (int)(rectTemp.Y + 15), 150 + 625, (int)(rectTemp.Y + 15));
            //接种禁忌
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("接种禁忌:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 106, (int)(rectTemp.Y + 15), 106 + 669, (int)(rectTemp.Y + 15));
            //传染病史
            intTempPosY += 19;
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("传染病史:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);   
            e.Graphics.DrawLine(m_GridPen, 106, (int)(rectTemp.Y + 15), 106 + 669, (int)(rectTemp.Y + 15));
            //建卡日期 建卡人
            intTempPosY += 19;
            // Card creation date and creator are printed as blanks only. This is the last header
            // row, at Y 236.
            rectTemp.X = 40;
            rectTemp.Y = intTempPosY;
            rectTemp.Width = 160f;
            e.Graphics.DrawString("建卡日期:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 106, (int)(rectTemp.Y + 15), 106 + 164, (int)(rectTemp.Y + 15));
            
            rectTemp.X = 286;
            e.Graphics.DrawString("建卡人:", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 337, (int)(rectTemp.Y + 15), 337 + 153, (int)(rectTemp.Y + 15));
            
            //矩形框
            intTempPosY += 20;
            // The outer table frame spans Y 256 to 256 + 860 = 1116. Its left and right sides come
            // from LeftX and Width.
            int intRectHeight = 860;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intTempPosY,
                (int)enmRectangleInfo.Width, intRectHeight));
           
            rectTemp.X = 63;
            rectTemp.Y = intTempPosY+10;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("疫苗与剂次", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            // Column rules at X 170, 258, 346, 434, 522, 610 and 698, each 88 apart. They run from
            // 256 down to 256 + 25 + 746 = 1027, which is where the second-category heading row
            // begins. The columns are date, site, batch, expiry, maker, doctor and remark.
            e.Graphics.DrawLine(m_GridPen, 170, intTempPosY, 170, intTempPosY + 25 + 746);
            
            e.Graphics.DrawLine(m_GridPen, 258, intTempPosY, 258, intTempPosY + 25 + 746);
            
            e.Graphics.DrawLine(m_GridPen, 346, intTempPosY, 346, intTempPosY + 25 + 746);
           
            e.Graphics.DrawLine(m_GridPen, 434, intTempPosY, 434, intTempPosY + 25 + 746);
            
            e.Graphics.DrawLine(m_GridPen, 522, intTempPosY, 522, intTempPosY + 25 + 746);
            
            e.Graphics.DrawLine(m_GridPen, 610, intTempPosY, 610, intTempPosY + 25 + 746);
          
            e.Graphics.DrawLine(m_GridPen, 698, intTempPosY, 698, intTempPosY + 25 + 746);
           
            rectTemp.X = 195;
            rectTemp.Y = intTempPosY+2;
            rectTemp.Height = 35;
            // The column headings are split over two lines with "\n". The rectangle height is
            // raised to 35 so both lines fit, and they start 2 units below the table top.
            e.Graphics.DrawString("接种\n日期", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 283;
            e.Graphics.DrawString("接种\n部位", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 371;
            e.Graphics.DrawString("疫苗\n批号", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 459;
            e.Graphics.DrawString("有效\n日期", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 547;
            e.Graphics.DrawString("生产\n企业", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            rectTemp.X = 635;
            e.Graphics.DrawString("接种\n医生", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            // The remark heading is a single line, so it is placed 10 units down to sit mid-height
            // in the 35-unit heading row.
            rectTemp.X = 724;
            rectTemp.Y = intTempPosY + 10;
            e.Graphics.DrawString("备注", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);

            // The heading row is 35 units tall. The first vaccine row starts at Y 291, and every
            // fixed data Y in the second pass is 291 + 5 + 23·k.
            intTempPosY += 35;            
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            
            //乙肝疫苗
            rectTemp.X = 52;
            // The Hepatitis B label is placed 30 units down so it sits near the middle of its
            // three 23-unit dose rows.
            rectTemp.Y = intTempPosY+30;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("乙肝疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);

            // The dose divider at X 130 spans 25 + 69 - 25 = 69 units, which is three rows of 23,
            // from 291 to 360. It separates the merged name cell from the dose numbers.
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 69-25);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY+5;            
            // Dose numbers go at X 143, 5 units below each row top. The second pass uses the same
            // 5-unit offset, so dose 1 data lands at Y 296.
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            
            intTempPosY += 23;            
            // The inner dose rules start at X 130, not 40, which leaves the vaccine name cell
            // merged across its dose rows.
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            
            intTempPosY += 23;            
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);            
            intTempPosY += 23;
            
            // A full-width rule closes each vaccine group. The single-row BCG group that follows
            // spans Y 360 to 383.
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 70;
            rectTemp.Y = intTempPosY+5;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("卡介苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);            
            intTempPosY += 23;
            //脊灰疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            // The polio group holds four dose rows, 383 to 475, and its label is placed 40 units
            // down within them.
            rectTemp.X = 52;
            rectTemp.Y = intTempPosY + 40;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("脊灰疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 75);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //百白破疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 45;
            rectTemp.Y = intTempPosY + 40;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("百白破疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            // The divider length 25 + 90 - 23 = 92 equals four rows, so it spans the DTP group
            // from 475 to 567.
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 90 - 23);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //白破疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            // Single-dose vaccines get one row with no dose divider and no dose number, so only
            // the label is printed.
            rectTemp.X = 67;
            rectTemp.Y = intTempPosY + 5;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("白破疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //麻风疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 67;
            rectTemp.Y = intTempPosY + 5;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("麻风疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //麻腮风疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 45;
            rectTemp.Y = intTempPosY + 15;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("麻腮风疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            // The divider length 25 + 46 - 25 = 46 covers the two MMR rows, 613 to 659.
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 46 - 25);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //麻腮疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 67;
            rectTemp.Y = intTempPosY + 5;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("麻腮疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //麻疹疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 52;
            rectTemp.Y = intTempPosY + 15;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("麻疹疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 50);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //A群流脑疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 55;
            rectTemp.Y = intTempPosY + 10;
            rectTemp.Width = 140f;
            // Long vaccine names are split over two lines with "\n" and placed 10 units down, so
            // they fit inside a two-row merged cell.
            e.Graphics.DrawString("A群流脑\n 疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 25);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);  
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //A+C流脑
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 50;
            rectTemp.Y = intTempPosY + 10;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("A+C群流脑\n  疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 25);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //乙脑(减毒)
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 50;
            rectTemp.Y = intTempPosY + 10;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("乙脑(减毒)\n  活疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 25);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //乙脑灭活
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 52;
            rectTemp.Y = intTempPosY + 32;
            rectTemp.Width = 140f;
            // The inactivated JE group has four rows, 866 to 958. The two-line label is placed 32
            // units down, near their middle.
            e.Graphics.DrawString("乙脑灭活\n  疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 67);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //甲肝减毒活疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 45;
            rectTemp.Y = intTempPosY + 5;
            rectTemp.Width = 160f;
            e.Graphics.DrawString("甲肝减毒活疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);           
            intTempPosY += 23;
            //甲肝灭活疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            rectTemp.X = 52;
            rectTemp.Y = intTempPosY + 8;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("甲肝灭活\n  疫苗", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            // Covers the two inactivated Hepatitis A rows, 981 to 1027. The table's fixed rows end
            // at 1027.
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 21);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130 + 657, intTempPosY);
            rectTemp.X = 143;
            rectTemp.Y = intTempPosY + 5;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //二类疫苗
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            // Heading row of the second-category section, at Y 1027 to 1050, in the bold subtitle
            // font. No column rules cross it because the main column rules stop at 1027.
            rectTemp.X = 52;
            rectTemp.Y = intTempPosY + 3;
            rectTemp.Width = 140f;
            e.Graphics.DrawString("二类疫苗", m_fotSubTitleFont, m_slbBrush, rectTemp, strfFormat);
            intTempPosY += 23;
            //竖线            
            e.Graphics.DrawLine(m_GridPen, 130, intTempPosY, 130, intTempPosY + 25 + 67 - 25-2);
            e.Graphics.DrawLine(m_GridPen, 170, intTempPosY, 170, intTempPosY + 25 + 40);
            e.Graphics.DrawLine(m_GridPen, 258, intTempPosY, 258, intTempPosY + 25 + 40);
            e.Graphics.DrawLine(m_GridPen, 346, intTempPosY, 346, intTempPosY + 25 + 40);
            e.Graphics.DrawLine(m_GridPen, 434, intTempPosY, 434, intTempPosY + 25 + 40);
            e.Graphics.DrawLine(m_GridPen, 522, intTempPosY, 522, intTempPosY + 25 + 40);
            e.Graphics.DrawLine(m_GridPen, 610, intTempPosY, 610, intTempPosY + 25 + 40);
            e.Graphics.DrawLine(m_GridPen, 698, intTempPosY, 698, intTempPosY + 25 + 40);
            // Rules at 1050, 1073 and 1096 start the three free rows. The second pass writes them
            // at 1032 + 23·n for n = 1 to 3, that is 1055, 1078 and 1101.
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);//横线
            intTempPosY += 23;            
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
            intTempPosY += 23;
            e.Graphics.DrawLine(m_GridPen, 40, intTempPosY, 40 + 747, intTempPosY);
           #endregion
            //接下来开始循环写数据到每个有效域上
            if ((m_objInoculateArrVO != null) && (m_objInoculateArrVO.Length > 0))
            {
                // Data pass. Each record is matched against the vaccine names below in a single
                // if/else chain, so it lands in at most one place. Matching uses ordinal,
                // case-sensitive string equality, so a name with extra spaces, or a different
                // spelling than those listed, drops to the second-category rows.
                int intColCount =  m_objInoculateArrVO.Length;
                // Counts the second-category records seen so far, starting at 1. It picks the free
                // row and caps how many are drawn.
                int intOtherPlusRowCount = 1;
                for (int i = 0; i < intColCount; i++)
                {
                    #region 乙肝
                    /**"乙肝"
                     **"乙肝疫苗"第1，2，3剂次之一写上日期和备注
                     **/
                    if ((m_objInoculateArrVO[i].m_strBacterinName == "乙肝疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "乙肝"))
                    {
                        // The dose count picks the row: 1, 2 and 3 give Y 296, 319 and 342. Any
                        // other dose count enters this branch but draws nothing, because it never
                        // reaches the second-category rows.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                // Dates go at X 175, 5 units inside the date column that starts at
                                // 170. The date string is printed as stored, with no reformatting.
                                rectTemp.X = 175;
                                rectTemp.Y = 296;
                                rectTemp.Width = 140f;
                                // The site, batch, expiry, maker and doctor columns are not filled
                                // from the record. If two records share a vaccine and dose, both
                                // are drawn at the same spot, one over the other.
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                // Remarks go at X 704, 6 units inside the remark column that
                                // starts at 698. They use a 260-wide layout rectangle.
                                rectTemp.X = 704;
                                rectTemp.Y = 296;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }

                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 319;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 319;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 3)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 342;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 342;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 卡介苗
                    /**"卡介苗"
                     **"卡介苗"第1剂次写上日期和备注
                     **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "卡介苗") &&
                        (m_objInoculateArrVO[i].m_intAcusCount_int == 1))
                    {
                        // Matches only when the name is "卡介苗" and the dose is 1, and then writes
                        // at Y 365. A BCG record with any other dose fails this test, falls
                        // through the chain, and prints as a second-category row with its name and
                        // dose.
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                        {
                            rectTemp.X = 175;
                            rectTemp.Y = 365;
                            rectTemp.Width = 140f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                        {
                            rectTemp.X = 704;
                            rectTemp.Y = 365;
                            rectTemp.Width = 260f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                    }
                    #endregion
                    #region 脊灰
                    /**"脊灰疫苗"
                    **"脊灰疫苗"第1,2,3,4剂次之一写上日期和备注
                    **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "脊灰疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "脊灰"))
                    {
                        // Polio doses 1 to 4 map to Y 388, 411, 434 and 457, the four rows
                        // starting at 383. Other dose counts draw nothing.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 388;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 388;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 411;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 411;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 3)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 434;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 434;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 4)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 457;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 457;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 百白破
                    /**"百白破疫苗"
                    **"百白破疫苗"第1,2,3,4剂次之一写上日期和备注
                    **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "百白破疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "百白破"))
                    {
                        // DTP doses 1 to 4 map to Y 480, 503, 526 and 549, the group starting at
                        // 475.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 480;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 480;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 503;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 503;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 3)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 526;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 526;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 4)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 549;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 549;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 白破
                    else if (((m_objInoculateArrVO[i].m_strBacterinName == "白破疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "白破")) &&
                        (m_objInoculateArrVO[i].m_intAcusCount_int == 1))
                    {
                        // DT is single-row at Y 572. The dose test is part of the match, so a DT
                        // record with a dose other than 1 prints as a second-category row.
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                        {
                            rectTemp.X = 175;
                            rectTemp.Y = 572;
                            rectTemp.Width = 140f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                        {
                            rectTemp.X = 704;
                            rectTemp.Y = 572;
                            rectTemp.Width = 260f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                    }
                    #endregion
                    #region 麻风
                    else if (((m_objInoculateArrVO[i].m_strBacterinName == "麻风疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "麻风")) &&
                        (m_objInoculateArrVO[i].m_intAcusCount_int == 1))
                    {
                        // The single 麻风 row is at Y 595. A dose other than 1 falls through to the
                        // second-category rows.
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                        {
                            rectTemp.X = 175;
                            rectTemp.Y = 595;
                            rectTemp.Width = 140f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                        {
                            rectTemp.X = 704;
                            rectTemp.Y = 595;
                            rectTemp.Width = 260f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                    }
                    #endregion
                    #region 麻腮风
                    /**"麻腮风疫苗"
                     **"麻腮风疫苗"第1,2剂次之一写上日期和备注
                     **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "麻腮风疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "麻腮风"))
                    {
                        // MMR doses 1 and 2 map to Y 618 and 641.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 618;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 618;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 641;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 641;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 麻腮
                    else if (((m_objInoculateArrVO[i].m_strBacterinName == "麻腮疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "麻腮")) &&
                        (m_objInoculateArrVO[i].m_intAcusCount_int == 1))
                    {
                        // The single 麻腮 row is at Y 664. A dose other than 1 falls through to the
                        // second-category rows.
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                        {
                            rectTemp.X = 175;
                            rectTemp.Y = 664;
                            rectTemp.Width = 140f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                        {
                            rectTemp.X = 704;
                            rectTemp.Y = 664;
                            rectTemp.Width = 260f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                    }
                    #endregion
                    #region 麻疹
                    /**"麻疹疫苗"
                     **"麻疹疫苗"第1,2剂次之一写上日期和备注
                     **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "麻疹疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "麻疹"))
                    {
                        // Measles doses 1 and 2 map to Y 687 and 710, the rows starting at 682.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 687;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 687;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 710;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 710;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region A群流脑
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "A群流脑疫苗") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "A群流脑"))
                    {
                        // Group A meningococcal doses 1 and 2 map to Y 733 and 756.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 733;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 733;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 756;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 756;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region A+C群流脑
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "A+C群流脑") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "A+C群流脑疫苗"))
                    {
                        // Group A+C doses 1 and 2 map to Y 779 and 802. The two accepted names are
                        // listed in the opposite order from the other branches, which does not
                        // change the result.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 779;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 779;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 802;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 802;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 乙脑（减毒）活
                    /**"乙脑（减毒）活疫苗"
                    **"乙脑（减毒）活疫苗"第1,2剂次之一写上日期和备注
                    **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "乙脑（减毒）活") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "乙脑(减毒)活")||
                        (m_objInoculateArrVO[i].m_strBacterinName == "乙脑（减毒）活疫苗")||
                        (m_objInoculateArrVO[i].m_strBacterinName == "乙脑"))
                    {
                        // Accepts four spellings: full-width parentheses, half-width parentheses,
                        // the name with the 疫苗 suffix, and the bare "乙脑". A bare "乙脑" record
                        // therefore lands in the live-vaccine rows, at Y 825 and 848 for doses 1
                        // and 2.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 825;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 825;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 848;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 848;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 乙脑灭活
                    /**"乙脑灭活疫苗"
                     **"乙脑灭活疫苗"第1,2,3,4剂次之一写上日期和备注
                     **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "乙脑灭活") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "乙脑灭活疫苗"))
                    {
                        // Inactivated JE doses 1 to 4 map to Y 871, 894, 917 and 940.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 871;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 871;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 894;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 894;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 3)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 917;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 917;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 4)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 940;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 940;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 甲肝减毒活
                    /**"甲肝减毒活疫苗"
                     **"甲肝减毒活疫苗"第1剂次写上日期和备注
                     **/
                    else if (((m_objInoculateArrVO[i].m_strBacterinName == "甲肝减毒活") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "甲肝减毒活疫苗")) &&
                        (m_objInoculateArrVO[i].m_intAcusCount_int == 1))
                    {
                        // The single live Hepatitis A row is at Y 963. A dose other than 1 falls
                        // through to the second-category rows.
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                        {
                            rectTemp.X = 175;
                            rectTemp.Y = 963;
                            rectTemp.Width = 140f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                        if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                        {
                            rectTemp.X = 704;
                            rectTemp.Y = 963;
                            rectTemp.Width = 260f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                        }
                    }
                    #endregion
                    #region 甲肝灭活
                    /**"甲肝灭活疫苗"
                     **"甲肝灭活疫苗"第1,2剂次之一写上日期和备注
                     **/
                    else if ((m_objInoculateArrVO[i].m_strBacterinName == "甲肝灭活") ||
                        (m_objInoculateArrVO[i].m_strBacterinName == "甲肝灭活疫苗"))
                    {
                        // Inactivated Hepatitis A doses 1 and 2 map to Y 986 and 1009, the last
                        // fixed rows before the second-category section.
                        if (m_objInoculateArrVO[i].m_intAcusCount_int == 1)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 986;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 986;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        else if (m_objInoculateArrVO[i].m_intAcusCount_int == 2)
                        {
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 1009;
                                rectTemp.Width = 140f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 1009;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                    }
                    #endregion
                    #region 其它的疫苗（二类苗）
                    //其它疫苗
                    else
                    {
                        // Every record not placed above arrives here. That includes single-dose
                        // vaccines recorded with a dose other than 1, and any unlisted name.
                        StringFormat strfFormatLocal;
                        // Only the first three such records are drawn, because only three free
                        // rows are ruled. The counter still rises for every later record, so the
                        // fourth and later are counted but never printed.
                        if (intOtherPlusRowCount < 4)//最大为3行
                        {
                            strfFormatLocal = new StringFormat();
                            strfFormatLocal.Alignment = StringAlignment.Center;
                            // Centres the name over the first column. A 260-wide rectangle
                            // starting at -45 has its centre at -45 + 130 = 85, which is midway
                            // between the table edge at 40 and the dose divider at 130.
                            rectTemp.X = -45;
                            // With the counter at 1, 2 and 3 this gives Y 1055, 1078 and 1101,
                            // each 5 below a free row's top rule.
                            rectTemp.Y = 1032 + 23 * intOtherPlusRowCount;
                            rectTemp.Width = 260f;
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_strBacterinName, m_fotContentFont, m_slbBrush, rectTemp, strfFormatLocal);
                            //剂次
                            strfFormatLocal = new StringFormat();
                            strfFormatLocal.Alignment = StringAlignment.Near;
                            rectTemp.X = 143;
                            rectTemp.Y = 1032 + 23 * intOtherPlusRowCount;
                            rectTemp.Width = 30f;
                            // The free rows have no preprinted dose number, so the record's dose
                            // count is printed at X 143 in a 30-wide cell.
                            e.Graphics.DrawString(m_objInoculateArrVO[i].m_intAcusCount_int.ToString(), m_fotContentFont, m_slbBrush, rectTemp, strfFormatLocal);
                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strInoculateDat_dat))
                            {
                                rectTemp.X = 175;
                                rectTemp.Y = 1032 + 23 * intOtherPlusRowCount;
                                rectTemp.Width = 140f;
                                // Uses the local Near format created for the dose cell. The remark
                                // below uses the shared strfFormat, which is also top-left.
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strInoculateDat_dat, m_fotContentFont, m_slbBrush, rectTemp, strfFormatLocal);
                            }

                            if (!string.IsNullOrEmpty(m_objInoculateArrVO[i].m_strRemark_vchr))
                            {
                                rectTemp.X = 704;
                                rectTemp.Y = 1032 + 23 * intOtherPlusRowCount;
                                rectTemp.Width = 260f;
                                e.Graphics.DrawString(m_objInoculateArrVO[i].m_strRemark_vchr, m_fotContentFont, m_slbBrush, rectTemp, strfFormat);
                            }
                        }
                        // Increments for every second-category record, whether drawn or not.
                        intOtherPlusRowCount++;
                    }
                    #endregion
                }
            }
        }
        #endregion
    }
}
