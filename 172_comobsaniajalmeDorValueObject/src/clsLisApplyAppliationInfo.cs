using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 获取申请单信息返回VO
    /// </summary>
    [Serializable()]
    public class clsLisApplyAppliationInfo
    {
        /// <summary>
        /// 主体信息
        /// </summary>
        public clsLisApplMainVO  m_applicationParams =null;
        /// <summary>
        /// 申请单位信息
        /// </summary>
        public clsT_OPR_LIS_APP_APPLY_UNIT_VO[] m_arrApplyUnit = null;  //LIS_APP_APPLY_UNIT .    
        /// <summary>
        /// 标本信息
        /// </summary>
        public clsT_OPR_LIS_APP_REPORT_VO[] m_arrReport = null;   //LIS_APP_REPORT .   
        /// <summary>
        /// 采样信息
        /// </summary>
        public clsT_OPR_LIS_APP_SAMPLE_VO[] m_arrSample = null;   //LIS_APP_SAMPLE  .    
        /// <summary>
        /// 检项信息
        /// </summary>
        public clsT_OPR_LIS_APP_CHECK_ITEM_VO[] m_arrCheckItem = null;   //LIS_APP_CHECK_ITEM . 
        /// <summary>
        /// 单位录入条码
        /// </summary>
        public clsLisAppUnitItemVO[] m_arrUnitItem;        //LIS_APP_UNIT_INCHARGE_ITEM .
    }
}
