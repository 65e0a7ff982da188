/*
 * Gives the GUI access to charge-bill items and their lookup lists. Reads go through
 * Inf_clsSvc_ChargeBillItem_Query, and saving and deleting go through
 * Inf_clsSvc_ChargeBillItem_Update. Every method follows one pattern: build a proxy with
 * clsServiceProxyFactory, pass the global hjalriria ID along with any argument, and return the
 * service's long result. The lookup methods fill a DataTable out parameter that starts as null.
 * Exceptions are caught, logged by message only and turned into a 0 return, so none reaches the
 * caller.
 */
using System;
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// Controller for charge-bill items. These calls pass only the hjalriria ID, without
    /// objPrincipal, and each one creates a fresh proxy.
    /// </summary>
    public class clsDcl_ChargeBillItem : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Fetches the item list for the current hjalriria into dtbChargeItem; the null set on
        /// entry remains if the proxy cannot be created.
        /// </summary>
        public long m_lngGetChargeItemList(out DataTable dtbChargeItem)
        {
            dtbChargeItem = null;
            long lngRes=0;
            Inf_clsSvc_ChargeBillItem_Query ds=null;
            try
            {
                ds = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeBillItem_Query>();
                lngRes = ds.m_lngGetChargeItemList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbChargeItem);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The logged text names the query interface and ex.Message; the stack trace is
                // dropped.
                objLog.LogError("连接中间件Inf_clsSvc_ChargeBillItem_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads departments scoped to the current hjalriria into p_dtbDepartment.
        /// </summary>
        public long m_lngGetDeptList(out DataTable p_dtbDepartment)
        {
            p_dtbDepartment = null;
            long lngRes=0;
            Inf_clsSvc_ChargeBillItem_Query ds=null;
            try
            {
                ds = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeBillItem_Query>();
                // The global hjalriria is read inside the try, so a missing one is logged and
                // yields 0 with a null table.
                lngRes = ds.m_lngGetDeptList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDepartment);
         }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_ChargeBillItem_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the whole value object with the current hjalriria ID. Any exception gives 0.
        /// </summary>
        public long m_lngSaveChargeItem(clsBaseBillChargeItem_VO objItemID)
        {
            long lngRes=0;
            Inf_clsSvc_ChargeBillItem_Update ds=null;
            try
            {
                ds = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeBillItem_Update>();
                // objItemID holds the whole item value object, not just an ID; it is forwarded as
                // is, with no null check here.
                lngRes = ds.m_lngSaveChargeItem(objItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_ChargeBillItem_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes by strItemID within the current hjalriria. A thrown call is logged and yields 0.
        /// </summary>
        public long m_lngDeleteItem(string strItemID)
        {
            long lngRes=0;
            Inf_clsSvc_ChargeBillItem_Update ds=null;
            try
            {
                ds = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeBillItem_Update>();
                // An empty or unknown strItemID is not checked here; the outcome then rests with
                // the service, and only a thrown exception turns into 0.
                lngRes = ds.m_lngDeleteItem(strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_ChargeBillItem_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches calculation types for the current hjalriria into p_dtbCalcType, using the same
        /// query interface as the item and department lists.
        /// </summary>
        public long m_lngGetCalcTypeList(out DataTable p_dtbCalcType)
        {
            // Set first so the out parameter is assigned on the catch path too.
            p_dtbCalcType = null;
            long lngRes=0;
            Inf_clsSvc_ChargeBillItem_Query ds=null;
            try
            {
                ds = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeBillItem_Query>();
                lngRes = ds.m_lngGetCalcTypeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbCalcType);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_ChargeBillItem_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Only calls the base constructor; the class declares no fields, so nothing else needs
        /// setting up.
        /// </summary>
        public clsDcl_ChargeBillItem()
            : base()
        {
        }
    }
}
