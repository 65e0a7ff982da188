/*
 * Reservation enums. IsSend starts at 1, so a default 0 matches neither member.
 */
namespace com.obsania.jalmeDor.ValueObject
{
    #region  "枚举类型"
    /// <summary>
    /// 预约类型
    /// </summary>
    public enum enmPIS_ReservationType
    {
        Person = 0,
        Company = 1
    }
    /// <summary>
    /// 是否发短信
    /// </summary>
    public enum enmPIS_IsSend
    {
        UnSend = 1,
        Send = 2
    }
    #endregion
}
