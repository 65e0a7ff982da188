/*
 * Client-side wrappers around the nurse-unit bed search service. Each method creates a proxy and
 * passes the current principal, its inputs and the global m_strHJALRIRIAID_CHR value, then returns
 * the service's result code. Failures are turned into a return value of 0.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Bed.Dict.Svc;
namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    public class clsDclBedManager : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取病区的所有床位
        /// </summary>
        /// <param name="p_dtResult">所有的床位</param>
        /// <returns></returns>
        public long GetAllBeds( out System.Data.DataTable p_dtResult)
        {
            // On any exception the error is logged, p_dtResult stays null and 0 is returned.
            p_dtResult = null;
            long m_lngret = 0;
            Inf_clsHisNurseUnitBedSearchSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                m_lngret = proxy.m_lngGetAllBeds(this.objPrincipal, out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch(Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return m_lngret;
        }

        public long m_lngGetAreaInfo(string p_strFilter, out jalmeDor.Ipd.ValueObject.clsT_BSE_DEPTDESC_VO[] p_objRecordArr)
        {
            long m_lngret = 0;
            // Proxy creation sits outside the try, so a failure there propagates to the caller. A
            // failed call returns 0, leaving this empty array unless the service had already
            // filled it.
            p_objRecordArr = new jalmeDor.Ipd.ValueObject.clsT_BSE_DEPTDESC_VO[0];
            Inf_clsHisNurseUnitBedSearchSvc proxy = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
            try
            {
                m_lngret = proxy.m_lngGetAreaInfo(this.objPrincipal, p_strFilter, out p_objRecordArr,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch
            {
                return 0;
            }
            return m_lngret;
        }
    }
}
