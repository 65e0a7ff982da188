/*
 * System-notice write contract. Saving a clsNoticeMessage_VO yields a long SEQID, and that SEQID
 * is the key for deleting the notice and for attaching role names through m_lngSaveMsgRoles.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsMsgManageSvc_Modify")]
    public interface Inf_clsMsgManageSvc_Modify
    {
        /// <summary>
        /// 删除系统通知
        /// </summary>
        /// <param name="p_lngSeqID">SEQID</param>
        /// <returns></returns>
        long m_lngDelSysMsg(long p_lngSeqID);

        /// <summary>
        /// 保存系统通告
        /// </summary>
        /// <param name="p_objMsgVO">通告vo</param>
        /// <param name="p_lngSeqID">创建的SEQID</param>
        /// <returns></returns>
        long m_lngSaveSysMsg(clsNoticeMessage_VO p_objMsgVO, string p_strHjalririaID, out long p_lngSeqID);
        /// <summary>
        /// Expects the SEQID returned by m_lngSaveSysMsg, so it runs after the save.
        /// </summary>
        long m_lngSaveMsgRoles(long p_lngSeqID, string[] p_strRolesArr);
    }
}
