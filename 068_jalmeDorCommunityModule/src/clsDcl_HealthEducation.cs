/*
 * Client-side access to the health-education service for the main records, and to the
 * public-record service for employees and a system setting. Each method creates a new proxy and
 * returns the service's long result. The health-education calls and the setting lookup pass the
 * inherited objPrincipal. Results come back through out or ref parameters: new keys, arrays of
 * clsHealthEducation_VO, an employee DataTable or a setting value.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 服务访问控制
    /// </summary>
    public class clsDcl_HealthEducation : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 内部方法
        /// <summary>
        /// 获取员工
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Employees are filtered by the hjalriria ID held in the global settings. Unlike the
            // other calls here, no objPrincipal is sent.
            lngRes = proxy.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
        /// <summary>
        /// 添加新记录
        /// </summary>
        /// <param name="p_objHealthEducationVO"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        public long m_lngAddNewRecord(clsHealthEducation_VO p_objHealthEducationVO, out long p_lngSeqID)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngAddHealthEdcation(objPrincipal, p_objHealthEducationVO, out p_lngSeqID);
            return lngRes;
        }
        /// <summary>
        /// 获取历史记录
        /// </summary>
        /// <param name="p_objHealthEducationVOArr"></param>
        /// <returns></returns>
        public long m_lngGetHistoryRecord(Int32 intType, ref clsHealthEducation_VO[] p_objHealthEducationVOArr)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngGetHealthEdcationInfo(objPrincipal,intType , ref p_objHealthEducationVOArr);
            return lngRes;
        }
        /// <summary>
        /// 查询
        /// </summary>
        public long m_lngGetHistoryRecord(string p_strCheck, DateTime p_dtmStartTime, DateTime p_dtmEndTime, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                    string p_strTheme, string p_strRecordName, string p_strActivityType, ref clsHealthEducation_VO[] p_objHealthEducationVOArr)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngGetHealthEdcationInfo(objPrincipal, p_strCheck, p_dtmStartTime, p_dtmEndTime, p_dtmStartDate, p_dtmEndDate,
                p_strTheme, p_strRecordName, p_strActivityType, ref p_objHealthEducationVOArr);
            return lngRes;
        }

		
		/// <summary>
		///  修改一条记录
		/// </summary>
		/// <param name="p_objHealthEducationVO"></param>
		/// <returns></returns>
		public long m_lngUpdateRecord(clsHealthEducation_VO p_objHealthEducationVO)
		{
			long lngRes = 0;
			CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();     
			lngRes = proxy.m_lngUpdateHealthEdcation(objPrincipal, p_objHealthEducationVO);
			return lngRes;
		}
		/// <summary>
		///  删除一条记录
		/// </summary>
		/// <param name="p_lngSeqID"></param>
		/// <returns></returns>
		public long m_lngDeleteRecord(Int64 p_lngSeqID)
		{
			long lngRes = 0;
			CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
			lngRes = proxy.m_lngDeleteHealthEdcation(objPrincipal, p_lngSeqID);
			return lngRes;
		}
        /// <summary>
        /// Reads a setting from the public-record service by two IDs. The service takes the out
        /// value before the IDs, so the argument order differs from this method's own.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            return proxy.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }
        #endregion

        #region 公共方法
        public clsDcl_HealthEducation()
        {

        }
        #endregion
    }

}
