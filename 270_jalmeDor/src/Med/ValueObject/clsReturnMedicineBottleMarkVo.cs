using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 退药瓶贴信息 (one returned bottle mark of the inpatient pharmacy, with the put-medicine
    /// details that go back)
    /// </summary>
    [Serializable]
    public class clsReturnMedicineBottleMarkVo : clsJALMEDOR_BaseVO
    {
        /// <summary>住院登记号</summary>
        public string m_strRegisterid = string.Empty;
        /// <summary>组号</summary>
        public string m_strGroupid = string.Empty;
        /// <summary>住院号</summary>
        public string m_strInpatientID = string.Empty;
        /// <summary>病人姓名</summary>
        public string m_strPatientName = string.Empty;
        /// <summary>床号</summary>
        public string m_strBedNo = string.Empty;
        /// <summary>病区ID</summary>
        public string m_strNurseUnitid = string.Empty;
        /// <summary>病区名称</summary>
        public string m_strNurserUnitName = string.Empty;
        /// <summary>费用类别</summary>
        public string m_strPayTypeName = string.Empty;
        /// <summary>处方号</summary>
        public string m_strRecipeNO = string.Empty;
        /// <summary>瓶贴批号</summary>
        public string m_strLotNo = string.Empty;
        /// <summary>序号</summary>
        public string m_strSequenceNo = string.Empty;
        /// <summary>执行时间</summary>
        public string m_strExecuteTime = string.Empty;
        /// <summary>取药时间</summary>
        public string m_strHasMedicineTime = string.Empty;
        /// <summary>停嘱时间</summary>
        public DateTime m_dtmStopDateTime = DateTime.MinValue;
        /// <summary>已读标志 0 未读</summary>
        public int m_intReadFlag = 0;
        /// <summary>退药明细</summary>
        public List<clsPutMedicineDetailVo> m_objPutMedicineDetailList = new List<clsPutMedicineDetailVo>();
    }
}
