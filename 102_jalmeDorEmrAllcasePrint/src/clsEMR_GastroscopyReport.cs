/*
 * Lists a patient's reports that match a fixed status and type and prints the chosen one, loading
 * both the query code and the print code at run time from assemblies in the application folder.
 * m_mthGetMainData calls m_lngGetReportTitleList on a clsDcl_ESWorkStation instance and turns each
 * report into a clsMainData_VO entry keyed by its report ID. m_mthBeginPrint saves that ID in
 * m_strRecordID. m_mthPrintPage builds a clsApplyReportPrintServ for that ID and has it draw the
 * page, so m_mthBeginPrint must run first.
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
    public class clsEMR_GastroscopyReport : clsDataBase
    {
        /// <summary>
        /// Report ID of the entry being printed, set in m_mthBeginPrint and passed to the print
        /// service in m_mthPrintPage; it is null before the first m_mthBeginPrint.
        /// </summary>
        string m_strRecordID;

   
        public clsEMR_GastroscopyReport()
        {
            strBillName = "胃镜检查报告"; //名称
            strClassName = "胃镜检查报告"; //类别名称
            _ImageIndex = 1;
          
            strParentNodeName = "图文工作站"; //父节点
            
        }

        public override long m_mthGetMainData(clsParameter_VO objP,string p_strHjalririaId )
        {
            // A null objP returns 0 at once, skipping the lookup and the base call.
            if(objP == null) return 0;

            clsDataServer objDServer = new clsDataServer();
            


            // Only UseFlag 2 rebuilds the list; other values keep the existing _objDataArr.
            if (this.UseFlag == 2)
            {
                #region  NewCode


                // The two ? placeholders are filled in order from objArgumentList, card ID first
                // and then status 1; the type value 7 is written into the text.
                string strWhere = "patientcardid_chr = ? and status_int = ? and typeid_chr = 7 ";

                List<object> objArgumentList = new List<object>();
                objArgumentList.Add(objP.strCardID);
                objArgumentList.Add(1);//成功

                List<clsUltraSoundReport>  result= null;
                // Loaded by path on every call. LoadFrom throws if the file is missing, and calls
                // on the dynamic object bind only at run time, so a changed method signature fails
                // here rather than at compile time.
                Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ris.Opr.ES.Gui.dll");
                dynamic obj = assembly.CreateInstance("jalmeDor.Ris.Opr.ES.Gui.clsDcl_ESWorkStation");
                long lngRes = obj.m_lngGetReportTitleList(strWhere, objArgumentList, out result);

                // If the call returns 0 or less, or gives no list, _objDataArr keeps its earlier
                // value.
                if (lngRes > 0 && result!=null)
                {
                    // Sized to result.Count, but skipped null entries do not advance index, so
                    // they leave nulls at the end: with three results and the middle one null,
                    // slots 0 and 1 are filled and slot 2 stays null.
                    _objDataArr = new clsMainData_VO[result.Count];
                    int index = 0;
                    foreach (clsUltraSoundReport obj1 in result)
                    {
                        if (obj1 == null)
                        {
                            continue;
                        }
                        _objDataArr[index] = new clsMainData_VO();
                        _objDataArr[index].strName = "胃镜检查报告书";
                        _objDataArr[index].strID = objP.strPatientID;

                        DateTime ApplyDate = obj1.m_dtmApplyDate;
                        // DateTime.ToString() with no format uses the current culture's date
                        // format.
                        _objDataArr[index].strCreatDate = obj1.m_dtmApplyDate.ToString();
                        // The report ID travels in strInHjalririaDate. m_mthBeginPrint reads it
                        // back from that field.
                        _objDataArr[index].strInHjalririaDate = obj1.m_strReportID;
                        _objDataArr[index].strOperator = "";
                        index++;

                    }
                }
                #endregion
            }
          
             // Runs whenever objP is non-null, after any rebuild, and supplies the return value.
             return  base.m_mthGetMainData(objP,p_strHjalririaId);
           
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName,PrintDocument pdc)
        {
            
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName,pdc);

            m_strRecordID = objMD.strInHjalririaDate;


        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ris.Opr.US.Gui.dll");
            // A new print service is built on every page call from the form name and the ID saved
            // by m_mthBeginPrint; ignoreCase is true for the type-name lookup.
            dynamic obj = assembly.CreateInstance("jalmeDor.Ris.Opr.US.Gui.clsApplyReportPrintServ", true,
                                System.Reflection.BindingFlags.CreateInstance,
                                null, new object[] { "frmESWorkStation", m_strRecordID }, null, null);

            // Runs pdc_BeginPrint on the new instance, with a null argument, before pdc_PrintPage
            // draws onto e.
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
