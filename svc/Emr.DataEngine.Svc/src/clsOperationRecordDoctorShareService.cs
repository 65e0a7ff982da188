using System;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Svc
{
    /// <summary>
    /// 数据共享 (医生记录): 会诊记录为此次住院在用的会诊申请 (111 会诊申请单, t_emr_consultationcp, 内容为申请单对象);
    /// 病程、交接班、转科、转入、病程小结、查房、讨论、死亡、抢救、出院、术后、术前小结各记录取自 Emr.Record.Svc 按记录类型保存的记录;
    /// 手术记录为麻醉系统的手术申请中已开始的手术 (t_ana_requisition, 开始/结束时间由麻醉记录写入)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOperationRecordDoctorShareService : clsMiddleTierBase
    {
        private static string s_strRightOr(string p_strRight, string p_strText)
        {
            return string.IsNullOrEmpty(p_strRight) ? p_strText : p_strRight;
        }

        /// <summary>
        /// 会诊记录: 列 CREATEDATE, CASEHISTORY_RIGHT (简要病历及会诊目的), CONSULTATIONORDER_RIGHT (目前诊断), consultationidea_right (会诊回复), 按建立时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllConsultation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select createdate_dat, opendate_dat, content_txt from t_emr_consultationcp
 where hjalririaid_chr = ? and registerid_chr = ? and status_int = 0 order by coalesce(createdate_dat, opendate_dat)", out dtbValue, p_strHjalririaID, p_strRegisterID);
            p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("CREATEDATE", typeof(DateTime));
            p_dtbResult.Columns.Add("CASEHISTORY_RIGHT");
            p_dtbResult.Columns.Add("CONSULTATIONORDER_RIGHT");
            p_dtbResult.Columns.Add("consultationidea_right");
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsConsultationCPRecordContent objContent;
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dr["content_txt"].ToString())))
                    objContent = new BinaryFormatter().Deserialize(ms) as clsConsultationCPRecordContent;
                if (objContent == null)
                    continue;
                p_dtbResult.Rows.Add(dr["createdate_dat"] == DBNull.Value ? dr["opendate_dat"] : dr["createdate_dat"],
                    s_strRightOr(objContent.m_strCaseHistory_Right, objContent.m_strCaseHistory), s_strRightOr(objContent.m_strConsultationOrder_Right, objContent.m_strConsultationOrder),
                    s_strRightOr(objContent.m_strConsultationIdea_Right, objContent.m_strConsultationIdea));
            }
            return lngRes;
        }
            private static readonly string[] s_strAfterOPColumnArr = { "AFTEROPERATIONDEAL_RIGHT", "AFTEROPERATIONNOTICE_RIGHT", "ANAESTHESIAMODE_RIGHT", "CUTHEALUPSTATUS_RIGHT",
            "INOPERATIONSEEING_RIGHT", "OPERATIONDIAGNOSE_RIGHT", "OPERATIONNAME_RIGHT" };
        private static readonly string[] s_strSummaryBeforeOPColumnArr = { "DISEASESUMMARY_RIGHT", "DIAGNOSISBEFOREOP_RIGHT", "DIAGNOSISGIST_RIGHT", "OPINDICATION_RIGHT",
            "OPMODE_RIGHT", "ANAMODE_RIGHT", "PROCEEDING_RIGHT", "PREPAREBEFOREOP_RIGHT", "recorddate" };

        /// <summary>
        /// 所有病程记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDiseaseRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.GeneralDisease, p_strRegisterID, false, null, "recordtitle", "recordcontent_right");
            return 1;
        }

        /// <summary>
        /// 最近的一次交班记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestHandOverRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.HandOver, p_strRegisterID, true, null, "originaldiagnose_right", "currentdiagnose_right", "casehistory_right", "referral_right");
            return 1;
        }

        /// <summary>
        /// 最近的一次接班记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestTakeOverRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.TakeOver, p_strRegisterID, true, null, "originaldiagnose_right", "currentdiagnose_right", "casehistory_right", "referral_right");
            return 1;
        }

        /// <summary>
        /// 最近的一次转科记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestConveyRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.Convey, p_strRegisterID, true, null, "Originaldiagnose_Right", "Conveydiagnose_Right", "Casehistory_Right", "Consultation_Right", "Conveyreason_Right", "Notice_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次转入记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestTurnInRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.TurnIn, p_strRegisterID, true, null, "Casebeforeturnin_Right", "Turninreason_Right", "Turnindiagnose_Right", "Caseafterturnin_Right", "Referral_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次病程小结
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestDiseaseSummaryRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.DiseaseSummary, p_strRegisterID, true, null, "Diagnoseby_Right", "Inhjalririacase_Right", "Inhjalririadiagnose_Right", "Currentcase_Right", "Currentdiagnose_Right", "Referral_Right");
            return 1;
        }

        /// <summary>
        /// 所有查房记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCheckRoomRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.CheckRoom, p_strRegisterID, false, null, "Patientstate_Right", "Differentiatediagnose_Right", "Diagnose_Right", "Currentcure_Right", "Nextcure_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次病例讨论
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestCaseDiscussRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.CaseDiscuss, p_strRegisterID, true, null, "Address_Right", "Discusscontent_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次术前讨论
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestBeforeOperationDiscussRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.BeforeOperationDiscuss, p_strRegisterID, true, null, "Address_Right", "Discusscontent_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次死亡病例讨论
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestDeadCaseDiscussRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.DeadCaseDiscuss, p_strRegisterID, true, null, "Address_Right", "Discusscontent_Right", "Deaddiagnose_Right", "Deadreason_Right", "Useforreference_Right");
            return 1;
        }

        /// <summary>
        /// 死亡记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestDeadRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.Dead, p_strRegisterID, true, null, "Inhjalririacase_Right", "Originaldiagnose_Right", "Diagnoseby_Right", "Deaddiagnose_Right", "Deadreason_Right", "Experience_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次抢救记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestSaveRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.Save, p_strRegisterID, true, null, "Diseasename_Right", "Diseasechangecase_Right", "Savedeal_Right", "Saveresult_Right", "Attendpeople_Right");
            return 1;
        }

        /// <summary>
        /// 出院记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutHjalririaShareValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.OutHjalriria, p_strRegisterID, true, null, "Inhjalririaby_Right", "Inhjalririacase_Right", "Inhjalririadiagnose_Right", "Outhjalririaadvice_Right", "Outhjalririacase_Right", "Outhjalririadiagnose_Right");
            return 1;
        }

        /// <summary>
        /// 最近的一次术后记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestAfterOPRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.AfterOperation, p_strRegisterID, true, null, s_strAfterOPColumnArr);
            return 1;
        }

        /// <summary>
        /// 所有术后记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAfterOPRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.AfterOperation, p_strRegisterID, false, null, s_strAfterOPColumnArr);
            return 1;
        }

        /// <summary>
        /// 最近的一次术前小结
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestSummaryBeforeOP(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.EMR_SummaryBeforeOP, p_strRegisterID, true, null, s_strSummaryBeforeOPColumnArr);
            return 1;
        }

        /// <summary>
        /// 所有术前小结
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllSummaryBeforeOP(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.EMR_SummaryBeforeOP, p_strRegisterID, false, null, s_strSummaryBeforeOPColumnArr);
            return 1;
        }

        /// <summary>
        /// 模板中某次病程 (记录时间不晚于 p_strCreateDate 的最近一份; 时间为空时取最近一份)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestDiseaseRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strCreateDate, out DataTable p_dtbResult)
        {
            DateTime dtmUpTo;
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.GeneralDisease, p_strRegisterID, true,
                DateTime.TryParse(p_strCreateDate, out dtmUpTo) ? dtmUpTo : (DateTime?)null, "RecordTitle", "RecordContent_Right");
            return 1;
        }

        private const string c_strOperationSql = @"select opendate_dat recorddate, opstartdate_dat opbegindate, openddate_dat openddate, operationname_vchr operationname_right,
       anamode_vchr anacategorydosage_right, diagnose_vchr diabeforeoperation_right, cast('' as varchar) diaafteroperation_right, cast('' as varchar) operationprocess_right
  from t_ana_requisition
 where hjalririaid_chr = ? and registerid_chr = ? and opstartdate_dat is not null";

        /// <summary>
        /// 此次住院的手术 (麻醉系统的手术申请中已开始的), 按开始时间; 列 recorddate, opbegindate, openddate, operationname_right,
        /// anacategorydosage_right (麻醉方式), diabeforeoperation_right (申请单的诊断); 术中诊断与手术经过申请单不记, 为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationInfo_GD(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOperationSql + " order by opstartdate_dat", out p_dtbResult, p_strHjalririaID, p_strRegisterID);
        }

        /// <summary>
        /// 开始时间不晚于 p_strDate 的最近一次手术 (列同 m_lngGetOperationInfo_GD)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestOperationInfo_GD(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDate, out DataTable p_dtbResult)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strOperationSql + " and opstartdate_dat <= ? order by opstartdate_dat desc", out p_dtbResult,
                p_strHjalririaID, p_strRegisterID, DateTime.Parse(p_strDate));
            while (p_dtbResult != null && p_dtbResult.Rows.Count > 1)
                p_dtbResult.Rows.RemoveAt(1);
            return lngRes;
        }

        /// <summary>
        /// 开始时间不晚于 p_strDate 的最近一次手术: 列 OPERATIONBEGINDATE, OPERATIONNAME, ANAESTHESIACATEGORYDOSAGE (麻醉方式),
        /// DIAGNOSEAFTEROPERATION, OPERATIONPROCESS (申请单不记, 为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLatestOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDate, out DataTable p_dtbResult)
        {
            DataTable dtbOperation;
            long lngRes = m_lngGetLatestOperationInfo_GD(p_strHjalririaID, p_objPrincipal, p_strRegisterID, p_strDate, out dtbOperation);
            p_dtbResult = new DataTable();
            foreach (string strColumn in new string[] { "OPERATIONBEGINDATE", "OPERATIONNAME", "ANAESTHESIACATEGORYDOSAGE", "DIAGNOSEAFTEROPERATION", "OPERATIONPROCESS" })
                p_dtbResult.Columns.Add(strColumn);
            if (dtbOperation != null && dtbOperation.Rows.Count == 1)
                p_dtbResult.Rows.Add(Convert.ToDateTime(dtbOperation.Rows[0]["opbegindate"]).ToString("yyyy-MM-dd HH:mm:ss"), dtbOperation.Rows[0]["operationname_right"],
                    dtbOperation.Rows[0]["anacategorydosage_right"], string.Empty, string.Empty);
            return lngRes;
        }
            /// <summary>
        /// 此次住院各次手术的基本信息 (首页的手术情况): 开始时间、手术名、麻醉方式, 手术签名 (t_ana_sign, 224 的签名控件名) 中的
        /// 主刀医师、一助、二助 (工号与姓名) 与麻醉医师
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseOperationValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            string strSign = "(select min(s.{0}) from t_ana_sign s where s.sequenceid_int = r.signsequence_int and s.hjalririaid_chr = r.hjalririaid_chr and s.tag_chr = ?) ";
            return clsParameterSqlTool.s_lngQuery("select to_char(r.opstartdate_dat, 'yyyy-mm-dd hh24:mi:ss') operationbegindate, r.operationname_vchr operationname, r.anamode_vchr anaesthesiacategorydosage, "
                + string.Format(strSign, "employeeid_chr") + "operationdoctorid, " + string.Format(strSign, "employeename_chr") + "operationdoctorname, "
                + string.Format(strSign, "employeeid_chr") + "firstassistantid, " + string.Format(strSign, "employeename_chr") + "firstassistantname, "
                + string.Format(strSign, "employeeid_chr") + "secondassistantid, " + string.Format(strSign, "employeename_chr") + "secondassistantname, "
                + string.Format(strSign, "employeename_chr") + @"anaesther
  from t_ana_requisition r
 where r.hjalririaid_chr = ? and r.registerid_chr = ? and r.opstartdate_dat is not null
 order by r.opstartdate_dat", out p_dtbResult, "主刀医师", "主刀医师", "一助", "一助", "二助", "二助", "麻醉医师", p_strHjalririaID, p_strRegisterID);
        }
    }
}
