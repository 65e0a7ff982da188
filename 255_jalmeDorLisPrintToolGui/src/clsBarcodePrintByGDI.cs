/*
 * Prints the same barcode label by drawing with GDI+ on a System.Drawing PrintDocument instead of
 * a DataWindow. A lookup fills m_objPrintInfo. A preview or print call then runs m_blnInitPrint,
 * which creates one PrintDocument per instance and hooks its page event. m_printDoc_PrintPage lays
 * out the label from the barcode bitmap and the patient fields. The label size comes from a config
 * file read once per process into static fields shared by every instance. The nested
 * clsBarcodeMaker caches the barcode format as an enum in its own static fields.
 */
using System;
using System.Drawing;
using jalmeDor.Lis.ValueObject;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.Xml;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Keeps one PrintDocument and one loaded record per instance. Repeated previews and prints
    /// reuse that document, so a printer name set on it stays until it is changed.
    /// </summary>
    public class clsBarcodePrintByGDI
    {
        #region Property
        /// <summary>
        /// 打印的信息对象
        /// </summary>
        public clsLisApplyReportInfo_VO m_objPrintInfo
        {
            get { return _objPrintInfo; }
            set { _objPrintInfo = value; }
        }
        private clsLisApplyReportInfo_VO _objPrintInfo = null;
        #endregion
        #region Fields

        clsDcl_LisReportPrint m_objDomain = null;


        System.Drawing.Printing.PrintDocument m_PrintDoc = null;
        infPrintRecord m_objPrintTool = null;
        PrintPreviewDialog m_printPrev;

        PrintDialog m_printDlg = null;
        PrintDocument m_printDoc;
        bool m_blnPrintPreView = true;
        /// <summary>
        /// Public flag that every lookup, preview and print call in this class resets to false.
        /// </summary>
        public bool m_blnHasUpdatePrintStatus = false;

        /// <summary>
        /// Static, so the first constructor reads the size and later instances reuse
        /// m_intPrintWidth and m_intPrintHeight.
        /// </summary>
        static bool m_blnIsReadSize;
        static int m_intPrintWidth;
        static int m_intPrintHeight;
        #endregion

        #region 构造函数
        public clsBarcodePrintByGDI()
        {
            m_objDomain = new clsDcl_LisReportPrint();
            if (!m_blnIsReadSize)
            {
                double intBarcodePrintHeight = 0.0;
                double intBarcodePrintWidth = 0.0;
                try
                {
                    XmlDocument mxldoc = new XmlDocument();
                    mxldoc.XmlResolver = null;
                    mxldoc.Load(Application.StartupPath + @"\Lis.Opr.ReportPut.Gui.config");
                    string strBarcodePrintWidth = mxldoc["configuration"]["appSettings"].SelectSingleNode(@"add[@key=""BarcodePrintWidth""]").Attributes["value"].Value;
                    string strBarcodePrintHeight = mxldoc["configuration"]["appSettings"].SelectSingleNode(@"add[@key=""BarcodePrintHeight""]").Attributes["value"].Value;
                    // Height is parsed before width, but both sizes are read as strings first. A
                    // failure anywhere in the block discards any value already parsed.
                    intBarcodePrintHeight = Convert.ToDouble(strBarcodePrintHeight);
                    intBarcodePrintWidth = Convert.ToDouble(strBarcodePrintWidth);
                }
                catch
                {
                    // The fallback sizes of 3.5 high and 5 wide replace both values together,
                    // never just one.
                    intBarcodePrintHeight = 3.5;//高
                    intBarcodePrintWidth = 5;//宽
                } 
                // Both sizes go through m_intConvertInch, and all page layout below is in these
                // converted units.
                m_intPrintHeight = clsConvertTools.m_intConvertInch(intBarcodePrintHeight);
                m_intPrintWidth = clsConvertTools.m_intConvertInch(intBarcodePrintWidth); 
                // The flag is set even after the fallback, so the config file is not read again in
                // this process.
                m_blnIsReadSize = true;
            }
        }
        #endregion

        public void m_mthPrintPreview(string p_strPrintName)
        {
            try
            {
                m_blnPrintPreView = true;

                m_blnHasUpdatePrintStatus = false;

                // When no info is loaded, m_blnInitPrint shows its own message and returns false.
                bool blnRes = this.m_blnInitPrint();
                if (!blnRes)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(p_strPrintName))
                {
                    // The name is set on the reused document, so it carries over into later prints
                    // from this instance.
                    this.m_printDoc.PrinterSettings.PrinterName = p_strPrintName;
                }


                if (this.m_objPrintInfo == null)
                {
                    this.m_mthShowMsg("构造打印内容失败！");
                    return;
                }


                this.m_printPrev = new PrintPreviewDialog();
                this.m_printPrev.Document = this.m_printDoc;
                // Zoom 1 shows the page at full size, and the dialog draws it by raising
                // PrintPage.
                this.m_printPrev.PrintPreviewControl.Zoom = 1;
                this.m_printPrev.WindowState = FormWindowState.Maximized;

                // The dialog is modal, so the method returns only after it closes. Any exception
                // on the way shows a failure message instead of being passed on.
                this.m_printPrev.ShowDialog();
                return;
            }
            catch
            {
                this.m_mthShowMsg("预览失败！");
            }
        }

        /// <summary>
        /// Same preview as above, but it keeps whatever printer the document already has, which is
        /// the system default on a new document.
        /// </summary>
        public void m_mthPrintPreview()
        {
            try
            {
                m_blnPrintPreView = true;

                m_blnHasUpdatePrintStatus = false;
                bool blnRes = this.m_blnInitPrint();
                if (!blnRes)
                {
                    return;
                }


                if (this.m_objPrintInfo == null)
                {
                    this.m_mthShowMsg("构造打印内容失败！");
                    return;
                }


                this.m_printPrev = new PrintPreviewDialog();
                this.m_printPrev.Document = this.m_printDoc;
                this.m_printPrev.PrintPreviewControl.Zoom = 1;
                this.m_printPrev.WindowState = FormWindowState.Maximized;

                this.m_printPrev.ShowDialog();
                return;
            }
            catch
            {
                this.m_mthShowMsg("预览失败！");
            }
        }

        public void m_mthPrint(string p_strPrintName)
        {
            // The name is applied only when info is loaded and init succeeds. Because of the &&
            // order, m_blnInitPrint is skipped for null info, so the empty-content message is
            // shown once, by m_mthPrint(false).
            if (!string.IsNullOrEmpty(p_strPrintName) && this.m_objPrintInfo != null && this.m_blnInitPrint())
            {
                this.m_printDoc.PrinterSettings.PrinterName = p_strPrintName;
            }
            // m_blnInitPrint reuses the document created above, so the printer name set here
            // survives into this call.
            m_mthPrint(false);
        }
        public void m_mthPrint()
        {
            // Prints to the document's current printer without showing a dialog.
            m_mthPrint(false);
        }
        public void m_mthPrint(bool p_blnShowPrintDialog)
        {
            try
            {
                m_blnPrintPreView = false;

                m_blnHasUpdatePrintStatus = false;

                bool blnRes = this.m_blnInitPrint();
                if (!blnRes)
                {
                    return;
                }

                if (this.m_objPrintInfo == null)
                {
                    this.m_mthShowMsg("构造打印内容失败！");
                    return;
                }


                // With the dialog, printing happens only on OK. The dialog edits the same
                // document's printer settings, so a printer chosen there stays for later calls.
                if (p_blnShowPrintDialog)
                {
                    this.m_printDlg = new PrintDialog();
                    this.m_printDlg.Document = this.m_printDoc;

                    // 显示打印对话框，如果用户点击了"打印"按钮，
                    // 则进行打印。
                    DialogResult result = this.m_printDlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.m_printDoc.Print();
                    }
                }
                else
                {
                    // Without the dialog, printing goes straight to the document's current
                    // printer.
                    this.m_printDoc.Print();
                }

            }
            catch
            {
                this.m_mthShowMsg("打印失败！");
            }
        }

        /// <summary>
        /// Returns true once info is loaded and a document exists. The document and its three
        /// handlers are created only on the first call, so PrintPage is subscribed once and
        /// repeated calls keep earlier printer settings.
        /// </summary>
        private bool m_blnInitPrint()
        {
            bool blnRes = false;
            try
            {
                if (this.m_objPrintInfo == null)
                {
                    this.m_mthShowMsg("打印/预览内容为空！");
                    return blnRes;
                }


                if (m_printDoc == null)
                {
                    this.m_printDoc = new PrintDocument();
                    this.m_printDoc.PrintPage += new PrintPageEventHandler(this.m_printDoc_PrintPage);
                    this.m_printDoc.BeginPrint += new PrintEventHandler(this.m_printDoc_BeginPrint);
                    this.m_printDoc.EndPrint += new PrintEventHandler(this.m_printDoc_EndPrint);

                }

                blnRes = true;
            }
            catch (Exception objex)
            {
                m_mthShowMsg("初始化打印对象失败！\r\n" + objex.Message);
                clsLogText objLog = new clsLogText();
                objLog.LogError(objex);
                blnRes = false;
            }
            return blnRes;
        }

        private void m_printDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void m_printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// Draws from the top-left origin in the converted label units. The order is the barcode
        /// image, the code text with the patient number beside it, then name with sex and age,
        /// department with bed, the wrapped check content, and the collection time.
        /// </summary>
        private void m_printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (m_objPrintInfo == null)
                return;


            int intLeft = 0;
            int intX = 0;
            #region 标准写法
            Graphics g = e.Graphics;
            #endregion
            int intY = 0;

            #region 条码

            // Without a barcode, intX and intY stay 0, so the text rows start at the top and the
            // emergency mark is placed from x 0.
            if (!string.IsNullOrEmpty(m_objPrintInfo.m_strBarCode))
            {
                string strBarcodePicFile = "";
                clsBarcodeMaker objMaker = new clsBarcodeMaker();
                objMaker.CreateBarcodeBMP(this.m_objPrintInfo.m_strBarCode, out strBarcodePicFile);
                objMaker = null;

                // The image fills 90% of the width and 20% of the height. For example, a 500 by
                // 350 label gives a 450 by 70 image at the origin, and intY becomes 70, so the
                // text starts below the image.
                intX = Convert.ToInt32(m_intPrintWidth * 0.9);
                intY = Convert.ToInt32(m_intPrintHeight * 0.2);

                Rectangle rect = new Rectangle(new Point(0, 0), new Size(intX, intY));
                System.Drawing.Image img = System.Drawing.Image.FromFile(strBarcodePicFile);
                g.DrawImage(img, rect);
            }
            #endregion

            Font objFont = new System.Drawing.Font("SimSum", 9, System.Drawing.FontStyle.Regular);
            #region 急查
            if (m_objPrintInfo.m_strEmergency == "1")
            {
                // The mark is centred in the strip to the right of the image: with width 500 and
                // intX 450 it goes to x 475, at y 70 / 2 - 10 = 25.
                intX += (m_intPrintWidth - intX) / 2;
                g.DrawString("急", objFont, Brushes.Black, new PointF(intX, intY / 2 - 10));
            }
            #endregion

            intX = Convert.ToInt32(m_intPrintWidth * 0.9);

            clsCommonPrintMethod objTool = new clsCommonPrintMethod(g);
            // The code text is drawn at half its own width, and the patient number 10 units after
            // its end. For example, a text 80 wide starts at x 40, and the number starts at 80 +
            // 10 + 40 = 130.
            int intLen = Convert.ToInt32(objTool.m_fltGetStringWidth(m_objPrintInfo.m_strBarCode, objFont));
            g.DrawString(m_objPrintInfo.m_strBarCode, objFont, Brushes.Black, new PointF(intLen / 2, intY));
            intX = intLen + 10 + intLen / 2;

            // Only type "1" uses the in-hospital number here, while the DataWindow label also uses
            // it for "3". Any other type prints the outpatient number.
            if (m_objPrintInfo.m_strPatientType == "1")
            {
                g.DrawString(m_objPrintInfo.m_strPatientInHjalririaNO, objFont, Brushes.Black, new PointF(intX, intY));
                // Each row advances intY by the measured text height plus 1.
                intY += Convert.ToInt32(objTool.m_fltGetStringHeight(m_objPrintInfo.m_strPatientInHjalririaNO, objFont));
                intY += 1;
            }
            else
            {
                g.DrawString(m_objPrintInfo.m_strOutPatientNO, objFont, Brushes.Black, new PointF(intX, intY));
                intY += Convert.ToInt32(objTool.m_fltGetStringHeight(m_objPrintInfo.m_strOutPatientNO, objFont));
                intY += 1;
            }
            g.DrawString(m_objPrintInfo.m_strPatientName, objFont, Brushes.Black, new PointF(intLeft, intY));
            intX = Convert.ToInt32(objTool.m_fltGetStringWidth(m_objPrintInfo.m_strPatientName, objFont));
            // Sex and age are joined with two spaces and drawn 10 units to the right of the name.
            string strSexAge = m_objPrintInfo.m_strSex + "  " + m_objPrintInfo.m_strAge;
            g.DrawString(strSexAge, objFont, Brushes.Black, new PointF(intX + 10, intY));

            intY += Convert.ToInt32(objTool.m_fltGetStringHeight(m_objPrintInfo.m_strPatientName, objFont));
            intY += 1;
            g.DrawString(m_objPrintInfo.m_strApplyDept, objFont, Brushes.Black, new PointF(intLeft, intY));
            intLen = Convert.ToInt32(objTool.m_fltGetStringWidth(m_objPrintInfo.m_strApplyDept, objFont));
            intX = intLeft + intLen + 10;
            g.DrawString(m_objPrintInfo.m_strBedNO, objFont, Brushes.Black, new PointF(intX, intY));
            intY += Convert.ToInt32(objTool.m_fltGetStringHeight(m_objPrintInfo.m_strApplyDept, objFont));
            intY += 1;

            // The check content gets the space left above the bottom tenth. With height 350 and
            // intY 130 that is 350 - 35 - 130 = 185, and DrawString wraps the text inside that
            // rectangle.
            int intHeight = m_intPrintHeight - Convert.ToInt32(m_intPrintHeight * 0.1) - intY;
            Rectangle rectName = new Rectangle(new Point(intLeft, intY), new Size(m_intPrintWidth, intHeight));
            g.DrawString(m_objPrintInfo.m_strCheckContent, objFont, Brushes.Black, rectName);
            intY += intHeight;
            // After adding intHeight, intY equals the height minus its tenth (315 in the example),
            // so the collection time sits in the last tenth of the label.
            g.DrawString(m_objPrintInfo.m_strCollectDat, objFont, Brushes.Black, new Point(intLeft, intY));
        }

        /// <summary>
        /// 根据唯一的标本编码进行查询
        /// </summary>
        /// <param name="p_strSampleID"></param>
        public void m_mthGetBarcodePrintContentBySampleID(string p_strSampleID)
        {
            // Clears the previous print info first, so it stays empty when the query fails, returns
            // null or throws. Unlike the DataWindow print, the age is not recalculated here.
            m_blnHasUpdatePrintStatus = false;
            this.m_objPrintInfo = null;
            clsLisApplyReportInfo_VO objInfo = null;
            long lngRes = 0;
            try
            {
                lngRes = m_objDomain.m_lngGetApplicationReportInfoBySampleID(p_strSampleID, out objInfo);
                if (lngRes > 0)
                {
                    // A positive result and a non-null object are both required before the info is
                    // stored.
                    if (objInfo != null)
                    {
                        this.m_objPrintInfo = objInfo;
                    }
                }
            }
            catch (Exception objE)
            {
                // The exception is only logged: no message box is shown, and the info stays null.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE.Message);
            }
        }

        /// <summary>
        /// 根据唯一的申请ID进行查询
        /// </summary>
        /// <param name="p_strApplicationID"></param>
        public void m_mthGetBarcodePrintContentByApplicationID(string p_strApplicationID)
        {
            // Same rules as the specimen lookup: the previous info is cleared first.
            m_blnHasUpdatePrintStatus = false;
            this.m_objPrintInfo = null;
            clsLisApplyReportInfo_VO objInfo = null;
            long lngRes = 0;
            try
            {
                lngRes = m_objDomain.m_lngGetApplicationReportInfoByApplicationID(p_strApplicationID, out objInfo);
                if (lngRes > 0)
                {
                    if (objInfo != null)
                    {
                        // Only here is the loaded record published, and its age is left exactly as
                        // the query returned it.
                        this.m_objPrintInfo = objInfo;
                    }
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE.Message);
            }
        }
        #region ShowMsg
        internal void m_mthShowMsg(string p_strMsg)
        {
            m_mthShowMsg(p_strMsg, "检验报告");
        }
        internal void m_mthShowMsg(string p_strMsg, string p_strTitle)
        {
            // Every message in this class goes through here, shown as an information box with one
            // OK button.
            MessageBox.Show(p_strMsg, p_strTitle, MessageBoxButtons.OK
                , MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Uses the same caching scheme as the DataWindow printer's maker, but with its own statics
        /// and its own parameter key. It passes an enum style to clsCreateBarcode.
        /// </summary>
        public class clsBarcodeMaker
        {
            clsDcl_LisReportPrint m_objDomain = new clsDcl_LisReportPrint();
            static bool m_blnHasInitBarcodeParm = false;
            static jalmeDor.Pub.Barcode.BarcodeXStyle m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.None;
            static string m_strBarcodeParm;

            #region Constructor
            public clsBarcodeMaker()
            {
                m_mthGetBarcodeParm();
            }
            #endregion

            #region Methods
            public void CreateBarcodeBMP(string p_strCode, out string p_strBMPFile)
            {
                jalmeDor.Pub.Barcode.clsCreateBarcode objBarcodeMaker = new jalmeDor.Pub.Barcode.clsCreateBarcode();
                // m_BarcodeStyle stays None when the parameter was empty or never loaded, and
                // clsCreateBarcode then receives None.
                objBarcodeMaker.CreateBarcodeBMP(p_strCode, m_BarcodeStyle, out p_strBMPFile);
            }
            #endregion

            #region private methods
            private void m_mthGetBarcodeParm()
            {
                if (!m_blnHasInitBarcodeParm)
                {
                    try
                    {
                        ///获取条形码格式。这样方法就能处理各种条码格式了。
                        long lngRes = m_objDomain.m_lngQueryParm("0006", out m_strBarcodeParm);
                        // The flag is set before lngRes is examined, so only an exception leads to
                        // a later retry.
                        m_blnHasInitBarcodeParm = true;

                        if (!string.IsNullOrEmpty(m_strBarcodeParm))
                        {
                            // Known names map to the style of the same name, while "ENA128" and
                            // any other non-empty name give EAN128.
                            switch (m_strBarcodeParm)
                            {
                                case "Code39":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Code39;
                                    break;
                                case "Code39Ext":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Code39Ext;
                                    break;
                                case "Code128":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Code128;
                                    break;
                                case "Code128A":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Code128A;
                                    break;
                                case "Code128B":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Code128B;
                                    break;
                                case "Code128C":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Code128C;
                                    break;
                                case "ENA128":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.EAN128;
                                    break;
                                case "ISSN":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.ISSN;
                                    break;
                                case "ISBN":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.ISBN;
                                    break;
                                case "Codebar":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Codebar;
                                    break;
                                case "Custom":
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.Custom;
                                    break;
                                default:
                                    m_BarcodeStyle = jalmeDor.Pub.Barcode.BarcodeXStyle.EAN128;
                                    break;
                            }
                        }
                        return;
                    }
                    catch (Exception objE)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogDetailError(objE, false);
                        objLog = null;
                        // Clearing the flag makes the next construction query the parameter again.
                        m_blnHasInitBarcodeParm = false;
                    }
                }
            }
            #endregion
        }
    }
}
