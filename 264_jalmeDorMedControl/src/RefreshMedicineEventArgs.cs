using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Control
{
    /// <summary>
    /// 刷新药品信息事件（无参数，订阅方自己重新取药品数据）
    /// </summary>
    public delegate void RefreshMedicineInfo();

    /// <summary>
    /// 返回所选药品信息事件
    /// </summary>
    public delegate void ReturnMedicineInfo(clsMS_MedicintLeastElement_VO MS_VO);

    /// <summary>
    /// 返回药品前的判断（药品是否可用），返回负数时不返回该药品
    /// </summary>
    public delegate long BeforeReturnMedicineInfo(string p_strMedicineID);

    /// <summary>
    /// 取消并返回（不返回药品）
    /// </summary>
    public delegate void MecicineCancelAndReturn();
}
