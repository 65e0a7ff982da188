using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsMBY2010VO：MBY2010VO
    /// </summary>
    [Serializable()]
    public class clsMBY2010VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strCheckDate
        /// </summary>
        public string m_strCheckDate;

        /// <summary>
        /// m_strInstrumentName
        /// </summary>
        public string m_strInstrumentName;

        /// <summary>
        /// m_strDeviceId
        /// </summary>
        public string m_strDeviceId;

        /// <summary>
        /// m_strSampleId
        /// </summary>
        public string m_strSampleId;

        /// <summary>
        /// m_strItemCode
        /// </summary>
        public string m_strItemCode;

        /// <summary>
        /// m_strItemName
        /// </summary>
        public string m_strItemName;

        /// <summary>
        /// m_strResult
        /// </summary>
        public string m_strResult;

        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strApplication_From_NO;

        /// <summary>
        /// 报告单组号
        /// </summary>
        public string m_strReport_Group_ID;

        /// <summary>
        /// 项目编号
        /// </summary>
        public string m_strCheck_Item_ID;

        /// <summary>
        /// 标本ID
        /// </summary>
        public string m_strSample_ID;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strCheck_Item_Name;

        
        /// <summary>
        /// 参考范围
        /// </summary>
        public string m_strRef_Value_Range;

        /// <summary>
        /// 医生编号
        /// </summary>
        public string m_strOperator_ID;

    }
}
