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
    /// 模板设定的沿用段落 (t_emr_casetbsetup): 设计模式设定, 编辑器提交/打开病历时读取
    /// </summary>
    public partial class clsDesignModeEditorSvc
    {
        [AutoComplete]
        public long m_lngGetCaseTBSetupInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseID, int p_setupType, out clsTBSetupInfoVO[] p_objResultArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select s.rid_chr, s.caseid_chr, s.paragraphid_chr, p.paragraphname_vchr, s.setuptype_int, s.status_int
  from t_emr_casetbsetup s
  left join t_emr_paragraph p on p.paragraphid_chr = s.paragraphid_chr and p.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ? and s.caseid_chr = ? and s.setuptype_int = ? and s.status_int = 1 order by s.rid_chr", out dtbValue, p_strHjalririaID, p_strCaseID, p_setupType);
            List<clsTBSetupInfoVO> lst = new List<clsTBSetupInfoVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTBSetupInfoVO obj = new clsTBSetupInfoVO();
                obj.m_strRID = dr["rid_chr"].ToString();
                obj.m_strCaseID = dr["caseid_chr"].ToString();
                obj.m_strParagraphID = dr["paragraphid_chr"].ToString();
                obj.m_strParagraphName = dr["paragraphname_vchr"].ToString();
                obj.m_intSetupType = Convert.ToInt32(dr["setuptype_int"]);
                obj.m_intStatus = Convert.ToInt32(dr["status_int"]);
                obj.m_strHjalririaID = p_strHjalririaID;
                lst.Add(obj);
            }
            p_objResultArr = lst.ToArray();
            return lngRes;
        }
    }

    public partial class clsDesignModeEditorSvc_Modify
    {
        /// <summary>
        /// 给模板设定沿用段落 (已设定的不重复)
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseTBSetupInfo(string p_strHjalririaID, string p_strEmpID, IPrincipal p_objPrincipal, string p_strCaseID, int p_setupType, clsTBSetupInfoVO[] p_tBSetupInfo_Arr)
        {
            if (p_tBSetupInfo_Arr == null)
                return -1;
            long lngRes = 1;
            foreach (clsTBSetupInfoVO v in p_tBSetupInfo_Arr)
            {
                if (v == null || string.IsNullOrEmpty(v.m_strParagraphID))
                    continue;
                string strId = clsBlockConstraintStore.s_strNextId("S");
                if (strId == null)
                    return -1;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casetbsetup (rid_chr, hjalririaid_chr, caseid_chr, paragraphid_chr, setuptype_int, status_int, creator_chr, createdate_dat)
 select ?, ?, ?, ?, ?, 1, ?, ? where not exists (select 1 from t_emr_casetbsetup where hjalririaid_chr = ? and caseid_chr = ? and paragraphid_chr = ? and setuptype_int = ? and status_int = 1)",
                    strId, p_strHjalririaID, p_strCaseID, v.m_strParagraphID, p_setupType, p_strEmpID, DateTime.Now, p_strHjalririaID, p_strCaseID, v.m_strParagraphID, p_setupType);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelCaseTBSetupInfo(string p_strHjalririaID, string p_strEmpID, IPrincipal p_objPrincipal, string p_strCaseID, int p_setupType, clsTBSetupInfoVO[] p_tBSetupInfo_Arr)
        {
            if (p_tBSetupInfo_Arr == null)
                return -1;
            long lngRes = 1;
            foreach (clsTBSetupInfoVO v in p_tBSetupInfo_Arr)
            {
                if (v == null)
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_casetbsetup where hjalririaid_chr = ? and caseid_chr = ? and paragraphid_chr = ? and setuptype_int = ?",
                    p_strHjalririaID, p_strCaseID, v.m_strParagraphID, p_setupType);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 段落沿用: 本次住院首次写的段落内容 (t_emr_paragraphfirstcreate)
    /// </summary>
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 所给段落中的一致性段落 (t_emr_paragraph.isconsistent_int = 1), 第一列为段落号
        /// </summary>
        [AutoComplete]
        public long m_lngGetIsExistConsistent(string p_strHjalririaID, List<string> p_objPa, out DataTable p_dtbResult)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID };
            string strIn = clsBlockConstraintStore.s_strIn(p_objPa, lstParam);
            return clsParameterSqlTool.s_lngQuery("select paragraphid_chr, paragraphname_vchr from t_emr_paragraph where hjalririaid_chr = ? and isconsistent_int = 1 and deleteflag_int = 0 and paragraphid_chr in " + strIn,
                out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 所给段落中本次住院还没有首次内容的那些 (段落号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIsExistPaFirst(string p_strRegsterId, string p_strHjalririaID, List<clsParagraphFirstCreateVO> p_objPa, out List<string> p_objResult)
        {
            p_objResult = new List<string>();
            if (p_objPa == null || p_objPa.Count == 0)
                return 1;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select distinct paragraphid_chr from t_emr_paragraphfirstcreate where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                out dtbValue, p_strRegsterId, p_strHjalririaID);
            HashSet<string> setHave = new HashSet<string>();
            foreach (DataRow dr in dtbValue.Rows)
                setHave.Add(dr[0].ToString());
            foreach (clsParagraphFirstCreateVO v in p_objPa)
                if (v != null && !string.IsNullOrEmpty(v.m_strParagraphID) && !setHave.Contains(v.m_strParagraphID) && !p_objResult.Contains(v.m_strParagraphID))
                    p_objResult.Add(v.m_strParagraphID);
            return lngRes;
        }

        /// <summary>
        /// 本次住院这些段落的首次内容 (打开病历时预填)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPaXamlFirstCreate(string p_strRegsterId, string p_strHjalririaID, List<string> p_objPa, out clsParagraphFirstCreateVO[] p_objResultArr)
        {
            List<object> lstParam = new List<object> { p_strRegsterId, p_strHjalririaID };
            string strIn = clsBlockConstraintStore.s_strIn(p_objPa, lstParam);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select f.rid_chr, f.registerid_chr, f.paragraphid_chr, p.paragraphname_vchr, f.paragraphxaml_txt, f.caseseqid_chr, f.caseid_chr,
       c.casename_vchr, f.creatorid_chr, f.createdate_dat, f.modifyid_chr, f.modifydate_dat, f.status_int
  from t_emr_paragraphfirstcreate f
  left join t_emr_paragraph p on p.paragraphid_chr = f.paragraphid_chr and p.hjalririaid_chr = f.hjalririaid_chr
  left join t_emr_casetemplate c on c.caseid_chr = f.caseid_chr and c.hjalririaid_chr = f.hjalririaid_chr
 where f.registerid_chr = ? and f.hjalririaid_chr = ? and f.status_int = 1 and f.paragraphid_chr in " + strIn + " order by f.createdate_dat, f.rid_chr",
                out dtbValue, lstParam.ToArray());
            List<clsParagraphFirstCreateVO> lst = new List<clsParagraphFirstCreateVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsParagraphFirstCreateVO obj = new clsParagraphFirstCreateVO();
                obj.m_strRID = dr["rid_chr"].ToString();
                obj.m_strRegsterID = dr["registerid_chr"].ToString();
                obj.m_strParagraphID = dr["paragraphid_chr"].ToString();
                obj.m_strParagraphName = dr["paragraphname_vchr"].ToString();
                obj.m_strParagraphXaml = dr["paragraphxaml_txt"] == DBNull.Value ? null : dr["paragraphxaml_txt"].ToString();
                obj.m_strCaseSeqID = dr["caseseqid_chr"].ToString();
                obj.m_strCaseID = dr["caseid_chr"].ToString();
                obj.m_strCaseName = dr["casename_vchr"].ToString();
                obj.m_strCreatorID = dr["creatorid_chr"].ToString();
                obj.m_dtmCreateDate = dr["createdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate_dat"]);
                obj.m_strModifyID = dr["modifyid_chr"].ToString();
                obj.m_dtmModifyDate = dr["modifydate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modifydate_dat"]);
                obj.m_intStatus = Convert.ToInt32(dr["status_int"]);
                obj.m_strHjalririaID = p_strHjalririaID;
                lst.Add(obj);
            }
            p_objResultArr = lst.ToArray();
            return lngRes;
        }
    }

    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 记下本次住院段落的首次内容
        /// </summary>
        [AutoComplete]
        public long m_lngAddParagraphIsFistCreate(string p_strHjalririaID, string p_strEmpID, clsParagraphFirstCreateVO[] p_objPaFirstArr)
        {
            if (p_objPaFirstArr == null)
                return -1;
            long lngRes = 1;
            foreach (clsParagraphFirstCreateVO v in p_objPaFirstArr)
            {
                if (v == null || string.IsNullOrEmpty(v.m_strParagraphID))
                    continue;
                string strId = clsBlockConstraintStore.s_strNextId("F");
                if (strId == null)
                    return -1;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_paragraphfirstcreate (rid_chr, hjalririaid_chr, registerid_chr, paragraphid_chr, paragraphxaml_txt, caseseqid_chr,
       caseid_chr, creatorid_chr, createdate_dat, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, 1)",
                    strId, p_strHjalririaID, v.m_strRegsterID, v.m_strParagraphID, v.m_strParagraphXaml, v.m_strCaseSeqID, v.m_strCaseID, p_strEmpID, DateTime.Now);
                if (lngRes <= 0)
                    return lngRes;
                v.m_strRID = strId;
            }
            return lngRes;
        }

        /// <summary>
        /// 以这次提交的内容更新本次住院这些段落已记下的内容 (还没有的不加)
        /// </summary>
        [AutoComplete]
        public long m_lngAlterParagraphIsFistCreate(string p_strHjalririaID, string p_strEmpID, clsParagraphFirstCreateVO[] p_objPaFirstArr)
        {
            if (p_objPaFirstArr == null)
                return -1;
            long lngRes = 1;
            foreach (clsParagraphFirstCreateVO v in p_objPaFirstArr)
            {
                if (v == null || string.IsNullOrEmpty(v.m_strParagraphID))
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_paragraphfirstcreate set paragraphxaml_txt = ?, modifyid_chr = ?, modifydate_dat = ?
 where registerid_chr = ? and paragraphid_chr = ? and hjalririaid_chr = ? and status_int = 1", v.m_strParagraphXaml, p_strEmpID, DateTime.Now,
                    v.m_strRegsterID, v.m_strParagraphID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 病历作废时, 它记下的首次段落内容不再沿用
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateParagraphFirstInfoByCaseSeqId(string p_strHjalririaID, string p_strCaseSeqId, string p_strEmpID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_paragraphfirstcreate set status_int = 0, modifyid_chr = ?, modifydate_dat = ?
 where caseseqid_chr = ? and hjalririaid_chr = ? and status_int = 1", p_strEmpID, DateTime.Now, p_strCaseSeqId, p_strHjalririaID);
        }

        /// <summary>
        /// 模板不再设定这些沿用段落时, 按该模板记下的这些段落的首次内容不再沿用
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateParagraphFirstInfoByCaseId(string p_strHjalririaID, clsTBSetupInfoVO[] p_clstbArr, string p_strEmpID)
        {
            if (p_clstbArr == null)
                return -1;
            long lngRes = 1;
            foreach (clsTBSetupInfoVO v in p_clstbArr)
            {
                if (v == null)
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_paragraphfirstcreate set status_int = 0, modifyid_chr = ?, modifydate_dat = ?
 where caseid_chr = ? and paragraphid_chr = ? and hjalririaid_chr = ? and status_int = 1", p_strEmpID, DateTime.Now, v.m_strCaseID, v.m_strParagraphID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }
    }
}
