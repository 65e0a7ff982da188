namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 转科转床明细类型(t_opr_bih_transferdetail.type_int)。
    /// 取值与 clsBIHCommonInfo_Svc 退费流程中写入的同一类明细一致。
    /// </summary>
    public enum enmTransferType
    {
        /// <summary>转床</summary>
        TransferBed = -7,
        /// <summary>撤销转床(退住院费)</summary>
        CancelTransferBed = -12,
        /// <summary>取消出院结算</summary>
        CancelDischargeCharge = -13,
        /// <summary>撤销预出院</summary>
        CancelPreDischarge = -15
    }
}
