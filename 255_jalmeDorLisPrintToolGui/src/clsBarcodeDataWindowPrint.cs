/*
 * Builds and prints a specimen barcode label through a Sybase DataWindow. A caller first runs one
 * of the two lookups, which clear m_objPrintInfo and refill it from clsDcl_LisReportPrint. It then
 * calls an m_mthPrint overload, which returns at once while m_objPrintInfo is null. Printing
 * creates a DataStore on d_lis_applybill, turns the barcode into a bitmap file through the nested
 * clsBarcodeMaker, and writes the patient fields into the label's text objects. It then either
 * prints directly or opens frmPrintDialog. The nested maker reads its barcode format parameter
 * once and keeps it in static fields shared by all of its instances.
 */
using System;
using jalmeDor.Pub.Barcode;
using jalmeDor.Lis.ValueObject;
using System.Drawing.Printing;
using Sybase.DataWindow;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Holds one loaded record at a time. Each lookup replaces it, and both print overloads read it
    /// without changing it, so the same record can be printed again and again until the next
    /// lookup.
    /// </summary>
    public class clsBarcodeDataWindowPrint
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

        /// <summary>
        /// Data access used by both lookups. It is created in the constructor, so it is set for the
        /// whole life of the instance.
        /// </summary>
        clsDcl_LisReportPrint m_objDomain = null;

        public string m_strHjalririaId = "";

        /// <summary>
        /// Set only while an m_mthPrint call runs. Each call creates a new store and disposes it at
        /// the end, so no label layout carries over from one call to the next.
        /// </summary>
        DataStore dsAppBill = null;

        #endregion

        #region 构造函数
        public clsBarcodeDataWindowPrint()
        {
            m_objDomain = new clsDcl_LisReportPrint();
        }
        #endregion

        /// <summary>
        /// Loads the print info by specimen ID and recalculates the age at collection time. The
        /// previously loaded info is cleared first, so when the query returns 0 or less, or
        /// throws, m_mthPrint then prints nothing.
        /// </summary>
        public void m_mthGetBarcodePrintContentBySampleID(string p_strSampleID)
        {
            this.m_objPrintInfo = null;
            clsLisApplyReportInfo_VO objInfo = null;
            long lngRes = 0;
            try
            {
                lngRes = m_objDomain.m_lngGetApplicationReportInfoBySampleID(p_strSampleID, out objInfo);
                if (lngRes > 0)
                {
                    // The age is recalculated only when a birthday is present; otherwise the
                    // m_strAge returned by the query is kept as it is.
                    string birthday = objInfo.m_strBirthday;
                    if (!string.IsNullOrEmpty(birthday))
                    {
                        // The DateTime.Now start value is replaced in both branches below: by the
                        // collection time when one is recorded, or else by the time from
                        // clsGetCurrentTime.
                        DateTime _actuallyDate = DateTime.Now;
                        if (!string.IsNullOrEmpty(objInfo.m_strCollectDat))
                            _actuallyDate = Convert.ToDateTime(objInfo.m_strCollectDat);
                        else
                            _actuallyDate = new clsGetCurrentTime().m_dtmDateTimeNow();
                        // The age is measured at collection, not at printing, so a reprint shows
                        // the same age as the first label while m_strCollectDat is set. If
                        // m_strCollectDat cannot be parsed, Convert.ToDateTime throws, and the
                        // catch leaves the info null.
                        string strAge = clsCalculateAge.m_strCalAge(birthday, _actuallyDate, enmHjalriria.YIBANBEIYILIN);
                        objInfo.m_strAge = strAge;
                    }
                    // The record is published only after the age step has finished, so a failure
                    // there leaves m_objPrintInfo null rather than a half-updated record.
                    this.m_objPrintInfo = objInfo;
                }
            }
            catch (Exception objE)
            {
                this.m_objPrintInfo = null;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE.Message);
            }
        }

        /// <summary>
        /// Loads the print info by application ID without recalculating the age, so m_strAge stays
        /// as the query returned it. The info is cleared first and stays null when the query
        /// returns 0 or less or throws; only the exception message is logged.
        /// </summary>
        public void m_mthGetBarcodePrintContentByApplicationID(string p_strApplicationID)
        {
            this.m_objPrintInfo = null;
            clsLisApplyReportInfo_VO objInfo = null;
            long lngRes = 0;
            try
            {
                lngRes = m_objDomain.m_lngGetApplicationReportInfoByApplicationID(p_strApplicationID, out objInfo);
                if (lngRes > 0)
                {
                    // The object is assigned without a null check; if it is null, m_mthPrint still
                    // returns at once.
                    this.m_objPrintInfo = objInfo;
                }
            }
            catch (Exception objE)
            {
                this.m_objPrintInfo = null;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE.Message);
            }
        }
        /// <summary>
        /// 打印条形码
        /// </summary>
        public void m_mthPrint(int intMoudle, string p_strPrintName)
        {
            // Nothing is built or printed without loaded info, so a lookup has to run before this
            // call.
            if (this.m_objPrintInfo == null)
                return;


            dsAppBill = new DataStore();
            // The library list for d_lis_applybill under "lis" is resolved first, because the
            // DataWindowObject assigned next is looked up in those libraries.
            dsAppBill.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("lis", "d_lis_applybill");
            dsAppBill.DataWindowObject = "d_lis_applybill";
            // One empty row is appended, and lngRow is its number, which is used for t_itemname
            // below. All other fields are text objects set through Modify, not row data.
            int lngRow = dsAppBill.InsertRow(0);

            if (!string.IsNullOrEmpty(this.m_objPrintInfo.m_strBarCode))
            {
                string strBarcodePicFile = "";
                clsBarcodeMaker objMaker = new clsBarcodeMaker();
                // CreateBarcodeBMP writes a bitmap and returns its path. The label's picture
                // control is then pointed at that file, and the same code is shown as text beneath
                // it.
                objMaker.CreateBarcodeBMP(this.m_objPrintInfo.m_strBarCode, out strBarcodePicFile);
                objMaker = null;
                dsAppBill.Modify("p_barcode.filename = '" + strBarcodePicFile + "'");
                dsAppBill.Modify("t_barcode.text = '" + this.m_objPrintInfo.m_strBarCode + "'");
            }
            // Only the exact string "1" gets the fixed mark. Any other value, including null,
            // writes an empty text, so no mark from the design shows.
            if (this.m_objPrintInfo.m_strEmergency == "1")
            {
                dsAppBill.Modify("t_emergency.text = '急'");
            }
            else
            {
                dsAppBill.Modify("t_emergency.text = ''");
            }
            // Patient types "1" and "3" show the in-hospital number. Every other type, including
            // null, shows the outpatient number.
            if (this.m_objPrintInfo.m_strPatientType == "1" || this.m_objPrintInfo.m_strPatientType == "3")
            {
                dsAppBill.Modify("t_inpatidorcardid.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strPatientInHjalririaNO) + "'");
            }
            else
            {
                dsAppBill.Modify("t_inpatidorcardid.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strOutPatientNO) + "'");
            }
            // Patient text passes through m_strDwText before it is placed inside the single-quoted
            // Modify expression.
            dsAppBill.Modify("t_patname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strPatientName) + "'");
            dsAppBill.Modify("t_age.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strAge) + "'");
            dsAppBill.Modify("t_sex.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSex) + "'");
            dsAppBill.Modify("t_deptname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strApplyDept) + "'");
            // t_container starts with the applicant. The branches below may overwrite it, and the
            // last Modify on a control wins: under MELDEVIA, for example, it ends as
            // m_strContainer_vchr and the applicant moves to t_applydoc.
            dsAppBill.Modify("t_container.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(m_objPrintInfo.m_strApplyer) + "'");
            dsAppBill.Modify("t_bedno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strBedNO) + "'");
            dsAppBill.Modify("t_sampletype.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSampleType) + "'");
            // Overrides the container text for this one hjalriria ID.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
            {
                dsAppBill.Modify("t_container.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strContainer_vchr) + "'");
            }
            // The two enmHjalriria branches are separate ifs. A site that matches neither keeps
            // only the common fields set above.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.MELDEVIA)
            {
                dsAppBill.Modify("t_samptype.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSampleType) + "'");
                dsAppBill.Modify("t_container.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strContainer_vchr) + "'");
                dsAppBill.Modify("t_applydoc.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strApplyer) + "'");
                // A non-empty apply date is cut to its date part as yyyy-MM-dd, and
                // Convert.ToDateTime throws on a string it cannot parse. An empty or null value is
                // written as is, which gives an empty text.
                if (!string.IsNullOrEmpty(this.m_objPrintInfo.m_strApplyDat))
                {
                    dsAppBill.Modify("t_applaydate.text='" + Convert.ToDateTime(this.m_objPrintInfo.m_strApplyDat).ToString("yyyy-MM-dd") + "'");
                }
                else
                {
                    dsAppBill.Modify("t_applaydate.text='" + this.m_objPrintInfo.m_strApplyDat + "'");
                }
            }

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OBRORIO)
            {
                dsAppBill.Modify("t_samptype.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSampleType) + "'");
                dsAppBill.Modify("t_container.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strContainer_vchr) + "'");
                dsAppBill.Modify("t_capacity.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strCapacity_vchr) + "'");
            }

            // The check content goes into the t_itemname column of the inserted row rather than
            // into a text object.
            dsAppBill.SetItemString(lngRow, "t_itemname", this.m_objPrintInfo.m_strCheckContent);
            dsAppBill.Modify("t_applytime.text = '" + this.m_objPrintInfo.m_strCollectDat + "'");
            // A blank or null printer name falls back to the fixed printer name below.
            if (!string.IsNullOrEmpty(p_strPrintName))
            {
                dsAppBill.PrintProperties.PrinterName = p_strPrintName;
            }
            else
            {
                dsAppBill.PrintProperties.PrinterName = "tiaoxingma";
            }
            // Mode 0 prints straight away and swallows any print error. Mode 1 opens the preview
            // form. Any other mode builds the label but prints nothing.
            if (intMoudle == 0)
            {
                try
                {
                    dsAppBill.Print(true);
                }
                catch (Exception)
                {

                }
            }
            else if (intMoudle == 1)
            {
                // For this hjalriria with this derived version, the preview form gets its
                // three-argument constructor with false and an empty argument list.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YIBANBEIYILIN &&
                    clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.FUYOUREMINMEDPRASEODIMIUM))
                {
                    System.Collections.ArrayList arlPrintArgument = new System.Collections.ArrayList();
                    frmPrintDialog objFrmPrint = new frmPrintDialog(dsAppBill, false, arlPrintArgument);
                    objFrmPrint.Show();
                }
                else
                {
                    frmPrintDialog objFrmPrint = new frmPrintDialog(dsAppBill); 
                    objFrmPrint.Show();
                }
            }

            // The store is disposed and the field is cleared on every path that gets past the null
            // check.
            dsAppBill.Dispose();
            dsAppBill = null;
        }

        /// <summary>
        /// 打印条形码
        /// </summary>
        public void m_mthPrint(int intMoudle)
        {
            // Same label as the overload above, but with the fixed "lis" library and the fixed
            // printer name. It puts no applicant in t_container, has no hjalriria-ID override and
            // no catch around Print.
            if (this.m_objPrintInfo == null)
                return;


            // Each call builds a fresh store, as in the overload above, and the same design object
            // is used.
            dsAppBill = new DataStore();
            dsAppBill.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("lis");
            dsAppBill.DataWindowObject = "d_lis_applybill";
            int lngRow = dsAppBill.InsertRow(0);

            if (!string.IsNullOrEmpty(this.m_objPrintInfo.m_strBarCode))
            {
                string strBarcodePicFile = "";
                clsBarcodeMaker objMaker = new clsBarcodeMaker();
                objMaker.CreateBarcodeBMP(this.m_objPrintInfo.m_strBarCode, out strBarcodePicFile);
                objMaker = null;
                dsAppBill.Modify("p_barcode.filename = '" + strBarcodePicFile + "'");
                dsAppBill.Modify("t_barcode.text = '" + this.m_objPrintInfo.m_strBarCode + "'");
            }
            if (this.m_objPrintInfo.m_strEmergency == "1")
            {
                dsAppBill.Modify("t_emergency.text = '急'");
            }
            else
            {
                dsAppBill.Modify("t_emergency.text = ''");
            }
            if (this.m_objPrintInfo.m_strPatientType == "1" || this.m_objPrintInfo.m_strPatientType == "3")
            {
                dsAppBill.Modify("t_inpatidorcardid.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strPatientInHjalririaNO) + "'");
            }
            else
            {
                dsAppBill.Modify("t_inpatidorcardid.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strOutPatientNO) + "'");
            }
            dsAppBill.Modify("t_patname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strPatientName) + "'");
            dsAppBill.Modify("t_age.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strAge) + "'");
            dsAppBill.Modify("t_sex.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSex) + "'");
            dsAppBill.Modify("t_deptname.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strApplyDept) + "'");
            dsAppBill.Modify("t_bedno.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strBedNO) + "'");
            dsAppBill.Modify("t_sampletype.text = '" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSampleType) + "'");
            // The same site branches as above follow. Here they are the only places that set
            // t_container, so at other sites it keeps its design text.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.MELDEVIA)
            {
                dsAppBill.Modify("t_samptype.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSampleType) + "'");
                dsAppBill.Modify("t_container.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strContainer_vchr) + "'");
                dsAppBill.Modify("t_applydoc.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strApplyer) + "'");
                if (!string.IsNullOrEmpty(this.m_objPrintInfo.m_strApplyDat))
                {
                    dsAppBill.Modify("t_applaydate.text='" + Convert.ToDateTime(this.m_objPrintInfo.m_strApplyDat).ToString("yyyy-MM-dd") + "'");
                }
                else
                {
                    dsAppBill.Modify("t_applaydate.text='" + this.m_objPrintInfo.m_strApplyDat + "'");
                }
            }

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OBRORIO)
            {
                dsAppBill.Modify("t_samptype.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strSampleType) + "'");
                dsAppBill.Modify("t_container.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strContainer_vchr) + "'");
                dsAppBill.Modify("t_capacity.text='" + clsUnifyReportPrintByDataWindow.m_strDwText(this.m_objPrintInfo.m_strCapacity_vchr) + "'");
            }
            
            dsAppBill.SetItemString(lngRow, "t_itemname", this.m_objPrintInfo.m_strCheckContent);
            dsAppBill.Modify("t_applytime.text = '" + this.m_objPrintInfo.m_strCollectDat + "'");
            // The printer is always the fixed name, so callers who need another printer use the
            // overload that takes one.
            dsAppBill.PrintProperties.PrinterName = "tiaoxingma";
            // Mode values other than 0 and 1 build the label but print nothing.
            if (intMoudle == 0)
            {
                dsAppBill.Print(true);
            }
            else if (intMoudle == 1)
            {
                frmPrintDialog objFrmPrint = new frmPrintDialog(dsAppBill);
                objFrmPrint.Show();
            }
            
            // The store is released, and the field is cleared, whenever printing returns normally.
            dsAppBill.Dispose();
            dsAppBill = null;
        }

        /// <summary>
        /// Turns a code into a bitmap file using the barcode format parameter cached in static
        /// fields. These statics belong to this nested type only, so the GDI printer's own
        /// clsBarcodeMaker keeps a separate cache.
        /// </summary>
        public class clsBarcodeMaker
        {
            /// <summary>
            /// A data access object is created for each instance, but it is used only when the
            /// static parameter still needs loading.
            /// </summary>
            clsDcl_LisReportPrint m_objDomain = new clsDcl_LisReportPrint();
            /// <summary>
            /// Static, so the first instance queries the parameter and later instances reuse it,
            /// until an exception clears the flag.
            /// </summary>
            static bool m_blnHasInitBarcodeParm = false;
            static BarcodeXStyle m_BarcodeStyle = BarcodeXStyle.None;
            static string m_strBarcodeParm;

            #region Constructor
            public clsBarcodeMaker()
            {
                // Each construction checks the flag, so only the first one, or the first after a
                // failed query, reaches the database.
                m_mthGetBarcodeParm();
            }
            #endregion

            #region Methods
            public void CreateBarcodeBMP(string p_strCode, out string p_strBMPFile)
            {
                clsLisBarCode objBarcodeMaker = new clsLisBarCode();
                // The raw parameter text is passed on, not m_BarcodeStyle. An empty or null
                // parameter therefore reaches CreateCodeBMP unchanged.
                objBarcodeMaker.CreateCodeBMP(p_strCode, out p_strBMPFile, m_strBarcodeParm);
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
                        long lngRes = m_objDomain.m_lngQueryParm("6006", out m_strBarcodeParm);
                        // The flag is set before lngRes or the value is looked at, so a returned
                        // empty parameter is cached as well and not queried again.
                        m_blnHasInitBarcodeParm = true;

                        // An empty parameter leaves m_BarcodeStyle at its earlier value, which is
                        // None at first.
                        if (!string.IsNullOrEmpty(m_strBarcodeParm))
                        {
                            // Known names map to the style of the same name, while "ENA128" and
                            // any unknown non-empty name give EAN128. For example, "Code128B"
                            // gives Code128B and "QR" gives EAN128.
                            switch (m_strBarcodeParm)
                            {
                                case "Code39":
                                    m_BarcodeStyle = BarcodeXStyle.Code39;
                                    break;
                                case "Code39Ext":
                                    m_BarcodeStyle = BarcodeXStyle.Code39Ext;
                                    break;
                                case "Code128":
                                    m_BarcodeStyle = BarcodeXStyle.Code128;
                                    break;
                                case "Code128A":
                                    m_BarcodeStyle = BarcodeXStyle.Code128A;
                                    break;
                                case "Code128B":
                                    m_BarcodeStyle = BarcodeXStyle.Code128B;
                                    break;
                                case "Code128C":
                                    m_BarcodeStyle = BarcodeXStyle.Code128C;
                                    break;
                                case "ENA128":
                                    m_BarcodeStyle = BarcodeXStyle.EAN128;
                                    break;
                                case "ISSN":
                                    m_BarcodeStyle = BarcodeXStyle.ISSN;
                                    break;
                                case "ISBN":
                                    m_BarcodeStyle = BarcodeXStyle.ISBN;
                                    break;
                                case "Codebar":
                                    m_BarcodeStyle = BarcodeXStyle.Codebar;
                                    break;
                                case "Custom":
                                    m_BarcodeStyle = BarcodeXStyle.Custom;
                                    break;
                                default:
                                    m_BarcodeStyle = BarcodeXStyle.EAN128;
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
                        // Clearing the flag makes the next clsBarcodeMaker retry the query.
                        m_blnHasInitBarcodeParm = false;
                    }
                }
            }
            #endregion
        }
    }
}
