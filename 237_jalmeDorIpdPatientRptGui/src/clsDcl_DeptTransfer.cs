/*
 * Fetches data for department transfer and patient source reports by passing each request to a
 * newly created service proxy and returning the service's result and out values unchanged. Each
 * method logs and swallows exceptions and then returns 0, with its out value left null when the
 * proxy cannot be built. The first two methods use Inf_clsInhjalririaReportSvc and the last uses
 * Inf_clsHISReportZy_Supported_Svc. None of them keep state between calls.
 */
using System;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
	/// <summary>
	/// 病床使用科室转科情况表
	/// </summary>
	public class clsDcl_DeptTransfer : jalmeDor.Base.Gui.clsDomainController_Base
	{
		/// <summary>
		///获取科室配置 
		/// </summary>
		/// <param name="p_objBIHArea"></param>
		/// <returns></returns>
		public long m_lngGetConfigDept(out jalmeDor.Ipd.ValueObject.clsBIHArea[] p_objBIHArea)
		{
			// Null is what the caller gets if proxy creation throws, so check it before reading
			// areas.
			p_objBIHArea = null;
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc>();
				// The hjalriria ID from global settings is sent with every call in this class.
				m_lngRes = m_DAL.m_lngGetConfigDept(this.objPrincipal, out  p_objBIHArea, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown; m_lngRes is still 0 at this point.
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsInhjalririaReportSvc)操作异常，" + ex.Message);
			}
			finally
			{
				if (m_DAL != null)
				{
					m_DAL = null;
				}
			}
			return m_lngRes;
		}
		/// <summary>
		///  病床使用科室转科情况表	
		/// </summary>
		/// <param name="p_strDeptseq"></param>
		/// <param name="p_dtmBegin"></param>
		/// <param name="p_dtmEnd"></param>
		/// <param name="p_objPatientTransferArr"></param>
		/// <returns></returns>
		public long m_lngGetDeptData(string p_strDeptseq, DateTime p_dtmBegin, DateTime p_dtmEnd, out jalmeDor.Ipd.ValueObject.clsPatientTransfer[] p_objPatientTransferArr)
		{
			p_objPatientTransferArr = null;
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc>();
				// The department sequence and the begin and end times go to the service unchanged;
				// this side does not compare begin with end.
				m_lngRes = m_DAL.m_lngGetDeptData(this.objPrincipal, p_strDeptseq, p_dtmBegin, p_dtmEnd, out  p_objPatientTransferArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsInhjalririaReportSvc)操作异常，" + ex.Message);
			}
			finally
			{
				if (m_DAL != null)
				{
					m_DAL = null;
				}
			}
			return m_lngRes;
		}

		/// <summary>
		/// 患者来源信息汇总报表
		/// </summary>
		/// <param name="p_strStartDate">入院始日期</param>
		/// <param name="p_strEndDate">入院止日期</param>
		/// <param name="p_strOutStartDate">出院始日期</param>
		/// <param name="p_strOutEndDate">出院止日期</param>
		/// <param name="p_dtbReulst"></param>
		/// <returns></returns>
		public long m_lngGetCollectorReport_PatientSource(string p_strStartDate, string p_strEndDate, string p_strOutStartDate, string p_strOutEndDate, out DataTable p_dtbReulst)
		{
			// Null on exit when the proxy cannot be created.
			p_dtbReulst = null;
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISReportZy_Supported_Svc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISReportZy_Supported_Svc>();
				// All four dates travel as strings exactly as the caller formatted them, so their
				// text must already be in the form the service parses.
				m_lngRes = m_DAL.m_lngGetCollectorReport_PatientSource(this.objPrincipal, p_strStartDate, p_strEndDate, p_strOutStartDate, p_strOutEndDate, out  p_dtbReulst, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsHISReportZy_Supported_Svc)操作异常，" + ex.Message);
			}
			finally
			{
				if (m_DAL != null)
				{
					m_DAL = null;
				}
			}
			return m_lngRes;
		}
	}
}
