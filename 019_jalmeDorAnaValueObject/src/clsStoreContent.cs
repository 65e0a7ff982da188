using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 待归档的麻醉记录总包
    /// </summary>
    [Serializable]
    public class clsStoreContent:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 麻醉患者基本信息。
        /// </summary>
        public clsGlobalPatientBaseInfo_VO m_objPatient;

        /// <summary>
        /// 麻醉记录。
        /// </summary>
        public clsAnaesthesiaRecord m_objRecord;

        /// <summary>
        /// 文件锁定人ID。
        /// </summary>
        public string m_strEmployeeID;

        /// <summary>
        /// 手术间。
        /// </summary>
        public clsOperationRoom m_objRoom;

        /// <summary>
        /// 监护仪。
        /// </summary>
        public clsDevice m_objDevice;

        /// <summary>
        /// 参数设置。
        /// </summary>
        public clsParamSetting m_objSetting;

        /// <summary>
        /// 生命体征数据（监护仪数据与手动记录数据）。
        /// </summary>
        public List<clsAna_CollectionEqpParamValue> m_lstLifeParam;

        /// <summary>
        /// 麻醉事件数据。
        /// </summary>
        public List<clsAna_Collection_EventContentValue> m_lstEvent;

        /// <summary>
        /// 一次性用药数据。
        /// </summary>
        public List<clsAna_Collection_DrugContentValue> m_lstSingle;

        /// <summary>
        /// 持续用药数据。
        /// </summary>
        public List<clsAna_Collection_DrugContentValue> m_lstContinuous;

        /// <summary>
        /// 输注记录数据。
        /// </summary>
        public List<clsAna_Collection_DrugContentValue> m_lstLiquid;

        /// <summary>
        /// 尿量数据。
        /// </summary>
        public List<clsCollectionUrine> m_lstUrine;

        /// <summary>
        /// 气体数据。
        /// </summary>
        public List<clsAnaCollectionAerateParam> m_lstAerateParam;

        /// <summary>
        /// 归档文件路径。
        /// </summary>
        public string m_strFilePath;
    }
}
