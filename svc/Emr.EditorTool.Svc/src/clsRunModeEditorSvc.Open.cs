using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 编辑器打开/保存病历时的查询: 病历状态, 自动保存间隔
    /// </summary>
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 病历 (登记号 + 病历序号) 当前的状态 (列 status_int, commitflag_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseStatusByCaseSeqId(string p_strHjalririaID, string p_strRegisterId, string p_strCaseSeqId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select status_int, commitflag_int from t_emr_case where caseseqid_chr = ? and registerid_chr = ? and hjalririaid_chr = ?",
                out p_dtbResult, p_strCaseSeqId, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 模板可否写多份 (1 可以; 0 每次住院只写一份)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIsOnlyByCase(string p_strCaseID, string p_strHjalririaID, out int p_intResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select coalesce(ismultiple_int, 0) from t_emr_casetemplate where caseid_chr = ? and hjalririaid_chr = ?",
                out dtbValue, p_strCaseID, p_strHjalririaID);
            p_intResult = dtbValue.Rows.Count > 0 ? Convert.ToInt32(dtbValue.Rows[0][0]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 这次住院按该模板已写的 (未作废的) 病历份数
        /// </summary>
        [AutoComplete]
        public long m_lngGetIsExistCaseByPatient(string p_strRegisterID, string p_strCaseId, string p_strHjalririaID, out int p_intResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) from t_emr_case where registerid_chr = ? and caseid_chr = ? and hjalririaid_chr = ? and status_int <> 10",
                out dtbValue, p_strRegisterID, p_strCaseId, p_strHjalririaID);
            p_intResult = dtbValue.Rows.Count > 0 ? Convert.ToInt32(dtbValue.Rows[0][0]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 书写时限的起始时间 (时限的起始表字段, 按登记号); 取不到时为 DateTime.MinValue
        /// </summary>
        [AutoComplete]
        public long m_lngGetTimeLimitStartDate(string p_strHjalririaID, string p_strRegisterId, Emr.EditorValueObject.clsTimeLimitVO p_objTimeLimit, out DateTime p_dtmStartDate)
        {
            DateTime? dtmStart = clsQuanlityControlSvc.s_dtmStart(p_strHjalririaID, p_strRegisterId, p_objTimeLimit);
            p_dtmStartDate = dtmStart ?? DateTime.MinValue;
            return 1;
        }

        /// <summary>
        /// 住院的有效病历 (不含内容), 按创建时间 (132 病历列表)
        /// </summary>
        [AutoComplete]
        public long m_objGetCaseInfoList(string p_strHjalririaID, string p_strRegisterId, out Emr.EditorToolValueObject.clsCaseInfoVO[] p_ArrCaseInfos)
        {
            return clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, false, "and registerid_chr = ?", out p_ArrCaseInfos, p_strRegisterId);
        }

        /// <summary>
        /// 住院各份有效病历的完成状态 (列 caseid_chr, caseseqid_chr, status_int: 1 已提交, 0 未提交), 132 的模板树以此标 完成/未完成
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseFinishStatus(string p_strHjalririaID, string p_strRegisterId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select caseid_chr, caseseqid_chr, case when commitflag_int = 1 then 1 else 0 end status_int
  from t_emr_case where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 order by createdate_dat", out p_dtbResult, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 自动保存的间隔 (分钟, 列 parmvalue_vchr): 系统参数 EMRAUTOSAV; 没有该参数时为空表 (不自动保存)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseAutoSaveTime(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select parmvalue_vchr from t_bse_sysparm where parmcode_chr = 'EMRAUTOSAV' and hjalririaid_chr = ? and status_int = 1",
                out p_dtbResult, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 编辑中的病历: 打开病历的医生占用它 (caseislock_bool, lockdoctor_vchr, lockdate_dat), 别的医生打开时只读
    /// </summary>
    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 按模板为这次住院新建一份病历 (模板的内容为初稿, 未提交); 新病历流水号由 p_strCaseSeqID 带回
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseInfoByMode(string p_strHjalririaID, string p_strRegisterID, string p_strDoctorID, string p_strDeptID, string p_strCaseModeID, out string p_strCaseSeqID)
        {
            p_strCaseSeqID = null;
            Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
            long lngRes = clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_strCaseModeID, true, out objTemplate);
            if (lngRes <= 0 || objTemplate == null || string.IsNullOrEmpty(p_strRegisterID))
                return -1;
            DataTable dtbVisit;
            clsParameterSqlTool.s_lngQuery("select patientid_chr from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?", out dtbVisit, p_strRegisterID, p_strHjalririaID);
            Emr.EditorToolValueObject.clsCaseInfoVO objCase = new Emr.EditorToolValueObject.clsCaseInfoVO();
            objCase.m_strCaseID = objTemplate.m_strCaseID;
            objCase.m_strCaseName = objTemplate.m_strCaseName;
            objCase.m_strCaseXaml = objTemplate.m_strCaseXaml;
            objCase.m_strCaseType = objTemplate.m_strCaseType;
            objCase.m_strTimeLimitID = objTemplate.m_strTimeLimitID;
            objCase.m_strRegsterID = p_strRegisterID;
            objCase.m_strCreatDoctorID = p_strDoctorID;
            objCase.m_strMODIFIEDID = p_strDoctorID;
            objCase.m_strAffiliatedDeptID = p_strDeptID;
            string strSeq = null;
            lngRes = clsEmrCaseQuery.s_lngInsertCase(p_strHjalririaID, objCase, dtbVisit.Rows.Count > 0 ? dtbVisit.Rows[0][0].ToString() : null, 0, ref strSeq);
            if (lngRes > 0)
                p_strCaseSeqID = strSeq;
            return lngRes;
        }

        /// <summary>
        /// 病历的占用情况 (列 CASEISLOCK_BOOL, LOCKDOCTOR_VCHR, LOCKDATE_DAT, STATUS_INT); 病历还没保存时为一行未占用
        /// </summary>
        [AutoComplete]
        public long m_lngGetLockToEditTool(string p_strHjalririaID, string p_strRegisterID, string p_strCaseSeqID, out DataTable p_obj_emrCaseData)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select coalesce(caseislock_bool, 0) caseislock_bool, lockdoctor_vchr, lockdate_dat, status_int
  from t_emr_case where caseseqid_chr = ? and registerid_chr = ? and hjalririaid_chr = ?", out p_obj_emrCaseData, p_strCaseSeqID, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && p_obj_emrCaseData.Rows.Count == 0)
                p_obj_emrCaseData.Rows.Add(0, DBNull.Value, DBNull.Value, DBNull.Value);
            foreach (DataColumn dc in p_obj_emrCaseData.Columns)
                dc.ColumnName = dc.ColumnName.ToUpper();
            return lngRes;
        }

        /// <summary>
        /// 占用 (1) 或放开 (0) 病历; 占用时记下医生与时间
        /// </summary>
        [AutoComplete]
        public long m_updateLockCase(string p_strHjalririaID, string p_strRegisterID, string p_strCaseSeqID, int p_lock_status, string p_lock_doctor)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_case set caseislock_bool = ?, lockdoctor_vchr = ?, lockdate_dat = ?
 where caseseqid_chr = ? and registerid_chr = ? and hjalririaid_chr = ?", p_lock_status, p_lock_status == 1 ? p_lock_doctor : null,
                p_lock_status == 1 ? (object)DateTime.Now : DBNull.Value, p_strCaseSeqID, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 占用病历的医生 (列 EMPID_CHR, LASTNAME_VCHR, PSW_CHR: 编辑器让当前用户以其密码接手)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLockDoctor(string p_str_empID_chr, out DataTable p_objGivenDoctor)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery("select empid_chr, lastname_vchr, psw_chr from t_bse_employee where empid_chr = ?", out p_objGivenDoctor, p_str_empID_chr);
            foreach (DataColumn dc in p_objGivenDoctor.Columns)
                dc.ColumnName = dc.ColumnName.ToUpper();
            return lngRes;
        }
    }
}
