/*
 * Gives the appointment setup screens a client-side gateway to two remote services. A query
 * service returns reservation companies, outpatient doctors, doctors with reservation limits, the
 * limit grid and export dictionaries. A write service saves, adds and deletes doctor reservation
 * limits and adds, updates and deletes reservation companies. Each public method stands alone: it
 * builds a fresh proxy from the factory, forwards its arguments plus the current hjalriria ID, and
 * hands back the service's result or data through out parameters. No state is kept between calls,
 * so the methods may be called in any order, and no exception leaves the class.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{

	/// <summary>
	/// 预约挂号－挂号预约时间限制类。
	/// </summary>
	public class clsDcl_AppointmentNoSetting : jalmeDor.Base.Gui.clsDomainController_Base
	{
		#region 单位预约+取号时间段限制（2012-12-24）
		/// <summary>
		/// 取得预约合作单位字典
		/// </summary>
		/// <param name="p_blnIsContainStop"></param>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
		public long m_lngGetReserveCompany(bool p_blnIsContainStop, out DataTable p_dtbResult)
		{
			// Cleared before the try so the out parameter is definitely assigned on the catch
			// path; if the proxy cannot be created, the caller gets null rather than an empty
			// table and must check for it.
			p_dtbResult = null;
			// Stays 0 when proxy creation or the call throws, so callers cannot tell a logged
			// failure from a service that itself returned 0.
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				// A new proxy is created on every call and nothing is cached in fields, which is
				// why each method can be used without any setup call first.
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// Every method here sends the current hjalriria's ID, so reads and writes are
				// limited to that hjalriria. If the global hjalriria object is not set, the
				// resulting exception is caught and logged like a middleware connection error.
				lngRes = objService.m_lngGetReserveCompany(p_blnIsContainStop, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				// After logging, the exception is swallowed, so callers learn of a failure only
				// through the return value and the null out parameter.
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					// This only drops the local reference; the proxy is not closed or disposed
					// here.
					objService = null;
				}
			}
			return lngRes;
		}
		/// <summary>
		/// 取出社区医生
		/// </summary>
		/// <param name="p_dtbDoct"></param>
		/// <returns></returns>
		public long m_lngGetOutPatDoct(out DataTable p_dtbDoct)
		{
			// Same pattern as the company lookup: null when the proxy cannot be created.
			p_dtbDoct = null;
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// Unlike the company lookup, there is no stop flag, so the hjalriria ID is the
				// only input sent.
				lngRes = objService.m_lngGetOutPatDoct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDoct);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
        }
        /// <summary>
        /// 获取指定医生的指定数据
        /// </summary>
        /// <param name="p_objOutPatDoctVO">医生</param>
        /// <returns></returns>
        public long m_lngGetReserveNoSettingDoct(out clsEmployee[] p_objOutPatDoctVO)
        {
            // Results come back as an array of employee value objects rather than a DataTable; the
            // array stays null if the proxy cannot be created.
            p_objOutPatDoctVO = null;
            long lngRes = 0;
            Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
            try
            {
                objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
                // The fully qualified name resolves to the same clsGlobalValueTool used by the
                // other methods.
                lngRes = objService.m_lngGetReserveNoSettingDoct(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objOutPatDoctVO);
            }
            catch (Exception objE)
            {
                //写错误日志
                clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
		/// <summary>
		/// 取挂号预约分诊限制主界面数据
		/// </summary>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
		public long m_lngGetDoctReserveNoSetting(out DataTable p_dtbResult)
		{
			p_dtbResult = null;
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// Only the hjalriria ID is sent, so the whole limit list for that hjalriria comes
				// back in one table.
				lngRes = objService.m_lngGetDoctReserveNoSetting(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// 保存挂号预约时间限制操作
		/// </summary>
		/// <param name="p_dtbInsert"></param>
		/// <param name="p_dtbUpdate"></param>
		/// <returns></returns>
		public long m_lngSaveDoctReserveNoSetting(DataTable p_dtbInsert, DataTable p_dtbUpdate)
		{
			// Write methods use the separate non-query service interface, built by the same
			// factory as the query one.
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSetting objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSetting)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSetting>();
				// New and changed rows travel in one call as two separate tables. Here the
				// hjalriria ID comes first, unlike the add and delete calls, where it follows the
				// employee ID.
				lngRes = objService.m_lngSaveDoctReserveNoSetting(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_dtbInsert, p_dtbUpdate);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSetting)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			// Neither table is checked here, so empty or null tables reach the service as given.
			return lngRes;
		}
		/// <summary>
		/// 新增时向数据库表DOCT_RESERVENO_SETTING插入默认的数据
		/// </summary>
		/// <param name="p_strEmpId">员工编号</param>
		/// <returns></returns>
		public long m_lngAddDoctReserveNoSetting(string p_strEmpId)
		{
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSetting objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSetting)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSetting>();
				// The employee ID is not validated here; an empty or null ID reaches the service
				// unchanged, and the default row contents are decided by the service.
				lngRes = objService.m_lngAddDoctReserveNoSetting(p_strEmpId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSetting)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// 挂号预约时间限制删除操作
		/// </summary>
		/// <param name="p_strEmpId">员工编号</param>
		/// <returns></returns>
		public long m_lngDeleteDoctReserveSetting(string p_strEmpId)
		{
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSetting objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSetting)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSetting>();
				// The public name omits "No", but it calls the service's
				// m_lngDeleteDoctReserveNoSetting, the counterpart of
				// m_lngAddDoctReserveNoSetting.
				lngRes = objService.m_lngDeleteDoctReserveNoSetting(p_strEmpId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSetting)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}
		#endregion
		#region 预约时间段限制（2012-12-24）
		/// <summary>
		/// 判断此银联卡标识是否已经存在
		/// </summary>
		/// <param name="p_strOrderNoFlag"></param>
		/// <returns></returns>
		public bool m_blnIsExistOrderNoFlag(string p_strOrderNoFlag)
		{
			// Starts as true, so if the proxy cannot be created or the call throws, the flag is
			// reported as already existing. A caller that blocks duplicates then refuses the flag
			// rather than accepting one it could not check.
			bool isExist = true;			
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// The hjalriria ID is sent with the flag, so the check is made for the current
				// hjalriria.
				isExist = objService.m_blnIsExistOrderNoFlag(p_strOrderNoFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			// This method returns a bool, not a long code, so a failed check and a real match look
			// the same to the caller.
			return isExist;
		}
		/// <summary>
		/// 新增预约合作单位
		/// </summary>
		/// <param name="p_strCompanyName">单位名称</param>
		/// <param name="p_strOrderNoFlag">银联卡识别码</param>
		/// <param name="p_strPyCode">编码-拼音</param>
		/// <param name="p_strWbCode">编码-五笔</param>
		/// <param name="p_intStop">停用</param>
		/// <returns></returns>
		public long m_lngAddReserveCompany(string p_strCompanyName, string p_strOrderNoFlag, string p_strPyCode, string p_strWbCode, int p_intStop,out string p_strCompanyId)
		{
			long lngRes = 0;
			// Set before the try, so the new company ID stays null when the call fails; it is
			// filled only by the service's out argument.
			p_strCompanyId = null;
			Inf_clsSvc_DoctReserveNoSetting objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSetting)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSetting>();
				// The hjalriria ID goes after the stop flag and before the out company ID, matching
				// the order of the service method.
				lngRes = objService.m_lngAddReserveCompany(p_strCompanyName, p_strOrderNoFlag, p_strPyCode, p_strWbCode, p_intStop, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_strCompanyId);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSetting)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			// The returned code comes from the service; the new ID in p_strCompanyId is valid only
			// when the call completed.
			return lngRes;
		}
		/// <summary>
		/// 更新预约合作单位
		/// </summary>
		/// <param name="p_strCompanyId">合作单位ID</param>
		/// <param name="p_strCompanyName">单位名称</param>
		/// <param name="p_strOrderNoFlag">银联卡识别码</param>
		/// <param name="p_strPyCode">编码-拼音</param>
		/// <param name="p_strWbCode">编码-五笔</param>
		/// <param name="p_intStop">停用</param>
		/// <returns></returns>
		public long m_lngUpdateReserveCompany(string p_strCompanyId,string p_strCompanyName, string p_strOrderNoFlag, string p_strPyCode, string p_strWbCode, int p_intStop)
		{
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSetting objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSetting)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSetting>();
				// The company ID leads the argument list and the hjalriria ID comes last; keep
				// this order in step with the service signature.
				lngRes = objService.m_lngUpdateReserveCompany(p_strCompanyId,p_strCompanyName, p_strOrderNoFlag, p_strPyCode, p_strWbCode, p_intStop, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSetting)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}
		/// <summary>
		/// 删除合作单位预约方案及合作单位
		/// </summary>
		/// <param name="p_strCompanyId">合作单位ID</param>
		/// <returns></returns>
		public long m_lngDeleteReserveCompany(string p_strCompanyId)
		{
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSetting objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSetting)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSetting>();
				// Only the company ID and the hjalriria ID are sent, so removing the company's
				// plans together with the company is left wholly to the service.
				lngRes = objService.m_lngDeleteReserveCompany(p_strCompanyId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSetting)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}
		/// <summary>
		/// 取得预约方案数据
		/// </summary>
		/// <param name="p_strCompanyId">合作单位ID</param>
		/// <param name="p_dtStart">出诊日期最小值</param>
		/// <param name="p_dtEnd">出诊日期最大值</param>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
		public long m_lngGetPlanDictForExport(string p_strCompanyId, DateTime p_dtStart, DateTime p_dtEnd, out System.Data.DataTable p_dtbResult)
		{
			p_dtbResult = null;
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// The start and end dates are forwarded as given. No check that the start precedes
				// the end is made here, so a reversed range goes to the service unchanged.
				lngRes = objService.m_lngGetPlanDictForExport(p_strCompanyId,p_dtStart,p_dtEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}
		/// <summary>
		/// 获得科室字典
		/// </summary>
		/// <param name="p_dtbResult">结果集</param>
		/// <returns></returns>
		public long m_lngGetDeptDictForExport(out System.Data.DataTable p_dtbResult)
		{
			p_dtbResult = null;
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// As with the doctor dictionary below, only the hjalriria ID is sent, so the full
				// department list for that hjalriria is requested.
				lngRes = objService.m_lngGetDeptDictForExport(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			return lngRes;
		}
		/// <summary>
		/// 获得医生字典
		/// </summary>
		/// <param name="p_dtbResult">结果集</param>
		/// <returns></returns>
		public long m_lngGetDocDictForExport(out System.Data.DataTable p_dtbResult)
		{
			p_dtbResult = null;
			long lngRes = 0;
			Inf_clsSvc_DoctReserveNoSettingQuery objService = null;
			try
			{
				objService = (Inf_clsSvc_DoctReserveNoSettingQuery)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctReserveNoSettingQuery>();
				// Differs from m_lngGetOutPatDoct only in the service method called; both send
				// just the hjalriria ID and return a DataTable.
				lngRes = objService.m_lngGetDocDictForExport(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
			}
			catch (Exception objE)
			{
				//写错误日志
				clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsSvc_DoctReserveNoSettingQuery)操作异常，" + objE.Message);
			}
			finally
			{
				if (objService != null)
				{
					objService = null;
				}
			}
			// 0 is also what this method returns after a logged failure, so a 0 result should be
			// treated together with a null p_dtbResult.
			return lngRes;
		}
		#endregion
	}
}
