using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsTreatEmpRecipeVO 门诊收药调剂统计医生信息 VO 
    /// </summary>
    [Serializable]
    public class clsTreatEmpRecipeVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ID
        /// </summary>
        public string empid_chr;
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string treatempname;
        /// <summary>
        /// 医生工号
        /// </summary>
        public string empno_chr;

        /// <summary>
        /// 指针数组 
        /// </summary>
        public List<clsRecipeDetailVO> m_objRecipeDetailList; 
    }
}
