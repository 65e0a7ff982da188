namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 分诊通讯命令
    /// </summary>
    public enum enmMFZCommunicationOption
    {
        NONE = 0,
        CallNextPatient = 1,    //叫下一个病人
        PatientCalled = 2,      //病人已被叫
        CallSomePatient = 3,    //叫第几个病人
        RecallSomePatient = 4,  //重新叫某个病人
        GetSomeQueue = 5,       //获取病人队列
        MovePatientToLast = 6,  //病人后退
        SetSomeQueue = 7,       //设置病人队列
        GetQueueStatus = 8,     //获取某个队列状态
        SetQueueStatus = 9,     //设置某个队列状态
        SendMessage = 10,       //发送信息
        AddPatient = 11,        //新加病人
        RemovePatient = 12      //删除病人
    }

    /// <summary>
    /// 分诊队列类型
    /// </summary>
    public enum enmMFZQueueType
    {
        NONE = 0,
        PrivateWait = 1,        //私有队列等待中
        ShareWait = 2,          //共享队列等待中
        Called = 3              //已被叫到
    }

    /// <summary>
    /// 医生类别
    /// </summary>
    public enum enmMFZDoctorType
    {
        Common = 0,             //普通医生
        Expert = 1              //专家医生
    }

    /// <summary>
    /// 挂号类型
    /// </summary>
    public enum enmMFZ_RegisterType
    {
        Common = 0,             //普通
        Expert = 1,             //特约
        Alarm = 2,              //急诊
        AlarmCommon = 3         //急诊+普通
    }

    /// <summary>
    /// 就诊状态
    /// </summary>
    public enum enmMFZ_DiagnoseStatus
    {
        UnTaked = 0,            //未就诊
        Taked = 1,              //已看病
        Done = 2                //完成就诊
    }
}
