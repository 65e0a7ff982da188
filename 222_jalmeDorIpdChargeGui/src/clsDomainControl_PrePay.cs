/*
 * Controller for the inpatient prepayment screens that reaches two services through
 * clsServiceProxyFactory. One is the prepay support service, asked for a pay item number by
 * employee ID and mode. The other is the patient transfer service, which saves a new prepayment
 * record and returns its ID. Neither method keeps state between calls, so they can be used in any
 * order. Failures are logged through clsLogText; m_lngGetPayItemNum then returns 0 and
 * m_lngAddPrePay returns -1.
 */
using System;
using System.Security.Principal;

using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Ipd.ValueObject;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 住院费用预交 控制器
    /// </summary>
    public class clsDomainControl_PrePay :jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDomainControl_PrePay()
        {
        }

		public long m_lngGetPayItemNum(string empid_chr, out string strItemsDate, string strMode)
		{
			System.Security.Principal.IPrincipal ObjUserInfo = null;
			// strItemsDate starts as an empty string, not null, so a caller sees "" when the
			// service call fails.
			strItemsDate="";
			long lngRes = 0;
			jalmeDor.Ipd.Charge.Svc.Inf_clsPrePay_Supported clsConfirmedSvc = null;
			try
			{
                clsConfirmedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPrePay_Supported>();
				// empid_chr and strMode are forwarded unchanged, together with the hjalriria ID.
				lngRes = clsConfirmedSvc.m_lngGetPayItemNum(ObjUserInfo, empid_chr, out strItemsDate, strMode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				clsLogText objLogger = new clsLogText();
				objLogger.LogError("连接中间件clsRegister_SupportedSvc)操作异常，" + ex.Message);
			}
			finally
			{
				if (clsConfirmedSvc != null)
					clsConfirmedSvc = null;
			}
			return lngRes;
		}

		/// <summary>
		/// 交预交金: 238 的住院中间件(Inf_clsBIHTransferSvc.m_lngAddNewPrePay)写一张预交金单, 返回预交金ID
		/// </summary>
		public long m_lngAddPrePay(clsT_opr_bih_prepay_VO p_objPrePay, out string p_strPrePayID)
		{
			// p_strPrePayID stays "" until the service assigns the new ID, so after a failure the
			// caller gets "" together with -1.
			p_strPrePayID = "";
			try
			{
				// The proxy is created and used within one expression, so nothing is held after
				// the call.
				return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc>().m_lngAddNewPrePay(objPrincipal, p_objPrePay,
					out p_strPrePayID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception ex)
			{
				new clsLogText().LogError("连接中间件clsBIHTransferSvc.m_lngAddNewPrePay操作异常，" + ex.Message);
				return -1;
			}
		}
    }
}
