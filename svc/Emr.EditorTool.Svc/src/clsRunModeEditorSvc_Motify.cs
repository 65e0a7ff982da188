using System;
using System.Data;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 运行模式编辑器（修改）：保存、提交病人的病历 (116 frmEditCase / clsEditorDomain)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsRunModeEditorSvc_Motify : clsMiddleTierBase
    {
        /// <summary>
        /// 保存一份新病历（病历流水号为空时取新号）
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo)
        {
            if (p_objCaseInfo == null)
                return -1;
            string strCaseSeqID = p_objCaseInfo.m_strCaseSeqID;
            return clsEmrCaseQuery.s_lngInsertCase(p_strHjalririaID, p_objCaseInfo, null, 0, ref strCaseSeqID);
        }

        /// <summary>
        /// 保存对一份病历的修改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo)
        {
            if (p_objCaseInfo == null)
                return -1;
            return clsEmrCaseQuery.s_lngUpdateCase(p_strHjalririaID, p_objCaseInfo, 0);
        }

        /// <summary>
        /// 提交一份新病历（p_blnAppend：病程记录，追加一份）
        /// </summary>
        [AutoComplete]
        public long m_lngAddCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId)
        {
            if (p_objCaseInfo == null)
                return -1;
            if (!string.IsNullOrEmpty(p_strEmpId))
                p_objCaseInfo.m_strMODIFIEDID = p_strEmpId;
            string strCaseSeqID = p_objCaseInfo.m_strCaseSeqID;
            long lngRes = clsEmrCaseQuery.s_lngInsertCase(p_strHjalririaID, p_objCaseInfo, null, 1, ref strCaseSeqID);
            if (lngRes > 0)
                lngRes = s_lngQueueReview(p_strHjalririaID, strCaseSeqID, p_objCaseInfo, p_objCaseInfo.m_strAffiliatedDeptID);
            return lngRes;
        }

        /// <summary>
        /// 提交对一份病历的修改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId, string p_strDeptId)
        {
            int intStatus;
            return m_lngUpdateCommitCaseInfo(p_strHjalririaID, p_objCaseInfo, out intStatus, p_blnAppend, p_strEmpId, p_strDeptId);
        }

        /// <summary>
        /// 提交对一份病历的修改：p_intStatus 为出错的段落数（这里不检查段落，为 0）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, out int p_intStatus, bool p_blnAppend, string p_strEmpId, string p_deptId)
        {
            p_intStatus = 0;
            if (p_objCaseInfo == null)
                return -1;
            if (!string.IsNullOrEmpty(p_strEmpId))
                p_objCaseInfo.m_strMODIFIEDID = p_strEmpId;
            long lngRes = clsEmrCaseQuery.s_lngUpdateCase(p_strHjalririaID, p_objCaseInfo, 1);
            if (lngRes > 0)
                lngRes = s_lngQueueReview(p_strHjalririaID, p_objCaseInfo.m_strCaseSeqID, p_objCaseInfo, p_deptId);
            return lngRes;
        }

        /// <summary>
        /// 提交的病历排到科室审核流程的第一级 (已在等待审核的不再排); 返回 10 为科室的审核流程设置不正确
        /// </summary>
        private static long s_lngQueueReview(string p_strHjalririaID, string p_strCaseSeqID, clsCaseInfoVO p_objCaseInfo, string p_strDeptId)
        {
            if (string.IsNullOrEmpty(p_strDeptId))
                return 1;
            DataTable dtbWaiting;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) from t_emr_reviewverify where caseseqid_chr = ? and hjalririaid_chr = ? and status_int = 0",
                out dtbWaiting, p_strCaseSeqID, p_strHjalririaID);
            if (lngRes <= 0 || Convert.ToInt64(dtbWaiting.Rows[0][0]) > 0)
                return lngRes;
            bool blnQueued;
            lngRes = Emr.CheckRoom.Svc.clsEmrReviewQueue.s_lngQueue(p_strHjalririaID, p_strCaseSeqID, p_objCaseInfo.m_strCaseID, p_objCaseInfo.m_strRegsterID,
                p_strDeptId, 1, out blnQueued);
            return lngRes;
        }

        /// <summary>
        /// 病人按某病历ID写的各份病历（不含内容），按创建时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInfoListWithoutXaml(string p_strHjalririaID, string p_strCaseID, string p_strRegsterID, ref clsCaseInfoVO[] p_objArrVO)
        {
            return clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, false, "and caseid_chr = ? and registerid_chr = ?", out p_objArrVO,
                p_strCaseID, p_strRegsterID);
        }
        /// <summary>
        /// 作废一份病历 (按病历流水号)
        /// </summary>
        [AutoComplete]
        public long m_lngCancelCase(string p_strHjalririaID, string p_strCaseSeqID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_case set status_int = 10, modifydate_dat = ? where caseseqid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                DateTime.Now, p_strCaseSeqID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo)
        {
            return m_lngCancelCase(p_strHjalririaID, p_objCaseInfo.m_strCaseSeqID);
        }

        /// <summary>
        /// 把病历存为整页模板 (未审核, 个人模板)
        /// </summary>
        [AutoComplete]
        public long m_lngAddPageTempl(string p_strHjalririaID, clsPageTempl p_objPageTempl)
        {
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_pagetemplate", out lngSeq);
            if (lngRes <= 0)
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_pagetemplate
    (templateid_chr, hjalririaid_chr, caseid_chr, creatorid_chr, deptid_chr, description_vchr, templatename_vchr, casexaml_txt, createdate_dat, status_int, templatekind_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)", lngSeq.ToString("0000000000"), p_strHjalririaID, p_objPageTempl.m_strCaseID, p_objPageTempl.m_strCreator_vchr,
                p_objPageTempl.m_strDept_vchr, p_objPageTempl.m_strDescription_vchr, p_objPageTempl.m_strTemplateName, p_objPageTempl.m_strCaseXaml,
                p_objPageTempl.m_dtmcreate_dat == DateTime.MinValue ? DateTime.Now : p_objPageTempl.m_dtmcreate_dat, p_objPageTempl.m_intStatus);
        }

        /// <summary>
        /// 记下对病历的一次操作 (阅读、创建、修改、审核、打印、归档、作废)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertEventLog(string p_strHjalririaID, clsEventInfoVO p_objEventInfo)
        {
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_eventlog", out lngSeq);
            if (lngRes <= 0)
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_eventlog
    (eventid_chr, hjalririaid_chr, eventtime_dat, creatorid_chr, operationtype_int, caseseqid_chr, remarks_vchr)
values (?, ?, ?, ?, ?, ?, ?)", lngSeq.ToString(), p_strHjalririaID,
                p_objEventInfo.m_dtmEventTime == DateTime.MinValue ? DateTime.Now : p_objEventInfo.m_dtmEventTime, p_objEventInfo.m_strEventCreator,
                p_objEventInfo.m_intOperationType, p_objEventInfo.m_strCaseSeqId, p_objEventInfo.m_strRemarks);
        }
    }
}
