/*
 * Fetches three lists of data for the record whose id is p_strAnaId (life data with the columns to
 * show, events, and medication use) from the Inf_clsSvc_AnaRecordDataList_Query service. Each
 * method creates a new proxy through clsServiceProxyFactory, passes the id plus
 * clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, and returns the service's status
 * code unchanged. Any exception, from creating the proxy or from the call, is logged through
 * clsLogText and turned into a return of -1, so callers see failure only through the return value.
 * The class keeps no state, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    class clsDcl_AnaRecordDataList : clsDomainController_Base
    {
        //=====================================================================================
        public long m_lngGetAnaRecData_LifeDataList(string p_strAnaId,
                                                    out DataTable p_dtbLifeDataList,
                                                    out List<string> p_lstShowColumns)
        {
            // Both out parameters are set to null first so they are assigned on every path,
            // including the catch path, where the caller gets null rather than a table.
            p_lstShowColumns = null;
            p_dtbLifeDataList = null;

            // -1 is the failure value; it is replaced only by the code the service returns.
            long lngErr = -1;

            Inf_clsSvc_AnaRecordDataList_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>();
                // The outs go straight through to the service, so on success the table and column
                // list are whatever it produced; the returned code is passed back without being
                // checked here.
                lngErr = objService.m_lngGetAnaRecData_LifeDataList(p_strAnaId,out p_dtbLifeDataList,
                                                                out p_lstShowColumns, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                // Every exception ends in -1, whether it came from proxy creation or from the
                // remote call.
                lngErr = -1;

                clsLogText objLogger = new clsLogText();
                // Only ex.Message is written to the log; the caller gets no exception and must
                // test for -1.
                objLogger.LogError("访问中间件（Inf_clsSvc_AnaRecordDataList_Query）的方法（m_lngGetAnaRecData_LifeDataList）失败。\r\n" + ex.Message);
                objLogger = null;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngErr;
        }
        //=====================================================================================
        public long m_lngGetAnaRecData_EventList(string p_strAnaId,
                                                 out DataTable p_dtbEventList)
        {
            // Null until the service fills it; it stays null when an exception is caught.
            p_dtbEventList = null;

            long lngErr = -1;

            Inf_clsSvc_AnaRecordDataList_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>();
                // Same call pattern as the life data query, but there is no column list, only the
                // event table.
                lngErr = objService.m_lngGetAnaRecData_EventList(p_strAnaId, out p_dtbEventList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                lngErr = -1;

                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_AnaRecordDataList_Query）的方法（m_lngGetAnaRecData_EventList）失败。\r\n" + ex.Message);
                objLogger = null;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngErr;
        }

        //=====================================================================================

        public long m_lngGetAnaRecData_UseMedList(string p_strAnaId,
                                                  out DataTable p_dtbUseMedList)
        {
            p_dtbUseMedList = null;

            long lngErr = -1;

            Inf_clsSvc_AnaRecordDataList_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>();
                // A medication table that is null or empty is passed back as the service returned
                // it; this method does not check for either case.
                lngErr = objService.m_lngGetAnaRecData_UseMedList(p_strAnaId, out p_dtbUseMedList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                lngErr = -1;

                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_AnaRecordDataList_Query）的方法（m_lngGetAnaRecData_UseMedList）失败。\r\n" + ex.Message);
                objLogger = null;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngErr;
        }
        //=====================================================================================
    }
}
