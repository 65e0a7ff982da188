namespace Sis.InPatientPortal.Control.Svc
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.ValueObject;

    // 住院门户 (Sis.InPatientPortal) 的中间层接口：没有部件持有它，这里只写 WpfControlLib (130) 所调用的成员。

    /// <summary>HIS 病人医嘱</summary>
    [ComImport("Sis.InPatientPortal.Control.Svc.dll", "Sis.InPatientPortal.Control.Svc.HISPatientOrder_Svc")]
    internal interface Inf_HISPatientOrder_Svc
    {
        long m_lngGetPatientOrder(string p_strHjalririaID, string p_strRegisterID, ref clsBIHOrder[] p_objOrderArr, int p_intFlag);
    }
}
