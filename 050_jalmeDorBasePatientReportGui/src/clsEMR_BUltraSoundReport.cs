/*
 * Supplies ultrasound report entries to the patient report list and prints a chosen report through
 * classes created at runtime from Ris.Opr.US.Gui.dll and called dynamically. m_mthGetMainData
 * fills _objDataArr with one entry per report and stores each report ID in strInHjalririaDate.
 * m_mthBeginPrint reads that ID back into m_strRecordID and resets the paging and data fields.
 * m_mthPrintPage then runs once per page, and m_mthEndPrint clears the state again. The page
 * counters and report data are passed by ref, so the external print tool can update them between
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Drawing.Printing;

using jalmeDor;

namespace jalmeDor.Base.PatientReport.Gui
{
    public class clsEMR_BUltraSoundReport : clsDataBase
    {
        private string m_strRecordID;

        private List<string> m_lstPrintImageID;

        /// <summary>
        /// These hold the current page and the total page count. They start at 0 and 1 for each
        /// job, and the print tool advances them through ref.
        /// </summary>
        private int m_intCurrentPrintPage = 0;
        private int m_intTotalPrintPages = 1;

        /// <summary>
        /// The print tool fills the report and image data through ref. Both are set to null at the
        /// start and end of every job, so each job begins without the previous job's data.
        /// </summary>
        private Ris.ValueObject.clsUltraSoundReport m_objPrintReport = null;
        private List<Ris.ValueObject.clsRISImageInfo> m_lstPrintImageInfo = null;

        /// <summary>
        /// m_mthGetMainData sets this and m_mthPrintPage passes it to the print tool; the ID given
        /// to m_mthBeginPrint is not stored here.
        /// </summary>
        private string p_strHjalririaId = string.Empty;

        public clsEMR_BUltraSoundReport()
        {
            this.strBillName = "超声检查报告书";
            this.strClassName = "超声检查报告书";//类名
            this._ImageIndex = 1;
            strParentNodeName = "图文工作站";
        }

        public override long m_mthGetMainData(Base.ValueObject.clsParameter_VO objP, string p_strHjalririaId)
        {
            // A null parameter returns 0 without calling the base class.
            if (objP == null)
            {
                return 0;
            }

            this.p_strHjalririaId = p_strHjalririaId;
            clsDataServer objDataServer = new clsDataServer();

            // Only UseFlag 2 loads reports here; for any other value the method returns the base
            // result directly.
            if (UseFlag == 2)
            {
                // The two ? placeholders take the card ID and status 2, in list order.
                string strFilter = "patientcardid_chr = ? and status_int = ?";
                List<object> lstFilterValues = new List<object>();
                lstFilterValues.Add(objP.strCardID);
                lstFilterValues.Add(2);

                List<Ris.ValueObject.clsUltraSoundReport> lstObj = null;

                Assembly userConfigDS = Assembly.LoadFrom(Application.StartupPath + @"\Ris.Opr.US.Gui.dll");
                dynamic objj = userConfigDS.CreateInstance("jalmeDor.Ris.Opr.US.Gui.clsCtlBultrasoundWorkStation");
                // The members are bound at runtime, so a missing method or a mismatched signature
                // fails only when this line runs.
                long lngRes = objj.m_lngGetReportTitleList(strFilter, lstFilterValues, p_strHjalririaId, out lstObj);
                if (lngRes > 0 && lstObj != null)
                {
                    // The array is sized to the full list, but a null report is skipped without
                    // advancing i. For example, 3 reports with one null leave the last slot null.
                    _objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[lstObj.Count];
                    int i = 0;
                    foreach (Ris.ValueObject.clsUltraSoundReport objTemp in lstObj)
                    {
                        if (objTemp == null) { continue; }
                        _objDataArr[i] = new jalmeDor.Base.ValueObject.clsMainData_VO();
                        _objDataArr[i].strName = "超声检查报告书";
                        _objDataArr[i].strID = objP.strPatientID;
                        DateTime CreatDate = objTemp.m_dtmApplyDate;
                        _objDataArr[i].strCreatDate = objTemp.m_dtmApplyDate.ToString();
                        // strInHjalririaDate carries the report ID here; m_mthBeginPrint reads it
                        // back as the record to print.
                        _objDataArr[i].strInHjalririaDate = objTemp.m_strReportID;
                        _objDataArr[i].strOperator = "";
                        i++;
                    }
                }
            }
            // The base result is returned whether or not the UseFlag 2 branch filled _objDataArr.
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc);
            m_strRecordID = objMD.strInHjalririaDate;
            m_intCurrentPrintPage = 0;
            m_intTotalPrintPages = 1;
            m_objPrintReport = null;
            m_lstPrintImageInfo = null;
        }

        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument pdc, List<string> p_lstPrintImageID)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc, p_lstPrintImageID);
            m_strRecordID = objMD.strInHjalririaDate;
            m_lstPrintImageID = p_lstPrintImageID;
            m_intCurrentPrintPage = 0;
            m_intTotalPrintPages = 1;
            m_objPrintReport = null;
            m_lstPrintImageInfo = null;
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            Assembly pubUsuInfo = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "Ris.Opr.US.Gui.dll"));
            // The true argument makes the type name lookup ignore case.
            dynamic objPrintTool = pubUsuInfo.CreateInstance("jalmeDor.Ris.Opr.US.Gui.clsBultraSoundImagesReportPrintTool", true, System.Reflection.BindingFlags.CreateInstance, null, null, null, null);
            // This runs on every page with the record ID taken in m_mthBeginPrint; the ref fields
            // carry the loaded data from one page to the next.
            objPrintTool.m_mthInitPrintDataByCDR(m_strRecordID, ref m_objPrintReport, ref m_lstPrintImageInfo, p_strHjalririaId, false);

            objPrintTool.m_mthPrintFrame(e, ref m_intCurrentPrintPage, ref m_intTotalPrintPages, false);

            base.m_mthPrintPage(e);
        }

        public override void m_mthEndPrint()
        {
            m_intCurrentPrintPage = 0;
            m_intTotalPrintPages = 1;
            m_objPrintReport = null;
            m_lstPrintImageInfo = null;

            base.m_mthEndPrint();
        }
    }




}
