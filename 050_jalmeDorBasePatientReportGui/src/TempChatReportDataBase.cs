/*
 * Loads a patient's chart records from a report service and prints them through a print tool
 * created at run time from an assembly loaded by path. m_mthGetMainData fills _objDataArr with one
 * clsMainData_VO per returned row. The four-argument m_mthBeginPrint then creates the tool once
 * and hands it the record's ID, trimmed name, admission ID and admission date for preview.
 * m_mthPrintPage forwards each page event to that same tool, so page output depends on BeginPrint
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;
using System.Reflection;
using jalmeDor.Base.ObjectGenerator;
using System.Drawing.Printing;

namespace jalmeDor.Base.PatientReport.Gui
{
    public class TempChatReportDataBase: clsDataBase
    {
        /// <summary>
        /// Typed dynamic because its class comes from an assembly loaded by file path, so each call
        /// on it binds at run time and a mismatched method fails only when it is reached.
        /// </summary>
        dynamic m_objPrintTool;
        PrintDocument _dcument;

        public PrintDocument Document
        {
            set { _dcument = value; }
        }
        public TempChatReportDataBase()
        {
            strBillName = "三测表";
            strClassName = "三测表";
            _ImageIndex = 3;
            _IsShowPrint = true;
        }
        public override string ToString()
        {
            return base.ToString();
        }
        public override void Dispose()
        {
            base.Dispose();
        } 
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document, List<string> p_lstPrintImageID)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId,p_strHjalririaName, document, p_lstPrintImageID);
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            // LoadFrom runs on every call, but the instance below is created only on the first
            // call, so later prints reuse one tool.
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Pub.TempCharTool.Gui.dll");
            if (m_objPrintTool == null)
                m_objPrintTool = assembly.CreateInstance("jalmeDor.Pub.TempCharTool.Gui.clsPrintTempChatReport");

            // strName was built as name + "-|-" + a hospital-stay suffix in m_mthGetMainData;
            // element [0] keeps only the text before the separator, so "X-|-..." becomes "X".
            string strName = objMD.strName.Split(new string[] { "-|-" }, StringSplitOptions.None)[0];
            // Convert.ToDateTime parses the admission date text taken from the inpatient_dat
            // column.
            m_objPrintTool.m_mthPrintPreview(document, objMD.strID, strName, p_strHjalririaId, Convert.ToDateTime(objMD.strInHjalririaDate));

        }
        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // Without this check, a page event raised before BeginPrint created the tool would
            // call a method on null.
            if (m_objPrintTool != null)
                    m_objPrintTool.m_mthPrintPageReport(e);
        }
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            DataTable dtbMaindata = null;
            long lngRes = 0;

            Inf_clsShowReportsSvc objLocal = clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
            // The service fills dtbMaindata through the out parameter, and its return code is
            // passed back to the caller unchanged.
            lngRes = objLocal.m_mthFindPatientTempChat(objP.strPatientID,p_strHjalririaId, out dtbMaindata);
            // When no rows come back, _objDataArr keeps whatever it held before this call.
            if (dtbMaindata.Rows.Count > 0)
            {
                _objDataArr = new clsMainData_VO[dtbMaindata.Rows.Count];
                for (int i = 0; i < dtbMaindata.Rows.Count; i++)
                {
                    _objDataArr[i] = new clsMainData_VO();
                    _objDataArr[i].strName = dtbMaindata.Rows[i]["tempcharname_chr"].ToString().Trim() + "-|-第" + dtbMaindata.Rows[i]["inpatientcount_int"].ToString().Trim() + "次住院";
                    _objDataArr[i].strID = dtbMaindata.Rows[i]["registerid_chr"].ToString().Trim();
                    // strCreatDate carries the bracketed display name ahead of the deactivate_dat
                    // value.
                    _objDataArr[i].strCreatDate = "[" + _objDataArr[i].strName + "]" + dtbMaindata.Rows[i]["deactivate_dat"].ToString().Trim();
                    _objDataArr[i].strInHjalririaDate = dtbMaindata.Rows[i]["inpatient_dat"].ToString().Trim();
                }
            }
            return lngRes;
        }

 
    }
}
