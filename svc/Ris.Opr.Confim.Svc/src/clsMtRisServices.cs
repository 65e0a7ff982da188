namespace jalmeDor.Ris.Opr.Confim.Svc
{
    /// <summary>
    /// 系统配置服务 (申请单确认): the RIS service of Mt.Ris.Utility under the name the screen asks for.
    /// </summary>
    public class clsSystemConfigSvc : jalmeDor.Mt.Ris.Utility.clsSystemConfigSvc
    {
    }


    /// <summary>
    /// 申请单修改服务 (申请单确认)
    /// </summary>
    public class clsRequisition_ModifySvc : jalmeDor.Mt.Ris.Utility.clsRequisition_ModifySvc
    {
    }

    /// <summary>
    /// 申请单分发服务 (申请单确认)
    /// </summary>
    public class clsDispatch_Service : jalmeDor.Mt.Ris.Utility.clsDispatch_Service
    {
    }
}
