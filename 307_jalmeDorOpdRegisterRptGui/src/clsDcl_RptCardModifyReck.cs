/*
 * Connects the card-change settlement controller to its services. Each method creates a service
 * proxy through clsServiceProxyFactory, passes its arguments to the service method of the same
 * name and returns the service's result. Any exception is logged through clsLogText instead of
 * being rethrown, so the caller gets a result of 0. Reads go through Inf_clsRptCardModifyReck_Svc,
 * while the settlement itself goes through Inf_clsRptCardModifyReckUpdate_Svc.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
	/// <summary>
	/// clsDcl_RptCardModifyReck 的摘要说明。
	/// </summary>
	public class clsDcl_RptCardModifyReck:clsDomainController_Base
	{
        /// <summary>
        /// dt is null until the service fills it, so callers should read it only when the result is
        /// positive, as m_mthRefresh does.
        /// </summary>
        public long m_lngGetModCardDayReckTime(string p_strHjalririaId, string EmpID, string BeginDate, string EndDate, out DataTable dt)
		{
            dt = null;
            long res = 0;
            Inf_clsRptCardModifyReck_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRptCardModifyReck_Svc>();
                res = svc.m_lngGetModCardDayReckTime(p_strHjalririaId, EmpID, BeginDate, EndDate, out dt);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRptCardModifyReck_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return res;
		}

        public long m_lngGetModCardReckCount(string p_strHjalririaId, string EmpID, out int p_intNum)
        {
            long res = 0;
            // p_intNum starts at 0 and res at 0, so after a failed call m_mthModCardReck skips its
            // changed-count check.
            p_intNum = 0;
            Inf_clsRptCardModifyReck_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRptCardModifyReck_Svc>();
                res = svc.m_lngGetModCardReckCount(p_strHjalririaId, EmpID, out p_intNum);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRptCardModifyReck_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return res;
        }

        /// <summary>
        /// Performs the settlement write through the separate update interface, passing RecDate on
        /// as the text the controller built.
        /// </summary>
        public long m_lngModCardDayReckoning(string p_strHjalririaId, string EmpID, string RecDate)
        {
            long res = 0;
            Inf_clsRptCardModifyReckUpdate_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRptCardModifyReckUpdate_Svc>();
                res = svc.m_lngModCardDayReckoning(p_strHjalririaId, EmpID, RecDate);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRptCardModifyReckUpdate_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return res;
        }

		public long m_lngGetModCardDayReckoning(string p_strHjalririaId, string EmpID, bool IsRec, List<string> RecTimeArr, out DataTable dtModNum)
		{
            long res = 0;
            // dtModNum stays null on failure; m_mthEmpDayReckoning checks both the result and the
            // table before reading row 0.
            dtModNum = null;
            Inf_clsRptCardModifyReck_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRptCardModifyReck_Svc>();
                // The global hjalriria ID is sent as well as p_strHjalririaId.
                res = svc.m_lngGetModCardDayReckoning(p_strHjalririaId, EmpID, IsRec, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, RecTimeArr, out dtModNum);

            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRptCardModifyReck_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
			return res;
		}

        /// <summary>
        /// Follows the same pattern for a date-range summary, but takes the range as DateTime
        /// values instead of text.
        /// </summary>
        public long m_lngGetModCardCollect(string p_strHjalririaId, DateTime p_dtStart, DateTime p_dtEnd, out DataTable dtModNum)
        {
            long res = 0;
            dtModNum = null;
            Inf_clsRptCardModifyReck_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRptCardModifyReck_Svc>();
                // As above, both p_strHjalririaId and the global hjalriria ID are sent.
                res = svc.m_lngGetModCardCollect(p_strHjalririaId, p_dtStart, p_dtEnd, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtModNum);

            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRptCardModifyReck_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return res;
        }

        public long m_lngGetEmployee(string p_strEmpNo, out string p_strEmpId, out string p_strEmpName)
        {
            // Both outputs start null, so after a failed lookup the controller's EmpID and EmpName
            // fields, passed here as out arguments, hold null.
            p_strEmpId = null;
            p_strEmpName = null;

            long lngRes = 0;
            Inf_clsRptCardModifyReck_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRptCardModifyReck_Svc>();
                // The service takes the hjalriria ID between the ID and name outputs, unlike this
                // method's own parameter order.
                lngRes = svc.m_lngGetEmployee(p_strEmpNo, out p_strEmpId,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strEmpName);

            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRptCardModifyReck_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }
    }
}
