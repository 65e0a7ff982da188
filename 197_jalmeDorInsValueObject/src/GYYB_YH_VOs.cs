using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    // 中间件 Ins.GYYB_YH.Svc 的接口 Inf_clsInsGYYB_YHQuery/_Update (179 Inf_Untilts.cs) 在签名中引用的值对象.
    // 树中没有调用方读写它们的成员, 故只立其类 (可序列化, 同本部件其他 VO).

    /// <summary>医保扫码(SM)编码</summary>
    [Serializable]
    public class clsGYYB_SMCodeVO : clsJALMEDOR_BaseVO { }

    /// <summary>住院/门诊收费回传</summary>
    [Serializable]
    public class clsGYYB_IpdChargeBackVO : clsJALMEDOR_BaseVO { }

    /// <summary>医保签到信息</summary>
    [Serializable]
    public class clsGYYB_SignOnVO : clsJALMEDOR_BaseVO { }

    /// <summary>结算回传</summary>
    [Serializable]
    public class clsGYYB_SettleAccountBackVO : clsJALMEDOR_BaseVO { }

    /// <summary>入院登记回传</summary>
    [Serializable]
    public class clsGYYB_HjalririaLoginBackVO : clsJALMEDOR_BaseVO { }

    /// <summary>收费折扣</summary>
    [Serializable]
    public class clsGYYB_ChargeDiscountVO : clsJALMEDOR_BaseVO { }

    /// <summary>医保返回信息</summary>
    [Serializable]
    public class clsGYYB_YHReturnVO : clsJALMEDOR_BaseVO { }

    /// <summary>第三方库调用日志</summary>
    [Serializable]
    public class clsInsCall3rdLibLogVO_CD : clsJALMEDOR_BaseVO { }

    /// <summary>免密收费申请</summary>
    [Serializable]
    public class clsChargeWithoutPasswordVO_CD : clsJALMEDOR_BaseVO { }

    /// <summary>特殊项目上传(处方)</summary>
    [Serializable]
    public class clsYbSpecUploadVo : clsJALMEDOR_BaseVO { }
}
