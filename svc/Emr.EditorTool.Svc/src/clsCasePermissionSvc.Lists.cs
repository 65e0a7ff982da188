using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历权限 (116 设置病历权限): 可授权的科室、角色、员工 (全部或按名称), 一个节点已设的权限行; 读、删除权限的判断; 可否在目录下新增
    /// </summary>
    public partial class clsCasePermissionSvc
    {
        [AutoComplete]
        public bool m_blnCheckReadPermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseTemplateID, p_strNodeId, p_intNodeType, p_strEmpId, out blnAll);
            if (blnAll)
                return true;
            if (obj == null && p_intNodeType != 2)
                return m_blnIsHaveReadPermission(p_strEmpId, p_strCaseTemplateID, p_strHjalririaID);
            return obj != null && obj.m_intIsReadable == 1;
        }

        [AutoComplete]
        public bool m_blnCheckDeletePermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseTemplateID, p_strNodeId, p_intNodeType, p_strEmpId, out blnAll);
            if (blnAll)
                return true;
            if (obj == null && p_intNodeType != 2)
                return m_blnIsHaveDeletePermission(p_strEmpId, p_strCaseTemplateID, p_strHjalririaID);
            return obj != null && obj.m_intIsDeleteable == 1;
        }

        /// <summary>
        /// 可否在目录下新增: 根目录与公共目录 (没有建立人) 人人可以, 医生自建的目录只有建立人可以
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckAddPermissionOfParent(string p_strHjalririaID, string p_strNodeId, string p_strEmpId)
        {
            if (string.IsNullOrEmpty(p_strNodeId) || p_strNodeId == "0")
                return true;
            DataTable dtbValue;
            clsParameterSqlTool.s_lngQuery("select empid_chr from t_emr_casenode where casenodeid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                out dtbValue, p_strNodeId, p_strHjalririaID);
            if (dtbValue == null || dtbValue.Rows.Count == 0)
                return false;
            string strOwner = dtbValue.Rows[0]["empid_chr"].ToString();
            return strOwner == "" || strOwner == p_strEmpId;
        }

        private static long s_lngGetDepts(string p_strHjalririaID, string p_strName, out clsDeptMini_VO[] p_objDeptArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ? and status_int = 1
   and attributeid in ('0000002', '0000003') and deptname_vchr like ? order by code_vchr, deptid_chr", out dtbValue, p_strHjalririaID, "%" + (p_strName ?? "") + "%");
            List<clsDeptMini_VO> lst = new List<clsDeptMini_VO>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsDeptMini_VO { m_strDeptId = dr["deptid_chr"].ToString(), m_strDeptName = dr["deptname_vchr"].ToString() });
            p_objDeptArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAllDept(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsDeptMini_VO[] p_objDeptArr)
        {
            return s_lngGetDepts(p_strHjalririaID, null, out p_objDeptArr);
        }

        [AutoComplete]
        public long m_lngGetDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptName, out clsDeptMini_VO[] p_objDeptArr)
        {
            return s_lngGetDepts(p_strHjalririaID, p_strDeptName, out p_objDeptArr);
        }

        private static long s_lngGetEmps(string p_strHjalririaID, string p_strNoOrName, out clsEmpMini_V0[] p_objEmpArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr,
       (select string_agg(d.deptname_vchr, ',' order by d.deptid_chr) from t_bse_deptemp de join t_bse_deptdesc d on d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
         where de.empid_chr = e.empid_chr and de.hjalririaid_chr = e.hjalririaid_chr) deptnames
  from t_bse_employee e where e.hjalririaid_chr = ? and e.status_int = 1 and (e.empno_chr like ? or e.lastname_vchr like ?) order by e.empno_chr",
                out dtbValue, p_strHjalririaID, "%" + (p_strNoOrName ?? "") + "%", "%" + (p_strNoOrName ?? "") + "%");
            List<clsEmpMini_V0> lst = new List<clsEmpMini_V0>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsEmpMini_V0 { m_strEmpId = dr["empid_chr"].ToString(), m_strEmpNo = dr["empno_chr"].ToString(), m_strEmpName = dr["lastname_vchr"].ToString(),
                    m_strEmpDeptName = dr["deptnames"] == DBNull.Value ? new string[0] : dr["deptnames"].ToString().Split(',') });
            p_objEmpArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAllEmpInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmpMini_V0[] p_objEmpArr)
        {
            return s_lngGetEmps(p_strHjalririaID, null, out p_objEmpArr);
        }

        /// <summary>
        /// 工号或姓名含所给文字的员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpNoOrName, out clsEmpMini_V0[] p_objEmpArr)
        {
            return s_lngGetEmps(p_strHjalririaID, p_strEmpNoOrName, out p_objEmpArr);
        }

        private static long s_lngGetRoles(string p_strHjalririaID, string p_strName, out clsRole_VO[] p_objRoleArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.roleid_chr, r.name_vchr, r.desc_vchr, d.deptname_vchr from t_sys_role r
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.name_vchr like ? order by r.roleid_chr", out dtbValue, p_strHjalririaID, "%" + (p_strName ?? "") + "%");
            List<clsRole_VO> lst = new List<clsRole_VO>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsRole_VO { m_strRoleId = dr["roleid_chr"].ToString(), m_strRoleName = dr["name_vchr"].ToString(), m_strRoleDesc = dr["desc_vchr"].ToString(),
                    m_strRoleDeptNmae = dr["deptname_vchr"].ToString() });
            p_objRoleArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAllRole(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsRole_VO[] p_objRoleArr)
        {
            return s_lngGetRoles(p_strHjalririaID, null, out p_objRoleArr);
        }

        [AutoComplete]
        public long m_lngGetRole(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRoleName, out clsRole_VO[] p_objRoleArr)
        {
            return s_lngGetRoles(p_strHjalririaID, p_strRoleName, out p_objRoleArr);
        }

        /// <summary>
        /// 一个节点 (模板 2; 段落 3 / 文本块 4 另按其号) 已设的各权限行
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByCaseId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_strParaOrBlockId, int p_intNodeType, out List<clsCasePermissionVO> p_objCasePerArr)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strCaseId, p_intNodeType };
            string strWhere = "and p.caseid_chr = ? and p.nodetype_int = ?";
            if (p_intNodeType != 2 && !string.IsNullOrEmpty(p_strParaOrBlockId))
            {
                strWhere += " and p.paraorblockid_chr = ?";
                lstParam.Add(p_strParaOrBlockId);
            }
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPermissionSql + strWhere + " order by p.reltype_chr, p.seq_chr", out dtbValue, lstParam.ToArray());
            p_objCasePerArr = new List<clsCasePermissionVO>();
            foreach (DataRow dr in dtbValue.Rows)
                p_objCasePerArr.Add(s_objPermission(dr));
            return lngRes;
        }
    }
}
