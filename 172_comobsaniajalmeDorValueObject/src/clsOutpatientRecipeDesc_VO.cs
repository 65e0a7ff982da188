/*
 * Processing note for one outpatient recipe, marked Serializable: a cooking method ID and a memo
 * that both start null, and intDosage, which starts at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsOutpatientRecipeDesc_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方主键
        /// </summary>
        public string m_strOutpatRecipeID = null;

        /// <summary>
        /// 中药煎药方式
        /// </summary>
        public string m_strCookingID = null;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strMemo = null;
        public int intDosage = 0;
    }
}
