/*
 * Lists a resident's pregnancies as entries and, for the chosen one, prints the newborn visit
 * table through clsAfterBirthInterviewChildPrintTool. m_mthGetMainData leaves the resident code in
 * m_strInhabitantCode and m_mthBeginPrint reads it, so the list call has to come first.
 * m_mthBeginPrint goes from the resident record to the pregnancy number in the entry text, then to
 * the antenatal check ID and the newborn rows. It tells a failed service call apart from a table
 * with no rows, and either one clears blnPrint. m_mthPrintPage prints only while blnPrint is set.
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
    /// Print source for newborn post-birth visits. It lists one entry per pregnancy number of the
    /// resident and prints the chosen one. The print tool is kept across print jobs.
    /// </summary>
    public class clsEHR_NewBabyInterviewRecord : clsDataBase
    {
        /// <summary>
        /// Built once in the constructor and reused; the concrete type is needed only for
        /// m_mthSetPrintInfo.
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// Written only by m_mthGetMainData and read by m_mthBeginPrint.
        /// </summary>
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;

        /// <summary>
        /// Fixed at construction; selects which lookup overload is used.
        /// </summary>
        private bool m_blnQF = false;

        /// <summary>
        /// When p_blnQF is set, the hjalriria name is fetched along with the resident code, and each
        /// entry is tagged with its branch.
        /// </summary>
        public clsEHR_NewBabyInterviewRecord(bool p_blnQF)
        {
            strBillName = "新生儿产后访视";
            strClassName = "新生儿产后访视";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            m_objPrintTool = ( clsAfterBirthInterviewChildPrintTool)new clsAfterBirthInterviewChildPrintTool();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Produces _objDataArr for the base class and returns the base result; the array stays
        /// null if the resident code is missing or the pregnancy list is empty.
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
            // A positive result with an empty code still yields no entries.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                lngRes = objServ2.m_lngGetWomanHealCarePregnancyNo(null, m_strInhabitantCode, out p_arrCreateDate);
                // One entry per pregnancy string, in the order the service returns them.
                if (lngRes > 0 && p_arrCreateDate != null && p_arrCreateDate.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[p_arrCreateDate.Length];

                    // The branch tag is the text after "医院" (two characters). If "医院" is absent,
                    // the whole name is used. For example, "A医院B分院" becomes "(B分院)". Outside QF
                    // mode strHjalriria stays empty and n is not used.
                    int n = strHjalriria.IndexOf("医院");

                    for (int i = 0; i < p_arrCreateDate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "新生儿产后访视";
                        _objDataArr[i].strID = objP.strPatientID;
                        _objDataArr[i].strCreatDate = p_arrCreateDate[i];
                        if (m_blnQF)
                        {
                            // Any name without "分院", an empty one included, is tagged "(总院)"
                            // instead.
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
                        // Left empty on every entry.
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
            // Reset for each job, so an earlier failure does not carry over.
            blnPrint = true;
            // Runs before the lookups, so it has already run when one of them fails.
            base.m_mthBeginPrint(objMD, pdc);

            clsInhabitantRecord_VO objResult = null;
            // Looks the resident up by the stored code, not by anything in objMD.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objResult);
            if (lngRes <= 0 || objResult == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            #region 获取产前CheckID
            int intCheckID = new int();
            // The pregnancy number comes from the entry text: cut at the first "(", drop two
            // leading characters, parse the rest. "cd5(总院)" and "cd5" both give 5; a non-numeric
            // remainder makes Convert.ToInt32 throw.
            int p_intPipe = objMD.strCreatDate.IndexOf("(");
            int p_intGestationNo = Convert.ToInt32(p_intPipe >= 0 ?
                objMD.strCreatDate.Remove(p_intPipe).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            // Only lngRes decides whether intCheckID is usable.
            lngRes = objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, p_intGestationNo, out intCheckID);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取产前初诊ID失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            #region 获取新生儿产后访视记录
            System.Data.DataTable dtResult = new System.Data.DataTable();
            lngRes = objServ2.m_mthInitBabyDgv(null, m_strInhabitantCode, intCheckID, out dtResult);
            // A failed service call is reported with the error icon.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取新生儿产后访视记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            // A successful call with no rows gets its own message with the information icon.
            if (dtResult.Rows.Count <= 0)
            {
                MessageBox.Show("当前居民尚没有填写新生儿产后访视记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                blnPrint = false;
                return;
            }
            #endregion

            // Initialise the tool, pass the resident record and the rows, then call
            // m_mthInitPrintContent; the steps keep this order on every job.
            m_objPrintTool.m_mthInitPrintTool(null);
            (( clsAfterBirthInterviewChildPrintTool)m_objPrintTool).m_mthSetPrintInfo(objResult,  dtResult);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // No page is drawn, by the tool or the base, when setup failed.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool is kept, so a later m_mthBeginPrint on this instance uses it again.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }
    }
}
