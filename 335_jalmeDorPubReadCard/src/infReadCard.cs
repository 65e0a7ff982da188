namespace jalmeDor.Pub.ReadCard
{
    /// <summary>
    /// Both readers shown catch their own exceptions into ErrorMessage. ReadCardController relies
    /// on IsSuccess to stop.
    /// </summary>
    public interface infReadCard
    {
        /// <summary>
        /// <para>功  能:读取IC卡信息</para>
        /// <para>传入参数:NULL</para>
        /// <para>传出参数:CardInfoReader</para>
        /// <para>          </para>
        /// <para>返 回 值: 读卡结果,成功时Content为卡信息,失败时ErrorMessage为错误信息</para>
        /// </summary>
        OperateResult<CardInfoReader> i_ReadCard();
    }
}
