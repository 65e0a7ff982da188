using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text.RegularExpressions;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 诊断设置 (115 病历字典配置): 诊断检查组 (某 ICD10 诊断, t_emr_diagnosisgroup) 与其检查项目 (t_emr_diagnosisitem: 关联表的项目字段 = 项目值ID
    /// 的那一行的项目值字段, 与值A、值B 按比较方式比较); 科室医院诊断对照 ICD10 (t_emr_deptdiagnosetoicd10); 诊断与病历 (t_emr_diagcaserelation)、
    /// 诊断与段落关键字 (t_emr_diagparagraphkeyword) 的关系
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsDiagnosisICD10SetSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDiagnosisICD10(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select groupid_chr ""GroupID"", diagnoseid_vchr ""diagnoseID_vchr"", diagnosename_vchr ""DIAGNOSENAME_VCHR"", checktype_int
  from t_emr_diagnosisgroup where hjalririaid_chr = ? order by diagnoseid_vchr", out p_dtbResult, p_strHjalririaID);
        }

        internal static long s_lngGetItems(string p_strHjalririaID, string p_strGroupID, out List<clsclsDiagnosisItemVO> p_lstItem)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select itemdetailid_chr, groupid_chr, tablename_vchr, itemfieldname_vchr, itemfieldid_vchr, itemvaluefield_vchr,
       comparativemethod_int, itemvaluea_dbl, itemvalueb_dbl from t_emr_diagnosisitem where hjalririaid_chr = ? and groupid_chr = ? order by itemdetailid_chr",
                out dtbValue, p_strHjalririaID, p_strGroupID);
            p_lstItem = new List<clsclsDiagnosisItemVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_lstItem.Add(new clsclsDiagnosisItemVO { m_strItemDetailID = dr["itemdetailid_chr"].ToString(), m_strGroupID = dr["groupid_chr"].ToString(),
                    m_strTableName = dr["tablename_vchr"].ToString(), m_strItemFieldName = dr["itemfieldname_vchr"].ToString(), m_strItemFieldID = dr["itemfieldid_vchr"].ToString(),
                    m_strItemValueField = dr["itemvaluefield_vchr"].ToString(), m_intComparativemethod = Convert.ToInt32(dr["comparativemethod_int"]),
                    m_dblItemValueA = Convert.ToDouble(dr["itemvaluea_dbl"]), m_dblItemValueB = Convert.ToDouble(dr["itemvalueb_dbl"]) });
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDiagnosisSetDetail(string p_strHjalririaID, string p_str1, out clsclsDiagnosisItemVO[] p_objclsDiagnosisItemVOArr)
        {
            List<clsclsDiagnosisItemVO> lstItem;
            long lngRes = s_lngGetItems(p_strHjalririaID, p_str1, out lstItem);
            p_objclsDiagnosisItemVOArr = lstItem.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 科室 (部门属性 0000002)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ? and attributeid = '0000002' order by deptid_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 已有诊断对照的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetRelationDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct t.deptid_chr, d.deptname_vchr from t_emr_deptdiagnosetoicd10 t
  left join t_bse_deptdesc d on d.deptid_chr = t.deptid_chr and d.hjalririaid_chr = t.hjalririaid_chr where t.hjalririaid_chr = ? order by t.deptid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// ICD10 字典: 列 0 名称, 列 1 编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllICD10Info(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select icdname_vchr, icdcode_chr from t_aid_icd10 order by icdcode_chr", out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetDiagnoseByIdNameCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, string p_str3, out int p_int4)
        {
            return s_lngCount("select count(*) from t_aid_icd10 where icdcode_chr = ? and icdname_vchr = ?", out p_int4, p_str2, p_str3);
        }

        /// <summary>
        /// 诊断条件: 空为全部 (like '%')
        /// </summary>
        private static string s_strAllOr(string p_strDiagnoseID)
        {
            return string.IsNullOrEmpty(p_strDiagnoseID) ? "%" : p_strDiagnoseID;
        }

        internal static long s_lngCount(string p_strSql, out int p_intCount, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            p_intCount = dtbValue.Rows.Count > 0 ? Convert.ToInt32(dtbValue.Rows[0][0]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 科室的医院诊断对照: 列 0 为医院诊断编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select diagnoseid_vchr, diagnosename_vchr, icd10id_vchr, icd10name_vchr, rid_chr from t_emr_deptdiagnosetoicd10
 where hjalririaid_chr = ? and deptid_chr = ? order by diagnoseid_vchr", out p_dtbResult, p_strHjalririaID, p_str2);
        }

        [AutoComplete]
        public long m_lngGetDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out clsHjalririaDiagnosisToICD10VO[] p_objHjalririaDiagnosisToICD10VOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.rid_chr, t.diagnoseid_vchr, t.diagnosename_vchr, t.icd10id_vchr, t.icd10name_vchr, t.deptid_chr, d.deptname_vchr
  from t_emr_deptdiagnosetoicd10 t left join t_bse_deptdesc d on d.deptid_chr = t.deptid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where t.hjalririaid_chr = ? and t.deptid_chr = ? order by t.diagnoseid_vchr", out dtbValue, p_strHjalririaID, p_str2);
            List<clsHjalririaDiagnosisToICD10VO> lst = new List<clsHjalririaDiagnosisToICD10VO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lst.Add(new clsHjalririaDiagnosisToICD10VO { m_strRID = dr["rid_chr"].ToString(), m_strHjalririaDiagnoseId = dr["diagnoseid_vchr"].ToString(),
                    m_strHjalririaDiagnoseName = dr["diagnosename_vchr"].ToString(), m_strICD10Id = dr["icd10id_vchr"].ToString(), m_strICD10Name = dr["icd10name_vchr"].ToString(),
                    m_strDeptId = dr["deptid_chr"].ToString(), m_strDeptName = dr["deptname_vchr"].ToString(), m_strRowNum = (lst.Count + 1).ToString() });
            }
            p_objHjalririaDiagnosisToICD10VOArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 科室里这一医院诊断编码的对照数
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnoseIDCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, string p_str3, out int p_int4)
        {
            return s_lngCount("select count(*) from t_emr_deptdiagnosetoicd10 where hjalririaid_chr = ? and deptid_chr = ? and diagnoseid_vchr = ?", out p_int4, p_strHjalririaID, p_str2, p_str3);
        }

        /// <summary>
        /// 诊断 (空为全部) 与病历的关系
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnoseToEMRRelation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out clsDiagRelationVO[] p_objDiagRelationVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.rid_chr, r.diagnoseid_vchr, i.icdname_vchr, r.caseid_chr, c.casename_vchr, r.relation_vchr, r.status_int
  from t_emr_diagcaserelation r
  left join t_aid_icd10 i on i.icdcode_chr = r.diagnoseid_vchr
  left join t_emr_casetemplate c on c.caseid_chr = r.caseid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.diagnoseid_vchr like ? order by r.diagnoseid_vchr, r.rid_chr", out dtbValue, p_strHjalririaID, s_strAllOr(p_str2));
            List<clsDiagRelationVO> lst = new List<clsDiagRelationVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lst.Add(new clsDiagRelationVO { m_strRID = dr["rid_chr"].ToString(), m_strDiagnoseID = dr["diagnoseid_vchr"].ToString(), m_strICDName = dr["icdname_vchr"].ToString(),
                    m_strCaseId = dr["caseid_chr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(), m_strRelation = dr["relation_vchr"].ToString(),
                    m_strHjalririaID = p_strHjalririaID, m_intStatus = Convert.ToInt32(dr["status_int"]) });
            }
            p_objDiagRelationVOArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDiagnoseToEMRRelationCount(string p_strHjalririaID, IPrincipal p_objPrincipal, clsDiagRelationVO p_objDiagRelationVO, out int p_int3)
        {
            return s_lngCount("select count(*) from t_emr_diagcaserelation where hjalririaid_chr = ? and diagnoseid_vchr = ? and caseid_chr = ?", out p_int3,
                p_strHjalririaID, p_objDiagRelationVO.m_strDiagnoseID, p_objDiagRelationVO.m_strCaseId);
        }

        private const string c_strKeyWordSql = @"select k.rid_chr, k.diagnoseid_vchr, k.paragraphid_chr, k.keyword_vchr, k.status_int, p.paragraphname_vchr, i.icdname_vchr
  from t_emr_diagparagraphkeyword k
  left join t_emr_paragraph p on p.paragraphid_chr = k.paragraphid_chr and p.hjalririaid_chr = k.hjalririaid_chr
  left join t_aid_icd10 i on i.icdcode_chr = k.diagnoseid_vchr
 where k.hjalririaid_chr = ? and k.diagnoseid_vchr like ?";

        /// <summary>
        /// 诊断 (空为全部) 关联的段落关键字
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagraphKeyWord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out clsDPKWSetupInfoVO[] p_objDPKWSetupInfoVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strKeyWordSql + " order by k.diagnoseid_vchr, k.rid_chr", out dtbValue, p_strHjalririaID, s_strAllOr(p_str2));
            List<clsDPKWSetupInfoVO> lst = new List<clsDPKWSetupInfoVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lst.Add(new clsDPKWSetupInfoVO { m_strRID = dr["rid_chr"].ToString(), m_strDiagnoseID = dr["diagnoseid_vchr"].ToString(), m_strParagraphID = dr["paragraphid_chr"].ToString(),
                    m_strKeyword = dr["keyword_vchr"].ToString(), m_strHjalririaID = p_strHjalririaID, m_intStatus = Convert.ToInt32(dr["status_int"]),
                    m_strParagraphName = dr["paragraphname_vchr"].ToString(), m_strICDName = dr["icdname_vchr"].ToString() });
            }
            p_objDPKWSetupInfoVOArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetParagraphKeyWordCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out int p_int3)
        {
            return s_lngCount("select count(*) from t_emr_diagparagraphkeyword where hjalririaid_chr = ? and diagnoseid_vchr like ?", out p_int3,
                p_strHjalririaID, s_strAllOr(p_str2));
        }
    }

    /// <summary>
    /// 诊断设置 (修改)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsDiagnosisICD10SetSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddDiagnosisICD10Group(string p_strHjalririaID, clsDiagnosisICD10VO p_objDiagnosisICD10VO)
        {
            string strId = clsBlockConstraintStore.s_strNextId("G");
            if (strId == null || p_objDiagnosisICD10VO == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_diagnosisgroup (groupid_chr, hjalririaid_chr, diagnoseid_vchr, diagnosename_vchr, checktype_int)
 values (?, ?, ?, ?, ?)", strId, p_strHjalririaID, p_objDiagnosisICD10VO.m_strICD10Code, p_objDiagnosisICD10VO.m_strICD10Name, p_objDiagnosisICD10VO.m_intCheckType);
            if (lngRes > 0)
                p_objDiagnosisICD10VO.m_strGroupID = strId;
            return lngRes;
        }

        /// <summary>
        /// 诊断是否自动检查 (1 检查)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDiagnosisCheckType(string p_strHjalririaID, clsDiagnosisICD10VO p_objDiagnosisICD10VO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_diagnosisgroup set checktype_int = ? where groupid_chr = ? and hjalririaid_chr = ?",
                p_objDiagnosisICD10VO.m_intCheckType, p_objDiagnosisICD10VO.m_strGroupID, p_strHjalririaID);
        }

        /// <summary>
        /// 删除诊断检查组与其全部项目
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDiagnosisICD10Group(string p_strHjalririaID, clsDiagnosisICD10VO p_objDiagnosisICD10VO)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_diagnosisitem where groupid_chr = ? and hjalririaid_chr = ?", p_objDiagnosisICD10VO.m_strGroupID, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_diagnosisgroup where groupid_chr = ? and hjalririaid_chr = ?", p_objDiagnosisICD10VO.m_strGroupID, p_strHjalririaID);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddDiagnosisICD10Set(string p_strHjalririaID, clsclsDiagnosisItemVO p_objclsDiagnosisItemVO)
        {
            clsclsDiagnosisItemVO v = p_objclsDiagnosisItemVO;
            string strId = clsBlockConstraintStore.s_strNextId("I");
            if (strId == null || v == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_diagnosisitem (itemdetailid_chr, hjalririaid_chr, groupid_chr, tablename_vchr, itemfieldname_vchr,
       itemfieldid_vchr, itemvaluefield_vchr, comparativemethod_int, itemvaluea_dbl, itemvalueb_dbl) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strId, p_strHjalririaID, v.m_strGroupID,
                v.m_strTableName, v.m_strItemFieldName, v.m_strItemFieldID, v.m_strItemValueField, v.m_intComparativemethod, v.m_dblItemValueA, v.m_dblItemValueB);
            if (lngRes > 0)
                v.m_strItemDetailID = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateDiagnosisICD10Set(string p_strHjalririaID, clsclsDiagnosisItemVO p_objclsDiagnosisItemVO)
        {
            clsclsDiagnosisItemVO v = p_objclsDiagnosisItemVO;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_diagnosisitem set tablename_vchr = ?, itemfieldname_vchr = ?, itemfieldid_vchr = ?, itemvaluefield_vchr = ?,
       comparativemethod_int = ?, itemvaluea_dbl = ?, itemvalueb_dbl = ? where itemdetailid_chr = ? and hjalririaid_chr = ?", v.m_strTableName, v.m_strItemFieldName,
                v.m_strItemFieldID, v.m_strItemValueField, v.m_intComparativemethod, v.m_dblItemValueA, v.m_dblItemValueB, v.m_strItemDetailID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteDiagnosisICD10Set(string p_strHjalririaID, string p_str1)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_diagnosisitem where itemdetailid_chr = ? and hjalririaid_chr = ?", p_str1, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, clsHjalririaDiagnosisToICD10VO p_objHjalririaDiagnosisToICD10VO)
        {
            clsHjalririaDiagnosisToICD10VO v = p_objHjalririaDiagnosisToICD10VO;
            string strId = clsBlockConstraintStore.s_strNextId("D");
            if (strId == null || v == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_deptdiagnosetoicd10 (rid_chr, hjalririaid_chr, deptid_chr, diagnoseid_vchr, diagnosename_vchr, icd10id_vchr, icd10name_vchr)
 values (?, ?, ?, ?, ?, ?, ?)", strId, p_strHjalririaID, p_str2, v.m_strHjalririaDiagnoseId, v.m_strHjalririaDiagnoseName, v.m_strICD10Id, v.m_strICD10Name);
            if (lngRes > 0)
                v.m_strRID = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngImportDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, clsHjalririaDiagnosisToICD10VO[] p_objHjalririaDiagnosisToICD10VOArr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objHjalririaDiagnosisToICD10VOArr != null && i < p_objHjalririaDiagnosisToICD10VOArr.Length; i++)
                lngRes = m_lngAddDeptDiagnoseToICD10(p_strHjalririaID, p_objPrincipal, p_str2, p_objHjalririaDiagnosisToICD10VOArr[i]);
            return lngRes;
        }

        /// <summary>
        /// 改一条科室诊断对照 (记录号 p_str2)
        /// </summary>
        [AutoComplete]
        public long m_lngEditDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, clsHjalririaDiagnosisToICD10VO p_objHjalririaDiagnosisToICD10VO)
        {
            clsHjalririaDiagnosisToICD10VO v = p_objHjalririaDiagnosisToICD10VO;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_deptdiagnosetoicd10 set diagnoseid_vchr = ?, diagnosename_vchr = ?, icd10id_vchr = ?, icd10name_vchr = ?
 where rid_chr = ? and hjalririaid_chr = ?", v.m_strHjalririaDiagnoseId, v.m_strHjalririaDiagnoseName, v.m_strICD10Id, v.m_strICD10Name, p_str2, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_deptdiagnosetoicd10 where rid_chr = ? and hjalririaid_chr = ?", p_str2, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddDiagnoseToEMRRelation(string p_strHjalririaID, IPrincipal p_objPrincipal, clsDiagRelationVO p_objDiagRelationVO)
        {
            clsDiagRelationVO v = p_objDiagRelationVO;
            string strId = clsBlockConstraintStore.s_strNextId("R");
            if (strId == null || v == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_diagcaserelation (rid_chr, hjalririaid_chr, diagnoseid_vchr, caseid_chr, relation_vchr, status_int)
 values (?, ?, ?, ?, ?, ?)", strId, p_strHjalririaID, v.m_strDiagnoseID, v.m_strCaseId, v.m_strRelation, v.m_intStatus);
            if (lngRes > 0)
                v.m_strRID = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelDiagnoseToEMRRelation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_diagcaserelation where rid_chr = ? and hjalririaid_chr = ?", p_str2, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddParagraphKeyWord(string p_strHjalririaID, IPrincipal p_objPrincipal, clsDPKWSetupInfoVO[] p_objDPKWSetupInfoVOArr)
        {
            long lngRes = p_objDPKWSetupInfoVOArr == null || p_objDPKWSetupInfoVOArr.Length == 0 ? -1 : 1;
            for (int i = 0; lngRes > 0 && i < p_objDPKWSetupInfoVOArr.Length; i++)
            {
                clsDPKWSetupInfoVO v = p_objDPKWSetupInfoVOArr[i];
                string strId = clsBlockConstraintStore.s_strNextId("K");
                lngRes = strId == null ? -1 : clsParameterSqlTool.s_lngExecute(@"insert into t_emr_diagparagraphkeyword (rid_chr, hjalririaid_chr, diagnoseid_vchr, paragraphid_chr, keyword_vchr, status_int)
 values (?, ?, ?, ?, ?, ?)", strId, p_strHjalririaID, v.m_strDiagnoseID, v.m_strParagraphID, v.m_strKeyword, v.m_intStatus);
                if (lngRes > 0)
                    v.m_strRID = strId;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除诊断在某段落的关键字
        /// </summary>
        [AutoComplete]
        public long m_lngDelParagraphKeyWord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, string p_str3)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_diagparagraphkeyword where hjalririaid_chr = ? and diagnoseid_vchr = ? and paragraphid_chr = ?",
                p_strHjalririaID, p_str2, p_str3);
        }
    }

    /// <summary>
    /// 诊断检查 (录入器下诊断时): 该诊断 (ICD10 编码或名称) 设为自动检查的检查组, 各项目取病人此次住院在关联表里最近的项目值, 判断是否在范围内
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDiagnosisCheckSvc : clsMiddleTierBase
    {
        private static readonly Regex s_regName = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// 比较方式 0 a&lt;x&lt;b, 1 a&lt;=x&lt;b, 2 a&lt;=x&lt;=b, 3 a&lt;x&lt;=b, 4 x&lt;=a或x&gt;=b, 5 x&lt;=a或x&gt;b, 6 x&lt;a或x&gt;=b, 7 x=a
        /// </summary>
        internal static bool s_blnInSection(int p_intMethod, double x, double a, double b)
        {
            switch (p_intMethod)
            {
                case 0: return a < x && x < b;
                case 1: return a <= x && x < b;
                case 2: return a <= x && x <= b;
                case 3: return a < x && x <= b;
                case 4: return x <= a || x >= b;
                case 5: return x <= a || x > b;
                case 6: return x < a || x >= b;
                default: return x == a;
            }
        }

        [AutoComplete]
        public long m_lngGetDiagnosisCheck(string p_strHjalririaID, string p_strRegsterID, string p_strICD10Code, out clsDiagnosisGroupVO[] p_objDiagnosisGroupArr)
        {
            DataTable dtbGroup;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select groupid_chr, diagnoseid_vchr, diagnosename_vchr, checktype_int from t_emr_diagnosisgroup
 where hjalririaid_chr = ? and checktype_int = 1 and (diagnoseid_vchr = ? or diagnosename_vchr = ?)", out dtbGroup, p_strHjalririaID, p_strICD10Code, p_strICD10Code);
            List<clsDiagnosisGroupVO> lstGroup = new List<clsDiagnosisGroupVO>();
            foreach (DataRow drGroup in dtbGroup.Rows)
            {
                List<clsclsDiagnosisItemVO> lstItem;
                clsDiagnosisICD10SetSvc.s_lngGetItems(p_strHjalririaID, drGroup["groupid_chr"].ToString(), out lstItem);
                List<clsDiagnosisCheckItemVO> lstCheck = new List<clsDiagnosisCheckItemVO>();
                foreach (clsclsDiagnosisItemVO objItem in lstItem)
                {
                    clsDiagnosisCheckItemVO objCheck = new clsDiagnosisCheckItemVO { m_strItemDetailID = objItem.m_strItemDetailID, m_strGroupID = objItem.m_strGroupID,
                        m_strTableName = objItem.m_strTableName, m_strItemFieldName = objItem.m_strItemFieldName, m_strItemName = objItem.m_strItemFieldID,
                        m_strItemFieldID = objItem.m_strItemFieldID, m_strItemValueField = objItem.m_strItemValueField, m_intComparativemethod = objItem.m_intComparativemethod,
                        m_dblItemValueA = objItem.m_dblItemValueA, m_dblItemValueB = objItem.m_dblItemValueB };
                    // 表名与字段名是设置里的名称, 只收普通标识符
                    if (s_regName.IsMatch(objItem.m_strTableName) && s_regName.IsMatch(objItem.m_strItemFieldName) && s_regName.IsMatch(objItem.m_strItemValueField))
                    {
                        DataTable dtbValue;
                        clsParameterSqlTool.s_lngQuery("select " + objItem.m_strItemValueField + " from " + objItem.m_strTableName + " where " + objItem.m_strItemFieldName
                            + " = ? and registerid_chr = ?", out dtbValue, objItem.m_strItemFieldID, p_strRegsterID);
                        double dblValue;
                        if (dtbValue != null && dtbValue.Rows.Count > 0 && double.TryParse(dtbValue.Rows[dtbValue.Rows.Count - 1][0].ToString(), out dblValue))
                        {
                            objCheck.m_objValue = dblValue;
                            objCheck.m_blnIsInSection = s_blnInSection(objItem.m_intComparativemethod, dblValue, objItem.m_dblItemValueA, objItem.m_dblItemValueB);
                        }
                    }
                    lstCheck.Add(objCheck);
                }
                lstGroup.Add(new clsDiagnosisGroupVO { m_strICD10Code = drGroup["diagnoseid_vchr"].ToString(), m_strICD10Name = drGroup["diagnosename_vchr"].ToString(),
                    m_intCheckType = Convert.ToInt32(drGroup["checktype_int"]), m_objCheckItemArr = lstCheck.ToArray() });
            }
            p_objDiagnosisGroupArr = lstGroup.ToArray();
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 录入器保存时的检查: 模板必须写到的诊断 (与模板有关系的诊断), 段落关键字; 模板的文书医嘱关系
    /// </summary>
    public partial class clsDiagnosisICD10SetSvc
    {
        /// <summary>
        /// 与这一病历模板有关系的诊断 (病历里须有其 ICD 编码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckNotNullByCaseID(string p_strCaseId, string p_strHjalririaID, out clsDiagRelationVO[] p_objVo)
        {
            clsDiagRelationVO[] objAll;
            long lngRes = m_lngGetDiagnoseToEMRRelation(p_strHjalririaID, null, "", out objAll);
            p_objVo = Array.FindAll(objAll, r => r.m_strCaseId == p_strCaseId);
            return lngRes;
        }

        /// <summary>
        /// 全部段落关键字设置 (录入器按病历里的段落与诊断取用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckKeyWordByCaseID(string p_strHjalririaID, out clsDPKWSetupInfoVO[] p_ArrKeyWordVO)
        {
            return m_lngGetParagraphKeyWord(p_strHjalririaID, null, "", out p_ArrKeyWordVO);
        }
    }

    public partial class clsCaseOrderRelSvc
    {
        [AutoComplete]
        public long m_lngGetCaseOrderRelByCaseID(string p_strHjalririaID, string p_strCaseID, out clsCaseOrderRelVO[] p_objCaseOrderRelArr)
        {
            clsCaseOrderRelVO[] objAll = null;
            long lngRes = m_lngGetCaseOrderRel(p_strHjalririaID, ref objAll);
            p_objCaseOrderRelArr = Array.FindAll(objAll, r => r.m_strCaseID == p_strCaseID);
            return lngRes;
        }
    }
}
