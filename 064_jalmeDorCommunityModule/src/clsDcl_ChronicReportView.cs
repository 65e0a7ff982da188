/*
 * Gives the chronic disease report viewing screen a thin layer over four remote service contracts.
 * Each method asks clsServiceProxyFactory for a new proxy, passes objPrincipal first, forwards its
 * own arguments unchanged and returns the service's long result as is. Data comes back only
 * through out parameters that the service fills, so what they hold after a failure depends on the
 * service. No state is kept between calls and no call order is required.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_ChronicDiseasesServer_IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.Base.Global.Info;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 个案查看领域
    /// </summary>
    class clsDcl_ChronicReportView : clsDomainController_Base
    {
        /// <summary>
        /// 根据主索引查找个案明细信息
        /// </summary>
        /// <param name="p_lngSeqId">主索引</param>
        /// <param name="p_objRecord">个案信息</param>
        /// <returns></returns>
        internal long m_lngGetChronicReportBySeqid(long p_lngSeqId, out clsChronicDiseasescard_VO p_objRecord)
        {
            // The report record is looked up by its sequence ID alone. A new proxy is created on
            // every call; none is cached or released here.
            Inf_clsChronicDiseasescardserv l_Info = clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();
            return l_Info.m_lngGetChronicReportBySeqid(objPrincipal, p_lngSeqId, out p_objRecord);
            
        }

        /// <summary>
        /// 根据个体档案号获取个案基本信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetInhBaseInfoById(string p_strPatientID, out clsChrInBasInfo p_objRecord)
        {
            // The lookup takes a single patient ID. The service method is spelled ByID while this
            // wrapper says ById, so search for both spellings when tracing the call.
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return l_Info.m_lngGetInhBaseInfoByID(objPrincipal, p_strPatientID, out  p_objRecord);

        }

        /// <summary>
        /// 根据输入的姓名查找
        /// </summary>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_objRecordArr">查询信息记录</param>
        /// <returns></returns>
        internal long m_lngGetInhBaseInfoArr(string p_strName, out clsChrInBasInfo[] p_objRecordArr)
        {
            // A name search returns an array, unlike the ID lookup above, which returns one
            // record. A null or empty name is passed through without a check.
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return l_Info.m_lngGetInhBaseInfoArr(objPrincipal, p_strName, out p_objRecordArr);
        }
        /// <summary>
        /// 调用方法更新是否相关等指标
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strPatientCardId"></param>
        /// <param name="p_intIsIsReLevancy"></param>
        /// <returns></returns>
        internal long m_lngUpdateReWithHISByID(string p_strInhabitantId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy)
        {
            // This update goes to the inhabitant record service, not the chronic disease card
            // service. It links an inhabitant ID with a patient ID and a patient card ID, and
            // forwards the int flag as given, with no range check here.
            Inf_clsInhabitantRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); 
            return l_Info.m_lngUpdateReWithHISByID(objPrincipal, p_strInhabitantId, p_strPatientId, p_strPatientCardId, p_intIsIsReLevancy);
        }
        /// <summary>
        /// 调用方法 登陆之后定制时间离今天最近的数据
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_dataTable"></param>
        /// <returns></returns>
        internal long m_lngGetChronicReport(string p_strDoctorID, out DataTable p_dataTable)
        {
            // This overload is keyed by doctor ID. The date range overload below calls a service
            // method of the same name with different arguments.
            Inf_clsChronicDiseasescardserv l_Info = clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();
            return l_Info.m_lngGetChronicReport(objPrincipal, p_strDoctorID, out p_dataTable);
        }
        /// <summary>
        /// 用于按时间段查询数据用的方法
        /// </summary>
        /// <param name="p_dtStart"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_dataTable"></param>
        /// <returns></returns>
        internal long m_lngGetChronicReport(DateTime p_dtStart , DateTime p_dtEnd , out DataTable p_dataTable)
        {
            // Start and end dates are forwarded without checking that start comes before end, so
            // any ordering rule is left to the service.
            Inf_clsChronicDiseasescardserv l_objBll = clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();
            return l_objBll.m_lngGetChronicReport(objPrincipal, p_dtStart, p_dtEnd, out  p_dataTable);
        }
        /// <summary>
        /// GET 是否含有临床类型
        /// </summary>
        /// <param name="p_lngSetStatus">返回结构</param>
        /// <param name="p_chrSetID">设置ID</param>
        /// <param name="p_chrModuleID">模块ID</param>
        /// <returns></returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(out long p_lngSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            // The out status comes before the two ID strings here. This follows the service
            // signature, whereas the other wrappers put their out parameter last.
            Inf_clsPublicRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return l_Info.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngSetStatus, p_chrSetID, p_chrModuleID);
        }
    }
}
