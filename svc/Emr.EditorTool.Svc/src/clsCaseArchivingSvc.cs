using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历归档 (查询): 科室某段时间出院的病人及其归档状态, 某次住院是否已归档
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCaseArchivingSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 出院科室在出院时间段内的病人 (p_CaseType: 全部、已归档、未归档)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSepcifyDeptArchivingOutPatient(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_CaseType,
            DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult)
        {
            string strArchived = p_CaseType == "已归档" ? " and a.archivedstatus_int in (1, 2)"
                : p_CaseType == "未归档" ? " and (a.archivedstatus_int is null or a.archivedstatus_int not in (1, 2))" : "";
            return clsParameterSqlTool.s_lngQuery(@"select l.registerid_chr, p.lastname_vchr, p.sex_chr, r.inpatient_dat, l.outhjalriria_dat, d.deptname_vchr deptname,
       a.archivedid_int, a.archivedstatus_int, a.archiveuser_chr, e.lastname_vchr archiveusername, a.archiveddate_dat, r.inpatientid_chr hisinpatientid_chr
  from t_opr_bih_leave l
  join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = l.outdeptid_chr and d.hjalririaid_chr = l.hjalririaid_chr
  left join t_emr_casearchiving a on a.registerid_chr = l.registerid_chr and a.hjalririaid_chr = l.hjalririaid_chr and a.status_int = 1
  left join t_bse_employee e on e.empid_chr = a.archiveuser_chr and e.hjalririaid_chr = a.hjalririaid_chr
 where l.hjalririaid_chr = ? and l.status_int = 1 and l.outdeptid_chr = ? and l.outhjalriria_dat between ? and ?" + strArchived + @"
 order by l.outhjalriria_dat", out p_dtbResult, p_strHjalririaID, p_strDeptID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 此次住院的病历已归档时返回 &gt;0 (其归档号), 否则 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetSepcifyDeptArchivingOutPatient(string p_strHjalririaID, string p_strRegisterID)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select archivedid_int from t_emr_casearchiving
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and archivedstatus_int in (1, 2)", out dtbValue, p_strRegisterID, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return dtbValue.Rows.Count > 0 ? Convert.ToInt64(dtbValue.Rows[0][0]) : 0;
        }
    }

    /// <summary>
    /// 病历归档 (修改): 归档 (带回归档时间与各归档号), 取消归档。返回值 &gt;0 成功。
    /// 不是 ServicedComponent: Mono 的远程调用代理传不回 out DateTime? 参数 (m_lngArchiving 的归档时间), 调用在进入方法前即失败
    /// </summary>
    public partial class clsCaseArchivingSvc_Modify
    {
        public long m_lngArchiving(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, long[] p_lngArchivedIDArr, string[] p_strRegisterIDArr,
            DateTime[] p_dtmOutDateArr, out DateTime? p_dtmArcheTime, out long[] p_strArchiveIds)
        {
            p_dtmArcheTime = null;
            p_strArchiveIds = null;
            DateTime dtmNow = DateTime.Now;
            List<long> lstIds = new List<long>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_strRegisterIDArr != null && i < p_strRegisterIDArr.Length; i++)
            {
                long lngId = p_lngArchivedIDArr != null && i < p_lngArchivedIDArr.Length ? p_lngArchivedIDArr[i] : 0;
                if (lngId > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_casearchiving set archivedstatus_int = 1, archiveddate_dat = ?, archiveuser_chr = ?
 where archivedid_int = ? and hjalririaid_chr = ?", dtmNow, p_strEmpID, lngId, p_strHjalririaID);
                }
                else
                {
                    lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_casearchiving", out lngId);
                    if (lngRes > 0)
                        lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casearchiving
    (archivedid_int, hjalririaid_chr, registerid_chr, archivedstatus_int, archiveddate_dat, archiveuser_chr, outhjalriria_dat, status_int)
values (?, ?, ?, 1, ?, ?, ?, 1)", lngId, p_strHjalririaID, p_strRegisterIDArr[i], dtmNow, p_strEmpID,
                            p_dtmOutDateArr != null && i < p_dtmOutDateArr.Length ? (object)p_dtmOutDateArr[i] : null);
                }
                lstIds.Add(lngId);
            }
            if (lngRes > 0)
            {
                p_dtmArcheTime = dtmNow;
                p_strArchiveIds = lstIds.ToArray();
            }
            return lngRes;
        }

        public long m_lngCancelArchiving(string p_strHjalririaID, IPrincipal p_objPrincipal, long[] p_lngArchivedIDArr, string p_strEMPID, string[] p_strRegisterIDArr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_lngArchivedIDArr != null && i < p_lngArchivedIDArr.Length; i++)
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_casearchiving set archivedstatus_int = -1, archiveddate_dat = ?, archiveuser_chr = ?
 where archivedid_int = ? and hjalririaid_chr = ?", DateTime.Now, p_strEMPID, p_lngArchivedIDArr[i], p_strHjalririaID);
            return lngRes;
        }
    }
}
