using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Rpt.Svc
{
    public partial class clsHISDoctorAdviceNoTransation_Svc
    {
        /// <summary>
        /// 护士能查看的科室: 员工所在的科室(t_bse_deptemp), 在用的, 默认护理单元在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, String p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr, d.attributeid
  from t_bse_deptdesc d
  join t_bse_deptemp e on e.deptid_chr = d.deptid_chr and e.hjalririaid_chr = d.hjalririaid_chr
 where e.empid_chr = ? and d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1
 order by nvl(e.default_nursing_unit_int, 0) desc, d.code_vchr", out p_dtResult, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 作病区对象(编号、ID、名称)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string m_strEmpID, out clsBIHArea[] p_objBIHArea, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = m_lngGetDeptCanAccess(p_objPrincipal, m_strEmpID, out dt, p_strHjalririaID);
            p_objBIHArea = new clsBIHArea[lngRes > 0 ? dt.Rows.Count : 0];
            for (int i = 0; i < p_objBIHArea.Length; i++)
            {
                p_objBIHArea[i] = new clsBIHArea();
                p_objBIHArea[i].m_strAreaID = dt.Rows[i]["deptid_chr"].ToString().Trim();
                p_objBIHArea[i].code = dt.Rows[i]["code_vchr"].ToString().Trim();
                p_objBIHArea[i].m_strAreaName = dt.Rows[i]["deptname_vchr"].ToString().Trim();
            }
            return lngRes;
        }
    }
}
