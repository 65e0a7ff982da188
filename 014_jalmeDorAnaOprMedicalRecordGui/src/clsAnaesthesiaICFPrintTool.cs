/*
 * Prints the anaesthesia informed-consent form on a single page and supplies that record for
 * preview. The constructor ties the tool to a frmAnaesthesiaICF_New viewer and takes the signature
 * form and tag IDs from its control names. Content arrives in one of three ways: the
 * m_ObjPrintContent setter, m_mthSetPrintContent, or a lazy load in m_objGetPrintInfo, which calls
 * m_mthInitPrintContent to fetch the saved record through clsAnaesthesiaICFDomain.
 * m_mthInitPrintTool must run before any page is drawn, because the header code uses the fonts,
 * brush and coordinate table it creates. m_mthDisposePrintTools releases those objects afterwards.
 * Each page draws a header of hospital name and patient fields, then the body, advancing a shared
 * vertical cursor down the page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using nc.Base.ValueObject.Ana;
using jalmeDor.Base.Control;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 麻醉同意书打印工具类
    /// </summary>
    public class clsAnaesthesiaICFPrintTool
    {
        /// <summary>
        /// When true, printing works from loaded or loaded-on-demand data. m_mthSetPrintContent
        /// sets it false for content handed in directly, and m_mthSetPrintInfo sets it back to
        /// true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Lets m_objGetPrintInfo load from the database only once. Both loading paths clear it,
        /// and nothing in this class sets it back to true.
        /// </summary>
        private bool m_blnWantInit = true;
        private clsGlobalPatientBaseInfo_VO m_objPatient = null;
        /// <summary>
        /// This field and the next one are filled from control names in the constructor and sent to
        /// the domain as the signature form ID and tag ID.
        /// </summary>
        private string m_strMZDocFormId = "";
        private string m_strMZDocTagId = "";
        /// <summary>
        /// This is the record the page body is drawn from; the setter, m_mthSetPrintContent and
        /// m_mthInitPrintContent all replace it.
        /// </summary>
        private clsICFContent m_objRecordContent = null;
        /// <summary>
        /// Holds the patient header fields, which m_mthSetPrintInfo copies in, plus the content
        /// assigned through the setter.
        /// </summary>
        private clsAnaPrintContent m_objPrintContent = new clsAnaPrintContent();
        private clsAnaesthesiaICFDomain m_objRecordsDomain;
   
        /// <summary>
        /// Each string is printed as its own wrapped line under the possible-complications heading,
        /// in list order. An empty list prints no lines.
        /// </summary>
        public List<string> m_lstSelection = new List<string>();
        /// <summary>
        /// 麻醉同意书视图对象
        /// </summary>
        private frmAnaesthesiaICF_New m_objViewer = null;
        /// <summary>
        /// 打印工具类的上下文
        /// </summary>
        private jalmeDor.Ana.Print.Tool.clsPrintContext m_objPrintContext;
      
        #region 与打印相关的变量
        private Font m_fntTitleFont;
        private Font m_fntHeaderFont;
        private Font m_fntBigFont;
        private Font m_fntSmallFont;
        private Pen m_GridPen;
        private Pen m_SmallGridPen = new Pen(Color.Black, 0.5f);
        private SolidBrush m_slbBrush;
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion
        /// <summary>
        /// 打印行的位置
        /// </summary>
        private int m_intYPos = 155;
        /// <summary>
        /// The page's vertical cursor starts at 155, but m_mthPrintPageSub resets it to 200 at the
        /// start of each page, so this starting value is never used for drawing.
        /// </summary>
        private int m_intPages = 1; 
        /// <summary>
        /// These two fonts are made when the tool is constructed and are used only by the page
        /// body. They are separate from the fonts that m_mthInitPrintTool creates.
        /// </summary>
        Font textFont = new Font("SimSun", 11);
        Font smalltittleFont = new Font("SimSun", 12, FontStyle.Bold);
        /// <summary>
        /// 枚举项目的定义,所有打印项目的枚举定义,主要是用来区分不同的科室
        /// 方便取打印项目的坐标
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Each ordinal is a key into m_getCoordinatePoint. Members not handled there fall back
            /// to the point (400, 400).
            /// </summary>
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            PatientArea_Title,
            PatientArea,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date
        }
        public enum enmRectangleInfo
        {
            /// <summary>
            /// These are page coordinates in print units. The body starts at TopY + 50 + 2 ×
            /// RowStep = 220, and BottomY is the lowest value the final cursor can have.
            /// </summary>
            TopY = 150,
            LeftX = 50,
            RightX = 770,
            RowStep = 10,
            SmallRowStep = 15,
            ColumnsMark1 = 110, 
            BottomLineShift = 15,
            BottomY = 1024
        }
       
        /// <summary>
        /// 为打印类赋值，在Gui中打印时
        /// </summary>
        public clsICFContent m_ObjPrintContent
        {
            set
            {
                // Both the print content wrapper and m_objRecordContent receive the same object.
                // m_blnIsFromDataSource and m_blnWantInit are left as they were.
                m_objPrintContent.m_objContent = value;
                m_objRecordContent = value;//打印
            }
        }
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">未使用参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Everything created here is drawn with by m_mthPrintTitleInfo, so printing a page
            // before this runs fails on a null font or a null page setting.
            m_fntTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fntHeaderFont = new Font("SimSun", 14);
            m_fntBigFont = new Font("SimSun", 12);
            m_fntSmallFont = new Font("SimSun", 11);
            m_GridPen = new Pen(Color.Black, 2);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();

        }
        public clsAnaesthesiaICFPrintTool(frmViewBase p_objFrom)
        {
            // The cast throws if the form is any other view type. The later .Name reads also need
            // a non-null viewer that has its anaesthetist list view.
            m_objViewer = (frmAnaesthesiaICF_New)p_objFrom;
            m_strMZDocFormId = ((Control)m_objViewer).Name;
            m_strMZDocTagId = m_objViewer.m_lsvAnaesthetist.Name;
        }

        /// <summary>
        /// 从外部设置打印内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared before the type check, so even rejected content stops later automatic
            // loading.
            m_blnWantInit = false;
            // Only a consent record passes. Anything else shows a message and leaves the current
            // content as it was.
            if (!(p_objPrintContent is clsICFContent))
            {
                clsMessageBox.Show("参数错误");
                return;
            }
            m_blnIsFromDataSource = false;
            m_objRecordContent = (clsICFContent)p_objPrintContent;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            m_blnWantInit = false;
            if (m_objRecordContent == null)
            {
                // With no content yet, a blank record is created and stamped with the current
                // system time as its creation date.
                m_objRecordContent = new clsICFContent();
                m_objRecordContent.m_dtmCreateDate = clsSystemTime.m_dtmNow;
            }
            // An unset open date means there is no saved record to fetch, so today's date is used
            // and the database lookup is skipped.
            if (m_objRecordContent.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent.m_dtmOpenDate = clsSystemTime.m_dtmNow;
            }
            else
            {
                m_objRecordsDomain = new clsAnaesthesiaICFDomain();
               
                clsRecordContentBase objRecordContent = null;
                long lngRes = 0;
                if (m_objViewer == null)
                {
                    lngRes = m_objRecordsDomain.m_lngGetRecordContentByPatientID(m_objRecordContent.m_strPatientID,
                     m_objRecordContent.m_dtmOpenDate, out objRecordContent, m_strMZDocFormId, m_strMZDocTagId);
                }
                else
                {
                    // This needs at least one selected row in the grid, and its colAnaID cell must
                    // parse as an int. Otherwise SelectedRows[0] or Convert throws.
                    int intAnaID = Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
                    lngRes = m_objRecordsDomain.m_lngQueryICFInfoByAnaID(intAnaID, out objRecordContent, m_strMZDocFormId, m_strMZDocTagId);
                }
                
                //活动文书点打印
                if (lngRes <= 0) return;
                // A successful call that returns no record gives a fresh blank record, so the page
                // body still has an object to read from.
                if (objRecordContent == null)
                {
                    m_objRecordContent = new clsICFContent();
                    m_objRecordContent.m_dtmCreateDate = clsSystemTime.m_dtmNow;
                }
                else
                {
                    m_objRecordContent = (clsICFContent)objRecordContent;
                }
            }
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 为了取打印时所需要的属性的值,在Gui中打印调用
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmInPatientDate"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate)
        {
            // Marks the tool as database-driven, so m_objGetPrintInfo may lazily load the record.
            // This setting is reversed only by m_mthSetPrintContent.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;
            // A null patient gives empty strings for every header field rather than throwing. The
            // open date below is copied either way.
            m_objPrintContent.m_strInPatientID = (m_objPatient != null) ? m_objPatient.m_strInPatientID : "";
            m_objPrintContent.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strName : "";
            m_objPrintContent.m_strSex = (m_objPatient != null) ? m_objPatient.m_strSex : "";
            m_objPrintContent.m_strAge = (m_objPatient != null) ? m_objPatient.m_strAge : "";
            m_objPrintContent.m_strBedName = (m_objPatient != null) ? m_objPatient.m_strBedName : "";
            m_objPrintContent.m_strDeptName = (m_objPatient != null) ? m_objPatient.m_strDaptName : "";
            m_objPrintContent.m_dtmOpenDate = p_dtmOpenDate;
        }

        /// <summary>
        /// 获取打印信息,主要是提供给预览时用的
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Content that was handed in directly is returned as is. Only database-driven use
            // checks for null and triggers the one-time load.
            if (m_blnIsFromDataSource)
            {
                if (m_objRecordContent == null)
                {
                    clsMessageBox.Show("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // The load happens at most once, because m_mthInitPrintContent clears
                // m_blnWantInit as its first step.
                if (m_blnWantInit) m_mthInitPrintContent();
            }
            return m_objRecordContent;
        }

        /// <summary>
        /// 释放打印控件、画笔所占用的资源
        /// </summary>
        /// <param name="p_objArg">未使用参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases the objects made in m_mthInitPrintTool, so it should be called only after
            // that method has run and printing has finished.
            m_fntTitleFont.Dispose();
            m_fntHeaderFont.Dispose();
            m_fntBigFont.Dispose();
            m_fntSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 设置打印起始位置
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs对象(参考MSDN)</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 首次打印时间
        /// </summary>
        DateTime dtmFirstPrintTime;

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs对象</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must really be a PrintEventArgs, or the cast throws before any work is
            // done.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 输出打印页
        /// </summary>
        /// <param name="p_objPrintArg">PrintPageEventArgs对象(参考MSDN)</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // End-of-print handling runs only for database-driven content that has a non-empty
            // register ID. Directly supplied content returns at this point.
            if (!m_blnIsFromDataSource || m_objRecordContent.m_strRegisterID == "")
            {
                return;
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        /// <summary>
        /// 打印的明细
        /// </summary>
        /// <param name="e">PrintPageEventArgs对象(参考MSDN)</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {


           // The width of a two-character sample string in the body font becomes the first-row
           // indent of the patient statement paragraph. The value is truncated to an int when it
           // is assigned.
           float  cascadeIndent=e.Graphics.MeasureString("缩进",textFont,100).Width  ;
           // For example, a page 850 units wide gives a text width of 850 − 125 = 725.
           int  width = e.PageBounds.Width - 120-5;
           
            //切换页标识
            e.HasMorePages = false;
            //打印 医院名称
            m_mthPrintTitleInfo(e);
            Font textFont2 = new Font("SimSun", 10);
           

            // This rule runs from x 50 to x 770, the same as LeftX and RightX. It sits between the
            // patient header row at y 125 and the form title at y 155.
            e.Graphics.DrawLine(m_SmallGridPen, 50, 145, 770, 145);

            
            //记录单体
            m_intYPos = (int)enmRectangleInfo.TopY + 50;
            m_intYPos = m_intYPos + (int)enmRectangleInfo.RowStep * 2;
            // The special-case rectangle starts at x 70 and is intStartX (60) units high.
            Rectangle rect = new Rectangle(intStartX+10, m_intYPos, width, intStartX);
            clsPrintXmlText objEditText = new clsPrintXmlText( textFont,
                                                Color.Black,m_objRecordContent.m_strSpecialCase,m_objRecordContent.m_strSpecialCase_Xml);
            objEditText.m_intRowIndent = 0;
            objEditText.m_mthToPaint(e.Graphics, rect, true);

            m_intYPos = m_intYPos + 40;
            e.Graphics.DrawString("术前诊断：", smalltittleFont, Brushes.Black, 60, m_intYPos);
            e.Graphics.DrawString("拟行手术：", smalltittleFont, Brushes.Black, 450, m_intYPos);
            //打印术前诊断

            m_intYPos = m_intYPos + 20;
            // The diagnosis and the planned operation print side by side, at x 70 (350 wide) and x
            // 460 (320 wide), both 30 units high.
            rect = new Rectangle(intStartX+10, m_intYPos, 350, 30);
            objEditText = new clsPrintXmlText(textFont,
                                                Color.Black, m_objRecordContent.m_strDiagnose, m_objRecordContent.m_strDiagnoseXML);
            objEditText.m_intRowIndent = 0;
            objEditText.m_mthToPaint(e.Graphics, rect, true);
            rect = new Rectangle(intStartX + 400, m_intYPos, 320, 30);
            objEditText = new clsPrintXmlText(textFont,
                                                Color.Black, m_objRecordContent.m_strOperationName, m_objRecordContent.m_strOperationNameXML);
            objEditText.m_intRowIndent = 0;
            objEditText.m_mthToPaint(e.Graphics, rect, true);
            m_intYPos = m_intYPos + 40;
            e.Graphics.DrawString("麻醉方案：", smalltittleFont, Brushes.Black, 60, m_intYPos);


            m_intYPos = m_intYPos + 20;
            e.Graphics.DrawString(m_objRecordContent.m_strAnaMode, textFont, Brushes.Black, 70, m_intYPos);
            m_intYPos = m_intYPos + 40;

            e.Graphics.DrawString("麻醉可能发生的情况：", smalltittleFont, Brushes.Black, 60, m_intYPos);
            m_intYPos = m_intYPos + 25;
            // Each item's painted height plus 4 moves the cursor, so a long item that wraps onto
            // two lines pushes the items after it further down.
            foreach (string s in m_lstSelection)
            {
                rect = new Rectangle(intStartX, m_intYPos, width, 30);
                objEditText = new clsPrintXmlText(textFont2,
                    Color.Black, s, "");
                objEditText.m_intRowIndent = 0;
                m_intYPos += objEditText.m_mthToPaint(e.Graphics, rect, true)+4; 
            }
            m_intYPos += 2;
            e.Graphics.DrawString("*.其它：", textFont2, Brushes.Black, 60, m_intYPos);
            // The free-text "other" entry is drawn on the same line as its label, at x 110, and
            // does not wrap.
            e.Graphics.DrawString(m_objRecordContent.m_strAnnounceOther, textFont2, Brushes.Black, 110, m_intYPos);
           



            m_intYPos = m_intYPos + 30;
            e.Graphics.DrawString("病人陈述：", smalltittleFont, Brushes.Black, 60, m_intYPos);

            m_intYPos = m_intYPos + 30;
            // This is the fixed consent text the patient signs. It is not taken from the record.
            string s2 = "本人已经认真阅读了以上内容，知悉实施麻醉的必要性，经      医师通俗详尽解释麻醉的风险和可能出现的并发症，合并症，副损伤及其它不良后果，本人已经了解了麻醉同意书的全部内容的含义。经慎重考虑，决定同意接受麻醉，与医院共同承担该麻醉的风险。\r\n本人郑重授权：麻醉医师在为我实施麻醉的过程中，如出现本麻醉同意书未预先告知且麻醉前无法预料的特殊紧急情况，为了抢救我的生命并且为了我的根本利益，麻醉医师可以根据具体情况和抢救治疗原则，实施相应的医疗措施。";
               
            rect = new Rectangle(intStartX, m_intYPos, width, 200);
            objEditText = new clsPrintXmlText(textFont,
                    Color.Black, s2, "");
            objEditText.m_intRowIndent = (int)cascadeIndent;
            // The cursor moves down by the height the paragraph actually used, so the signature
            // lines follow right after it.
            m_intYPos += objEditText.m_mthToPaint(e.Graphics, rect, true);
          
            m_intYPos = m_intYPos + 15;
             string doctor = "";
            if (m_objRecordContent != null)
            {
                if (m_objRecordContent.objSignerArr != null)
                {
                    // Each signer's last name is followed by a space, so two signers appear as two
                    // names separated by a space, with a trailing space at the end.
                    foreach (clsEmrSigns_VO obj in m_objRecordContent.objSignerArr)
                    {
                        doctor = doctor + obj.objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                }
                e.Graphics.DrawString("麻醉医师：" + doctor, smalltittleFont, Brushes.Black, 60, m_intYPos);

            }
            else
            {
                e.Graphics.DrawString("麻醉医师：", smalltittleFont, Brushes.Black, 60, m_intYPos);
             
            }
            m_intYPos = m_intYPos + 30;   
            e.Graphics.DrawString("病人授权的代理人（病人家属/监护人）签字：", smalltittleFont, Brushes.Black, 60, m_intYPos);
            m_intYPos = m_intYPos + 30;
            
            e.Graphics.DrawString("病人签字：", smalltittleFont, Brushes.Black, 60, m_intYPos);
            e.Graphics.DrawString("年  月  日", textFont, Brushes.Black, 600, m_intYPos);            
            m_intYPos = m_intYPos + 30;
            e.Graphics.DrawString("备注：若病人为无行为能力人或限制行为能力人时由其监护人签字。", textFont, Brushes.Black,60, m_intYPos);

            m_intYPos = m_intYPos + 30;
            // The final cursor value is raised to at least BottomY (1024), then moved down by 15,
            // so it is never below 1039.
            if (m_intYPos < (int)enmRectangleInfo.BottomY)
                m_intYPos = (int)enmRectangleInfo.BottomY;
            m_intYPos = m_intYPos + (int)enmRectangleInfo.BottomLineShift;
            Font m_fntSmallFont = new Font("", 6);
        }

        /// <summary>
        /// 给电子病历视图对象传值
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Without a viewer the method returns at once. With a viewer nothing further is set
            // here either.
            if (m_objViewer == null) return;
        }

        /// <summary>
        /// 打印电子病历记录的标题部分(医院名称、病人信息部分)
        /// </summary>
        /// <param name="e">PrintPageEventArgs对象(参考MSDN)</param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The hjalriria name is centred horizontally, with x = (page width − text width) / 2.
            // For example, (850 − 250) / 2 = 300.
            e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, m_fntBigFont, m_slbBrush, new PointF((e.PageBounds.Width - e.Graphics.MeasureString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, m_fntBigFont).Width) / 2.0f, 35.0f));
            e.Graphics.DrawString("病  历  记  录", m_fntTitleFont, m_slbBrush, new PointF((e.PageBounds.Width - e.Graphics.MeasureString("病  历  记  录", m_fntTitleFont).Width) / 2.0f, 70.0f));


            // Labels use the 12-point font and values use the 11-point font. Each label and value
            // pair shares y 125, and the x positions come from m_getCoordinatePoint.
            e.Graphics.DrawString("姓名：", m_fntBigFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(m_objPrintContent.m_strPatientName, m_fntSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别：", m_fntBigFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(m_objPrintContent.m_strSex, m_fntSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("年龄：", m_fntBigFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title));
            e.Graphics.DrawString(m_objPrintContent.m_strAge, m_fntSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age));
            // Bed number is the only header field placed with fixed coordinates rather than
            // through the coordinate table.
            e.Graphics.DrawString("床号：", m_fntBigFont, m_slbBrush, new PointF(500, 125));
            e.Graphics.DrawString(m_objPrintContent.m_strBedName, m_fntSmallFont, m_slbBrush, new PointF(540, 125));
            e.Graphics.DrawString("病区：", m_fntBigFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.PatientArea_Title));
            e.Graphics.DrawString(m_objPrintContent.m_strDeptName, m_fntSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.PatientArea));
            e.Graphics.DrawString("住院号：", m_fntBigFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(m_objPrintContent.m_strInPatientID, m_fntSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));



            SizeF size = e.Graphics.MeasureString("麻醉知情同意书", m_fntTitleFont);
            // The form title is centred the same way as the hospital name, at y 155, just below
            // the rule.
            e.Graphics.DrawString("麻醉知情同意书", m_fntTitleFont, m_slbBrush, new PointF((e.PageBounds.Width - size.Width) / 2.0f, 155));
        }

        /// <summary>
        /// 记录单体的打印坐标
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 初始化打印坐标对象
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 根据枚举值返回对应的坐标
            /// </summary>
            /// <param name="p_intItemName">枚举值</param>
            /// <returns>坐标值</returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Every item in the header sits at y 125 except the hospital name and page title
                // rows. Any item not listed here gets (400, 400).
                PointF objValue;
                switch (p_intItemName)
                {

                    case (int)enmItemDefination.Page_HjalririaName: objValue = new PointF(300, 35); break;
                    case (int)enmItemDefination.Page_Name_Title: objValue = new PointF(270, 70); break;
                    case (int)enmItemDefination.InPatientID_Title: objValue = new PointF(600, 125); break;
                    case (int)enmItemDefination.InPatientID: objValue = new PointF(660, 125); break;
                    case (int)enmItemDefination.Name_Title: objValue = new PointF(60, 125); break;
                    case (int)enmItemDefination.Name: objValue = new PointF(100, 125); break;
                    case (int)enmItemDefination.Sex_Title: objValue = new PointF(160, 125); break;
                    case (int)enmItemDefination.Sex: objValue = new PointF(200, 125); break;
                    case (int)enmItemDefination.Age_Title: objValue = new PointF(240, 125); break;
                    case (int)enmItemDefination.Age: objValue = new PointF(280, 125); break;
                    case (int)enmItemDefination.PatientArea_Title: objValue = new PointF(330, 125); break;
                    case (int)enmItemDefination.PatientArea: objValue = new PointF(370, 125); break;
                    default: objValue = new PointF(400, 400); break;
                }
                return objValue;
            }
        }
        private const int intStartX = 60;
    }
}
