/*
 * Drives interactive reporting of infectious and chronic disease cards for a patient, and the
 * follow-up views for an employee. Every public method works through one clsEhrInterfaceDomain
 * instance, created in the constructor and shared by all later calls, and then opens modal forms
 * one after another. m_intReportDisease loads the patient info and stamps department,
 * in/out-patient and the IntOPFurtherDiag flag onto it. It then splits the given ids by type code
 * and passes each group to a private report method, which skips diseases already on file and opens
 * a card form for each remaining disease. A domain result of 0 or less ends the flow, in some
 * paths after a message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Ehr.InfectionDiseases.Gui;
using jalmeDor.Ehr.ChronicDiseases.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.Base.Gui;

namespace jalmeDor.Ehr.Interface
{
    public class clsEHRInterface
    {        
        /// <summary>
        /// Holds the single domain object that every service lookup in this class goes through; it
        /// is assigned once in the constructor.
        /// </summary>
        private clsEhrInterfaceDomain m_objDomain;
        //是否门诊确诊
        public int IntOPFurtherDiag { get; set; }
        public clsEHRInterface()
        {
            // Must be created here because every public method dereferences m_objDomain without a
            // null check.
            this.m_objDomain = new clsEhrInterfaceDomain();
            
        }

        #region 上报传染病或慢病
        /// <summary>
        /// Shortest overload: sends "-" as department ID and name and empty strings for report
        /// unit, phone and in/out-patient to the full overload.
        /// </summary>
        public int m_intReportDisease(string p_strPatientId, string[] p_lngInfectionIdArr)
        {
            return this.m_intReportDisease(p_strPatientId, "-", "-", p_lngInfectionIdArr, "", "", "");
        }

        /// <summary>
        /// Same as the two-argument overload, but the caller's in/out-patient value is forwarded
        /// and ends up on the patient VO.
        /// </summary>
        public int m_intReportDisease(string p_strPatientId, string[] p_lngInfectionIdArr, string p_strInOutPatient)
        {
            return this.m_intReportDisease(p_strPatientId, "-", "-", p_lngInfectionIdArr, "", "", p_strInOutPatient);
        }
        /// <summary>
        /// 上报疾病
        /// </summary>
        /// <param name="p_strPatientId"></param>
        public int m_intReportDisease(string p_strPatientId, string p_strCurrentDeptID,string p_strCurrentDeptName, string[] p_strInfectionIdArr,string p_strReportUnit,string p_strReportPhone,string p_strInOutPatient)
        {
            // An empty patient id or an empty id array yields 0 before any service call or dialog.
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return 0;
            }
            if (p_strInfectionIdArr == null || p_strInfectionIdArr.Length == 0)
            {
                return 0;
            }
            clsInfectPatientInfo_VO objPatientInfo = null;
            // A domain result of 0 or less shows a message and returns 0; a success that still
            // leaves the VO null returns 0 silently.
            if (m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out objPatientInfo) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获得病人信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return 0;
            }
            if (objPatientInfo == null)
            {
                return 0;
            }
            // These values are written onto the fetched VO, which then reaches every report form
            // opened below.
            objPatientInfo.m_strDeptID = p_strCurrentDeptID;
            objPatientInfo.m_strDeptName = p_strCurrentDeptName;
            objPatientInfo.m_strInOutPatient =p_strInOutPatient;
            // Only exactly 1 maps to 1; any other IntOPFurtherDiag value, including the default 0,
            // becomes 0.
            objPatientInfo.m_intOPFurtherDiag = IntOPFurtherDiag == 1 ? 1 : 0;
            clsInfectionICD_VO[] objRecordArr = null;
            // Classifies the given ids into infection or chronic records with their ICD codes in
            // one service call.
            if (m_objDomain.m_lngGetAllDiseaseTypeAndICD(p_strInfectionIdArr, out objRecordArr) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("判断诊断是否传染病/慢病失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return 0;
            }
            if (objRecordArr == null || objRecordArr.Length == 0)
            {
                return 0;
            }
            List<clsInfectionICD_VO> lstInfection = new List<clsInfectionICD_VO>();
            List<clsInfectionICD_VO> lstChronices = new List<clsInfectionICD_VO>();

            // Records keep the service's order, which matters because the report methods only
            // collapse consecutive duplicates; any type code other than "1" or "2" is dropped.
            for (int i = 0; i < objRecordArr.Length; i++)
            {
                switch (objRecordArr[i].m_strDeseaseType_chr)
                {
                    //传染病
                    case "1":
                        lstInfection.Add(objRecordArr[i]);
                        break;
                    //慢病 
                    case "2":
                        lstChronices.Add(objRecordArr[i]);
                        break;
                }
            }
            int intReportStatus = 0;
            int intReportStatus2 = 0;
            // Both report methods are always entered here; each returns at once with status 0 when
            // its list is empty.
            if (lstInfection != null || lstInfection.Count > 0)
            {
                m_mthReportInfection(objPatientInfo, lstInfection, out intReportStatus);
            }
            if (lstChronices != null || lstChronices.Count > 0)
            {
                m_mthReportChronics(objPatientInfo, lstChronices, out intReportStatus2);
            }
            // Returns 1 when at least one card form in either group was closed with Yes, otherwise
            // 0.
            if (intReportStatus != 0 || intReportStatus2 != 0)
            {
                return 1;
            }
            return 0;
        }        

        /// <summary>
        /// 上报传染病
        /// </summary>
        /// <param name="p_objPatientInfo">基本信息</param>
        /// <param name="p_lstInfection"></param>
        /// <param name="p_intReportStatus">0,未上报;1已上报</param>
        private void m_mthReportInfection(clsInfectPatientInfo_VO p_objPatientInfo, List<clsInfectionICD_VO> p_lstInfection,out int p_intReportStatus)
        {
            // The status starts at 0 and only a dialog closed with Yes raises it to 1, so early
            // returns report "not reported".
            p_intReportStatus = 0;
            if (p_objPatientInfo == null || p_lstInfection == null || p_lstInfection.Count <= 0)
            {
                return;
            }
            long[] lngIsShedderDeseaseArr = null;
            try
            {

                // Reads system parameter "8006" for the current hjalriria. "0" leaves the array
                // null; any other value is trimmed, split on ';' and converted, e.g. "12;34" gives
                // {12, 34}. A non-numeric or empty piece, such as from a trailing ';', throws and
                // lands in the catch.
                string strIsShedderDesease = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strIsShedderDesease != "0")
                {
                    string[] strArr = strIsShedderDesease.Trim().Split(';');
                    lngIsShedderDeseaseArr = new long[strArr.Length];
                    for (int i = 0; i < lngIsShedderDeseaseArr.Length; i++)
                    {
                        lngIsShedderDeseaseArr[i] = Convert.ToInt64(strArr[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                // Any failure while reading or parsing the parameter shows a stop box and reports
                // nothing.
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The ids are collected in list order so existing reports for all of them come back
            // from one query.
            long[] lngInfectionArr = new long[p_lstInfection.Count];
            for (int i = 0; i < p_lstInfection.Count; i++)
            {
                lngInfectionArr[i] = p_lstInfection[i].m_lngInfectiondesease_int;
            }
            clsInfectionMin_VO[] objHasReportArr = null;
            // A failed query aborts before any dialog. A successful query that returns a null
            // array makes m_intJudgeHasReport return -1, so every disease gets a form.
            if (m_objDomain.m_lngQueryHasReportRecord(p_objPatientInfo.m_strPatientId, lngInfectionArr, out objHasReportArr) <= 0)
            {
                MessageBox.Show("判断传染病是否已经上报过失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // lngInfectionID remembers the previous disease id and starts at 0; intHasReportIndex
            // indexes objHasReportArr.
            long lngInfectionID = 0; clsInfectionICD_VO objInfectionDesease = null; int intHasReportIndex = -1;
            System.Text.StringBuilder s = new StringBuilder(128);
            frmInfectionRecord fInfectionRecord = null;
            for (int i = 0; i < p_lstInfection.Count; i++)
            {
                // The builder is cleared on every pass so each message holds one disease only.
                s.Remove(0, s.Length);
                // Only consecutive equal ids are collapsed: ids {5,5,7} give two checks (5 and 7),
                // while {5,7,5} check 5 twice.
                objInfectionDesease = p_lstInfection[i];

                //判断是否相同疾病
                if (objInfectionDesease.m_lngInfectiondesease_int != lngInfectionID)
                {
                    lngInfectionID = objInfectionDesease.m_lngInfectiondesease_int;
                    intHasReportIndex = m_intJudgeHasReport(objHasReportArr, objInfectionDesease.m_lngInfectiondesease_int);
                    if (intHasReportIndex >= 0)
                    {
                        // For an already reported disease, the name, reporting doctor and date
                        // come from the matched record and are shown; no form opens.
                        s.Append("该患者已上报过 【");
                        s.Append(objHasReportArr[intHasReportIndex].m_strInfectionName);
                        s.Append("】 报告卡！");
                        s.Append(System.Environment.NewLine);
                        s.Append("上报医生：");
                        s.Append(objHasReportArr[intHasReportIndex].m_strReportDoctorName);
                        s.Append(System.Environment.NewLine);
                        s.Append("上报时间：");
                        s.Append(objHasReportArr[intHasReportIndex].m_strReportDate);
                        MessageBox.Show(s.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The shared patient VO gets this disease's ICD code and id before the
                        // form is built, and the next disease overwrites both.
                        p_objPatientInfo.m_strDeseaseICD = objInfectionDesease.m_strICDCode_vchr;
                        p_objPatientInfo.m_strDeseaseDict = objInfectionDesease.m_lngInfectiondesease_int.ToString();
                        fInfectionRecord = new frmInfectionRecord(p_objPatientInfo);
                        // A Yes result counts as reported; any other dialog result leaves the
                        // status unchanged.
                        if (fInfectionRecord.ShowDialog() == DialogResult.Yes)
                        {
                            p_intReportStatus = 1;
                            fInfectionRecord.Dispose();
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// 上报慢病
        /// </summary>
        /// <param name="p_intReportStatus">0：没有上报过；1：已上报</param>
        private void m_mthReportChronics(clsInfectPatientInfo_VO p_objPatientInfo, List<clsInfectionICD_VO> p_lstChronices, out int p_intReportStatus)
        {
            // Same flow as the infection path, but with no parameter lookup and no message for
            // diseases already reported.
            p_intReportStatus = 0;
            if (p_objPatientInfo == null || p_lstChronices == null || p_lstChronices.Count <= 0)
            {
                return;
            }
            long[] lngInfectionArr = new long[p_lstChronices.Count];
            for (int i = 0; i < p_lstChronices.Count; i++)
            {
                lngInfectionArr[i] = p_lstChronices[i].m_lngInfectiondesease_int;
            }
            clsChroniccardMin_VO[] objHasReportArr = null;
            // A failed lookup returns silently with status 0, unlike the infection path, which
            // shows a message.
            if (m_objDomain.m_lngQueryHasReportChronices(p_objPatientInfo.m_strPatientId, lngInfectionArr, out objHasReportArr) <= 0)
            {
                return;
            }

            long lngInfectionID = 0; clsInfectionICD_VO objInfectionDesease = null;
            frmChronicDiseasesReportcard fInfectionRecord = null;
            for (int i = 0; i < p_lstChronices.Count; i++)
            {
                objInfectionDesease = p_lstChronices[i];
                // As in the infection path, only runs of the same consecutive id are collapsed.
                if (objInfectionDesease.m_lngInfectiondesease_int != lngInfectionID)
                {
                    lngInfectionID = objInfectionDesease.m_lngInfectiondesease_int;
                    // A negative index means no card exists yet for this chronic disease, so the
                    // card form is opened.
                    if (m_intJudgeHasReportChronices(objHasReportArr, objInfectionDesease.m_lngInfectiondesease_int) < 0)
                    {
                        p_objPatientInfo.m_strDeseaseICD = p_lstChronices[i].m_strICDCode_vchr;
                        p_objPatientInfo.m_strDeseaseDict = p_lstChronices[i].m_lngInfectiondesease_int.ToString();
                        fInfectionRecord = new frmChronicDiseasesReportcard(p_objPatientInfo,true);
                        if (fInfectionRecord.ShowDialog() == DialogResult.Yes)
                        {
                            p_intReportStatus = 1;
                            fInfectionRecord.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断指定传染病是否已经上报过
        /// </summary>
        /// <param name="p_objHasReport"></param>
        /// <param name="p_lngInfectionID"></param>
        /// <returns></returns>
        private int m_intJudgeHasReport(clsInfectionMin_VO[] p_objHasReport, long p_lngInfectionID)
        {
            // Linear scan returning the first index whose m_lngInfection_int matches. For example,
            // ids {3,8,8} and id 8 give 1. An id of 0 or less, a null or empty array, or no match
            // gives -1.
            int intReturn = -1;
            if (p_lngInfectionID <= 0 || p_objHasReport == null || p_objHasReport.Length == 0)
            {
                return intReturn;
            }
            for (int i = 0; i < p_objHasReport.Length; i++)
            {
                if (p_lngInfectionID == p_objHasReport[i].m_lngInfection_int)
                {
                    intReturn = i;
                    return intReturn;
                }
            }
            return intReturn;
        }

        /// <summary>
        /// 判断指定慢病是否已经上报过
        /// </summary>
        /// <param name="p_objHasReport"></param>
        /// <param name="p_lngChronicsID"></param>
        /// <returns></returns>
        private int m_intJudgeHasReportChronices(clsChroniccardMin_VO[] p_objHasReport, long p_lngChronicsID)
        {
            // Same scan as m_intJudgeHasReport, but matching on m_lngENTITY_INT of the chronic
            // card records.
            int intReturn = -1;
            if (p_lngChronicsID <= 0 || p_objHasReport == null || p_objHasReport.Length == 0)
            {
                return intReturn;
            }
            for (int i = 0; i < p_objHasReport.Length; i++)
            {
                if (p_lngChronicsID == p_objHasReport[i].m_lngENTITY_INT)
                {
                    intReturn = i;
                    return intReturn;
                }
            }
            return intReturn;
        }
        /// <summary>
        /// Opens one form for each record. Infection records use an existing doubt record when one
        /// is found; chronic records always open a new chronic card.
        /// </summary>
        private void m_mthShowReportFrom(clsInfectPatientInfo_VO p_objPatient, clsInfectionICD_VO[] p_objRecordArr)
        {
            string strInfectionID = string.Empty;
            frmInfectionRecord fInfectionRecord = null;
            clsInfectionRecord_VO objInfectionRecord = null;
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                // The VO fields are written before the duplicate check, so a skipped repeat still
                // leaves its values on the patient VO.
                p_objPatient.m_strDeseaseICD = p_objRecordArr[i].m_strICDCode_vchr;
                p_objPatient.m_strDeseaseDict = p_objRecordArr[i].m_lngInfectiondesease_int.ToString();
                if (p_objPatient.m_strDeseaseDict == strInfectionID)//避免同一种疾病弹出多次
                {
                    continue;
                }
                strInfectionID = p_objPatient.m_strDeseaseDict;
                //疾病类型:1,传染病；2慢病；
                if (p_objRecordArr[i].m_strDeseaseType_chr == "1")
                {
                    // A lookup result of 0 or less opens no form. On success, a non-null record
                    // opens that record, while a null one opens a blank card built from the
                    // patient VO.
                    if (m_objDomain.m_lngGetDoubtRecord(p_objPatient.m_strPatientId, p_objRecordArr[i].m_lngInfectiondesease_int, out objInfectionRecord) > 0)
                    {
                        if (objInfectionRecord != null)
                        {
                            fInfectionRecord = new frmInfectionRecord(objInfectionRecord, strInfectionID);
                        }
                        else
                        {
                            fInfectionRecord = new frmInfectionRecord(p_objPatient);
                        }
                        fInfectionRecord.ShowDialog();
                        fInfectionRecord.Dispose();
                    }

                }
                else if (p_objRecordArr[i].m_strDeseaseType_chr == "2")
                {
                    // Chronic cards open unconditionally, with no check for an existing report.
                    frmChronicDiseasesReportcard m_frmReportcard = new frmChronicDiseasesReportcard(p_objPatient,true);
                    m_frmReportcard.ShowDialog();
                    m_frmReportcard.Dispose();
                }
            }
        }
        #endregion

        #region 单独上报传染病
        /// <summary>
        /// 单独上报传染病
        /// </summary>
        /// <param name="p_strPatientId"></param>
        public void m_mthReportInfection(string p_strPatientId)
        {
            // Opens one infection card from the patient info alone, with no disease classification
            // or duplicate check.
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return;
            }
            clsInfectPatientInfo_VO objPatientInfo = null;
            if (m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out objPatientInfo) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获得病人信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            if (objPatientInfo == null)
            {
                return;
            }

            //弹出上报窗口                                
            frmInfectionRecord fInfectionRecord = new frmInfectionRecord(objPatientInfo);
            // Disposed right after the modal dialog closes, whatever result it returned.
            fInfectionRecord.ShowDialog();
            fInfectionRecord.Dispose();
        }
        #endregion
       
        #region 修正未上报的疑似记录
        /// <summary>
        /// 修正疑似报告卡信息
        /// </summary>
        public void m_mthCorrectReport(string p_strEmpId)
        {
            // An empty employee id does nothing.
            if (string.IsNullOrEmpty(p_strEmpId))
            {
                return;
            }
            long[] lngIsShedderDeseaseArr = null;
            long[] lngDoubtSeqIDArr = null;            
            //获取携带者疾病
            try
            {
                
                // Same parameter "8006" parsing as the infection report path; here the resulting
                // ids travel to the service as m_lngNotSeqIDArr and may be null when the value is
                // "0".
                string strIsShedderDesease = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strIsShedderDesease != "0")
                {
                    string[] strArr = strIsShedderDesease.Trim().Split(';');
                    lngIsShedderDeseaseArr = new long[strArr.Length];
                    for (int i = 0; i < lngIsShedderDeseaseArr.Length; i++)
                    {
                        lngIsShedderDeseaseArr[i] = Convert.ToInt64(strArr[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // First fetches only the sequence ids of the employee's doubt records, then loads the
            // full records by those ids.
            if (m_objDomain.m_lngChearchDoubtRecord(p_strEmpId, lngIsShedderDeseaseArr, out lngDoubtSeqIDArr) <= 0)
            {
                return;
            }
            if (lngDoubtSeqIDArr == null || lngDoubtSeqIDArr.Length == 0)
            {
                return;
            }
            clsInfectionRecord_VO[] objDoubtDiseaseArr = null;
            if (m_objDomain.m_lngGetDoubtRecordByArr(lngDoubtSeqIDArr, out objDoubtDiseaseArr) <= 0)
            {
                return;
            }
            if (objDoubtDiseaseArr == null || objDoubtDiseaseArr.Length == 0)
            {
                return;
            }
            // Opens one modal correction form per record, in the order the service returned them.
            for (int i = 0; i < objDoubtDiseaseArr.Length; i++)
            {
                frmInfectionRecord fInfectionRecord = new frmInfectionRecord(objDoubtDiseaseArr[i], true);
                fInfectionRecord.ShowDialog();
                fInfectionRecord.Dispose();
            }
        }
        #endregion

        #region 查看疾病记录卡
        /// <summary>
        /// 查看疾病记录卡
        /// </summary>
        public void m_mthShowInfectionRecord(string p_strEmployeeId)
        {
            DataTable dtbResult = null;
            // Status 2 is passed through unchanged; a failed query or an empty table opens no
            // window.
            if (m_objDomain.m_lngGetInfectionRecordsByEmployeeId(p_strEmployeeId, 2, out dtbResult) <= 0)
            {
                return;
            }
            if (dtbResult == null || dtbResult.Rows.Count == 0)
            {
                return;
            }
            frmShowInfectionRecord fShowInfectionRecords = new frmShowInfectionRecord(dtbResult);
            fShowInfectionRecords.ShowDialog();
            fShowInfectionRecords.Dispose();
        }

        /// <summary>
        /// 查看疾病记录卡
        /// </summary>
        public void m_mthShowInfectionRecord()
        {
            // The form is built before the query because its LoginInfo supplies the employee id;
            // the table is assigned to it afterwards.
            frmShowInfectionRecord frmShowInfection = new frmShowInfectionRecord();
            DataTable dtbResult = null;
            if (m_objDomain.m_lngGetInfectionRecordsByEmployeeId(frmShowInfection.LoginInfo.m_strEmpID, 2, out dtbResult) <= 0)
            {
                return;
            }
            if (dtbResult == null || dtbResult.Rows.Count == 0)
            {
                return;
            }
            frmShowInfection.m_dtbInfectionRecords = dtbResult;
            frmShowInfection.ShowDialog();
            frmShowInfection.Dispose();
        }
        #endregion
        /// <summary>
        /// 查看由本用户上报的慢病
        /// </summary>
        public void m_mthViewHadReportChronic()
        {
            // Opens the chronic report list without any query here; the false flag is passed
            // through to the form unchanged.
            frmChronicReportView fChronicReportView = new frmChronicReportView(false);
            fChronicReportView.ShowDialog();
            fChronicReportView.Dispose();
        }

        /// <summary>
        /// 查询是否有未上报的传染病记录
        /// </summary>
        /// <param name="p_strEmpId"></param>
        public void m_mthQueryHasUnReportRecord(string p_strEmpId)
        {
            int[] intCountArr = null;
            // Index 0 holds the infection count and index 1 the chronic count, so the array needs
            // at least two entries. For {2,3} the message is "您有 2条未上报的传染病记录 和 3条未上报的慢病记录！"; for
            // {0,0} nothing shows.
            if (m_objDomain.m_lngQueryHasUnReportRecord(p_strEmpId, out intCountArr) > 0)
            {
                if (intCountArr != null)
                {
                    string strMsg = string.Empty;
                    if (intCountArr[0] > 0)
                    {
                        strMsg = "您有 " + intCountArr[0].ToString() + "条未上报的传染病记录 ";
                    }
                    if (intCountArr[1] > 0)
                    {
                        strMsg = (strMsg.Length > 0 ? strMsg + "和 " : "您有 ") + intCountArr[1].ToString() + "条未上报的慢病记录";
                    }
                    if (strMsg.Length > 0)
                        MessageBox.Show(strMsg + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
