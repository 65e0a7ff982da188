/*
 * Prints one resident's postnatal 42-day visit form. It has a mother section built from a
 * cls42WomenView and a newborn section with one block per child row of a DataTable.
 * m_mthInitPrintTool creates the drawing objects, and the three-argument m_mthSetPrintInfo
 * supplies the records. m_mthInitPrintContent then builds the item array and the clsPrintContext
 * that m_mthPrintPage walks through. Each page call redraws the header and frame and prints lines
 * until Y reaches BottomY, requesting more pages while lines remain. The page number and Y
 * position are kept in fields between calls and reset with the context after the last page.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using System.Data;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 产后42天的打印工具
    /// </summary>
    public class clsAfterBirth42DaysInterviewPrintTool : infPrintTool
    {
        /// <summary>
        /// Layout in drawing units. RightX = 40 + 747 = 787, the frame's right edge. Pages break
        /// once the running Y reaches BottomY 1090. A frame of Height 1010 starting at Y 95 ends at
        /// 1105, above the page number at Y 1115.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 40 + 747,
            RowStep = 35,
            Width = 747,
            Height = 1010
        }
        #region private Field
        Font m_fotTitleFont;
        Font m_fotSubTitleFont;
        Font m_fotContentFont;
        Pen m_GridPen;
        SolidBrush m_slbBrush;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private cls42WomenView m_objWomanVO;
        private DataTable m_dtChildRecord;
        /// <summary>
        /// These persist across PrintPage calls. 105 is the first body row on each page, 10 below
        /// the frame top.
        /// </summary>
        private int m_intYPos = 105, m_intPages = 1;
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;
        #endregion

        #region infPrintTool Members
        /// <summary>
        /// Must run before printing and before m_mthDisposePrintTools, which releases these
        /// objects.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotContentFont = new Font("SimSun", 10.5F);
            this.m_fotSubTitleFont = new Font("SimSun", 12F, FontStyle.Bold);
            this.m_fotTitleFont = new Font("SimSun", 15F, FontStyle.Bold);
            this.m_GridPen = new Pen(Color.Black, 1F);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// This overload stores only the resident and the child table and leaves m_objWomanVO as it
        /// was. The argument must be a DataTable or null for the cast to succeed.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_dtRecord)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_dtChildRecord = (DataTable)p_dtRecord;
        }
        /// <summary>
        /// Sets all three inputs that m_mthSetPrintValue reads. The child table may be null, which
        /// yields a form with no child blocks.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, cls42WomenView p_objWomanVO, DataTable p_dtChildRecord)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objWomanVO = p_objWomanVO;
            this.m_dtChildRecord = p_dtChildRecord;
        }
        public void m_mthSetPrintContent(object p_objContent)
        {
        }
        public void m_mthInitPrintContent()
        {
            // Content is built when the mother's record exists.
            if (m_objWomanVO == null)
                MessageBox.Show("居民尚没有产后访视记录。", "提示", MessageBoxButtons.OK);
            else
                this.m_mthSetPrintValue();
        }
        public object m_objGetPrintInfo()
        {
            return null;
        }
        /// <summary>
        /// Releases the objects from m_mthInitPrintTool, so no page may be printed after this.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotContentFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotTitleFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }
        public void m_mthBeginPrint(object p_objPrintArg)
        { }
        /// <summary>
        /// The argument must be the PrintPageEventArgs of a PrintDocument page event.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        { }
        #endregion

        #region Private Method
        /// <summary>
        /// Draws the header, then prints item lines until the context runs out or Y reaches 1090
        /// with lines left. In that case HasMorePages is set, the page number is drawn, Y returns
        /// to 105 and the next call resumes where this one stopped.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // Checking for remaining lines keeps a page that ends exactly past BottomY from
                // requesting an empty extra page.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, this.m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }
            // After the last page, the context, page counter and Y are reset so another print run
            // starts at page 1.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, this.m_slbBrush, 390, 1115);
            this.m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        /// <summary>
        /// The title is centred at Y 30, the name, card number and resident code are drawn at Y 70,
        /// and the frame is drawn from Y 95.
        /// </summary>
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intYPos = (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.TopY;
            SizeF sizTitle = e.Graphics.MeasureString("产后42天访视记录表", this.m_fotTitleFont);
            // For a title measured at 240 wide, the offset is 373 - 120 = 253, giving X 293 once
            // the left margin of 40 is added.
            int intOffset = (int)((int)enmRectangleInfo.Width/2 - sizTitle.Width / 2.0F);
            e.Graphics.DrawString(@"产后42天访视记录表",
               this.m_fotTitleFont, this.m_slbBrush, 40 + intOffset, intYPos);
            intYPos += 40;
            //打印姓名
            e.Graphics.DrawString("姓名：" + this.m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR
                , this.m_fotSubTitleFont, this.m_slbBrush, 40, intYPos);
            //打印诊疗卡号
            e.Graphics.DrawString("诊疗卡号：" + this.m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR
              , this.m_fotSubTitleFont, this.m_slbBrush, 270, intYPos);
            //编码
            SizeF sizNO = e.Graphics.MeasureString("居民编号："+this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
            // Right-aligned: 787 minus the measured text width minus a 20 margin.
            e.Graphics.DrawString("居民编号：" + this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR
                , this.m_fotSubTitleFont, this.m_slbBrush, (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.RightX - sizNO.Width - 20, intYPos);
            intYPos+=25;

            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle((int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.LeftX, intYPos, (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.Width, (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.Height));
        }

        /// <summary>
        /// Builds the fixed items and then one item per child row. Slot 0 holds the mother section
        /// title, 1 the mother's details, 2 the doctor line and 3 the newborn section title, with
        /// children from slot 4 on. With two child rows the array has 6 items.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //定义每一条打印记录
            this.m_objPrintContentArr = new clsPrintContent[4 + (m_dtChildRecord == null ? 0 : m_dtChildRecord.Rows.Count)];
            // Every item is created and given to the context before any is filled. The setters
            // below fill them in place.
            for (int intIndex = 0; intIndex < this.m_objPrintContentArr.Length; intIndex++)
            {
                this.m_objPrintContentArr[intIndex] = new clsPrintContent();
            }
            this.m_objPrintContext = new clsPrintContext(this.m_objPrintContentArr);
            string strArrayInfo;
            string strTemp = string.Empty, strTemp2;
            object[] objPrint = new object[6];
            //打印标题
            strArrayInfo =string.Empty;
            // Section title item: empty content, bold title at X 50 and flag 0, so it occupies one
            // 25-unit row.
            objPrint[0] = string.Empty;
            objPrint[1] = "产妇产后42天访视";
            objPrint[2] = 50;
            objPrint[3] = 60;
            objPrint[4] = 727;
            objPrint[5] = 0;
            this.m_objPrintContentArr[0].m_ObjPrintLineInfo = objPrint;
            //第一条记录
            strArrayInfo += "检查日期：" + this.m_objWomanVO.m_datINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日") + "    产后天数：" + this.m_objWomanVO.m_intPOSTPARTUNODAY_INT;
            // The mother's details are one text with embedded line breaks. Values are joined as
            // text, so numeric fields print in their default string form.
            strArrayInfo += "\n血压：" + this.m_objWomanVO.m_intMSYSTOLICPR_INT + "/" + this.m_objWomanVO.m_intMDIASTOLICPR_INT +
                "；子宫收缩情况：" + this.m_objWomanVO.m_strUTERINERETRACTION_VCHR + "；";
            strArrayInfo += "血色素检查：" + this.m_objWomanVO.m_fltHAEMOGLOBIN_INT + "克；" +
                "体重：" + this.m_objWomanVO.m_fltBODYWEIGHT_INT + "Kg；";
            strArrayInfo += "乳房：" + this.m_objWomanVO.m_strBREAST_VCHR + "；" +
                "乳量：" + this.m_objWomanVO.m_strMILKSECRETION_VCHR
                + "\n";
            strArrayInfo += "附件：" + this.m_objWomanVO.m_strAPPENDAGE_VCHR;
            strArrayInfo += "宫颈：" + this.m_objWomanVO.m_strUTERINENECK_VCHR + "；" +
            "会阴：" + this.m_objWomanVO.m_strPERINEUM_VCHR +
            "；阴道：" + this.m_objWomanVO.m_strVAGINA_VCHR;
            strTemp = string.Empty;
            // Only codes 1 and 2 map to a label. Any other value leaves the incision text empty
            // after its label.
            if (m_objWomanVO.m_intAbdominalincision_int == 1) { strTemp = "愈合"; }
            if (m_objWomanVO.m_intAbdominalincision_int == 2) { strTemp = "发炎"; }
            strArrayInfo += "腹部切口："+strTemp + "；子宫：" + this.m_objWomanVO.m_strUTERINE_VCHR + "；恶露：" 
                + this.m_objWomanVO.m_strUTERINA_VCHR + "\n";
            strArrayInfo += "节育措施：" + this.m_objWomanVO.m_strbirthcontrolmeasure;
            strTemp2 = string.Empty;
            // The first three characters are feeding flags, with '1' meaning set. A null or
            // shorter field is padded with '0', so its missing flags count as not set.
            string strFeedingFlags = (m_objWomanVO.m_strFEEDINGPATTERNS_CHR ?? "").PadRight(3, '0');
            if (strFeedingFlags[0] == '1') { strTemp2 += "母乳、"; }
            if (strFeedingFlags[1] == '1') { strTemp2 += "人工、"; }
            if (strFeedingFlags[2] == '1') { strTemp2 += "混合"; }
            // Trim removes the list mark left after the last set feeding flag, so flags "110"
            // print the first two labels joined by one mark.
            strArrayInfo += "；喂养方式：" + strTemp2.Trim(new char[] { '、' });
            objPrint[0] = strArrayInfo;
            objPrint[1] = string.Empty;
            objPrint[2] = (int)enmRectangleInfo.LeftX+10;
            objPrint[3] = (int)enmRectangleInfo.TopY+30;
            objPrint[4] = (int)enmRectangleInfo.Width-20;
            objPrint[5] = 0;
            // The setter copies the six slots at once, so objPrint can be refilled for the next
            // item without changing this one.
            this.m_objPrintContentArr[1].m_ObjPrintLineInfo = objPrint;

            //第二条记录
            objPrint[0] = string.Empty;
            // Doctor item: title only, at X 590, with empty content. Flag 1 adds one row and the
            // empty content adds another, so it advances Y by 50.
            objPrint[1] = "检查医师：" + this.m_objWomanVO.m_strCHECKDOC;
            objPrint[2] = 590;
            objPrint[3] = 60;
            objPrint[4] = 200;
            objPrint[5] = 1;
            this.m_objPrintContentArr[2].m_ObjPrintLineInfo = objPrint;
            //其他记录
            //打印标题
            strArrayInfo = string.Empty;
            objPrint[0] = string.Empty;
            objPrint[1] = "新生儿产后42天访视";
            objPrint[2] = 50;
            objPrint[3] = 60;
            objPrint[4] = 727;
            objPrint[5] = 0;
            this.m_objPrintContentArr[3].m_ObjPrintLineInfo = objPrint;

            // Child items start after the four fixed slots.
            int intTureTotalCount = 4;

            // The null check in the loop condition lets a form with no child table print only the
            // mother section and the newborn title.
            for (int intIndex = 0; m_dtChildRecord != null && intIndex < m_dtChildRecord.Rows.Count; intIndex++)
            {
                strArrayInfo = string.Empty;
                DataRow drRow = this.m_dtChildRecord.Rows[intIndex];
                // Row values are joined as text, so a DBNull column prints as nothing between its
                // label and unit.
                strArrayInfo += "新生儿姓名：" + drRow["childname_vchr"] + "；" +
                    "身高：" + drRow["infantometer_int"] + "cm；" +
                    "体重：" + drRow["bodyweight_int"] + "Kg；";
                strArrayInfo += "吸吮能力：" + drRow["suckcapacity_vchr"] + "；" +
                "精神：" + drRow["spirit_vchr"] + "；" +
                "面色：" + drRow["complexion_name"] ;
                objPrint[0] = strArrayInfo;
                objPrint[1] = string.Empty;
                objPrint[2] = (int)enmRectangleInfo.LeftX + 10;
                objPrint[3] = (int)enmRectangleInfo.TopY + 30;
                objPrint[4] = (int)enmRectangleInfo.Width - 20;
                objPrint[5] = 0;
                // Each child row fills the next slot. Because the array was sized from the same
                // row count, the last row lands in the last slot.
                this.m_objPrintContentArr[intTureTotalCount++].m_ObjPrintLineInfo = objPrint;
            }
        }
        #endregion

        /// <summary>
        /// 每一条打印记录
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            clsPrintRichTextContext m_objPrintLineTool;

            string m_strTitle;

            int m_intTitlePosX;

            int m_intContentPosX;

            int m_intContentWidth;

            bool m_blnIsFirstPrint = true;

            //是否将内容打印在下一行
            int m_intContentAtNextLine = 1; 

            /// <summary>
            /// Each item has its own line tool, created with the body font size.
            /// </summary>
            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            /// <summary>
            /// Prints at most one content line per call, moving p_intPosY by 25 for each row used.
            /// The first call also draws the title in bold at the title X on the current row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    Font fntTemp = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntTemp, System.Drawing.Brushes.Black, this.m_intTitlePosX, p_intPosY);
                    this.m_blnIsFirstPrint = false;

                    // Flag 1 starts the content one row below the title. Flag 0 keeps the first
                    // content line on the title's row.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;

                    // If the line tool reports no content, the title still takes its own row.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // Reports to the context, through the inherited m_blnHaveMoreLine, whether this
                // item has lines left.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Lets the item be printed again from its title and first content line.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored. Otherwise slots 2 to 5 must parse as integers after
                    // ToString, or int.Parse throws.
                    if (value != null)
                    {
                        object[] objTemp = (object[])value;
                        this.m_strTitle = objTemp[1].ToString();
                        this.m_intTitlePosX = int.Parse(objTemp[2].ToString());
                        this.m_intContentPosX = int.Parse(objTemp[3].ToString());
                        this.m_intContentWidth = int.Parse(objTemp[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objTemp[5].ToString());
                        // The content text is handed to the line tool last, after the layout
                        // fields are set.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");
                    }
                }
            }
        }
    }
}
