/*
 * Lists a patient's EEG reports as entries for the patient report tree and prints a selected one
 * through a print class loaded at run time. m_mthGetMainData turns rows from the data server's
 * category-3 node query into _objDataArr entries. m_mthBeginPrint loads the chosen report into
 * objItem, m_mthPrintPage hands it to the external print class, and m_mthEndPrint clears it. The
 * calls must run in the order BeginPrint, PrintPage, EndPrint, because PrintPage cancels the page
 * whenever objItem is null.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;
using jalmeDor.Ris.ValueObject;
using System.Reflection;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 脑电图
    /// </summary>
    public class clsEEG : clsDataBase
    {
        #region [ H.其它 ]
        /// <summary>
        /// Report loaded by m_mthBeginPrint for the entry being printed; it is the state shared
        /// between the print calls and is null outside a print run.
        /// </summary>
        clsRIS_EEG_REPORT_VO objItem;
        #endregion
        public clsEEG()
        {
            strBillName = "EEG";
            strClassName = "EEG";
            strParentNodeName = "脑电图";
            _ImageIndex = 4;
            // UseFlag 2 selects the node query in m_mthGetMainData; with any other value objOutDT
            // stays null and no entries are built.
            UseFlag = 2;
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
            if (UseFlag == 2)
            {
                // The return code is not checked, so a failed load that leaves objOutDT null or
                // empty simply builds no entries.
                long lngRes = DAL.m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out objOutDT, 3);
            }
            //取标题基本内容
            if (objOutDT != null && objOutDT.Rows.Count > 0)
            {
                _objDataArr = new clsMainData_VO[objOutDT.Rows.Count];
                for (int i = 0; i < objOutDT.Rows.Count; i++)
                {
                    _objDataArr[i] = new clsMainData_VO();
                    _objDataArr[i].strName = "TCD";
                    // REPORTID becomes strID, which m_mthBeginPrint later passes to
                    // m_mthGetEEGInfo to fetch the full report.
                    _objDataArr[i].strID = objOutDT.Rows[i]["REPORTID"].ToString().Trim();
                    _objDataArr[i].strCreatDate = objOutDT.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    _objDataArr[i].strOperator = "";
                }
            }
            return base.m_mthGetMainData(objP,p_strHjalririaId);
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            clsDcl_ShowReports objShowReports = new clsDcl_ShowReports();
            Int64 iResult = objShowReports.m_mthGetEEGInfo(objMD.strID, p_strHjalririaId, out objItem);
        }
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            PrintDocument document = null;
            // Without a report from m_mthBeginPrint the page is cancelled rather than printed
            // empty.
            if (objItem == null)
            {
                e.Cancel = true;
                return;
            }
            //初始化打印类
            Assembly objAsm = Assembly.LoadFrom(Application.StartupPath + "\\Ris.Print.Gui.dll");
            // A new print object is created on every page call, and the report is assigned to it
            // before m_mthInitPrintTool is called.
            dynamic objPrint = objAsm.CreateInstance("jalmeDor.Ris.Print.Gui.clsPrint_RISEEGReport");
            objPrint.objReportVO = objItem;
            objPrint.m_mthInitPrintTool();
            //调用打印
            objPrint.m_mthPrintPage(e);
            base.m_mthPrintPage(e);
        }
        public override void m_mthEndPrint()
        {
            // Clearing objItem makes a later m_mthPrintPage without a new m_mthBeginPrint cancel
            // its page.
            objItem = null;
            base.m_mthEndPrint();
        }
    }
}
