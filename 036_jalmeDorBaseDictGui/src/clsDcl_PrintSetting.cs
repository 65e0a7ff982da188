/*
 * Client-side controller that passes print-item and login-file setting operations to remote
 * services and returns their status codes. Each public method asks clsServiceProxyFactory for a
 * proxy to either the query interface (reads) or the update interface (writes), makes one call
 * with its arguments, and returns that call's long result. Every method starts its result at -1,
 * so a failure while creating the proxy or during the call is logged through clsLogText and
 * reaches the caller only as -1. The class keeps no fields, so the methods share no state and need
 * no particular call order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using System.Collections.Generic;


namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// Adds no fields to clsDomainController_Base, so each call below depends only on its own
    /// arguments and a proxy it creates for itself.
    /// </summary>
    public class clsDcl_PrintSetting : clsDomainController_Base
    {
        /// <summary>
        /// Has nothing to initialise, because every method creates its service proxy locally.
        /// </summary>
        public clsDcl_PrintSetting()
        {
        }

        /// <summary>
        /// Description : get print items
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strIPadress"></param>
        /// <param name="arrLoginfile"></param>
        /// <param name="dtItems"></param>
        /// <returns>0 if success</returns>
        public long m_lngGetPrintItems(string p_strHjalririaID, string p_strIPadress,
                                    out clsLoginFile[] arrLoginfile, out DataTable dtItems)
        {
            // Out parameters must be assigned on every path, so they start as null; if Create or
            // the call throws, the caller gets a null array, a null table and -1.
            arrLoginfile = null;
            dtItems = null;
            Inf_clsPringSettingQuery_Svc LObjPringSetting = null;
            // -1 is kept unless the service call returns. The doc comments give 0 as success, and
            // any other value the service returns is passed through unchanged.
            long LngRes = -1;
            try
            {
                // A new proxy is created on each call and is not reused across methods.
                LObjPringSetting = clsServiceProxyFactory.Create<Inf_clsPringSettingQuery_Svc>();
                LngRes = LObjPringSetting.m_lngGetPrintItems(p_strHjalririaID, p_strIPadress, out arrLoginfile, out dtItems);
            }
            catch (Exception LObjEx)
            {
                // The exception is logged and not rethrown, so a caller must check the return
                // value; it cannot rely on catching errors.
                new Pub.Utility.clsLogText().LogError(LObjEx);
            }
            finally
            {
                // Clearing the local only drops this method's reference; nothing here closes or
                // disposes the proxy.
                if (LObjPringSetting != null)
                {
                    LObjPringSetting = null;
                }
            }
            // Returns the service's code as is, or -1 when the try block did not finish.
            return LngRes;
        }

        /// <summary>
        /// Description : Save data to DB
        /// </summary>
        /// <param name="p_objLogin"></param>
        /// <returns>0 if success</returns>
        public long m_lngSaveData(clsLoginFile p_objLogin, string p_strHjalririaID)
        {
            // Same pattern as the read above, but against the update interface, which handles all
            // the writes in this class.
            Inf_clsPringSettingUpdate_Svc LObjPringSetting = null;
            long LngRes = -1;
            try
            {
                LObjPringSetting = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // The login object and hjalriria ID are forwarded without any checks here.
                LngRes = LObjPringSetting.m_lngSaveData(p_objLogin, p_strHjalririaID);
            }
            catch (Exception LObjEx)
            {
                new Pub.Utility.clsLogText().LogError(LObjEx);
            }
            finally
            {
                if (LObjPringSetting != null)
                {
                    LObjPringSetting = null;
                }
            }
            return LngRes;
        }

        /// <summary>
        /// Description : Moddify data to database 
        /// </summary>
        /// <param name="p_strIP"></param>
        /// <param name="p_strItemValue"></param>
        /// <returns>0 if success</returns>
        public long m_lngModdifyData(string p_strHjalririaID, string p_strIP, string p_strItemValue, string p_strIP_New,
                                    string p_strItem_New, string p_strItemValue_New, string p_strUser_New)
        {
            // Arguments identify the row to change (hjalriria ID, IP and item value) and then give
            // the replacement IP, item, value and user.
            Inf_clsPringSettingUpdate_Svc LObjPringSetting = null;
            long LngRes = -1;
            try
            {
                LObjPringSetting = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // All seven arguments are strings and are passed by position, so swapping two
                // still compiles but sends values to the wrong fields; keep this order in step
                // with the service interface.
                LngRes = LObjPringSetting.m_lngModdifyData(p_strHjalririaID, p_strIP, p_strItemValue, p_strIP_New, p_strItem_New, p_strItemValue_New, p_strUser_New);

            }
            catch (Exception LObjEx)
            {
                new Pub.Utility.clsLogText().LogError(LObjEx);
            }
            finally
            {
                if (LObjPringSetting != null)
                {
                    LObjPringSetting = null;
                }
            }
            return LngRes;
        }

        /// <summary>
        /// Description : set print name
        /// </summary>
        /// <param name="p_strIPadress"></param>
        /// <param name="p_strPrintItem"></param>
        /// <param name="p_strPrintName"></param>
        /// <returns>0 if success</returns>
        public long m_lngSetPrintName(string p_strIPadress, string p_strPrintItem, string p_strPrintName)
        {
            // Unlike most writes here, this call takes no hjalriria ID; the print name is set
            // using only the IP address and print item.
            Inf_clsPringSettingUpdate_Svc LObjPringSetting = null;
            long LngRes = -1;
            try
            {
                LObjPringSetting = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // Forwards the three strings unchanged and returns the service code.
                LngRes = LObjPringSetting.m_lngSetPrintName(p_strIPadress, p_strPrintItem, p_strPrintName);
            }
            catch (Exception LObjEx)
            {
                new Pub.Utility.clsLogText().LogError(LObjEx);
            }
            finally
            {
                if (LObjPringSetting != null)
                {
                    LObjPringSetting = null;
                }
            }
            return LngRes;
        }

        /// <summary>
        /// Description : delete one setting
        /// </summary>
        /// <param name="p_strIPAdress"></param>
        /// <param name="p_strPrintValue"></param>
        /// <returns>0 if success</returns>
        public long m_lngDeletePrintItem(string p_strIPAdress, string p_strPrintValue)
        {
            // Deletion is keyed only by IP address and print value; no hjalriria ID is passed.
            Inf_clsPringSettingUpdate_Svc LObjPringSetting = null;
            long LngRes = -1;
            try
            {
                LObjPringSetting = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                LngRes = LObjPringSetting.m_lngDeletePrintItem(p_strIPAdress, p_strPrintValue);

            }
            catch (Exception LObjEx)
            {
                new Pub.Utility.clsLogText().LogError(LObjEx);
            }
            finally
            {
                if (LObjPringSetting != null)
                {
                    LObjPringSetting = null;
                }
            }
            return LngRes;
        }

        /// <summary>
        /// Sends the whole list to the service in one call; this method does not check the list for
        /// null or empty.
        /// </summary>
        public long m_lngImportToOracle(List<clsLoginFile> objLstLogin)
        {
            Inf_clsPringSettingUpdate_Svc LObjPringSetting = null;
            long LngRes = -1;
            try
            {
                LObjPringSetting = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // The hjalriria ID comes from the global hjalriria object, not from a parameter, so
                // this import always targets the hjalriria the client is currently logged into.
                LngRes = LObjPringSetting.m_lngImportToOracle(objLstLogin, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new Pub.Utility.clsLogText().LogError(objEx);
            }
            finally
            {
                if (LObjPringSetting != null)
                {
                    LObjPringSetting = null;
                }
            }
            return LngRes;
        }


        /// <summary>
        /// Reads every login-file setting for the given hjalriria. If creation or the call throws,
        /// the out array is null.
        /// </summary>
        public long m_lngGetLoginFileSetting(string strHjalriria,out clsLoginFile[] lstLoginfile)
        {
            // Starts at -1 so that a failure before or during the call is reported as -1.
            long lngRes = -1;
            // Assigned before the try so the out array is defined even if proxy creation throws.
            lstLoginfile = null;
            Inf_clsPringSettingQuery_Svc objService = null;
            try
            {
                // Reads go through the query interface, the same one used by m_lngGetPrintItems
                // and m_lngGetMaxModuleID.
                objService = clsServiceProxyFactory.Create<Inf_clsPringSettingQuery_Svc>();
                lngRes = objService.m_lngGetLoginFileSetting(strHjalriria, out lstLoginfile);
            }
            catch (Exception objEx)
            {
                new Pub.Utility.clsLogText().LogError(objEx);
            }
            finally
            {
                // Same reference drop as in the methods above; the proxy is not closed.
                if (objService != null) objService = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Changes the setting identified by hjalriria, parent path and current name. The new name,
        /// value, print flag and print description are forwarded without checks.
        /// </summary>
        public long m_lngModdifySetting(string p_strHjalririaID, string p_strParentPath, string p_strName, string p_strName_New,
            string p_strValue_New, int p_intIsPrint, string p_strPrintDec)
        {
            // Starts at -1 so that a failure before or during the call is reported as -1.
            long lngRes = -1;
            Inf_clsPringSettingUpdate_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // The print flag is an int and is passed as is; this method does not restrict it
                // to any range.
                lngRes = objService.m_lngModdifySetting(p_strHjalririaID, p_strParentPath, p_strName, p_strName_New, p_strValue_New, p_intIsPrint, p_strPrintDec);
            }
            catch (Exception objEx)
            {
                new Pub.Utility.clsLogText().LogError(objEx);
            }
            finally
            {
                // Same reference drop as in the methods above; the proxy is not closed.
                if (objService != null) objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Saves one login-file node for the given hjalriria. On any client-side failure it returns
        /// -1 and nothing is retried.
        /// </summary>
        public long m_lngSaveSetting(string p_strHjalririaID, clsLoginFile p_objLogFile)
        {
            // Starts at -1 so that a failure before or during the call is reported as -1.
            long lngRes = -1;
            Inf_clsPringSettingUpdate_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // The hjalriria ID comes from the parameter, unlike m_lngImportToOracle, which
                // reads it from the global hjalriria object.
                lngRes = objService.m_lngSaveSetting(p_strHjalririaID, p_objLogFile);
            }
            catch (Exception objEx)
            {
                new Pub.Utility.clsLogText().LogError(objEx);
            }
            finally
            {
                // Same reference drop as in the methods above; the proxy is not closed.
                if (objService != null) objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Description : get max module id
        /// </summary>
        /// <param name="p_strHjalririaId">hjalriria id</param>
        /// <param name="p_strModuleId">module id</param>
        /// <returns>0 if success</returns>
        public long m_lngGetMaxModuleID(string p_strHjalririaId, out string p_strModuleId)
        {
            // Starts at -1 so that a failure before or during the call is reported as -1.
            long lngRes = -1;
            // Starts as string.Empty, not null, so on a failure that happens before the call the
            // caller receives an empty string together with -1.
            p_strModuleId = string.Empty;
            Inf_clsPringSettingQuery_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPringSettingQuery_Svc>();
                // The service overwrites the out string; its format is whatever the service
                // returns, and this method does not parse or check it.
                lngRes = objService.m_lngGetMaxModuleID(p_strHjalririaId, out p_strModuleId);
            }
            catch (Exception objEx)
            {
                // A failure is only logged; the module ID keeps whatever value it held when the
                // exception was thrown.
                new Pub.Utility.clsLogText().LogError(objEx);
            }
            finally
            {
                if (objService != null) objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Description : delete node
        /// </summary>
        /// <param name="p_strHjalririaID">hjalriria id</param>
        /// <param name="p_objLogin">login file</param>
        /// <returns>0 if success</returns>
        public long m_lngDeleteNode(string p_strHjalririaID, jalmeDor.Base.ValueObject.clsLoginFile p_objLogin)
        {
            // Starts at -1 so that a failure before or during the call is reported as -1.
            long lngRes = -1;
            Inf_clsPringSettingUpdate_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPringSettingUpdate_Svc>();
                // The node to remove is described by the whole login-file object together with the
                // hjalriria ID; which of its fields the service matches on is decided by the
                // service.
                lngRes = objService.m_lngDeleteNode(p_strHjalririaID, p_objLogin);
            }
            catch (Exception objEx)
            {
                // As elsewhere, a failed delete shows up only as -1 and is not retried.
                new Pub.Utility.clsLogText().LogError(objEx);
            }
            finally
            {
                if (objService != null) objService = null;
            }
            return lngRes;
        }

    }
}
