/*
 * Plain serializable record for one review flow: three group ID and name slots, a department, and
 * a remark, with no behaviour.
 */
using System;

namespace Emr.CheckRoom.VO
{
    /// <summary>
    /// 步骤VO
    /// </summary>
    [Serializable]
    public class clsEmrReviewFlow_VO
    {
        /// <summary>
        /// String fields stay null until a caller assigns them.
        /// </summary>
        public string m_strReviewFlowID;
        public string m_strFstGroupID;
        public string m_strFstGroupName;
        public string m_strSecGroupID;
        public string m_strSecGroupName;
        public string m_strThdstGroupID;
        public string m_strThdGroupName;
        public string m_strDeptID;
        public string m_strDeptName;
        public string m_strRemark;
    }
}
