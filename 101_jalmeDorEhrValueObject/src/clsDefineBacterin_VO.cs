using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    ///　　　　　　疫苗定义值对象
    /// </summary>
    [Serializable()]
    public class clsDefineBacterin_VO : clsJALMEDOR_BaseVO
    {

        #region Fields for Database
        /// <summary>
        /// 序号。
        /// </summary>
        public Int64 m_lngSeqId;

        /// <summary>
        /// 疫苗编码。
        /// </summary>
        public string m_strBacterinCode_chr;

        /// <summary>
        /// 疫苗中文名称。
        /// </summary>
        public string m_strBacterinName_vchr;

        /// <summary>
        /// 疫苗中文简拼。
        /// </summary>
        public string m_strBacterinByName_vchr;

        /// <summary>
        /// 疫苗英文名称。
        /// </summary>
        public string m_strEnglishName_vchr;

        /// <summary>
        /// 疫苗性质。
        /// </summary>
        public Int32 m_intProperty_int;

        /// <summary>
        /// 基础/加强标识。
        /// </summary>
        public Int32 m_intBaseEligibility_int;

        /// <summary>
        /// 接种次数不变/随计划方案变化。
        /// </summary>
        public string m_strIsChangeScheme_chr;

        /// <summary>
        /// 是否需要按顺序接种。
        /// </summary>
        public Int32 m_intInoculateOrder_int;

        /// <summary>
        /// 剂量数量。
        /// </summary>
        public Double m_dbldosage_int;

        /// <summary>
        /// 剂量单位。
        /// </summary>
        public Int32 m_intDosageUnits_int;

        /// <summary>
        /// 接种人群告知。
        /// </summary>
        public Int32 m_intNoticeInoculator_int;

        /// <summary>
        /// 联合接种疫苗。
        /// </summary>
        public string m_strComBinebacter_chr;

        /// <summary>
        /// 结束月龄。
        /// </summary>
        public Int32 m_intEndMonth_int;

        /// <summary>
        /// 必查基础金额。
        /// </summary>
        public Double m_dblMustBaseMoney_int;

        /// <summary>
        /// 必查加强金额。
        /// </summary>
        public Double m_dblMustEnhanceMoney_int;

        /// <summary>
        /// 非必查基础金额。
        /// </summary>
        public Double m_dblNotMustBaseMoney_int;

        /// <summary>
        /// 非必查加强金额。
        /// </summary>
        public Double m_dblNotMustEnhanceMoney_int;

        /// <summary>
        /// 预约标识。
        /// </summary>
        public Int32 m_intIsBespoken_int;

        /// <summary>
        /// 管理标识。
        /// </summary>
        public Int32 m_intIsManage_int;

        /// <summary>
        /// 基础计数。
        /// </summary>
        public Int32 m_intBaseCount_int;

        /// <summary>
        /// 加强计数。
        /// </summary>
        public Int32 m_intEnhanceCount_int;

        /// <summary>
        /// 报表软件列表。
        /// </summary>
        public Int32 m_intReportFormsSoft_int;

        /// <summary>
        /// 是否统计。
        /// </summary>
        public Int32 m_intIsStat_int;

        /// <summary>
        /// 冲突编码。
        /// </summary>
        public string m_strParallelismCoding_chr;

        /// <summary>
        /// 设置关联到第几针。
        /// </summary>
        public string m_strSetStakeout_int;

        /// <summary>
        /// 备注。
        /// </summary>
        public string m_strRemark_vchr;

        /// <summary>
        /// 是否从事特种行业。
        /// </summary>
        public Int32 m_intIsWorkOfBrush_int;

        /// <summary>
        /// 早于所须征的时间。
        /// </summary>
        public Int32 m_intInTime_int;

        /// <summary>
        /// 复合/常规。
        /// </summary>
        public Int32 m_intComPositor33_int;

        /// <summary>
        /// 注射/口服/其他。
        /// </summary>
        public Int32 m_intComPositor2_int;

        /// <summary>
        /// 颜色。
        /// </summary>
        public string m_strColor_vchr;

        /// <summary>
        /// 虚线。
        /// </summary>
        public string m_strLinetype_vchr;

        /// <summary>
        /// 统计12个月。
        /// </summary>
        public Int32 m_intStatTwelve_int;

        /// <summary>
        /// 安排12个月。
        /// </summary>
        public Int32 m_intOrderTwelve_int;

        /// <summary>
        /// 12个月起种基础计数。
        /// </summary>
        public Int32 m_intBaseTwelve_int;

        /// <summary>
        /// 12个月起种加强计数。
        /// </summary>
        public Int32 m_intEnhanceTwelve_int;

        /// <summary>
        /// 接种本疫苗则同时需要接种其他疫苗。
        /// </summary>
        public Int32 m_intHasOtherBacterin_int;

        /// <summary>
        /// 录入间隔。
        /// </summary>
        public Int32 m_intOtherBacterinOrder_int;

        /// <summary>
        /// 疫苗类别。
        /// </summary>
        public string m_strBacterinType_vchr;

        /// <summary>
        /// 就高不就低。
        /// </summary>
        public Int32 m_intNotGenusbespoke_int;

        /// <summary>
        /// 录入排序序号。
        /// </summary>
        public Int32 m_intBacterinOrder_int;

        /// <summary>
        /// 是否属于免费接种。
        /// </summary>
        public Int32 m_intIsFree_int;

        /// <summary>
        /// 是否属于默认免费接种。
        /// </summary>
        public Int32 m_intIsDefaultFree_int;

        /// <summary>
        /// 每次收费。
        /// </summary>
        public Double m_dblServiceCharge_int;

        #endregion Fields

        #region Fields for VO
        /// <summary>
        /// 状态、状态等于-2代表已删除。
        /// </summary>
        public Int32 m_intStatus_int;
        #endregion
    }
}
