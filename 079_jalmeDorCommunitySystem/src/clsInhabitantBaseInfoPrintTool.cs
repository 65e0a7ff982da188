/*
 * Prints a resident's basic information sheet with GDI+: a header block of personal fields inside
 * a ruled frame, followed by six history sections (drug allergy, disease, surgery, injury,
 * transfusion, family) printed line by line. Callers create the fonts and brushes with
 * m_mthInitPrintTool and pass the resident record and history lists through m_mthSetPrintInfo.
 * m_mthInitPrintContent then turns the lists into six clsPrintContent entries held by one
 * clsPrintContext. Each PrintPage event goes through m_mthPrintPage, which redraws the header and
 * pulls lines from the context until the page limit is reached or the text runs out. Page number,
 * vertical position and the context's progress persist in fields between events and are reset
 * after the last page, so the same tool can print again.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;  
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    public class clsInhabitantBaseInfoPrintTool : infPrintTool 
    {
        #region 变量声明
        /// <summary>
        /// Created in m_mthInitPrintTool and released in m_mthDisposePrintTools, like the other
        /// four drawing objects below; 15pt bold for the sheet title.
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 12pt bold, used for the name, card number and resident code row above the frame.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 10.5pt regular, used for the framed fields, the page number and the history text passed
        /// to the print context.
        /// </summary>
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Resident whose fields fill the header; m_mthInitPrintContent refuses to build content
        /// while this is null, and every header field is read from it on each page.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// The six lists hold the records for the six history sections, one list per section in the
        /// order the sections are printed; a null or empty list prints as "无".
        /// </summary>
        private List<clsAllergicRecord_VO> m_lstGMS;
        private List<clsMemberMedical_VO> m_lstJBS;
        private List<clsOperationHistory_VO> m_lstSSS;
        private List<clsWoundHistory_VO> m_lstWSS;
        private List<clsBloodHistory_VO> m_lstSXS;
        private List<clsFamilyMedical_VO> m_lstJZS;
        /// <summary>
        /// Prebuilt family history text, used in place of m_lstJZS only when m_intReadFromHIS is 1.
        /// </summary>
        private string m_strFamilyHistory = string.Empty;
        private int m_intReadFromHIS = 0;

        /// <summary>
        /// Current y position on the page; m_mthPrintTitle overwrites it with the y just below the
        /// header, and each printed history line advances it by 25.
        /// </summary>
        private int m_intYPos = 50;
        /// <summary>
        /// Page counter printed at the foot of each page; it goes back to 1 after the last page so
        /// the next print job starts at page 1.
        /// </summary>
        private int m_intPages = 1;                         //当前打印到第几页
     
        /// <summary>
        /// Built by m_mthSetPrintValue over m_objPrintContentArr and walked by m_mthPrintPageSub;
        /// it stays null until m_mthInitPrintContent has run with a resident set.
        /// </summary>
        private clsPrintContext m_objPrintContext = null;
        private clsPrintContent[] m_objPrintContentArr = null;
        #endregion

        #region infPrintTools 成员

        /// <summary>
        /// The argument is not read. This must run before any page is printed and before
        /// m_mthDisposePrintTools, because both use the fonts, pen and brush it creates.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Stores only the resident. The history lists and m_intReadFromHIS keep whatever they held
        /// before, which is null and 0 on a new instance, so each section would print "无".
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
        }

        /// <summary>
        /// Stores the references as passed, without copying. The text built from them is fixed when
        /// m_mthInitPrintContent runs, so later changes to the lists only show after that method is
        /// called again.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, System.Collections.Generic.List<clsAllergicRecord_VO> p_lstGMS, List<clsMemberMedical_VO> p_lstJBS, List<clsOperationHistory_VO> p_lstSSS, List<clsWoundHistory_VO> p_lstWSS, List<clsBloodHistory_VO> p_lstSXS, List<clsFamilyMedical_VO> p_lstJZS, string p_strFamilyHistory, int p_intReadFromHIS)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_lstGMS = p_lstGMS;
            this.m_lstJBS = p_lstJBS;
            this.m_lstSSS = p_lstSSS;
            this.m_lstWSS = p_lstWSS;
            this.m_lstSXS = p_lstSXS;
            this.m_lstJZS = p_lstJZS;
            this.m_strFamilyHistory = p_strFamilyHistory;
            this.m_intReadFromHIS = p_intReadFromHIS;
        }

        /// <summary>
        /// 设置打印行内容
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }

        /// <summary>
        /// Must be called after m_mthSetPrintInfo and before printing. With no resident it shows a
        /// prompt and leaves the print context unbuilt.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
            else
                m_mthSetPrintValue(); 
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Releases the five drawing objects made in m_mthInitPrintTool; calling it before that
        /// method, or twice, touches null or already disposed objects.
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
        /// The argument must be the PrintPageEventArgs of a PrintDocument.PrintPage event; any
        /// other type fails the cast with InvalidCastException.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        
        #endregion

        #region PrintPageEventArgs
        /// <summary>
        /// Draws one page: the header first, then history lines until the y position reaches 1090
        /// (enmRectangleInfo.BottomY) while more text remains. In that case it asks for another
        /// page and stops. The page number "第n页" is drawn at (390, 1115) on every page, whether or
        /// not more pages follow.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);
            // The context reports whether any of its six sections still has text; each call prints
            // at most one line and moves m_intYPos down.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                //判断是否还有下一页
                if (m_intYPos >= 1090 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Setting this makes the printing framework raise PrintPage again; the context
                    // keeps its position, so the next event continues with the following line.
                    e.HasMorePages = true;

                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont,
                     m_slbBrush, 390, 1115);

                    //如果还有下一页则设置好下一页的页码
                    m_intPages++;

                    //设置好下一页打印在第几行
                    m_intYPos = 50;
                    // Leaves the loop without touching the context, so unfinished lines carry
                    // over. The 50 set just above is replaced by m_mthPrintTitle on the next page,
                    // because the header is redrawn on every page.
                    break;
                }

            }
            // Only the last page gets here. Resetting the context, page number and y position lets
            // a later print or preview of the same document start from the beginning.
            if (!e.HasMorePages)
            {
                e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont,
                m_slbBrush, 390, 1115);
                m_objPrintContext.m_mthReset();
                m_intPages = 1;
                m_intYPos = 50;
            }
        }

        /// <summary>
        /// 打印标题 已经Y位置
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            // Header layout uses three columns at LeftX + 10, + 240 and + 490 (x = 50, 280, 530)
            // and rows 25 apart. The whole header is redrawn on every page.
            int intYPosition = (int)enmRectangleInfo.TopY;

            #region 打印表间信息
            int intX;
            SizeF sizSize;
            //打印标题‘个人基本信息表’
            sizSize = e.Graphics.MeasureString("个人基本信息表", this.m_fotTitleFont);
            // Places the title's midpoint at 40 + 30 + 343 = 413, the middle of the 40 to 787
            // frame. For a title 200 wide, intX = 30 + 343 − 100 = 273, and the text starts at x =
            // 313.
            intX = (int)((int)enmRectangleInfo.TopY + 343 - sizSize.Width / 2);
            e.Graphics.DrawString("个人基本信息表", this.m_fotTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + intX, intYPosition);

            intYPosition += 50;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX, intYPosition);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont,
                 m_slbBrush, (int)enmRectangleInfo.LeftX + 230, intYPosition);

            // The resident code is measured so it can be right-aligned 20 units inside RightX: a
            // string 180 wide starts at 787 − 180 − 20 = 587.
            sizSize = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont,
                 m_slbBrush, (int)enmRectangleInfo.RightX - sizSize.Width - 20, intYPosition);

            intYPosition += 20;
            // The frame starts at y = 30 + 50 + 20 = 100 and uses the enum's Width 747 and Height
            // 1060; the fields below are drawn inside it starting 20 lower.
            e.Graphics.DrawRectangle(m_GridPen,
                new Rectangle((int)enmRectangleInfo.LeftX, intYPosition,
                (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));

            //打印表格内容
            intYPosition += 20;
            e.Graphics.DrawString("性    别：" + m_objCurrentInhabitantVO.m_strSEX_VCHR, m_fotContentFont, 
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            // Dates are formatted as year, month, day with Chinese unit characters, for example
            // 1980年05月03日.
            e.Graphics.DrawString("出生日期：" + m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"),
                m_fotContentFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("国    籍：" + m_objCurrentInhabitantVO.m_strNATIONALITY_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("民    族：" + m_objCurrentInhabitantVO.m_strNATION_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("身份证号：" + m_objCurrentInhabitantVO.m_strIDCARD_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("生效日期：" + m_objCurrentInhabitantVO.m_dtmENABLEDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("失效日期：" + m_objCurrentInhabitantVO.m_dtmDISABLEDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("签发机构：" + m_objCurrentInhabitantVO.m_strISSUEORGAN_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("居住证号：" + m_objCurrentInhabitantVO.m_strRESIDENTCARD_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("工作日期：" + m_objCurrentInhabitantVO.m_dtmWORKDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("工作单位：" + m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("本人电话：" + m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("家庭电话：" + m_objCurrentInhabitantVO.m_strHOMEPHONE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("联 系 人：" + m_objCurrentInhabitantVO.m_strLINKMANNAME_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("联系电话：" + m_objCurrentInhabitantVO.m_strLINKMANPHONENUMBER_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("血    型：" + m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("RH血  型：" + m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("文化程度：" + m_objCurrentInhabitantVO.m_strCULTURE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("职    业：" + m_objCurrentInhabitantVO.m_strCAREER_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("婚姻状况：" + m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("籍    贯：" + m_objCurrentInhabitantVO.m_strNATIVE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("户口类型：" + m_objCurrentInhabitantVO.m_strCENSUSTYPE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            e.Graphics.DrawString("居民类型：" + m_objCurrentInhabitantVO.m_strMEMBERTYPE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            intYPosition += 25;
            e.Graphics.DrawString("常住类型：" + m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("居住情况：" + m_objCurrentInhabitantVO.m_strBIDECASE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);

            #region 家庭地址长自动换行打印
            string sFamilyAddress = "";
            // Joins the six address parts with no separator; string concatenation treats a null
            // part as empty, so missing parts just drop out.
            sFamilyAddress = this.m_objCurrentInhabitantVO.m_strADDRESSPROVINCE_VCHR +
                                this.m_objCurrentInhabitantVO.m_strADDRESSCITY_VCHR +
                                this.m_objCurrentInhabitantVO.m_strADDRESSCOUNTY_VCHR +
                                this.m_objCurrentInhabitantVO.m_strADDRESSVILLAGE_VCHR +
                                this.m_objCurrentInhabitantVO.m_strADDRESSHAMLET_VCHR +
                                this.m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR;
            // Addresses longer than 12 characters do not fit after the label in the third column.
            // They are drawn in a smaller 8.5pt font into a 180 × 25 box starting at x = 600,
            // where the text may wrap onto a second line.
            if (!string.IsNullOrEmpty(sFamilyAddress) && sFamilyAddress.Length > 12)
            {
                e.Graphics.DrawString("家庭地址：", m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);
                Font drawFont = m_fotContentFont;
                RectangleF drawRectF = new RectangleF((int)enmRectangleInfo.LeftX + 10 + 550, intYPosition, 180, 25);
                StringFormat widthFormat = new StringFormat();
                drawFont = new Font("宋体", 8.5f);
                widthFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                e.Graphics.DrawString(sFamilyAddress, drawFont, Brushes.Black, drawRectF, widthFormat);
                // Adds 8 on top of the usual 25, so the next row clears a second line wrapped
                // inside the box.
                intYPosition += 8;
            }
            else
            {
                e.Graphics.DrawString("家庭地址：" + sFamilyAddress, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);
            }
            #endregion

            intYPosition += 25;
            e.Graphics.DrawString("遗传病史：" + m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
            e.Graphics.DrawString("残疾情况：" + m_objCurrentInhabitantVO.m_strDEFORMITYCASE_VCHR, m_fotContentFont,
                m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

            #region 户籍地址长自动换行打印
            string sHouRegister = "";
            sHouRegister = this.m_objCurrentInhabitantVO.m_strREGISTADDRESS_VCHR;
            // Same rule as the family address, but in the middle column: the registered address
            // goes into a 190 × 25 box at x = 350 when it is longer than 12 characters.
            if (!string.IsNullOrEmpty(sHouRegister) && sHouRegister.Length > 12)
            {
                e.Graphics.DrawString("户口地址：", m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
                Font drawFont = m_fotContentFont;
                RectangleF drawRectF = new RectangleF((int)enmRectangleInfo.LeftX + 10 + 300, intYPosition, 190, 25);
                StringFormat widthFormat = new StringFormat();
                drawFont = new Font("宋体", 8.5f);//用来调整字体的大小  
                widthFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                e.Graphics.DrawString(sHouRegister, drawFont, Brushes.Black, drawRectF, widthFormat);
                intYPosition += 8;
            }
            else
                e.Graphics.DrawString("户口地址：" + sHouRegister, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            #endregion

            intYPosition += 25;
            // A fee type under 11 characters shares its row with email and postal code, with the
            // death flag on the row below. A longer one gets its own row, pushing email, postal
            // code and the death flag one row down, and the death time one row further.
            if (m_objCurrentInhabitantVO.m_strFEETYPE_VCHR.Length < 11)
            {
                e.Graphics.DrawString("医费承担：" + m_objCurrentInhabitantVO.m_strFEETYPE_VCHR, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
                e.Graphics.DrawString("电子邮箱：" + m_objCurrentInhabitantVO.m_strEMAILADDRESS_VCHR, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
                e.Graphics.DrawString("邮政编码：" + m_objCurrentInhabitantVO.m_strPOSTALCODE_VCHR, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

                intYPosition += 25;
                // Only a value of exactly 1 counts as deceased; any other value prints "否", and
                // the death date is printed only in the deceased case.
                e.Graphics.DrawString("是否死亡：" + (m_objCurrentInhabitantVO.m_intDEATH_INT == 1 ? "是" : "否"), m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
                if (m_objCurrentInhabitantVO.m_intDEATH_INT == 1)
                    e.Graphics.DrawString("死亡时间：" +
                        (m_objCurrentInhabitantVO.m_intDEATH_INT == 1 ?
                        m_objCurrentInhabitantVO.m_dtmDEATHDATE_DAT.ToString("yyyy年MM月dd日") : ""), m_fotContentFont,
                        m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
            }
            else
            {
                e.Graphics.DrawString("医费承担：" + m_objCurrentInhabitantVO.m_strFEETYPE_VCHR, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);

                intYPosition += 25;
                e.Graphics.DrawString("电子邮箱：" + m_objCurrentInhabitantVO.m_strEMAILADDRESS_VCHR, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
                e.Graphics.DrawString("邮政编码：" + m_objCurrentInhabitantVO.m_strPOSTALCODE_VCHR, m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 230, intYPosition);
                e.Graphics.DrawString("是否死亡：" + (m_objCurrentInhabitantVO.m_intDEATH_INT == 1 ? "是" : "否"), m_fotContentFont,
                    m_slbBrush, (int)enmRectangleInfo.LeftX + 10 + 480, intYPosition);

                if (m_objCurrentInhabitantVO.m_intDEATH_INT == 1)
                {
                    intYPosition += 25;
                    e.Graphics.DrawString("死亡时间：" +
                        (m_objCurrentInhabitantVO.m_intDEATH_INT == 1 ?
                        m_objCurrentInhabitantVO.m_dtmDEATHDATE_DAT.ToString("yyyy年MM月dd日") : ""), m_fotContentFont,
                        m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intYPosition);
                }
            }
            #endregion

            
            // Leaves a 50-unit gap below the last header row. The history sections in
            // m_mthPrintPageSub start from this y, which is why the header must be drawn before
            // any content line.
            m_intYPos = intYPosition + 50;
        }

        #endregion

        #region 赋值
        /// <summary>
        /// Builds six empty clsPrintContent entries, wraps them in a fresh clsPrintContext, and
        /// then gives each entry its text and layout. Every run replaces the previous context, so
        /// printing restarts from the first section.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            m_objPrintContentArr = new clsPrintContent[6];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);


            #region  药物过敏史
            string sGMS = string.Empty;
            // One six-slot array is refilled for every section: [0] text, [1] title, [2] title x,
            // [3] content x, [4] content width, [5] 1 to start the text on the line below the
            // title. Reusing it works because the property setter reads the values out when each
            // one is assigned.
            object[] objContentAndTitle = new object[6];

            if (m_lstGMS != null && m_lstGMS.Count > 0)                              //药物过敏史
            {
                clsAllergicRecord_VO objAll;
                for (int i = 0; i < m_lstGMS.Count; i++)
                {
                    objAll = (clsAllergicRecord_VO)m_lstGMS[i];
                    // Each allergy becomes "drug，过敏时间：date；"; two records give two such segments
                    // joined end to end, each with a trailing "；".
                    sGMS += objAll.m_strALLERGICREMEDY_VCHR + "，过敏时间：" + objAll.m_strALLERGICDATE_DAT + "；";
                }                
                objAll = null;
            }
            else
                sGMS = "无";

            objContentAndTitle[0] = sGMS;
            objContentAndTitle[1] = "药物过敏史：";
            // Every section uses the same layout: title at x = 50, text at x = 80 and 707 wide (80
            // + 707 = 787, the frame's right edge), starting on the next line.
            objContentAndTitle[2] = 50;
            objContentAndTitle[3] = 80;
            objContentAndTitle[4] = 707;
            objContentAndTitle[5] = 1;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objContentAndTitle;

            #endregion

            #region  疾病史
            string sJBS = string.Empty;
            if (m_lstJBS != null && m_lstJBS.Count > 0)                                                               //疾病史
            {
                clsMemberMedical_VO objJBS;
                for (int i = 0; i < m_lstJBS.Count; i++)
                {
                    objJBS = (clsMemberMedical_VO)m_lstJBS[i];

                    // Entries here are separated by "\n" rather than "；", so each disease starts
                    // on its own line; the trailing "\n" is removed below.
                    sJBS = sJBS + "疾病名称：" + objJBS.m_strDiseaseName_vchr + "，患病时间：" +
                        objJBS.m_strHappenDate_dat + "，治愈时间：" + objJBS.m_strHealDate_dat + "，治疗效果：" +
                        objJBS.m_strHealEffect_vchr + "\n";
                }
                // Drops the final "\n" added by the loop; the list holds at least one record here,
                // so the string is never empty at this point.
                sJBS = sJBS.Substring(0, sJBS.Length - 1);
                objJBS = null;
            }
            else
                sJBS = "无";

            objContentAndTitle[0] = sJBS;
            objContentAndTitle[1] = "疾病史：";
            objContentAndTitle[2] = 50;
            objContentAndTitle[3] = 80;
            objContentAndTitle[4] = 707;
            objContentAndTitle[5] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objContentAndTitle;

            #endregion

            #region 手术史
            string sSSS = string.Empty;
            if (m_lstSSS != null && m_lstSSS.Count > 0)                        //手术史
            {
                clsOperationHistory_VO objSSS;
                for (int i = 0; i < m_lstSSS.Count; i++)
                {
                    objSSS = (clsOperationHistory_VO)m_lstSSS[i];
                    sSSS = sSSS + "手术名称：" + objSSS.m_strOPERATIONNAME_VCHR + "，手术时间：" + objSSS.m_strOPERATIONDATE_DAT + "；";
                }
                objSSS = null;
            }
            else
                sSSS = "无";

            objContentAndTitle[0] = sSSS;
            objContentAndTitle[1] = "手术史：";
            objContentAndTitle[2] = 50;
            objContentAndTitle[3] = 80;
            objContentAndTitle[4] = 707;
            objContentAndTitle[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objContentAndTitle;
            #endregion

            #region 外伤史
            string sWSS = string.Empty;
            if (m_lstWSS != null && m_lstWSS.Count > 0)                        //外伤史
            {
                clsWoundHistory_VO objWSS;
                for (int i = 0; i < m_lstWSS.Count; i++)
                {
                    objWSS = (clsWoundHistory_VO)m_lstWSS[i];
                    sWSS = sWSS + "外伤名称：" + objWSS.m_strWOUNDNAME_VCHR + "，外伤时间：" + objWSS.m_strWOUNDDATE_DAT + "；";
                }
                objWSS = null;
            }
            else
                sWSS = "无";

            objContentAndTitle[0] = sWSS;
            objContentAndTitle[1] = "外伤史：";
            objContentAndTitle[2] = 50;
            objContentAndTitle[3] = 80;
            objContentAndTitle[4] = 707;
            objContentAndTitle[5] = 1;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objContentAndTitle;
            #endregion

            #region 输血史
            string sSXS = string.Empty;
            if (m_lstSXS != null && m_lstSXS.Count > 0)                        //输血史
            {
                clsBloodHistory_VO objSXS;
                for (int i = 0; i < m_lstSXS.Count; i++)
                {
                    objSXS = (clsBloodHistory_VO)m_lstSXS[i];
                    sSXS = sSXS + "输血原因：" + objSXS.m_strBLOODREASON_VCHR + "，输血时间：" + objSXS.m_strBLOODDATE_DAT + "；";
                }
                objSXS = null;
            }
            else
                sSXS = "无";

            objContentAndTitle[0] = sSXS;
            // This title has no trailing "：", unlike the other five sections.
            objContentAndTitle[1] = "输血史";
            objContentAndTitle[2] = 50;
            objContentAndTitle[3] = 80;
            objContentAndTitle[4] = 707;
            objContentAndTitle[5] = 1;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objContentAndTitle;
            #endregion

            #region 家族史
            string sJZS = string.Empty;
            // With the flag at 1 the supplied text is used as is, even when it is empty; "无" is
            // printed only in the list-based branch.
            if (this.m_intReadFromHIS == 1)
            {
                sJZS = m_strFamilyHistory;
            }
            else
            {
                if (m_lstJZS != null && m_lstJZS.Count > 0)                        //家族史
                {
                    clsFamilyMedical_VO objJZS;
                    for (int i = 0; i < m_lstJZS.Count; i++)
                    {
                        objJZS = (clsFamilyMedical_VO)m_lstJZS[i];
                        // Each family record becomes "疾病名称：name，关系：relation；".
                        sJZS = sJZS + "疾病名称：" + objJZS.m_strDISEASENAME_VCHR + "，关系：" + objJZS.m_strRELATION_VCHR + "；";
                    }
                    objJZS = null;
                }
                else
                    sJZS = "无";
            }

            objContentAndTitle[0] = sJZS;
            objContentAndTitle[1] = "家族史：";
            objContentAndTitle[2] = 50;
            objContentAndTitle[3] = 80;
            objContentAndTitle[4] = 707;
            objContentAndTitle[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objContentAndTitle;
            #endregion
        }
        #endregion

        #region PrintContent
        /// <summary>
        /// One history section on the page: a bold title followed by its text, handed out one line
        /// per call through the rich-text line tool. Progress is kept in m_blnIsFirstPrint and in
        /// the line tool until m_mthReset restarts it.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;             //标题位置，起始位置
            private int m_intContentPosX;           //内容的位置
            private int m_intContentWidth;          //内容的宽度
            private bool m_blnIsFirstPrint = true;  //是否是第一次打印
            /// <summary>
            /// 1 moves the text to the line below the title; any other value starts the text on the
            /// title's own line, at m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1; //内容是否起始位置在下一行
            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// The first call draws the title at the current y. When the text is to start below it,
            /// y moves down 25; when there is no text at all, y moves a further 25 to leave a gap.
            /// Each call then prints at most one line and adds 25. Example: title at 400 with the
            /// flag at 1 puts the first text line at 425 and returns y = 450.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {               
                if (m_blnIsFirstPrint)
                {
                    Font fnt = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fnt, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)//内容位置是否开始位置在下一行
                        p_intPosY += 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);

                    p_intPosY += 25;
                }
                
                // The inherited m_blnHaveMoreLine tells the caller whether this section needs
                // another call. It is checked after printing, so the final line clears it at once.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restores the first-print state and rewinds the line tool, so the section prints
            /// again from its title on the next job.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                // A null value is ignored and leaves the previous settings. Otherwise the six
                // slots are read in the order described in m_mthSetPrintValue; int.Parse throws
                // FormatException if a position slot does not hold a number.
                set
                {
                    if (value != null)
                    {
                        object[] objInfo = (object[])value;
                        this.m_strTitle = objInfo[1].ToString();
                        this.m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        this.m_intContentPosX = int.Parse(objInfo[3].ToString());
                        this.m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());

                        // Loads slot 0 into the line tool as the text to print; slot 0 must be
                        // non-null, since ToString is called on it.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// Page geometry shared by the header and the page-break test: frame edges at x = 40 and
        /// 787 and y = 30 and 1090, with Width 747 and Height 1060 derived from them.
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
    }
}
