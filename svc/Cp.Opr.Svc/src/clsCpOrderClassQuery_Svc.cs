using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径医嘱分类查询(088 Inf_clsCpOrderClassQuery_Svc): frmOrderClass 的列表与重名检查, 临床路径管理各阶段的病历
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCpOrderClassQuery_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 科室内是否已有同名分类
        /// </summary>
        [AutoComplete]
        public long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strOrderClass, string p_strDeptID, out bool p_blnIsUsed, string p_strHjalririaID)
        {
            p_blnIsUsed = false;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select cnid_chr from t_cp_orderclass
 where classname_chr = ? and nvl(nullif(deptid_chr, ''), ' ') = nvl(nullif(cast(? as varchar), ''), ' ') and hjalririaid_chr = ?", out dtb, p_strOrderClass, p_strDeptID, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_blnIsUsed = dtb.Rows.Count > 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱分类列表; p_intClass 查询方式: 0 名称, 1 拼音码, 2 五笔码, 3 备注, 4 科室ID, 其他(-1) 全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, int p_intClass, string p_strAppuserid_chr, out clsCpOrderClass_VO[] CpOrderClassArr, string p_strHjalririaID)
        {
            CpOrderClassArr = new clsCpOrderClass_VO[0];
            string strWhere;
            object objValue = "%" + (p_strAppuserid_chr ?? string.Empty) + "%";
            switch (p_intClass)
            {
                case 0: strWhere = " and c.classname_chr like ?"; break;
                case 1: strWhere = " and upper(c.pycode_chr) like upper(?)"; break;
                case 2: strWhere = " and upper(c.wbcode_chr) like upper(?)"; break;
                case 3: strWhere = " and c.remarks_vchr like ?"; break;
                case 4: strWhere = " and c.deptid_chr = ?"; objValue = p_strAppuserid_chr; break;
                default: strWhere = " and cast(? as varchar) is not null"; break;
            }
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.cnid_chr, c.classname_chr, c.code_vchr, c.pycode_chr, c.wbcode_chr, c.isvalid_int, c.remarks_vchr,
       c.deptid_chr, d.deptname_vchr
  from t_cp_orderclass c
  left join t_bse_deptdesc d on d.deptid_chr = c.deptid_chr and d.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ?" + strWhere + @"
 order by c.cnid_chr", out dtb, p_strHjalririaID, objValue);
            if (lngRes < 0) return lngRes;
            List<clsCpOrderClass_VO> lst = new List<clsCpOrderClass_VO>();
            foreach (DataRow dr in dtb.Rows)
            {
                clsCpOrderClass_VO vo = new clsCpOrderClass_VO();
                vo.strCnid = dr["cnid_chr"].ToString();
                vo.strClassName = dr["classname_chr"].ToString();
                vo.strCode = dr["code_vchr"].ToString();
                vo.strPYCode = dr["pycode_chr"].ToString();
                vo.strWBCode = dr["wbcode_chr"].ToString();
                vo.intIsValid = dr["isvalid_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["isvalid_int"]);
                vo.strRemarks = dr["remarks_vchr"].ToString();
                vo.strAttributionDeptid = dr["deptid_chr"].ToString();
                vo.strDeptName = dr["deptname_vchr"].ToString();
                lst.Add(vo);
            }
            CpOrderClassArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 路径一个阶段的病历(临床路径管理): emrid_vchr, emrname_vchr, emrtype_int, casetype_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, out DataTable p_dtEmr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select emrid_vchr, emrname_vchr, emrtype_int, casetype_vchr, emrnodeno_int
  from t_cp_emr
 where cpid_vchr = ? and emrnodeno_int = ? and hjalririaid_chr = ?
 order by emrtype_int, emrid_vchr", out p_dtEmr, p_strCpId, p_intCpNode, p_strHjalririaID);
        }
    }
}
