using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 仪器的检验项目实体
    /// </summary>
    [Serializable]
    public class clsLisDeviceCheckItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 仪器编码ID
        /// </summary>
        public string strDeviceModelID;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string strDeviceCheckItemID;

        /// <summary>
        /// This is the device description, copied as loaded; it is not read from strDeviceModelID.
        /// </summary>
        public string m_strDEVICE_MODEL_DESC_VCHR;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string strDeviceCheckItemName;
        /// <summary>
        /// 是否有图形结果
        /// </summary>
        public string strHasGraphResult;
        /// <summary>
        /// 是否为质控项目
        /// </summary>
        public string strIsQCItem;
        /// <summary>
        /// 打印顺序
        /// </summary>
        public string m_strPrintSeq;

        public string m_strDevice_Check_Item_Unit_vchr;


        /// <summary>
        /// Held as a string despite the _int suffix, so parse it before any numeric test.
        /// </summary>
        public string m_strIs_duplex_int;
        /// <summary>
        /// 仪器自定义的检验项目NO
        /// </summary>
        public string strDeviceItemNO = "";
    }
}
