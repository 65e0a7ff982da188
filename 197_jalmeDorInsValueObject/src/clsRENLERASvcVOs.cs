namespace jalmeDor.Ins.ValueObject
{
    using System;

    // 通用医保（Ins.RENLERA.Gui 的中间层接口 Inf_clsInsYBUpdate）按值传递的三个对象。
    // clsSDJNYB_VO 的成员按 Ins.SDJNYB.Gui（194 clsCtl_IpdRegister）写入的名称给出；
    // 其余两个只在接口签名中出现，树中无文件读写它们的成员，故此处只有类本身。

    /// <summary>
    /// 山东济南医保住院登记信息
    /// </summary>
    [Serializable]
    public class clsSDJNYB_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>住院病历号</summary>
        public string p_blh;
        /// <summary>社会保障号码</summary>
        public string p_shbzhm;
        /// <summary>医疗证编号</summary>
        public string p_ylzbh;
        /// <summary>姓名</summary>
        public string p_xm;
        /// <summary>性别</summary>
        public string p_xb;
        /// <summary>社保机构编码</summary>
        public string p_sbjbm;
        /// <summary>使用帐户类型</summary>
        public string p_syzhlx;
    }

    /// <summary>
    /// 深圳新医保门诊会诊信息
    /// </summary>
    [Serializable]
    public class clsVO_SzNewYbOutpatientConsultationVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }

    /// <summary>
    /// 无锡医保智能审核反馈信息
    /// </summary>
    [Serializable]
    public class clsVO_SzybZhybZnshFeedbackVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }
}
