namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// 科室类型: 其值为科室病区查询(Inf_clsCommonQuery.m_lngGetDeptArea)的 Flag (1 科室, 2 病区, 其它 科室与病区)
    /// </summary>
    public enum enmDeptType
    {
        /// <summary>
        /// 住院手术科室: 临床科室(Flag 1)
        /// </summary>
        住院手术科室 = 1
    }
}
