using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 出库统计查询条件--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_OutStorageStatQueryCondition_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药库ID
        /// </summary>
        public string m_strStorageID;

        /// <summary>
        /// 出库开始日期
        /// </summary>
        public string m_dtmOutStorageBeginDate;

        /// <summary>
        /// 出库结束日期
        /// </summary>
        public string m_dtmOutStorageEndDate;

        /// <summary>
        /// 领药部门
        /// </summary>
        public string m_strReceiveDept;

        /// <summary>
        /// 出库类型
        /// </summary>
        public int m_intOutStorageType;

        /// <summary>
        /// 药库停用药品
        /// </summary>
        public bool m_blnStorageMedicineCancel;

        /// <summary>
        /// 药房停用药品
        /// </summary>
        public bool m_blnPharmacyMedicineCancel;

        /// <summary>
        /// 药品类型集ID
        /// </summary>
        public int m_intMedicineTypeSetID = 0;
    }
}
