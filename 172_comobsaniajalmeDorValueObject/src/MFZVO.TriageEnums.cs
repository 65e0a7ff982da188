namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// These command codes run 1 to 12. They differ from enmQSCommunicationOption, where
    /// RecallSomePatient is 3, not 4. Do not cast one enum to the other.
    /// </summary>
    public enum enmMFZCommunicationOption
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
        /// 叫第几个病人
        /// </summary>
        CallSomePatient = 3,
        /// <summary>
        /// 重新叫某个病人
        /// </summary>
        RecallSomePatient = 4,
        /// <summary>
        /// 获取病人队列
        /// </summary>
        GetSomeQueue = 5,
        /// <summary>
        /// 病人后退
        /// </summary>
        MovePatientToLast = 6,
        //设置病人队列
        SetSomeQueue = 7,
        //获取某个队列状态
        GetQueueStatus = 8,
        //设置某个队列状态
        SetQueueStatus = 9,
        //发送信息
        SendMessage = 10,
        //新加病人
        AddPatient = 11,
        //删除病人
        RemovePatient = 12
    }


    /// <summary>
    /// Zero is NONE, so an unset queue type matches none of the waiting or called states.
    /// </summary>
    public enum enmMFZQueueType
    {
        NONE=0,
        /// <summary>
        /// 私有队列等待中
        /// </summary>
        PrivateWait = 1,
        /// <summary>
        /// 共享队列等待中
        /// </summary>
        ShareWait = 2,
        /// <summary>
        /// 已被叫到
        /// </summary>
        Called = 3
    }


    /// <summary>
    /// 医生类别
    /// </summary>
    public enum enmMFZDoctorType
    {
        /// <summary>
        /// 普通医生
        /// </summary>
        Common = 0,
        /// <summary>
        /// 专家医生
        /// </summary>
        Expert = 1
    }
    /// <summary>
    /// 挂号类型
    /// </summary>
    public enum enmMFZ_RegisterType
    {
        /// <summary>
        /// 普通
        /// </summary>
        Common = 0,
        /// <summary>
        /// 特约
        /// </summary>
        Expert = 1,
        /// <summary>
        /// 急诊
        /// </summary>
        Alarm = 2,
        /// <summary>
        /// 急诊+普通
        /// </summary>
        AlarmCommon=3

    }

    /// <summary>
    /// 就诊状态
    /// </summary>
    public enum enmMFZ_DiagnoseStatus
    {
        /// <summary>
        /// 未就诊
        /// </summary>
        UnTaked=0,
        /// <summary>
        /// 已看病
        /// </summary>
        Taked=1,
        /// <summary>
        /// 完成就诊
        /// </summary>
        Done=2
    }
}
