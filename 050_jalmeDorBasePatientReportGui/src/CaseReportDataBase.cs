/*
 * Lists a patient's electronic medical record cases and hands a selected case to a print tool
 * loaded by reflection. m_mthGetMainData fills _objDataArr with one clsMainData_VO per case row,
 * joining four keys into strID with "><". The ElementHost overload of m_mthBeginPrint splits that
 * strID apart again, creates the tool from Emr.EditorTool.dll and shows a preview in the host.
 * m_mthPrintPage forwards to the same tool, so it does something only after that overload has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.PatientReport.Gui
{
    public class CaseReportDataBase : clsDataBase
    {
        /// <summary>
        /// Calls on this field are bound at run time, so a missing or renamed member on the loaded
        /// type fails only when the call runs. It stays null until the ElementHost overload of
        /// m_mthBeginPrint creates it.
        /// </summary>
        private dynamic m_objPrintTool;
        private PrintDocument _dcument;
        public PrintDocument Document
        {
            set { this._dcument = value; }
        }

        /// <summary>
        /// Sets the base-class labels for this report kind, sets _ImageIndex to 3 and turns the
        /// print option on.
        /// </summary>
        public CaseReportDataBase()
        {
            this.strBillName = "电子病历";
            this.strClassName = "电子病历";
            this._ImageIndex = 3;
            this._IsShowPrint = true;
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public override void Dispose()
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }

        #region 病历打印

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document, List<string> p_lstPrintImageID)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, document, p_lstPrintImageID);
        }

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, document);
        }

        /// <summary>
        /// Reads the keys by position, in the order m_mthGetMainData wrote them: register, case,
        /// sequence, type. A strID with fewer than four parts throws IndexOutOfRangeException.
        /// </summary>
        public void m_mthBeginPrint(ElementHost host, clsMainData_VO objMD, string p_strHjalririaId)
        {
            string p_strRegisterID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[0];
            string p_strCaseID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[1];
            string p_strCaseSeqID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[2];
            string p_strCaseType = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[3];

            Assembly ob = Assembly.LoadFrom(Application.StartupPath + "\\Emr.EditorTool.dll");
            // The tool instance is created on the first call and reused for later cases, while the
            // assembly load runs on every call.
            if (m_objPrintTool == null) m_objPrintTool = ob.CreateInstance("Emr.Editor.clsPrintCaseReport");
            m_objPrintTool.m_mthPrintPreview(host, p_strRegisterID, p_strCaseID, p_strCaseSeqID, p_strCaseType, p_strHjalririaId);
        }

        /// <summary>
        /// Ignores e and lets the tool print the page on its own. Before any preview, the call does
        /// nothing.
        /// </summary>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintPageReport();
            }
        }

        #endregion

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            DataTable dt_Tmp = null;
            long l_lngRes = 0;
            Inf_clsShowReportsSvc m_objInfSvc = clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();

            // If the result table has no rows, _objDataArr keeps whatever it held before.
            l_lngRes = m_objInfSvc.m_mthFindPatientCase(objP.strPatientID, p_strHjalririaId, out dt_Tmp);
            if (dt_Tmp.Rows.Count > 0)
            {
                this._objDataArr = new clsMainData_VO[dt_Tmp.Rows.Count];
                for (int i = 0; i < dt_Tmp.Rows.Count; i++)
                {
                    this._objDataArr[i] = new clsMainData_VO();
                    this._objDataArr[i].strName = dt_Tmp.Rows[i]["casename_vchr"].ToString().Trim();
                    // Example: row values R1, C2, 3 and T give the strID R1><C2><3><T. No key may
                    // contain "><", or the positional split in m_mthBeginPrint would shift.
                    this._objDataArr[i].strID = dt_Tmp.Rows[i]["registerid_chr"].ToString().Trim() + "><" +
                                                dt_Tmp.Rows[i]["caseid_vchr"].ToString().Trim() + "><" +
                                                dt_Tmp.Rows[i]["caseseqid_chr"].ToString().Trim() + "><" +
                                                dt_Tmp.Rows[i]["casetype_vchr"].ToString().Trim();
                    // Puts the case name in brackets in front of the creation value, so the list
                    // text reads as [name] followed by the creation value.
                    this._objDataArr[i].strCreatDate = "[" + this._objDataArr[i].strName + "]" + dt_Tmp.Rows[i]["creatdate_dat"].ToString().Trim();
                    this._objDataArr[i].strInHjalririaDate = dt_Tmp.Rows[i]["inpatient_dat"].ToString().Trim();
                }
            }
            return l_lngRes;

        }

    }
}
