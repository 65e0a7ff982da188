/*
 * Bundles display settings for a screen: size, speed, mode, swap flags, three System.Drawing fonts
 * and a description.
 */
using System;
using System.Drawing;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 摆药中心配置信息VO
    /// </summary>
    [Serializable]
    public class clsMedStoreScreenConfigVo : clsJALMEDOR_BaseVO
    {
        public int m_intScreenHeight;
        public int m_intScreenWidth;
        public int m_intSpeed;
        public int m_intMode;
        public int m_intColorSwap;
        public int m_intRgSwap;
        /// <summary>
        /// The three Font fields start null, so callers assign them before use.
        /// </summary>
        public Font m_objUpFont;
        public Font m_objDownFont;
        public Font m_objBigScreenFont;
        public string m_strDescription;

        /// <summary>
        /// 摆药中心编码
        /// </summary>
        public int m_strScreenID=1;
        /// <summary>
        /// These start at 1, 5 and 5, while the other ints start at 0.
        /// </summary>
        public int m_intComm=1;
        public int m_intDelayTime=5;
        public int m_intCallTime=5;
    }
}
