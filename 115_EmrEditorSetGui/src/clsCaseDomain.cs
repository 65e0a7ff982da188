/*
 * Passes case-list reads and writes from this assembly to remote services and hands each service's
 * long result back unchanged. Reads of cases and their links to businesses, data sets and groups
 * go through the case-list service. Adds, updates, deletes and multi-case time-limit assignment go
 * through its modify counterpart, and the time-limit list comes from a third service. No fields
 * are kept, so methods may be called in any order and each call stands alone. Results come back
 * through out or ref parameters alongside the returned code.
 */
using System;
using System.Windows;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Emr.IWcf;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Client-side wrappers over the case-list, case-list-modify and time-limit services. Every
    /// call sends the current hjalriria's ID from clsGlobalValueTool, so that global must be set
    /// before any method here is used. Each call creates a new service proxy. Only
    /// m_lngGetBaseCaseVsBusiList, m_lngGetGroupVsDataElementCode and m_lngSetMutiCaseTimeLimit
    /// catch exceptions. In every other method, failures creating the proxy or making the call
    /// reach the caller.
    /// </summary>
    public class clsCaseDomain
    {
        /// <summary>
        /// Fetches the base-case-to-business links through the case-list service. A thrown
        /// exception is swallowed without logging, so a 0 return may mean either a failed call or a
        /// service result of 0.
        /// </summary>
        public long m_lngGetBaseCaseVsBusiList(out clsBaseCaseVsBusinessVO[] p_ArrCase)
        {
            long returnValue = 0;
            // The array goes to the service as a ref argument, which C# only allows once it is
            // assigned, so it starts as null; if proxy creation throws, the caller receives this
            // null.
            p_ArrCase = null;
            try
            { 
                Inf_clsCaseListSvc objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc>();
                returnValue = objWcf.m_lngGetBaseCaseVsBusinessList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ArrCase);
            }
            catch
            {
                // Here returnValue is still 0, because the assignment after the call never ran.
                return returnValue;
            }
            return returnValue;
        }
        /// <summary>
        /// Unlike the business list, this method passes its out array straight to the service,
        /// needs no pre-assignment, and lets any exception escape.
        /// </summary>
        public long m_lngGetBaseCaseVsDSList(out clsBaseCaseVsDSVO[] p_ArrCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc>();
            returnValue = objWcf.m_lngGetBaseCaseVsDSList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrCase);
            return returnValue;

        }
 
        /// <summary>
        /// Same pattern as m_lngGetBaseCaseVsBusiList: the array is pre-set to null for the ref
        /// call, and any exception is swallowed, giving 0.
        /// </summary>
        public long m_lngGetGroupVsDataElementCode(out clsGroupVsDataElementVO[] p_ArrCase)
        {
            p_ArrCase = null;
            long returnValue = 0;
            try
            {
                Inf_clsCaseListSvc objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc>();
                returnValue = objWcf.m_lngGetGroupVsDataElementCodeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ArrCase);
            }
            catch
            {
                return returnValue;
            }
            return returnValue;
        }
        /// <summary>
        /// Returns the data elements linked to the given data set ID, which is sent to the service
        /// unchecked after the hjalriria ID.
        /// </summary>
        public long m_lngGetDataSetVsDataElementCode(string strDataSetID, out clsDataSetVsDataElementVo[] p_ArrCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc>();
            returnValue = objWcf.m_lngGetDataSetVsDataElementCodeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strDataSetID, out p_ArrCase);
            return returnValue;
        }
        /// <summary>
        /// Same as the data-set lookup, keyed by a base case code instead of a data set ID.
        /// </summary>
        public long m_lngGetBusinessVsDataElementCode(string strBaseCaseCode, out clsBusinessVsDataVo[] p_ArrCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc>();
            returnValue = objWcf.m_lngGetBusinessVsDataElementCodeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strBaseCaseCode, out p_ArrCase);
            return returnValue;
        }
        /// <summary>
        /// Reads the full case list; the result array is whatever the service writes to the out
        /// parameter.
        /// </summary>
        public long m_lngGetCaseList(out clsCaseVO[] p_ArrCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc>();
            returnValue = objWcf.m_lngGetCaseList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrCase);
            return returnValue;
        }
        /// <summary>
        /// Add and update both use the modify service and send the case object as given; no fields
        /// are checked here.
        /// </summary>
        public long m_lngAddCase(clsCaseVO p_ObjCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngAddCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjCase);
            return returnValue;
        }
        public long m_lngUpdateCase(clsCaseVO p_ObjCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngUpdateCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjCase);
            return returnValue;
        }
        /// <summary>
        /// Stores a link between a base case and a business; the update and delete variants below
        /// take the same object type.
        /// </summary>
        public long m_lngAddBaseCaseVsBusiness(clsBaseCaseVsBusinessVO p_ObjBaseCaseVsBusiness)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngAddBaseCaseVsBusiness(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjBaseCaseVsBusiness);
            return returnValue;
        }
        /// <summary>
        /// Links a base case to a data set through the modify service, with no local checks.
        /// </summary>
        public long m_lngAddBaseCaseVsDataSet(clsBaseCaseVsDSVO p_ObjBaseCaseVsDS)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngAddBaseCaseVsDataSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjBaseCaseVsDS);
            return returnValue;
        }
        public long m_lngAddGroupVsDataElement(clsGroupVsDataElementVO p_ObjBaseCaseVsBusiness)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngAddGroupVsDataElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjBaseCaseVsBusiness);
            return returnValue;
        }
        /// <summary>
        /// Takes the object by ref and passes it on by ref, so after the call the caller's variable
        /// holds whatever object the service hands back in place of the one passed in.
        /// </summary>
        public long m_lngAddDataSetVsDataElement(ref clsDataSetVsDataElementVo p_ObjBaseCaseVsBusiness)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngAddDataSetVsDataElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ObjBaseCaseVsBusiness);
            return returnValue;
        }
        public long m_lngUpdateBaseCaseVsBusiness(clsBaseCaseVsBusinessVO p_ObjBaseCaseVsBusiness)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngUpdateBaseCaseVsBusiness(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjBaseCaseVsBusiness);
            return returnValue;
        }
        public long m_lngUpdateGroupVsDataElement(clsGroupVsDataElementVO p_ObjBaseCaseVsBusiness)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngUpdateGroupVsDataElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjBaseCaseVsBusiness);
            return returnValue;
        }
        /// <summary>
        /// Uses the same ref round trip as m_lngAddDataSetVsDataElement, so the caller's variable
        /// may be replaced by the service's returned object.
        /// </summary>
        public long m_lngUpdateDataSetVsDataElement(ref clsDataSetVsDataElementVo p_ObjBaseCaseVsBusiness)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngUpdateDataSetVsDataElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ObjBaseCaseVsBusiness);
            return returnValue;
        }
        public long m_lngUpdateBaseCaseVsDataSet(clsBaseCaseVsDSVO p_ObjBaseCaseVsDS)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngUpdateBaseCaseVsDataSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjBaseCaseVsDS);
            return returnValue;
        }


        /// <summary>
        /// Reads time limits from their own service rather than the case-list one; failures are not
        /// caught.
        /// </summary>
        public long m_lngGetTimeLimit(out clsTimeLimitVO[] p_ArrTimeLimit)
        {
            long returnValue = 0;
            Inf_clsTimeLimitSvc objWcf = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc>();
            returnValue = objWcf.m_lngGetTimeLimit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTimeLimit);
            return returnValue;
        }

        /// <summary>
        /// Sends the array of case IDs and one time-limit ID to the modify service in a single
        /// call. Any exception is logged and 0 is returned, so callers see failures only through
        /// the return code and the log.
        /// </summary>
        public long m_lngSetMutiCaseTimeLimit(string[] p_strArrCaseIDs, string p_strTimeLimitID)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = null;
            try
            {
                objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
                returnValue = objWcf.m_lngSetMutiCaseTimeLimit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strArrCaseIDs, p_strTimeLimitID);
            }
            catch (Exception ex)
            {
                clsLogText objLogErr = new clsLogText();
                // The log line carries the service name and the exception message only, with no
                // stack trace.
                objLogErr.LogError("连接中间件clsCaseListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objWcf != null)
                {
                    objWcf = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes take the whole value object, not an ID, and pass it to the modify service
        /// unchanged; exceptions escape to the caller.
        /// </summary>
        public long m_lngDeleteCase(clsCaseVO p_objCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngDeleteCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCase);
            return returnValue;
        }

        public long m_lngDeleteBaseCaseVsBusiness(clsBaseCaseVsBusinessVO p_objCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngDeleteBaseCaseVsBusiness(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCase);
            return returnValue;
        }

        public long m_lngDeleteBaseCaseVsDataSet(clsBaseCaseVsDSVO p_objCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngDeleteBaseCaseVsDataSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCase);
            return returnValue;
        }
        /// <summary>
        /// Removes a group-to-data-element link; like its sibling deletes, it does no local check
        /// on its argument.
        /// </summary>
        public long m_lngDeleteGroupVsDataElement(clsGroupVsDataElementVO p_objCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngDeleteGroupVsDataElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCase);
            return returnValue;
        }
        /// <summary>
        /// Deletes a data-set-to-data-element link. Unlike the add and update for this link, it
        /// takes the object by value, so the caller's variable is never replaced.
        /// </summary>
        public long m_lngDeleteDataSetVsDataElement(clsDataSetVsDataElementVo p_objCase)
        {
            long returnValue = 0;
            Inf_clsCaseListSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsCaseListSvc_Modify>();
            returnValue = objWcf.m_lngDeleteDataSetVsDataElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCase);
            return returnValue;
        }

    }

}
