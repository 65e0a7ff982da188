namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A zero-initialised value reads as NO, the non-default rule.
    /// </summary>
    public enum enmQCRuleDefault
    {
        //非默认
        NO = 0,

        //默认
        YEA = 1,
    }

    //检控状态
    public enum enmQCControlStatus
    {
        //无检控
        UnControl = 0,

        //有检控
        Control = 1,
    }

    //质控状态
    public enum enmQCStatus
    {
        //删除
        Delete = 0,

        //有效
        Natrural = 1
    }

    //警戒级别
    public enum enmQCRuleWarnLevel
    {
        //警告
        Warning=0,

        //失控
        Error=1,
    }
}
