/*
 * For a resident's chosen pregnancy, loads the resident record, the high-risk first-visit record
 * and the follow-up rows and hands them to clsHighDangerPrintTool. m_mthGetMainData builds one
 * entry per pregnancy and stores the resident code that m_mthBeginPrint needs, so it must run
 * first. m_mthBeginPrint creates the tool if none exists, then parses the pregnancy number from
 * the entry, looks up the antenatal check ID and fetches both records, clearing blnPrint at the
 * first failure. m_mthEndPrint ends the tool's run and drops it, so each job starts with a fresh
 * tool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunityModule_MCHServer;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// Print source for high-risk pregnancy cases. It needs both the first-visit record and at
    /// least one follow-up row for the chosen pregnancy. The tool is dropped in m_mthEndPrint and
    /// created again by the next m_mthBeginPrint.
    /// </summary>
    public class clsEHR_HighDangerRecord : clsDataBase
    {
        /// <summary>
        /// Null between jobs; only m_mthBeginPrint assigns it and only m_mthEndPrint clears it.
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// Set by m_mthGetMainData, read by m_mthBeginPrint.
        /// </summary>
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;

        /// <summary>
        /// Constructor-only flag for the hjalriria lookup and the branch tags.
        /// </summary>
        private bool m_blnQF = false;

        /// <summary>
        /// With p_blnQF, entries carry a branch tag taken from the resident's hjalriria name.
        /// </summary>
        public clsEHR_HighDangerRecord(bool p_blnQF)
        {
            strBillName = "高危专案";
            strClassName = "高危专案";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// The result comes from the base; _objDataArr is nulled first and refilled only when both
        /// the resident and the pregnancy lookups succeed.
        /// </summary>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string strHjalriria = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalriria);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            string[] p_arrCreateDate = null;
            _objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                lngRes = objServ2.m_lngGetWomanHealCarePregnancyNo(null, m_strInhabitantCode, out p_arrCreateDate);
                if (lngRes > 0 && p_arrCreateDate != null && p_arrCreateDate.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[p_arrCreateDate.Length];

                    // The tag text starts two characters after "医院"; when that word is missing, n
                    // is -1 and the whole name is kept. For "V医院W分院", n is 1 and the tag is "W分院".
                    int n = strHjalriria.IndexOf("医院");

                    for (int i = 0; i < p_arrCreateDate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "高危专案";
                        _objDataArr[i].strID = objP.strPatientID;

                        // Outside QF mode the date text is left untagged, which m_mthBeginPrint
                        // handles by finding no "(".
                        if (m_blnQF)
                        {
                            if (strHjalriria.Contains("分院"))
                            {
                                _objDataArr[i].strCreatDate = p_arrCreateDate[i] + "(" + strHjalriria.Substring(n >= 0 ? n + 2 : 0) + ")";
                            }
                            else
                            {
                                _objDataArr[i].strCreatDate = p_arrCreateDate[i] + "(总院)";
                            }
                        }
                        else
                        {
                            _objDataArr[i].strCreatDate = p_arrCreateDate[i];
                        }
                        _objDataArr[i].strInHjalririaDate = string.Empty;
                        _objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }

        bool blnPrint = true;
        public override void m_mthBeginPrint(clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Set again for each job; any failed lookup below clears it.
            blnPrint = true;
            // The tool is created before the base call and before any lookup, so m_mthEndPrint
            // finds one even when this method returns early.
            if (m_objPrintTool == null)
            {
                m_objPrintTool = new clsHighDangerPrintTool();
            }
            base.m_mthBeginPrint(objMD, pdc);

            clsInhabitantRecord_VO objResult = null;
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objResult);
            if (lngRes <= 0 || objResult == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            #region 获取检查ID
            int intCheckID = new int();
            // Parses the pregnancy number: text from the first "(" on is cut, two leading
            // characters are dropped, and the rest must be an integer. "ab7(总院)" gives 7; anything
            // else makes Convert.ToInt32 throw.
            int p_intPipe = objMD.strCreatDate.IndexOf("(");
            int p_intGestationNo = Convert.ToInt32(p_intPipe >= 0 ?
                objMD.strCreatDate.Remove(p_intPipe).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            // intCheckID feeds both record queries; lngRes alone decides success.
            lngRes = objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, p_intGestationNo, out intCheckID);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取产前初诊ID失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            #region 获取high_danger_firstrecord信息
            clsFirstHighDangerVo p_objResult = null;
            lngRes = objServ2.m_mthInitHighDangerAfterSelect(null, m_strInhabitantCode, intCheckID, out p_objResult);
            // Both a positive result and a record are needed.
            if (lngRes <= 0 || p_objResult == null)
            {
                MessageBox.Show("获取高危专案初诊记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            #region 获取high_danger_routine_record信息
            System.Data.DataTable dtResult = new System.Data.DataTable();
            lngRes = objServ2.m_mthHighDangerDgv(null, m_strInhabitantCode, intCheckID, out dtResult);
            // At least one follow-up row is required; an empty table stops the job with the
            // information icon.
            if (lngRes <= 0 || dtResult.Rows.Count <= 0)
            {
                MessageBox.Show("获取高危专案复诊记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                blnPrint = false;
                return;
            }
            #endregion

            // Initialise, set the three results, then build the content; this sequence runs in
            // full on every job because the tool is new each time.
            m_objPrintTool.m_mthInitPrintTool(null);
            (( clsHighDangerPrintTool)m_objPrintTool).m_mthSetPrintInfo(objResult, p_objResult, dtResult);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // A failed setup leaves the page unprinted by both the tool and the base.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool is nulled after ending; m_mthBeginPrint creates a new one for the next job.
            m_objPrintTool.m_mthEndPrint(null);
            m_objPrintTool = null;
            base.m_mthEndPrint();
        }
    }
}
