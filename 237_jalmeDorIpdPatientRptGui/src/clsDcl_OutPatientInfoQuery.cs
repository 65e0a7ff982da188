/*
 * Queries patient lists by date range and department, and an employee's default department, as
 * DataTables from Inf_clsHISDoctorAdviceNoTransation_Svc. Each method creates its own proxy,
 * forwards its arguments unchanged, and returns the service's result. Exceptions are logged and
 * swallowed, leaving 0 as the result and null as the table when the proxy cannot be created.
 */
using System;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using System.Data;


namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
	/// <summary>
	/// 出院病人查询
	/// </summary>
	class clsDcl_OutPatientInfoQuery : jalmeDor.Base.Gui.clsDomainController_Base
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public clsDcl_OutPatientInfoQuery()
		{
		}
		
		/// <summary>
		/// 获取指定日期内所有出院病人记录
		/// </summary>
		/// <param name="p_intArchivedStatus">正在归档的出院病人标记</param>
		/// <param name="p_intType">1表示查询一年内的医保出院病人，2表示以回车时间为条件查询出院病人</param>
		/// <param name="p_dtmStarDate">出院日期查询开始日期</param>
		/// <param name="p_dtmEndDate">出院日期查询结束日期</param>
		/// <param name="p_strDeptId">查询科室代码</param>
		/// <param name="p_dtbResult">查询结果集</param>
		/// <returns>是否成功查询</returns>
		public long m_lngGetOutHjalririaPatientList(int p_intArchivedStatus,int p_intType, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out System.Data.DataTable p_dtbResult)
		{
			// 0 is returned when the proxy cannot be created or the call throws.
			long lngRes = 0;
			// Null reaches the caller if the call never completes.
			p_dtbResult = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc objDal = null;

			try
			{
				objDal = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
				// Calls the service method m_lngGetOutPatient, whose name differs from this
				// wrapper; the archived status, type, dates and department code are passed through
				// unchanged.
				lngRes = objDal.m_lngGetOutPatient(this.objPrincipal, p_intArchivedStatus, p_intType, p_dtmStarDate, p_dtmEndDate, p_strDeptId, out  p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objex)
			{
				// The message names the service class; the exception is not rethrown.
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件(jalmeDor.Ipd.Base.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objex.Message);
			}
			finally
			{
				if (objDal != null)
				{
					objDal = null;
				}
			}

			return lngRes;
		}

		/// <summary>
		/// 获取默认科室信息
		/// </summary>
		/// <param name="p_strEmpID">员工ID</param>
		/// <param name="p_dtbResult">查询结果集</param>
		/// <returns>是否成功查询</returns>
		public long m_lngGetDefaultDept(string p_strEmpID,out System.Data.DataTable p_dtbResult)
		{

			long lngRes = 0;
            p_dtbResult = null;
			jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc objDal = null;

			try
			{
				objDal = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
				// Only the employee ID, principal and hjalriria ID are sent; the resulting table
				// comes straight from the service.
				lngRes = objDal.m_lngGetDefaultDept(this.objPrincipal, p_strEmpID, out  p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception objex)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件(jalmeDor.Ipd.Base.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objex.Message);
			}
			finally
			{
				if (objDal != null)
				{
					objDal = null;
				}
			}

			return lngRes;
		}
	}
}
