using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病案借阅 (160 病人详细视图): 可借阅的科室 (t_emr_casehistoryborrowpermit), 出院病人的查询, 医生对病案的借阅申请
    /// (t_emr_casehistoryborrow: 交给所选科室, 0 待审, 1 同意, 2 拒绝及理由)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class PatientDtailViewServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDeptList(string p_strHjalririaID, out DataTable p_dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ? order by deptid_chr", out p_dtbDept, p_strHjalririaID);
        }

        /// <summary>
        /// 可借阅的科室 (chbpid_vchr, PERMISSIONDEPT_VCHR, deptname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPerMitLst(string p_strHjalririaID, out DataTable p_dtbPerMit)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.chbpid_vchr, p.permissiondept_vchr ""PERMISSIONDEPT_VCHR"", d.deptname_vchr
  from t_emr_casehistoryborrowpermit p
  left join t_bse_deptdesc d on d.deptid_chr = p.permissiondept_vchr and d.hjalririaid_chr = p.hjalririaid_chr
 where p.hjalririaid_chr = ? order by p.chbpid_vchr", out p_dtbPerMit, p_strHjalririaID);
        }

        /// <summary>
        /// 加可借阅的科室: 每项 {科室, 医院, 操作人}
        /// </summary>
        [AutoComplete]
        public long m_lngInsertPerMit(List<List<string>> p_lstValue)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_lstValue != null && i < p_lstValue.Count; i++)
            {
                string strId = clsBlockConstraintStore.s_strNextId("P");
                lngRes = strId == null ? -1 : clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casehistoryborrowpermit (chbpid_vchr, permissiondept_vchr, hjalririaid_chr, operatorid_chr, createdate_dat)
 values (?, ?, ?, ?, ?)", strId, p_lstValue[i][0], p_lstValue[i][1], p_lstValue[i][2], DateTime.Now);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelPerMit(List<string> p_lstValue, string p_strHjalririaID)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_lstValue != null && i < p_lstValue.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_casehistoryborrowpermit where chbpid_vchr = ? and hjalririaid_chr = ?", p_lstValue[i], p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 出院病人 (各条件为空时不限; 科室按名称包含): 登记号, 姓名, 性别, 住院号, 入院时间, 出院时间, 出院科室, 出院诊断
        /// </summary>
        [AutoComplete]
        public long m_lngSearchPatientData(string p_strHjalririaID, string p_strInPatientid, string p_strDecName, string p_strInDate1, string p_strInDate2, string p_strOutDate1, string p_strOutDate2,
            string p_strSex, string p_strDeptName1, string p_strDeptName2, string p_strPatientName, out DataTable p_dtbCase)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strWhere = "";
            Action<string, object> Add = (strCondition, objValue) => { strWhere += strCondition; lstValue.Add(objValue); };
            if (!string.IsNullOrEmpty(p_strInPatientid)) Add(" and r.inpatientid_chr = ?", p_strInPatientid);
            if (!string.IsNullOrEmpty(p_strDecName)) Add(" and l.diagnose_vchr like ?", "%" + p_strDecName + "%");
            if (!string.IsNullOrEmpty(p_strInDate1)) Add(" and r.inpatient_dat >= ?", DateTime.Parse(p_strInDate1));
            if (!string.IsNullOrEmpty(p_strInDate2)) Add(" and r.inpatient_dat < ?", DateTime.Parse(p_strInDate2).Date.AddDays(1));
            if (!string.IsNullOrEmpty(p_strOutDate1)) Add(" and l.outhjalriria_dat >= ?", DateTime.Parse(p_strOutDate1));
            if (!string.IsNullOrEmpty(p_strOutDate2)) Add(" and l.outhjalriria_dat < ?", DateTime.Parse(p_strOutDate2).Date.AddDays(1));
            if (!string.IsNullOrEmpty(p_strSex)) Add(" and p.sex_chr = ?", p_strSex);
            if (!string.IsNullOrEmpty(p_strDeptName1)) Add(" and d.deptname_vchr like ?", "%" + p_strDeptName1 + "%");
            if (!string.IsNullOrEmpty(p_strPatientName)) Add(" and p.lastname_vchr like ?", "%" + p_strPatientName + "%");
            return clsParameterSqlTool.s_lngQuery(@"select l.registerid_chr ""登记号"", p.lastname_vchr ""姓名"", p.sex_chr ""性别"", r.inpatientid_chr ""住院号"",
       r.inpatient_dat ""入院时间"", l.outhjalriria_dat ""出院时间"", d.deptname_vchr ""出院科室"", l.diagnose_vchr ""出院诊断""
  from t_opr_bih_leave l
  join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = l.outdeptid_chr and d.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ? and l.status_int = 1" + strWhere + " order by l.outhjalriria_dat desc", out p_dtbCase, lstValue.ToArray());
        }

        /// <summary>
        /// 借阅申请: 每项 {登记号, 借阅科室, 申请人, 申请原因, 医院}, 待审
        /// </summary>
        [AutoComplete]
        public long m_lngInsertBorrow(List<List<string>> p_lstValue)
        {
            long lngRes = p_lstValue == null || p_lstValue.Count == 0 ? 0 : 1;
            for (int i = 0; lngRes > 0 && i < p_lstValue.Count; i++)
            {
                string strId = clsBlockConstraintStore.s_strNextId("B");
                lngRes = strId == null ? -1 : clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casehistoryborrow (borrowid_vchr, registerid_chr, deptid_chr, applicantid_chr, applyreason_vchr,
       hjalririaid_chr, applydate_dat, status_int) values (?, ?, ?, ?, ?, ?, ?, 0)", strId, p_lstValue[i][0], p_lstValue[i][1], p_lstValue[i][2], p_lstValue[i][3], p_lstValue[i][4], DateTime.Now);
            }
            return lngRes;
        }

        private const string c_strBorrowSql = @"select b.borrowid_vchr ""主键"", b.deptid_chr ""申请科室ID"", d.deptname_vchr ""借阅科室"", e.lastname_vchr ""申请人"",
       b.applydate_dat ""申请时间"", p.lastname_vchr ""审阅病人"", r.inpatientid_chr ""住院号"", b.applyreason_vchr ""申请原因"",
       case b.status_int when 1 then '同意' when 2 then '拒绝' else '待审' end ""状态"", b.refusereason_vchr ""拒绝理由""
  from t_emr_casehistoryborrow b
  left join t_opr_bih_register r on r.registerid_chr = b.registerid_chr and r.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = b.deptid_chr and d.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = b.applicantid_chr and e.hjalririaid_chr = b.hjalririaid_chr
 where b.hjalririaid_chr = ? ";

        /// <summary>
        /// 待审的借阅申请 (各科室; 审核方按 申请科室ID 取本科室的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBorrowtLst(string p_strHjalririaID, out DataTable p_dtbPerMit)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBorrowSql + "and b.status_int = 0 order by b.applydate_dat", out p_dtbPerMit, p_strHjalririaID);
        }

        /// <summary>
        /// 医生本人的借阅申请及其状态, 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplicantBorrowtLst(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtbPerMit)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBorrowSql + "and b.applicantid_chr = ? order by b.applydate_dat desc, b.borrowid_vchr desc", out p_dtbPerMit, p_strHjalririaID, p_strEmpID);
        }

        /// <summary>
        /// 审核待审的申请 (1 同意); p_strRows 为处理的行数, "0" 表示已被处理
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBorrow(string p_strValue, string p_strHjalririaID, int p_intStatus, out string p_strRows)
        {
            return m_lngUpdateBorrowAndReason(p_strValue, p_strHjalririaID, p_intStatus, null, out p_strRows);
        }

        /// <summary>
        /// 审核待审的申请 (2 拒绝, 带理由)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBorrowAndReason(string p_strValue, string p_strHjalririaID, int p_intStatus, string p_strRefuseReason, out string p_strRows)
        {
            long lngRows;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_casehistoryborrow set status_int = ?, refusereason_vchr = ?, checkdate_dat = ?
 where borrowid_vchr = ? and hjalririaid_chr = ? and status_int = 0", out lngRows, p_intStatus, p_strRefuseReason, DateTime.Now, p_strValue, p_strHjalririaID);
            p_strRows = lngRows.ToString();
            return lngRes;
        }
    }
}
