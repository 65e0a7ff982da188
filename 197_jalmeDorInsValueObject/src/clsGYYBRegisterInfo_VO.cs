/*
 * Holds a registration record as public fields on clsJALMEDOR_BaseVO, with strings starting empty
 * and numbers at zero. Several names recur in clsGYYBChargeReturn_VO with other types.
 * OverallLimit and DeduStand are double here but strings there, and BeinHosViews is int here, so
 * moving values between the two needs conversion.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 个体基本信息
    /// </summary>
    [Serializable]
    public class clsGYYBRegisterInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string RegisterID = string.Empty;//  登记号
        public string PatientID = string.Empty; //患者编码
        public string PerMedicode = string.Empty;//个人编码
        public string HjalririaizedNum = string.Empty;//住院号
        public string HoslizedType = string.Empty;//就诊类型
        public string ApprovalNum = string.Empty;//审批编号
        public double OverallLimit = 0.0;//最高限额
        public string AdmisDate = string.Empty;//入院时间
        /// <summary>
        /// Because this field is an int, it cannot hold a fractional value.
        /// </summary>
        public int BeinHosViews = 0; //医疗超额标准
        public string Departments = string.Empty;//科室
        public string Doctors = string.Empty;//医师
        public double DeduStand = 0.0;
        public string BedsNum = string.Empty;//床位
        public double PerAccBalances = 0.0;//个人帐户余额
        public string AdmisDiag = string.Empty;//要入院的原因
        /// <summary>
        /// Its name differs only in case from meditransnum in clsGYYBChargeReturn_VO. C# names are
        /// case-sensitive, so the two do not match by name.
        /// </summary>
        public string MediTransNum = string.Empty;//清算标识
        public string AdultsLog = string.Empty;//特殊人员类型
        //门诊特殊疾病本年度支付的费用限额和支付的费用限制
        public double OutpatPamount = 0.0;
        public double OutpatillPamount = 0.0;
        ///住院特殊疾病本年度支付的费用限额和支付的费用限制
        public double inHosPamount = 0.0;
        public double inHosillPamount = 0.0;
        /// <summary>
        /// //特殊人员支付范围
        /// </summary>
        public string ReimInProp = string.Empty;
        #region 非相关数据库字段信息

        //科室编码
        public string strDeptID = string.Empty;
        //医师编码
        public string strDoctorID = string.Empty;
        //床位编码
        public string strBedID = string.Empty;

        #endregion

    }
}
