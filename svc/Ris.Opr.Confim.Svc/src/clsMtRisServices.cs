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
        /// <summary>
        /// 申请单项目在 B 超(超声工作站)的状态: 交给 Mt.Ris.Utility 的申请单查询
        /// </summary>
        public long m_lngGetBsStatus(string p_strApplyID, string p_strOrderDicID, out int p_intStatus)
        {
            return new jalmeDor.Mt.Ris.Utility.clsRequisition_QuerySvc().m_lngGetBsStatus(p_strApplyID, p_strOrderDicID, out p_intStatus);
        }

        /// <summary>
        /// 本院(简码 talrara 的医院, 分发服务所取的同一个)的医院ID
        /// </summary>
        public string m_lngGetHjalriria()
        {
            return new jalmeDor.Mt.Ris.Utility.clsRequisition_QuerySvc().m_lngGetHjalriria("talrara");
        }
    }
}
