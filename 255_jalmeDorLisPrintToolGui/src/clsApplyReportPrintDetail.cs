/*
 * Draws a laboratory application form onto one printed page as an infPrintRecord implementation.
 * The caller hands the form data to m_mthInitPrintContent and the PrintDocument to
 * m_mthInitPrintTool. m_mthInitPrintTool derives the print width, left margin and spacings from
 * the paper size. For each job the caller then calls m_mthBeginPrint and m_mthPrintPage, which
 * wraps the page Graphics in a drawing helper and runs the sections in a fixed order. The sections
 * share one vertical cursor, m_intCurrentY, and two remembered Y positions, so the divider line
 * and the right column can be placed after the left column and bottom row are drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Function:申请单打印细节类
    /// </summary>
    public class clsApplyReportPrintDetail : infPrintRecord
    {
        #region Memeber Variables
        /// <summary>
        /// Body
        /// </summary>
        internal string m_strPatientName = "姓名:";
        internal string m_strSex = "性别:";
        internal string m_strAge = "年龄:";
        internal string m_strPatientCardNO = "诊疗卡号:";
        internal string m_strInPatientNo = "住院号:";
        internal string m_strDepartment = "科  室:";
        internal string m_strBedNo = "床  号:";
        internal string m_strSampleID = "条码号:";
        internal string m_strSampleType = "检验标本:";
        internal string m_strDiagnosis = "临床诊断:";
        internal string m_strCollectName = "采样人员:";
        internal string m_strCollectTime = "采样时间:";
        internal string m_strSendTime = "送检时间:";
        internal string m_strCheckAim = "检验目的:";
        internal string m_strChargeInfo = "收费信息:";
        internal string m_strSendDoctor = "送检医生:";
        internal string m_strEmergency = "是否急诊:";

        /// <summary>
        /// Set to the hjalriria name from the global settings in the constructor; it is drawn
        /// centred as the first line of the form.
        /// </summary>
        internal string m_strReportTitle = null;
        /// <summary>
        /// Paper width less 20 units. Every horizontal position below is a fraction of it; an
        /// 850-wide paper gives 830 here.
        /// </summary>
        internal int m_intPrintWidth;
        internal int m_intPrintHeight;
        /// <summary>
        /// Left margin of 8 percent of the print width: 830 gives (int)66.4 = 66.
        /// </summary>
        internal int m_intStartX;
        internal int m_intStartY;
        internal int m_intEndY;
        internal int m_intTitleSpace;
        internal int m_intItemSpace;
        internal int m_intImgSpace;
        internal int m_intImgPrintWidth;
        /// <summary>
        /// Y of the second header row, recorded by the top section. The vertical divider starts
        /// here, and the right column begins 15 units below it.
        /// </summary>
        private int m_intLineStart;
        /// <summary>
        /// Y of the bottom rule, recorded by the bottom section and used as the lower end of the
        /// vertical divider.
        /// </summary>
        private int m_intLineEnd;

        /// <summary>
        /// Fonts
        /// </summary>
        internal Font m_fntReportTitle;
        internal Font m_fntElmentTitle;
        internal Font m_fntElment;
        internal Font m_fntItemTitle;
        internal Font m_fntItem;
        internal Font m_fntBarcode;

        /// <summary>
        /// 打印对象
        /// </summary>
        private clsLisApplyReportInfo_VO _objApplyReportInfo;
        private clsLisApplyReportInfo_VO m_objApplyReportInfo
        {
            get { return _objApplyReportInfo; }
            set { _objApplyReportInfo = value; }
        }

        /// <summary>
        /// Drawing helper bound to the current page's Graphics. It is rebuilt for every page in
        /// m_mthPrintPage, so the drawing sections only work when called from there.
        /// </summary>
        internal clsCommonPrintMethod m_printMethodTool;
        internal PrintPageEventArgs m_printPageEventArgs;
        #endregion

        #region LAYOUT VARS
        internal PrintDocument m_printDoc;
        /// <summary>
        /// Vertical cursor shared by all sections: each one draws at this Y and then advances it by
        /// the drawn text height plus a spacing.
        /// </summary>
        internal int m_intCurrentY = 0;


        #endregion


        public clsApplyReportPrintDetail()
        {
            #region FONTS
            // The title is read once at construction, so a later change to the global settings
            // does not reach this object.
            m_strReportTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            // The title font is the largest; the barcode text gets its own bold font, and labels
            // use a larger font than their values.
            m_fntReportTitle = new Font("SimSun", 16, FontStyle.Bold);
            m_fntElmentTitle = new Font("SimSun", 11, FontStyle.Regular);
            m_fntElment = new Font("SimSun", 9, FontStyle.Regular);
            m_fntBarcode = new Font("SimSun", 12, FontStyle.Bold);

            #endregion
        }



        /// <summary>
        /// 打印报告单顶部
        /// </summary>
        private void m_mthPrintReportTop()
        {
            // With no form data set, the header draws nothing and leaves the cursor unchanged.
            if (m_objApplyReportInfo == null)
            {
                return;
            }
            float fltTitleWidth = m_printMethodTool.m_fltGetStringWidth(m_strReportTitle, m_fntReportTitle);
            float fltLocX = m_intStartX;
            // Column positions as fractions of the print width. With 830, the inpatient number
            // sits at 298.8, the bed number at 547.8 and the barcode at 730.4 + 10.
            float fltLocX1 = m_intPrintWidth * 0.36f;
            float fltLocX2 = m_intPrintWidth * 0.66f;
            float fltLocy = m_intPrintWidth * 0.88f;
            // The title, the barcode text (prefixed with an asterisk) and the card number are all
            // drawn on the first row before the cursor moves.
            m_printMethodTool.m_mthPrintTitle(m_strReportTitle, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            
            m_printMethodTool.m_mthDrawString("*" + m_objApplyReportInfo.m_strBarCode, m_fntBarcode, fltLocy+10, m_intCurrentY);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strPatientCardNO, m_objApplyReportInfo.m_strOutPatientNO, fltLocX, m_intCurrentY);


            // Advances by one title-font line plus the title spacing, so the second row clears the
            // larger title text. Convert.ToInt32 rounds the measured float height.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strReportTitle, m_fntReportTitle)) + m_intTitleSpace;
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strInPatientNo, m_objApplyReportInfo.m_strPatientInHjalririaNO, fltLocX1, m_intCurrentY);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strBedNo, m_objApplyReportInfo.m_strBedNO, fltLocX2, m_intCurrentY);
            // The rule runs from the left margin to the print width, 3 units above the second row,
            // and separates that row from the title row.
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intPrintWidth, m_intCurrentY - 3);

            // The cursor is not advanced here, so the left column's first line shares this Y with
            // the inpatient and bed numbers.
            m_intLineStart = m_intCurrentY;
        }
        /// <summary>
        /// 打印左边的项目列表
        /// </summary>
        private void m_mthPrintLeftInfo()
        {
            #region 左边病人详细资料

            // Each line draws a label in the element-title font and its value in the smaller
            // element font. It then advances by the label's height plus m_intImgSpace (10).
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strPatientName, m_objApplyReportInfo.m_strPatientName, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strPatientName, m_fntElmentTitle)) + m_intImgSpace;
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strSex, m_objApplyReportInfo.m_strSex, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSex, m_fntElmentTitle)) + m_intImgSpace;
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strAge, m_objApplyReportInfo.m_strAge, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strAge, m_fntElmentTitle)) + m_intImgSpace;

            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strSampleType, m_objApplyReportInfo.m_strSampleType, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleType, m_fntElmentTitle)) + m_intImgSpace;
            string strDiagnosis = null;
            // A null or empty diagnosis is replaced by a fixed placeholder, so the diagnosis line
            // is never blank.
            if (string.IsNullOrEmpty(m_objApplyReportInfo.m_strDiagnose))
            {
                strDiagnosis = "[无]";
            }
            else
            {
                strDiagnosis = m_objApplyReportInfo.m_strDiagnose;
            }
            // The diagnosis label and its text go on separate lines, unlike the label/value pairs
            // above.
            m_printMethodTool.m_mthDrawString(m_strDiagnosis, m_fntElmentTitle, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strDiagnosis, m_fntElmentTitle)) + m_intImgSpace;
            m_printMethodTool.m_mthDrawString(strDiagnosis, m_fntElment, m_intStartX, m_intCurrentY);
            // After the diagnosis text the cursor moves nine of its line heights plus spacing,
            // whatever the text's length. A 14-unit line height moves 14 * 9 + 10 = 136 units.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strDiagnosis, m_fntElment)) * 9 + m_intImgSpace;
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strCollectName, m_objApplyReportInfo.m_strCollector, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strCollectName, m_fntElmentTitle)) + m_intImgSpace;
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strCollectTime, m_objApplyReportInfo.m_strCollectDat, m_intStartX, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strCollectTime, m_fntElmentTitle)) + m_intImgSpace;

            #endregion
        }

        /// <summary>
        /// 打印右边的信息
        /// </summary>
        private void m_mthPrintRightInfo()
        {
            #region 右边检验信息

            // Labels start at 42 percent of the width and values at 45 percent, right of the
            // divider at 38 percent. With 830 these are 348.6 and 373.5.
            float fltLocX1 = m_intPrintWidth * 0.42f;
            float fltLocY = m_intPrintWidth * 0.45f;
            //检验信息
            m_intCurrentY = m_intLineStart + 15;
            // This section runs last and resets the cursor to 15 units below the header's second
            // row, so it draws beside the left column rather than under the bottom row.
            m_printMethodTool.m_mthDrawString(m_strCheckAim, m_fntElmentTitle, fltLocX1, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strCheckAim, m_fntElmentTitle)) + m_intImgSpace;

            m_printMethodTool.m_mthDrawString(m_objApplyReportInfo.m_strCheckContent, m_fntElment, fltLocY,m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objApplyReportInfo.m_strCheckContent, m_fntElment)) + m_intImgSpace;

            // An extra 10 units separate the check content from the charge block.
            m_intCurrentY += 10;
            m_printMethodTool.m_mthDrawString(m_strChargeInfo, m_fntElmentTitle, fltLocX1, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strChargeInfo, m_fntElmentTitle)) + m_intImgSpace;

            m_printMethodTool.m_mthDrawString(m_objApplyReportInfo.m_strChargeInfo, m_fntElment, fltLocY,m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objApplyReportInfo.m_strChargeInfo, m_fntElment)) + m_intImgSpace;
            #endregion
        }

        /// <summary>
        /// 打印底部信息
        /// </summary>
        private void m_mthPrintReportBotton()
        {
            // Bottom row positions: send time at the left margin, send doctor at 46 percent and
            // emergency at 80 percent. With 830 these are 66, 381.8 and 664.
            float fltLocX1 = m_intStartX;
            float fltLocY = m_intPrintWidth * 0.46f;
            float fltLocY1 = m_intPrintWidth * 0.8f;
            // The rule is drawn at the cursor left by the left column, so the bottom row follows
            // the collection time. Its Y is kept as the lower end of the divider.
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY, m_intPrintWidth, m_intCurrentY);
            m_intLineEnd = m_intCurrentY;

            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strSendTime, m_objApplyReportInfo.m_strApplyDat, fltLocX1, m_intCurrentY);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strSendDoctor, m_objApplyReportInfo.m_strApplyer, fltLocY, m_intCurrentY);
            // Only the exact string "1" prints the affirmative value; null, empty or any other
            // value prints the negative one.
            if (m_objApplyReportInfo.m_strEmergency == "1")
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strEmergency, "是", fltLocY1, m_intCurrentY);
            }
            else
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strEmergency, "否", fltLocY1, m_intCurrentY);
            }
            
        }

        private void m_mthPrintReportVerticalLine()
        {
            // The divider sits at 38 percent of the width and runs from the second header row to
            // the bottom rule. It needs both recorded Y positions, so it must run after the top
            // and bottom sections.
            m_printMethodTool.m_mthDrawLine(m_intPrintWidth * 0.38f, m_intLineStart, m_intPrintWidth * 0.38f, m_intLineEnd);
        }
        #region infPrintRecord 成员

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintContent(object p_objArg)
        {
            // A direct cast: any object other than a clsLisApplyReportInfo_VO throws
            // InvalidCastException, and null is stored as it is.
            m_objApplyReportInfo = (clsLisApplyReportInfo_VO)p_objArg;
        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // A null argument leaves the previous layout values in place.
            if (p_objArg == null)
                return;
            m_printDoc = (PrintDocument)p_objArg;
            if (m_printDoc == null)
                return;
            PageSettings pageSetting = m_printDoc.DefaultPageSettings;
            // PaperSize is measured in hundredths of an inch; 20 is taken off the width before any
            // fraction is applied.
            m_intPrintWidth = pageSetting.PaperSize.Width - 20;
            m_intPrintHeight = pageSetting.PaperSize.Height;
            m_intStartX = (int)(m_intPrintWidth * 0.08);//page left space

            // The top margin and spacings are fixed values and do not scale with the paper size.
            m_intStartY = 10;//top space
            m_intEndY = 0;
            m_intTitleSpace = 2;//打印时候的标题与内容之间的距离
            m_intItemSpace = 1;//各个内容之间的距离
            m_intImgSpace = 10;//打印时候的图片与内容之间的距离
        }

        /// <summary>
        /// 释放打印工具的资源
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {

        }

        /// <summary>
        /// 开始打印之前的逻辑
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Restarts the cursor at the top margin for each job, so preview and print on the same
            // object both start from the top.
            m_intCurrentY = m_intStartY;

        }

        /// <summary>
        /// 打印，添加逻辑
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_printPageEventArgs = (PrintPageEventArgs)p_objPrintArg;
            // A new helper is built from each page's Graphics, because that Graphics object
            // belongs only to this page event.
            m_printMethodTool = new clsCommonPrintMethod(m_printPageEventArgs.Graphics);
            // The cursor is reset here as well, so each PrintPage call redraws the whole form from
            // the top margin.
            m_intCurrentY = m_intStartY;
            //打印
            m_mthPrintAll();
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        ///获得打印的内容占用的大小
        /// </summary>
        /// <param name="p_intPrintWidth">可打印区域的宽度</param>
        /// <param name="p_docGraphics">文档的Graphics对象</param>
        /// <returns></returns>
        public SizeF m_SFGetPrintSize(int p_intPrintWidth, Graphics p_docGraphics)
        {
            // Returns a zero size; the content is not measured.
            return new SizeF();
        }


        /// <summary>
        /// Order matters. The bottom section uses the cursor left by the left column, and the
        /// divider needs the Y values recorded by the top and bottom sections. The right column
        /// resets the cursor, so it runs last.
        /// </summary>
        private void m_mthPrintAll()
        {
            //打印报告单顶部，包括报告单表头，报告单描述，报告单标记号
            m_mthPrintReportTop();
            //打印病人基本信息(姓名，性别，。。。)
            m_mthPrintLeftInfo();
            //打印报告单的底部(送检时间,送检医生,是否急诊)
            m_mthPrintReportBotton();
            //打印竖线
            m_mthPrintReportVerticalLine();
            //打印检验目的与收费信息
            m_mthPrintRightInfo();
        }

        #endregion
    }
}
