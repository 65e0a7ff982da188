/*
 * For a resident's chosen pregnancy, loads the resident record and the table of abnormal findings
 * and passes both to clsAbnormityInstancePrintTool. m_mthGetMainData turns the pregnancy list into
 * entries and leaves the resident code in m_strInhabitantCode, which m_mthBeginPrint depends on,
 * so the list call has to come first. m_mthBeginPrint walks a fixed chain of lookups: resident
 * record, pregnancy number parsed from the entry, antenatal check ID, then findings. It stops at
 * the first failure with a message and blnPrint cleared, and page printing is gated by that flag.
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
    /// Print source for abnormal findings, one entry per pregnancy. The table of findings for the
    /// chosen pregnancy is printed with the resident record. The tool is kept across print jobs.
    /// </summary>
    public class clsEHR_AnomalyRecord : clsDataBase
    {
        /// <summary>
        /// One tool for the life of this instance; m_mthEndPrint ends its run but leaves it in
        /// place.
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// Shared between the two overrides: written by the list call, read by the print setup.
        /// </summary>
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;

        /// <summary>
        /// Fixed at construction; when set, the hjalriria name is fetched and each entry's date
        /// text gets a branch tag.
        /// </summary>
        private bool m_blnQF = false;

        /// <summary>
        /// p_blnQF switches on the hjalriria lookup and the branch tag on each entry.
        /// </summary>
        public clsEHR_AnomalyRecord(bool p_blnQF)
        {
            strBillName = "异常情况";
            strClassName = "异常情况";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            m_objPrintTool = (clsAbnormityInstancePrintTool)new clsAbnormityInstancePrintTool();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Returns the base result after filling _objDataArr; the array is null whenever the
        /// resident or pregnancy lookup fails or returns nothing.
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

                    // n is -1 when "医院" is absent, and Substring(0) then keeps the whole name as
                    // the tag; otherwise the tag starts right after those two characters.
                    int n = strHjalriria.IndexOf("医院");

                    for (int i = 0; i < p_arrCreateDate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "异常情况";
                        _objDataArr[i].strID = objP.strPatientID;

                        if (m_blnQF)
                        {
                            // For example, with the name "R医院S分院" each entry "d" becomes "d(S分院)",
                            // while a name without "分院" gives "d(总院)".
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
            // Cleared only by a failure below and set again here, so each job starts printable.
            blnPrint = true;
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
            // Parsing relies on the tag starting at the first "(": cutting there and dropping two
            // leading characters leaves the number, so "yy12(总院)" gives 12.
            int p_intPipe = objMD.strCreatDate.IndexOf("(");
            int p_intGestationNo = Convert.ToInt32(p_intPipe >= 0 ?
                objMD.strCreatDate.Remove(p_intPipe).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            // Failure here is judged by lngRes alone.
            lngRes = objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, p_intGestationNo, out intCheckID);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取产前初诊ID失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            #region 获取异常情况记录
            System.Data.DataTable dtResult = new System.Data.DataTable();
            lngRes = objServ2.m_mthAnomalyDgv(null, m_strInhabitantCode, intCheckID, out dtResult);
            // An empty findings table counts as a failure and is reported with the error icon.
            if (lngRes <= 0 || dtResult.Rows.Count <= 0)
            {
                MessageBox.Show("获取异常情况记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            // The order is fixed: initialise the tool, pass the resident record and the findings,
            // then call m_mthInitPrintContent.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((clsAbnormityInstancePrintTool)m_objPrintTool).m_mthSetPrintInfo(objResult, dtResult);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // With blnPrint false the page is left blank and the base page handler is skipped as
            // well.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool is kept, so this instance can print again.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }
}
