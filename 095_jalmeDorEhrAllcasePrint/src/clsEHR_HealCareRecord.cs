/*
 * Lists a resident's pregnancies as entries and, for the chosen one, prints the pregnancy main
 * record and its visit table with clsHealthCareRecordPrintTool. m_mthGetMainData stores the
 * resident code that m_mthBeginPrint later uses, so it has to be called first. m_mthBeginPrint
 * loads the resident record, parses the pregnancy number out of the entry text and passes it
 * straight to objServ3.m_lngGetPregManageMain, which returns both the main record and the visit
 * table. A failed step shows a message and clears blnPrint, which m_mthPrintPage checks before
 * drawing.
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
    /// Print source for pregnancy care records. Unlike the other sources here, it reads the main
    /// record by pregnancy number through objServ3, with no antenatal check ID step.
    /// </summary>
    public class clsEHR_HealCareRecord : clsDataBase
    {
        /// <summary>
        /// Created in the constructor and kept after m_mthEndPrint, so repeated jobs share it.
        /// </summary>
        private infPrintTool m_objPrintTool;
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;
        /// <summary>
        /// Used only for the main record query in m_mthBeginPrint.
        /// </summary>
        private clsPregnantManageNewServ objServ3;

        private bool m_blnQF = false;

        /// <summary>
        /// p_blnQF adds the hjalriria lookup and the branch tag to each entry.
        /// </summary>
        public clsEHR_HealCareRecord(bool p_blnQF)
        {
            strBillName = "保健记录";
            strClassName = "保健记录";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            m_objPrintTool = (clsHealthCareRecordPrintTool)new clsHealthCareRecordPrintTool();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            objServ3 = (clsPregnantManageNewServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantManageNewServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// One entry per pregnancy returned for the patient; all entries share the patient ID and
        /// differ only in strCreatDate. The caller receives the base result.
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
            // An empty resident code counts as not found, as does a non-positive result.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                lngRes = objServ2.m_lngGetWomanHealCarePregnancyNo(null, m_strInhabitantCode, out p_arrCreateDate);
                if (lngRes > 0 && p_arrCreateDate != null && p_arrCreateDate.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[p_arrCreateDate.Length];

                    // The tag runs from two characters past "医院" to the end; if "医院" is missing, n
                    // is -1 and the full name is used, so "T医院U分院" yields "(U分院)".
                    int n = strHjalriria.IndexOf("医院");

                    for (int i = 0; i < p_arrCreateDate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "保健记录";
                        _objDataArr[i].strID = objP.strPatientID;

                        if (m_blnQF)
                        {
                            if (strHjalriria.Contains("分院"))
                            {
                                _objDataArr[i].strCreatDate = p_arrCreateDate[i] + "(" + strHjalriria.Substring(n >= 0 ? n + 2 : 0) + ")";
                            }
                            else
                            {
                                // Names without "分院", an empty one included, fall back to this
                                // fixed tag.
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
            // Each job begins printable; only a failed lookup below turns this off.
            blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            clsInhabitantRecord_VO objResult = null;
            // m_strInhabitantCode must already hold the code from m_mthGetMainData.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objResult);
            if (lngRes <= 0 || objResult == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            // Finds the tag start, or -1 when the entry has no tag, as outside QF mode; the first
            // two characters are then dropped, so "zz4" and "zz4(总院)" both give 4.
            int p_intPipe = objMD.strCreatDate.IndexOf("(");
            int p_intGestationNo = Convert.ToInt32(p_intPipe >= 0 ?
                objMD.strCreatDate.Remove(p_intPipe).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));

            #region 查询孕产妇主记录
            clsPregnantMain_VO p_objPregnantMainVo = null;
            System.Data.DataTable p_dtPregnantVisit = null;
            // Success needs a positive result and a main record; the visit table goes to the tool
            // as returned, with no check of its own.
            lngRes = objServ3.m_lngGetPregManageMain(null, m_strInhabitantCode, p_intGestationNo,
                out p_objPregnantMainVo, out p_dtPregnantVisit);
            if (lngRes <= 0 || p_objPregnantMainVo == null)
            {
                MessageBox.Show("获取保健记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            // The tool is reset for each job, given the three results, and only then is
            // m_mthInitPrintContent called.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((clsHealthCareRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(objResult, p_objPregnantMainVo, p_dtPregnantVisit);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Skipped when the setup failed, so neither the tool nor the base draws a page.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // Ends the tool's run; the tool is kept for the next print.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }
}
