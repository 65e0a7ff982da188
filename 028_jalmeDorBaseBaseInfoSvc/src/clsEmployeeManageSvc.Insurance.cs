using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 员工管理的医保上传 (027): 扩展属性(t_bse_tabcolumnextendvalue)、默认科室(t_bse_deptemp)、医保医师登记编码(t_bse_employee.ins_code_chr/ins_status)
    /// </summary>
    public partial class clsEmployeeManageSvc
    {
        /// <summary>
        /// 一条记录的扩展属性: 列 column_extend_name_chr, column_extend_value_chr
        /// </summary>
        [AutoComplete]
        public long m_lngEmployee_extend(string p_strTableBelong, string p_strID, string p_strHjalririaID, out DataTable dtEmployee)
        {
            return clsParameterSqlTool.s_lngQuery(@"select column_extend_name_chr, column_extend_value_chr
  from t_bse_tabcolumnextendvalue
 where table_belong_chr = ? and table_primarykey_value_chr = ? and hjalririaid_chr = ? and status_int = 1
 order by createtime_dat", out dtEmployee, p_strTableBelong, p_strID, p_strHjalririaID);
        }

        /// <summary>
        /// 员工的默认科室(没有时无行): deptid_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngEmployeeDefultDep(string p_strID, string p_strHjalririaID, out DataTable dtDefult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.deptid_chr, d.deptname_vchr
  from t_bse_deptemp e
  left join t_bse_deptdesc d on d.deptid_chr = e.deptid_chr and d.hjalririaid_chr = e.hjalririaid_chr
 where e.empid_chr = ? and e.hjalririaid_chr = ? and e.default_dept_int = 1", out dtDefult, p_strID, p_strHjalririaID);
        }

        /// <summary>
        /// 医保医师登记(上传)的一行: 员工与其扩展信息(t_bse_employee_emrextend; 没有时无行, 界面请先补充)。
        /// 界面按医保码读的列: AAC006 出生日期(yyyyMMdd), BKA633 医师/药师(界面填), 医师执业范围/级别/类别 akc055/bcc950/bcc955,
        /// 药师类别/执业类别/执业范围 bkc332/bkc333/bkc334, 门诊大病 ckc304(未选为 -1); type 为 "1" 时空值给空串
        /// </summary>
        [AutoComplete]
        public long m_dtEmployee(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out DataTable p_objResult, string type)
        {
            string strSql = @"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.sex_chr, a.empidcard_chr, to_char(a.birthdate_dat, 'yyyymmdd') as ""AAC006"",
       cast('' as varchar(1)) as ""BKA633"", b.empscope_chr as ""akc055"", b.empchieflevel_chr as ""bcc950"", b.empteachlevel_chr as ""bcc955"",
       b.empdrugdoctortype_chr as ""bkc332"", b.empdrugtype_chr as ""bkc333"", b.empdrugscope_chr as ""bkc334"", b.empbigdesease_chr as ""ckc304"",
       b." + c_strExtendColumns.Replace(",", ", b.") + @", a.ins_code_chr as ""bkc320""
  from t_bse_employee a
  join t_bse_employee_emrextend b on b.empid_chr = a.empid_chr
 where a.empid_chr = ? and a.hjalririaid_chr = ?";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out p_objResult, p_strID, p_strHjalririaID);
            if (type == "1")
            {
                foreach (DataRow dr in p_objResult.Rows)
                {
                    foreach (DataColumn dc in p_objResult.Columns)
                    {
                        if (dr.IsNull(dc) && dc.DataType == typeof(string))
                        {
                            dr[dc] = string.Empty;
                        }
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医保医师信息修改、注销、停用的一行: 同 m_dtEmployee, bkc320 为登记编码(未登记为空)
        /// </summary>
        [AutoComplete]
        public long m_dtEmployeeModiy(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out DataTable p_objResult)
        {
            return m_dtEmployee(p_objPrincipal, p_strID, p_strHjalririaID, out p_objResult, "1");
        }

        /// <summary>
        /// 医保医师登记成功后存其登记编码(员工列表的 医保编码/医保状态 列, 状态 1 已登记)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveInsDoctorRegister(string strEmptyID, string strInsDoctorCode)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_employee set ins_code_chr = ?, ins_status = '1' where empid_chr = ?",
                out lngAffected, strInsDoctorCode, strEmptyID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 医保医师注销(strType 3)或停用(4): 该员工登记的编码记为此状态
        /// </summary>
        [AutoComplete]
        public long m_lngStopInsDoctorRegister(string strEmpID, string strInsDoctorCode, string strType)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_employee set ins_status = ? where empid_chr = ? and ins_code_chr = ?",
                out lngAffected, strType, strEmpID, strInsDoctorCode);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }
}
