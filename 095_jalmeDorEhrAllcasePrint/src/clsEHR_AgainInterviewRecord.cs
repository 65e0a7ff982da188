/*
 * Lists a resident's antenatal follow-up visits and prints the one the user picks, in one of two
 * layouts chosen by the format string given to the constructor. m_mthGetMainData turns the patient
 * ID into an inhabitant code and fills _objDataArr with one entry per check date, or one per
 * pregnancy number. m_mthBeginPrint reads the chosen entry back, fetches the resident record and
 * the visit records, and loads them into a print tool. m_mthPrintPage draws only while blnPrint is
 * true, and m_mthEndPrint ends the tool and drops it. The inhabitant code and the format string
 * are shared by all these steps, so m_mthGetMainData must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;


using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunityModule_MCHServer;
using jalmeDor.CommunitySystem;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// 产前复诊
    /// </summary>
    public class clsEHR_AgainInterviewRecord : clsDataBase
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
        /// 客户端服务(产前观察随访记录表 -随访记录表)
        /// </summary>
        private clsPregnantWomanManageServ objServ2;
        /// <summary>
        /// 是否抢夺的标记
        /// </summary>
        private bool m_blnQF;

        /// <summary>
        /// Set to true at the start of each m_mthBeginPrint and to false when a lookup there fails;
        /// m_mthPrintPage draws nothing while it is false.
        /// </summary>
        private bool blnPrint = true;

        /// <summary>
        /// Kept so that GetMainData, BeginPrint and the tool BeginPrint creates follow the same
        /// layout. "0" lists and prints by check date; any other value lists and prints by
        /// pregnancy number.
        /// </summary>
        private string m_strPrintFormatType = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsEHR_AgainInterviewRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            // These base fields name the entry and place it under the women's health care node;
            // the same text is also written as strName on every listed entry.
            this.strBillName = "产前复诊";
            this.strClassName = "产前复诊";
            this._ImageIndex = 1;
            this.strParentNodeName = "妇女保健";

            // Both service clients are built once, by type, through the object generator, and
            // every later lookup in this instance reuses them.
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));

            // When true, m_mthGetMainData uses the lookup overload that also returns a unit name
            // and appends a unit label to each listed date.
            m_blnQF = p_blnQF;

            m_strPrintFormatType = p_strPrintFormatType;
        }

        /// <summary>
        /// 获取主记录
        /// </summary>
        /// <param name="objP"></param>
        /// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // Stays empty unless the m_blnQF overload fills it, so a unit label is only built on
            // that path.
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
            // fails or nothing comes back.
            this._objDataArr = null;
            // A positive result is not enough on its own: a null or empty inhabitant code also
            // leaves the list null.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                // Must agree with the same test in m_mthBeginPrint, which reads strCreatDate on
                // this path and strRemark on the other.
                if (m_strPrintFormatType == "0")
                {
                    string[] strCheckDateList;
                    lngRes = objServ2.m_lngGetAgainInterviewCheckDateList(null,m_strInhabitantCode, out strCheckDateList);
                    if (lngRes > 0 && strCheckDateList != null && strCheckDateList.Length > 0)
                    {
                        this._objDataArr = new clsMainData_VO[strCheckDateList.Length];

                        // Found once for all dates. Example: for the unit "某市医院城南分院", "医院" is at
                        // index 2, so Substring(4) gives "城南分院", and the date "2021-03-05" becomes
                        // "2021-03-05(城南分院)". If "医院" is missing, the index is -1 and the whole
                        // unit name is used.
                        int index = Unitname.IndexOf("医院");

                        for (int i = 0; i < strCheckDateList.Length; i++)
                        {
                            this._objDataArr[i] = new clsMainData_VO();
                            this._objDataArr[i].strName = "产前复诊";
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
                                // Without m_blnQF the entry holds only the bare date, which
                                // m_mthBeginPrint passes on unchanged because it contains no "(".
                                this._objDataArr[i].strCreatDate = strCheckDateList[i];
                            }
                            // The admission-date and operator columns are always empty for these
                            // entries.
                            this._objDataArr[i].strInHjalririaDate = string.Empty;
                            this._objDataArr[i].strOperator = string.Empty;
                        }
                    }
                }
                else//国标
                {
                    DataTable dtblD = null;
                    // The first column of each returned row is read as a pregnancy number, and
                    // each row becomes one list entry.
                    lngRes = objServ2.lngGetPregnancynoGB(ref dtblD,m_strInhabitantCode);
                    if (lngRes > 0 && dtblD != null && dtblD.Rows.Count  > 0)
                    {
                        int length = dtblD.Rows.Count;
                        this._objDataArr = new clsMainData_VO[length];

                        int index = Unitname.IndexOf("医院");

                        for (int i = 0; i < length; i++)
                        {
                            this._objDataArr[i] = new clsMainData_VO();
                            this._objDataArr[i].strName = "产前复诊";
                            this._objDataArr[i].strID = objP.strPatientID;
                            // The label shown to the user gets a "(孕次)" suffix. strRemark keeps
                            // the raw value, so m_mthBeginPrint can get the number back without
                            // parsing the label. Example: a row value of 2 gives the label "2(孕次)"
                            // and the remark "2".
                            this._objDataArr[i].strCreatDate = dtblD.Rows[i][0].ToString()+"(孕次)";
                            this._objDataArr[i].strRemark = dtblD.Rows[i][0].ToString();

                            this._objDataArr[i].strInHjalririaDate = string.Empty;
                            this._objDataArr[i].strOperator = string.Empty;
                        }
                    }
                }
            }
            // Runs whether or not _objDataArr was filled, and the caller gets the base result, not
            // lngRes.
            return base.m_mthGetMainData(objP);
        }

        #region   以下代码取自tableprint,增加代码后调试通过
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Reset first, so a failure on an earlier record does not block printing this one.
            blnPrint = true;
            // The tool is created here rather than in the constructor. m_mthEndPrint sets it back
            // to null, so each print job gets a new tool whose type matches m_strPrintFormatType.
            if (m_objPrintTool == null)
            {
                if (m_strPrintFormatType == "0")
                {
                    m_objPrintTool = new clsAgainInterviewRecordPrintTool();
                }
                else
                {
                    m_objPrintTool = new clsAgainInterviewRecordPrintTool_GB();
                }
            }
            base.m_mthBeginPrint(objMD, pdc);

            clsInhabitantRecord_VO objInhabitantRecord = null;
            // Uses the inhabitant code saved by m_mthGetMainData. On failure it shows an error
            // box, clears blnPrint and returns before the tool is touched.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null,m_strInhabitantCode, out objInhabitantRecord);
            if (lngRes <= 0 || objInhabitantRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            if (m_strPrintFormatType == "0")
            {
                clsAgainInterviewRecord_VO objAgainInterviewRecord;
                // Strips the unit label added by m_mthGetMainData so that only the date reaches
                // the service. Example: in "2021-03-05(城南分院)" the "(" is at index 10, and
                // Remove(10) gives "2021-03-05"; text without "(" is passed as it is.
                int index = objMD.strCreatDate.IndexOf("(");
                lngRes = objServ2.m_lngGetAgainInterviewRecordByCheckDate(null,m_strInhabitantCode, index >= 0 ? objMD.strCreatDate.Remove(index) : objMD.strCreatDate, out objAgainInterviewRecord);
                if (lngRes <= 0 || objAgainInterviewRecord == null)
                {
                    MessageBox.Show("获取产前复诊记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }

                //初始化打印工具
                m_objPrintTool.m_mthInitPrintTool(null);

                // The cast is guarded because the field is typed only by the print tool interface.
                if (m_objPrintTool is clsAgainInterviewRecordPrintTool)
                {
                    ((clsAgainInterviewRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objAgainInterviewRecord);
                }
            }
            else//国标
            {
                List<clsAgainInterviewRecord_VO> lstAgainInterviewRecord=null;
                clsAgainInterviewRecord_VO[] objs;
                // Converts the raw pregnancy number stored in strRemark; Convert.ToInt32 throws
                // FormatException if the text is not a whole number.
                lngRes = objServ2.m_lngGetAgainInterviewRecord(null, m_strInhabitantCode, System.Convert.ToInt32(objMD.strRemark), out objs);
                // On this path only a non-positive result is treated as a failure. Every record
                // returned for that pregnancy number is handed to the GB tool together in one
                // list.
                if (lngRes > 0)
                {
                    if (objs != null && objs.Length > 0)
                    {
                        lstAgainInterviewRecord = new List<clsAgainInterviewRecord_VO>();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            lstAgainInterviewRecord.Add(objs[i]);
                        }

                        //初始化打印工具
                        m_objPrintTool.m_mthInitPrintTool(null);

                        if (m_objPrintTool is clsAgainInterviewRecordPrintTool_GB)
                        {
                            ((clsAgainInterviewRecordPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, lstAgainInterviewRecord);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("获取产前复诊记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
            }
            
            
            // Prepares the content that m_mthPrintPage draws; the tool must already be initialised
            // and loaded with data.
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // The tool draws the page first, then the base page logic runs; both steps are skipped
            // after a failed m_mthBeginPrint.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            m_objPrintTool.m_mthEndPrint(null);
            // Clearing the field makes the next m_mthBeginPrint build a fresh tool instead of
            // reusing this one.
            m_objPrintTool = null;
            base.m_mthEndPrint();
        }
        #endregion
    }
}
