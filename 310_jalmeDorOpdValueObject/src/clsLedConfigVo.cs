using System;
using System.Xml.Serialization;


namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 门诊LED屏幕配置界面
    /// </summary>
    [Serializable]
    public class clsLedConfigVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>位置Y</summary>
        public int m_intPosY;
        /// <summary>位置X</summary>
        public int m_intPosX;
        /// <summary>高度</summary>
        public int m_intHeight;
        /// <summary>宽度</summary>
        public int m_intWidth;
        ///<summary>叫号屏幕是否显示</summary>
        public string m_strLEDBarVisble = "1";
        /// <summary>空闲时间</summary>
        public int m_intIdleTime = 20;
        /// <summary>字幕信息</summary>
        public string m_strWelcome = "祝你身体健康！";
    }
}
