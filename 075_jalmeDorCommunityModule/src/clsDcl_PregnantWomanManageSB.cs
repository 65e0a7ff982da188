/*
 * Serves the forms for first and second pre-pregnancy visits, postpartum visit cards and maternal
 * follow-up prompts. It does this by forwarding each call to a freshly created service proxy.
 * Fetch, insert and update go to SB-named service methods. The deletes call the same service
 * methods that the GB controller calls, and the postpartum records use the
 * clsPostpartuminterviewGB_VO type. Results and status codes come back unchanged, and the
 * inherited objPrincipal is sent on every call except the staff and pregnancy-outcome queries.
 */
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunityModule_MCHServerIWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 领域控制器：孕产妇管理
    /// </summary>
    public class clsDcl_PregnantWomanManageSB : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 提供的服务
        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <param name="p_dtbSource">输出:员工信息表</param>
        /// <returns>值：0：失败；1：成功</returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // This is the same staff query as in the other maternal controllers. It is filtered
            // only by the global hjalriria ID.
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The staff table comes back unfiltered by this layer, and the service status is
            // returned as is.
            return objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }

        /// <summary>
        /// This lookup calls m_lngGetInhabitantRecord. m_lngGetInhabitantInfo2 further down takes
        /// the same arguments but calls m_lngGetInhabitantRecord2.
        /// </summary>
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objClient = (Inf_clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objClient.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        #endregion

        #region 获取妊娠结局
        /// <summary>
        /// This calls the service's lngGetPregnancynoGB, the same method the GB controller uses, so
        /// both controllers read outcome tables through one service call. The table is passed by
        /// ref, and no principal is sent.
        /// </summary>
        public long lngGetPregnancynoSB(ref DataTable p_dtResult, string p_strInhabitantCode)
        {
            // lngRes always takes the service status, so it never returns 0 by itself.
            long lngRes = 0;
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            lngRes = objService.lngGetPregnancynoGB(ref p_dtResult, p_strInhabitantCode);

            return lngRes;
        }
        #endregion

        #region 孕前第一次访视登记
        /// <summary>
        /// 删除孕前首次记录
        /// </summary>
        /// <param name="p_lngSeqID"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        /// <returns></returns>
        internal long m_lngDeleteFirstInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The delete goes to m_lngDeleteFirstInterviewRecord, which has no SB suffix. It sends
            // the sequence number and the deleting doctor's ID.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeleteFirstInterviewRecord(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        /// <summary>
        /// The fetch uses the SB service variant and returns a single VO per inhabitant and
        /// pregnancy count.
        /// </summary>
        internal long m_lngGetFirstInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetFirstInterviewRecordSB(objPrincipal, p_strInhabitantID, p_intPregCount, out p_objVO);
        }

        /// <summary>
        /// The insert goes to m_lngInsertFirstInterviewRecord_SB, and the service fills p_lngSeqID.
        /// </summary>
        internal long m_lngInsertFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngInsertFirstInterviewRecord_SB(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdateFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdateFirstInterviewRecordSB(objPrincipal, p_objVO);
        }
        #endregion

        #region 孕前第二次访视登记
        /// <summary>
        /// 删除复查记录
        /// </summary>
        /// <param name="p_lngSeqID"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        /// <returns></returns>
        internal long m_lngDeleteAgainInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The second-visit delete uses the unsuffixed service method, like the first-visit
            // delete above.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeleteAgainInterviewRecord(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        /// <summary>
        /// The second-visit fetch returns an array, so several second-visit records can come back
        /// for one pregnancy.
        /// </summary>
        internal long m_lngGetAgainInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetAgainInterviewRecordSB(objPrincipal, p_strInhabitantID, p_intPregCount, out p_objVOArr);
        }

        internal long m_lngInsertAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngInsertAgainInterviewRecordSB(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdateAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdateAgainInterviewRecordSB(objPrincipal, p_objVO);
        }
        #endregion

        #region 孕产妇产后访视记录表卡片记录

        /// <summary>
        /// The insert goes to lngInsertPostpartuminterviewSB but takes the GB-named VO type shared
        /// with the GB controller.
        /// </summary>
        internal long m_lngInsertPostpartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.lngInsertPostpartuminterviewSB(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdatePostpartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdatePostpartumInterviewRecordSB(objPrincipal, p_objVO);
        }

        internal long m_lngDeletePostpartumInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The postpartum delete calls the GB-suffixed service method, while fetch, insert and
            // update here call SB variants.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeletePostpartumInterviewRecordGB(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        internal long m_lngGetPostpartumInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterviewGB_VO[] p_objVOArr)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetPostpartumInterviewRecordSB(objPrincipal, p_strInhabitantID, p_intPregCount, out p_objVOArr);
        }
        #endregion

        //孕产妇随访提示也引用此接口(状态改为不是出院)
        internal long m_lngGetInhabitantInfo2(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
        {
            // Same arguments and VO type as m_lngGetInhabitantInfo; only the service method called
            // differs.
            Inf_clsInhabitantRecordServ objClient = (Inf_clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objClient.m_lngGetInhabitantRecord2(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        #region 获取孕产妇随访提示(2到5个月孕前随访提示、产后复查随访提示、产后42天复查随访提示)
        /// <summary>
        /// 孕产妇随访提示(2到5个月孕前随访提示、产后复查随访提示、产后42天复查随访提示)
        /// </summary>
        /// <param name="p_2To5PreFolUp">输出：2到5个月孕前随访提示</param>
        /// <param name="p_PosFolUp">输出：产后复查随访提示</param>
        /// <param name="p_dtPos42FolUp">输出：产后42天复查随访提示</param>
        /// <returns></returns>
        internal long m_lngPreWomFolUpPrompt(out DataTable p_2To5PreFolUp, out DataTable p_PosFolUp, out DataTable p_dtPos42FolUp)
        {
            // All three prompt tables come from one proxy and one service call, so they answer the
            // same request. No filtering is added here beyond sending the principal.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngPreWomFolUpPrompt(objPrincipal, out p_2To5PreFolUp, out p_PosFolUp, out p_dtPos42FolUp);
        }
        #endregion

    }
}
