using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Unlike most value objects here, this one does not derive from clsJALMEDOR_BaseVO.
    /// </summary>
    [Serializable]
    public class clsChargeStatusVO
    {
        #region 字段定义
        public string m_strSeq;
        public int m_intModuleId;
        public int m_intType;
        public string m_strSourceItemId;
        public string m_strApplicationId;
        public bool m_blnUrgency;
        public int m_intChargeStatus;
        #endregion
    }
}
