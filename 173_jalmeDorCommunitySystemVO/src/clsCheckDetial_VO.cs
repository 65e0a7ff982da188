/*
 * Links a resident, a checkup scheme and an item to one recorded result value, held as four public
 * strings with no logic.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 个人体检结果
    /// </summary>
    [Serializable]
    public class clsCheckDetial_VO : clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantId;        //居民ID;
        public string m_strCheckSchemeId_chr;   //方案ID;
        public string m_strItemId_chr;          //项目ID;
        public string m_strCheckedresult_vchr;  //检查结果值;
    }
}
