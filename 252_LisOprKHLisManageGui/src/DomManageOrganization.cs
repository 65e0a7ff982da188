/*
 * Forwards organization maintenance and report requests from the GUI to a middleware service,
 * which is reached through a proxy interface. Each domain method creates a fresh proxy with
 * clsServiceProxyFactory.Create, calls the matching service method with the global hjalriria id,
 * and returns the service's long result unchanged. Callers treat a result above zero as success.
 * Any exception, including one raised while creating the proxy, is logged and becomes 0, so the
 * caller cannot tell a failed connection from a failed operation. No state is kept between calls,
 * so the methods can be called in any order.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;

namespace Lis.Opr.KHLisManage.Gui
{
    /// <summary>
    /// The attribute pairs this interface with a service assembly name and a class name; every
    /// domain method in this file calls the service through a proxy of this interface.
    /// </summary>
    [ComImport("Lis.Opr.KHLisManage.Svc.dll", "Lis.Opr.KHLisManage.Svc.clsManageOrganizationServ")]
    public interface inf_clsManageOrganizationServ
    {
        /// <summary>
        /// Every method takes the hjalriria id last; the domain classes always pass the global
        /// hjalriria's id.
        /// </summary>
        long m_lngGetInitInfo(out DataTable dtOrg, out DataTable dtAllItem, string strHjalririaid);
        /// <summary>
        /// Because objOrg is passed by ref, the service can hand back an altered organization.
        /// After a successful save, the controller reads strOrgid from this object to build the new
        /// grid row.
        /// </summary>
        long m_lngSaveOrgInfo(ref clsOrg objOrg, clsOrgItem[] objOrgItemArr, string strHjalririaid);
        /// <summary>
        /// Used for an organization that already has an id; the controller picks this method over
        /// the save when strOrgid is not empty.
        /// </summary>
        long m_lngUpdateOrgInfo(clsOrg objOrg, clsOrgItem[] objOrgItemArr, string strHjalririaid);
        /// <summary>
        /// Returns the items of one organization; the controller binds this table straight to the
        /// item grid.
        /// </summary>
        long m_lngGetOrgItemInfo(string strOrgid, out DataTable dtOrgItem, string strHjalririaid);
        long m_lngDelOrg(string strOrgid, string strHjalririaid);

        /// <summary>
        /// Backs the report screen. The dates arrive as formatted text, and the organization id is
        /// null when nothing is selected or empty when the all-organizations entry is chosen.
        /// </summary>
        long m_lngGetOrgInfo(string strDateFrom, string strDateTo, string strOrgid, out DataTable dtOrgInfo, string strHjalririaID);

    }
    /// <summary>
    /// Stateless wrapper used by clsCtl_ManageOrganization. Every method follows the same shape:
    /// create the proxy, make the call, and log on failure.
    /// </summary>
    public class clsDcl_ManageOrganization : clsDomainController_Base
    {
        internal long m_lngGetInitInfo(out DataTable dtOrg, out DataTable dtAllItem)
        {
            long lngRes = 0;
            // The out tables are set to null first, so they hold a defined value when the proxy
            // cannot be created or the call throws.
            dtOrg = null;
            dtAllItem = null;
            inf_clsManageOrganizationServ objBIH = null;
            try
            {
                objBIH = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
                lngRes = objBIH.m_lngGetInitInfo(out dtOrg, out dtAllItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                // A thrown call yields 0 and leaves both tables null. The controller's check of
                // lngRes > 0 treats this as failure, so the form is left untouched.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件inf_clsManageOrganizationServ)操作异常，" + objE.Message);
            }
            finally
            {
                if (objBIH != null)
                {
                    objBIH = null;
                }
            }
            return lngRes;
        }
        internal long m_lngSaveOrgInfo(ref clsOrg objOrg, clsOrgItem[] objOrgItemArr)
        {
            long lngRes = 0;
            inf_clsManageOrganizationServ objBIH = null;
            try
            {
                objBIH = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
                lngRes = objBIH.m_lngSaveOrgInfo(ref objOrg, objOrgItemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件inf_clsManageOrganizationServ)操作异常，" + objE.Message);
            }
            finally
            {
                if (objBIH != null)
                {
                    objBIH = null;
                }
            }
            return lngRes;
        }
        internal long m_lngUpdateOrgInfo(clsOrg objOrg, clsOrgItem[] objOrgItemArr)
        {
            long lngRes = 0;
            inf_clsManageOrganizationServ objBIH = null;
            try
            {
                objBIH = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
                lngRes = objBIH.m_lngUpdateOrgInfo(objOrg, objOrgItemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件inf_clsManageOrganizationServ)操作异常，" + objE.Message);
            }
            finally
            {
                if (objBIH != null)
                {
                    objBIH = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// A 0 from an exception leaves dtOrgItem null; the controller then falls back to the empty
        /// table its m_dtOrgItem getter builds.
        /// </summary>
        internal long m_lngGetOrgItemInfo(string strOrgid, out DataTable dtOrgItem)
        {
            dtOrgItem = null;
            long lngRes = 0;
            inf_clsManageOrganizationServ objBIH = null;
            try
            {
                objBIH = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
                lngRes = objBIH.m_lngGetOrgItemInfo(strOrgid, out dtOrgItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件inf_clsManageOrganizationServ)操作异常，" + objE.Message);
            }
            finally
            {
                if (objBIH != null)
                {
                    objBIH = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Returns the raw service result, and the caller decides what counts as success.
        /// </summary>
        internal long m_lngDelOrg(string strOrgid)
        {
            long lngRes = 0;
            inf_clsManageOrganizationServ objBIH = null;
            try
            {
                objBIH = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
                lngRes = objBIH.m_lngDelOrg(strOrgid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件inf_clsManageOrganizationServ)操作异常，" + objE.Message);
            }
            finally
            {
                if (objBIH != null)
                {
                    objBIH = null;
                }
            }
            return lngRes;
        }
    }
}
