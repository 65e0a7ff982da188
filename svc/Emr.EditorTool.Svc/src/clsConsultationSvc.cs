using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 会诊 (录入器里写的会诊单, 116 会诊管理): 会诊单以 病人病历模板 (caseid_chr) + 就诊 为键 (t_emr_consultation);
    /// 0 未回复, 1 已回复。受邀科室医生看到本科室未回复的会诊, 打开会诊单病历, 回复并写回病历内容
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsConsultationSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 就诊的这份会诊单是否已有会诊记录
        /// </summary>
        [AutoComplete]
        public bool m_blnIsCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId)
        {
            DataTable dtbValue;
            clsParameterSqlTool.s_lngQuery("select 1 from t_emr_consultation where hjalririaid_chr = ? and caseid_chr = ? and registerid_chr = ?",
                out dtbValue, p_strHjalririaID, p_strCaseTemplateId, p_strRegisterId);
            return dtbValue != null && dtbValue.Rows.Count > 0;
        }

        /// <summary>
        /// 就诊这一模板的病历 (带内容), 最近建立的一份
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, out clsCaseInfoVO p_objCaseInfo)
        {
            clsCaseInfoVO[] objCaseArr;
            long lngRes = clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, true, "and caseid_chr = ? and registerid_chr = ?", out objCaseArr, p_strCaseTemplateId, p_strRegisterId);
            p_objCaseInfo = objCaseArr.Length > 0 ? objCaseArr[objCaseArr.Length - 1] : null;
            return lngRes;
        }

        /// <summary>
        /// 员工所属的科室 (部门属性 0000002), p_blnJustInPatient 时仅住院
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByEmp(string p_strHjalririaID, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t2.deptid_chr, t2.deptname_vchr, t2.code_vchr, t2.attributeid
  from t_bse_deptemp t1, t_bse_deptdesc t2
 where t1.deptid_chr = t2.deptid_chr and t1.hjalririaid_chr = t2.hjalririaid_chr and t2.status_int = 1 and t2.attributeid = '0000002'
   and t1.empid_chr = ? and t1.hjalririaid_chr = ?" + (p_blnJustInPatient ? " and t2.inpatientoroutpatient_int = 1" : "") + " order by t2.code_vchr",
                out p_dtbValue, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 这些科室收到而未回复的会诊, 按发出时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetNoReplyData(string p_strHjalririaID, List<string> p_lstDeptID, out List<clsConsultationVO> p_listCon)
        {
            p_listCon = new List<clsConsultationVO>();
            if (p_lstDeptID == null || p_lstDeptID.Count == 0)
                return 1;
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_lstDeptID);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.*, p.lastname_vchr, p.sex_chr, b.code_chr, rd.deptname_vchr requestdeptname, sd.deptname_vchr receivedeptname,
       dd.lastname_vchr directorname, de.lastname_vchr doctorname
  from t_emr_consultation c
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc rd on rd.deptid_chr = c.requestdeptid_chr and rd.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc sd on sd.deptid_chr = c.receivedeptid_chr and sd.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_employee dd on dd.empid_chr = c.divisiondirectorid_chr and dd.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_employee de on de.empid_chr = c.doctorid_chr and de.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ? and c.status_int = 0 and c.receivedeptid_chr in (" + string.Join(", ", p_lstDeptID.ConvertAll(s => "?")) + ") order by c.senddate_dat",
                out dtbValue, lstValue.ToArray());
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_listCon.Add(new clsConsultationVO
                {
                    m_strRegisterID = dr["registerid_chr"].ToString(), m_strCaseID = dr["caseid_chr"].ToString(), m_strBedNo = dr["code_chr"].ToString(),
                    m_strPatientName = dr["lastname_vchr"].ToString(), m_strPatientSex = dr["sex_chr"].ToString(),
                    m_strRequestDeptID = dr["requestdeptid_chr"].ToString(), m_strReceiveDeptID = dr["receivedeptid_chr"].ToString(),
                    m_strDivisionDirectorID = dr["divisiondirectorid_chr"].ToString(), m_strDoctorID = dr["doctorid_chr"].ToString(),
                    m_intStatus = Convert.ToInt32(dr["status_int"]), m_datSendDate = dr["senddate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["senddate_dat"]),
                    m_strConsultationTime = dr["consultationtime_vchr"].ToString(),
                    m_intConsultationTime = dr["consultationtime_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["consultationtime_int"]),
                    m_strRequestdeptname = dr["requestdeptname"].ToString(), m_strReceivedeptname = dr["receivedeptname"].ToString(),
                    m_strDivisionDirectorname = dr["directorname"].ToString(), m_strDoctorname = dr["doctorname"].ToString()
                });
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 会诊 (修改): 保存会诊单时新增或改会诊记录, 受邀科室回复 (回复人、内容、时间, 已回复) 并写回会诊单病历的内容。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsConsultationSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngInsertConsultation(string p_strHjalririaID, clsConsultationVO p_objConsultation)
        {
            clsConsultationVO c = p_objConsultation;
            if (c == null || string.IsNullOrEmpty(c.m_strCaseID) || string.IsNullOrEmpty(c.m_strRegisterID))
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_consultation (hjalririaid_chr, caseid_chr, registerid_chr, requestdeptid_chr, receivedeptid_chr,
       divisiondirectorid_chr, doctorid_chr, status_int, senddate_dat, consultationtime_vchr, consultationtime_int) values (?, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?)",
                p_strHjalririaID, c.m_strCaseID, c.m_strRegisterID, c.m_strRequestDeptID, c.m_strReceiveDeptID, c.m_strDivisionDirectorID, c.m_strDoctorID,
                c.m_datSendDate == DateTime.MinValue ? DateTime.Now : c.m_datSendDate, c.m_strConsultationTime, c.m_intConsultationTime);
        }

        /// <summary>
        /// 改未回复的会诊 (再次保存会诊单时)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdRealConsultation(string p_strHjalririaID, clsConsultationVO p_objConsultation)
        {
            clsConsultationVO c = p_objConsultation;
            if (c == null)
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_consultation set requestdeptid_chr = ?, receivedeptid_chr = ?, divisiondirectorid_chr = ?, doctorid_chr = ?,
       consultationtime_vchr = ?, consultationtime_int = ? where hjalririaid_chr = ? and caseid_chr = ? and registerid_chr = ? and status_int = 0",
                c.m_strRequestDeptID, c.m_strReceiveDeptID, c.m_strDivisionDirectorID, c.m_strDoctorID, c.m_strConsultationTime, c.m_intConsultationTime,
                p_strHjalririaID, c.m_strCaseID, c.m_strRegisterID);
        }

        /// <summary>
        /// 回复: 会诊记为已回复, 会诊单病历 (最近的一份) 的内容换为并入回复后的内容
        /// </summary>
        [AutoComplete]
        public long m_lngUpd(string p_strHjalririaID, string p_replydoctor, string p_replycontent, DateTime p_replydate, string p_richText, string p_strRegisterId, string p_strCaseID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_consultation set replydoctor_vchr = ?, replycontent_txt = ?, replydate_dat = ?, status_int = 1
 where hjalririaid_chr = ? and caseid_chr = ? and registerid_chr = ?", p_replydoctor, p_replycontent, p_replydate, p_strHjalririaID, p_strCaseID, p_strRegisterId);
            clsCaseInfoVO objCase;
            if (lngRes > 0 && new clsConsultationSvc().m_lngGetCaseInfo(p_strHjalririaID, p_strCaseID, p_strRegisterId, out objCase) > 0 && objCase != null)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_case set casexaml_txt = ? where caseseqid_chr = ? and hjalririaid_chr = ?",
                    p_richText, objCase.m_strCaseSeqID, p_strHjalririaID);
            }
            return lngRes;
        }
    }
}
