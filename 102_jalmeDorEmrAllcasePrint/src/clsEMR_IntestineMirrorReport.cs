/*
 * Lists a patient's reports that match a fixed status and type and prints the chosen one, loading
 * both the query code and the print code at run time from assemblies in the application folder.
 * m_mthGetMainData calls m_lngGetReportTitleList on a clsDcl_ESWorkStation instance and makes a
 * clsMainData_VO entry for each report, keyed by its report ID. m_mthBeginPrint keeps that ID in
 * m_strRecordID. m_mthPrintPage creates a clsApplyReportPrintServ for that ID and has it draw the
 * page, which requires m_mthBeginPrint to have run before.
 */
using System;
using jalmeDor.Base.PatientReport.Gui;
using System.Reflection;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace jalmeDor.Emr.Allcase.Print
{
    public class clsEMR_IntestineMirrorReport:clsDataBase
    {
        /// <summary>
        /// Report ID set by m_mthBeginPrint and passed to the print service in m_mthPrintPage; null
        /// until m_mthBeginPrint has run.
        /// </summary>
        string m_strRecordID;

   
        public clsEMR_IntestineMirrorReport()
        {
            strBillName = "肠镜检查报告"; //名称
            strClassName = "肠镜检查报告"; //类别名称
            _ImageIndex = 1;
          
            strParentNodeName = "图文工作站"; //父节点
            
        }

        public override long m_mthGetMainData(clsParameter_VO objP,string p_strHjalririaId )
        {

            clsDataServer objDServer = new clsDataServer();
            


            // The list is rebuilt only for UseFlag 2; otherwise _objDataArr stays as it was.
            if (this.UseFlag == 2)
            {
                #region  NewCode


                // The ? placeholders take objArgumentList in order, card ID then status 1; the
                // type value 8 is fixed in the text.
                string strWhere = "patientcardid_chr = ? and status_int = ? and typeid_chr = 8";

                List<object> objArgumentList = new List<object>();
                objArgumentList.Add(objP.strCardID);
                objArgumentList.Add(1);//成功

                List<clsUltraSoundReport>  result= null;
                // The assembly is loaded from the startup folder on every call, and LoadFrom
                // throws if it is absent; the dynamic calls bind only at run time, so a mismatched
                // method shows up only when this runs.
                Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ris.Opr.ES.Gui.dll");
                dynamic obj = assembly.CreateInstance("jalmeDor.Ris.Opr.ES.Gui.clsDcl_ESWorkStation");
                long lngRes = obj.m_lngGetReportTitleList(strWhere, objArgumentList, out result);

                // A return of 0 or less, or a null list, leaves _objDataArr unchanged.
                if (lngRes > 0 && result!=null)
                {
                    // The array has result.Count slots, but a skipped null entry does not advance
                    // index: four results with one null fill slots 0 to 2 and leave slot 3 null.
                    _objDataArr = new clsMainData_VO[result.Count];
                    int index = 0;
                    foreach (clsUltraSoundReport obj1 in result)
                    {
                        if (obj1 == null)
                        {
                            continue;
                        }
                        _objDataArr[index] = new clsMainData_VO();
                        _objDataArr[index].strName = "肠镜检查报告书";
                        _objDataArr[index].strID = objP.strPatientID;

                        DateTime ApplyDate = obj1.m_dtmApplyDate;
                        // ToString() without a format writes the date in the current culture's
                        // format.
                        _objDataArr[index].strCreatDate = obj1.m_dtmApplyDate.ToString();
                        // The report ID is stored in strInHjalririaDate, and m_mthBeginPrint reads
                        // it back from there.
                        _objDataArr[index].strInHjalririaDate = obj1.m_strReportID;
                        _objDataArr[index].strOperator = "";
                        index++;

                    }
                }
                #endregion
            }
          
             // Runs for every UseFlag, after any rebuild, and its value is returned.
             return  base.m_mthGetMainData(objP,p_strHjalririaId);
           
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName,PrintDocument pdc)
        {
            
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc);
            m_strRecordID = objMD.strInHjalririaDate;


        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ris.Opr.US.Gui.dll");
            // Builds a new print service on each page call, passing the form name and the ID from
            // m_mthBeginPrint; the type name is matched ignoring case.
            dynamic obj = assembly.CreateInstance("jalmeDor.Ris.Opr.US.Gui.clsApplyReportPrintServ", true,
                                System.Reflection.BindingFlags.CreateInstance,
                                null, new object[] { "frmESWorkStation", m_strRecordID }, null, null);

            // pdc_BeginPrint, given null, runs on the new instance before pdc_PrintPage draws onto
            // e.
            obj.pdc_BeginPrint(null);

            obj.pdc_PrintPage(e);

          
            
           
            base.m_mthPrintPage(e);

        }
        public override void m_mthEndPrint()
        {
             base.m_mthEndPrint();
        }
    }
}
