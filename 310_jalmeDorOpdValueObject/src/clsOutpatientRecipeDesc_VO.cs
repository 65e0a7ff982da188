/*
 * Serializable note attached to an outpatient recipe, with recipe ID, cooking ID and memo all
 * starting null and an integer dosage starting at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientRecipeDesc_VO : clsJALMEDOR_BaseVO
    {


        public string m_strOutpatRecipeID = null;
        /// <summary>
        /// 附加的煎药ID。n-1
        /// </summary>
        public string m_strCookingID = null;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strMemo = null;
        /// <summary>
        /// 药品剂量
        /// </summary>		
        public int intDosage = 0;


    }
}
