/*
 * Carries one record of regifted points made of three public string fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    #region 转赠积分记录 clsRegiftedRecordsVO

    [Serializable]
    public class clsRegiftedRecordsVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID_vchr;
        public string m_strSourceid_vchr;
        public string m_strSourceowner_vchr;
        #endregion

        public clsRegiftedRecordsVO()
            : base()
        {
            // All three fields start empty rather than null, so a new record holds no null
            // reference.
            m_strID_vchr = "";
            m_strSourceid_vchr = "";
            m_strSourceowner_vchr = "";
        }
    }

    #endregion
}
