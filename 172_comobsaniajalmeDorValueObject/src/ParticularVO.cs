namespace com.obsania.jalmeDor.ValueObject
{
    #region CallingNum的值对象枚举类型
    /// <summary>
    /// 是否启用
    /// </summary>
    public enum enmPIS_UseFlag
    {
        /// <summary>
        /// Zero is Unuseful, so a default value means not enabled.
        /// </summary>
        Useful = 1,
        Unuseful = 0
    }

    /// <summary>
    /// Zero is All, so an unset condition matches either sex.
    /// </summary>
    public enum enmPIS_SexCondition
    {
        All = 0,
        Man = 1,
        Woman = 2,
    }

    /// <summary>
    /// 婚姻状况
    /// </summary>
    public enum enmPIS_Marriagecondition
    {
        /// <summary>
        /// Zero is All, as in enmPIS_SexCondition.
        /// </summary>
        All = 0,
        Discovert = 1,
        Married = 2,
    }

    /// <summary>
    /// 是否常规号源
    /// </summary>
    public enum enmPIS_IsDisease
    {
        Yes = 1,
        No = 0,
    }

    /// <summary>
    /// 是否检查
    /// </summary>
    public enum enmPIS_IsChecked
    {
        Checked = 1,
        Uncheck = 0,
    }

    /// <summary>
    /// 是否已婚
    /// </summary>
    public enum enmPIS_Marriaged
    {
        Yes = 1,
        No = 0,
    }

    /// <summary>
    /// 是否空腹
    /// </summary>
    public enum enmPIS_IsPreprandial
    {
        Yes = 1,
        No = 0,
    }

    /// <summary>
    /// 字典有效性
    /// </summary>
    public enum enmPIS_IsBooked
    {
        Yes = 1,
        No = 0,
    }

    /// <summary>
    /// 家族史
    /// </summary>
    public enum enmPIS_FamiliarDisease
    {
        Yes = 1,
        No = 0,
    }
    #endregion

}
