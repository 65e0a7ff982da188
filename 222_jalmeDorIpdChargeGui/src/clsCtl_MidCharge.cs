namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 中途结算(frmMidCharge)的控制器: 同出院结算找病人与查发票号, 结算走 226 clsCharge.m_lngReckoning 的明细重载, 结帐类型 1
    /// (t_opr_bih_charge class_int 1, 报表与发票打印的“中途结算”): 未结(pstatus 1)的费用置已结, 写结算、费用分类、发票、发票分类与自付部分的一笔现金支付,
    /// 登记 feestatus 2; 病人仍在院, 床位与预交金不动
    /// </summary>
    public class clsCtl_MidCharge : clsCtl_LeaveCharge
    {
        protected override string m_strAfterSettle { get { return "   病人仍在院"; } }

        protected override int m_intChargeType { get { return 1; } }
    }
}
