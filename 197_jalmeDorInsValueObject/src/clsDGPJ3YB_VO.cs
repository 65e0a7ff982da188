namespace jalmeDor.Ins.ValueObject
{
    using System;

    // 东莞PJ3医保的登记、结算、明细对象：Ins.GALLAREL.Gui 与 Ins.CPPJ3YB.Gui 的中间层接口按引用传递它们。
    // 树中没有任何文件读写它们的成员，故此处只有类本身。

    /// <summary>
    /// 医保挂号登记信息
    /// </summary>
    [Serializable]
    public class clsDGPJ3YBghdj_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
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
    }
}
