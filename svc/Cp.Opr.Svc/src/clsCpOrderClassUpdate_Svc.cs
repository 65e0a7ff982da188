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
    }
}
