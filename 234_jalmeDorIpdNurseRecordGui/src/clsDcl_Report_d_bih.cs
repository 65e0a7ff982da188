/*
 * Forwards nursing report queries and print-date updates to remote services, and narrows the
 * returned rows locally for several drug and infusion sheets. Each method creates a proxy through
 * clsServiceProxyFactory and makes one service call. That call gets objPrincipal first and the
 * global m_strHJALRIRIAID_CHR last, and its long status is returned. Most methods catch any
 * exception, log it with clsLogText and return 0, leaving out results null. The public lookups
 * near the end and m_lngGetBihdroptie_notExec instead let exceptions reach the caller. The
 * flag-driven methods build a DataView RowFilter from "1=1" plus " and ..." clauses and hand back
 * a copied table.
 */
using System;
using System.Data;
using jalmeDor;
using System.Collections;

namespace jalmeDor.Ipd.Nurse.Record.Gui {
	/// <summary>
	/// The class declares no fields. Every call reads objPrincipal and
	/// clsGlobalValueTool.m_OblGlobalHjalriria at the moment it runs, so the methods need no set-up
	/// call and can be used in any order.
	/// </summary>
	public class clsDcl_Report_d_bih : jalmeDor.Base.Gui.clsDomainController_Base {
		#region 查询病区
		/// <summary>
		/// 查询病区
		/// </summary>
		internal long m_lngFindArea(string strFindCode, out jalmeDor.Ipd.ValueObject.clsBIHArea[] objItemArr) {
			// The out array starts as null and the status as 0. Because the catch below only logs,
			// these are the values a caller sees when the proxy cannot be created or the call
			// throws.
			objItemArr = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try {
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// strFindCode is forwarded unchanged, so the service decides how it matches. The
				// service's return value becomes this method's status.
				lngRes = objInf.m_lngFindArea(objPrincipal, strFindCode, out objItemArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			} catch (System.Exception err) {
				// The exception is logged and not rethrown, so callers find failure through a 0
				// status or a null array rather than through a catch.
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			} finally {
				// Clearing the local only drops this method's reference to the proxy. The same
				// finally block is repeated in every method below.
				if (objInf != null) {
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 查询类通用方法

		#region 医嘱大类
		/// <summary>
		/// 模糊查询住院医嘱大类
		/// </summary>
		/// <param name="strFindCode">关键字</param>
		/// <param name="p_objResultArr">查询结果</param>
		/// <returns>服务器端返回状态</returns>
		internal long m_lngFindOderCate(string strFindCode, out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr)
		{
			// The empty array is replaced by null on the next line, so after a caught failure the
			// caller receives null rather than an empty array.
			p_objResultArr = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[0];
			p_objResultArr = null;
			long lngRes = 0;
			jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface>();
				// This method uses the order interface of the Ipd base services, not the report
				// service that most methods here call.
				lngRes = objInf.m_lngGetAidOrderCate(objPrincipal, strFindCode, out p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件  jalmeDor.Ipd.Base.Svc.clsBIHOrderInterface)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 通用医嘱执行打印单

		/// <summary>
		/// Sends every row visible through p_dvRecord to the report-operation service so their
		/// print date is recorded. The two-argument overload below narrows the view first and then
		/// delegates here.
		/// </summary>
		internal long UpdateBihOrderExecPrintDate(DataView p_dvRecord)
		{
			DataTable dtbRecord = new DataTable();
			// ToTable copies only the rows the view currently shows, in the view's sort order and
			// with all columns, into a standalone table. That table is what gets sent to the
			// service.
			dtbRecord = p_dvRecord.ToTable();
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReportOperateSvc objInf = null;
			try {
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReportOperateSvc>();
				// The whole copied table goes to the service and its status is returned. This
				// method does not look at which rows were updated.
				lngRes = objInf.UpdateBihOrderExecPrintDate(objPrincipal, dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			} catch (System.Exception err) {
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReportOperateSvc)操作异常，" + err.Message);
			} finally {
				if (objInf != null) {
					objInf = null;
				}
			}
			return lngRes;

		}

		/// <summary>
		/// Records the print date of the view's rows; with the quoted registration IDs of a patient choice, only those patients' rows.
		/// </summary>
		internal long UpdateBihOrderExecPrintDate(DataView p_dvRecord, string p_strRegisterIDs)
		{
			// Only the exact empty string skips the patient filter. Any other value is spliced
			// into the filter expression.
			if (p_strRegisterIDs == "")
			{
				return UpdateBihOrderExecPrintDate(p_dvRecord);
			}
			// p_strRegisterIDs must already be a comma-separated list of quoted IDs, because it is
			// placed verbatim inside the parentheses of the in clause.
			string strFilter = "REGISTERID_CHR in (" + p_strRegisterIDs + ")";
			if (!string.IsNullOrEmpty(p_dvRecord.RowFilter))
			{
				// The existing filter is wrapped in parentheses so an or inside it cannot absorb
				// the new condition. For example, a filter "bed_no = '3' or bed_no = '5'" combined
				// with IDs "'A1'" becomes "(bed_no = '3' or bed_no = '5') and REGISTERID_CHR in
				// ('A1')".
				strFilter = "(" + p_dvRecord.RowFilter + ") and " + strFilter;
			}
			// A new view over the same underlying table keeps the caller's Sort and shows current
			// rows, leaving p_dvRecord itself untouched. The one-argument overload then copies
			// this view and sends it.
			return UpdateBihOrderExecPrintDate(new DataView(p_dvRecord.Table, strFilter, p_dvRecord.Sort, DataViewRowState.CurrentRows));
		}
		#endregion

		#region 通用医嘱执行打印单

		/// <summary>
		/// This overload sends an array of print-detail objects to the service method of the same
		/// name, in place of a table.
		/// </summary>
		internal long UpdateBihOrderExecPrintDate(jalmeDor.Ipd.ValueObject.clsPrintDetailVO[] p_objPrintDetailVOArr)
		{
			DataTable dtbRecord = new DataTable();
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReportOperateSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReportOperateSvc>();
				lngRes = objInf.UpdateBihOrderExecPrintDate(objPrincipal, p_objPrintDetailVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReportOperateSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;

		}
		#endregion

		#region 床位选择报表

		#region 获取病区床位信息
		/// <summary>
		/// 病区床位信息查询
		/// </summary>
		internal long m_lngGetBihBedByArea(string strAreaID, string strInputCode, out jalmeDor.Ipd.ValueObject.clsBIHBed[] arrBed)
		{
			// arrBed stays null when an exception is caught. Otherwise it holds whatever the
			// service returned for strAreaID and strInputCode.
			arrBed = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				lngRes = objInf.m_lngGetBihBedByArea(objPrincipal, strAreaID, strInputCode, out arrBed, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 医嘱出科单病人记录查询
		/// <summary>
		/// 医嘱出科单病人记录查询
		/// </summary>
		internal long m_lngGetReport_d_bih_outHjalriria(string p_strAreaID, DateTime m_dtBeginDate, DateTime m_dtEndDate, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The begin and end dates are forwarded unchanged for the service to apply. The
				// returned table is passed back without local filtering.
				lngRes = objInf.m_lngGetReport_d_bih_outHjalriria(objPrincipal, p_strAreaID, m_dtBeginDate, m_dtEndDate, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region "停止医嘱 >> 查询打印医嘱记录"
		/// <summary>
		/// 停止医嘱报表
		/// </summary>
		internal long GetStopOrderList(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, 
			DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try {
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The bed selection, dates, m_intEXECUTETYPE and ISRECRUIT_INT are all forwarded
				// as given. No local filtering is applied to p_dtbRecord afterwards.
				lngRes = objInf.GetStopOrderList(objPrincipal, p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			} catch (System.Exception err) {
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			} finally {
				if (objInf != null) {
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 医嘱新开单病人记录查询
		/// <summary>
		/// 医嘱新开单病人记录查询
		/// </summary>
		internal long GetNewOrderList(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int p_intOrderState, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try {
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// This takes the same inputs as GetStopOrderList plus p_intOrderState, and the
				// table is returned as the service produced it.
				lngRes = objInf.GetNewOrderList(objPrincipal, p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, p_intOrderState, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			} catch (System.Exception err) {
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			} finally {
				if (objInf != null) {
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 药品医嘱单

		internal long m_lngGetBihdroptie(string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_ORDERID_VCHR, out DataTable p_dtbRecord, jalmeDor.Base.Global.Data.enmHjalriria p_ehmHjalriria)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// An empty extra-condition string is passed, so unlike the flag overload below no
				// SQL conditions are appended. The caller's p_ehmHjalriria value is used as given.
				lngRes = objInf.m_lngGetBihdroptie(objPrincipal, p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_intHisPatient, p_ORDERID_VCHR, "", out p_dtbRecord, p_ehmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;

		}
		#endregion

		#region 药品医嘱执行单
		/// <summary>
		/// 药品医嘱执行单
		/// </summary>
		internal long m_lngGetBihExec_Bill(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, 
			int m_intEXECUTETYPE, int ISRECRUIT_INT, int p_intHisPatient, int p_orderType, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// Here the enmHjalriria value is read from the global settings, not taken from a
				// parameter.
				lngRes = objInf.m_lngGetBihExec_Bill(objPrincipal, p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, p_intHisPatient, p_orderType, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;

		}

		#endregion
		
		#region 补液单 输液单

		/// <summary>
		/// This overload builds SQL condition text that the service appends, instead of filtering
		/// on the client. The fragment refers to columns through the aliases b and i of the
		/// service's query.
		/// </summary>
		internal long m_lngGetBihdroptie(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR
			, bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord, jalmeDor.Base.Global.Data.enmHjalriria p_ehmHjalriria)
		{
			// The string stays empty when p_out is true, and the service then gets no status,
			// pstatus or area conditions.
			string strStart = "";
			// 停止显示 非停止全部
			if (!p_out) {
				// When stopped orders are not wanted, rows are kept only if executetype_int is 2,
				// or if executetype_int is 1 and status_int is neither 3 nor 6.
				if (!p_stoped) {
					//如果不重复开出已停止
					strStart += " and (b.executetype_int = 2 or (b.status_int not in (3, 6) and b.executetype_int = 1))";
				}
				// With the OP derive version only the pstatus_int condition is added. Otherwise
				// b.createareaid_chr must also equal i.deptid_chr. For example, p_out false,
				// p_stoped true and not OP gives " and i.pstatus_int not in (2, 3) and
				// b.createareaid_chr = i.deptid_chr ".
				if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OP)) {
					// 2013-10-28 新增区分医嘱变更或撤销
					strStart += " and i.pstatus_int not in (2, 3) ";
				} else {
					// 2013-10-28 新增区分医嘱变更或撤销
					strStart += " and i.pstatus_int not in (2, 3) and b.createareaid_chr = i.deptid_chr ";
				}
				
			}
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// strStart travels to the service in the position where the plain overload sends
				// "". The remaining parameters follow the same order as in that overload.
				lngRes = objInf.m_lngGetBihdroptie(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, strStart, out p_dtbRecord, p_ehmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

		#endregion

		#region 皮试单
		/// <summary>
		/// 皮试单
		/// </summary>
		internal long m_lngGetBiheat(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// Dates and flags are forwarded unchanged, and the result table is returned
				// without local filtering.
				lngRes = objInf.m_lngGetBiheat(objPrincipal, p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 药品新医嘱单

		/// <summary>
		/// 药品新医嘱单
		/// </summary>
		internal long m_lngGetBihnewcare(string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, out DataTable p_dtbRecord)
		{
			// This overload returns the service table unfiltered. The flag overload below calls
			// the same service method and then filters the result locally.
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				lngRes = objInf.m_lngGetBihnewcare(objPrincipal, p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;

		}
		/// <summary>
		/// 药品新医嘱单
		/// </summary>
		internal long m_lngGetBihnewcare(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR,
			bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The three flags are not sent to the service. They are applied below to the table
				// it returns.
				lngRes = objInf.m_lngGetBihnewcare(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}

			// Filtering runs only on a positive status. On a zero or negative status the out table
			// is left as the service gave it, or null after a caught exception.
			if (lngRes > 0)
			{
				DataView dv = new DataView(p_dtbRecord);
				// The "1=1" seed lets every later condition be appended with a leading " and ",
				// whether or not any earlier condition was added.
				string strFilter = "1=1";
              
				// Unless p_repare is set, only rows whose REPARE_INT is 0 are kept.
				if (!p_repare)
				{
					strFilter += " and REPARE_INT = 0";
				}
				if (!p_out)
				{
					if (!p_stoped)
					{
						strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
					}
					// Whenever p_out is false, rows with PSTATUS_INT 2 or 3 are dropped and
					// exeareaid_chr must equal areaid_chr. Tracing p_repare false, p_out false and
					// p_stoped true gives "1=1 and REPARE_INT = 0 and PSTATUS_INT not in (2,3) and
					// exeareaid_chr = areaid_chr".
					strFilter += " and PSTATUS_INT not in (2,3) and exeareaid_chr = areaid_chr";
				}
				dv.RowFilter = strFilter;
				// ToTable copies the matching rows into a new table, so the caller receives only
				// those rows and no longer holds the service's original table.
				p_dtbRecord = dv.ToTable();
			}
			return lngRes;
		}

		#endregion

        #region 药品备用药处方
        /// <summary>
        /// 药品备用药处方
        /// </summary>
        internal long m_lngGetBiheatcare(string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                // The table is returned as the service produced it, with no local filtering in
                // this overload.
                lngRes = objInf.m_lngGetBiheatcare(objPrincipal, p_strAreaID, p_strBedIDarr, p_strBeginDate, p_intSerchType, p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 药品备用药处方
        /// </summary>
		internal long m_lngGetBiheatcare(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR,
			bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord)
        {
            p_stoped = false;
            p_repare = false;
            p_out = false;
            p_dtbRecord = null;
            long lngRes = 0;
            global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                // This makes the same service call as the plain overload. The filtering that
                // follows is built from the p_stoped, p_repare and p_out values as they stand at
                // this point.
                lngRes = objInf.m_lngGetBiheatcare(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }

            // The filter is applied only on a positive status, with the same clauses as
            // m_lngGetBihnewcare's flag overload. It ends with ToTable, so the caller receives a
            // copy.
            if (lngRes > 0)
            {
                DataView dv = new DataView(p_dtbRecord);
                string strFilter = "1=1";

                if (!p_repare)
                {
                    strFilter += " and REPARE_INT = 0";
                }
                if (!p_out)
                {
                    if (!p_stoped)
                    {
                        strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                    }
                    strFilter += " and PSTATUS_INT not in (2,3) and EXEAREAID_CHR = AREAID_CHR";
                }
                dv.RowFilter = strFilter;
                p_dtbRecord = dv.ToTable();
            }
            return lngRes;
        }

        #endregion

		#region 药品执行单
		/// <summary>
		/// 输液巡视明细
		/// </summary>
		internal long m_lngGetBihdriopping(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatient,
			string p_strORDERID_VCHR, out DataTable p_dtbRecord)
		{
			// The sheet data comes from the service method m_lngGetBihliquidseedetail, not from a
			// service method named like this one.
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The global enmHjalriria value is passed along with the usual principal and ID
				// string, and the table comes back unfiltered.
				lngRes = objInf.m_lngGetBihliquidseedetail(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatient,
					p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		/// <summary>
		/// 药品医嘱执行单
		/// </summary>
		internal long m_lngGetBihdriopping(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatinet, 
			string p_strORDERID_VCHR, bool p_stoped, bool p_repare, bool p_out, string p_strUsageID, out DataTable p_dtbRecord, out Hashtable hasUsage)
		{
			p_dtbRecord = null;
			// hasUsage is created before the call, so the caller gets an empty Hashtable rather
			// than null when the status is not positive.
			hasUsage = new Hashtable();
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The result of the OP derive-version check is sent to the service as
				// blnNotRepeat.
				bool blnNotRepeat = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OP);
				lngRes = objInf.m_lngGetBihdriopping(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatinet, 
					p_strORDERID_VCHR,  out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, blnNotRepeat, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}

            // The column check skips filtering for a table with no columns. A RowFilter naming
            // REPARE_INT and the other columns could not be evaluated against such a table.
            if (lngRes > 0 && p_dtbRecord.Columns.Count > 0)
            {
                DataView dv = new DataView(p_dtbRecord);
                string strFilter = "1=1";

                if (!p_repare)
                {
                    strFilter += " and REPARE_INT = 0";
                }
                if (!p_out)
                {
                    if (!p_stoped)
                    {
                        strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                    }
                    strFilter += " and PSTATUS_INT not in (2,3) and EXEAREAID_CHR = AREAID_CHR";
                }
                DataRow dr = null;
                // This loop collects each distinct dosetypeid_chr with its dosetypename_chr from
                // all returned rows, before any filter applies. The usage list therefore offers
                // every usage present in the service result, and the first name seen for an ID is
                // the one kept.
                for (int i = p_dtbRecord.Rows.Count, j = 0; j < i; j++)
                {
                    dr = p_dtbRecord.Rows[j];
                    if (!hasUsage.ContainsKey(dr["dosetypeid_chr"].ToString()))
                    {
                        hasUsage.Add(dr["dosetypeid_chr"].ToString(), dr["dosetypename_chr"].ToString());
                    }
                }
                // The "-1" entry labelled 全部 is added after the loop. Hashtable.Add throws
                // ArgumentException if a row has already used "-1" as its dosetypeid_chr.
                hasUsage.Add("-1", "全部");
                // The usage filter is added only for a non-empty value other than "-1".
                // p_strUsageID goes verbatim into in (...), so string IDs must arrive quoted and
                // comma-separated, for example "'01','02'".
                if (p_strUsageID != "-1" && !string.IsNullOrEmpty(p_strUsageID))
                {
                    strFilter = strFilter + " and dosetypeid_chr in (" + p_strUsageID + ")";
                }
                dv.RowFilter = strFilter;
                p_dtbRecord = dv.ToTable();
            }
            return lngRes;
		}
		/// <summary>
		/// 药品医嘱执行单
		/// </summary>
		internal long m_lngGetBihdriopping(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatient, 
			string p_strORDERID_VCHR, bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                // CP sites use the service's m_lngGetBihdrioppingTest_CP, which takes no
                // blnNotRepeat flag. Every other site uses m_lngGetBihdriopping together with the
                // OP check.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.CP)
                {
                    lngRes = objInf.m_lngGetBihdrioppingTest_CP(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType,
                       p_intHisPatient, p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    bool blnNotRepeat = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OP);
                    lngRes = objInf.m_lngGetBihdriopping(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType,
                       p_intHisPatient, p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, blnNotRepeat, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			
			if ( lngRes > 0 )
			{
				DataView dv = new DataView(p_dtbRecord);
				string strFilter = "1=1";

		        // In this overload p_repare works the opposite way from the newcare and usage
		        // overloads. When set it keeps only rows with repare_int 1; when unset it adds no
		        // repare condition.
		        if ( p_repare ) 
				{
					strFilter += " and repare_int = 1" ;
				}
				if ( !p_out ) 
				{
					if ( !p_stoped ) 
					{
						strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))" ;
					}
					strFilter += " and pstatus_int not in (2,3) and exeareaid_chr = areaid_chr" ;
				}
				dv.RowFilter = strFilter; 
				// Sorting by dosetypeid_chr and then bed_no means ToTable returns rows grouped by
				// usage and ordered by bed within each group.
				dv.Sort =  "dosetypeid_chr asc,bed_no asc";
				p_dtbRecord = dv.ToTable();
			}
			return lngRes;
		}
        /// <summary>
        /// 药品执行单
        /// </summary>
        internal long m_lngGetBihdriopping2(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR,
            bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                // This calls the service's m_lngGetBihdriopping2, which takes no blnNotRepeat flag
                // and makes no CP distinction.
                lngRes = objInf.m_lngGetBihdriopping2(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR,
                    out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }

            if (lngRes > 0)
            {
                DataView dv = new DataView(p_dtbRecord);
                string strFilter = "1=1";

                if (p_repare)
                {
                    strFilter += " and repare_int = 1";
                }
                if (!p_out)
                {
                    if (!p_stoped)
                    {
                        strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                    }
                    strFilter += " and pstatus_int not in (2,3) and exeareaid_chr = areaid_chr";
                }
                dv.RowFilter = strFilter;
                // The sort order matches m_lngGetBihdriopping, so both sheets list rows grouped by
                // usage and then by bed.
                dv.Sort = "dosetypeid_chr asc,bed_no asc";
                p_dtbRecord = dv.ToTable();
            }
            return lngRes;
        }
        /// <summary>
        /// This overload matches the one above except in two ways. p_repare filters on
        /// isrecruit_int instead of repare_int, and p_strUsageID picks out a single usage.
        /// </summary>
        internal long m_lngGetBihdriopping2(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR,
           bool p_stoped, bool p_repare, bool p_out,string p_strUsageID, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                lngRes = objInf.m_lngGetBihdriopping2(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR,
                    out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }

            if (lngRes > 0)
            {
                DataView dv = new DataView(p_dtbRecord);
                string strFilter = "1=1";

                if (p_repare)
                {
                    strFilter += " and isrecruit_int = 1";
                }
                if (!p_out)
                {
                    if (!p_stoped)
                    {
                        strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                    }
                    strFilter += " and pstatus_int not in (2,3) and exeareaid_chr = areaid_chr";
                }
                // 用药途径过滤药品
                if (p_strUsageID != "-1" && !string.IsNullOrEmpty(p_strUsageID))
                {
                    // Here p_strUsageID is a single unquoted ID that gets wrapped in quotes, so
                    // "05" becomes "dosetypeid_chr = '05'". This differs from the in (...) list
                    // taken by m_lngGetBihdriopping.
                    strFilter = strFilter + " and dosetypeid_chr = '" + p_strUsageID + "'";
                }
                dv.RowFilter = strFilter;
                dv.Sort = "dosetypeid_chr asc,bed_no asc";
                p_dtbRecord = dv.ToTable();
            }
            return lngRes;
        }

        /// <summary>
        /// 药品执行单(全药理显示)
        /// </summary>
        internal long m_lngGetBihdriopping_Med(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate,
            int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR,
            bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                // The service method m_lngGetBihdriopping_Med gets the global enmHjalriria value.
                // The filter below skips tables that have no columns.
                lngRes = objInf.m_lngGetBihdriopping_Med(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatient, p_strORDERID_VCHR,
                out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }

            if (lngRes > 0 && p_dtbRecord.Columns.Count > 0)
            {
                DataView dv = new DataView(p_dtbRecord);
                string strFilter = "1=1";

                // 补液单无重整标志，重整判断不作为条件，执行终止
                if (p_repare)
                {
                    strFilter += " and isrecruit_int = 1";
                }

                // ylbc特殊处理
                if (!p_repare && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.YLBC)
                {
                    // For YLBC sites with p_repare off, rows with isfirst_int 1 pass only if
                    // isrecruit_int is also 1. Rows with isfirst_int 0 always pass.
                    strFilter += " and ((isfirst_int = 1 and isrecruit_int = 1) or (isfirst_int = 0)) ";
                }

                if (!p_out)
                {
                    if (!p_stoped)
                    {
                        // When stopped orders are hidden, this sheet also keeps rows with
                        // executetype_int 3, which the other sheets drop.
                        strFilter += " and (executetype_int = 2 or executetype_int = 3 or ( status_int not in (3,6) and executetype_int = 1 ))";
                    }
                    strFilter += " and PSTATUS_INT not in (2,3) and EXEAREAID_CHR = AREAID_CHR";
                }
                dv.RowFilter = strFilter;
                p_dtbRecord = dv.ToTable();
            }
            return lngRes;
        }


		#region 获取病人的皮试医嘱
		/// <summary>
		/// 得到科室所有病人未执行的皮试医嘱
		/// </summary>
		public long m_lngGetFeelOrderByAreaID(bool p_blnGetPsOnly, string m_strAreaId, out DataTable m_dtExecOrder)
		{
			m_dtExecOrder = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try {
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// p_blnGetPsOnly is forwarded for the service to apply. m_dtExecOrder stays null
				// when an exception is caught.
				lngRes = objInf.m_lngGetFeelOrderByAreaID(objPrincipal, p_blnGetPsOnly, m_strAreaId, out m_dtExecOrder, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			} catch (System.Exception err) {
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			} finally {
				if (objInf != null) {
					objInf = null;
				}
			}
			return lngRes;

		}
		#endregion 

		#endregion

		#region 医嘱证
		/// <summary>
		///住院医嘱证
		/// </summary>
		internal long m_lngGetBihCharge_zj(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT,
			int NEEDCONFIRM_INT, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// NEEDCONFIRM_INT is passed along with the date range and type flags. The table is
				// returned without local filtering.
				lngRes = objInf.m_lngGetBihCharge_zj(objPrincipal, p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, NEEDCONFIRM_INT, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}

			return lngRes;
		}
		#endregion

		#region 药品巡视卡
		/// <summary>
		/// 输液巡视卡
		/// </summary>
		internal long m_lngGetBihliquidseedetail_notExec(string p_strAreaID, string p_strBedIDarr, DateTime p_dtPrintDate, string m_strBeginDate, int p_intSerchType,
			string p_strORDERID_VCHR, int p_intHisPatient, out DataTable p_dtbRecord)
		{
			long lngRes = 0;
			p_dtbRecord = null;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The print date p_dtPrintDate and the begin-date string both go to the service.
				// The global enmHjalriria value is passed as well.
				lngRes = objInf.m_lngGetBihliquidseedetail_notExec(objPrincipal, p_strAreaID, p_strBedIDarr, p_dtPrintDate, m_strBeginDate, p_intSerchType, p_strORDERID_VCHR, p_intHisPatient, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region 查询补液单 输液单 执行单 医嘱证(医嘱证在医嘱证界面接口到 二级页面时不用)
		//2013-10-25 病人诊疗单主打印页面 所需列表信息
		/// <summary>
		/// 查询补液单 输液单 执行单 医嘱证 不需要判断医嘱是否作废信息
		/// </summary>
		internal long m_lngGetBihdroptie_notExec(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, 
			string p_strORDERID_VCHR, bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord, jalmeDor.Base.Global.Data.enmHjalriria p_ehmHjalriria)
		{
			// Unlike the flag overload of m_lngGetBihdroptie, the createareaid_chr = deptid_chr
			// condition is always added when p_out is false. There is no derive-version check
			// here.
			string strStart = "";
			// 停止显示 非停止全部
			if (!p_out) {
				if (!p_stoped) {
					//如果不重复开出已停止
					strStart += " and (b.executetype_int = 2 or (b.status_int not in (3, 6) and b.executetype_int = 1))";
				}
				//2013-10-23 新增区分医嘱变更或撤销
				strStart += " and i.pstatus_int not in (2, 3) and b.createareaid_chr = i.deptid_chr ";
			}

			long lngRes = 0;
			// There is no try block, so a failure in proxy creation or in the service call
			// propagates to the caller instead of being logged.
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
			lngRes = objInf.m_lngGetBihdroptie_notExec(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_strORDERID_VCHR, strStart, out p_dtbRecord, p_ehmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			return lngRes;
		}
		#endregion

		#region 重症展示记录查询
		/// <summary>
		/// 重症展示记录查询
		/// </summary>
		internal long m_lngQuerySiceReportInfo(string p_strDeptID, out DataTable p_dtResult)
		{
			long lngRes = 0;
			p_dtResult = null;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try {
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// p_strDeptID is the only filter sent to the service, and p_dtResult stays null
				// after a caught exception.
				lngRes = objInf.m_lngQuerySiceReportInfo(objPrincipal, p_strDeptID, out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			} catch (System.Exception err) {
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(clsReport_d_bihSvc)操作异常，" + err.Message);
			} finally {
				if (objInf != null) {
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion

		#region  作废医嘱执行单

		/// <summary>
		/// 作废医嘱执行单
		/// </summary>
		internal long m_lngGetVoidOrderList(string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, 
			int ISRECRUIT_INT, out DataTable p_dtbRecord)
		{
			p_dtbRecord = null;
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The parameters are the same as for GetStopOrderList, and the returned table is
				// not filtered locally.
				lngRes = objInf.m_lngGetVoidOrderList(objPrincipal, p_strAreaID, p_strBedIDarr, m_dtBeginDate, m_dtEndDate, m_intEXECUTETYPE, ISRECRUIT_INT, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}
		#endregion
		
		/// <summary>
		/// p_intTest and p_intScope are forwarded to the service's m_lngGetAllUsage, and the usage
		/// table comes back through dtUsage.
		/// </summary>
		public long m_lngGetUseTypeList(int p_intTest, int p_intScope, out DataTable dtUsage)
		{
			long lngRes = -1;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				objInf.m_lngGetAllUsage(objPrincipal, p_intTest, p_intScope, out dtUsage, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				// throw; rethrows with the original stack trace. From here on these lookups log
				// nothing and leave error handling to the caller.
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

		/// <summary>
		/// 获取所有医嘱的用药途径，需要过滤的除外
		/// </summary>
		public long m_lngGetUsageByOrderid_int(string strOrderid_int, out DataTable dtUsage)
		{
			long lngRes = -1;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// strOrderid_int is passed unchanged to the service's m_lngGetUsageByOrderid_int,
				// and the result arrives through dtUsage.
				objInf.m_lngGetUsageByOrderid_int(objPrincipal, strOrderid_int, out dtUsage, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

		public long m_lngGetTypeUsage(string p_strTypeName, out DataTable dtUsage)
		{
			long lngRes = -1;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The service's status is returned. The initial -1 is never returned, because an
				// exception is rethrown rather than caught.
				lngRes = objInf.m_lngGetTypeUsage(objPrincipal, p_strTypeName, out dtUsage, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

		public long m_lngGetFilterType(out DataTable dtFilterType)
		{
			long lngRes = -1;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The filter-type table is returned as the service built it, and any exception
				// reaches the caller.
				lngRes = objInf.m_lngGetFilterType(objPrincipal, out dtFilterType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

		public long m_lngGetExecFreq(out DataTable dtbFreq)
		{
			long lngRes = -1;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// This reads the execution frequencies with no parameters other than the principal
				// and the global ID string.
				lngRes = objInf.m_lngGetExecFreq(objPrincipal, out dtbFreq, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

		public bool m_blnPatIsBaby(string p_strRegiserId)
		{
			bool blnRes = false;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The bool from the service is returned directly. The initial false is never
				// returned, because exceptions are rethrown.
				blnRes = objInf.m_blnPatIsBaby(objPrincipal, p_strRegiserId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return blnRes;
		}

		public long m_lngFeelResult(string p_strRegisterId, out DataTable p_dtbResult)
		{
			long lngRes = -1;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				// The result for p_strRegisterId arrives through p_dtbResult along with the
				// service's status.
				lngRes = objInf.m_lngFeelResult(objPrincipal, p_strRegisterId, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}
			return lngRes;
		}

        internal long m_lngDclGetCtlTextBoxItemInfo(string strSQL, out DataTable p_dtbInfo)
        {
            long lngRes = 0;
            p_dtbInfo = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // strSQL is passed unchanged to the common-query service's
                // m_lngGetCtlTextBoxItemInfo, and p_dtbInfo stays null after a caught exception.
                lngRes = objInf.m_lngGetCtlTextBoxItemInfo(objPrincipal, strSQL, out p_dtbInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }
            return lngRes;
        }


        internal long m_lngDclSkinTextItemQuery(string p_strAreaId,string p_strBegin, string p_strEnd, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
                // The begin and end values are strings forwarded as given to the service's
                // m_lngSkinTextItemQuery.
                lngRes = objInf.m_lngSkinTextItemQuery(objPrincipal,p_strAreaId, p_strBegin, p_strEnd, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (objInf != null)
                {
                    objInf = null;
                }
            }
            return lngRes;
        }

	
		#endregion

		#endregion

		/// <summary>
		/// 药品执行单
		/// </summary>
		internal long m_lngGetBihdriopping_hy(string p_strAreaID, string p_strBedIDarr, string m_strBeginDate, int p_intSerchType, int p_intHisPatinet,
			string p_strORDERID_VCHR, bool p_stoped, bool p_repare, bool p_out, string p_strUsageID,string[] m_strUsageid, out DataTable p_dtbRecord, out Hashtable hasUsage)
		{
			p_dtbRecord = null;
			hasUsage = new Hashtable();
			long lngRes = 0;
			global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc objInf = null;
			try
			{
				objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Nurse.Record.Gui.Inf_clsReport_d_bihSvc>();
				bool blnNotRepeat = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OP);
				lngRes = objInf.m_lngGetBihdriopping_hy(objPrincipal, p_strAreaID, p_strBedIDarr, m_strBeginDate, p_intSerchType, p_intHisPatinet,
					p_strORDERID_VCHR, out p_dtbRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, blnNotRepeat, m_strUsageid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (System.Exception err)
			{
				new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件clsReport_d_bihSvc)操作异常，" + err.Message);
			}
			finally
			{
				if (objInf != null)
				{
					objInf = null;
				}
			}

			// Filtering here runs on any positive status, without checking the column count first.
			if (lngRes > 0)
			{
				DataView dv = new DataView(p_dtbRecord);
				string strFilter = "1=1";

				if (!p_repare)
				{
					strFilter += " and REPARE_INT = 0";
				}
				if (!p_out)
				{
					if (!p_stoped)
					{
						strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
					}
					strFilter += " and PSTATUS_INT not in (2,3) and EXEAREAID_CHR = AREAID_CHR";
				}
				DataRow dr = null;
				// This collects every distinct dosetypeid_chr and name from the unfiltered rows,
				// so the usage choices cover all returned rows.
				for (int i = p_dtbRecord.Rows.Count, j = 0; j < i; j++)
				{
					dr = p_dtbRecord.Rows[j];
					if (!hasUsage.ContainsKey(dr["dosetypeid_chr"].ToString()))
					{
						hasUsage.Add(dr["dosetypeid_chr"].ToString(), dr["dosetypename_chr"].ToString());
					}
				}
				// The "-1" entry labelled 全部 is added last, and Hashtable.Add throws if a row
				// already used "-1" as its ID.
				hasUsage.Add("-1", "全部");
				if (p_strUsageID != "-1" && !string.IsNullOrEmpty(p_strUsageID))
				{
					// A non-empty p_strUsageID other than "-1" is placed verbatim inside in (...),
					// so it must be a quoted, comma-separated list.
					strFilter = strFilter + " and dosetypeid_chr in (" + p_strUsageID + ")";
				}
				dv.RowFilter = strFilter;
				p_dtbRecord = dv.ToTable();
			}
			return lngRes;
		}
    }
}
