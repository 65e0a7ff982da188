using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检测检验工作量查询条件
    /// </summary>
    [Serializable]
    public class clsLISApplicationSchVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请编号
        /// </summary>
        public string m_strApplicationID = null;
        /// <summary>
        /// 确认状态
        /// </summary>
        public string m_strConfirmState = null;
        /// <summary>
        /// 确认开始日期
        /// </summary>
        public string m_strConfirmedDateBegin = null;
        /// <summary>
        /// 确认结束日期
        /// </summary>
        public string m_strConfirmedDateEnd = null;
        /// <summary>
        /// 标本分组
        /// </summary>
        public string[] m_strSampleGroupIDArr;
        /// <summary>
        /// 申请单位
        /// </summary>
        public string[] m_strApplyUnitIDArr;
        /// <summary>
        /// 条码号
        /// </summary>
        public string m_strBarCode = null;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = null;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInhospNO = null;
        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strPatientID = null;
        /// <summary>
        /// 申请科室
        /// </summary>
        public string m_strAppDept = null;
        /// <summary>
        /// 申请医师
        /// </summary>
        public string m_strAppDoct = null;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNO = null;
        /// <summary>
        /// 申请开始日期
        /// </summary>
        public string m_strFromDatApp = null;
        /// <summary>
        /// 申请最后日期
        /// </summary>
        public string m_strToDatApp = null;
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string m_strPatientCardNO = null;
        /// <summary>
        /// 病人检验卡号
        /// </summary>
        public string m_strPatientCheckNO = null;
        /// <summary>
        /// 登陆员工号
        /// </summary>
        public string m_strLoginEmpNo = null;
    }
}
