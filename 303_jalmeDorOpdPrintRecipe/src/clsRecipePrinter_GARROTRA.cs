/*
 * Builds outpatient prescription slips from one recipe value object and prints them, previews them
 * or exports one as a Base64 PDF. There are two slips: a western-medicine slip filled from
 * objPRDArr and a herbal slip filled from objPRDArr2. Each slip goes either into a new Sybase
 * DataStore or into a DataWindowControl the caller passes in. The builders return null or false
 * when their detail list is missing or empty, and the print, preview and export paths then skip
 * that slip. Each print call starts a background monitor that polls the printer's WMI status every
 * five seconds and may call Print once more. Both value objects given to the constructor are
 * shared by every method, and the western builders can rewrite the type name and the detail rows'
 * page and row numbers in place.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Sybase.DataWindow;
using jalmeDor;
using System.IO;
using jalmeDor.Pub;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
#endregion

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// 处方笺打印
    /// <example>
    /// new clsRecipePrinter_GARROTRA(vo, typeVO).m_mthPrint();
    /// </example>
    /// </summary>
    internal class clsRecipePrinter_GARROTRA
    {

        /// <summary>
        /// Recipe data read by every builder: header fields such as patient, doctor and diagnosis,
        /// plus the western detail list objPRDArr and the herbal list objPRDArr2.
        /// m_m_objGetDataStoreWM's pagination writes m_intPageNo and m_strRowNo back into the
        /// objPRDArr items.
        /// </summary>
        private clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        /// <summary>
        /// Recipe type whose TYPENAME_VCHR is printed in t_cflb. Both western DataStore builders
        /// overwrite "麻醉" or "精神一类" here with "麻、精一", so the change is visible to any later call on
        /// the same object.
        /// </summary>
        private clsRecipeType_VO _objRecipeTypeVO = null;

        #region 构
        /// <summary>
        /// 处方打印
        /// </summary>
        /// <param name="p_objRecipeVO">处方打印数据VO</param>
        /// <param name="p_objRecipTypeVO">处方类型VO</param>
        /// <example>
        /// clsRecipePrinter_GARROTRA RecipePrinter = new clsRecipePrinter_GARROTRA(vo, typeVO);
        /// </example>
        public clsRecipePrinter_GARROTRA(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO)
        {
            // Both references are stored unchecked. The builders test _objRecipeVO for null before
            // use, but they dereference _objRecipeTypeVO directly once a slip has detail rows.
            _objRecipeVO = p_objRecipeVO;
            _objRecipeTypeVO = p_objRecipTypeVO;
        }
        #endregion

        /// <summary>
        /// Values are cast straight from the WMI PrinterStatus number. The monitor threads compare
        /// by member name, so a number outside 1 to 8 formats as digits and matches none of their
        /// branches.
        /// </summary>
        private enum PrinterStatus : int
        {
            其他状态 = 1,
            未知  = 2,
            空闲 = 3,
            正在打印 = 4,
            预热 = 5,
            停止打印 = 6,
            打印中 = 7,
            离线 = 8
        }

        /// <summary>
        /// Looks up one printer through WMI and returns its PrinterStatus number as the enum. It is
        /// called once per poll by ThreadMethod and ThreadMethod_s with the DataWindow's current
        /// printer name. No exception from the WMI lookup is caught here.
        /// </summary>
        private PrinterStatus GetPrinterStat(string PrinterDevice)
        {
            // The default enum value is 0, which is none of the named members. An empty or null
            // device name therefore returns a status that formats as "0".
            PrinterStatus Stat = new clsRecipePrinter_GARROTRA.PrinterStatus();
            if (!string.IsNullOrEmpty(PrinterDevice))
            {
                // WMI object paths treat a backslash as an escape, so each one is doubled. For
                // example, a network name \\srv\p becomes win32_printer.DeviceId='\\\\srv\\p'.
                string wmiPath = "win32_printer.DeviceId='" + PrinterDevice.Replace("\\", "\\\\") + "'";

                System.Management.ManagementObject printer =
                new System.Management.ManagementObject(wmiPath);
                // Get binds the object to the printer instance so that its Properties can be read.
                printer.Get();

                // Convert.ToInt32 turns the boxed WMI value into an int before the enum cast. No
                // range check is made, which is why unlisted codes pass through as plain numbers.
                Stat = (PrinterStatus)System.Convert.ToInt32(printer.Properties["PrinterStatus"].Value);

            }
            return Stat;
        }

        #region 方
        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            // Passing null selects the DataStore path for both slips instead of an external
            // control.
            m_mthPrint(null);
        }

        /// <summary>
        /// Prints the western slip first and then the herbal slip. Each slip is skipped when its
        /// builder yields null or false, so a recipe with only herbal rows prints one slip. Each
        /// Print call gets its own monitor thread.
        /// </summary>
        public void m_mthPrint(Sybase.DataWindow.DataWindowControl p_dwc)
        {
            // An empty result leaves the DataWindow's own printer setting untouched. Any other
            // returned value is assigned as PrinterName before printing.
            string printerName = m_strGetPrinterName();
            // Holds the western monitor thread so the herbal step can wait for it before it reuses
            // the same control.
            Thread wmThread = null;
            if (p_dwc != null)//已经设置外部数据窗口
            {
                // Returns false when there are no western rows or when filling the control threw,
                // and in both cases no western print is sent.
                if (this.m_blnGetDataWindowControlWM(p_dwc))
                {
                    if (printerName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = printerName;
                    }
                    //判断是否打印成功
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(ThreadMethod);
                    // The monitor is started before Print, and its first status check comes five
                    // seconds later. Being a background thread, it does not keep the process alive
                    // on exit.
                    Thread thread = new Thread(pts);
                    thread.IsBackground = true;
                    thread.Start(p_dwc);
                    wmThread = thread;
                    // Print is called on this thread. The monitor may call Print again on the same
                    // control from its own thread if it sees status 未知.
                    p_dwc.Print();
                }
            }
            else
            {
                // A fresh DataStore is built for the western slip, so the herbal DataStore later
                // is a separate object and no join is needed on this path.
                Sybase.DataWindow.DataStore ds = this.m_m_objGetDataStoreWM();
                if (ds != null)
                {
                    if (printerName != string.Empty)
                    {
                        ds.PrintProperties.PrinterName = printerName;
                    }
                    //判断是否打印成功
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(ThreadMethod_s);
                    Thread thread = new Thread(pts);
                    thread.IsBackground = true;
                    thread.Start(ds);
                    // This monitor thread is not kept or joined. The method goes on to the herbal
                    // slip while the thread is still polling.
                    ds.Print();
                }
            }

            /****西药处方打印end************************************/
            if (p_dwc != null)//已经设置外根数据窗口
            {
                // The same control is reused. The herbal template replaces the western one only
                // after the western Print call has returned and its monitor has finished.
                if (wmThread != null && _objRecipeVO.objPRDArr2 != null && _objRecipeVO.objPRDArr2.Count > 0)
                {
                    // The monitor runs at most seven polls five seconds apart, so this wait can
                    // take about 35 seconds before the control is refilled. With no herbal rows
                    // there is no wait at all.
                    wmThread.Join();
                }
                // Refilling replaces the western template and rows on the caller's control with
                // the herbal ones. After this the control shows the herbal slip.
                if (this.m_blnGetDataWindowControlCM(p_dwc))
                {
                    if (printerName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = printerName;
                    }
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(ThreadMethod);
                    Thread thread = new Thread(pts);
                    thread.IsBackground = true;
                    thread.Start(p_dwc);

                    // The herbal monitor is not joined, so m_mthPrint returns while it may still
                    // be polling.
                    p_dwc.Print();
                }
            }
            else
            {
                // Returns null when objPRDArr2 is missing or empty, and then no herbal slip is
                // printed.
                Sybase.DataWindow.DataStore ds = this.m_objGetDataStoreCM();
                if (ds != null)
                {
                    if (printerName != string.Empty)
                    {
                        ds.PrintProperties.PrinterName = printerName;
                    }

                    ParameterizedThreadStart pts = new ParameterizedThreadStart(ThreadMethod_s);
                    Thread thread = new Thread(pts);
                    thread.IsBackground = true;
                    thread.Start(ds);
                    ds.Print();
                }
            }
        }


        /// <summary>
        /// 处方笺浏览
        /// </summary>
        public void m_mthPreview()
        {
            // Opens a preview dialog for each slip that has rows, western first and then herbal.
            // Each slip is a newly built DataStore.
            Sybase.DataWindow.DataStore ds = null;

            ds = m_m_objGetDataStoreWM();
            if (ds != null)
            {
                string printerName = m_strGetPrinterName();
                // Unlike m_mthPrint, a whitespace-only printer name is also ignored here.
                if (!string.IsNullOrWhiteSpace(printerName))
                {
                    ds.PrintProperties.PrinterName = printerName;
                }
                // System parameter 9904 is read for the current hjalriria on every call. Only the
                // exact string "1" applies paper size 11.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9904", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    ds.PrintProperties.PaperSize = 11;//纸张大小
                // The herbal DataStore is built and shown only after this call returns.
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }

            ds = m_objGetDataStoreCM();
            if (ds != null)
            {
                string printerName = m_strGetPrinterName();
                if (!string.IsNullOrWhiteSpace(printerName))
                {
                    ds.PrintProperties.PrinterName = printerName;
                }
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9904", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    ds.PrintProperties.PaperSize = 11;//纸张大小
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
        }

        /// <summary>
        /// 获取base64字符串
        /// </summary>
        /// <returns>处方笺pdf-base64字符串</returns>
        public string m_mthGetPDFBase64()
        {
            // Exports only one slip. The western slip wins when it has rows, and the herbal slip
            // is used only when the western builder returns null. The DataStore is saved as HTML,
            // the tables are rewritten, SelectPdf converts the file to PDF, and the PDF bytes are
            // returned as Base64. Every failure is logged and gives an empty string.
            clsLogText logger = new clsLogText();
            Sybase.DataWindow.DataStore ds = null;
            // The 9904 paper-size rule from the preview applies here too, before the HTML export.
            // No printer name is set on this path.
            ds = m_m_objGetDataStoreWM();
            if (ds != null)
            {
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9904", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    ds.PrintProperties.PaperSize = 11;//纸张大小
            }
            else
            {
                ds = m_objGetDataStoreCM();

                if (ds != null)
                {

                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9904", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        ds.PrintProperties.PaperSize = 11;//纸张大小
                }
            }

            // Both detail lists empty, or the recipe object null, leaves ds null and nothing can
            // be exported.
            if (ds == null)
            {
                logger.LogError("无法另存PDF:获取DataStore为null 方法：Opd.Print.Recipe.clsRecipePrinter_GARROTRA.m_mthGetPDFBase64()");
                return string.Empty;
            }
            //数据窗口将html文件保存进工作目录\jalmeDorTemp
            string saveAsPDFPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "jalmeDorTemp", _objRecipeVO.m_strRecipeID + ".html");

            // The HTML is written to jalmeDorTemp under the current working directory and named
            // after the recipe ID. A SaveAs failure there is logged and returns an empty string.
            try
            {
                // HtmlTable with UTF-8 writes the slip as HTML tables. The file is read back with
                // the same encoding below.
                ds.SaveAs(saveAsPDFPath, Sybase.DataWindow.FileSaveAsType.HtmlTable, false, Sybase.DataWindow.FileSaveAsEncoding.Utf8);
            }
            catch (Exception ex)
            {
                logger.LogError("无法另存PDF:" + saveAsPDFPath + "," + ex.Message + " 方法：Opd.Print.Recipe.clsRecipePrinter_GARROTRA.m_mthGetPDFBase64()");
                logger.LogError(ex);
                return string.Empty;
            }

            //现在数据窗口是将处方笺另存进iCareTemp目录了
            string strRecipeLastCreateHtmlText = System.IO.File.ReadAllText(saveAsPDFPath,Encoding.UTF8);
            //css 表格线border属性替换为cellpadding=0 cellspacing=0
            strRecipeLastCreateHtmlText = System.Text.RegularExpressions.Regex.Replace(strRecipeLastCreateHtmlText, @"BORDER\s*=\s*[""']?(\d)[""']?", "cellpadding=0 cellspacing=0", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            //免责声明文字换行
            strRecipeLastCreateHtmlText = strRecipeLastCreateHtmlText.Replace("以下空白", "以下空白 <br/><br/><br/><br/><br/><br/>");

            //修改html宽度
            //固定宽度:DataWindow 导出为html里面 大表格宽度是固定的pt
            //由于不能更新datawindow 所以只能改生成的html文件了：每次生成html时候修改一下大框的固定尺寸（宽度加倍）
            string htmlTableWidthPattern = @"(\<TABLE[^>]*?WIDTH\s*=\s*[""']?)(\d+)([""']?)";
            // Group 1 is the table tag up to and including the opening quote of WIDTH, group 2 is
            // the digits, and group 3 is the closing quote if any. Only the first table's match is
            // read.
            System.Text.RegularExpressions.Match regMatch = System.Text.RegularExpressions.Regex.Match(strRecipeLastCreateHtmlText, htmlTableWidthPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (regMatch.Success)
            {
                // The width comes from the first table only and is parsed as an int.
                int tmpWidth = int.Parse(regMatch.Groups[2].Value);
                
                //让表格变宽度
                strRecipeLastCreateHtmlText = System.Text.RegularExpressions.Regex.Replace(strRecipeLastCreateHtmlText, htmlTableWidthPattern, regMatch.Groups[1].Value + (tmpWidth * 2).ToString() + regMatch.Groups[3].Value, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            //表格单元格内容顶部对齐
            regMatch = System.Text.RegularExpressions.Regex.Match(strRecipeLastCreateHtmlText, @"\<TABLE[^>]*?\>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (regMatch.Success)
            {
                // The style block sets vertical-align top with !important for all td and th cells.
                string tmpCss = "\r\n<style>\r\n    table td,\r\n    table th {\r\n      vertical-align: top !important;\r\n    }\r\n  </style>";
                // Each opening TABLE tag is replaced by the first tag's text plus the style block,
                // so the block is inserted once per table.
                strRecipeLastCreateHtmlText = System.Text.RegularExpressions.Regex.Replace(strRecipeLastCreateHtmlText, @"\<TABLE[^>]*?\>", regMatch.Value + tmpCss, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            // Overwrites the saved HTML, so the converter reads the edited version from disk.
            System.IO.File.WriteAllText(saveAsPDFPath, strRecipeLastCreateHtmlText, Encoding.UTF8);


            // The PDF goes next to the HTML with the same base name. For example, R100.html
            // becomes R100.pdf.
            string pdfFileSavePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(saveAsPDFPath), System.IO.Path.GetFileNameWithoutExtension(saveAsPDFPath) + ".pdf");

            try
            {
                SelectPdf.HtmlToPdf converter = new SelectPdf.HtmlToPdf();

                // ConvertUrl is given the absolute local file path of the edited HTML, not its
                // text.
                SelectPdf.PdfDocument doc = converter.ConvertUrl(saveAsPDFPath);//这里面是绝对路径
                // Saves the converted document to the PDF path, which mthGetFileBase64 then reads.
                doc.Save(pdfFileSavePath);//这里面是绝对路径
                doc.Close();
            }
            catch (Exception ex)
            {
                // A conversion or save failure is logged with the HTML path and the exception, and
                // the method returns an empty string.
                logger.LogError("无法生成PDF:" + saveAsPDFPath + "," + ex.Message + " 方法：Opd.Print.Recipe.clsRecipePrinter_GARROTRA.m_mthGetPDFBase64()");
                logger.LogError(ex);
                return string.Empty;
            }

            string strErrMsg;
            // An empty result is logged together with the HTML path and any error message. The
            // empty string is still returned to the caller.
            string fileBase64 = mthGetFileBase64(pdfFileSavePath, out strErrMsg);
            if (string.IsNullOrEmpty(fileBase64)) logger.LogError("无法获取文件Base64," + strErrMsg + ":"+saveAsPDFPath + " 方法：Opd.Print.Recipe.clsRecipePrinter_GARROTRA.m_mthGetPDFBase64()");
            return fileBase64;
        }
        
        /// <summary>
        /// 获取文件Base64
        /// </summary>
        /// <param name="p_strPhysicalPath"></param>
        /// <param name="p_strErrMsg"></param>
        /// <returns></returns>
        public static string mthGetFileBase64(string p_strPhysicalPath, out string p_strErrMsg)
        {
            // Reads a whole file and returns its Base64 text. Any exception, such as a missing
            // file, is logged and gives an empty result with the exception message in p_strErrMsg.
            // A zero-byte file also gives an empty string, but with an empty p_strErrMsg.
            p_strErrMsg = string.Empty;

            FileStream fs1 = null;
            byte[] binaryDataResult = null;
            string base64String = string.Empty;

            try
            {

                // Opening with read access throws if the file is absent, and the catch below
                // handles it.
                fs1 = new FileStream(p_strPhysicalPath, FileMode.Open, FileAccess.Read);
                // The file length is turned into an int through its string form, so a length above
                // int.MaxValue throws and is caught below.
                int alength1 = int.Parse(fs1.Length.ToString());
                binaryDataResult = new byte[alength1];
                // One Read call fills the buffer that is sized to the whole file.
                int i1 = fs1.Read(binaryDataResult, 0, alength1);

                // Base64 of zero bytes is the empty string, so a zero-byte file looks to the
                // caller like a failure.
                base64String = System.Convert.ToBase64String(binaryDataResult);

            }
            catch (Exception ex)
            {
                clsLogText logger = new clsLogText();
                logger.LogError("获取处方笺PDF Base64失败，方法：Opd.Print.Recipe.clsRecipePrinter_GARROTRA.mthGetFileBase64()");
                // A failure while logging the exception is swallowed so the error message can
                // still be returned.
                try
                {
                    logger.LogError(ex);
                }
                catch
                {
                }
                // Returning base64String here yields the empty string it was initialised with.
                p_strErrMsg = ex.Message;
            }
            finally
            {
                // Closes the stream on both the success and the failure path.
                if (fs1 != null)
                {
                    fs1.Close();
                    fs1.Dispose();
                    fs1 = null;
                }
            }
            return base64String;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获得处方数据窗口对象
        /// </summary>
        /// <returns></returns>
        public Sybase.DataWindow.DataStore m_m_objGetDataStoreWM()
        {
            // Builds the western slip as a new DataStore: template, header text fields, one row
            // per detail, page numbers and totals. It returns null when the recipe, objPRDArr or
            // its items are missing. Exceptions from Modify outside the local try blocks, or from
            // number conversion, leave the method uncaught.
            Sybase.DataWindow.DataStore ds = null;
            // The null or empty test is the contract callers rely on: a null return means there is
            // no western slip.
            if (!(_objRecipeVO != null && _objRecipeVO.objPRDArr != null) || _objRecipeVO.objPRDArr.Count == 0)
            {
                return ds;
            }
            ds = new Sybase.DataWindow.DataStore();
            // The library list is looked up by module name and the default template name. It is
            // set before the 1320 switch, which may pick another template below.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_wmrecipe_print");
            if (_objRecipeVO.objPRDArr.Count > 0)
            {
                string barcodepath = "";
                // This recipe ID plus "A" is used only in the Code39 branch.
                string sBarCode = _objRecipeVO.m_strRecipeID + "A";
                // For TelviVik1 the Code128 value is m_strBarcode plus "01", while the herbal slip
                // uses "02", so the two slips carry different barcodes. Other hjalririas encode the
                // recipe ID plus "A" as Code39 on both slips. The image path then feeds p_barcode.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TelviVik1)
                {
                    Pub.Barcode.clsBarCode128 barcode = new Pub.Barcode.clsBarCode128();//生成条码
                    barcode.CreateCode128(_objRecipeVO.m_strBarcode + "01", Pub.Barcode.clsBarCode128.Encode.Standard, ref barcodepath);
                    barcode = null;
                }
                else
                {
                    clsOpdPublic objPublic = new clsOpdPublic();
                    // CreateCode39 fills barcodepath by ref. That path is then written into the
                    // p_barcode picture below.
                    objPublic.CreateCode39(sBarCode, ref barcodepath);
                    objPublic = null;
                }

                int nReportRow;
                int nMaxRow;
                double sumMoney;
                string rowNo;

                ds.DataWindowObject = "d_op_wmrecipe_print";
                     //医保保大表格需求
                string wuhuayiyaoli_yibao = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (wuhuayiyaoli_yibao == "1")
                {
                    ds.DataWindowObject = "d_op_wmrecipe_print_zjsy";
                }
                // The slip title is the hjalriria name followed by 处方笺.
                ds.Modify("t_3.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "处方笺'");
                ds.Modify("p_barcode.filename = '" + barcodepath + "'");

                // This renaming also changes the shared type object, so later calls on this
                // printer see "麻、精一".
                if (_objRecipeTypeVO.TYPENAME_VCHR == "麻醉" || _objRecipeTypeVO.TYPENAME_VCHR == "精神一类")
                {
                    _objRecipeTypeVO.TYPENAME_VCHR = "麻、精一";
                }
                ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                // t_ps stays hidden unless the row loop later finds 皮试 in a usage.
                if (wuhuayiyaoli_yibao == "1")
                    ds.Modify("t_ps.Visible=false");

                // A null or empty medical card prints "无" instead of a blank.
                if (_objRecipeVO.m_strGOVCARD == null || _objRecipeVO.m_strGOVCARD == "")
                {
                    ds.Modify("t_ylzh.text='无'");
                }
                else
                {
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                }

                // Order matters. t_ybkh gets the insurance ID only when the medical card is blank,
                // and then an empty insurance ID overwrites t_ybkh with "无". For example, card
                // "G1" with insurance "I9" leaves t_ybkh at the template's own text, while card
                // "G1" with insurance "" prints "无".
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                if (_objRecipeVO.m_strINSURANCEID == null || _objRecipeVO.m_strINSURANCEID == "")
                {
                    ds.Modify("t_ybkh.text='无'");
                }
                // With no second diagnosis, the first one is passed through GetBreakString with
                // the arguments shown. Otherwise both diagnoses print on two lines joined by a
                // newline.
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strdiagnose2))
                {
                    ds.Modify("t_zd.text='" + (jalmeDor.Pub.Utility.clsCommon.GetBreakString(_objRecipeVO.m_strdiagnose, 11, 210, 0)) + "'");
                }
                else
                {
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "\n" + _objRecipeVO.m_strdiagnose2 + "'");
                }

                //诊断增加中医诊断和中医证侯
                if (!string.IsNullOrWhiteSpace(_objRecipeVO.m_strTCMDiagnose))
                {
                    ds.ModifyExt("t_zyzd.text='" + _objRecipeVO.m_strTCMDiagnose + "'");
                }

                // The string test comes first and short-circuits, so the hjalriria ID must parse as
                // an integer unless it equals "0001065". Inside this branch, t_zd loses the
                // line-broken form set above and each diagnosis goes to its own field.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001065" || int.Parse(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 1183)
                {
                    ds.Modify("t_zd.text='" + (_objRecipeVO.m_strdiagnose) + "'");
                    ds.ModifyExt("t_zd2.text='" + (_objRecipeVO.m_strdiagnose2) + "'");
                    ds.ModifyExt("t_zyzd.text='" + (_objRecipeVO.m_strTCMDiagnose) + "'");
                    ds.ModifyExt("t_zybz.text='" + (_objRecipeVO.m_strTCMBianZheng) + "'");
                }

                // The recipe number is printed as text in t_cfh. The barcode picture holds the
                // same ID only in the non-TelviVik1 branch.
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");

                //部分数据窗口不支持的字段
                try
                {
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_address.text='" + _objRecipeVO.m_strAddress + "'");
                }
                catch (Exception)
                {
                }
                // These overrides apply only to the 1320 template. Among them, t_jzsj gets the
                // current time, replacing the print date set earlier.
                if (wuhuayiyaoli_yibao == "1")
                {
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_fph.text='" + ((!string.IsNullOrWhiteSpace(_objRecipeVO.strInvoiceNO)) ? (_objRecipeVO.strInvoiceNO) : ("")) + "'");//fph
                    ds.Modify("t_jzsj.text='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                    // The two numbers are joined with a slash and only a leading slash is trimmed.
                    // For example, card "" and insurance "I9" gives "I9", card "G1" and insurance
                    // "" gives "G1/", and both empty gives "" and then "无".
                    string strInsuranceNO = (_objRecipeVO.m_strGOVCARD + "/" + _objRecipeVO.m_strINSURANCEID).TrimStart('/');

                    if (string.IsNullOrEmpty(strInsuranceNO))
                        strInsuranceNO = "无";
                    ds.Modify("t_ybkh.text='" + strInsuranceNO + "'");
                    ds.Modify("t_addr.text='" + _objRecipeVO.m_strAddress + "'");

                }

                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                // Weight gets KG and temperature gets ℃ only when the value is non-empty.
                // Otherwise the field is cleared to an empty string.
                string tizhong = string.IsNullOrEmpty(_objRecipeVO.m_strWeight) ? "" : _objRecipeVO.m_strWeight + "KG";
                ds.ModifyExt("t_tizhong.text='" + tizhong + "'");
                string tiwen = string.IsNullOrEmpty(_objRecipeVO.m_strTempearture) ? "" : _objRecipeVO.m_strTempearture + "℃";
                ds.ModifyExt("t_tiwen.text='" + tiwen + "'");
                // For these two hjalriria IDs, an empty ID card number prints as 未提供 instead of a
                // blank.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001165" || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
                {
                    if (string.IsNullOrEmpty(_objRecipeVO.m_strIDcardno))
                    {
                        ds.Modify("t_sfz.text='未提供'");
                    }
                }
                // t_tz is optional in the template, and a failure setting it is ignored.
                try
                {
                    ds.Modify("t_tz.text='" + _objRecipeVO.m_strWeight + "'");
                }
                catch { }

                // The row count is taken before pagination. m_mthSetPageNo changes items in place
                // but never adds or removes them.
                nMaxRow = _objRecipeVO.objPRDArr.Count;
                //设置处方页码
                this.m_mthSetPageNo(ref _objRecipeVO.objPRDArr);

                nReportRow = 0;
                sumMoney = 0;
                rowNo = string.Empty;
                //是否皮试
                bool isHasDelivery = false;//默认没有
                for (int i = 0; i < nMaxRow; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO vo = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    // In DataWindow, InsertRow(0) appends after the last row, so report rows keep
                    // the list order.
                    nReportRow = ds.InsertRow(0);
                    // The group number prints only on the first row of a consecutive run. For
                    // example, row numbers 1, 1, 2 print as "1", "", "2". Ungrouped rows were set
                    // to "" by pagination.
                    if (vo.m_strRowNo == rowNo)
                    {
                        ds.SetItemString(nReportRow, "fh", "");
                    }
                    else
                    {
                        ds.SetItemString(nReportRow, "fh", vo.m_strRowNo);
                        rowNo = vo.m_strRowNo;
                    }

                    //医保类型
                    try
                    {
                        // Templates without the yblx column throw here, and the try ignores that.
                        ds.SetItemString(nReportRow, "yblx", vo.m_strInsuranceType);
                    }
                    catch (Exception)
                    {
                    }
                    ds.SetItemString(nReportRow, "ypmc", vo.m_strChargeName);
                    ds.SetItemString(nReportRow, "gg", "(" + vo.m_strSpec + ")");
                    ds.SetItemString(nReportRow, "zl", vo.m_strCount + vo.m_strUnit);
                    ds.SetItemString(nReportRow, "dj", vo.m_strPrice);
                    ds.SetItemString(nReportRow, "je", Convert.ToDouble(vo.m_strSumPrice).ToString("0.00"));
                    // The usage text joins dose, route and frequency description. For example,
                    // dose 1片, usage 口服 and frequency tid print as "1片/次,口服,tid".
                    ds.SetItemString(nReportRow, "yf", vo.m_strDosage + "/次," + vo.m_strUsage + "," + vo.m_strFreqDesc);
                    ds.SetItemString(nReportRow, "xxyf", vo.m_strUsageDetail);

                    //大表格需求
                    if (wuhuayiyaoli_yibao == "1")
                    {
                        ds.SetItemString(nReportRow, "days", "/" + vo.m_strDays + "天");
                    }

                    //打印报表只能设置页码，不能设置行号
                    ds.SetItemDecimal(nReportRow, "pageno", vo.m_intPageNo);
                    sumMoney += Convert.ToDouble(vo.m_strSumPrice);
                    //是否皮试
                    if (vo.m_strUsage.Contains("皮试"))
                    {
                        isHasDelivery = true;
                    }
                }
                // t_ps is shown only on the 1320 template when at least one row's usage contains
                // 皮试.
                if (isHasDelivery && wuhuayiyaoli_yibao == "1")
                {
                    ds.Modify("t_ps.Visible=true");
                }
                // Groups are recalculated once, after all rows and their page numbers are in
                // place.
                ds.CalculateGroups();
                // The pharmacy name comes from the first detail row only.
                ds.Modify("t_medname.text='" + (_objRecipeVO.objPRDArr[0] as clsOutpatientPrintRecipeDetail_VO).m_strMedStoreName + "'");
                ds.Modify("t_ypje.text='" + sumMoney.ToString("0.00") + "'");

                // A first-row pharmacy name containing 双通道 shows t_27 with that label.
                if ((_objRecipeVO.objPRDArr[0] as clsOutpatientPrintRecipeDetail_VO).m_strMedStoreName.Contains("双通道"))
                {
                    ds.Modify("t_27.visible='1'");
                    ds.Modify("t_27.text=' 双通道'");
                }
            }
            return ds;
        }

        /// <summary>
        /// 设置打印页码（按每页行数分页，组内药品尽量打印在同一页）
        /// </summary>
        /// <param name="vo">处方详细VO</param>
        private void m_mthSetPageNo(ref System.Collections.ArrayList vo)
        {
            // Assigns m_intPageNo to each detail in list order. rowNum counts printed lines, one
            // per ungrouped drug plus one per group. rowCode counts drugs on the page. A group is
            // moved whole to the next page when adding all its drugs would pass the page limit.
            var dicGroup = m_dictGetHasGroup(vo);

            // Rows per page default to 5. Setting 9713 replaces this only when it parses to a
            // positive integer, and a missing or non-numeric value falls back to 5 through the
            // catch.
            int pageRows = 5;

            try
            {
                if (int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9713", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)) > 0)
                {
                    pageRows = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9713", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
            }
            catch
            {
                pageRows = 5;
            }

            int rowNum = 0;//本页打印药品数（行数，含组无序号、注射、口服两行）
            int rowCode = 0;//本页-药品数 （药品种类数）
            int intPage = 1;//页码
            // Holds group numbers already placed, so the page-fit check runs only at a group's
            // first drug.
            List<string> array = new List<string>();//存放已经计算过的
            foreach (clsOutpatientPrintRecipeDetail_VO detailVO in vo)
            {
                // A page break happens at the top of the next item once either counter reaches
                // pageRows.
                if (rowNum >= pageRows)
                {
                    rowNum = 0;
                    rowCode = 0;
                    intPage++;
                }
                else if (rowCode >= pageRows)
                {
                    rowNum = 0;
                    rowCode = 0;
                    intPage++;
                }

                // Row number "0" or empty marks an ungrouped drug. It is blanked so the slip
                // prints no group number, and it takes one line and one drug slot.
                if (detailVO.m_strRowNo == "0" || detailVO.m_strRowNo == string.Empty)
                {
                    detailVO.m_strRowNo = "";
                    detailVO.m_intPageNo = intPage;
                    rowNum++;

                    rowCode++;
                    continue;
                }
                if (detailVO.m_strRowNo != "0" && !array.Contains(detailVO.m_strRowNo))
                {
                    // No line is left for a new group's line on this page, so the group starts the
                    // next page with that line counted.
                    if (rowNum + 1 > pageRows)
                    {
                        //保留尾行
                        intPage++;
                        rowNum = 1;
                        rowCode = 0;
                    }
                    else
                    {
                        // Worked case with pageRows 5: one ungrouped drug and group "1" of three
                        // fill page 1 with rowCode 4. Group "2" of three then gives 4 + 3 > 5, so
                        // all three of its drugs go to page 2.
                        int groupRow = int.Parse(dicGroup[detailVO.m_strRowNo].ToString());
                        if (rowCode + groupRow > pageRows)
                        {
                            intPage++;
                            rowNum = 1;
                            rowCode = 0;
                        }
                        else
                        {
                            rowNum++;
                        }
                    }
                    // Later drugs of the same group skip the fit check and take the current page.
                    array.Add(detailVO.m_strRowNo);
                }
                detailVO.m_intPageNo = intPage;
                rowCode++;
            }
        }

        /// <summary>
        /// 获取数据窗批价组
        /// </summary>
        /// <param name="vo">数据集</param>
        /// <returns></returns>
        private Dictionary<string, int> m_dictGetHasGroup(System.Collections.ArrayList vo)
        {
            // Counts drugs per row number. Only empty row numbers are skipped, so "0" is counted
            // as well. For example, row numbers 1, 1, 2 give {1:2, 2:1}.
            Dictionary<string, int> array = new Dictionary<string, int>();
            foreach (clsOutpatientPrintRecipeDetail_VO detailVO in vo)
            {
                if (detailVO.m_strRowNo != string.Empty)
                {
                    if (array.ContainsKey(detailVO.m_strRowNo))
                    {
                        array[detailVO.m_strRowNo] = int.Parse(array[detailVO.m_strRowNo].ToString()) + 1;
                    }
                    else
                    {
                        array.Add(detailVO.m_strRowNo, 1);
                    }
                }
            }
            return array;
        }

        /// <summary>
        /// 获得处方数据窗口对象
        /// </summary>
        /// <returns></returns>
        public Sybase.DataWindow.DataStore m_objGetDataStoreCM()
        {
            // Builds the herbal slip from objPRDArr2 as a new DataStore. It works like the western
            // builder but uses one template, a "02" barcode suffix for TelviVik1, no pagination,
            // and quantities per dose.
            Sybase.DataWindow.DataStore ds = null;
            if (!(_objRecipeVO != null && _objRecipeVO.objPRDArr2 != null) || _objRecipeVO.objPRDArr2.Count == 0)
            {
                return ds;
            }
            ds = new Sybase.DataWindow.DataStore();
            // The library list is resolved with the herbal template name.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");

            if (_objRecipeVO.objPRDArr2.Count > 0)
            {
                string barcodepath = "";
                string sBarCode = _objRecipeVO.m_strRecipeID + "A";
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TelviVik1)
                {
                    Pub.Barcode.clsBarCode128 barcode = new Pub.Barcode.clsBarCode128();//生成条码
                    barcode.CreateCode128(_objRecipeVO.m_strBarcode + "02", Pub.Barcode.clsBarCode128.Encode.Standard, ref barcodepath);
                    barcode = null;
                }
                else
                {
                    clsOpdPublic objPublic = new clsOpdPublic();
                    objPublic.CreateCode39(sBarCode, ref barcodepath);
                    objPublic = null;
                }

                int nReportRow;
                int nMaxRow;
                int myCount;
                double sumMoney;
                double sumMoney2;

                ds.DataWindowObject = "d_op_cmrecipe_print";
                ds.Modify("t_3.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "处方笺'");
                ds.Modify("p_barcode.filename = '" + barcodepath + "'");

                ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                if (_objRecipeVO.m_strGOVCARD == null || _objRecipeVO.m_strGOVCARD == "")
                {
                    ds.Modify("t_ylzh.text='无'");
                }
                else
                {
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                }

                // Here setting 1320 only adds the invoice number. The herbal template does not
                // change.
                string wuhuayiyaoli_yibao = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (wuhuayiyaoli_yibao == "1")
                {
                    ds.Modify("t_fph.text='" + ((!string.IsNullOrWhiteSpace(_objRecipeVO.strInvoiceNO)) ? (_objRecipeVO.strInvoiceNO) : ("")) + "'");//fph
                }
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                if (_objRecipeVO.m_strINSURANCEID == null || _objRecipeVO.m_strINSURANCEID == "")
                {
                    ds.Modify("t_ybkh.text='无'");
                }
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strdiagnose2))
                {
                    ds.Modify("t_zd.text='" + (jalmeDor.Pub.Utility.clsCommon.GetBreakString(_objRecipeVO.m_strdiagnose, 11, 210, 0)) + "'");
                }
                else
                {
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "\n" + _objRecipeVO.m_strdiagnose2 + "'");
                }

                //诊断增加中医诊断和中医证侯
                if (!string.IsNullOrWhiteSpace(_objRecipeVO.m_strTCMDiagnose))
                {
                    ds.ModifyExt("t_zyzd.text='" + _objRecipeVO.m_strTCMDiagnose + "'");
                }
                // As on the western slip, this branch replaces the wrapped t_zd text with the raw
                // first diagnosis and fills the separate TCM fields.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001065" || int.Parse(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 1183)
                {
                    ds.Modify("t_zd.text='" + (_objRecipeVO.m_strdiagnose) + "'");
                    ds.ModifyExt("t_zd2.text='" + (_objRecipeVO.m_strdiagnose2) + "'");
                    ds.ModifyExt("t_zyzd.text='" + (_objRecipeVO.m_strTCMDiagnose) + "'");
                    ds.ModifyExt("t_zybz.text='" + (_objRecipeVO.m_strTCMBianZheng) + "'");
                }

                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                // t_dz first gets "address/phone". If the template has t_dh, the try below splits
                // the two values apart. If setting t_dh throws, the combined form stays.
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");

                //部分数据窗口不支持的字段
                try
                {
                    ds.Modify("t_dh.text='" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "'");
                }
                catch (Exception)
                {

                }
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                string tizhong = string.IsNullOrEmpty(_objRecipeVO.m_strWeight) ? "" : _objRecipeVO.m_strWeight + "KG";
                ds.ModifyExt("t_tizhong.text='" + tizhong + "'");
                string tiwen = string.IsNullOrEmpty(_objRecipeVO.m_strTempearture) ? "" : _objRecipeVO.m_strTempearture + "℃";
                ds.ModifyExt("t_tiwen.text='" + tiwen + "'");
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001165" || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
                {
                    if (string.IsNullOrEmpty(_objRecipeVO.m_strIDcardno))
                    {
                        ds.Modify("t_sfz.text='未提供'");
                    }
                }
                try
                {
                    ds.Modify("t_tz.text='" + _objRecipeVO.m_strWeight + "'");
                }
                catch { }
                // The herbal usage text is printed once in the header, not per row.
                ds.Modify("t_zjyf.text='" + _objRecipeVO.m_strHerbalmedicineUsage + "'");

                nMaxRow = _objRecipeVO.objPRDArr2.Count;
                nReportRow = 0;
                myCount = 0;
                sumMoney = 0;
                sumMoney2 = 0;

                for (int i = 0; i < nMaxRow; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO vo = _objRecipeVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                    nReportRow = ds.InsertRow(0);

                    // Each row prints its own row number. There is no blanking of repeats as on
                    // the western slip.
                    ds.SetItemString(nReportRow, "fh", vo.m_strRowNo);
                    ds.SetItemString(nReportRow, "ypmc", vo.m_strChargeName);
                    ds.SetItemString(nReportRow, "gg", vo.m_strSpec);
                    // The quantity shown is per dose: total count divided by m_strTimes. For
                    // example, count 30 and times 3 print "10" plus the unit.
                    ds.SetItemString(nReportRow, "zl", Convert.ToDouble(Convert.ToDouble(vo.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes)).ToString() + vo.m_strUnit);
                    ds.SetItemString(nReportRow, "dj", vo.m_strPrice);
                    ds.SetItemString(nReportRow, "je", Convert.ToDouble(vo.m_strSumPrice).ToString("0.00"));
                    ds.SetItemString(nReportRow, "yf", vo.m_strUsage);

                    // sumMoney is price times per-dose quantity, and sumMoney2 adds the line
                    // totals. For example, price 0.5, count 30 and times 3 give 5.00 for t_dfje
                    // and 15.00 for t_ypje.
                    sumMoney += Convert.ToDouble(vo.m_strPrice) * Convert.ToDouble(Convert.ToDouble(vo.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                    sumMoney2 += Convert.ToDouble(vo.m_strSumPrice);
                }
                ds.Modify("t_fs.text='" + _objRecipeVO.m_strTimes + "'");
                // Convert.ToInt16 requires m_strTimes to be a whole number within Int16 range.
                // Otherwise an exception leaves this builder.
                myCount = Convert.ToInt16(_objRecipeVO.m_strTimes);
                ds.Modify("t_dfje.text='" + sumMoney.ToString("0.00") + "'");
                ds.Modify("t_ypje.text='" + sumMoney2.ToString("0.00") + "'");
            }
            return ds;
        }

        /// <summary>
        /// 西药处方单数据窗口对象
        /// </summary>
        /// <returns></returns>
        public bool m_blnGetDataWindowControlWM(Sybase.DataWindow.DataWindowControl ds)
        {
            // Fills a caller's DataWindowControl with the western slip and refreshes it. It
            // returns true on success. It returns false when there are no rows or any step throws.
            // Unlike the DataStore builder, it sets no barcode, no title and no page numbers, and
            // it prints blank fields as they are.
            bool blnRet = false;
            if (!(_objRecipeVO != null && _objRecipeVO.objPRDArr != null) || _objRecipeVO.objPRDArr.Count == 0)
            {
                return blnRet;
            }
            try
            {
                if (_objRecipeVO.objPRDArr.Count > 0)
                {
                    // The library list comes from the non-dynamic lookup, unlike the DataStore
                    // builders.
                    ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
                    // The current template is cleared and then the western template is assigned
                    // and its rows reset. This replaces whatever the control held, including a
                    // herbal slip from an earlier print.
                    ds.DataWindowObject = null;
                    ds.DataWindowObject = "d_op_wmrecipe_print";
                    ds.Reset();
                    // Redraw stays off while the header and rows are written and is turned back on
                    // after the totals.
                    ds.SetRedrawOff();

                    ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                    ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                    ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                    ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                    ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                    ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                    ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                    ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                    // The medical card is printed as-is, with no "无" placeholder when it is empty.
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                    if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                    {
                        ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                    }
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                    ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                    ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                    ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                    ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                    ds.Modify("t_tz.text='" + _objRecipeVO.m_strWeight + "'");
                    int nMaxRow;
                    int nReportRow;

                    nMaxRow = _objRecipeVO.objPRDArr.Count;
                    clsOutpatientPrintRecipeDetail_VO vo;

                    nReportRow = 0;
                    double sumMoney = 0;
                    for (int i = 0; i < nMaxRow; i++)
                    {
                        vo = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                        nReportRow = ds.InsertRow(0);

                        ds.SetItemString(nReportRow, "fh", vo.m_strRowNo);
                        ds.SetItemString(nReportRow, "ypmc", vo.m_strChargeName);
                        ds.SetItemString(nReportRow, "gg", vo.m_strSpec);
                        ds.SetItemString(nReportRow, "zl", vo.m_strCount + vo.m_strUnit);
                        ds.SetItemString(nReportRow, "dj", vo.m_strPrice);
                        ds.SetItemString(nReportRow, "je", Convert.ToDouble(vo.m_strSumPrice).ToString("0.00"));
                        // The usage text uses m_strFrequency here, whereas the western DataStore
                        // builder uses m_strFreqDesc.
                        ds.SetItemString(nReportRow, "yf", vo.m_strDosage + "/次," + vo.m_strUsage + "," + vo.m_strFrequency);
                        ds.SetItemString(nReportRow, "xxyf", vo.m_strUsageDetail);
                        sumMoney += Convert.ToDouble(vo.m_strSumPrice);
                    }
                    ds.Modify("t_medname.text='" + (_objRecipeVO.objPRDArr[0] as clsOutpatientPrintRecipeDetail_VO).m_strMedStoreName + "'");
                    ds.Modify("t_ypje.text='" + sumMoney.ToString("0.00") + "'");
                    ds.SetRedrawOn();

                    (ds as System.Windows.Forms.Control).Refresh();
                    blnRet = true;
                }
            }
            catch
            {
                // Any failure while filling the control yields false, and m_mthPrint then skips
                // that slip.
                blnRet = false;
            }

            return blnRet;
        }

        /// <summary>
        /// 中药处方单数据窗口对象
        /// </summary>
        /// <returns></returns>
        public bool m_blnGetDataWindowControlCM(Sybase.DataWindow.DataWindowControl ds)
        {
            // Herbal counterpart of the western control filler. It uses the herbal template and
            // per-dose quantities. It returns false when objPRDArr2 is empty or any step throws.
            bool blnRet = false;
            if (!(_objRecipeVO != null && _objRecipeVO.objPRDArr2 != null) || _objRecipeVO.objPRDArr2.Count == 0)
            {
                return blnRet;
            }
            try
            {
                if (_objRecipeVO.objPRDArr2.Count > 0)
                {
                    // Unlike the western control filler, the library list here is resolved with
                    // the herbal template name.
                    ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");
                    ds.DataWindowObject = null;
                    // Assigning the herbal template and resetting rows replaces the western slip
                    // that m_mthPrint printed from this same control.
                    ds.DataWindowObject = "d_op_cmrecipe_print";
                    ds.Reset();
                    ds.SetRedrawOff();

                    ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                    ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                    ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                    ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                    ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                    ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                    ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                    ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                    if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                    {
                        ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                    }
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                    ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                    ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                    ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                    ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                    ds.Modify("t_tz.text='" + _objRecipeVO.m_strWeight + "'");
                    ds.Modify("t_zjyf.text='" + _objRecipeVO.m_strHerbalmedicineUsage + "'");
                    int nMaxRow;
                    int nReportRow;

                    nMaxRow = _objRecipeVO.objPRDArr2.Count;
                    clsOutpatientPrintRecipeDetail_VO vo;

                    nReportRow = 0;
                    int myCount = 0;
                    double sumMoney = 0;
                    double sumMoney2 = 0;
                    for (int i = 0; i < nMaxRow; i++)
                    {
                        vo = _objRecipeVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        nReportRow = ds.InsertRow(0);

                        ds.SetItemString(nReportRow, "fh", vo.m_strRowNo);
                        ds.SetItemString(nReportRow, "ypmc", vo.m_strChargeName);
                        ds.SetItemString(nReportRow, "gg", vo.m_strSpec);
                        // Per-dose quantity is the total count divided by m_strTimes, as in the
                        // herbal DataStore builder.
                        ds.SetItemString(nReportRow, "zl", Convert.ToDouble(Convert.ToDouble(vo.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes)).ToString() + vo.m_strUnit);
                        ds.SetItemString(nReportRow, "dj", vo.m_strPrice);
                        ds.SetItemString(nReportRow, "je", Convert.ToDouble(vo.m_strSumPrice).ToString("0.00"));
                        ds.SetItemString(nReportRow, "yf", vo.m_strUsage);
                        sumMoney += Convert.ToDouble(vo.m_strPrice) * Convert.ToDouble(Convert.ToDouble(vo.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                        sumMoney2 += Convert.ToDouble(vo.m_strSumPrice);
                    }
                    ds.Modify("t_fs.text='" + _objRecipeVO.m_strTimes + "'");
                    // This conversion throws when m_strTimes is not a whole Int16, and the catch
                    // then turns the whole fill into false.
                    myCount = Convert.ToInt16(_objRecipeVO.m_strTimes);
                    ds.Modify("t_dfje.text='" + sumMoney.ToString("0.00") + "'");
                    ds.Modify("t_ypje.text='" + sumMoney2.ToString("0.00") + "'");
                    ds.SetRedrawOn();

                    (ds as System.Windows.Forms.Control).Refresh();
                    blnRet = true;
                }
            }
            catch
            {
                blnRet = false;
            }
            return blnRet;
        }

        /// <summary>
        /// 获取打印机名称
        /// </summary>
        /// <returns></returns>
        private string m_strGetPrinterName()
        {
            string printerName = string.Empty;
            // Reads the value attribute of the Main.register.NurseRecipePrinterName node from the
            // print config XML. The print and preview paths treat an empty result as no printer
            // override.
            printerName = clsXmlReader.m_mthNodeKeyValue(
                "Main.register.NurseRecipePrinterName",
                "value",
                XmlConfig.PrintConfig,
                true);
            return printerName;

        }
        #endregion

        #region 处方
        /// <summary>
        /// 处方笺浏览 - 针对中药麻精等预览
        /// </summary>
        public void m_mthPreview_ZY()
        {
            // Previews only the western rows, using the _zy template. The herbal list is not shown
            // here.
            Sybase.DataWindow.DataStore ds = null;

            ds = m_m_objGetDataStoreWM_ZY();
            if (ds != null)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
        }

        /// <summary>
        /// 处方打印
        /// </summary>
        /// <returns></returns>
        public Sybase.DataWindow.DataStore m_m_objGetDataStoreWM_ZY()
        {
            Sybase.DataWindow.DataStore ds = null;
            if (!(_objRecipeVO != null && _objRecipeVO.objPRDArr != null) || _objRecipeVO.objPRDArr.Count == 0)
            {
                return ds;
            }
            ds = new Sybase.DataWindow.DataStore();
            // Uses the non-dynamic library lookup for the opd.recipe module.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            if (_objRecipeVO.objPRDArr.Count > 0)
            {
                ds.DataWindowObject = "d_op_wmrecipe_print_zy";
                if (_objRecipeTypeVO.TYPENAME_VCHR == "麻醉" || _objRecipeTypeVO.TYPENAME_VCHR == "精神一类")
                {
                    _objRecipeTypeVO.TYPENAME_VCHR = "麻、精一";
                }
                ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                // Trim is called directly, so m_strGOVCARD must not be null here.
                if (_objRecipeVO.m_strGOVCARD.Trim() == string.Empty)
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                ds.Modify("t_tz.text='" + _objRecipeVO.m_strWeight + "'");
                int nMaxRow;
                int nReportRow;

                nMaxRow = _objRecipeVO.objPRDArr.Count;

                clsOutpatientPrintRecipeDetail_VO vo;

                nReportRow = 0;
                double sumMoney = 0;
                for (int i = 0; i < nMaxRow; i++)
                {
                    vo = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    nReportRow = ds.InsertRow(0);

                    ds.SetItemString(nReportRow, "fh", vo.m_strRowNo);
                    ds.SetItemString(nReportRow, "ypmc", vo.m_strChargeName);
                    ds.SetItemString(nReportRow, "gg", vo.m_strSpec);
                    ds.SetItemString(nReportRow, "zl", vo.m_strCount + vo.m_strUnit);
                    ds.SetItemString(nReportRow, "dj", vo.m_strPrice);
                    ds.SetItemString(nReportRow, "je", Convert.ToDouble(vo.m_strSumPrice).ToString("0.00"));
                    ds.SetItemString(nReportRow, "yf", vo.m_strDosage + "/次," + vo.m_strUsage + "," + vo.m_strFrequency);
                    ds.SetItemString(nReportRow, "xxyf", vo.m_strUsageDetail);
                    //打印报表只能设置页码，不能设置行号
                    ds.SetItemDecimal(nReportRow, "pageno", vo.m_intPageNo);
                    sumMoney += Convert.ToDouble(vo.m_strSumPrice);
                }

                // t_6 is hidden on this template. No total or pharmacy name is written.
                ds.Modify("t_6.visible=false");
            }
            return ds;
        }

        //处方笺打印线程监控
        private void ThreadMethod(object p_dwc)
        {
            // Watches one print on a DataWindowControl. Every five seconds it reads the printer
            // status by name. At 未知 it calls Print once more and stops. At 正在打印 or 空闲 it stops.
            // Any other status keeps it polling for at most seven checks.
            clsLogText logger = new clsLogText();

            Sybase.DataWindow.DataWindowControl dwc = p_dwc as Sybase.DataWindow.DataWindowControl;
            logger.LogError("打印线程监视开始 : ");

            //总次数
            int intMaxWait = 6;//每次间隔5秒
            if (dwc != null)
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(5000);
                    // The printer name is read from the control at each poll. An empty name makes
                    // GetPrinterStat return 0, which matches no branch, so the loop runs until the
                    // counter runs out.
                    string status = GetPrinterStat(dwc.PrintProperties.PrinterName).ToString();
                    logger.LogError(Environment.NewLine + "---------打印机状态：" + status);
                    //缓冲区中未知
                    if (status == PrinterStatus.未知.ToString())
                    {
                        // The second Print is issued from this background thread on the same
                        // control, and the thread ends right after it.
                        dwc.Print();
                        logger.LogError(Environment.NewLine + "---------打印机重打：" + status);
                        break;//结束线程
                    }
                    else if (status == PrinterStatus.正在打印.ToString())
                    {
                        logger.LogError(Environment.NewLine + "--------打印成功end：" + status);
                        break;//结束线程
                    }
                    else if (status == PrinterStatus.空闲.ToString())
                    {
                        // 空闲 ends monitoring without a reprint or a success entry in the log.
                        break;
                    }
                    intMaxWait--;
                    if (intMaxWait < 0) break;//结束线程
                }
            }
        }

        /// <summary>
        /// Same monitoring loop as ThreadMethod, with the same five-second interval, seven-check
        /// limit and single reprint on 未知, but for a DataStore print.
        /// </summary>
        private void ThreadMethod_s(object p_dwc)
        {
            clsLogText logger = new clsLogText();

            // A non-DataStore argument casts to null, and the method then returns without polling.
            Sybase.DataWindow.DataStore dwc = p_dwc as Sybase.DataWindow.DataStore;
            logger.LogError("打印线程监视开始 : ");

            //总次数
            int intMaxWait = 6;//每次间隔5秒
            if (dwc != null)
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(5000);
                    string status = GetPrinterStat(dwc.PrintProperties.PrinterName).ToString();
                    logger.LogError(Environment.NewLine + "---------打印机状态：" + status);
                    //缓冲区中未知
                    if (status == PrinterStatus.未知.ToString())
                    {
                        // The reprint goes to the same DataStore object that m_mthPrint already
                        // printed.
                        dwc.Print();
                        logger.LogError(Environment.NewLine + "---------打印机重打：" + status);
                        break;//结束线程
                    }
                    else if (status == PrinterStatus.正在打印.ToString())
                    {
                        logger.LogError(Environment.NewLine + "--------打印成功end：" + status);
                        break;//结束线程
                    }
                    else if (status == PrinterStatus.空闲.ToString())
                    {
                        break;
                    }
                    intMaxWait--;
                    if (intMaxWait < 0) break;//结束线程
                }
            }
        }
        #endregion
    }
}
