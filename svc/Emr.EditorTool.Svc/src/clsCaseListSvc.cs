using System.Collections.Generic;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历文书列表 (115 病历字典配置): 病历模板的名称、时限与业务活动
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCaseListSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetCaseList(string p_strHjalririaID, out clsCaseVO[] p_objCaseVOArr)
        {
            return s_lngGetCases(p_strHjalririaID, "", out p_objCaseVOArr);
        }

        /// <summary>
        /// 名称含 p_str2 的病历文书
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseList_1(string p_strHjalririaID, out clsCaseVO[] p_objCaseVOArr, string p_str2)
        {
            return s_lngGetCases(p_strHjalririaID, "and casename_vchr like ?", out p_objCaseVOArr, "%" + p_str2 + "%");
        }

        private static long s_lngGetCases(string p_strHjalririaID, string p_strWhere, out clsCaseVO[] p_objCaseVOArr, params object[] p_objValues)
        {
            clsCaseTemplateVO[] objTemplateArr;
            long lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, p_strWhere, out objTemplateArr, p_objValues);
            List<clsCaseVO> lstCase = new List<clsCaseVO>();
            foreach (clsCaseTemplateVO objTemplate in objTemplateArr)
            {
                clsCaseVO objCase = new clsCaseVO();
                objCase.m_strCaseID = objTemplate.m_strCaseID;
                objCase.m_strCaseName = objTemplate.m_strCaseName;
                objCase.m_strTimeLimitID = objTemplate.m_strTimeLimitID;
                objCase.m_strBusinessActivityCode = objTemplate.m_strBusinessActivityCode;
                lstCase.Add(objCase);
            }
            p_objCaseVOArr = lstCase.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 病历文书维护: 新增 (未给ID时取新号)、改名称时限与业务活动、停用、批量设时限。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsCaseListSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddCase(string p_strHjalririaID, clsCaseVO p_objCaseVO)
        {
            clsCaseTemplateVO objTemplate = new clsCaseTemplateVO();
            objTemplate.m_strCaseID = p_objCaseVO.m_strCaseID;
            objTemplate.m_strCaseName = p_objCaseVO.m_strCaseName;
            objTemplate.m_strCaseXaml = p_objCaseVO.m_strCaseXaml;
            objTemplate.m_strTimeLimitID = p_objCaseVO.m_strTimeLimitID;
            objTemplate.m_strBusinessActivityCode = p_objCaseVO.m_strBusinessActivityCode;
            long lngSeq;
            return new clsDesignModeEditorSvc_Modify().m_lngAddCaseTemplate(p_strHjalririaID, ref objTemplate, out lngSeq);
        }

        [AutoComplete]
        public long m_lngUpdateCase(string p_strHjalririaID, clsCaseVO p_objCaseVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_casetemplate set casename_vchr = ?, timelimitid_chr = ?, businessactivitycode_vchr = ?
 where caseid_chr = ? and hjalririaid_chr = ?", p_objCaseVO.m_strCaseName, p_objCaseVO.m_strTimeLimitID, p_objCaseVO.m_strBusinessActivityCode,
                p_objCaseVO.m_strCaseID, p_strHjalririaID);
        }

        /// <summary>
        /// 停用病历文书 (病人已写的病历不受影响)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteCase(string p_strHjalririaID, clsCaseVO p_objCaseVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_casetemplate set status_int = 0 where caseid_chr = ? and hjalririaid_chr = ?",
                p_objCaseVO.m_strCaseID, p_strHjalririaID);
        }

        /// <summary>
        /// 给多份病历文书设同一时限 (p_str2 为时限ID)
        /// </summary>
        [AutoComplete]
        public long m_lngSetMutiCaseTimeLimit(string p_strHjalririaID, string[] p_objstringArr, string p_str2)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objstringArr != null && i < p_objstringArr.Length; i++)
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_casetemplate set timelimitid_chr = ? where caseid_chr = ? and hjalririaid_chr = ?",
                    p_str2, p_objstringArr[i], p_strHjalririaID);
            return lngRes;
        }
    }
}
