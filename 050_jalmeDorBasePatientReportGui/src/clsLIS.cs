/*
 * Lists a patient's lab test requests as entries for the patient report tree and prints or
 * previews the selected one through a LIS print tool loaded by reflection. m_mthGetMainData reads
 * rows from one of three sources, chosen by UseFlag and system setting 4030, and maps each row to
 * a clsMainData_VO in _objDataArr. m_mthBeginPrint creates the print tool once and keeps it in
 * m_objPrintTool. With UseFlag 1 it only opens a preview for entries whose status is "3";
 * otherwise it starts a print on the document set through the Document property. m_mthPrintPage
 * forwards pages to the same tool, so Document must be set and m_mthBeginPrint called before
 * printing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;

using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

using System.Reflection;
namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 病人检验列表及打印
    /// </summary>
    public class clsLIS : clsDataBase
    {
        private clsMainData_VO _objMD;
        /// <summary>
        /// Print tool from Lis.Print.Tool.Gui.dll, created on the first m_mthBeginPrint and reused
        /// for every later entry and page of this instance.
        /// </summary>
        private dynamic m_objPrintTool;
        /// <summary>
        /// Set only through the write-only Document property; m_mthBeginPrint hands it to the print
        /// tool when UseFlag is not 1, so it must be assigned first.
        /// </summary>
        private PrintDocument _dcument;
        public clsLIS()
        {
            strBillName = "检验";
            strClassName = "检验";
            _ImageIndex = 3;
            _IsShowPrint = true;
            
        }

        /// <summary>
        /// 申请单内容
        /// </summary>
        /// <param name="objP"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            clsDataServer DAL = new clsDataServer();///打印预览不能调用打印实现类的私有方法
            DataTable objOutDT = null;
            long lngRes = 0;
            if (UseFlag == 2)
            {
                // When system setting 4030 for this hjalriria is "1", rows come from the service
                // proxy instead of the data server. Both sources use category 6 and must return
                // the same columns.
                string strInfectionFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("4030", p_strHjalririaId);
                if (strInfectionFlag == "1")
                {
                    //调用数据接口
                    jalmeDor.Base.PatientReport.Gui.Inf_clsShowReportsSvc Inf_clsShowReportsSvc = clsServiceProxyFactory.Create<jalmeDor.Base.PatientReport.Gui.Inf_clsShowReportsSvc>();
                    lngRes = Inf_clsShowReportsSvc.m_lngGet3rdLisInfo(objP.strPatientID, p_strHjalririaId, out objOutDT, 6);
                }
                else
                {
                    lngRes = DAL.m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out objOutDT, 6);
                }
                //取标题内容
                if (objOutDT != null && objOutDT.Rows.Count > 0)
                {
                    // Node rows put check_content_vchr in brackets before MODIFY_DAT in
                    // strCreatDate, so content "X" and date "D" give "【X】D"; GROUPID goes to
                    // strOperator in this mode.
                    _objDataArr = new clsMainData_VO[objOutDT.Rows.Count];                 
                    for (int i = 0; i < objOutDT.Rows.Count; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "检验申请单";
                        _objDataArr[i].strID = objOutDT.Rows[i]["REPORTID"].ToString().Trim();
                        _objDataArr[i].strCreatDate = "【" + objOutDT.Rows[i]["check_content_vchr"].ToString().Trim() + "】" + objOutDT.Rows[i]["MODIFY_DAT"].ToString().Trim();
                        _objDataArr[i].strOperator = objOutDT.Rows[i]["GROUPID"].ToString().Trim();
                    }
                }
            }
            else
            {
                // Any UseFlag other than 2 lists the patient's test requests between strBegionDate
                // and strEndDate instead of using the node query.
                lngRes = DAL.m_mthGetTestApplyBill(objP.strPatientID, objP.strBegionDate, objP.strEndDate, p_strHjalririaId, out objOutDT);                
                //取标题内容
                if (objOutDT.Rows.Count > 0)
                {
                    _objDataArr = new clsMainData_VO[objOutDT.Rows.Count];
                    
                    for (int i = 0; i < objOutDT.Rows.Count; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "检验申请单";
                        _objDataArr[i].strID = objOutDT.Rows[i]["REPORTID"].ToString().Trim();
                        _objDataArr[i].strCreatDate = objOutDT.Rows[i]["MODIFY_DAT"].ToString().Trim();
                        _objDataArr[i].strOperator = objOutDT.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
                        _objDataArr[i].strStatus = objOutDT.Rows[i]["STATUS_INT"].ToString().Trim();

                        // GROUPID is kept in strInHjalririaDate for this mode.
                        _objDataArr[i].strInHjalririaDate = objOutDT.Rows[i]["GROUPID"].ToString().Trim();
                        // STATUS_INT 1, 2 and 3 map to remarks for no result yet, result available
                        // and click to view result; any other value leaves strRemark unset. Status
                        // 3 is also the only one m_mthBeginPrint previews when UseFlag is 1.
                        if (_objDataArr[i].strStatus == "1")
                        {
                            _objDataArr[i].strRemark = "未有结果";
                        }
                        if (_objDataArr[i].strStatus == "2")
                        {
                            _objDataArr[i].strRemark = "已有结果";
                        }
                        if (_objDataArr[i].strStatus == "3")
                        {
                            _objDataArr[i].strRemark = "点击查看结果";
                        }


                    }
                }
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            _objMD = objMD;
            // The tool is created once per clsLIS instance; later calls reuse it.
            if (m_objPrintTool == null)
            {
                Assembly objAsm = Assembly.LoadFrom(Application.StartupPath + "\\Lis.Print.Tool.Gui.dll");
                m_objPrintTool = objAsm.CreateInstance("jalmeDor.Lis.Print.Tool.Gui.clsPrintLisReport");
            }
            if (UseFlag == 1)
            {
                // The preview is keyed by strID, the entry's REPORTID.
                if (objMD.strStatus == "3")
                {
                    m_objPrintTool.m_mthPrintPreview(objMD.strID);
                }
                else
                {
                    //未出具报告不做打印预览
                }
            }
            else
            {
                // The stored _dcument, not the document parameter, is what the tool receives, so a
                // missing Document assignment reaches the tool as null.
                m_objPrintTool.m_mthBeginPrintByPatientReportHjalririaid(_dcument, objMD.strID, p_strHjalririaId);
            }
        }
        public PrintDocument Document
        {
            set { _dcument = value; }
        }
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // UseFlag 1 only previews, so no page is drawn here.
            if (UseFlag == 1)
            {

            }
            else
            {
                if (m_objPrintTool != null)
                {
                    // Pages reach the tool only once m_mthBeginPrint has created it; the first
                    // argument is passed as null.
                    m_objPrintTool.m_mthPrintPageByPatientReport(null, e);
                }
            }
        }
        public override void m_mthEndPrint()
        {
            // The print tool and the last entry stay in place across print runs; only the base
            // class end handling runs.
            base.m_mthEndPrint();
        }
    }
}
