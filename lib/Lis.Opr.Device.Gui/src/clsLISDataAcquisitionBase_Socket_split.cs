namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 仪器数据采集基类(TCP,由仪器类自行拆分消息)
    /// The TCP transport of clsLISDataAcquisitionBase_Socket under the name its instrument class
    /// (BS-200) derives from; that class cuts and answers the messages itself.
    /// </summary>
    public abstract class clsLISDataAcquisitionBase_Socket_split : clsLISDataAcquisitionBase_Socket
    {
    }
}
