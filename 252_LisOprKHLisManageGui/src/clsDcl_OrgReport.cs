/*
 * Fetches the raw report rows through the organization service proxy, passing the date range, the
 * organization id and the global hjalriria id.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
namespace Lis.Opr.KHLisManage.Gui
{
    /// <summary>
    /// 域控制器
    /// </summary>
    public class clsDcl_OrgReport : clsDomainController_Base
    {
        /// <summary>
        /// 获取机构信息
        /// </summary>
        /// <param name="strDateFrom"></param>
        /// <param name="strDateTo"></param>
        /// <param name="strOrgid"></param>
        /// <param name="dtOrgInfo"></param>
        /// <returns></returns>
        public long m_lngGetOrgInfo(string strDateFrom, string strDateTo, string strOrgid, out DataTable dtOrgInfo)
        {
            long lngRes = 0;
            // dtOrgInfo starts null so that the out parameter has a defined value when the proxy
            // call throws.
            dtOrgInfo = null;
            inf_clsManageOrganizationServ objBIH = null;
            try
            {
                objBIH = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
                lngRes = objBIH.m_lngGetOrgInfo(strDateFrom, strDateTo, strOrgid, out dtOrgInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                // A caught exception gives 0, which clsCtl_OrgReport.m_mthQuery reports as a
                // failed query.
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
