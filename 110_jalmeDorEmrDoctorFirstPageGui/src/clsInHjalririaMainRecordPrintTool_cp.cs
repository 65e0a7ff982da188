/*
 * Prints an inpatient first-page record: it gathers the print data, draws a header, then prints
 * the body a line at a time from a print context, splitting it across pages. Data comes either
 * from the database, through m_mthSetPrintInfo followed by m_mthInitPrintContent (or lazily
 * through m_objGetPrintInfo), or from a ready object passed to m_mthSetPrintContent. The printing
 * calls follow the PrintDocument cycle: m_mthInitPrintTool creates the fonts and brushes,
 * m_mthPrintPage runs once per page, m_mthEndPrint resets state and may record the first print
 * date, and m_mthDisposePrintTools frees the drawing objects. The vertical cursor m_intYPos and
 * the first-page flag m_bolIfFirst carry layout state from one page callback to the next.
 */
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_cp : infPrintRecord
    {
        /// <summary>
        /// Write-only switch. When it is true every page is drawn directly; when it is false,
        /// m_mthPrintPage may first run a dummy pass on the first page.
        /// </summary>
        public bool m_BlnPreview
        {
            set
            {
                m_blnPreview = value;
            }
        }
        public bool m_BlnIsDummy
        {
            set
            {
                m_blnIsDummy = value;
            }
        }
        /// <summary>
        /// Created in m_mthSetPrintInfo and reused for the later loads and for the first-print-date
        /// update in m_mthEndPrint.
        /// </summary>
        private clsInHjalririaMainRecordDomain m_objRecordsDomain;
        /// <summary>
        /// True when the data was loaded from the database, false when m_mthSetPrintContent
        /// supplied it. Only the database case writes the first print date after printing.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared by both content setters so that m_objGetPrintInfo runs m_mthInitPrintContent at
        /// most once.
        /// </summary>
        private bool m_blnWantInit = true;

        #region 变量定义

        #region 由外界传进的数据

        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        private clsInHjalririaMainRecord_Collection m_objCollection;
        private clsEmrPatient_VO m_objCurrentPatient;

        /// <summary>
        /// These default to "0" and are replaced with the record content's values when
        /// m_mthInitPrintContent finds a collection.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";

        private string m_strRegisterID = string.Empty;

        #endregion

        private bool m_blnIsDummy;
        private bool m_blnPreview = true;
        private bool m_blnNeedModifyFlag = true;
        #endregion
        #region 控件

        #endregion

        #region 打印Context

        private clsPrintContext m_objPrintContext;

        #endregion

        #region 打印工具

        private Font m_fotTitleFont;
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        private clsPrintPageSettingForRecord m_objPageSetting;
        private clsPrintLine1 m_objLine1;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine9 m_objLine9;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine17 m_objLine17;
        private clsPrintLine18 m_objLine18;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;

        private clsPrintLine100 m_objLine100;
        private clsPrintLine101 m_objLine101;
        private clsPrintLine102 m_objLine102;
        private clsPrintLine103 m_objLine103;
        private clsPrintLine104 m_objLine104;
        private clsPrintLine105 m_objLine105;
        private clsPrintLine106 m_objLine106;
        private clsPrintLine107 m_objLine107;
        private clsPrintLine108 m_objLine108;
        private clsPrintLine109 m_objLine109;
        private clsPrintLine110 m_objLine110;
        private clsPrintLine111 m_objLine111;
        private clsPrintLine112 m_objLine112;
        private clsPrintLine113 m_objLine113;
        private clsPrintLine114 m_objLine114;
        private clsPrintLine115 m_objLine115;
        private clsPrintLine116 m_objLine116;
        private clsPrintLine117 m_objLine117;
        private clsPrintLine118 m_objLine118;
        private clsPrintLine119 m_objLine119;
        private clsPrintLine120 m_objLine120;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine126 m_objLine126;
        private clsPrintLine127 m_objLine127;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;

        #endregion

        #region 成员方法



        /// <summary>
        /// Compared against 1 on each page: any other value makes the continuation header (name and
        /// inpatient number) print.
        /// </summary>
        public static int m_intPages = 0;
        /// <summary>
        /// s_blnPrintTitle is static, so the flag given here applies to every instance; the
        /// parameterless constructor leaves the last value in place.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_cp(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }
        public clsInHjalririaMainRecordPrintTool_cp()
        {
        }

        #region 获取所需的打印信息

        /// <summary>
        /// Loads the base print info for the patient and open date. It then replaces the admission
        /// and discharge department and bed names with the values from the transfer record. If that
        /// record has a real discharge date (not 1900-01-01 or MinValue), that date is used too. A
        /// null patient gives an empty register ID. The first transfer-target department, or ""
        /// when there is none, becomes the changed department.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain();
            m_objCurrentPatient = p_objPatient;

            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            //兼容病人转科和入出院科室不符的情况，通过取病人护理记录中最后一次数据重新获得入出科室
            clsInHjalririaMainTransDeptInstance objInHjalririaMainTransDeptInstance = null;
            string strRegisterID = p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : "";
            m_strRegisterID = strRegisterID;

            string strTargetDeptName = "";

            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(strRegisterID, out objInHjalririaMainTransDeptInstance);
            if (lngRes > 0 && objInHjalririaMainTransDeptInstance != null)
            {
                // 1900-01-01 and DateTime.MinValue both stand for "no date" here and throughout
                // this class.
                if (objInHjalririaMainTransDeptInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && objInHjalririaMainTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = objInHjalririaMainTransDeptInstance.m_demOutPatientDate;
                }

                m_objPrintInfo.m_strInHosptialSetionName = objInHjalririaMainTransDeptInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = objInHjalririaMainTransDeptInstance.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = objInHjalririaMainTransDeptInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = objInHjalririaMainTransDeptInstance.m_strOutPatientBedName;

                if (objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr != null && objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    strTargetDeptName = objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr[0];
                }

            }
            m_objPrintInfo.m_strChangeDept = strTargetDeptName;
        }
        public bool m_BlnNeedModifyFlag
        {
            set
            {
                m_blnNeedModifyFlag = value;
            }
        }
        /// <summary>
        /// Needs m_mthSetPrintInfo first. Without an inpatient ID, admission date or open date, the
        /// collection is left null, but the stay length is still worked out and the print values
        /// are still set. A failed full-data load returns before any of that happens.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any early return, so a failed load is not retried by
            // m_mthGetPrintInfo.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objCollection = null;
            }
            else
            {
                long lngres = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                if (lngres <= 0)
                {
                    return;
                }

                string strFirstPrintDate = "";

                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strFirstPrintDate);

                DateTime demFirstPrintDate;

                // If nothing has been printed yet, the current time stands in as the first print
                // time; m_mthEndPrint then sees a non-MinValue time and records the print.
                if (strFirstPrintDate == null || strFirstPrintDate.Trim() == "")
                {
                    demFirstPrintDate = DateTime.Now;
                }
                else
                {
                    demFirstPrintDate = DateTime.Parse(strFirstPrintDate);
                }

                m_objPrintInfo.m_dtmFirstPrintTime = demFirstPrintDate;
            }
            m_objPrintInfo.m_objCollection = m_objCollection;
            DateTime dtmOutTime = m_objPrintInfo.m_dtmOutHjalririaDate;
            // With no discharge date, the stay is counted up to the current time. For example, an
            // admission three days ago gives whatever s_intCalInHjalririaDays returns for that
            // span, stored as a string.
            if (dtmOutTime == new DateTime(1900, 1, 1) || dtmOutTime == DateTime.MinValue)
            {
                clsGetCurrentTime objTimeTool = new clsGetCurrentTime();
                dtmOutTime = objTimeTool.m_dtmDateTimeNow();
            }
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtmOutTime).ToString();

            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            m_mthSetPrintValue();

        }
        /// <summary>
        /// Uses a caller-built clsPrintInfo_InHjalririaMainRecord instead of the database. Setting
        /// m_blnIsFromDataSource false stops m_objGetPrintInfo from reloading and stops
        /// m_mthEndPrint from updating the first print date.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;

            m_objCollection = m_objPrintInfo.m_objCollection;

            
            m_mthSetPrintValue();

        }
        /// <summary>
        /// In database mode this needs m_mthSetPrintInfo first and loads the content on the first
        /// call. In either mode it returns null when no open date is set, so callers treat that as
        /// "nothing to print".
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        #endregion

        #region 打印操作

        /// <summary>
        /// Must run before any page is printed, since the page and header methods draw with these
        /// fonts, pen, brush and page setting. Font sizes are in points. The pen width is in
        /// millimetres while the page unit is switched to millimetres.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("黑体", 15);
            m_fotHeaderFont = new Font("黑体", 18, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, (float)0.2);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();
            // Makes the next page count as a first page, so the title header prints again.
            m_bolIfFirst = true;
        }
        /// <summary>
        /// Frees what m_mthInitPrintTool made. It throws if that method was never called, because
        /// the fields would be null.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();

        }
        public void m_mthBeginPrint(object p_objPrintArg)
        {

            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// In preview, each page is drawn once. When printing with m_blnIsDummy set, the first page
        /// is drawn once, wiped to white, and the print context is reset, so the real pass starts
        /// again from the first line at y 41.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs objPrintArg = (PrintPageEventArgs)p_objPrintArg;
            if (m_blnPreview)
            {
                m_mthPrintPageSub(objPrintArg);
            }
            else
            {
                if (m_blnIsDummy && m_bolIfFirst)
                {
                    m_mthPrintPageSub(objPrintArg);
                    objPrintArg.Graphics.Clear(Color.White);
                    m_mthResetWhenEndPrint();
                }
                m_mthPrintPageSub(objPrintArg);
            }
        }
        /// <summary>
        /// The reset always runs first. The first print date is written only for database-loaded
        /// content with an inpatient ID and a collection, when printing was not cancelled. A -40
        /// result shows the not-permitted message, and any other failure is ignored.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                if (lngRes <= 0)
                {
                    {
                        switch (lngRes)
                        {
                            case -40:
                                clsEmrPublicMethod.s_mthShowNotPermitMessage();
                                break;
                            default:
                                return;
                        }
                    }
                }
            }
        }

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        private bool m_bolIfFirst = true;

        /// <summary>
        /// Draws one page in millimetres. On the first page, the header and the rule at y 39 come
        /// before the body, which starts at y 41. The print context then advances m_intYPos one
        /// line at a time.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
            GraphicsUnit SaveUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // Any m_intPages value other than 1, including the default 0, prints the short name/ID
            // header at the top of every page.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }

            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // The context sets the cursor to exactly 1000 when the page is full. If lines
                // remain, the next page is requested and later pages start at y 17, since they
                // have no title block.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }
            }
            e.Graphics.PageUnit = SaveUnit;
        }
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        /// <summary>
        /// Puts the context back to its first line and restores the first-page cursor and flag. It
        /// is called at the end of every print job and after the dummy pass.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true;
        }
        private int m_intYPos = 41;
        /// <summary>
        /// Draws the first-page title block. When the record content is missing, every page-info
        /// field is blank, including the history number that was set just before. This keeps the
        /// string draws below from getting null values.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            float offset = 0;
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                objPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                objPageInfo.m_strPatientHistoryNO = string.Empty;
            }
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                objPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                objPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                objPageInfo.m_strInsuranceNum = "";
                objPageInfo.m_strTimes = "";
                objPageInfo.m_strModeOfPayment = "";
                objPageInfo.m_strPatientHistoryNO = "";
            }

            GraphicsUnit oldGraphicUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            string hjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR;
            SizeF sizeHjalririaName = e.Graphics.MeasureString(hjalririaName, m_fotTitleFont);
            SizeF sizeTitle = e.Graphics.MeasureString("住 院 病 案 首 页 ※", m_fotHeaderFont);
            float xInHjalririaName;
            PointF pointInHjalririaName = m_objPageSetting.m_getCoordinatePoint(13);
            // Centres the hjalriria name over the title text. For example, with the title at x 60
            // mm and 80 mm wide, and a name 40 mm wide, x = 60 + 40 - 20 = 80 mm.
            xInHjalririaName = pointInHjalririaName.X + sizeTitle.Width / 2 - sizeHjalririaName.Width / 2;

            e.Graphics.DrawString(hjalririaName, this.m_fotTitleFont, m_slbBrush, xInHjalririaName, this.m_objPageSetting.m_getCoordinatePoint(12).Y);
            e.Graphics.DrawString("住 院 病 案 首 页 ※", this.m_fotHeaderFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(13));


            // The payment row is laid out by fixed x positions in millimetres, all at the Y of
            // page-setting point 2. The payment code goes in the 3 mm box at x 44, y 33.
            e.Graphics.DrawString("医疗付款方式：", this.m_fotSmallFont, m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(2));
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - offset, 33, 3, 3);
            string strModeOfPayment = objPageInfo.m_strModeOfPayment;
            // Known two-character payment prefixes map to codes "1" to "5", and any other value of
            // two or more characters maps to "6". A value shorter than two characters is printed
            // as it is.
            if (strModeOfPayment.Length >= 2)
            {
                switch (strModeOfPayment.Substring(0, 2))
                {
                    case "社会":
                        strModeOfPayment = "1";
                        break;
                    case "商业":
                        strModeOfPayment = "2";
                        break;
                    case "自费":
                        strModeOfPayment = "3";
                        break;
                    case "公费":
                        strModeOfPayment = "4";
                        break;
                    case "大病":
                        strModeOfPayment = "5";
                        break;
                    case "其它":
                        strModeOfPayment = "6";
                        break;
                    default:
                        strModeOfPayment = "6";
                        break;
                }
            }
            e.Graphics.DrawString(strModeOfPayment, this.m_fotSmallFont, m_slbBrush, 44 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.DrawString("医保号：", this.m_fotSmallFont, m_slbBrush, 55 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPageInfo.m_strInsuranceNum, this.m_fotSmallFont, m_slbBrush, 69 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);


            // The visit count at x 114 fills the gap inside this label, which starts at x 106. The
            // history number at x 169 likewise sits on the underline that starts at x 153.
            e.Graphics.DrawString("第     次住院", this.m_fotSmallFont, m_slbBrush, 106 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPageInfo.m_strTimes, this.m_fotSmallFont, m_slbBrush, 114 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);


            e.Graphics.DrawString("病案号：___________ ", this.m_fotSmallFont, m_slbBrush, 153 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPageInfo.m_strPatientHistoryNO, this.m_fotSmallFont, m_slbBrush, 169 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y);



            // The caller switched the page unit to millimetres too, so restoring it here keeps
            // that caller's unit unchanged.
            e.Graphics.PageUnit = oldGraphicUnit;


        }
        /// <summary>
        /// 打印后续页头
        /// </summary>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            float offset = 0;
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();
            GraphicsUnit oldGraphicUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.DrawString("姓名：", this.m_fotSmallFont, m_slbBrush, 10 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, m_slbBrush, 20 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString("住院号：", this.m_fotSmallFont, m_slbBrush, 154 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, this.m_fotSmallFont, m_slbBrush, 169 - offset, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.PageUnit = oldGraphicUnit;


        }
        /// <summary>
        /// Set only by the constructor that takes a flag. When false, no page gets the title block,
        /// but the body still starts at y 41 on the first page.
        /// </summary>
        private static bool s_blnPrintTitle;
        #endregion
        #endregion
    }
}
