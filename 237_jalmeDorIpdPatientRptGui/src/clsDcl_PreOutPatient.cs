/*
 * Loads patient rows filtered by a date range and a pay type, and a table of charge types, from
 * Inf_clsBihStatQuerySvc. Both methods create a new proxy per call, pass their arguments through
 * unchanged and return the service's result code. On an exception they log and return 0, leaving
 * the out table null if the call never completes.
 */
using System;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
	/// <summary>
	/// 预出院病人管理查询.FRM
	/// </summary>
    public class clsDcl_PreOutPatient : jalmeDor.Base.Gui.clsDomainController_Base
    {
		/// <summary>
		/// 构造函数
		/// </summary>
        public clsDcl_PreOutPatient()
        { 
        }

		/// <summary>
		/// 获取预出院病人信息
		/// </summary>
		/// <param name="BeginDate">预出院开始时间</param>
		/// <param name="EndDate">预出院结束时间</param>
		/// <param name="PayType">付费方式(0自费，1医保等)</param>
		/// <param name="dt">预出院病人信息</param>
		/// <returns></returns>
		public long m_lngGetPreOutPatients(string BeginDate, string EndDate, string PayType, out System.Data.DataTable dt)
        {
            // Null is what the caller gets when the proxy cannot be created.
            dt = null;
            // Remains 0 on any exception, because the catch below only logs.
            long lmgRes = 0;
            jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsBihStatQuerySvc objDal = null;

            try
            {
                objDal = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsBihStatQuerySvc>();
                // The dates and pay type are strings passed as the caller formatted them, so their
                // text must match what the service parses.
                lmgRes = objDal.m_lngGetPreOutPatients(this.objPrincipal, BeginDate, EndDate, PayType, out  dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objex)
            {
                // The exception message is logged and swallowed; the caller sees only the 0
                // result.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBihStatQuerySvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (objDal != null)
                {
                    objDal = null;
                }
            }
            return lmgRes;
        }

		/// <summary>
		/// 获取收费类型
		/// </summary>
		/// <param name="dt">收费类型</param>
		/// <returns></returns>
        public long m_lngGetChargeType(out System.Data.DataTable dt)
        {
            // Null on exit if the proxy is never reached, so check it before binding.
            dt = null;
            long lmgRes = 0;
            jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsBihStatQuerySvc objDal = null;

            try
            {
                objDal = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface.Inf_clsBihStatQuerySvc>();
                // Only the principal and hjalriria ID are sent, so the list depends on the current
                // hjalriria setting.
                lmgRes = objDal.m_lngGetChargeType(this.objPrincipal, out  dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBihStatQuerySvc)操作异常，" + objex.Message);
            }
            finally
            {
                if (objDal != null)
                {
                    objDal = null;
                }
            }
            return lmgRes;
        }
    }
}
