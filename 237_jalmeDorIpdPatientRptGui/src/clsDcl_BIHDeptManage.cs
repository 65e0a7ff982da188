/*
 * Backs department configuration and patient transfer records by passing each request to a remote
 * service proxy and returning the service's long result and out values unchanged. All eight
 * methods follow one pattern: create a fresh proxy with clsServiceProxyFactory, make one service
 * call, log and swallow any exception, and return 0 if the call never finished. Reads go through
 * Inf_clsHISDoctorAdviceNoTransation_Svc and changes through Inf_clsDoctorAdviceSvc. No state is
 * kept between calls, so the methods can be used in any order. The only shared inputs are
 * objPrincipal from the base class and the global hjalriria settings.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
	/// <summary>
	/// 出入科管理配置
	/// </summary>
	internal class clsDcl_BIHDeptManage : jalmeDor.Base.Gui.clsDomainController_Base
	{
		/// <summary>
		/// 获取科室信息
		/// </summary>
		/// <param name="p_objSysDeptArr"></param>
		/// <returns></returns>
		public long m_lngGetSysDeptInfo(out clsSysDeptInfo[] p_objSysDeptArr)
		{
			// Stays 0 when the proxy cannot be created or the call throws, because the catch below
			// only logs. Otherwise it holds exactly what the service returned.
			long m_lngRes = 0;
			// Assigned before the try so the out parameter is set on every path. If proxy creation
			// throws, the caller receives null and must check for it.
			p_objSysDeptArr = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_DAL = null;

			try
			{
				// A new proxy is built on every call; nothing is cached on the instance.
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
				// Every call here sends the base class's objPrincipal and the hjalriria ID from
				// global settings.
				m_lngRes = m_DAL.m_lngGetSysDeptInfo(this.objPrincipal, out p_objSysDeptArr,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				// The failure is written to the text log with the exception message and is not
				// rethrown, so a caller learns of it only through the 0 result.
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
			}
			finally
			{
				// Only the local reference is cleared; nothing else is done with the proxy here.
				if (m_DAL != null)
				{
					m_DAL = null;
				}
			}
			return m_lngRes;
		}

		/// <summary>
		/// 获取科室配置信息
		/// </summary>
		/// <param name="p_objConfigDeptInfoArr"></param>
		/// <returns></returns>
		public long m_lngGetConfigDeptTree(out clsConfigDeptInfo[] p_objConfigDeptInfoArr)
		{
			long m_lngRes = 0;
			// Null on exit if the proxy cannot be created, the same as the department array in
			// m_lngGetSysDeptInfo.
			p_objConfigDeptInfoArr = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
				// Uses the same read service and argument order as m_lngGetSysDeptInfo: principal,
				// out array, then hjalriria ID.
				m_lngRes = m_DAL.m_lngGetConfigDeptTree(this.objPrincipal, out p_objConfigDeptInfoArr,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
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
		/// 添加科室配置信息
		/// </summary>
		/// <param name="p_objConfigDeptInfo"></param>
		/// <param name="p_intUpdateFlags"></param>
		/// <returns></returns>
		public long m_lngAddConfigDeptInfo(clsConfigDeptInfo p_objConfigDeptInfo, int p_intUpdateFlags)
		{
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc m_DAL = null;

			try
			{
				// Writes use Inf_clsDoctorAdviceSvc, not the read service used by the two methods
				// above.
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc>();
				// The VO and p_intUpdateFlags are forwarded as given, with no null check on this
				// side; how the flag is read is decided by the service.
				m_lngRes = m_DAL.m_lngAddConfigDeptInfo(this.objPrincipal, p_objConfigDeptInfo, p_intUpdateFlags,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsDoctorAdviceSvc)操作异常，" + ex.Message);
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
		/// 删除科室配置
		/// </summary>
		/// <param name="p_strSeq"></param>
		/// <returns></returns>
		public long m_lngDelConfigDeptInfo(string p_strSeq)
		{
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc>();
				// p_strSeq is sent as is, so null or empty text reaches the service unchanged.
				m_lngRes = m_DAL.m_lngDelConfigDeptInfo(this.objPrincipal, p_strSeq,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsDoctorAdviceSvc)操作异常，" + ex.Message);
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
		/// 获取出入科信息
		/// </summary>
		/// <param name="p_dtmDate">时间</param>
		/// <param name="p_intPatientType">患者类型</param>
		/// <param name="strMessage">信息</param>
		/// <param name="p_dtbResult">出入科信息集</param>
		/// <returns></returns>
		public long m_lngGetPatientTransferInfo(DateTime p_dtmDate, int p_intPatientType, out string strMessage, out System.Data.DataTable p_dtbResult)
		{
			long m_lngRes = 0;
			strMessage = string.Empty;
			// Unlike the other out values in this class, the table starts empty rather than null,
			// so a caller still gets a usable empty DataTable if proxy creation throws.
			p_dtbResult = new System.Data.DataTable();

			// True only when the hjalriria is W9191301 and the Shen derive-version check returns
			// false. The flag goes to the service along with the date and patient type.
			bool m_blnNeedTransation = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.W9191301 &&
					!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Shen);

			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_DAL = null;
			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
				// When the call returns, strMessage and p_dtbResult take the service's out values,
				// replacing the empty string and empty table set above.
				m_lngRes = m_DAL.m_lngGetPatientTransferInfo(this.objPrincipal, p_dtmDate, p_intPatientType, out strMessage, m_blnNeedTransation, out p_dtbResult,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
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
		/// 添加出入科新数据
		/// </summary>
		/// <param name="p_objPatientTransferArr"></param>
		/// <param name="p_dtmRecordDate"></param>
		/// <param name="p_intParm1134"></param>
		/// <returns></returns>
		public long m_lngAddPatientTransferRecord(clsPatientTransfer[] p_objPatientTransferArr, DateTime p_dtmRecordDate, int p_intParm1134)
		{
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc m_DAL = null;
			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc>();
				// The whole array goes out in one call together with the record date and
				// p_intParm1134; no per-item work is done on this side, and an empty or null array
				// is forwarded as is.
				m_lngRes = m_DAL.m_lngAddPatientTransferRecord(objPrincipal, p_objPatientTransferArr, p_dtmRecordDate, p_intParm1134,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsDoctorAdviceSvc)操作异常，" + ex.Message);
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
		/// 设置出入科标志
		/// </summary>
		/// <param name="p_dtmRecordDate"></param>
		/// <param name="p_intParm1134"></param>
		/// <returns></returns>
		public long m_lngUpdatePatientTransferRecord(DateTime p_dtmRecordDate, int p_intParm1134)
		{
			long m_lngRes = 0;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc m_DAL = null;
			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsDoctorAdviceSvc>();
				// Sends only the record date and p_intParm1134, with no record array, unlike
				// m_lngAddPatientTransferRecord.
				m_lngRes = m_DAL.m_lngUpdatePatientTransferRecord(objPrincipal, p_dtmRecordDate, p_intParm1134,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsDoctorAdviceSvc)操作异常，" + ex.Message);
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
		/// 获取出入科配置信息
		/// </summary>
		/// <param name="p_lstSysDept"></param>
		/// <param name="p_dtnBaDeptId"></param>
		/// <returns></returns>
		public long m_lngGetPatientTranSysDept(out List<string> p_lstSysDept, out Dictionary<string, string> p_dtnBaDeptId)
		{
			long m_lngRes = 0;
			// Both outs start as null, so a caller must check the list and the dictionary before
			// use when the result is 0.
			p_lstSysDept = null;
			p_dtnBaDeptId = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_DAL = null;

			try
			{
				m_DAL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
				// The list and the dictionary both come back from this single service call.
				m_lngRes = m_DAL.m_lngGetPatientTranSysDept(this.objPrincipal, out p_lstSysDept, out p_dtnBaDeptId,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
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
