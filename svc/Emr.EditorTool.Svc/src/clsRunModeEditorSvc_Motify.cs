using System;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 运行模式编辑器（修改）：保存、提交病人的病历 (116 frmEditCase / clsEditorDomain)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsRunModeEditorSvc_Motify : clsMiddleTierBase
    {
        /// <summary>
        /// 保存一份新病历（病历流水号为空时取新号）
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo)
        {
            if (p_objCaseInfo == null)
                return -1;
            string strCaseSeqID = p_objCaseInfo.m_strCaseSeqID;
            return clsEmrCaseQuery.s_lngInsertCase(p_strHjalririaID, p_objCaseInfo, null, 0, ref strCaseSeqID);
        }

        /// <summary>
        /// 保存对一份病历的修改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo)
        {
            if (p_objCaseInfo == null)
                return -1;
            return clsEmrCaseQuery.s_lngUpdateCase(p_strHjalririaID, p_objCaseInfo, 0);
        }

        /// <summary>
        /// 提交一份新病历（p_blnAppend：病程记录，追加一份）
        /// </summary>
        [AutoComplete]
        public long m_lngAddCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId)
        {
            if (p_objCaseInfo == null)
                return -1;
            if (!string.IsNullOrEmpty(p_strEmpId))
                p_objCaseInfo.m_strMODIFIEDID = p_strEmpId;
            string strCaseSeqID = p_objCaseInfo.m_strCaseSeqID;
            return clsEmrCaseQuery.s_lngInsertCase(p_strHjalririaID, p_objCaseInfo, null, 1, ref strCaseSeqID);
        }

        /// <summary>
        /// 提交对一份病历的修改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId, string p_strDeptId)
        {
            int intStatus;
            return m_lngUpdateCommitCaseInfo(p_strHjalririaID, p_objCaseInfo, out intStatus, p_blnAppend, p_strEmpId, p_strDeptId);
        }

        /// <summary>
        /// 提交对一份病历的修改：p_intStatus 为出错的段落数（这里不检查段落，为 0）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, out int p_intStatus, bool p_blnAppend, string p_strEmpId, string p_deptId)
        {
            p_intStatus = 0;
            if (p_objCaseInfo == null)
                return -1;
            if (!string.IsNullOrEmpty(p_strEmpId))
                p_objCaseInfo.m_strMODIFIEDID = p_strEmpId;
            return clsEmrCaseQuery.s_lngUpdateCase(p_strHjalririaID, p_objCaseInfo, 1);
        }

        /// <summary>
        /// 病人按某病历ID写的各份病历（不含内容），按创建时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInfoListWithoutXaml(string p_strHjalririaID, string p_strCaseID, string p_strRegsterID, ref clsCaseInfoVO[] p_objArrVO)
        {
            return clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, false, "and caseid_chr = ? and registerid_chr = ?", out p_objArrVO,
                p_strCaseID, p_strRegsterID);
        }
    }
}
