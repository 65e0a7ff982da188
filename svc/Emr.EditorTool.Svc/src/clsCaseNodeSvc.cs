using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历模板目录 (t_emr_casenode): 公共目录 (没有建立人) 与医生自建的目录; 模板以 caseparentid_chr 挂在目录下 (根为 "0")
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseNodeSvc : clsMiddleTierBase
    {
        internal static long s_lngGetNodes(string p_strWhere, out clsCaseNodeVO[] p_ArrCaseNodes, params object[] p_objParams)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select casenodeid_chr, casenodename_vchr, coalesce(parentid_chr, '0') parentid_chr, nodetype_int
  from t_emr_casenode where hjalririaid_chr = ? and status_int = 1 " + p_strWhere + " order by sort_int, casenodeid_chr", out dtbValue, p_objParams);
            List<clsCaseNodeVO> lst = new List<clsCaseNodeVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsCaseNodeVO obj = new clsCaseNodeVO();
                obj.m_strCaseNodeID = dr["casenodeid_chr"].ToString();
                obj.m_strCaseNodeName = dr["casenodename_vchr"].ToString();
                obj.m_strCaseNodeParentID = dr["parentid_chr"].ToString();
                obj.m_intNodeType = Convert.ToInt32(dr["nodetype_int"]);
                lst.Add(obj);
            }
            p_ArrCaseNodes = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAllCaseNode(string p_strHjalririaID, out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            return s_lngGetNodes("", out p_ArrCaseNodes, p_strHjalririaID);
        }

        /// <summary>
        /// 医生可见的目录: 公共目录与他自建的
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseNodeByEmpID(string p_strHjalririaID, string p_strEmpId, out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            return s_lngGetNodes("and (coalesce(empid_chr, '-') = '-' or empid_chr = ?)", out p_ArrCaseNodes, p_strHjalririaID, p_strEmpId ?? "-");
        }

        /// <summary>
        /// 医生可在其下加目录的目录 (同其可见的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseNodeAdd(string p_strHjalririaID, string p_strEmpId, out clsCaseNodeVO[] p_ArrCaseNodes)
        {
            return m_lngGetCaseNodeByEmpID(p_strHjalririaID, p_strEmpId, out p_ArrCaseNodes);
        }

        [AutoComplete]
        public long m_lngCheckExistNodeNameInParentNodeId(string p_strHjalririaID, string p_strNodeName, string p_strParentNodeId, out bool p_blnIsExist)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select 1 from t_emr_casenode where hjalririaid_chr = ? and status_int = 1 and casenodename_vchr = ?
   and coalesce(parentid_chr, '0') = ?", out dtbValue, p_strHjalririaID, p_strNodeName, string.IsNullOrEmpty(p_strParentNodeId) ? "0" : p_strParentNodeId);
            p_blnIsExist = dtbValue.Rows.Count > 0;
            return lngRes;
        }
    }

    /// <summary>
    /// 病历模板目录 (写)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsCaseNodeSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 加目录 (目录号为空时取新号, 写回)
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseNode(string p_strHjalririaID, string p_strEmpId, string p_strEmpName, ref clsCaseNodeVO p_AddingCaseNode)
        {
            if (p_AddingCaseNode == null || string.IsNullOrEmpty(p_AddingCaseNode.m_strCaseNodeName))
                return -1;
            if (string.IsNullOrEmpty(p_AddingCaseNode.m_strCaseNodeID))
                p_AddingCaseNode.m_strCaseNodeID = clsBlockConstraintStore.s_strNextId("N");
            if (p_AddingCaseNode.m_strCaseNodeID == null)
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casenode (casenodeid_chr, hjalririaid_chr, casenodename_vchr, parentid_chr, nodetype_int, empid_chr, empname_vchr,
       createdate_dat, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, 1)", p_AddingCaseNode.m_strCaseNodeID, p_strHjalririaID, p_AddingCaseNode.m_strCaseNodeName,
                string.IsNullOrEmpty(p_AddingCaseNode.m_strCaseNodeParentID) ? "0" : p_AddingCaseNode.m_strCaseNodeParentID, p_AddingCaseNode.m_intNodeType,
                p_strEmpId, p_strEmpName, DateTime.Now);
        }

        [AutoComplete]
        public long m_lngUpdateCaseNode(string p_strHjalririaID, clsCaseNodeVO p_UpdateingCaseNode)
        {
            if (p_UpdateingCaseNode == null || string.IsNullOrEmpty(p_UpdateingCaseNode.m_strCaseNodeID))
                return -1;
            return clsParameterSqlTool.s_lngExecute("update t_emr_casenode set casenodename_vchr = ?, parentid_chr = ?, nodetype_int = ? where casenodeid_chr = ? and hjalririaid_chr = ?",
                p_UpdateingCaseNode.m_strCaseNodeName, string.IsNullOrEmpty(p_UpdateingCaseNode.m_strCaseNodeParentID) ? "0" : p_UpdateingCaseNode.m_strCaseNodeParentID,
                p_UpdateingCaseNode.m_intNodeType, p_UpdateingCaseNode.m_strCaseNodeID, p_strHjalririaID);
        }

        /// <summary>
        /// 删目录: 其下还有目录或在用的模板时不删 (返回 0)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteCaseNode(string p_strHjalririaID, string p_strCaseNodeId)
        {
            DataTable dtbChild;
            clsParameterSqlTool.s_lngQuery(@"select 1 from t_emr_casenode where parentid_chr = ? and hjalririaid_chr = ? and status_int = 1
 union all select 1 from t_emr_casetemplate where caseparentid_chr = ? and hjalririaid_chr = ? and status_int = 1", out dtbChild,
                p_strCaseNodeId, p_strHjalririaID, p_strCaseNodeId, p_strHjalririaID);
            if (dtbChild.Rows.Count > 0)
                return 0;
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_casenode where casenodeid_chr = ? and hjalririaid_chr = ?", p_strCaseNodeId, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 选择病历模板 (132 uctrlCaseList): 在用的模板, 全部或只取已确认的 (p_blnGetAll false)
    /// </summary>
    public partial class clsDesignModeEditorSvc
    {
        [AutoComplete]
        public long m_lngGetCaseTemplateList(string p_strHjalririaID, out clsCaseTemplateVO[] p_ArrCaseTemplates)
        {
            return clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "", out p_ArrCaseTemplates);
        }

        [AutoComplete]
        public long m_lngGetCaseTemplateListAll(string p_strHjalririaID, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll)
        {
            return clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, p_blnGetAll ? "" : "and ifconfirm_int = 1", out p_ArrCaseTemplates);
        }

        /// <summary>
        /// 某目录下的模板 ("0" 或空为不在目录中的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseTemplateListByParentNodeId(string p_strHjalririaID, string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll)
        {
            return clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "and coalesce(nullif(caseparentid_chr, ''), '0') = ?" + (p_blnGetAll ? "" : " and ifconfirm_int = 1"),
                out p_ArrCaseTemplates, string.IsNullOrEmpty(p_strParentNodeId) ? "0" : p_strParentNodeId);
        }
    }

    /// <summary>
    /// 医生 (或科室) 可写的模板: 模板不限科室, 或属该科室, 或属该员工所在的科室; 再按病历权限 (设了权限的模板要员工可读)
    /// </summary>
    public partial class clsCasePermissionSvc
    {
        private const string c_strDeptWhere = @"and (coalesce(deptid_chr, '') = '' or deptid_chr = ?
   or deptid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = t_emr_casetemplate.hjalririaid_chr))";

        private static clsCaseTemplateVO[] s_objReadable(string p_strHjalririaID, string p_strEmpId, clsCaseTemplateVO[] p_objArr)
        {
            List<clsCaseTemplateVO> lst = new List<clsCaseTemplateVO>();
            foreach (clsCaseTemplateVO t in p_objArr)
            {
                bool blnAll;
                clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, t.m_strCaseID, t.m_strCaseID, 2, p_strEmpId, out blnAll);
                if (blnAll || (obj != null && obj.m_intIsReadable == 1))
                    lst.Add(t);
            }
            return lst.ToArray();
        }

        [AutoComplete]
        public long m_lngGetCaseListByEmpIdALL(string p_strHjalririaID, string p_strEmpId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll)
        {
            long lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, c_strDeptWhere + (p_blnGetAll ? "" : " and ifconfirm_int = 1"), out p_ArrCaseTemplates,
                p_strEmpId ?? "", p_strEmpId ?? "");
            p_ArrCaseTemplates = s_objReadable(p_strHjalririaID, p_strEmpId, p_ArrCaseTemplates);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetCaseListByEmpIdAndParentNodeId(string p_strHjalririaID, string p_strEmpId, string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll)
        {
            long lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, c_strDeptWhere + " and coalesce(nullif(caseparentid_chr, ''), '0') = ?" + (p_blnGetAll ? "" : " and ifconfirm_int = 1"),
                out p_ArrCaseTemplates, p_strEmpId ?? "", p_strEmpId ?? "", string.IsNullOrEmpty(p_strParentNodeId) ? "0" : p_strParentNodeId);
            p_ArrCaseTemplates = s_objReadable(p_strHjalririaID, p_strEmpId, p_ArrCaseTemplates);
            return lngRes;
        }

        /// <summary>
        /// 员工按病历权限可读的在用模板
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseListByPermission(string p_strHjalririaID, string p_strEmpId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll)
        {
            long lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, p_blnGetAll ? "" : "and ifconfirm_int = 1", out p_ArrCaseTemplates);
            p_ArrCaseTemplates = s_objReadable(p_strHjalririaID, p_strEmpId, p_ArrCaseTemplates);
            return lngRes;
        }
    }
}
