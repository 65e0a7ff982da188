/*
 * Connects the national-standard maternal forms to remote services for four visit records kept per
 * inhabitant and pregnancy count. These are the early-pregnancy first assessment, mid-pregnancy
 * rechecks, postpartum visits and the 42-day postpartum check. Each method creates a fresh proxy,
 * makes one service call and returns its long status and out values unchanged. The inherited
 * objPrincipal is sent on every call except the staff and pregnancy-outcome queries. Deletes take
 * a sequence number plus the deleting doctor's ID, and the insert methods hand back a sequence
 * number through p_lngSeqID. A menu-function check and staff and inhabitant lookups complete the
 * set.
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
    /// 领域控制器：孕产妇管理(国标版本)
    /// </summary>
    internal class clsDcl_PregnantWomanManageGB : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 提供的服务
        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <param name="p_dtbSource">输出:员工信息表</param>
        /// <returns>值：0：失败；1：成功</returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // This is the same staff query as in the other maternal controllers. It is filtered by
            // the global hjalriria ID and sends no principal.
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The result and status come straight from the service. No principal is sent, so which
            // staff come back depends only on the global hjalriria ID.
            return objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }
        
        /// <summary>
        /// The inhabitant record comes from Inf_clsInhabitantRecordServ, not the maternal service,
        /// as one VO for the given ID.
        /// </summary>
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objClient = (Inf_clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objClient.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        #endregion

        #region 获取妊娠结局
        /// <summary>
        /// This method is public, takes the table by ref and sends no principal. Because of ref,
        /// the service call can replace the caller's table variable as well as fill it.
        /// </summary>
        public long lngGetPregnancynoGB(ref DataTable p_dtResult, string p_strInhabitantCode)
        {
            // lngRes is overwritten by the service status, so the 0 is never returned on its own.
            // Exceptions from the call are not caught here.
            long lngRes = 0;
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            lngRes = objService.lngGetPregnancynoGB(ref p_dtResult, p_strInhabitantCode);

            return lngRes;
        }
        #endregion

        #region 孕早期健康状况首次评估记录表

        /// <summary>
        /// The first assessment comes back as one VO per inhabitant and pregnancy count. The
        /// mid-pregnancy and postpartum-visit fetches return arrays, so several of those records
        /// can exist for one pregnancy.
        /// </summary>
        internal long m_lngGetFirstInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetFirstInterviewRecord(objPrincipal, p_strInhabitantID, p_intPregCount, out p_objVO);
        }

        /// <summary>
        /// The insert returns the new sequence number through p_lngSeqID, and the delete method
        /// below takes a long of the same kind.
        /// </summary>
        internal long m_lngInsertFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngInsertFirstInterviewRecord(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdateFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdateFirstInterviewRecord(objPrincipal, p_objVO);
        }

        /// <summary>
        /// The deletes send p_strDeleteDoctorID next to the sequence number, so the service
        /// receives who removed the row. The caller must supply both.
        /// </summary>
        internal long m_lngDeleteFirstInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeleteFirstInterviewRecord(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        #endregion


        #region 孕中期健康状况复查记录表
        /// <summary>
        /// The recheck fetch returns an array for the inhabitant and pregnancy count, unlike the
        /// single-VO first-assessment fetch.
        /// </summary>
        internal long m_lngGetAgainInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetAgainInterviewRecord(objPrincipal, p_strInhabitantID, p_intPregCount, out p_objVOArr);
        }

        internal long m_lngInsertAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngInsertAgainInterviewRecord(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdateAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdateAgainInterviewRecord(objPrincipal, p_objVO);
        }

        internal long m_lngDeleteAgainInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeleteAgainInterviewRecord(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        #endregion


        #region 孕产妇产后访视记录表

        /// <summary>
        /// The postpartum-visit methods call the GB-suffixed service methods, and the insert calls
        /// lngInsertPostpartuminterviewGB. Callers only see the uniform m_lng names of this
        /// controller.
        /// </summary>
        internal long m_lngGetPostpartumInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterviewGB_VO[] p_objVOArr)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetPostpartumInterviewRecordGB(objPrincipal, p_strInhabitantID,p_intPregCount, out p_objVOArr);
        }

        /// <summary>
        /// The insert sends the whole clsPostpartuminterviewGB_VO, and the service sets p_lngSeqID.
        /// </summary>
        internal long m_lngInsertPostpartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO,
            out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.lngInsertPostpartuminterviewGB(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdatePostpartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdatePostpartumInterviewRecordGB(objPrincipal, p_objVO);
        }

        internal long m_lngDeletePostpartumInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeletePostpartumInterviewRecordGB(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        #endregion
        #region 孕产妇产后42天健康检查记录表
        /// <summary>
        /// The 42-day check fetch returns a single VO, not an array, for the given inhabitant and
        /// pregnancy count.
        /// </summary>
        internal long m_lngGetPostpartum42InterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterview42GB_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetPostpartum42InterviewRecordGB(objPrincipal, p_strInhabitantID, p_intPregCount, out p_objVO);
        }

        /// <summary>
        /// The 42-day insert goes to lngInsertPostpartum42InterviewGB and returns the new sequence
        /// number through p_lngSeqID.
        /// </summary>
        internal long m_lngInsertPostpartum42InterviewRecord(clsPostpartuminterview42GB_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.lngInsertPostpartum42InterviewGB(objPrincipal, p_objVO, out p_lngSeqID);
        }

        internal long m_lngUpdatePostpartum42InterviewRecord(clsPostpartuminterview42GB_VO p_objVO)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdatePostpartum42InterviewRecordGB(objPrincipal, p_objVO);
        }

        /// <summary>
        /// The 42-day delete also sends the deleting doctor's ID with the sequence number.
        /// </summary>
        internal long m_lngDeletePostpartum42InterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeletePostpartum42InterviewRecordGB(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }

        #endregion

        #region 检查菜单是否有功能选项

        /// <summary>
        /// 检查菜单(卡片类型:孕产妇管理-产后访视)是否有功能
        /// </summary>
        /// <param name="p_strID1">卡片类型(孕产妇管理)</param>
        /// <param name="p_strID2">卡片子类型(产后访视)</param>
        /// <param name="p_lngValue">输出：功能状态值</param>
        /// <returns>0：失败；1：成功</returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1,string p_strID2, out long p_lngValue)
        {
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

            // The service takes the out value before the two IDs, so the argument order differs
            // from this method's own parameter order. p_strID1 and p_strID2 are passed in that
            // order.
            return objService.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }
        #endregion




    }
}
