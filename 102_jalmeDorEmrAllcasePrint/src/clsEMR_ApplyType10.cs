/*
 * Turns a patient's bronchoscopy requests into printable entries and prints a chosen one through
 * the RIS FormPrinter. When UseFlag is 2, m_mthGetMainData pulls request dates and record IDs for
 * the patient's card ID, creates one clsMainData_VO per date in the inherited _objDataArr, and
 * then returns the base implementation's result. m_mthBeginPrint sets up a printer on the selected
 * record ID, which m_mthPrintPage uses for each page, so the two must be called in that order.
 */
using System;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.PatientReport.Gui;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 支气管镜检查申请单(支纤镜检查申请单)
    /// Bronchus lens inspect apply bill
    /// </summary>
    public class clsEMR_ApplyType10 : clsDataBase
    {
        /// <summary>
        /// Takes the record ID of whichever entry printing most recently began for.
        /// </summary>
        private String m_strRecordID;

        /// <summary>
        /// Created in m_mthBeginPrint; until then it is null and m_mthPrintPage cannot use it.
        /// </summary>
        private jalmeDor.Mt.Ris.Gui.FormPrinter objPrint;
        public clsEMR_ApplyType10()
        {
            strBillName = "支纤镜检查申请单";
            strClassName = "支纤镜检查申请单";
            _ImageIndex = 1;
            strParentNodeName = "图文工作站";
        }

        /// <summary>
        /// 获取基本数据
        /// </summary>
        /// <param name="p_strHjalririaId">医疗机构代码</param>
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            clsDataServer objData = new clsDataServer();
            // Only UseFlag 2 runs the lookup; other values keep the existing _objDataArr.
            if (this.UseFlag == 2)
            {
                string[] Applydate, inhjalririaID;


                clsInitEMRModule objModuleCont = new clsInitEMRModule();
                // The two arrays are read in step: with three dates, entry 0 pairs Applydate[0]
                // with inhjalririaID[0], and so on up to entry 2.
                objModuleCont.m_lngGetApplyByPatientID(objP.strCardID, "Applydate", "12", out Applydate, out inhjalririaID);
                if (Applydate != null && Applydate.Length > 0)
                {

                    // One entry per date. inhjalririaID is read at the same index, so it must be at
                    // least as long.
                    _objDataArr = new clsMainData_VO[Applydate.Length];
                    for (int i = 0; i < Applydate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "支纤镜检查申请单"; // 单据名称
                        _objDataArr[i].strID = objP.strPatientID; //HIS系统数据ID
                        _objDataArr[i].strCreatDate = Applydate[i]; //申请时间
                        _objDataArr[i].strInHjalririaDate = inhjalririaID[i];//病历数据ID
                        _objDataArr[i].strOperator = ""; //操作员

                    }
                }
            }

            // Runs on all paths and supplies the value this method returns.
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        /// <summary>
        /// 获取病历对象并得到返回打印值
        /// </summary>
        /// <param name="objMD">病历数据</param>
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, System.Drawing.Printing.PrintDocument pdc)
        {
            // The base class prepares first, then the preview opens on the record ID stored in
            // strInHjalririaDate.
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc);
            objPrint = new Mt.Ris.Gui.FormPrinter();
            objPrint.PrintPreviewInvoke(objMD.strInHjalririaDate);
            m_strRecordID = objMD.strInHjalririaDate;
        }


        /// <summary>
        /// 打印实现方法
        /// </summary>
        /// <param name="e">打印页事件参数</param>

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {

            // The printer draws the page first, given a null sender, and the base override runs
            // next on the same args.
            objPrint.printDoc_PrintPage(null, e);
            base.m_mthPrintPage(e);
        }


        /// <summary>
        /// 打印结束实现方法
        /// </summary>
        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }
    }
}
