/*
 * Links a medicine store window, by store id and window id, to one recipe type number.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsMedStoreWinRecipeTypeDEF_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEDSTOREID_CHR;
        public string m_strWINDOWID_CHR;
        public int m_intRecipeType;
    }
}
