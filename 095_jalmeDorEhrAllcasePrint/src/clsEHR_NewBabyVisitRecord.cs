/*
 * Lists a resident's newborn home visits by visit date and prints the one selected, under the
 * child health care node. The constructor picks the print tool: format "2" gives the CS tool and
 * any other value the base child health tool, and that single instance is reused across print
 * jobs. m_mthGetMainData resolves the patient ID to an inhabitant code and builds one entry per
 * visit date. m_mthBeginPrint strips any unit label from the chosen entry, loads the resident and
 * visit records into the tool, and sets blnPrint, which m_mthPrintPage checks before drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunityModule_MCHServer;
using jalmeDor.CommunitySystem;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// 新生儿随访记录
    /// </summary>
    public class clsEHR_NewBabyVisitRecord : clsDataBase
    {
        /// <summary>
        /// 打印工具
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// 居民编码
        /// </summary>
        private string m_strInhabitantCode;

        /// <summary>
        /// 客户端服务（居民基本情况）
        /// </summary>
        private clsInhabitantRecordServ objServ1;
        /// <summary>
        /// 客户端服务(新生儿家庭访视记录表)
        /// </summary>
        private clsNewbornHomeVisitRecordServ objServ2;
        /// <summary>
        /// 是否抢夺的标记
        /// </summary>
        private bool m_blnQF;

        /// <summary>
        /// Set to true at the start of m_mthBeginPrint and to false when either lookup fails;
        /// m_mthPrintPage draws only while it is true.
        /// </summary>
        private bool blnPrint = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsEHR_NewBabyVisitRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "新生儿随访";
            this.strClassName = "新生儿随访";
            this._ImageIndex = 1;
            this.strParentNodeName = "儿童保健";

            // Unlike the maternal record classes, the format value tested here is "2"; any other
            // value, "0" included, selects the base tool.
            if (p_strPrintFormatType == "2")
            {
                m_objPrintTool = new clsChildHealthBasePrintTool_CS();
            }
            else
            {
                m_objPrintTool = new clsChildHealthBasePrintTool();
            }
            

            // Both service clients are built once, by type, and reused by every later lookup.
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsNewbornHomeVisitRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsNewbornHomeVisitRecordServ));

            // When true, the unit name is fetched and appended to each listed visit date.
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// 获取主记录
        /// </summary>
        /// <param name="objP"></param>
        /// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // Stays empty unless the m_blnQF overload fills it.
            string Unitname = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out Unitname);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }

            // m_strInhabitantCode is kept for BeginPrint, so this method must run before any
            // record is printed. _objDataArr is cleared first, so it stays null when the lookup
            // fails or no dates come back.
            this._objDataArr = null;
            // A null or empty inhabitant code leaves the list null even when the lookup succeeds.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strHomeVisitDateList;
                lngRes = objServ2.m_lngGetNewBabyVisitDateList(null,m_strInhabitantCode, out strHomeVisitDateList);
                if (lngRes > 0 && strHomeVisitDateList != null && strHomeVisitDateList.Length > 0)
                {
                    this._objDataArr = new clsMainData_VO[strHomeVisitDateList.Length];
                    
                    // Example: for "某市医院城南分院" the index is 2, and Substring(4) gives "城南分院", so
                    // the label becomes "visit date(城南分院)". With no "医院" the index is -1 and the
                    // whole unit name is used.
                    int index = Unitname.IndexOf("医院");
                    for (int i = 0; i < strHomeVisitDateList.Length; i++)
                    {
                        this._objDataArr[i] = new clsMainData_VO();
                        this._objDataArr[i].strName = "新生儿随访";
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (Unitname.Contains("分院"))
                            {
                                this._objDataArr[i].strCreatDate = strHomeVisitDateList[i] + "(" + Unitname.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                // A unit name without "分院" is labelled as the main hjalriria.
                                this._objDataArr[i].strCreatDate = strHomeVisitDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // A bare date has no "(", so m_mthBeginPrint sends it to the service
                            // as it is.
                            this._objDataArr[i].strCreatDate = strHomeVisitDateList[i];
                        }
                        this._objDataArr[i].strInHjalririaDate = string.Empty;
                        this._objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            // The caller gets the base result, whether or not entries were built.
            return base.m_mthGetMainData(objP);
        }

        #region   以下代码取自tableprint,增加代码后调试通过
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Reset so that an earlier failure does not block this record.
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            clsInhabitantRecord_VO objInhabitantRecord = null;
            // Uses the inhabitant code saved by m_mthGetMainData. On failure it shows an error
            // box, clears blnPrint and returns.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord);
            if (lngRes <= 0 || objInhabitantRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            clsNewbornHomeVisitRecord_VO objHomeVisitRecord;
            // Cuts everything from "(" on, so the service gets only the visit date. Example:
            // "2021-03-05(城南分院)" becomes "2021-03-05".
            int index = objMD.strCreatDate.IndexOf("(");
            lngRes = objServ2.m_lngGetNewBabyVisitRecordByDate(null,m_strInhabitantCode, index >= 0 ? objMD.strCreatDate.Remove(index) : objMD.strCreatDate, out objHomeVisitRecord);
            if (lngRes <= 0 || objHomeVisitRecord == null)
            {
                MessageBox.Show("获取新生儿随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            //初始化打印工具
            m_objPrintTool.m_mthInitPrintTool(null);
            // The same visit record goes to either tool; the type check picks the cast, and any
            // tool that is not the CS type must be the base type the constructor made.
            if (m_objPrintTool is clsChildHealthBasePrintTool_CS)
            {
                ((clsChildHealthBasePrintTool_CS)m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objHomeVisitRecord);
            }
            else
            {
                ((clsChildHealthBasePrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objHomeVisitRecord);
            }
            // Prepares the content from the data just set; m_mthPrintPage then draws it.
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if(blnPrint)
            {
                // The tool draws first, then the base page logic runs; both are skipped after a
                // failed m_mthBeginPrint.
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool is ended but kept, so the next m_mthBeginPrint re-initialises this same
            // instance.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
        #endregion
    }
}
