/*
 * Moves maternal health-care records for one inhabitant between the forms and remote services. It
 * covers create, update, delete and fetch calls for four record kinds, plus staff, dictionary,
 * system-parameter and inhabitant lookups. Each method builds a new service proxy from
 * clsServiceProxyFactory, makes one call and hands back the service's long status and any out
 * values unchanged, with no checks or caching of its own. Most calls send objPrincipal, which this
 * class does not declare and so takes from clsDomainController_Base. The staff and dictionary
 * queries also read the hjalriria ID from clsGlobalValueTool. No state is kept between calls, so
 * the methods can be called in any order.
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
    /// 领域控制器：孕产妇健康管理
    /// </summary>
    public class clsDcl_PregnantWomanHealthManage : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 提供的服务
        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <param name="p_dtbSource">输出:员工信息表</param>
        /// <returns>值：0：失败；1：成功</returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // lngRes is always overwritten by the service result two lines down, so this method
            // never returns the 0 on its own. An exception thrown while creating the proxy or
            // making the call is not caught, so it reaches the caller instead of turning into a 0
            // status.
            long lngRes = 0;
            // A new proxy is created on every call and is not stored in a field, so later calls in
            // this controller share nothing with this one.
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Unlike the other calls in this controller, no objPrincipal is sent. The staff list
            // is filtered only by the hjalriria ID held in clsGlobalValueTool.m_OblGlobalHjalriria.
            lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// 查询业务字典表信息
        /// </summary>
        /// <param name="p_intKindArr">类别数组：默认传3！！！</param>
        /// <param name="p_dtResult">返回获取的结果集</param>
        /// <returns>0：失败； 1：成功</returns>
        internal long m_lngGetCSDictSet(int[] p_intKindArr, out DataTable p_dtResult)
        {
            // The dictionary query is filtered by both the caller principal and the global
            // hjalriria ID.
            Inf_clsPublicRecordServ objsvc = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

            // p_intKindArr is passed through as given, so an empty or null array reaches the
            // service unchanged. Any defaulting, such as the kind 3 named in the summary, is left
            // to the caller.
            return objsvc.m_lngGetDictInfo(objPrincipal, p_intKindArr,
                                           jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 查询系统配置参数
        /// </summary>
        /// <param name="p_strSyscode_chr">系统代码</param>
        /// <param name="p_strParmcode_chr">参数代码</param>
        /// <param name="p_strParmvalue_vchr">输出：参数值</param>
        /// <returns>0：失败；1：成功</returns>
        internal long m_lngGetSysparmValue(string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            // Unlike the dictionary query, no hjalriria ID is sent. The parameter is found by
            // system code and parameter code alone.
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

            // Both codes reach the service exactly as given. The found value comes back only
            // through p_strParmvalue_vchr, and the returned long is the service's own status.
            return objService.m_lngGetSysparmValue(objPrincipal, p_strSyscode_chr, p_strParmcode_chr, out p_strParmvalue_vchr);
        }

        #region 孕产妇建卡表(clsBuiltCopiesRecordVO)


        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="p_objVO">孕产妇建卡表(要添加的值)</param>
        /// <param name="p_lngSeqid">序列号</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngAddBuiltCopiesRecord(clsBuiltCopiesRecordVO p_objVO, out long p_lngSeqid)
        {
            // The whole VO is forwarded and the service fills p_lngSeqid. The status is passed
            // through untouched, so the caller must tell the -1 case apart from a plain 0 itself.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngAddBuiltCopiesRecord(objPrincipal, p_objVO, out p_lngSeqid);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_objVO">孕产妇建卡表(要更新的值)</param>
        /// <returns>0:失败</returns>
        internal long m_lngUpdateBuiltCopiesRecord(clsBuiltCopiesRecordVO p_objVO)
        {
            // Unlike the delete methods, update takes no sequence number argument. Only the
            // principal and p_objVO reach the service, so whatever picks the row must travel
            // inside the VO.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdateBuiltCopiesRecord(objPrincipal, p_objVO);
        }

        #endregion

        #region 孕产妇孕期保健表(clsPrenatalHealthVO)
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="p_objVO">孕产妇孕期保健表(要添加的值)</param>
        /// <param name="p_lngSeqid">序列号</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngAddPrenatalHealth(clsPrenatalHealthVO p_objVO, out long p_lngSeqid)
        {
            // Same add pattern as the built-card record: one fresh proxy, and the sequence number
            // is filled by the service through the out parameter.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngAddPrenatalHealth(objPrincipal, p_objVO, out p_lngSeqid);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_objVO">孕产妇孕期保健表(要更新的值)</param>
        /// <returns>0:失败</returns>
        internal long m_lngUpdatePrenatalHealth(clsPrenatalHealthVO p_objVO)
        {
            // Update for prenatal records sends only the principal and the VO, like the other
            // update methods here.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdatePrenatalHealth(objPrincipal, p_objVO);
        }
        #endregion


        #region 孕产妇分娩记录表(clsDeliveryRecordVO)

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="p_objVO">孕产妇分娩记录表(要添加的值)</param>
        /// <param name="p_lngSeqid">序列号</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngAddDeliveryRecord(clsDeliveryRecordVO p_objVO, out long p_lngSeqid)
        {
            // The delivery add mirrors the other adds. The caller gets the service status and the
            // sequence number back without any change in this layer.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngAddDeliveryRecord(objPrincipal, p_objVO, out p_lngSeqid);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_objVO">孕产妇分娩记录表(要更新的值)</param>
        /// <returns>0:失败</returns>
        internal long m_lngUpdateDeliveryRecord(clsDeliveryRecordVO p_objVO)
        {
            // The delivery update forwards the VO as is. Its summary names only 0 as failure, so
            // other status values are whatever the service returns.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdateDeliveryRecord(objPrincipal, p_objVO);
        }

        #endregion

        #region 孕产妇产后访视随访卡表(clsPostpartumFollowUpCardVO)

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="p_objVO">孕产妇产后访视随访卡表(要添加的值)</param>
        /// <param name="p_lngSeqid">序列号</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngAddPostpartumFollowUpCard(clsPostpartumFollowUpCardVO p_objVO, out long p_lngSeqid)
        {
            // The postpartum follow-up card add follows the same forward-only pattern, with
            // p_lngSeqid set by the service.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngAddPostpartumFollowUpCard(objPrincipal, p_objVO, out p_lngSeqid);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_objVO">孕产妇产后访视随访卡表(要更新的值)</param>
        /// <returns>0:失败</returns>
        internal long m_lngUpdatePostpartumFollowUpCard(clsPostpartumFollowUpCardVO p_objVO)
        {
            // The postpartum follow-up card update sends the VO with the principal and nothing
            // else.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngUpdatePostpartumFollowUpCard(objPrincipal, p_objVO);
        }

        #endregion


        #region 删除孕产保健的三项子记录
        /// <summary>
        /// 删除--[孕产妇建卡表]
        /// </summary>
        /// <param name="p_lngSeqId">(要删除的值)</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngDeleteBuiltCopiesRecord(long p_lngSeqId)
        {
            // Each delete passes only a sequence number, so the caller must already hold the long
            // key of the row. The add methods in this class hand back a long sequence number
            // through p_lngSeqid.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeleteBuiltCopiesRecord(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 删除--[孕产妇孕期保健表]
        /// </summary>
        /// <param name="p_lngSeqId">(要删除的值)</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngDeletePrenatalHealth(long p_lngSeqId)
        {
            // The prenatal delete takes a bare sequence number, and no deleting doctor ID is sent,
            // unlike the deletes in the GB and SB controllers.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeletePrenatalHealth(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 删除--[孕产妇分娩记录表]
        /// </summary>
        /// <param name="p_lngSeqId">(要删除的值)</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngDeleteDeliveryRecord(long p_lngSeqId)
        {
            // The delivery delete goes through its own service method. Nothing here checks that
            // the sequence number belongs to a delivery record.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeleteDeliveryRecord(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 删除--[孕产妇产后访视随访卡表]
        /// </summary>
        /// <param name="p_lngSeqId">(要删除的值)</param>
        /// <returns>0:失败 非零:成功 -1:数据已存在</returns>
        internal long m_lngDeletePostpartumFollowUpCard(long p_lngSeqId)
        {
            // The follow-up card delete forwards the sequence number and returns the service
            // status as given.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngDeletePostpartumFollowUpCard(objPrincipal, p_lngSeqId);
        }
        #endregion

        /// <summary>
        /// 获取孕产妇建卡表(clsBuiltCopiesRecordVO)
        /// </summary>
        /// <param name="p_strINHABITANTCODE">居民编码</param>
        /// <param name="p_objVOArr">孕产妇建卡表</param>
        /// <returns>0:失败</returns>
        internal long m_lngGetBuiltCopiesRecord(string p_strINHABITANTCODE, out clsBuiltCopiesRecordVO[] p_objVOArr)
        {
            // The built-card fetch is keyed only by inhabitant code. Unlike the three fetches
            // below, it is not narrowed by a pregnancy count, and it returns an array.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetBuiltCopiesRecord(objPrincipal, p_strINHABITANTCODE, out p_objVOArr);
        }

        /// <summary>
        /// 获取孕产妇孕期保健表(clsPrenatalHealthVO)
        /// </summary>
        /// <param name="p_strINHABITANTCODE">居民编码</param>
        /// <param name="p_intPregCount">孕次</param>
        /// <param name="p_objVOArr">孕产妇孕期保健表</param>
        /// <returns>0:失败</returns>
        internal long m_lngGetPrenatalHealth(string p_strINHABITANTCODE, int p_intPregCount, out clsPrenatalHealthVO[] p_objVOArr)
        {
            // The prenatal fetch narrows by both inhabitant code and p_intPregCount and returns an
            // array, so several prenatal records can come back for one pregnancy.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetPrenatalHealth(objPrincipal, p_strINHABITANTCODE, p_intPregCount, out p_objVOArr);
        }

        /// <summary>
        /// 获取孕产妇分娩记录表(clsDeliveryRecordVO)
        /// </summary>
        /// <param name="p_strINHABITANTCODE">居民编码</param>
        /// <param name="p_intPregCount">孕次</param>
        /// <param name="p_objVOArr">孕产妇分娩记录表</param>
        /// <returns>0:失败</returns>
        internal long m_lngGetDeliveryRecord(string p_strINHABITANTCODE, int p_intPregCount, out clsDeliveryRecordVO p_objVOArr)
        {
            // p_objVOArr here is a single clsDeliveryRecordVO rather than an array, as it is in
            // the prenatal and postpartum fetches. So at most one delivery record comes back for
            // an inhabitant and pregnancy count.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetDeliveryRecord(objPrincipal, p_strINHABITANTCODE, p_intPregCount, out p_objVOArr);
        }

        /// <summary>
        /// 获取孕产妇产后访视随访卡表(clsPostpartumFollowUpCardVO)
        /// </summary>
        /// <param name="p_strINHABITANTCODE">居民编码</param>
        /// <param name="p_intPregCount">孕次</param>
        /// <param name="p_objVOArr">孕产妇产后访视随访卡表</param>
        /// <returns>0:失败</returns>
        internal long m_lngGetPostpartumFollowUpCard(string p_strINHABITANTCODE, int p_intPregCount, out clsPostpartumFollowUpCardVO[] p_objVOArr)
        {
            // The postpartum follow-up card fetch returns an array for the given inhabitant code
            // and pregnancy count.
            Inf_clsPregnantWomanManageServ objService = (Inf_clsPregnantWomanManageServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPregnantWomanManageServ>();
            return objService.m_lngGetPostpartumFollowUpCard(objPrincipal, p_strINHABITANTCODE, p_intPregCount, out p_objVOArr);
        }

        /// <summary>
        /// The inhabitant lookup uses a different service interface, Inf_clsInhabitantRecordServ,
        /// rather than the maternal or public-record services. It returns one
        /// clsInhabitantRecord_VO for the given ID.
        /// </summary>
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objClient = (Inf_clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objClient.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID, out p_objRecord);
        }
        #endregion
    }
}
