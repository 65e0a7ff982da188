/*
 * Serializable bed application confirmation holding three auto-properties: the application id and
 * the department's id and name.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsBedApplyComfirm_VO : clsJALMEDOR_BaseVO
    {
        public string m_strApplyId { get; set; }

        public string m_strDeptId { get; set; }

        public string m_strDeptName { get; set; }
    }
}
