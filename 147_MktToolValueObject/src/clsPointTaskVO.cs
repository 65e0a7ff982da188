using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 积分任务
    /// </summary>
    [Serializable]
    public class clsPointTaskVO : clsJALMEDOR_BaseVO
    {
        public clsPointTaskVO()
            : base()
        {
            // Name, hjalriria and URL start empty, so a new task holds no null text.
            m_strID = "";
            m_strName = "";
            m_strHjalririaID = "";
            m_strUrl = "";
        }

        #region Attrs
        #endregion

       

    }

   

}
