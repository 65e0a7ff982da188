/*
 * Fetches the full case-history tab table for the current global id from Inf_clsCaseHistoryTabSVC,
 * returning the service's long result and the table through an out parameter.
 */
using System;

using Emr.EditorToolValueObject;

using jalmeDor;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Emr.EditorTool.Svc;
using jalmeDor.Emr.IWcf;
using Emr.EditorValueObject;
using jalmeDor.Emr.ValueObject;
using System.Data;
using System.Security.Principal;

namespace Emr.Editor
{
    public class cls_DclCaseHistoryTabDomain : clsDomainController_Base
    {
        /// <summary>
        /// 查询全部
        /// </summary>
        public long m_lngGetHistoryTab(out DataTable p_dtbHistory)
        {
            long _svcResult = 0;
            // Preset to an empty table so the caller still gets a non-null table if the proxy
            // cannot be created; after a completed call it holds whatever the service returned.
            p_dtbHistory = new DataTable();
            Inf_clsCaseHistoryTabSVC tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsCaseHistoryTabSVC>();
                _svcResult = tmpClient.m_lngGetHistoryTab(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbHistory);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsCaseHistoryTabSVC)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }


            // 0 when an exception was caught and logged; otherwise the service's own result.
            return _svcResult;
        }
    }
}
