/*
 * Loads report DataTables and area records from Inf_clsInhjalririaReportSvc, creating one proxy
 * per call and returning the service's result code and out values as they come. Each method
 * catches and logs exceptions, then returns 0. m_lngGetOuthjalririaReportData and its _Obdatix
 * variant take identical arguments, so a caller can switch between them without other changes.
 * m_lngGetAreaInfo differs from the rest because its output starts as an empty array, not null.
 */
using System;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
	/// <summary>
	/// 在院病人报表
	/// </summary>
	public class clsDcl_InhjalririaReport : jalmeDor.Base.Gui.clsDomainController_Base
	{
		/// <summary>
		/// 获取患者转入信息
		/// </summary>
		/// <param name="p_intType"></param>
		/// <param name="p_intInPatienType"></param>
		/// <param name="p_strAreaid"></param>
		/// <param name="p_BeginTime"></param>
		/// <param name="p_EndTime"></param>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
		public long m_lngGetInhjalririaReportData(int p_intType, int p_intInPatienType, string p_strAreaid, DateTime p_BeginTime, DateTime p_EndTime, out System.Data.DataTable p_dtbResult)
		{
			// Remains 0 if the proxy cannot be created or the call throws, because the catch only
			// logs.
			long m_lngRes = 0;
			// Null reaches the caller when the service is never reached.
			p_dtbResult = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc>();
				// Besides the hjalriria ID, only this call also passes the hjalriria enum value from
				// global settings.
				m_lngRes = m_DAL.m_lngGetInhjalririaReportData(this.objPrincipal, p_intType, p_intInPatienType, p_strAreaid, p_BeginTime, p_EndTime, out  p_dtbResult
						,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria
						,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				// Errors are logged with the exception text and swallowed, so the caller sees only
				// the 0 result.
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
		/// 获取确认出院患者信息
		/// </summary>
		/// <param name="p_intInPatienType"></param>
		/// <param name="p_strAreaid"></param>
		/// <param name="p_BeginTime"></param>
		/// <param name="p_EndTime"></param>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
		public long m_lngGetOuthjalririaReportData(int p_intInPatienType, string p_strAreaid, DateTime p_BeginTime, DateTime p_EndTime, out System.Data.DataTable p_dtbResult)
		{
			long m_lngRes = 0;
			p_dtbResult = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc>();
				// Argument order is principal, patient type, area ID, begin, end, out table,
				// hjalriria ID; the _Obdatix method below uses the same order.
				m_lngRes = m_DAL.m_lngGetOuthjalririaReportData(this.objPrincipal, p_intInPatienType, p_strAreaid, p_BeginTime, p_EndTime, out  p_dtbResult,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
		/// Takes the same inputs and falls back the same way as m_lngGetOuthjalririaReportData, but
		/// calls the service's _Obdatix variant.
		/// </summary>
		public long m_lngGetOuthjalririaReportData_Obdatix(int p_intInPatienType, string p_strAreaid, DateTime p_BeginTime, DateTime p_EndTime, out System.Data.DataTable p_dtbResult)
		{
			long m_lngRes = 0;
			// Null on exit if proxy creation throws, the same as in the non-_Obdatix method.
			p_dtbResult = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc>();
				// Only the service method differs from m_lngGetOuthjalririaReportData; all inputs
				// are passed the same way.
				m_lngRes = m_DAL.m_lngGetOuthjalririaReportData_Obdatix(this.objPrincipal, p_intInPatienType, p_strAreaid, p_BeginTime, p_EndTime, out  p_dtbResult,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
		/// 根据区域ID获取区域信息
		/// </summary>
		/// <param name="p_strFilter"></param>
		/// <param name="p_objRecordArr"></param>
		/// <returns></returns>
		public long m_lngGetAreaInfo(string p_strFilter, out jalmeDor.Ipd.ValueObject.clsT_BSE_DEPTDESC_VO[] p_objRecordArr)
		{
			long m_lngRes = 0;
			// Starts as an empty array so that a caller can take Length safely even when the proxy
			// cannot be built.
			p_objRecordArr = new clsT_BSE_DEPTDESC_VO[0];
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsInhjalririaReportSvc>();
				// p_strFilter is passed through as is; on success the service's array replaces the
				// empty one above.
				m_lngRes = m_DAL.m_lngGetAreaInfo(this.objPrincipal, p_strFilter, out p_objRecordArr,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
	}
}
