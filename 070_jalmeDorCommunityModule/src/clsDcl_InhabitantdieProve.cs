/*
 * Supports death certificate records. It loads dictionary kind 103, staff and a function setting
 * status, reads death information for an inhabitant, inserts or updates a certificate, and looks
 * up ICD entries by disease name. Reading and writing certificates goes through
 * Inf_clsWomenHealthServ. Each method makes its own proxy for one call and the class keeps no
 * state, so the methods can be called in any order. The dictionary and employee reads need the
 * global hjalriria object to be set first.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using CommunityModule_MCHServerIWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_InhabitantdieProve : clsDomainController_Base 
    {
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            long lngRes = 0;
            // The proxy type is written fully qualified, while Create uses the short name from the
            // using directive; both refer to the same interface.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Only dictionary kind 103 is requested, and the service writes its result straight
            // into the out table m_dtDictSet.
            lngRes = svcTemp.m_lngGetDictInfo(objPrincipal, new int[] { 103 }, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);

            return lngRes;
        }

        /// <summary>
        /// 获取物业服务中心职员信息 
        /// (页面只给予在物业服务中心中已经工作的员工)
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // No objPrincipal is passed here. The hjalriria id from the global hjalriria object is
            // the only value sent.
            lngRes = svcTemp.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// The out status comes first, in the same position the service method expects it. The two
        /// string IDs choose which setting is read.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            Inf_clsPublicRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return svcTemp.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_intSetStatus, p_chrSetID, p_chrModuleID);
        }
        /// <summary>
        /// 获取死亡证信息
        /// </summary>
        /// <param name="p_strINHABITANTCODE_CHR"></param>
        /// <param name="p_objVo"></param>
        /// <returns></returns>
        internal long m_lngGetInhabitantDieInfo(string p_strINHABITANTCODE_CHR, out clsInhabitantdieProveVO p_objVo)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ svcTemp = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // This returns a single clsInhabitantdieProveVO, while m_lngGetInhabitantDeathInfo
            // returns an array of the same VO type for an inhabitant code.
            lngRes = svcTemp.m_lngGetInhabitantDieInfo(objPrincipal, p_strINHABITANTCODE_CHR, out p_objVo);
            return lngRes;
        }

        /// <summary>
        /// 获取死亡信息
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="Death"></param>
        /// <returns></returns>
        internal long m_lngGetInhabitantDeathInfo(string p_strInhabitantCode, out clsInhabitantdieProveVO[] Death)
        {
            Inf_clsWomenHealthServ svcTemp = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            return svcTemp.m_lngGetInhabitantDeathInfo(objPrincipal, p_strInhabitantCode, out Death);     
        }

        /// <summary>
        /// 插入死亡证明记录
        /// </summary>
        /// <param name="p_strRecordID"></param>
        /// <param name="p_objCureVO"></param>
        /// <returns></returns>
        internal long m_lngInsertInhabitantdieProve(out Int32 p_strRecordID, clsInhabitantdieProveVO p_objCureVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ svcTemp = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // The service returns the new record's id through p_strRecordID as an Int32.
            lngRes = svcTemp.m_lngInsertInhabitantdieProve(objPrincipal, out p_strRecordID, p_objCureVO);
            return lngRes;
        }


        /// <summary>
        /// 更新死亡证明
        /// </summary>
        /// <param name="m_objInhabitantProVO"></param>
        /// <returns></returns>
        internal long m_lngUpdateInhabitantdieProve(clsInhabitantdieProveVO m_objInhabitantProVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ svcTemp = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // No separate key is sent, so the certificate to update is identified only by what the
            // VO carries.
            lngRes = svcTemp.m_lngUpdateInhabitantdieProve(objPrincipal, m_objInhabitantProVO);
            return lngRes;
        }
   
        /// <summary>
        /// 查询ICD
        /// </summary>
        /// <param name="p_strDiseaseName"></param>
        /// <param name="m_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetICDByName(string p_strDiseaseName, out DataTable m_dtResult)
        {
            long lngRes = 0;
            Inf_clsInhabitantRecordServ svcTemp=clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // This overload sends only the disease name.
            // clsDcl_FamilyMedicalRecord.m_lngGetICDByName calls the same service interface with
            // an extra type argument.
            lngRes = svcTemp.m_lngGetICDByName(objPrincipal, p_strDiseaseName, out m_dtResult);
            return lngRes;
        }
    }
}
