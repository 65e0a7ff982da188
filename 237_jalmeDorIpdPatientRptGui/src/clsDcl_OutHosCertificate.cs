/*
 * Reads and saves clsOutHosCertificateVO records through Inf_clsOutHosCertificateSvc, creating a
 * new proxy for each call. Two lookups return one VO each, keyed either by register ID or by
 * inpatient ID, and one save sends a VO together with register and operator IDs. Any exception is
 * logged and swallowed, and the method then returns 0.
 */
using System;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
	/// <summary>
	/// 出院证明
	/// </summary>
	public class clsDcl_OutHosCertificate : jalmeDor.Base.Gui.clsDomainController_Base
	{
		/// <summary>
		/// 获取出院证明
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_objOutHosCertificateVO"></param>
		/// <returns></returns>
		public long m_lngGetOutHosCertificate(string p_strRegisterID, out jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO p_objOutHosCertificateVO)
		{
			// Null when the proxy cannot be created, so a caller must check the VO before reading
			// fields.
			p_objOutHosCertificateVO = null;
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsOutHosCertificateSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsOutHosCertificateSvc>();
				// Keyed by register ID; m_lngGetOutHosCerByInpatientID looks up the same kind of
				// VO by inpatient ID instead.
				m_lngRes = m_DAL.m_lngGetOutHosCertificate(this.objPrincipal, p_strRegisterID, out  p_objOutHosCertificateVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				// Logged and not rethrown; m_lngRes stays 0.
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsOutHosCertificateSvc)操作异常，" + ex.Message);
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
		/// 保存出院证明
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_strOperatorID"></param>
		/// <param name="p_objOutHosCertificateVO"></param>
		/// <returns></returns>
		public long m_lngSaveOutHosCertificate(string p_strRegisterID, string p_strOperatorID, jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO p_objOutHosCertificateVO)
		{
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsOutHosCertificateSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsOutHosCertificateSvc>();
				// The register ID, operator ID and VO go out in a single call with no null checks
				// on this side, so validation rests with the service.
				m_lngRes = m_DAL.m_lngSaveOutHosCertificate(this.objPrincipal, p_strRegisterID, p_strOperatorID, p_objOutHosCertificateVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsOutHosCertificateSvc)操作异常，" + ex.Message);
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
		/// 根据病人id查询病人对应的出院证明
		/// </summary>
		/// <param name="p_strInpatientID"></param>
		/// <param name="p_objOutHosCertificateVO"></param>
		/// <returns></returns>
		public long m_lngGetOutHosCerByInpatientID(string p_strInpatientID, out jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO p_objOutHosCertificateVO)
		{
			// Null on exit if the service is never reached.
			p_objOutHosCertificateVO = null;
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsOutHosCertificateSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsOutHosCertificateSvc>();
				// Same call shape as m_lngGetOutHosCertificate but keyed by inpatient ID.
				m_lngRes = m_DAL.m_lngGetOutHosCerByInpatientID(this.objPrincipal, p_strInpatientID, out  p_objOutHosCertificateVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsOutHosCertificateSvc)操作异常，" + ex.Message);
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
