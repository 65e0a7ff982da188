/*
 * Lists a resident's postpartum visits by check date and prints the one selected. The constructor
 * picks the print tool: format "0" gives the standard tool and any other value the GB tool, and
 * that one instance is reused across print jobs. m_mthGetMainData resolves the patient ID to an
 * inhabitant code and builds one entry per check date. m_mthBeginPrint strips any unit label,
 * fetches the resident record and a single visit record, and passes the same record object to
 * whichever tool was created; blnPrint then decides whether m_mthPrintPage draws.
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
    /// 产后访视
    /// </summary>
    public class clsEHR_PostpartumInterviewRecord : clsDataBase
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
        /// 客户端服务(产后访视记录表)
        /// </summary>
        private clsPregnantWomanManageServ objServ2;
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
        public clsEHR_PostpartumInterviewRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "产后访视";
            this.strClassName = "产后访视";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";

            // Only the printed form depends on this value; the list is by check date for both
            // formats.
            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsPostpartumInterviewRecordPrintTool();
            }
            else
            {
                m_objPrintTool = new clsPostpartumInterviewRecordPrintTool_GB();
            }

            // Both service clients are built once, by type, and reused by every later lookup.
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));

            // When true, the unit name is fetched with the inhabitant code and appended to each
            // listed date.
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
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null,objP.strPatientID, out m_strInhabitantCode, out Unitname);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null,objP.strPatientID, out m_strInhabitantCode);
            }

            // m_strInhabitantCode is kept for BeginPrint, so this method must run before any
            // record is printed. _objDataArr is cleared first, so it stays null when the lookup
            // fails or no dates come back.
            this._objDataArr = null;
            // A null or empty inhabitant code leaves the list null even when the lookup reports
            // success.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strCheckDateList;
                lngRes = objServ2.m_lngGetPostpartumInterviewCheckDateList(null,m_strInhabitantCode, out strCheckDateList);
                if (lngRes > 0 && strCheckDateList != null && strCheckDateList.Length > 0)
                {
                    this._objDataArr = new clsMainData_VO[strCheckDateList.Length];

                    // Example: for "某市医院城南分院" the index is 2, and Substring(4) gives "城南分院", so
                    // each label reads "date(城南分院)". With no "医院" the whole unit name is used.
                    int index = Unitname.IndexOf("医院");

                    for (int i = 0; i < strCheckDateList.Length; i++)
                    {
                        this._objDataArr[i] = new clsMainData_VO();
                        this._objDataArr[i].strName = "产后访视";
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (Unitname.Contains("分院"))
                            {
                                this._objDataArr[i].strCreatDate = strCheckDateList[i] + "(" + Unitname.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                // A unit name without "分院" is labelled as the main hjalriria.
                                this._objDataArr[i].strCreatDate = strCheckDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // A bare date has no "(", so m_mthBeginPrint passes it on as it is.
                            this._objDataArr[i].strCreatDate = strCheckDateList[i];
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

            clsPostpartuminterviewGB_VO objPostpartumInterviewRecord;
            // Cuts the unit label so that only the check date reaches the service. Example:
            // "2021-03-05(总院)" becomes "2021-03-05".
            int index = objMD.strCreatDate.IndexOf("(");
            // The GB lookup is used whatever the format, so both tools receive a record of the
            // same GB type.
            lngRes = objServ2.m_lngGetPostpartumInterviewRecordGBByCheckDate(null, m_strInhabitantCode, index >= 0 ? objMD.strCreatDate.Remove(index) : objMD.strCreatDate, out objPostpartumInterviewRecord);
            if (lngRes <= 0 || objPostpartumInterviewRecord == null)
            {
                MessageBox.Show("获取产后访视记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            //初始化打印工具
            m_objPrintTool.m_mthInitPrintTool(null);
            // Any tool that is not the standard type is cast to the GB type, because the
            // constructor creates only these two.
            if(m_objPrintTool is clsPostpartumInterviewRecordPrintTool)
            {
                ((clsPostpartumInterviewRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objPostpartumInterviewRecord);
            }
            else
            {
                ((clsPostpartumInterviewRecordPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objPostpartumInterviewRecord);
            }
            // Prepares the content from the data just set; m_mthPrintPage then draws it.
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (blnPrint)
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
