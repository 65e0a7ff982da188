/*
 * Lists a resident's pregnancies as printable entries and, for the chosen entry, gathers the
 * mother's 42-day visit record and the newborn visit rows for
 * clsAfterBirth42DaysInterviewPrintTool. m_mthGetMainData has to run before m_mthBeginPrint,
 * because it stores the resident code in m_strInhabitantCode. m_mthBeginPrint then reads the
 * resident record, rebuilds the pregnancy number from the entry's strCreatDate, looks up the
 * antenatal check ID and fetches both visit sets. Each failure shows a message box and clears
 * blnPrint, which m_mthPrintPage checks before drawing.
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
    /// Print source for 42-day post-birth visits. For one pregnancy it prints the mother's visit
    /// record together with the newborn's visit rows. The print tool is kept across print jobs.
    /// </summary>
    public class clsEHR_AfterBirth42DaysInterviewRecord : clsDataBase
    {
        /// <summary>
        /// Built once in the constructor and reused by every job; m_mthSetPrintInfo is reached
        /// through a cast to the concrete tool.
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// Filled by m_mthGetMainData through an out argument and read by every later
        /// m_mthBeginPrint, so it holds the code from the most recent list call.
        /// </summary>
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsPregnantWomanManageServ objServ2;

        /// <summary>
        /// Set only by the constructor; it picks the lookup overload that also returns the
        /// hjalriria name and turns on the tag in each entry's date text.
        /// </summary>
        private bool m_blnQF = false;

        /// <summary>
        /// p_blnQF makes the list fetch the hjalriria name and mark every entry with the branch, or
        /// "(总院)" when the name lacks "分院".
        /// </summary>
        public clsEHR_AfterBirth42DaysInterviewRecord(bool p_blnQF)
        {
            strBillName = "产后42天访视";
            strClassName = "产后42天访视";
            _ImageIndex = 1;
            strParentNodeName = "妇女保健";
            m_objPrintTool = ( clsAfterBirth42DaysInterviewPrintTool)new clsAfterBirth42DaysInterviewPrintTool();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsPregnantWomanManageServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsPregnantWomanManageServ));
            m_blnQF = p_blnQF;
        }

        /// <summary>
        /// Rebuilds _objDataArr with one clsMainData_VO per pregnancy, then returns whatever the
        /// base returns. The array is nulled first, so a failed lookup or an empty list leaves no
        /// entries from the previous patient.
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

                    // The tag is the text two characters past "医院", or the whole name when "医院" is
                    // missing and n is -1. For "P医院Q分院", n is 1 and Substring(3) gives "Q分院", so
                    // an entry "x" reads "x(Q分院)".
                    int n = strHjalriria.IndexOf("医院");

                    for (int i = 0; i < p_arrCreateDate.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "产后42天访视";
                        _objDataArr[i].strID = objP.strPatientID;

                        if (m_blnQF)
                        {
                            // Only names containing "分院" get their own tag; every other name, the
                            // empty one included, is tagged "(总院)".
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
            // Reset per job, so a failure in an earlier job does not block this one.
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

            #region 获取产前CheckID
            int intCheckID = new int();
            // The entry text is turned back into a pregnancy number: any "(...)" tag is cut off,
            // the first two characters are dropped and the rest is parsed. "xx3(总院)" gives "xx3",
            // then "3", then 3; a non-numeric remainder makes Convert.ToInt32 throw.
            int p_intPipe = objMD.strCreatDate.IndexOf("(");
            int p_intGestationNo = Convert.ToInt32(p_intPipe >= 0 ?
                objMD.strCreatDate.Remove(p_intPipe).Remove(0, 2) : objMD.strCreatDate.Remove(0, 2));
            lngRes = objServ2.m_lngGetBeforeBirthCheckIDByPregnancyNo(null, m_strInhabitantCode, p_intGestationNo, out intCheckID);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取产前初诊ID失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            #region 获取产妇产后42天访视
            cls42WomenView p_objResult = null;
            lngRes = objServ2.m_mthInit42WomenViewAfterSelect(null, m_strInhabitantCode, intCheckID, out p_objResult);
            if (lngRes <= 0 || p_objResult == null)
            {
                MessageBox.Show("获取产妇产后42天访视记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            #endregion

            #region 获取新生儿产后42天访视
            System.Data.DataTable dtResult = new System.Data.DataTable();
            lngRes = objServ2.m_mth42BabyView(null, m_strInhabitantCode, intCheckID, out dtResult);
            // An empty newborn table also stops the job, shown with the information icon rather
            // than the error icon.
            if (lngRes <= 0 || dtResult.Rows.Count <= 0)
            {
                MessageBox.Show("获取新生儿产后42天访视记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                blnPrint = false;
                return;
            }
            #endregion

            // The tool is initialised anew before this job's data is set, and
            // m_mthInitPrintContent runs only after that data is passed in.
            m_objPrintTool.m_mthInitPrintTool(null);
            (( clsAfterBirth42DaysInterviewPrintTool)m_objPrintTool).m_mthSetPrintInfo(objResult, p_objResult, dtResult);
            m_objPrintTool.m_mthInitPrintContent();
        }

        /// <summary>
        /// With blnPrint false nothing is drawn, by the tool or the base; otherwise the tool draws
        /// first.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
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
