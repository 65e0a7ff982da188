namespace com.obsania.jalmeDor.ValueObject
{
    #region 枚举类型

    /// <summary>
    /// 排队叫号通讯操作
    /// </summary>
    public enum enmQSCommunicationOption
    {
        /// <summary>
        /// 无
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 叫下一个病人
        /// </summary>
        CallNextPatient = 1,
        /// <summary>
        /// 病人已被叫
        /// </summary>
        PatientCalled = 2,
        /// <summary>
        /// 重新叫某个病人
        /// </summary>
        RecallSomePatient = 3,
        /// <summary>
        /// 获取某个队列状态
        /// </summary>
        GetQueueStatus = 4,
        /// <summary>
        /// 设置某个队列状态
        /// </summary>
        SetQueueStatus = 5,
        /// <summary>
        /// 发送信息
        /// </summary>
        SendMessage = 6,
    }
    #endregion

}
