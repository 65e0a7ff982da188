using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Recipe query row. Amounts are text, so adding strAcctsum and strSbsum with + joins them,
    /// e.g. "12" + "3" gives "123".
    /// </summary>
    [Serializable]
    public class clsRecipeQuery_VO : clsJALMEDOR_BaseVO
    {
        public string strPatientcardid;//诊疗卡号
        public string strInvoiceno;//发票号
        public string strSeqid_chr;//处方号
        public string strPaytypename;//挂号类型
        public string strPatientname;//病人姓名
        public string strSex;//性别
        public string strPaytype;//费用类别
        public string strInvdate;//处方日期

        public string strStatusname;//状态
        public string strDeptname;//科室
        public string strDoctorname;//开方医生
        public string strBalancename;//结算状态
        public string strRecorddate;//记账日期
        public string strOpremp;//开方人员
        public string strBalanceemp;//结算人员
        public string strAcctsum;//自费金额
        public string strSbsum;//医保金额
        public string strTotalsum;//全部金额

        public string strOutpatrecipeid;//处方ID
        public string strEmployer;//工作单位

        public string strExecdeptid;//执行科室
        /// <summary>
        /// Only this field and strCreateType start empty; the rest start null.
        /// </summary>
        public string strGroupName = string.Empty;

        //处方来源
        public string strCreateType = string.Empty;
    }
}
