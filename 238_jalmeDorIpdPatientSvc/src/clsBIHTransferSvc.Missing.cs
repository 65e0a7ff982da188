namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc
    {
        /// <summary>
        /// 异常信息的前缀(更新失败时与异常一同写入日志的文字)
        /// </summary>
        protected string m_strEXCEPTION_MESSAGE = "";
    }
}
