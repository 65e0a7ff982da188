/*
 * Wraps the anaesthesia plan services for the GUI. Reads go through the _obdatix query service and
 * add, modify and delete go through the _obdatix write service, while the signature lookup uses a
 * separate plan query service. Results come back in out parameters, and a long return code is
 * returned. An employee table is held in a static field shared by all instances and loaded on
 * first read. Only the last two methods catch exceptions, log them and return -1. The others let
 * any exception from proxy creation or the service call reach the caller.
 */
using System;
using System.Data;

using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Each method creates a new service proxy and passes the current hjalriria ID from
    /// clsGlobalValueTool as the last argument. The service's return code goes back to the caller
    /// unchanged.
    /// </summary>
    public class clsAnaesthesiaPlan_obdatixDomain
    {

        /// <summary>
        /// Static, so every instance of this class shares one cached table; it stays null until
        /// m_dtEmployee is first read.
        /// </summary>
        private static DataTable _dtEmployee = null;

        internal DataTable m_dtEmployee
        {
            get
            {
                // Reloads when the cache is null or has no rows, so an empty result makes every
                // later read call the service again.
                if ((_dtEmployee == null) || (_dtEmployee.Rows.Count <= 0))
                {
                    // The static field is passed directly as the out argument, so the service
                    // result replaces the cache. The return code is discarded, so readers of the
                    // property cannot tell a failed load from an empty one.
                    this.m_lngGetAllEmployeeInfo(out _dtEmployee);
                }
                return _dtEmployee;
            }
        }

        /// <summary>
        /// 获取申请单信息
        /// </summary>
        /// <param name="p_objQueryVO"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngQueryApplicationInfo(clsQueryApplicationcqsz_VO p_objQueryVO, out DataTable p_dtResult)
        {
            long m_lngRes = 0;
            // Cleared first so the out parameter has a value before the service call assigns it.
            p_dtResult = null;
            Inf_clsAnaesthesiaPlan_obdatixQuerySvc m_objSvc = null;
            m_objSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixQuerySvc>();
            m_lngRes = m_objSvc.m_lngQueryApplicationInfo(p_objQueryVO, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return m_lngRes;

        }

        /// <summary>
        /// 查询方案内容信息
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_objRecondContent"></param>
        /// <param name="p_strSignFormId"></param>
        /// <param name="p_strSignTagId"></param>
        public long m_lngQueryPlanInfo(int p_intAnaID, out clsRecordContentBase p_objRecondContent, string p_strSignFormId, string p_strSignTagId)
        {
            long m_lngRes = 0;
            p_objRecondContent = null;
            Inf_clsAnaesthesiaPlan_obdatixQuerySvc m_objSvc = null;
            m_objSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixQuerySvc>();
            // The sign form and tag IDs are forwarded unchanged, ahead of the hjalriria ID.
            m_lngRes = m_objSvc.m_lngQueryPlanInfo(p_intAnaID, out p_objRecondContent, p_strSignFormId, p_strSignTagId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        /// <summary>
        /// 获取所有医生信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            long m_lngRes = 0;
            Inf_clsAnaesthesiaPlan_obdatixQuerySvc m_objSvc = null;
            m_objSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixQuerySvc>();

            // Unlike the other query methods, p_dtResult is not cleared beforehand; it is left for
            // the service call to assign.
            m_lngRes = m_objSvc.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngRes;
        }

        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            Inf_clsAnaesthesiaPlan_obdatixSvc m_objSvc
                = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixSvc>();
            long m_lngRes = 0;
            // No try/catch here or in modify and delete, so a failure to create the proxy or reach
            // the service surfaces as an exception, not as a return code.
            m_lngRes = m_objSvc.m_lngAddNewRecord(p_objRecordContent,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);  
            return m_lngRes;
        }

        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            Inf_clsAnaesthesiaPlan_obdatixSvc m_objSvc
                = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixSvc>();
            long m_lngRes = 0;
            m_lngRes = m_objSvc.m_lngModifyRecord(p_objRecordContent,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);  

            return m_lngRes;
        }

        public long m_lngDeleteAnaPlan(int p_intAnaID, DateTime p_dtmOpenDate)
        {
            Inf_clsAnaesthesiaPlan_obdatixSvc m_objSvc
                = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixSvc>();
            long m_lngRes = 0;
            // The plan to delete is identified by both the anaesthesia ID and the open date.
            m_lngRes = m_objSvc.m_lngDeleteAnaPlan(p_intAnaID, p_dtmOpenDate,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);  
            return m_lngRes;
        }

        /// <summary>
        /// 获取麻醉设备装配单的医师签名信息
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_objSignArr"></param>
        /// <returns></returns>
        public long m_lngAnaMZDoc(int p_intAnaID, out clsEmrEmployeeBase_VO[] p_objSignArr)
        {
            p_objSignArr = null;
            // Starts at -1 because the catch block leaves it untouched, so any exception from
            // proxy creation or the call makes the method return -1.
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanQuerySvc m_objSvc = null;
            try
            {
                // This call goes to Inf_clsAnaesthesiaPlanQuerySvc, not to the _obdatix query
                // service used by the other methods.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                m_lngRes = m_objSvc.m_lngAnaMZDoc(p_intAnaID, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                // Only the exception message is logged; the failure is not rethrown and
                // p_objSignArr stays null.
                objLogger.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngAnaMZDoc）失败。\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    // Clearing the local only drops the reference; the proxy is not closed or
                    // disposed here.
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据ID和日期获取记录信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent,string p_strSignFormId,string p_strSignTagId)
        {
            p_objRecordContent = null;
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlan_obdatixQuerySvc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlan_obdatixQuerySvc>();
                // The record is selected by patient ID and open date, with the sign form and tag
                // IDs passed before the hjalriria ID.
                m_lngRes = m_objSvc.m_lngGetRecordContentByPatientID(p_strPatientID, p_dtmOpenDate, out p_objRecordContent, p_strSignFormId, p_strSignTagId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);                
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                // After logging, the caller receives -1 and should check it before using
                // p_objRecordContent.
                objLogger.LogError("访问中间件（Inf_clsAnaesthesiaPlan_obdatixQuerySvc）的方法（m_lngGetRecordContentByPatientID）失败。\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
    }
}
