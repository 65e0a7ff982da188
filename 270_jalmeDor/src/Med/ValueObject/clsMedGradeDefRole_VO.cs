using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMedGradeDefRole_VO.
    /// </summary>
    [Serializable]
    public class clsMedGradeDefRole_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品等级代码 MedicinePrice的住院零售价等级
        /// </summary>
        public string m_strMedGradeCode = string.Empty;
        /// <summary>
        /// 角色ID
        /// </summary>
        public string m_strRoleID = string.Empty;
    }
}
