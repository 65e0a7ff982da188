using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 转区VO
    /// </summary>
    [Serializable]
    public class clsT_Opr_Bih_OrderAttach_Transfer_Vo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 公有字段
        /// <summary>
        /// 转区ID
        /// </summary>
        public string m_strTRANSFERID_CHR;
        /// <summary>
        /// 源病区ID
        /// </summary>
        public string m_strSOURCEAREAID_CHR;
        /// <summary>
        /// 源床位ID
        /// </summary>
        public string m_strSOURCEBEDID_CHR;
        /// <summary>
        /// 目标病区ID
        /// </summary>
        public string m_strTARGETAREAID_CHR;
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strREGISTERID_CHR;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string m_strCREATEDATE_DAT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 是否生效
        /// </summary>
        public int m_intISACTIVE_CHR;
        /// <summary>
        /// 生效人ID
        /// </summary>
        public string m_strACTIVEEMPID_CHR;
        /// <summary>
        /// 生效时间
        /// </summary>
        public string m_strACTIVEDATE_DAT;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDES_VCHR;
        /// <summary>
        /// 源病区名称
        /// </summary>
        public string m_strSourceAreaName = "";
        /// <summary>
        /// 源床号
        /// </summary>
        public string m_strSourceBedNo = "";
        /// <summary>
        /// 目标病区名称
        /// </summary>
        public string m_strTargetAreaName = "";
        /// <summary>
        /// 状态名称
        /// </summary>
        public string m_strStatusName = "";
        /// <summary>
        /// 生效人姓名
        /// </summary>
        public string m_strActiveEmpName = "";
        #endregion
    }
}
