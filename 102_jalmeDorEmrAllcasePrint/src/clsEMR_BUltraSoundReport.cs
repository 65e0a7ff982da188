/*
 * Lists a patient's ultrasound reports and prints one of them by passing each page to a print
 * service that is loaded at run time. m_mthGetMainData fetches the report titles through a
 * workstation object created from an assembly in the startup folder. It turns each report into a
 * main-data entry whose strInHjalririaDate holds the report ID. m_mthBeginPrint stores that ID,
 * and m_mthPrintPage builds the print service from it on the first page and reuses it for later
 * pages. m_mthEndPrint then drops the service.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Emr.Allcase.Print
{
    public class clsEMR_BUltraSoundReport : clsDataBase
    {
        /// <summary>
        /// Fills the inherited naming fields. The same bill name text is also written into strName
        /// of every entry built in m_mthGetMainData.
        /// </summary>
        public clsEMR_BUltraSoundReport()
        {
            strBillName = "超声检查报告书";
            strClassName = "超声检查报告书";
            _ImageIndex = 1;
            strParentNodeName = "图文工作站";
        }
        /// <summary>
        /// Report ID of the entry being printed. m_mthBeginPrint sets it, and it is passed to the
        /// print service's constructor.
        /// </summary>
        private string m_strRecordID;
        /// <summary>
        /// Print service created by reflection and called through dynamic binding. Null means the
        /// next page must build a new one.
        /// </summary>
        private dynamic m_objPrintServ;

        #region"获取主数据结果集" 

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            // With no parameters nothing is queried and the base method is skipped, so the result
            // is 0.
            if (objP == null) return 0;
            clsDataServer objDataServer = new clsDataServer();
            if (base.UseFlag == 2) //病历
            {
                // The two placeholders are filled in order from lstLikeValue: first the patient
                // card ID, then the status value 1.
                string strWhere = "patientcardid_chr = ? and status_int = ?";
                List<object> lstLikeValue = new List<object>();
                lstLikeValue.Add(objP.strCardID);
                lstLikeValue.Add(1);
                List<clsUltraSoundReport> lstReports=null;
                // If the type name is not found, CreateInstance returns null and the dynamic call
                // below throws at run time.
                System.Reflection.Assembly asb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ris.Opr.US.Gui.dll");
                dynamic ol = asb.CreateInstance("jalmeDor.Ris.Opr.US.Gui.clsCtlBultrasoundWorkStation");
                long lngRes =  ol.m_lngGetReportTitleList(strWhere, lstLikeValue, out   lstReports);

                // A zero or negative result, or a null list, leaves _objDataArr as it was.
                if (lngRes >0 && lstReports != null)
                {
                    // The array is sized to the whole list, but null reports are skipped without
                    // advancing i. For example, with three reports where the second is null, slots
                    // 0 and 1 are filled and slot 2 stays null.
                    _objDataArr = new clsMainData_VO[lstReports.Count];
                    int i = 0;
                    foreach (clsUltraSoundReport objMain in lstReports)
                    {
                        if (objMain == null) continue;
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "超声检查报告书";
                        _objDataArr[i].strID = objP.strPatientID;
                        _objDataArr[i].strCreatDate = objMain.m_dtmApplyDate.ToString();
                        // strInHjalririaDate carries the report ID, which m_mthBeginPrint reads
                        // back.
                        _objDataArr[i].strInHjalririaDate = objMain.m_strReportID;
                        _objDataArr[i].strOperator = "";
                        i++;
                    }
                }
            }
            // Every call that gets past the null check reaches this line, and the base method
            // supplies the return value.
            return base.m_mthGetMainData(objP, p_strHjalririaId);


        }
        #endregion
        #region"打印方法"

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId,
                                                    string p_strHjalririaName, PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName,
                                                   pdc);
            m_strRecordID = objMD.strInHjalririaDate;
            // Clearing the service here makes the first page of each print run build a new one for
            // the newly stored ID.
            m_objPrintServ = null;

        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // m_mthBeginPrint must run first, because the constructor receives m_strRecordID. The
            // constructor arguments are the form name and that ID, and the type name is matched
            // ignoring case.
            if (m_objPrintServ == null)
            {
            System.Reflection.Assembly asb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ris.Opr.US.Gui.dll");
            m_objPrintServ = asb.CreateInstance("jalmeDor.Ris.Opr.US.Gui.clsApplyReportPrintServ",
                                  true,
                                  System.Reflection.BindingFlags.CreateInstance, null,
                                  new object[]  {"frmBultrasoundWorkStation",m_strRecordID},null,null);
            // pdc_BeginPrint is called once per service instance, before its first page.
            m_objPrintServ.pdc_BeginPrint(null);
            }
            dynamic o = m_objPrintServ;
            
            // The service draws the page before the base class handles the same event arguments.
            o.pdc_PrintPage(e);
            base.m_mthPrintPage(e);
        }

        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
            // Releases the service so that the next print run starts from a fresh instance.
            m_objPrintServ = null;
        }
        #endregion


    }

}
