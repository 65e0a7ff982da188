using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsSendEmpRecipeVO 门诊收药调剂统计发药员工信息 VO 
    /// </summary>
    [Serializable]
    public class clsSendEmpRecipeVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ID
        /// </summary>
        public string empid_chr;
        /// <summary>
        /// 发药员姓名
        /// </summary>
        public string sendempname;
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
