/*
 * Lists a patient's nursing forms and prints a selected one through a tool created by reflection
 * from Pub.CustomForm.Gui.dll. m_mthGetMainData fills _objDataArr with one clsMainData_VO per form
 * row, joining seven values into strID with "><". The four-argument m_mthBeginPrint splits them
 * apart again, builds a new tool and passes it the PrintDocument for preview. m_mthPrintPage then
 * forwards each page event to that tool.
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
    public class CustomFormReportDataBase : clsDataBase
    {
        /// <summary>
        /// Calls on this field are bound at run time. The field is null before the first
        /// four-argument m_mthBeginPrint and gets a new instance on every such call.
        /// </summary>
        private dynamic m_objPrintTool;
        private PrintDocument _dcument;
        public PrintDocument Document
        {
            set { this._dcument = value; }
        }

        /// <summary>
        /// Sets the nursing-form labels, sets _ImageIndex to 3 and turns the print option on.
        /// </summary>
        public CustomFormReportDataBase()
        {
            this.strBillName = "护理表单";
            this.strClassName = "护理表单";
            this._ImageIndex = 3;
            this._IsShowPrint = true;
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

        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }

        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document, List<string> p_lstPrintImageID)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, document, p_lstPrintImageID);
        }

        /// <summary>
        /// Positions 0 to 6 must match the order built in m_mthGetMainData: register, form,
        /// department, area, inpatient number, patient, creation value. A shorter strID throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            string p_strRegisterID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[0];
            string p_strFormID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[1];
            string p_strDeptID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[2];
            string p_strAreaID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[3];
            string p_strInhjalririaID = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[4];
            string p_strPatientId = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[5];
            string p_strCreatedate = objMD.strID.Split(new string[] { "><" }, StringSplitOptions.None)[6];
            Assembly ob = Assembly.LoadFrom(Application.StartupPath + "\\Pub.CustomForm.Gui.dll");
            m_objPrintTool = ob.CreateInstance("jalmeDor.Pub.CustomForm.Gui.clsPrintPatientReport");
            // The argument order differs from the strID order. The PrintDocument comes first, and
            // p_strHjalririaId goes third, after the form key and before the department key.
            m_objPrintTool.m_mthPrintPreview(document, p_strRegisterID, p_strFormID, p_strHjalririaId, p_strDeptID, p_strAreaID, p_strInhjalririaID, p_strPatientId, p_strCreatedate);
        }

        /// <summary>
        /// The page event is passed on to the tool together with e. If no tool has been created
        /// yet, nothing is printed.
        /// </summary>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintPageReport(e);
            }
        }

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            DataTable dt_Tmp = null;
            long l_lngRes = 0;
            Inf_clsShowReportsSvc m_objInfSvc = clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();

            // If the result table has no rows, _objDataArr is left unchanged.
            l_lngRes = m_objInfSvc.m_mthFindPatientCustomForm(objP.strPatientID, p_strHjalririaId, out dt_Tmp);
            if (dt_Tmp.Rows.Count > 0)
            {
                this._objDataArr = new clsMainData_VO[dt_Tmp.Rows.Count];
                for (int i = 0; i < dt_Tmp.Rows.Count; i++)
                {
                    this._objDataArr[i] = new clsMainData_VO();
                    this._objDataArr[i].strName = dt_Tmp.Rows[i]["form_name"].ToString().Trim();
                    // The patient key comes from objP, not from the row, so every entry built in
                    // one call shares it. Example: R1, F2, D3, A4, I5, patient P6 and creation
                    // value C give R1><F2><D3><A4><I5><P6><C.
                    this._objDataArr[i].strID = dt_Tmp.Rows[i]["registerid_chr"].ToString().Trim() + "><" + //登记ID
                                                dt_Tmp.Rows[i]["form_id"].ToString().Trim() + "><" + //报表ID
                                                dt_Tmp.Rows[i]["deptid_chr"].ToString().Trim() + "><" + //科室ID
                                                dt_Tmp.Rows[i]["areaid_chr"].ToString().Trim() + "><" + //病区ID
                                                dt_Tmp.Rows[i]["inpatientid_chr"].ToString().Trim() + "><" + //住院号
                                                objP.strPatientID.Trim() + "><" +  //病历ID――PatientID
                                                dt_Tmp.Rows[i]["createdate"].ToString().Trim(); //创建日期
                    // The creation value is used twice: inside strID for printing, and here after
                    // the bracketed form name as list text.
                    this._objDataArr[i].strCreatDate = "[" + this._objDataArr[i].strName + "]" + dt_Tmp.Rows[i]["createdate"].ToString().Trim();
                    this._objDataArr[i].strInHjalririaDate = dt_Tmp.Rows[i]["inpatient_dat"].ToString().Trim();
                }
            }
            return l_lngRes;

        }

    }
}
