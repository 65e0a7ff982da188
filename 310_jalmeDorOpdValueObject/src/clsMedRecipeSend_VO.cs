using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 摆药
    /// </summary>
    [Serializable]
    public class clsMedRecipeSend_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量

        /// <summary>
        /// 处方ID
        /// </summary>
        public string m_strOutpatRecipeID;

        /// <summary>
        /// 处方类型 1,门诊西药处方 2，门诊中药处方
        /// </summary>
        public int m_intRecipeType = 1;

        /// <summary>
        /// 摆药窗口
        /// </summary>
        public clsOPMedStoreWin_VO m_objWindow;

        /// <summary>
        /// 处方发药状态
        /// 0 未接收; 1 已接收; 2 已摆药; 3已领药; 4 已退药
        /// </summary>
        public int m_intPStatus;

        /// <summary>
        /// 摆药时间
        /// </summary>
        public string m_strSendDate;

        /// <summary>
        /// 摆药人
        /// </summary>
        public clsEmployeeVO m_objSendEmp;

        /// <summary>
        /// 领药时间
        /// </summary>
        public string m_strTreatDate;

        /// <summary>
        /// 领药人
        /// </summary>
        public clsEmployeeVO m_objTreatEmp;

        /// <summary>
        /// Int flag starting at 0.
        /// </summary>
        public int  m_AUTOPRINT_INT;

        #region 发药流水
        /// <summary>
        /// 发药流水号
        /// </summary>
        public int m_intSID;
        /// <summary>
        /// Serial number as text, beside the integer m_intSID; nothing here keeps them in step, so
        /// set both together.
        /// </summary>
        public string m_strSerNO;
        #endregion

        /// <summary>
        /// 发药状态 0:无打印 1：已打印
        /// </summary>
        public string m_strFlag;
        #endregion 成员变量
    }
}
