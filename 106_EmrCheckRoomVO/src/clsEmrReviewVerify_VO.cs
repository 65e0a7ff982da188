/*
 * Carries one doctor review of a case as public fields: case, sequence, register, group, employee
 * and department IDs, creation date and case XAML.
 */
using System;


namespace Emr.CheckRoom.VO
{
    #region 病历医师审核实体
    /// <summary>
    /// 病历医师审核实体
    /// </summary>
    [Serializable]
    public class clsEmrReviewVerify_VO
    {
        public string m_strCaseId;
        public string m_strCaseSeqId;
        public string m_strRegisterId;
        /// <summary>
        /// Left unset, this stays DateTime.MinValue.
        /// </summary>
        public DateTime m_datCreateDate;
        public string m_strGroupId;
        public string m_strEmpId;
        public string m_strCaseXaml;
        public string m_strDeptId;
        public string m_strHjalririaID;
    }
    #endregion
}
