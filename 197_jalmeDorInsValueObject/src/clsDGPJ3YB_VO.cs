namespace jalmeDor.Ins.ValueObject
{
    using System;

    // 东莞PJ3医保的登记、结算、明细对象：Ins.GALLAREL.Gui 与 Ins.CPPJ3YB.Gui 的中间层接口按引用传递它们。
    // 登记与明细对象的成员按 Ins.CPPJ3YB.Gui（177）读写的名称给出。

    /// <summary>
    /// 医保挂号登记信息
    /// </summary>
    [Serializable]
    public class clsDGPJ3YBghdj_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>交易登记号</summary>
        public string JYDJH;
        /// <summary>医院编号</summary>
        public string YYBH;
        /// <summary>姓名</summary>
        public string XM;
        /// <summary>性别</summary>
        public string XB;
        /// <summary>出生日期</summary>
        public string CSRQ;
        /// <summary>人员类别</summary>
        public string RYLB;
        /// <summary>单位名称</summary>
        public string DWMC;
        /// <summary>病区代码</summary>
        public string BQDM;
        /// <summary>入院诊断</summary>
        public string RYZD;
        /// <summary>入院诊断国际代码</summary>
        public string RYZDGJDM;
        /// <summary>当日登记标志（1 已登记）</summary>
        public string DRBZ;
        public string strPatientID;
        public string strPatientcardID;
        public string strPaytypeID;
    }

    /// <summary>
    /// 医保门诊/住院结算信息
    /// </summary>
    [Serializable]
    public class clsDGPJ3YBmzjs_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }

    /// <summary>
    /// 医保住院登记信息
    /// </summary>
    [Serializable]
    public class clsDGPJ3YBRegister_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }

    /// <summary>
    /// 医保费用明细
    /// </summary>
    [Serializable]
    public class clsDGPJ3YBCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>交易登记号</summary>
        public string JYDJH;
        /// <summary>医院编号</summary>
        public string YYBH;
        /// <summary>住院号</summary>
        public string ZYH;
        /// <summary>公民身份号码</summary>
        public string GMSFHM;
        /// <summary>入院日期</summary>
        public string RYRQ;
        /// <summary>费用日期</summary>
        public string FYRQ;
        /// <summary>项目序号</summary>
        public string XMXH;
        /// <summary>项目编号</summary>
        public string XMBH;
        /// <summary>项目名称</summary>
        public string XMMC;
        /// <summary>分类代码</summary>
        public string FLDM;
        /// <summary>药品规格</summary>
        public string YPGG;
        /// <summary>药品剂型</summary>
        public string YPJX;
        /// <summary>价格</summary>
        public string JG;
        /// <summary>每次用量</summary>
        public string MCYL;
        /// <summary>金额</summary>
        public string JE;
        /// <summary>是否限量项目</summary>
        public string msstate;
        public string strPChargeID;
    }
}

namespace jalmeDor.Ins.ValueObject
{
    using System;

    /// <summary>
    /// 东莞PJ3医保门诊/住院结算结果（Ins.CPPJ3YB.Svc 的 m_lngCharge_MZ / m_lngCharge_ZY 按引用传递；树中无文件读写其成员）
    /// </summary>
    [Serializable]
    public class SettlementVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }
}
