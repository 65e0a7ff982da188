using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径医嘱分类更新(088 Inf_clsCpOrderClassUpdate_Svc): frmOrderClass 的新增、修改、删除
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCpOrderClassUpdate_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增分类, 分类ID取 max+1 并写回 objSaveVO.strCnid
        /// </summary>
        [AutoComplete]
        public long m_lngDoAddNewOrderClass(IPrincipal p_objPrincipal, clsCpOrderClass_VO objSaveVO, string p_strHjalririaID)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select lpad(to_char(nvl(max(to_number(cnid_chr)), 0) + 1), 6, '0') from t_cp_orderclass where hjalririaid_chr = ?", out dtb, p_strHjalririaID);
            if (lngRes < 0 || dtb.Rows.Count == 0) return -1;
            objSaveVO.strCnid = dtb.Rows[0][0].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_orderclass (cnid_chr, hjalririaid_chr, classname_chr, code_vchr, pycode_chr, wbcode_chr, isvalid_int, remarks_vchr, deptid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?)", objSaveVO.strCnid, p_strHjalririaID, objSaveVO.strClassName, objSaveVO.strCode, objSaveVO.strPYCode, objSaveVO.strWBCode,
                objSaveVO.intIsValid, objSaveVO.strRemarks, objSaveVO.strAttributionDeptid);
            return lngRes < 0 ? lngRes : 1;
        }

        [AutoComplete]
        public long m_lngDoChangeOrderClass(IPrincipal p_objPrincipal, clsCpOrderClass_VO objSaveVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_cp_orderclass
   set classname_chr = ?, code_vchr = ?, pycode_chr = ?, wbcode_chr = ?, isvalid_int = ?, remarks_vchr = ?, deptid_chr = ?
 where cnid_chr = ? and hjalririaid_chr = ?", out lngAffected, objSaveVO.strClassName, objSaveVO.strCode, objSaveVO.strPYCode, objSaveVO.strWBCode,
                objSaveVO.intIsValid, objSaveVO.strRemarks, objSaveVO.strAttributionDeptid, objSaveVO.strCnid, p_strHjalririaID);
            return lngRes < 0 ? lngRes : lngAffected;
        }

        [AutoComplete]
        public long m_lngDelOrderClass(IPrincipal p_objPrincipal, clsCpOrderClass_VO objSaveVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_cp_orderclass where cnid_chr = ? and hjalririaid_chr = ?", out lngAffected, objSaveVO.strCnid, p_strHjalririaID);
            return lngRes < 0 ? lngRes : lngAffected;
        }

        #region 阶段的诊疗、护理工作签入(临床路径管理), 医嘱补签
        private static long s_lngAddWork(int p_intType, string strCpPath, int intCpNode, string m_strRegisterId, System.Collections.Generic.List<string> lstWork, string m_strEmpID, string p_strHjalririaID)
        {
            foreach (string strWork in lstWork)
            {
                long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_workmark (registerid_chr, hjalririaid_chr, cpid_vchr, node_int, worktype_int, work_vchr, empid_chr, mark_dat)
values (?, ?, ?, ?, ?, ?, ?, ?)", m_strRegisterId, p_strHjalririaID, strCpPath, intCpNode, p_intType, strWork, m_strEmpID, DateTime.Now);
                if (lngRes < 0) return lngRes;
            }
            return 1;
        }

        /// <summary>
        /// 签入本阶段的护理工作
        /// </summary>
        [AutoComplete]
        public long m_lngDoAddNewNurseWork(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, System.Collections.Generic.List<string> lstCpNurseWork, string m_strEmpID, string p_strHjalririaID)
        {
            return s_lngAddWork(2, strCpPath, intCpNode, m_strRegisterId, lstCpNurseWork, m_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 签入本阶段的诊疗工作
        /// </summary>
        [AutoComplete]
        public long m_lngDoAddNewCureWork(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, System.Collections.Generic.List<string> lstCpCureWork, string m_strEmpID, string p_strHjalririaID)
        {
            return s_lngAddWork(1, strCpPath, intCpNode, m_strRegisterId, lstCpCureWork, m_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 补签本阶段未生成医嘱的分类(frmCpOrderMark, 按模板医嘱序号)
        /// </summary>
        [AutoComplete]
        public long m_lngRetroactiveOrder(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, System.Collections.Generic.List<string> lstCpCureWork, string m_strEmpID, string p_strHjalririaID)
        {
            return s_lngAddWork(3, strCpPath, intCpNode, m_strRegisterId, lstCpCureWork, m_strEmpID, p_strHjalririaID);
        }
        #endregion
    }
}
