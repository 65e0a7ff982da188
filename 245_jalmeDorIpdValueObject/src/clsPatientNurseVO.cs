using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 不打印事件记录VO
    /// </summary>
    [Serializable]
    public class clsPatientNurseVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序列
        /// </summary>
        public int m_intSEQID_INT = 0;
        /// <summary>
        /// 类型：1、长期医嘱 2、单次医嘱 3、执行医嘱
        /// </summary>
        public int m_intTYPE_INT = 0;
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strREGISTERID_CHR = "";
        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strORDERDICID_CHR = "";
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strOrderDicName = "";
        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strOPERATORID_CHR = "";
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_dtACTIVE_DAT;
        /// <summary>
        /// 操作
        /// </summary>
        public int m_intACTIVE_INT;
        
        /// <summary>
        /// 护理等级
        /// </summary>
        public int m_intNURSING_CLASS = -1;
        /// <summary>
        /// 医嘱执行单ID
        /// </summary>
        public string m_strORDEREXECID_CHR = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strORDERID_CHR = "";
    }
}
