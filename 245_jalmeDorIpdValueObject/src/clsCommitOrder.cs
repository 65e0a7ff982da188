using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 提交医嘱
    /// </summary>
    [Serializable]
    public class clsCommitOrder : clsBIHOrder
    {
        #region 公有字段
        /// <summary>
        /// clsExecOrderVO has a field with the same name, and the two classes share nothing.
        /// </summary>
        public int intIndex = 0;
        public int m_intExecAllCount = 0;
        /// <summary>
        /// 总价
        /// </summary>
        public decimal m_decTotalPrice = 0;
        /// <summary>
        /// The totals start at 0, and this class never derives them from the inherited price or
        /// quantity fields.
        /// </summary>
        public decimal m_decTotalDiffCost = 0;
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount = 0;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDay = DateTime.Now;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBedID = "";
        /// <summary>
        /// 床位名称
        /// </summary>
        public string m_strBedName = "";
        /// <summary>
        /// 收费项目ID
        /// </summary>
        public string m_strChargeITEMID_CHR = "";
        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string m_strCharegITEMName = "";
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strsex_chr = "";
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge = "";
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR = "";
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR = "";
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDEPTNAME_VCHR = "";
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAreaID = "";
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName = "";
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID_CHR = "";
        /// <summary>
        /// 病人一卡通号
        /// </summary>
        public string m_strPATIENTCARDID_CHR = "";
        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strTelPhone = "";
        /// <summary>
        /// These are kept apart from m_strPATIENTCARDID_CHR above, and nothing here fills one from
        /// another.
        /// </summary>
        public string m_strContract = "";
        public string m_strCardID = "";
        /// <summary>
        /// 职业
        /// </summary>
        public string m_strJob = "";
        /// <summary>
        /// This starts at 1, not 0, unlike the other int fields in this class.
        /// </summary>
        public int m_intTimes = 1;
        /// <summary>
        /// This is separate from the inherited m_strOrderDicID and m_strOrderDicUserCode, and this
        /// class fills it from neither.
        /// </summary>
        public string m_strOrderDicCode = "";
        #endregion
    }
}
