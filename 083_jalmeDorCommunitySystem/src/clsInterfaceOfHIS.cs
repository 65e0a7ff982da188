/*
 * Entry points that the hospital information system calls to report infectious and chronic
 * diseases and to view vaccination records. A diagnosis entry takes a patient ID with ICD codes or
 * disease IDs. It has clsDcl_InterfaceOfHIS classify each one as type "1" (infectious) or "2"
 * (chronic), loads the patient, and opens a modal report card for each disease. The patient object
 * is shared: before each card opens, its disease ICD and dictionary ID are overwritten. Any
 * non-positive result from a domain call ends the flow, usually with a message box. Other entries
 * handle suspected-case correction, record lists, re-reporting forms and unreported-record
 * reminders. Every dialog is shown modally and disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunityModule;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 接口类，用于医院信息系统处调用
    /// </summary>
    public class clsInterfaceOfHIS
    {
        /// <summary>
        /// Created in the constructor, and the only path to data. Every query in this class goes
        /// through it.
        /// </summary>
        private clsDcl_InterfaceOfHIS m_objDomain;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsInterfaceOfHIS()
        {
            m_objDomain = new clsDcl_InterfaceOfHIS();
        }
        /// <summary>
        /// 判断诊断是否应该上报
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_strDiagnoseICDArr">诊断ICD代码</param>
        public void m_mthJudgeDiagnoses(string p_strPatientId, string[] p_strDiagnoseICDArr)
        {
            // Missing input returns quietly, with no message.
            if (string.IsNullOrEmpty(p_strPatientId)) return;

            if (p_strDiagnoseICDArr == null || p_strDiagnoseICDArr.Length == 0) return;

            clsInfectionICD_VO[] objDeseaseArr = null;
            long[] m_strChronicDeseaseIdArr = null;
            //获得系统设置中的慢病ID数组
            try
            {
                // Parameter 8006 is read for the current hjalriria as numeric IDs separated by
                // semicolons. The exact value "0" means none and leaves the array null. A segment
                // that is not a valid Int64, such as the empty piece after a trailing semicolon,
                // throws and is caught below.
                string strChronicIdValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strChronicIdValue != "0")
                {
                    string[] arrTemp = strChronicIdValue.Trim().Split(';');
                    m_strChronicDeseaseIdArr = new long[arrTemp.Length];
                    for (int i = 0; i < m_strChronicDeseaseIdArr.Length; i++)
                    {
                        m_strChronicDeseaseIdArr[i] = Convert.ToInt64(arrTemp[i]);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //判断dedesease是否需要上报，如果需要上报，把判断结果组织成clsInfectionICD_VO[]返回
            if (m_objDomain.m_lngGetDiseaseTypeAndICD(p_strPatientId, p_strDiagnoseICDArr, m_strChronicDeseaseIdArr, out objDeseaseArr) <= 0)
            {
                // The classification call receives the chronic IDs from the system parameter,
                // which are null when the parameter is "0". A non-positive result stops here,
                // before any patient lookup.
                MessageBox.Show("判断诊断是否传染病/慢病失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //如果该诊断不属于任何一种传染病，直接返回
            if (objDeseaseArr == null || objDeseaseArr.Length == 0)
                return;
            //获得病人对象，根据上面返回的clsInfectionICD_VO[]来判断弹出传染病卡还是慢病卡调用其构造函数
            clsInfectPatientInfo_VO objPatient = null;
            // The patient is loaded only after at least one diagnosis needs reporting, so nothing
            // to report means no patient query.
            if (m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out objPatient) <= 0)
            {
                MessageBox.Show("获得病人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //病人不存在
            if (objPatient == null )
            {
                // An unknown patient ends the flow with no message.
                return;
            }
            //调用显示传染病/慢病报告卡
            m_mthShowReportFrom(objPatient, objDeseaseArr);
        }

        /// <summary>
        /// 传染病才调用
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionIdArr">诊断ID，主诊断放在第一位，其他次诊断</param>
        /// <returns>如果0：表示没有上报；1：上报了</returns>
        public int m_mthJudgeDiagnoses(string p_strPatientId, long[] p_lngInfectionIdArr)
        {
            // Forwards with empty report unit and phone strings.
            return m_mthJudgeDiagnoses(p_strPatientId, p_lngInfectionIdArr, "", "");           
        }

        /// <summary>
        /// 传染病才调用
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strInfectionIdArr">诊断ID，主诊断放在第一位，其他次诊断</param>
        /// <param name="p_strReportUnit">报告单位</param>
        /// <param name="p_strReportPhone">电话</param>
        /// <returns>如果0：表示没有上报；1：上报了</returns>
        public int m_mthJudgeDiagnoses(string p_strPatientId, long[] p_strInfectionIdArr, string p_strReportUnit, string p_strReportPhone)
        {
            // Returns 0 ("nothing reported") on missing input.
            if (string.IsNullOrEmpty(p_strPatientId)) return 0;

            if (p_strInfectionIdArr == null || p_strInfectionIdArr.Length == 0) return 0;

            // Unlike the string-array overload, this one loads the patient before classifying the
            // diseases.
            clsInfectPatientInfo_VO objPatient = null;
            //根据病人ID获取病人信息
            if (m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out objPatient) <= 0)
            {
                MessageBox.Show("获得病人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            //病人不存在
            if (objPatient == null)
            {
                return 0;
            }

            clsInfectionICD_VO[] objDeseaseArr = null;
            // Classifies by disease ID only. The patient is not sent.
            if (m_objDomain.m_lngGetAllDiseaseTypeAndICD(p_strInfectionIdArr, out objDeseaseArr) <= 0)
            {
                MessageBox.Show("判断诊断是否传染病/慢病失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            //如果该诊断不属于任何一种传染病，直接返回
            if (objDeseaseArr == null || objDeseaseArr.Length == 0)
                return 0;

            List<clsInfectionICD_VO> lst_Infection = new List<clsInfectionICD_VO>();
            List<clsInfectionICD_VO> lst_Chronices = new List<clsInfectionICD_VO>();

            for (int i = 0; i < objDeseaseArr.Length; i++)
            {
                // Type "1" entries go to the infection list and type "2" entries to the chronic
                // list. Any other type is dropped.
                switch (objDeseaseArr[i].m_strDeseaseType_chr)
                { 
                    case "1":
                        lst_Infection.Add(objDeseaseArr[i]);
                        break;
                    case "2":
                        lst_Chronices.Add(objDeseaseArr[i]);
                        break;
                    default:
                        break;
                }
            }

            // The helpers set these through out parameters. Each stays 0 unless a card in its
            // group closes with DialogResult.Yes.
            int intReportInfection = 0;
            int intReportChronices = 0;
            //处理传染病
            if (lst_Infection != null || lst_Infection.Count > 0)
            {
                m_mthReportInfection(objPatient, lst_Infection, out intReportInfection);
            }
            //处理慢病
            if (lst_Chronices != null || lst_Chronices.Count > 0)
            {
                m_mthReportChronics(objPatient, lst_Chronices, out intReportChronices);
            }

            // Returns 1 if either group produced a confirmed card. For example, an infection card
            // confirmed and no chronic card gives 1.
            return (intReportInfection == 0 && intReportChronices == 0) ? 0 : 1;     
        }

        /// <summary>
        /// 处理传染病
        /// </summary>
        /// <param name="p_objPatientInfo">病人信息</param>
        /// <param name="p_lstInfection">要上报的传染病列表</param>
        /// <param name="p_intReportStatus">上报状态</param>
        private void m_mthReportInfection(clsInfectPatientInfo_VO p_objPatientInfo, List<clsInfectionICD_VO> p_lstInfection, out int p_intReportStatus)
        {
            // Set before the guard, so every early return leaves the status at 0.
            p_intReportStatus = 0;

            if (p_objPatientInfo == null ||
                p_lstInfection == null ||
                p_lstInfection.Count <= 0)
                return;
            long[] m_strDoubtDeseaseCodeArr = null;
            //获得系统设置中的慢病ID数组
            try
            {
                // Reads and parses parameter 8006 as in the other entry. A parse failure shows a
                // message and returns before any card opens.
                string strEnvironmentalValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strEnvironmentalValue != "0")
                {
                    string[] arrTemp = strEnvironmentalValue.Trim().Split(';');
                    m_strDoubtDeseaseCodeArr = new long[arrTemp.Length];
                    for (int i = 0; i < m_strDoubtDeseaseCodeArr.Length; i++)
                    {
                        m_strDoubtDeseaseCodeArr[i] = Convert.ToInt64(arrTemp[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string m_strMSGADD = ex.Message;
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获得传染病列表
            long[] lngInfectionIdArr = new long[p_lstInfection.Count];

            for (int i = 0; i < p_lstInfection.Count; i++)
			{
                // IDs keep list order, so the main diagnosis stays first and duplicates stay in
                // the array.
                lngInfectionIdArr[i] = p_lstInfection[i].m_lngInfectiondesease_int;
			}

            clsInfectionMin_VO[] objHasReport = null;
            //判断是否已经上报过，如果已经上报则显示已经上报信息，否则进行判断是否是疑似传染病，如果是，调用疑似传染病的窗体，否则调用确诊传染病窗体
            if (m_objDomain.m_lngQueryHasReportRecord(p_objPatientInfo.m_strPatientId, lngInfectionIdArr, out objHasReport) <= 0)
            {
                // Failure shows a message and leaves the status at 0.
                MessageBox.Show("判断传染病是否已经上报过失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only back-to-back equal IDs are skipped. For IDs 7, 7, 9, 7, cards are considered
            // for 7, then 9, then 7 again.
            long lastDeseaseId = 0;
            clsInfectionICD_VO objInfection = null;
            int intHasReport = 0;
            StringBuilder strMessage = new StringBuilder(128);
            frmInfectionRecord frm_Infection = null;
            clsInfectionRecord_VO infectionRecord_VO = null;
            //主诊断放在第一位，所以循环一新次，就弹出相应的窗体即可
            for (int i = 0; i < p_lstInfection.Count; i++)
            {
                // Cleared at the start of each pass, so the prompt only describes the current
                // disease.
                strMessage.Remove(0, strMessage.Length);
                objInfection = p_lstInfection[i];
                //两个传染病工，则只判断一次即可
                if (objInfection.m_lngInfectiondesease_int == lastDeseaseId)
                    continue;
                else
                    lastDeseaseId = objInfection.m_lngInfectiondesease_int;
                //是否已经上报
                intHasReport = m_intJudgeHasReport(objHasReport, objInfection.m_lngInfectiondesease_int);
                //如果已经上报，询问是否继续上报
                if (intHasReport >= 0)
                {
                    // intHasReport indexes objHasReport. The prompt shows the matched record's
                    // disease name, reporting doctor and date.
                    strMessage.Append("该患者已上报过 【" );
                    strMessage.Append(objHasReport[intHasReport].m_strInfectionName );
                    strMessage.Append("】 报告卡！");
                    strMessage.Append(Environment.NewLine);
                    strMessage.Append("上报医生：");
                    strMessage.Append(objHasReport[intHasReport].m_strReportDoctorName );
                    strMessage.Append(Environment.NewLine);
                    strMessage.Append("上报时间：");
                    strMessage.Append(objHasReport[intHasReport].m_strReportDate);
                    strMessage.Append("是否继续上报？");
                    // Only Yes goes on to a new card. No moves on to the next disease.
                    if (MessageBox.Show(strMessage.ToString(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Stored on the shared patient object, so the card's constructor sees this
                        // disease. The next disease overwrites it.
                        p_objPatientInfo.m_strDeseaseICD = objInfection.m_strICDCode_vchr;
                        p_objPatientInfo.m_strDeseaseDict = objInfection.m_lngInfectiondesease_int.ToString();
                        //判断是否是疑似传染病
                        if (m_objDomain.m_lngGetDoubtRecord(p_objPatientInfo.m_strPatientId, objInfection.m_lngInfectiondesease_int, out infectionRecord_VO) > 0)
                        {
                            // When the suspected-record lookup succeeds, a found record opens the
                            // card prefilled from it, and no record opens a card built from the
                            // patient. A failed lookup opens no card.
                            if (infectionRecord_VO != null)
                            {
                                frm_Infection = new frmInfectionRecord(infectionRecord_VO, p_objPatientInfo.m_strDeseaseDict);
                            }
                            else
                            {
                                frm_Infection = new frmInfectionRecord(p_objPatientInfo);                                    
                            }
                            // Any card confirmed with Yes sets the status to 1, and later cards
                            // never set it back to 0.
                            if (frm_Infection.ShowDialog() == DialogResult.Yes) p_intReportStatus = 1;
                            frm_Infection.Dispose();
                        }
                    }
                }
                else//如果没有上报过，弹出传染病卡，不弹出疑似传染病卡
                {
                    // A disease not reported before skips the suspected-record lookup and opens a
                    // card from the patient directly.
                    p_objPatientInfo.m_strDeseaseICD = objInfection.m_strICDCode_vchr;
                    p_objPatientInfo.m_strDeseaseDict = objInfection.m_lngInfectiondesease_int.ToString();
                    frm_Infection = new frmInfectionRecord(p_objPatientInfo);
                    if (frm_Infection.ShowDialog() == DialogResult.Yes) p_intReportStatus = 1;
                    frm_Infection.Dispose();
                }
            }
        }
        /// <summary>
        /// 报告慢病
        /// </summary>
        /// <param name="p_objPatientInfo">病人对象</param>
        /// <param name="p_lstChronices">慢病列表</param>
        /// <param name="p_intReportStatus">上报状态</param>
        private void m_mthReportChronics(clsInfectPatientInfo_VO p_objPatientInfo, List<clsInfectionICD_VO> p_lstChronices, out int p_intReportStatus)
        {
            p_intReportStatus = 0;

            if (p_objPatientInfo == null ||
                p_lstChronices == null ||
                p_lstChronices.Count <= 0)
                return;

            // Collected in list order for the already-reported query below.
            long[] lngInfectionIdArr = new long[p_lstChronices.Count];

            for (int i = 0; i < p_lstChronices.Count; i++)
            {
                lngInfectionIdArr[i] = p_lstChronices[i].m_lngInfectiondesease_int;
            }

            clsChroniccardMin_VO[] objHasReport = null;
            //判断是否已经上报过
            if (m_objDomain.m_lngQueryHasReportChronices(p_objPatientInfo.m_strPatientId, lngInfectionIdArr, out objHasReport) <= 0)
            {
                // Failure returns silently with status 0. The infection path shows a message in
                // the same case.
                return;
            }
            // Skips only consecutive duplicate IDs, as in the infection loop.
            long lastDisease = 0;
            clsInfectionICD_VO objChronices = null;
            int intHasReport = 0;
            frmChronicDiseasesReportcard frm_Chronic = null;
            //逐条弹框
            for (int i = 0; i < p_lstChronices.Count; i++)
            {
                objChronices = p_lstChronices[i];
                //两个慢病一个窗口，过滤掉
                if (objChronices.m_lngInfectiondesease_int == lastDisease)
                    continue;
                else
                    lastDisease = objChronices.m_lngInfectiondesease_int;
                // A match means a chronic card already exists for this disease, and the loop
                // passes over it without asking.
                intHasReport = m_intJudgeHasReportChronices(objHasReport, objChronices.m_lngInfectiondesease_int);

                if (intHasReport >= 0)//已经上报的不提示，避免突兀
                {
                    continue;
                }
                else
                {
                    // Stored on the shared patient object before the card is built so the card
                    // reads this disease.
                    p_objPatientInfo.m_strDeseaseICD = p_lstChronices[i].m_strICDCode_vchr;
                    p_objPatientInfo.m_strDeseaseDict = p_lstChronices[i].m_lngInfectiondesease_int.ToString();
                    frm_Chronic = new frmChronicDiseasesReportcard(p_objPatientInfo, true);
                    // A Yes from any chronic card sets the status to 1.
                    if (frm_Chronic.ShowDialog() == DialogResult.Yes) p_intReportStatus = 1;
                    frm_Chronic.Dispose();
                }
            }         
        }
        /// <summary>
        /// 判断传染病ID在列表中是否存在
        /// </summary>
        /// <param name="p_objHasReport">结果集</param>
        /// <param name="p_lngInfectionID">传染病ID</param>
        /// <returns>-1:不存在，大于等于0，存在所在数据集的位置</returns>
        private int m_intJudgeHasReport(clsInfectionMin_VO[] p_objHasReport, long p_lngInfectionID)
        {
            // Linear search for the first match. For records with IDs [4, 9], searching 9 returns
            // 1. An ID of 0 or below, or an empty list, returns -1.
            int intJudge = -1;
            if (p_lngInfectionID <= 0 ||
                p_objHasReport == null ||
                p_objHasReport.Length == 0)
                return intJudge;
            for (int i = 0; i < p_objHasReport.Length; i++)
            {
                if (p_lngInfectionID == p_objHasReport[i].m_lngInfection_int)
                {
                    intJudge = i;
                    return intJudge;
                }
            }
            return intJudge;
        }
        /// <summary>
        /// 判断慢病ID（即DEDGEASE）在列表中是否存在
        /// </summary>
        /// <param name="p_objHasReport">结果集</param>
        /// <param name="p_lngChronicsID">慢病ID</param>
        /// <returns>-1:不存在，大于等于0，存在所在数据集的位置</returns>
        private int m_intJudgeHasReportChronices(clsChroniccardMin_VO[] p_objHasReport, long p_lngChronicsID)
        {
            // Same search as for infections, but it matches on m_lngENTITY_INT.
            int intJudge = -1;
            
            if (p_lngChronicsID <= 0 ||
                p_objHasReport == null ||
                p_objHasReport.Length == 0)
                return intJudge;
            
            for (int i = 0; i < p_objHasReport.Length; i++)
            {
                if (p_lngChronicsID == p_objHasReport[i].m_lngENTITY_INT)
                {
                    intJudge = i;
                    return intJudge;
                }
            }
            
            return intJudge;
        }
        /// <summary>
        /// 根据诊断判断的返回值，调用传染病/慢病弹出框
        /// </summary>
        /// <param name="p_objPatient">病人对象</param>
        /// <param name="p_objRecordArr">判断返回值</param>
        private void m_mthShowReportFrom(clsInfectPatientInfo_VO p_objPatient, clsInfectionICD_VO[] p_objRecordArr)
        {
            //每一种传染病只显示一次
            string p_strDeseaseDictIndex = string.Empty;

            // Reused across passes, and each lookup's out parameter replaces it.
            clsInfectionRecord_VO infectionRecord_VO = null;
            //根据判断后的数组，逐条设置DEDGEASE，调用传染病/慢病窗体
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                // Set before the duplicate check, so the patient object always holds the latest
                // entry, even one that is skipped.
                p_objPatient.m_strDeseaseICD = p_objRecordArr[i].m_strICDCode_vchr;
                p_objPatient.m_strDeseaseDict = p_objRecordArr[i].m_lngInfectiondesease_int.ToString();
                //每种传染病病或者慢病只弹出一次
                if (p_objPatient.m_strDeseaseDict == p_strDeseaseDictIndex)
                    continue;
                else
                    p_strDeseaseDictIndex = p_objPatient.m_strDeseaseDict;
                // Type "1" opens an infection card, type "2" a chronic card, and any other type
                // nothing.
                if (p_objRecordArr[i].m_strDeseaseType_chr == "1")
                {
                    if (m_objDomain.m_lngGetDoubtRecord(p_objPatient.m_strPatientId, p_objRecordArr[i].m_lngInfectiondesease_int, out infectionRecord_VO) > 0)
                    {
                        frmInfectionRecord frm_infect;
                        if (infectionRecord_VO != null)
                        {
                            frm_infect = new frmInfectionRecord(infectionRecord_VO, p_strDeseaseDictIndex);
                        }
                        else
                        {
                            frm_infect = new frmInfectionRecord(p_objPatient);                                    
                        }
                        // The dialog result is ignored here, and this method returns nothing.
                        frm_infect.ShowDialog();
                        frm_infect.Dispose();
                    }
                }
                else if (p_objRecordArr[i].m_strDeseaseType_chr == "2")
                {
                    //弹出慢病框
                    frmChronicDiseasesReportcard frm_chronic = new frmChronicDiseasesReportcard(p_objPatient, true);
                    frm_chronic.ShowDialog();
                    frm_chronic.Dispose();
                }
            }
        }

        /// <summary>
        /// 上报传染病
        /// </summary>
        /// <param name="p_strPatientId"></param>
        public void m_mthReportInfection(string p_strPatientId)
        {
            // Opens an infection card for the patient without checking any diagnosis.
            if (string.IsNullOrEmpty(p_strPatientId)) return;

            clsInfectPatientInfo_VO objPatient = null;
            //根据病人ID获取病人信息
            if ( m_objDomain.m_lngGetInfectionPatientInfo(p_strPatientId, out objPatient) <= 0)
            {
                MessageBox.Show("获得病人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //病人不存在
            if (objPatient == null)
            {
                return;
            }

            //用病人信息实例化窗口，实现上报传染病窗口显示
            frmInfectionRecord frm_Infection = new frmInfectionRecord(objPatient);
            frm_Infection.ShowDialog();
            frm_Infection.Dispose();
        }

        /// <summary>
        /// 订正
        /// </summary>
        /// <param name="p_strEmpId"></param>
        public void m_mthCorrectReport(string p_strEmpId)
        {
            // Correction flow. It finds this employee's suspected records and opens each one for
            // correction.
            if (string.IsNullOrEmpty(p_strEmpId)) return;
            long[] m_strDoubtDeseaseCodeArr = null;
            long[] DoubtReportIDs = null;
            //获得系统设置中的慢病ID数组
            try
            {
                // The parsed IDs here are passed to the suspected-record search as a filter. They
                // are null when the parameter is "0".
                string strEnvironmentalValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strEnvironmentalValue != "0")
                {
                    string[] arrTemp = strEnvironmentalValue.Trim().Split(';');
                    m_strDoubtDeseaseCodeArr = new long[arrTemp.Length];
                    for (int i = 0; i < m_strDoubtDeseaseCodeArr.Length; i++)
                    {
                        m_strDoubtDeseaseCodeArr[i] = Convert.ToInt64(arrTemp[i]);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            long lngRes = 0;
            // The first step returns only record IDs. Full records are fetched from those IDs
            // below.
            lngRes = m_objDomain.m_lngChearchDoubtRecord(p_strEmpId, m_strDoubtDeseaseCodeArr, out DoubtReportIDs);
            
            //错误
            if (lngRes <= 0) return;
            //没有记录
            if (DoubtReportIDs == null || DoubtReportIDs.Length == 0) return;
            //获得疑似记录的ID，通过此Id查询疑似记录的内容
            clsInfectionRecord_VO[] infectionInfectionRecordArr = null;
            lngRes = m_objDomain.m_lngGetDoubtRecordByArr(DoubtReportIDs, out infectionInfectionRecordArr);
            if (lngRes <= 0) return;
            //没有记录
            if (infectionInfectionRecordArr == null || infectionInfectionRecordArr.Length == 0) return;
            //遍历疑似记录的列表，弹出对话框
            for (int i = 0; i < infectionInfectionRecordArr.Length; i++)
            {
                // One modal card per suspected record, opened in turn with the true flag.
                frmInfectionRecord frm_Infection = new frmInfectionRecord(infectionInfectionRecordArr[i], true);
                frm_Infection.ShowDialog();
                frm_Infection.Dispose();
            }
        }

        /// <summary>
        /// 显示已接种的疫苗记录，用于医院系统调用
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        public void m_mthShowImunityRecord(string p_strPatientId)
        {
            //M_TN_INNERCODE,M_TX_BACTERIN,M_TX_INOCULATEDATE,M_TX_INOCULATER,F_ENROLMENT_TIME  从儿童表中查询
            clsChildWithHISInfo_VO m_objHISInnerCode = null ;
            //获取成功
            if (m_objDomain.m_lngGetImunityRecord(p_strPatientId, out  m_objHISInnerCode) <= 0)
            {
                // A failed child lookup shows an error. A missing child or an empty lookup table
                // below returns with no message.
                MessageBox.Show("获取接种信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //儿童不存在
            if (m_objHISInnerCode == null)
                return;
            //从基础疫苗表中查询资料
            DataTable m_dtMinBacterins = null;
            // The child record, the basic vaccine table and the hjalriria table must all be
            // present. A missing or empty one returns silently, with no message.
            if (m_objDomain.m_lngGetMinBacterins(out m_dtMinBacterins) <= 0 ||
                m_dtMinBacterins == null ||
                m_dtMinBacterins.Rows.Count <= 0) return;
            //从医院表中获取医院名称，并转码
            DataTable m_dtHjalririaInfo = null;
            // Empty or missing hospital data ends the method without a window.
            if (m_objDomain.m_lngGetHjalririaInfo(out m_dtHjalririaInfo) <= 0 ||
                 m_dtHjalririaInfo == null ||
                 m_dtHjalririaInfo.Rows.Count <= 0) return;
            //现在已经获取了所有的数据，开始进行解析工作
            clsChildInoculateInfo_VO[] m_objChildInoculateInfo = null;
            //调用工具方法把上面获取的数据转换到类clsChildInoculateInfo_VO[]中
            clsCtl_ChildInoculateInfo.m_blnTranToInoculateInfo(m_objHISInnerCode.m_strChildInnercode_vchr, m_objHISInnerCode.m_strOculateBacterin_vchr,
                m_objHISInnerCode.m_strOculateDate_vchr, m_objHISInnerCode.m_strOculateadd_vchr, m_objHISInnerCode.m_strEnroltime_vchr,
                m_dtMinBacterins, m_dtHjalririaInfo, out  m_objChildInoculateInfo);
            //释放内容，过早释放会导致不可预知的错误
            m_objHISInnerCode = null;
            m_dtMinBacterins = null;
            m_dtHjalririaInfo = null;
            //至此已经获得了处理后的接种数据，开始调用接种信息窗口
            if (m_objChildInoculateInfo != null && m_objChildInoculateInfo.Length != 0)
            {
                // The window opens only when the conversion produced at least one entry.
                frmShowImmunityRecord frm_ShowImmunity = new frmShowImmunityRecord(m_objChildInoculateInfo);
                frm_ShowImmunity.ShowDialog();
                frm_ShowImmunity.Dispose();
            }
        }
        /// <summary>
        /// 获取接种信息，供医院系统调用
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_objRecordArr">返回方法内部处理好的数据列表</param>
        public void m_mthShowImmunityRecord(string p_strPatientId, out clsChildInoculateInfo_VO[] p_objRecordArr)
        {
            // Set first so that every early return leaves the caller with null.
            p_objRecordArr = null;
            //M_TN_INNERCODE,M_TX_BACTERIN,M_TX_INOCULATEDATE,M_TX_INOCULATER,F_ENROLMENT_TIME  从儿童表中查询
            clsChildWithHISInfo_VO m_objHISInnerCode = null;
            //获取成功
            if (m_objDomain.m_lngGetImunityRecord(p_strPatientId, out  m_objHISInnerCode) <= 0)
            {
                // Uses the same chain of lookups as the display method, but hands the converted
                // array back instead of opening a window.
                MessageBox.Show("获取接种信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //儿童不存在
            if (m_objHISInnerCode == null)
                return;
            //从基础疫苗表中查询资料
            DataTable m_dtMinBacterins = null;
            // A missing basic vaccine table returns with p_objRecordArr still null.
            if (m_objDomain.m_lngGetMinBacterins(out m_dtMinBacterins) <= 0 ||
                m_dtMinBacterins == null ||
                m_dtMinBacterins.Rows.Count <= 0) return;
            //从医院表中获取医院名称，并转码
            DataTable m_dtHjalririaInfo = null;
            if (m_objDomain.m_lngGetHjalririaInfo(out m_dtHjalririaInfo) <= 0 ||
                 m_dtHjalririaInfo == null ||
                 m_dtHjalririaInfo.Rows.Count <= 0) return;
            //现在已经获取了所有的数据，开始进行解析工作
            //调用工具方法把上面获取的数据转换到类clsChildInoculateInfo_VO[]中
            clsCtl_ChildInoculateInfo.m_blnTranToInoculateInfo(m_objHISInnerCode.m_strChildInnercode_vchr, m_objHISInnerCode.m_strOculateBacterin_vchr,
                m_objHISInnerCode.m_strOculateDate_vchr, m_objHISInnerCode.m_strOculateadd_vchr, m_objHISInnerCode.m_strEnroltime_vchr,
                m_dtMinBacterins, m_dtHjalririaInfo, out  p_objRecordArr);
            //释放内容，过早释放会导致不可预知的错误
            m_objHISInnerCode = null;
            m_dtMinBacterins = null;
            m_dtHjalririaInfo = null;
        }
        /// <summary>
        /// 显示传染病环卡记录list
        /// </summary>
        public void m_mthShowInfectionRecord(string p_strEmployeeId)
        {
            DataTable m_dtbInfectionRecord;
            // Passes the given employee ID and the value 2 unchanged to the domain query. The
            // window opens only when rows come back.
            long lngRes = m_objDomain.m_lngGetInfectionRecordsByEmployeeId(p_strEmployeeId, 2, out m_dtbInfectionRecord);
            if (lngRes <= 0 || m_dtbInfectionRecord == null || m_dtbInfectionRecord.Rows.Count == 0)
                return;
            frmShowInfectionRecord frm_test = new frmShowInfectionRecord(m_dtbInfectionRecord);
            frm_test.ShowDialog();
            frm_test.Dispose();
        }

        /// <summary>
        /// 显示传染病环卡记录list
        /// </summary>
        public void m_mthShowInfectionRecord()
        {
            //本人是否有审核权限，如果有审核权限，显示全部
            bool m_blnIsCheck = false;
            // A user holding the role named "传染病管理" counts as a reviewer. The loop stops at the
            // first match.
            foreach (jalmeDor.Base.Global.Data.clsGlobalRoleVO k in clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole)
            {
                if (k.m_strNAME_VCHR == "传染病管理")
                {
                    m_blnIsCheck = true;
                    break;
                }
            }
            // The form is created before the query because its LoginInfo supplies the employee ID
            // for non-reviewers.
            frmShowInfectionRecord frm_test = new frmShowInfectionRecord();

            DataTable m_dtbInfectionRecord;

            long lngRes;
            // Reviewers query with an empty employee ID. Everyone else queries with their own ID.
            if(m_blnIsCheck)
                lngRes = m_objDomain.m_lngGetInfectionRecordsByEmployeeId(string.Empty, 2, out m_dtbInfectionRecord);
            else 
                lngRes = m_objDomain.m_lngGetInfectionRecordsByEmployeeId(frm_test.LoginInfo.m_strEmpID, 2, out m_dtbInfectionRecord);
            // With no rows, the method returns without showing the form.
            if (lngRes <= 0 || m_dtbInfectionRecord == null || m_dtbInfectionRecord.Rows.Count == 0)
                return;
            
            // The table is set on the form before ShowDialog so the form can use it when it opens.
            frm_test.m_dtbInfectionRecords = m_dtbInfectionRecord;
            frm_test.ShowDialog();
            frm_test.Dispose();
        }

        /// <summary>
        /// 重复上报
        /// </summary>
        public void m_mthReReportInfectionRecord()
        {
            // Opens the unreported-infection form with true passed to its constructor.
            frmUnReportInfection m_frmUnReportInfection = new frmUnReportInfection(true);
            m_frmUnReportInfection.ShowDialog();
            m_frmUnReportInfection.Dispose();
        }

        /// <summary>
        /// 重复上报慢病
        /// </summary>
        public void m_mthReReportChronic()
        {
            frmUnReportChronic m_frmUnReportChronic = new frmUnReportChronic();
            // Set before ShowDialog so the form sees it while it is open.
            m_frmUnReportChronic.m_blnIsCanReport = true;
            m_frmUnReportChronic.ShowDialog();
            m_frmUnReportChronic.Dispose();
        }

        /// <summary>
        /// 查看以报慢病
        /// </summary>
        public void m_mthViewHadReportChronic()
        {
            // Opens the chronic report view with false passed to its constructor.
            frmChronicReportView m_frmChronicReportView = new frmChronicReportView(false);
            m_frmChronicReportView.ShowDialog();
            m_frmChronicReportView.Dispose();
        }

        /// <summary>
        /// 查看是否有未上报的记录
        /// </summary>
        /// <param name="p_strEmpId"></param>
        public void m_mthQueryHasUnReportRecord(string p_strEmpId)
        {
            // m_intRes[0] counts unreported infection records and m_intRes[1] unreported chronic
            // records.
            int[] m_intRes = null;
            if (m_objDomain.m_lngQueryHasUnReportRecord(p_strEmpId, out m_intRes) > 0
                && m_intRes != null)
            {
                string m_strMessage = string.Empty;
                if (m_intRes[0] > 0)
                    m_strMessage = "您有 " + m_intRes[0].ToString() + "条未上报的传染病记录 ";
                if (m_intRes[1] > 0)
                    m_strMessage = (m_strMessage.Length > 0 ? m_strMessage + "和 " : "您有 ") + m_intRes[1].ToString() + "条未上报的慢病记录";
                // Both counts at zero leave the message empty, so no box is shown.
                if (m_strMessage.Length > 0)
                    MessageBox.Show(m_strMessage + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
