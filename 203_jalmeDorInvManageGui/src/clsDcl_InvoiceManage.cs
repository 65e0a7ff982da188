/*
 * Adding and modifying a record go through the update service, while listing records, looking up
 * employees and checking invoice ranges go through the query service. Every method follows one
 * sequence: preset its out values, create a proxy, make a single call, log any exception, clear
 * the reference and return the service result. The preset out values are what a caller sees after
 * a failure, so a failed range or cancel check reports true and a failed lookup gives null or
 * empty text.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Inv.Manage.Gui
{
	/// <summary>
	/// Client-side wrapper over the invoice management services. Each call creates a proxy and
	/// passes the current principal and the global hjalriria ID. Exceptions are logged, not thrown.
	/// After an exception the result stays 0, which callers treat as failure.
	/// </summary>
	public class clsDcl_InvoiceManage : jalmeDor.Base.Gui.clsDomainController_Base
	{
		/// <summary>
		/// Inserts one record and returns its new ID through p_strRecordID, which stays null if the
		/// call throws.
		/// </summary>
		public long m_lngDoAddNewT_opr_opinvoiceman(clsT_opr_opinvoiceman_VO p_objRecord, out string p_strRecordID)
		{
			p_strRecordID = null;
			long lngRes = 0;
			Inf_clsSvc_InvoiceManage_Update dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Update>();
				lngRes = dmfService.m_lngDoAddNewT_opr_opinvoiceman( objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_strRecordID);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Update)操作异常，" + ex.Message);
			}
			finally
			{
				// Only the local reference is cleared; nothing else is released here, and the same
				// holds for every method below.
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// Sends the whole record to the update service; unlike the insert, no ID comes back.
		/// </summary>
		public long m_lngModifyT_opr_opinvoiceman(clsT_opr_opinvoiceman_VO p_objRecord)
		{
			long lngRes = 0;
			Inf_clsSvc_InvoiceManage_Update dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Update>();
				lngRes = dmfService.m_lngModifyT_opr_opinvoiceman( objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Update)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// Lists records by application date range and applicant; the date bounds are passed
		/// through as strings without parsing.
		/// </summary>
		public long m_lngGetApplyInvoice(string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, out clsT_opr_opinvoiceman_VO[] p_objResultArr)
		{
			long lngRes = 0;
			p_objResultArr = null;
			Inf_clsSvc_InvoiceManage_Query dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query>();
				lngRes = dmfService.m_lngGetApplyInvoice( objPrincipal, p_strStartapply_dat, p_strEndapply_dat, p_strAppuserid_chr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}


		/// <summary>
		/// The same query with an extra invoice category filter, p_intInvType, passed before the
		/// hjalriria ID.
		/// </summary>
		public long m_lngGetApplyInvoice(string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, int p_intInvType, out clsT_opr_opinvoiceman_VO[] p_objResultArr)
		{
			long lngRes = 0;
			p_objResultArr = null;
			Inf_clsSvc_InvoiceManage_Query dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query>();
				lngRes = dmfService.m_lngGetApplyInvoice( objPrincipal, p_strStartapply_dat, p_strEndapply_dat, p_strAppuserid_chr, p_intInvType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// Resolves an employee number to an ID and a name; both stay null if the call throws.
		/// </summary>
		public long m_lngGetEmployeeByNO(string p_strEmpNo, out string p_strEmpId,  out string p_strEmpName)
		{
			long lngRes = 0;
			p_strEmpId = null;
			p_strEmpName = null;
			Inf_clsSvc_InvoiceManage_Query dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query>();
				lngRes = dmfService.m_lngGetEmployeeByNO( objPrincipal, p_strEmpNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_strEmpId, out  p_strEmpName);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// Looks up a name by ID; the name starts as empty text rather than null, so a failed call
		/// still gives a usable string.
		/// </summary>
		public long m_lngGetEmployeeByID(string p_strID, out string p_strEmployeeName)
		{
			long lngRes = 0;
			p_strEmployeeName = "";
			Inf_clsSvc_InvoiceManage_Query dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query>();
				lngRes = dmfService.m_lngGetEmployeeByID( objPrincipal, p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_strEmployeeName);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// p_blnIsUsed starts true, so a failed call reports the range as used, and a caller that
		/// reads only the flag refuses the range.
		/// </summary>
		public long m_lngCheckInvoiceNOIsUsed(string p_strMinInvoiceNo, string p_strMaxInvoiceNo, out bool p_blnIsUsed)
		{
			p_blnIsUsed = true;
			long lngRes = 0;
			Inf_clsSvc_InvoiceManage_Query dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query>();
				lngRes = dmfService.m_lngCheckInvoiceNOIsUsed( objPrincipal, p_strMinInvoiceNo, p_strMaxInvoiceNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_blnIsUsed);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// Answers through p_blnIsUsed for one application ID; like the range check, it stays true
		/// when the call fails.
		/// </summary>
		public long m_lngCheckInvoiceNOIsCancel(string p_strAppid_chr, out bool p_blnIsUsed)
		{
			p_blnIsUsed = true;
			long lngRes = 0;
			Inf_clsSvc_InvoiceManage_Query dmfService = null;
			try
			{   
				dmfService = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query>();
				lngRes = dmfService.m_lngCheckInvoiceNOIsCancel( objPrincipal, p_strAppid_chr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_blnIsUsed);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				//记录错误信息
				objLogText.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
			}
			finally
			{
				if(dmfService != null)
				{
					dmfService = null;
				}
			}
			return lngRes;
		}

	}
}
