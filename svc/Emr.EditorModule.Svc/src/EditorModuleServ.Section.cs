using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorModule.Svc
{
    /// <summary>
    /// 表单的插入部分 (114 插入子模块、封面、封底): 各类模板 (t_emr_casetemplate.sectiontype_int 1、2、3) 的名称与建立时间, 模板, 病人按子模块写的病历;
    /// 按配置的 SQL 取数; 病人此次就诊的表单病历内容 (Pe)
    /// </summary>
    public partial class EditorModuleServ
    {
        private const int c_intChild = 1;
        private const int c_intCover = 2;
        private const int c_intBack = 3;

        private static long s_lngGetSectionNames(string p_strHjalririaID, int p_intSectionType, out List<string> p_lstName, out List<string> p_lstId, out List<string> p_lstCreateDate)
        {
            p_lstName = new List<string>();
            p_lstId = new List<string>();
            p_lstCreateDate = new List<string>();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select caseid_chr, casename_vchr, createdate_dat from t_emr_casetemplate
 where hjalririaid_chr = ? and sectiontype_int = ? and status_int = 1 order by sortid_int, caseid_chr", out dtbValue, p_strHjalririaID, p_intSectionType);
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_lstId.Add(dr["caseid_chr"].ToString());
                p_lstName.Add(dr["casename_vchr"].ToString());
                p_lstCreateDate.Add(dr["createdate_dat"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dr["createdate_dat"]).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return lngRes;
        }

        private static long s_lngGetSectionTemplates(string p_strHjalririaID, int p_intSectionType, List<string> p_lstId, out List<clsCaseTemplateVO> p_lstTemplate)
        {
            p_lstTemplate = new List<clsCaseTemplateVO>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_lstId != null && i < p_lstId.Count; i++)
            {
                clsCaseTemplateVO[] objTemplateArr;
                lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "and caseid_chr = ? and sectiontype_int = ?", out objTemplateArr, p_lstId[i], p_intSectionType);
                if (objTemplateArr.Length > 0)
                {
                    clsCaseTemplateVO objTemplate;
                    clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_lstId[i], true, out objTemplate);
                    p_lstTemplate.Add(objTemplate);
                }
            }
            return lngRes;
        }

        private static long s_lngGetSectionTemplate(string p_strHjalririaID, int p_intSectionType, string p_strCaseTemplateId, out clsCaseTemplateVO p_objTemplate)
        {
            List<clsCaseTemplateVO> lstTemplate;
            long lngRes = s_lngGetSectionTemplates(p_strHjalririaID, p_intSectionType, new List<string> { p_strCaseTemplateId }, out lstTemplate);
            p_objTemplate = lstTemplate.Count > 0 ? lstTemplate[0] : null;
            return lngRes;
        }

        [AutoComplete]
        public long m_objGetCaseChildName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseIdout, out List<string> clsCaseCreateDate)
        {
            return s_lngGetSectionNames(p_strHjalririaID, c_intChild, out clsCaseName, out clsCaseIdout, out clsCaseCreateDate);
        }

        [AutoComplete]
        public long m_objGetCaseCoverName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseIdout, out List<string> clsCaseCreateDate)
        {
            return s_lngGetSectionNames(p_strHjalririaID, c_intCover, out clsCaseName, out clsCaseIdout, out clsCaseCreateDate);
        }

        [AutoComplete]
        public long m_objGetCaseBackName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseIdout, out List<string> clsCaseCreateDate)
        {
            return s_lngGetSectionNames(p_strHjalririaID, c_intBack, out clsCaseName, out clsCaseIdout, out clsCaseCreateDate);
        }

        [AutoComplete]
        public long m_objGetCaseChildTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            return s_lngGetSectionTemplate(p_strHjalririaID, c_intChild, p_strCaseTemplateId, out clsCaseTemp);
        }

        [AutoComplete]
        public long m_objGetCaseCoverTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            return s_lngGetSectionTemplate(p_strHjalririaID, c_intCover, p_strCaseTemplateId, out clsCaseTemp);
        }

        [AutoComplete]
        public long m_objGetCaseBackTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            return s_lngGetSectionTemplate(p_strHjalririaID, c_intBack, p_strCaseTemplateId, out clsCaseTemp);
        }

        [AutoComplete]
        public long m_objGetCaseChildTemplateCollectionById(string p_strHjalririaID, out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            return s_lngGetSectionTemplates(p_strHjalririaID, c_intChild, p_strCaseTemplateIds, out clsCaseTemp);
        }

        [AutoComplete]
        public long m_objGetCaseCoverTemplateCollectionById(string p_strHjalririaID, out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            return s_lngGetSectionTemplates(p_strHjalririaID, c_intCover, p_strCaseTemplateIds, out clsCaseTemp);
        }

        [AutoComplete]
        public long m_objGetCaseBackTemplateCollectionById(string p_strHjalririaID, out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds)
        {
            return s_lngGetSectionTemplates(p_strHjalririaID, c_intBack, p_strCaseTemplateIds, out clsCaseTemp);
        }

        /// <summary>
        /// 病人此次就诊按该子模块写的病历 (最近保存的一份)
        /// </summary>
        [AutoComplete]
        public long m_objGetCaseChildById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase)
        {
            return m_objGetCaseById(p_strHjalririaID, p_strCaseTemplateId, str_SpecialInfoId, out clsCase);
        }

        /// <summary>
        /// 按文本块配置的 SQL 取数 (SQL 为配置所给)
        /// </summary>
        [AutoComplete]
        public long m_mthGetDatableBySqlConfig(string p_strSql, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(p_strSql, out p_dtResult);
        }

        /// <summary>
        /// 病人此次就诊按该表单写的病历内容, 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCaseXml(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out string p_strCase)
        {
            clsCaseInfoVO objCase;
            long lngRes = m_objGetCaseById(p_strHjalririaID, p_strCaseTemplateId, str_SpecialInfoId, out objCase);
            p_strCase = objCase == null ? null : objCase.m_strCaseXaml;
            return lngRes;
        }
    }
}
