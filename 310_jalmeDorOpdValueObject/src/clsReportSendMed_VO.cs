using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Dispensing line for a report. Quantities, prices and days are text, so parse them before
    /// arithmetic; "2" + "3" gives "23".
    /// </summary>
    [Serializable]
    public class clsReportSendMed_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量

        /// <summary>
        /// 药品编码,药品编码相同,药品ID可能不同
        /// </summary>
        public string m_strItemId;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMedName;
        /// <summary>
        /// 药品通名
        /// </summary>
        public string m_strMEDNORMALNAME;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMedSpace;

        /// <summary>
        /// 单剂量
        /// </summary>
        public string m_strdosage;

        /// <summary>
        /// 单剂量单位
        /// </summary>
        public string m_strdosageUnit;

        /// <summary>
        /// 用药名称
        /// </summary>
        public string m_strUseName;

        /// <summary>
        /// 总量
        /// </summary>
        public string m_strTotal;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strMedUnit;

        /// <summary>
        /// 药品类别
        /// </summary>
        public string m_strMedType;

        /// <summary>
        /// 开方频次
        /// </summary>
        public string m_strFREQIDName;

        /// <summary>
        /// 处方药品编码
        /// </summary>
        public string m_strRowNo;

        /// <summary>
        /// 用药名称:皮试通知时，要去掉药品开药名中的天数
        /// </summary>
        public string m_strUseNameMakeup;

        /// <summary>
        /// 药品单价
        /// </summary>
        public string m_strUnitprce;

        /// <summary>
        /// 总计价格
        /// </summary>
        public string m_strTolPrce;

        /// <summary>
        /// 药品的天数（用于皮试通知）
        /// </summary>
        public string m_strDays;

        /// <summary>
        /// Frequency parts as text; nothing here keeps them in step with m_strFREQIDName or
        /// m_strOPFreqDesc.
        /// </summary>
        public string m_strFreqDays;

        /// <summary>
        /// Text like m_strFreqDays; parse before using as a number.
        /// </summary>
        public string m_strFreqTimes;

        /// <summary>
        /// 药品基本用量
        /// </summary>
        public string m_strBasicDosage;

        ///<summary>
        ///频率
        ///</summary>
        public string m_strOPFreqDesc;

        /// <summary>
        /// 药品基本单位
        /// </summary>
        public string m_strItemIPUnit_chr;

        /// <summary>
        ///用法
        /// </summary>
        public string m_strOPUsageDesc;

        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strOrderID;

        /// <summary>
        /// 用法ID
        /// </summary>
        public string m_strUsageID;

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string m_strManufacturer = string.Empty;

        /// <summary>
        /// 药品用法组合ID
        /// </summary>
        public string m_strItemUsageDetail = string.Empty;
        #region------------蒙医药品#2010.8.3
        /// <summary>
        /// 药品明细List
        /// </summary>
        public List<clsMedicneDetail> m_objMedDetailList;
        /// <summary>
        /// Starts at 0. m_objMedDetailList above is null until assigned, so check it before
        /// iterating.
        /// </summary>
        public int m_intIsPatMed;
        #endregion
        #endregion 成员变量


        /// <summary>
        /// 已发药标致 1 已发药 0末发药
        /// </summary>
        public int m_intPuted = 1;

        /// <summary>
        /// 中药方数发药时有用
        /// </summary>
        public string m_strRowNo2 = string.Empty;
    }
}
