/*
 * Serializable device model record that nests its category as a clsLisDeviceCategory_VO and is
 * itself nested in clsLisDevice_VO.m_objModel.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisDeviceModel_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strModelID;//型号ID
        public string m_strModelName;//型号名称
        /// <summary>
        /// Null after the empty constructor, so it must be assigned before any category field is
        /// read.
        /// </summary>
        public clsLisDeviceCategory_VO m_objDeviceCategory;//所属设备类别
        public string m_strReportTitle;//报告单标题
        public string m_strSTDCode1;//助记码1
        public string m_strSTDCode2;//助记码2
        public string m_strVendorID;
        public clsLisDeviceModel_VO()
        {
        }
    }
}
