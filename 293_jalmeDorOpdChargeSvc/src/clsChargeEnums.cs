using System;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 处方生成类型(t_opr_outpatientrecipe.createtype_int)
    /// 医生工作站开的处方不设此值(0); 收费处生成的处方为1(见收费界面)
    /// </summary>
    public enum MedCreatetype
    {
        /// <summary>
        /// 医生工作站处方
        /// </summary>
        WorkStation = 0
    }

    /// <summary>
    /// 处方取药方式标志(t_opr_outpatientrecipe.archtakeflag_int, 0 不是 1 是)
    /// </summary>
    public enum EnmArchretakeflag
    {
        /// <summary>
        /// 病区病人病房取药
        /// </summary>
        OPBXH = 1
    }

    /// <summary>
    /// VIP卡费用日志操作类型(t_bse_vipcardbank_costlog.operatetype_int: 1 充值 2 退款 3 消费)
    /// </summary>
    public enum EnumVipCostOperateType
    {
        /// <summary>
        /// 消费记录
        /// </summary>
        CostRecord = 3
    }

    /// <summary>
    /// VIP卡费用日志支付方式(t_bse_vipcardbank_costlog.payment_int: 1 现金 2 支票 3 银行卡 4 汇款 5 其他)
    /// </summary>
    public enum EnumVipCostPayType
    {
        /// <summary>
        /// 消费扣卡/退费退回卡(其他)
        /// </summary>
        FaceBack = 5
    }
}
