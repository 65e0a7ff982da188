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
    /// 病历权限 (查询): 编辑器打开病历时, 员工对模板及其段落、文本块的权限.
    /// 一行 (t_emr_casepermission) 给一个科室 (reltype '1')、角色 ('2') 或员工 ('3'); 同一节点有多行适用时, 员工的优先, 其次角色, 再次科室.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCasePermissionSvc : clsMiddleTierBase
    {
        internal const string c_strPermissionSql = @"select seq_chr, caseid_chr, paraorblockid_chr, nodetype_int, reltype_chr, relid_chr, relname_vchr, iswriteable_int, isreadable_int,
       isdeleteable_int, isaddable_int, privacy_int, modifyuserid_chr, modifydate_dat
  from t_emr_casepermission p
 where p.hjalririaid_chr = ? ";

        internal static clsCasePermissionVO s_objPermission(DataRow dr)
        {
            clsCasePermissionVO obj = new clsCasePermissionVO();
            obj.m_strSeq = dr["seq_chr"].ToString();
            obj.m_strCaseId = dr["caseid_chr"].ToString();
            obj.m_strParaOrBlockId = dr["paraorblockid_chr"].ToString();
            obj.m_intNodeType = Convert.ToInt32(dr["nodetype_int"]);
            obj.m_strRelType = dr["reltype_chr"].ToString();
            obj.m_strRelId = dr["relid_chr"].ToString();
            obj.m_strRelName = dr["relname_vchr"].ToString();
            obj.m_intIsWriteable = Convert.ToInt32(dr["iswriteable_int"]);
            obj.m_intIsReadable = Convert.ToInt32(dr["isreadable_int"]);
            obj.m_intIsDeleteable = Convert.ToInt32(dr["isdeleteable_int"]);
            obj.m_intIsAddable = Convert.ToInt32(dr["isaddable_int"]);
            obj.m_intPrivacy = Convert.ToInt32(dr["privacy_int"]);
            obj.m_strModifyUserId = dr["modifyuserid_chr"].ToString();
            if (dr["modifydate_dat"] != DBNull.Value)
                obj.m_dtmModifyDate = Convert.ToDateTime(dr["modifydate_dat"]);
            return obj;
        }

        /// <summary>
        /// 员工对一个节点 (模板: 节点类型 2, 节点号为模板号; 段落 3 / 文本块 4: 模板中的段落号/文本块号) 最优先的一行; 模板没有任何权限行时为 null
        /// 且 p_blnUnrestricted 为 true (没有设置权限的模板不限制任何人)
        /// </summary>
        internal static clsCasePermissionVO s_objBestRow(string p_strHjalririaID, string p_strCaseTemplateID, string p_strNodeId, int p_intNodeType, string p_strEmpId, out bool p_blnUnrestricted)
        {
            DataTable dtbAny;
            clsParameterSqlTool.s_lngQuery("select 1 from t_emr_casepermission where hjalririaid_chr = ? and caseid_chr = ? limit 1", out dtbAny, p_strHjalririaID, p_strCaseTemplateID);
            p_blnUnrestricted = dtbAny == null || dtbAny.Rows.Count == 0;
            if (p_blnUnrestricted)
                return null;
            DataTable dtbValue;
            string strNode = p_intNodeType == 2 ? "and p.nodetype_int = 2" : "and p.nodetype_int = ? and p.paraorblockid_chr = ?";
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strCaseTemplateID };
            if (p_intNodeType != 2)
            {
                lstParam.Add(p_intNodeType);
                lstParam.Add(p_strNodeId);
            }
            lstParam.Add(p_strEmpId);
            lstParam.Add(p_strEmpId);
            lstParam.Add(p_strEmpId);
            clsParameterSqlTool.s_lngQuery(c_strPermissionSql + "and p.caseid_chr = ? " + strNode + @"
   and ((p.reltype_chr = '3' and p.relid_chr = ?)
     or (p.reltype_chr = '2' and p.relid_chr in (select roleid_chr from t_sys_emprolemap where empid_chr = ? and hjalririaid_chr = p.hjalririaid_chr))
     or (p.reltype_chr = '1' and p.relid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = p.hjalririaid_chr)))
 order by p.reltype_chr desc, p.seq_chr", out dtbValue, lstParam.ToArray());
            return dtbValue != null && dtbValue.Rows.Count > 0 ? s_objPermission(dtbValue.Rows[0]) : null;
        }

        /// <summary>
        /// 员工可否写这一模板的病历 (模板未设权限时可以)
        /// </summary>
        [AutoComplete]
        public bool m_blnIsHaveWritePermission(string p_strEmpId, string p_strCaseId, string p_strHjalririaID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseId, p_strCaseId, 2, p_strEmpId, out blnAll);
            return blnAll || (obj != null && obj.m_intIsWriteable == 1);
        }

        [AutoComplete]
        public bool m_blnIsHaveReadPermission(string p_strEmpId, string p_strCaseId, string p_strHjalririaID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseId, p_strCaseId, 2, p_strEmpId, out blnAll);
            return blnAll || (obj != null && obj.m_intIsReadable == 1);
        }

        [AutoComplete]
        public bool m_blnIsHaveDeletePermission(string p_strEmpId, string p_strCaseId, string p_strHjalririaID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseId, p_strCaseId, 2, p_strEmpId, out blnAll);
            return blnAll || (obj != null && obj.m_intIsDeleteable == 1);
        }

        /// <summary>
        /// 员工可否写模板中的一个节点 (模板 2, 段落 3, 文本块 4); 节点本身没有适用的行时按模板的
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckWritePermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseTemplateID, p_strNodeId, p_intNodeType, p_strEmpId, out blnAll);
            if (blnAll)
                return true;
            if (obj == null && p_intNodeType != 2)
                return m_blnIsHaveWritePermission(p_strEmpId, p_strCaseTemplateID, p_strHjalririaID);
            return obj != null && obj.m_intIsWriteable == 1;
        }

        /// <summary>
        /// 员工可否看模板的隐私内容: 模板未设权限时可以, 否则要其适用的模板行标了隐私
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckPrivacyPermission(string p_strHjalririaID, string p_strNodeId, string p_strEmpId, string p_strCaseTemplateID)
        {
            bool blnAll;
            clsCasePermissionVO obj = s_objBestRow(p_strHjalririaID, p_strCaseTemplateID, p_strNodeId, 2, p_strEmpId, out blnAll);
            return blnAll || (obj != null && obj.m_intPrivacy == 1);
        }

        /// <summary>
        /// 员工对模板 (节点类型 2)、其各段落 (3)、各文本块 (4) 的权限; 没有适用的行时模板权限为 null, 段落与文本块为空表
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagNBlockPermissionByCaseId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_strEmpId,
            out clsCasePermissionVO p_objCasePermission, out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr)
        {
            p_objCasePermission = null;
            p_objParagPerArr = new List<clsCasePermissionVO>();
            p_objBlockPerArr = new List<clsCasePermissionVO>();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPermissionSql + @"and p.caseid_chr = ?
   and ((p.reltype_chr = '3' and p.relid_chr = ?)
     or (p.reltype_chr = '2' and p.relid_chr in (select roleid_chr from t_sys_emprolemap where empid_chr = ? and hjalririaid_chr = p.hjalririaid_chr))
     or (p.reltype_chr = '1' and p.relid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = p.hjalririaid_chr)))
 order by p.nodetype_int, p.paraorblockid_chr, p.reltype_chr desc, p.seq_chr", out dtbValue, p_strHjalririaID, p_strCaseId, p_strEmpId, p_strEmpId, p_strEmpId);
            // 排序后每个节点的第一行即其最优先的权限
            Dictionary<string, bool> dicSeen = new Dictionary<string, bool>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsCasePermissionVO obj = s_objPermission(dr);
                string strNode = obj.m_intNodeType + "|" + obj.m_strParaOrBlockId;
                if (dicSeen.ContainsKey(strNode))
                    continue;
                dicSeen[strNode] = true;
                if (obj.m_intNodeType == 3)
                    p_objParagPerArr.Add(obj);
                else if (obj.m_intNodeType == 4)
                    p_objBlockPerArr.Add(obj);
                else if (obj.m_intNodeType == 2 && p_objCasePermission == null)
                    p_objCasePermission = obj;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 病历权限 (写)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCasePermissionSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 保存权限行: 没有序号的加为新行 (序号写回), 有序号的改写
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseRel(string p_strHjalririaID, IPrincipal p_objPrincipal, ref List<clsCasePermissionVO> p_objCasePerArr)
        {
            if (p_objCasePerArr == null)
                return -1;
            long lngRes = 1;
            foreach (clsCasePermissionVO p in p_objCasePerArr)
            {
                if (p == null)
                    continue;
                p.m_dtmModifyDate = DateTime.Now;
                if (string.IsNullOrEmpty(p.m_strSeq))
                {
                    p.m_strSeq = clsBlockConstraintStore.s_strNextId("R");
                    if (p.m_strSeq == null)
                        return -1;
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casepermission (seq_chr, hjalririaid_chr, caseid_chr, paraorblockid_chr, nodetype_int, reltype_chr, relid_chr,
       relname_vchr, iswriteable_int, isreadable_int, isdeleteable_int, isaddable_int, privacy_int, modifyuserid_chr, modifydate_dat)
 values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p.m_strSeq, p_strHjalririaID, p.m_strCaseId, p.m_strParaOrBlockId, p.m_intNodeType, p.m_strRelType, p.m_strRelId,
                        p.m_strRelName, p.m_intIsWriteable, p.m_intIsReadable, p.m_intIsDeleteable, p.m_intIsAddable, p.m_intPrivacy, p.m_strModifyUserId, p.m_dtmModifyDate);
                }
                else
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_casepermission set caseid_chr = ?, paraorblockid_chr = ?, nodetype_int = ?, reltype_chr = ?, relid_chr = ?,
       relname_vchr = ?, iswriteable_int = ?, isreadable_int = ?, isdeleteable_int = ?, isaddable_int = ?, privacy_int = ?, modifyuserid_chr = ?, modifydate_dat = ?
 where seq_chr = ? and hjalririaid_chr = ?", p.m_strCaseId, p.m_strParaOrBlockId, p.m_intNodeType, p.m_strRelType, p.m_strRelId, p.m_strRelName, p.m_intIsWriteable,
                        p.m_intIsReadable, p.m_intIsDeleteable, p.m_intIsAddable, p.m_intPrivacy, p.m_strModifyUserId, p.m_dtmModifyDate, p.m_strSeq, p_strHjalririaID);
                }
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 删权限行 (序号)
        /// </summary>
        [AutoComplete]
        public long m_lngDelCaseRel(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strRelIdsArr)
        {
            if (p_strRelIdsArr == null)
                return -1;
            long lngRes = 1;
            foreach (string strSeq in p_strRelIdsArr)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_casepermission where seq_chr = ? and hjalririaid_chr = ?", strSeq, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 编辑器插入文字段落时所用的段落: 段落字典中编码为 NORMAL 的 "文字段落"
    /// </summary>
    public partial class clsDesignModeEditorSvc
    {
        internal const string c_strNormalParagraphCode = "NORMAL";

        /// <summary>
        /// 文字段落的段落号; 还没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetNormalParagraphId(string p_strHjalririaID, out string p_strNormalParaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select paragraphid_chr from t_emr_paragraph
 where hjalririaid_chr = ? and paragraphcode_vchr = ? and deleteflag_int = 0 order by paragraphid_chr", out dtbValue, p_strHjalririaID, c_strNormalParagraphCode);
            p_strNormalParaId = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString() : null;
            return lngRes;
        }
    }

    public partial class clsDesignModeEditorSvc_Modify
    {
        /// <summary>
        /// 文字段落的段落号; 还没有时在段落字典中加上 (编码 NORMAL, 非诊断组)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNormalParagraph(string p_strHjalririaID, out string p_strNormalParaId)
        {
            long lngRes = new clsDesignModeEditorSvc().m_lngGetNormalParagraphId(p_strHjalririaID, out p_strNormalParaId);
            if (lngRes <= 0 || !string.IsNullOrEmpty(p_strNormalParaId))
                return lngRes;
            string strId = clsBlockConstraintStore.s_strNextId("P");
            if (strId == null)
                return -1;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_paragraph (paragraphid_chr, hjalririaid_chr, paragraphcode_vchr, code_vchr, paragraphname_vchr, paragraphtype_int,
       isconsistent_int, deleteflag_int) values (?, ?, ?, ?, '文字段落', 0, 0, 0)", strId, p_strHjalririaID, clsDesignModeEditorSvc.c_strNormalParagraphCode, clsDesignModeEditorSvc.c_strNormalParagraphCode);
            if (lngRes > 0)
                p_strNormalParaId = strId;
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 编辑器的结构表: 段落编码 → 段落号, 文本块 (数据元) 编码 → 文本块号; 取未删除的, 同一编码取号最小的一个 (编辑器以编码为键)
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    [System.EnterpriseServices.ObjectPooling(true)]
    public class clsCaseStructSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetParStruct(string p_strHjalririaID, out Emr.EditorToolValueObject.clsCaseParStructVO[] p_objParStructArr)
        {
            System.Data.DataTable dtbValue;
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select paragraphcode_vchr, min(paragraphid_chr) paragraphid_chr from t_emr_paragraph
 where hjalririaid_chr = ? and deleteflag_int = 0 and coalesce(paragraphcode_vchr, '') <> '' group by paragraphcode_vchr order by paragraphcode_vchr", out dtbValue, p_strHjalririaID);
            System.Collections.Generic.List<Emr.EditorToolValueObject.clsCaseParStructVO> lst = new System.Collections.Generic.List<Emr.EditorToolValueObject.clsCaseParStructVO>();
            foreach (System.Data.DataRow dr in dtbValue.Rows)
                lst.Add(new Emr.EditorToolValueObject.clsCaseParStructVO { m_strParCode = dr["paragraphcode_vchr"].ToString(), m_strParagraphID = dr["paragraphid_chr"].ToString() });
            p_objParStructArr = lst.ToArray();
            return lngRes;
        }

        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetBlockStruct(string p_strHjalririaID, out Emr.EditorToolValueObject.clsBlockStructVO[] p_objBlockStructArr)
        {
            System.Data.DataTable dtbValue;
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select dataelementcode_vchr, min(blockid_chr) blockid_chr from t_emr_textblock
 where hjalririaid_chr = ? and deleteflag_int = 0 and coalesce(dataelementcode_vchr, '') <> '' group by dataelementcode_vchr order by dataelementcode_vchr", out dtbValue, p_strHjalririaID);
            System.Collections.Generic.List<Emr.EditorToolValueObject.clsBlockStructVO> lst = new System.Collections.Generic.List<Emr.EditorToolValueObject.clsBlockStructVO>();
            foreach (System.Data.DataRow dr in dtbValue.Rows)
                lst.Add(new Emr.EditorToolValueObject.clsBlockStructVO { m_strBlockCode = dr["dataelementcode_vchr"].ToString(), m_strBlockID = dr["blockid_chr"].ToString() });
            p_objBlockStructArr = lst.ToArray();
            return lngRes;
        }
    }
}
