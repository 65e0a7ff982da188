namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 执行医嘱所记病人费用的激活类型(t_opr_bih_patientcharge.activatetype_int): 1 未激活(待确认), 3 辅助医嘱(直接激活), 4 自费药;
    /// 值与自动执行医嘱(233 clsCtl_AutoOrderExecute)所记的相同. 医嘱执行的控制类 clsCtl_MaterialConfirm 按名字用它
    /// </summary>
    public enum enmActiveType
    {
        UnActive = 1,
        HelpOrder = 3,
        drug = 4
    }
}
