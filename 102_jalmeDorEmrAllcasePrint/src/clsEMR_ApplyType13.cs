/*
 * Lists a patient's requests for a configurable examination category as printable entries and
 * prints one through the RIS FormPrinter. The category code and display name come from the public
 * fields m_strTypeID and m_strTypeName, so they must be set before m_mthGetMainData runs. When
 * UseFlag is 2, that method looks up dates and record IDs by card ID, fills the inherited
 * _objDataArr and then returns the base result. m_mthBeginPrint opens the printer on the chosen
 * record ID and must precede m_mthPrintPage, which draws each page with it.
 */
using System;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.PatientReport.Gui;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 自定义检查申请单(自定义检查申请单)
    /// Custom inspect apply bill
    /// </summary>
    public class clsEMR_ApplyType13 : clsDataBase
    {
        /// <summary>
        /// Holds the record ID of the entry printing last began for.
        /// </summary>
        private String m_strRecordID;

        /// <summary>
        /// Null until m_mthBeginPrint creates it; each print gets a new one.
        /// </summary>
        private jalmeDor.Mt.Ris.Gui.FormPrinter objPrint;
        //自定义申请单项目分类
        public string m_strTypeID;
        /// <summary>
        /// Prefixed to the entry names; left null, the names become just the fixed suffix, since C#
        /// string concatenation treats null as empty.
        /// </summary>
        public string m_strTypeName;

        /// <summary>
        /// Unlike the other request types, this one is grouped under a different parent node name.
        /// </summary>
        public clsEMR_ApplyType13()
        {
            strBillName = "自定义检查申请单";
            strClassName = "自定义检查申请单";
            _ImageIndex = 1;
            strParentNodeName = "检查申请单";
        }

        /// <summary>
        /// 获取基本数据
        /// </summary>
        /// <param name="p_strHjalririaId">医疗机构代码</param>
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            clsDataServer objData = new clsDataServer();

            // Other UseFlag values skip the lookup and leave _objDataArr unchanged.
            if (this.UseFlag == 2)
            {
                string[] Applydate, inhjalririaID;


                clsInitEMRModule objModuleCont = new clsInitEMRModule();
                // Here the category code comes from m_strTypeID rather than a fixed value, so the
                // caller decides which requests are listed.
                objModuleCont.m_lngGetApplyByPatientID(objP.strCardID, "Applydate", m_strTypeID, out Applydate, out inhjalririaID);
                if (Applydate != null && Applydate.Length > 0)
                {

                    // One entry per date. inhjalririaID is read at the same index, so it must be at
                    // least as long.
                    _objDataArr = new clsMainData_VO[Applydate.Length];
                    for (int i = 0; i < Applydate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        // Example: a type name of "X" produces entries named "X" followed by the
                        // fixed suffix.
                        _objDataArr[i].strName = m_strTypeName +"申请单"; // 单据名称
                        _objDataArr[i].strID = objP.strPatientID; //HIS系统数据ID
                        _objDataArr[i].strCreatDate = Applydate[i]; //申请时间
                        _objDataArr[i].strInHjalririaDate = inhjalririaID[i];//病历数据ID
                        _objDataArr[i].strOperator = ""; //操作员

                    }
                }

            }

            // Runs regardless of the branch above and provides the return value.
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        /// <summary>
        /// 获取病历对象并得到返回打印值
        /// </summary>
        /// <param name="objMD">病历数据</param>
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, System.Drawing.Printing.PrintDocument pdc)
        {
            // After base setup, the printer previews the record ID that m_mthGetMainData placed in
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

            // The printer handles the page first with a null sender; the base override follows
            // with the same args.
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
