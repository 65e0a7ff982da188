using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 住院医生站的临床路径医嘱列表(088 frmListCp / clsCtl_CpOrderListManager), 按诊断提示入径(frmEnterTheCpByDiagnosis),
    /// 临床路径表单(按执行过程): 科室的在用路径, 路径的ICD与标准诊断, 阶段的病历, 病历模块菜单
    /// </summary>
    public partial class clsCpSupported_Svc
    {
        private static long s_lngGetCpInfo(string p_strFindCode, string[] p_arrDeptID, out clsCpDict_VO[] p_objCpArr, string p_strHjalririaID)
        {
            p_objCpArr = new clsCpDict_VO[0];
            List<object> lstValue = new List<object>();
            string strFind = "%" + (p_strFindCode ?? string.Empty).Trim().ToUpper() + "%";
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(strFind);
            lstValue.Add(strFind);
            lstValue.Add(strFind);
            string strIn = string.Empty;
            foreach (string strDeptID in p_arrDeptID)
            {
                strIn += strIn == string.Empty ? "?" : ", ?";
                lstValue.Add(strDeptID);
            }
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + jalmeDor.Cp.Dict.Svc.clsCpDictQuerySvc.c_strCpColumns + @"
  from t_cp_main
 where hjalririaid_chr = ? and nvl(isused_int, 1) = 1
   and (upper(cpname_vchr) like ? or upper(cpcode_vchr) like ? or upper(pycode_vchr) like ?)
   and deptid_chr in (" + (strIn == string.Empty ? "null" : strIn) + @")
 order by cpcode_vchr, cpid_vchr", out dtb, lstValue.ToArray());
            if (lngRes > 0)
            {
                List<clsCpDict_VO> lstCp = new List<clsCpDict_VO>();
                foreach (DataRow dr in dtb.Rows)
                {
                    lstCp.Add(jalmeDor.Cp.Dict.Svc.clsCpDictQuerySvc.s_objToCpVO(dr));
                }
                p_objCpArr = lstCp.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 科室的在用路径, 按名称、编码或拼音码查找(frmListCp 的路径名称框)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpInfo(string p_strFindCode, string p_strDeptID, out clsCpDict_VO[] p_objCpArr, string p_strHjalririaID)
        {
            return s_lngGetCpInfo(p_strFindCode, new string[] { p_strDeptID }, out p_objCpArr, p_strHjalririaID);
        }

        /// <summary>
        /// 几个科室的在用路径
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpInfo(string p_strFindCode, string[] p_arrDeptID, out clsCpDict_VO[] p_objCpArr, string p_strHjalririaID)
        {
            return s_lngGetCpInfo(p_strFindCode, p_arrDeptID ?? new string[0], out p_objCpArr, p_strHjalririaID);
        }

        /// <summary>
        /// 路径的ICD10与标准诊断: cpid_vchr, cpname_vchr, icdcode_vchr, diagnose_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpBasicInfoDiag(string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngGetCpBasicInfoDiag(new string[] { strCpId }, out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 几条路径的ICD10与标准诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpBasicInfoDiag(string[] arrCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            string strIn = string.Empty;
            foreach (string strCpId in arrCpId)
            {
                strIn += strIn == string.Empty ? "?" : ", ?";
                lstValue.Add(strCpId);
            }
            return clsParameterSqlTool.s_lngQuery(@"select cpid_vchr, cpname_vchr, icd10_vchr icdcode_vchr, diag_vchr diagnose_vchr
  from t_cp_main
 where hjalririaid_chr = ? and cpid_vchr in (" + (strIn == string.Empty ? "null" : strIn) + @")
 order by cpcode_vchr, cpid_vchr", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 病区下的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpDeptIdByNurseunit(string p_strNurseunit, out string[] arrDeptId, string p_strHjalririaID)
        {
            clsDeptBaseInfoVO[] objDeptArr;
            long lngRes = m_lngGetShortDeptList(p_strNurseunit, out objDeptArr, p_strHjalririaID);
            arrDeptId = objDeptArr == null ? new string[0] : Array.ConvertAll(objDeptArr, o => o.m_strDeptId_chr);
            return lngRes;
        }

        /// <summary>
        /// 路径阶段的病历(t_cp_emr): 病历模板ID、名称、类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpEmrInfoByCpNodeAndCpId(string p_strCpId, int p_intCpNodeId, out List<clsCpEmrDic_VO> p_arrCpEmrVo, string p_strHjalririaID)
        {
            p_arrCpEmrVo = new List<clsCpEmrDic_VO>();
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select emrid_vchr, emrname_vchr, emrtype_int, casetype_vchr from t_cp_emr
 where cpid_vchr = ? and emrnodeno_int = ? and hjalririaid_chr = ? order by emrtype_int, emrid_vchr", out dtb, p_strCpId, p_intCpNodeId, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    clsCpEmrDic_VO vo = new clsCpEmrDic_VO();
                    vo.m_strCpId = p_strCpId;
                    vo.m_intCpEmrNodeNO = p_intCpNodeId;
                    vo.m_strId = dr["emrid_vchr"].ToString();
                    vo.m_strName = dr["emrname_vchr"].ToString();
                    vo.m_intType = dr["emrtype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["emrtype_int"]);
                    vo.m_strCaseType = dr["casetype_vchr"].ToString();
                    p_arrCpEmrVo.Add(vo);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病人已进入的阶段里还没有生成为病人医嘱的路径医嘱: ordernodeno_int, orderseq_vchr, orderdicid_chr, name_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpNoExecuteOrder(string p_strRegisterId, string p_strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.ordernodeno_int, o.orderseq_vchr, o.orderdicid_chr, o.name_vchr
  from t_cp_order o
  join t_opr_cp_executeprocess p on p.registerid_chr = ? and p.cpid_vchr = o.cpid_vchr and p.node_int = o.ordernodeno_int and p.hjalririaid_chr = o.hjalririaid_chr
 where o.cpid_vchr = ? and o.hjalririaid_chr = ?
   and not exists (select 1 from t_opr_cp_nodeordergene g join t_opr_bih_order b on b.orderid_chr = g.orderid_chr
                    where g.registerid_chr = p.registerid_chr and g.cpid_vchr = o.cpid_vchr and g.cpnodeno_int = o.ordernodeno_int
                      and g.hjalririaid_chr = o.hjalririaid_chr and b.orderdicid_chr = o.orderdicid_chr)
 order by o.ordernodeno_int, o.recipeno_int, o.orderseq_vchr", out dtResult, p_strRegisterId, p_strCpId, p_strHjalririaID);
        }

        /// <summary>
        /// 病历模块菜单: 病历模块树(交 120 Emr.ModuleConfig.Svc)中 p_strModuleid 所列的模块, 挂在返回的虚根下
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleInfo_Cp(System.Security.Principal.IPrincipal p_objPrincipal, out clsEmrModuleNode_VO p_objValue, string[] p_strModuleid, string p_strHjalririaID)
        {
            clsEmrModuleNode_VO objAll;
            long lngRes = new jalmeDor.Emr.ModuleConfig.Svc.clsConfigService().m_lngGetModuleInfo_AllUse(p_strHjalririaID, p_objPrincipal, out objAll);
            p_objValue = new clsEmrModuleNode_VO();
            if (objAll != null)
            {
                s_mthFindModules(objAll, new List<string>(p_strModuleid ?? new string[0]), p_objValue.m_ArlChilds);
            }
            return lngRes;
        }

        private static void s_mthFindModules(clsEmrModuleNode_VO p_objNode, List<string> p_lstModuleId, List<clsEmrModuleNode_VO> p_lstFound)
        {
            foreach (clsEmrModuleNode_VO objChild in p_objNode.m_ArlChilds)
            {
                if (objChild.m_ObjCurrentModuleNode != null && p_lstModuleId.Contains(objChild.m_ObjCurrentModuleNode.m_StrModuleId))
                {
                    p_lstFound.Add(objChild);
                }
                else
                {
                    s_mthFindModules(objChild, p_lstModuleId, p_lstFound);
                }
            }
        }

        /// <summary>
        /// 临床路径表单(按执行过程的格式): 同 m_lngGetCpExecuteOrder, 另给病人已进入的最后阶段(dtExeCuteProcess 第一格)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpExecuteOrder3y(string p_strRegisterId, string p_strCpId, out DataTable dtResult, out DataTable dtExeCuteCure, out DataTable dtExeCuteNurse, out DataTable dtVariant, out DataTable dtExeCuteProcess, string p_strHjalririaID)
        {
            dtExeCuteProcess = null;
            long lngRes = m_lngGetCpExecuteOrder(p_strRegisterId, p_strCpId, out dtResult, out dtExeCuteCure, out dtExeCuteNurse, out dtVariant, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select nvl(max(node_int), 0) node_int from t_opr_cp_executeprocess
 where registerid_chr = ? and cpid_vchr = ? and hjalririaid_chr = ?", out dtExeCuteProcess, p_strRegisterId, p_strCpId, p_strHjalririaID);
        }
    }
}
