/*
 * Turns a resident's disabled-person follow-up visits into list entries and prints their follow-up
 * records. m_mthGetMainData maps the patient ID to an inhabitant code through objServ1, keeps that
 * code in m_strInhabitantCode, then asks objServ2 for the visit dates and builds one entry per
 * date. m_mthBeginPrint reads the stored code, so it depends on m_mthGetMainData having run first.
 * It loads the resident record and the full follow-up history into the print tool. The blnPrint
 * flag set there decides whether m_mthPrintPage draws anything, and m_mthEndPrint swaps in a new
 * print tool for the next run.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule_HandicappedManagementSVC;
using jalmeDor.CommunityModule_HealthRecordSVC;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunityModule_ChronicDiseasesServer;
using jalmeDor.CommunityModule_MentalIllnessSVC;
using jalmeDor.CommunityModule_MCHServer;
using jalmeDor.CommunityModule_HealthEducationSVC;
namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// 第二类--残疾人随访记录
    /// </summary>
    public class clsEHR_DisabledFollowUpRecord : clsDataBase
    {
        /// <summary>
        /// Always holds a clsDisabledFollowUpRecordPrintTool_SB, which m_mthBeginPrint casts to
        /// when it passes in data; m_mthEndPrint replaces the instance after each print.
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// Shared between the two phases: written by the lookup in m_mthGetMainData and read by the
        /// record and history lookups in m_mthBeginPrint.
        /// </summary>
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsHandicappedManageSelectServ objServ2;
        /// <summary>
        /// Chosen by the caller. It picks which lookup overload runs and whether each visit date
        /// gets a bracketed hjalriria suffix.
        /// </summary>
        private bool m_blnQF;
        public clsEHR_DisabledFollowUpRecord(bool p_blnQF)
        {
            this.strBillName = "随访记录";
            strClassName = "随访记录";
            this._ImageIndex = 1;
            this.strParentNodeName = "残疾人康复管理";
            m_objPrintTool = new clsDisabledFollowUpRecordPrintTool_SB();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsHandicappedManageSelectServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsHandicappedManageSelectServ));
            m_blnQF = p_blnQF;
        }
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string strHjalririaName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                // Only the QF overload also returns the hjalriria name. Otherwise strHjalririaName
                // stays empty, and IndexOf on it returns -1 harmlessly.
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode,out strHjalririaName);
            }
            else
            {
                lngRes = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            // If the lookup fails or gives an empty code, _objDataArr stays null and only the
            // base call runs.
            this._objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strDateArr;
                // The dates come back as strings and are used as given; the array length fixes the
                // number of list entries.
                lngRes = objServ2.m_lngGetDisabledVisitDateList(null, m_strInhabitantCode, out strDateArr);
                if (lngRes > 0 && strDateArr != null && strDateArr.Length > 0)
                {

                    this._objDataArr = new clsMainData_VO[strDateArr.Length];
                    // Worked example: for the name "A医院B分院", IndexOf gives 1, so the substring
                    // below starts at 3 and yields "B分院".
                    int intIndex = strHjalririaName.IndexOf("医院");
                    for (int i = 0; i < strDateArr.Length; i++)
                    {
                        this._objDataArr[i] = new clsMainData_VO();
                        this._objDataArr[i].strName = "随访记录";
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
                                // If "医院" is absent, intIndex is -1, the substring starts at 0,
                                // and the whole name goes inside the brackets, e.g. "date(X分院)".
                                this._objDataArr[i].strCreatDate = strDateArr[i] + "(" + (strHjalririaName.Substring(intIndex >= 0 ? intIndex + 2 : 0)) + ")";
                            }
                            else
                            {
                                // In QF mode, any hjalriria name without "分院" is labelled as the
                                // head hjalriria.
                                this._objDataArr[i].strCreatDate = strDateArr[i] + "(总院)"; 
                            }

                        }
                        else
                        {
                            this._objDataArr[i].strCreatDate = strDateArr[i];
                        }
                        this._objDataArr[i].strInHjalririaDate = string.Empty;
                        this._objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }
        /// <summary>
        /// Reset to true at the start of every print job, so one failed lookup does not block later
        /// jobs.
        /// </summary>
        bool blnPrint = true;
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            blnPrint = true; 
            // The base setup runs before any lookup, so it still runs when the method returns
            // early on failure below.
            base.m_mthBeginPrint(objMD, pdc);                        
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInhabitantRecord = null;
            long lngRes = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord);
            // A failed or empty resident lookup shows an error and clears blnPrint, so
            // m_mthPrintPage then draws nothing.
            if (lngRes <= 0 || objInhabitantRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            jalmeDor.CommunitySystemVO.clsDisabledFollowUpRecord_VO[] objDisabledFollowUpRecord = null;

            lngRes = this.objServ2.m_lngGetHistoryFollowUpRecord(null, m_strInhabitantCode, ref objDisabledFollowUpRecord);
            if (lngRes > 0)
            {
                if (objDisabledFollowUpRecord != null && objDisabledFollowUpRecord.Length > 0)
                {
                    // The history array is copied into a List because m_mthSetPrintInfo takes that
                    // type.
                    System.Collections.Generic.List<jalmeDor.CommunitySystemVO.clsDisabledFollowUpRecord_VO> list = new System.Collections.Generic.List<jalmeDor.CommunitySystemVO.clsDisabledFollowUpRecord_VO>();
                    for (int i = 0; i < objDisabledFollowUpRecord.Length; i++)
                    {
                        list.Add(objDisabledFollowUpRecord[i]);
                    }
                    // Order matters: the tool is initialised first, then given the resident and
                    // history, then builds its content from them.
                    this.m_objPrintTool.m_mthInitPrintTool(null);
                    ((clsDisabledFollowUpRecordPrintTool_SB)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, list);
                    m_objPrintTool.m_mthInitPrintContent();
                }
            }
            else
            {
                MessageBox.Show("获取随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
            }
        }
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (blnPrint)
            {
                // The tool draws this record's page first, and the base page handling follows.
                this.m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }
        public override void m_mthEndPrint()
        {
            m_objPrintTool.m_mthEndPrint(null);
            // A new tool is created after each print so the next job starts without the previous
            // job's content.
            m_objPrintTool = new clsDisabledFollowUpRecordPrintTool_SB();
            base.m_mthEndPrint();
        }
    }
}
