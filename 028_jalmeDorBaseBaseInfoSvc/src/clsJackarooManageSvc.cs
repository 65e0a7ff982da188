using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 实习生管理(027 frmJackarooManage): 实习生是职称为"实习…"(类型字典 职称)的员工, 按所在病区(t_bse_deptemp)列出; 改其姓名、性别、密码
    /// </summary>
    [ObjectPooling(true), Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsJackarooManageSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 病区的在职实习生
        /// </summary>
        [AutoComplete]
        public long m_lngFindJackarooByDeptID(IPrincipal p_objPrincipal, string p_strDeptId, string p_strHjalririaID, out clsEmployee_VO[] p_objResultArr)
        {
            p_objResultArr = new clsEmployee_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.sex_chr, a.psw_chr, a.technicalrank_chr
  from t_bse_employee a
 where a.hjalririaid_chr = ? and a.status_int = 1 and a.technicalrank_chr like '实习%'
   and exists (select 1 from t_bse_deptemp b where b.empid_chr = a.empid_chr and b.hjalririaid_chr = a.hjalririaid_chr and b.deptid_chr = ? and b.end_dat is null)
 order by a.empno_chr", out dtbResult, p_strHjalririaID, p_strDeptId);
            if (lngRes <= 0 || dtbResult == null)
            {
                return lngRes;
            }
            p_objResultArr = new clsEmployee_VO[dtbResult.Rows.Count];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                DataRow dr = dtbResult.Rows[i];
                p_objResultArr[i] = new clsEmployee_VO();
                p_objResultArr[i].m_strEMPID_CHR = dr["empid_chr"].ToString();
                p_objResultArr[i].m_strEMPNO_CHR = dr["empno_chr"].ToString();
                p_objResultArr[i].m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString();
                p_objResultArr[i].m_strSEX_CHR = dr["sex_chr"].ToString();
                p_objResultArr[i].m_strPSW_CHR = dr["psw_chr"].ToString();
                p_objResultArr[i].m_strTECHNICALRANK_CHR = dr["technicalrank_chr"].ToString();
                p_objResultArr[i].m_strHjalririaId_CHR = p_strHjalririaID;
            }
            return 1;
        }

        /// <summary>
        /// 改实习生的姓名、性别、密码, 记下操作员
        /// </summary>
        [AutoComplete]
        public long m_lngModifyJackarooInfo(IPrincipal p_objPrincipal, string p_strOperatorID, clsEmployee_VO p_objEmpVO, string p_strEmpID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_employee set lastname_vchr = ?, sex_chr = ?, psw_chr = ?, operatorid_chr = ? where empid_chr = ? and hjalririaid_chr = ?",
                p_objEmpVO.m_strLASTNAME_VCHR, p_objEmpVO.m_strSEX_CHR, p_objEmpVO.m_strPSW_CHR, p_strOperatorID, p_strEmpID, p_strHjalririaId);
        }
    }
}
