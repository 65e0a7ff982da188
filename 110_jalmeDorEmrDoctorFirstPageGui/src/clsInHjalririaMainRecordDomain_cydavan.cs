/*
 * Gives the doctor front-page GUI client-side access to the inpatient front page record. It reads
 * the record's main, content, diagnosis, operation, baby and chemotherapy parts, and their deleted
 * counterparts, by register ID and open date; it also saves, deletes and commits the record and
 * reads district, charge and dictionary data. Most methods build a fresh service proxy through
 * clsServiceProxyFactory, pass the hjalriria ID from clsGlobalValueTool's global settings, and
 * return the service's long result code, with data coming back through out or ref parameters. The
 * class declares no fields, so the global settings and the inherited objPrincipal are the only
 * state its calls share. m_lngGetAllInfo chains the per-part readers into one collection,
 * m_mthSetPrintInfo falls back to m_lngGetOpenDateInfo when no open date is given, and a few
 * members bind at run time to types in DLLs loaded from the startup folder.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	/// <summary>
	/// Client-side access to the inpatient front page services. Each method creates a proxy per
	/// call, passes the hjalriria ID from the global settings, and returns the service's long result
	/// code. A local return of -1 means the arguments were rejected before any service call.
	/// </summary>
	public class clsInHjalririaMainRecordDomain_cydavan : clsDomainController_Base
	{
		/// <summary>
		/// The constructor does nothing; objPrincipal, which most record calls forward to the
		/// service, is not declared in this class and comes from clsDomainController_Base.
		/// </summary>
		public clsInHjalririaMainRecordDomain_cydavan()
		{
		}

		/// <summary>
		/// 得到病案首页首次打印时间
		/// </summary>
		/// <param name="m_strRegisterID"></param>
		/// <param name="p_strFirstPrintDate"></param>
		/// <returns></returns>
		public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
		{
			// Unlike most readers below, this method checks no argument, so a null or empty
			// register ID is passed to the service as is.
			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				// The service call assigns p_strFirstPrintDate through its own out parameter,
				// which satisfies the out rule here without a local default.
				long lngRes = server.m_lngGetFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, out p_strFirstPrintDate);

				return lngRes;
			}
			finally
			{
				// Nulling the local in finally only drops this method's reference; the value
				// already chosen by return in the try block is still what the caller receives.
				server = null;
			}
		}
		/// <summary>
		/// 修改首次打印时间
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <returns></returns>
		public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
		{
			// Writes go through the _Modify proxy interface while lookups use the plain one; only
			// the register ID is sent, so the date that gets stored is decided by the service.
			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();

			try
			{
				long lngRes = server.m_lngUpdateFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID);

				return lngRes;
			}
			finally
			{
				server = null;
			}

		}
		/// <summary>
		/// 保存病案集合对象
		/// </summary>
		/// <param name="p_objCollection">病案集合对象</param>
		/// <returns>出错则返回0</returns>
		public long m_lngDoSave(clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsAddNew)
		{

			// The proxy is created before the inner try, so an exception while creating it is not
			// caught by the message-box handler below and reaches the caller.
			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();

			try
			{
				// Starting at 0 means a service call that throws ends with 0, the error value
				// named in the summary, after its message has been shown.
				long lngRes = 0;
				try
				{

					// p_blnIsAddNew picks the service operation: true sends the collection to
					// m_lngAddNew, false sends it to m_lngModify; the flag is not checked against
					// anything here.
					if (p_blnIsAddNew)
					{
						lngRes = server.m_lngAddNew(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
					}
					else
					{
						lngRes = server.m_lngModify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
					}
				}
				catch (Exception Ex)
				{
					// The handler shows the exception text in a message box and then falls through
					// to return lngRes, which is still 0 at that point.
					clsEmrPublicMethod.ShowInformationMessageBox(Ex.Message);
				}
				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病历号获取开窗日期
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_strOpenDate"></param>
		/// <returns></returns>
		public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
		{
			// The out parameter is set first because C# requires it to be assigned before the
			// early return and before it can be passed by ref to the service.
			p_strOpenDate = null;
			// A null or empty register ID returns -1 without creating a proxy; m_mthSetPrintInfo
			// relies on this when it has no patient and passes null.
			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				// The service receives the open date by ref and may replace the null set above; a
				// result below 1 is how m_mthSetPrintInfo tells that no date came back.
				long lngRes = server.m_lngGetOpenDateInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_strOpenDate);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病人病历号和开窗日期得到病案首页主信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strOpenDate">开窗日期</param>
		/// <returns>主信息</returns>
		public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
		{
			p_objMain = null;

			// Both keys must be non-empty; either one null or "" gives -1 and leaves p_objMain
			// null, which m_lngGetAllInfo turns into its own -1 at the first step.
			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Mirrors m_lngGetMainInfo with the same checks and return codes, but calls the service's
		/// deleted-main-info operation.
		/// </summary>
		public long m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
		{
			p_objMain = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetDeletedMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病人病历号和开窗日期得到病案首页副信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strOpenDate">开窗日期</param>
		/// <returns>副信息</returns>
		public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
		{
			p_objContent = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				// The service result is returned directly; p_objContent holds whatever the service
				// placed in it through ref.
				return server.m_lngGetContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Deleted counterpart of m_lngGetContentInfo, with the same reset of the out value and the
		/// same -1 for an empty key.
		/// </summary>
		public long m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
		{
			p_objContent = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				return server.m_lngGetDeletedContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病人病历号和开窗日期得到病案首页手术信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strOpenDate">开窗日期</param>
		/// <returns>手术信息</returns>
		public long m_lngGetOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
		{
			// The array starts as null, so a rejected call leaves the caller with null rather than
			// an empty array.
			p_objDataArr = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				// The method is named for arrays, but the service operation it calls is
				// m_lngGetOperationInfo.
				return server.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Deleted counterpart of m_lngGetOperationArr with identical argument rules.
		/// </summary>
		public long m_lngGetDeletedOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
		{
			p_objDataArr = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				return server.m_lngGetDeletedOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病人病历号和开窗日期得到病案首页婴儿信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strOpenDate">开窗日期</param>
		/// <returns>婴儿信息</returns>
		public long m_lngGetBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
		{
			// Same key checks as the other part readers; on rejection p_objDataArr stays null and
			// -1 is returned.
			p_objDataArr = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{

				return server.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Deleted counterpart of m_lngGetBabyArr; only the service operation differs.
		/// </summary>
		public long m_lngGetDeletedBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
		{
			p_objDataArr = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{

				return server.m_lngGetDeletedBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病人病历号和开窗日期得到病案首页化疗信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strOpenDate">开窗日期</param>
		/// <returns>化疗信息</returns>
		public long m_lngGetChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
		{
			// Same pattern again: reset the out array, require both keys, then return the service
			// result unchanged.
			p_objDataArr = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{

				return server.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Deleted counterpart of m_lngGetChemotherapyArr.
		/// </summary>
		public long m_lngGetDeletedChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
		{
			p_objDataArr = null;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{

				return server.m_lngGetDeletedChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Unlike the other part readers, neither key is checked here, so null or empty values
		/// reach the service.
		/// </summary>
		public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
		{
			p_objDataArr = null;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);

				return lngRes;
			}
			catch (Exception ex)
			{
				string msg = ex.Message;
			}
			finally
			{
				server = null;
			}
			return 0;

		}
		/// <summary>
		/// Deleted counterpart of m_lngGetDiagnosisArr, with the same unchecked keys and the same
		/// catch that ends in 0.
		/// </summary>
		public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
		{
			p_objDataArr = null;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetDeleteDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);

				return lngRes;
			}
			catch (Exception ex)
			{
				string msg = ex.Message;
			}
			finally
			{
				server = null;
			}
			return 0;

		}

		/// <summary>
		/// The search text is passed to the service unchanged; no empty or null check is made here.
		/// </summary>
		public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
		{
			p_objAnaesthesiaModeInOperation = null;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();
			try
			{
				long lngRes = server.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);

				return lngRes;
			}
			finally
			{
				server = null;
			}

		}

		/// <summary>
		/// 获取指定病历号下的所有开窗日期的数目
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_intRows"></param>
		/// <returns></returns>
		public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
		{
			// p_intRows starts at 0, so a rejected register ID returns -1 together with a zero
			// count.
			p_intRows = 0;

			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetCreateDateCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_intRows);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 获取最后修改日期和最后修改人
		/// </summary>
		/// <param name="m_strRegisterID"></param>
		/// <param name="p_strOpenDate"></param>
		/// <param name="p_strLastModifyDate"></param>
		/// <param name="p_strLastModifyUserID"></param>
		/// <returns></returns>
		public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
		{
			p_strLastModifyDate = null;
			p_strLastModifyUserID = null;

			// Only the register ID is checked; p_strOpenDate may be null or empty and is forwarded
			// as given.
			if (m_strRegisterID == null || m_strRegisterID == "") return -1;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetLastModifyDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, p_strOpenDate, ref p_strLastModifyDate, ref p_strLastModifyUserID);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// Takes only the register ID, unlike the last-modify lookup, which also takes an open
		/// date; both out strings start as null.
		/// </summary>
		public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
		{
			p_strDeactivedDate = null;
			p_strDeactivedUserID = null;

			if (m_strRegisterID == null || m_strRegisterID == "") return -1;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{
				long lngRes = server.m_lngGetDeactivedDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, ref p_strDeactivedDate, ref p_strDeactivedUserID);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 删除病案首页
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strOpenDate">开窗日期</param>
		/// <param name="p_strOperatorID">操作者ID</param>
		/// <returns>出错则返回0</returns>
		public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
		{
			// With no out parameters the checks can return -1 straight away; the operator ID is
			// not checked and is forwarded as given.
			if (p_strRegisterID == null || p_strRegisterID == "") return -1;

			if (p_strOpenDate == null || p_strOpenDate == "") return -1;


			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();

			try
			{

				long lngRes = server.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, p_strOperatorID);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 地名
		/// </summary>
		/// <param name="p_strDistrict"></param>
		/// <param name="p_strParentID"></param>
		/// <param name="p_strType"></param>
		/// <returns></returns>
		public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
		{
			// District methods send only the hjalriria ID and their own arguments; objPrincipal is
			// not passed.
			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();

			try
			{

				long lngRes = server.m_lngAddDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
				// A service result of -31 is shown to the user as a district name that already
				// exists, and -31 is still returned so the caller can react to it too.
				if (lngRes == -31)
				{
					clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
				}
				return lngRes;
			}
			finally
			{
				server = null;
			}
		}
		/// <summary>
		/// 修改地名
		/// </summary>
		/// <param name="p_strDistrict"></param>
		/// <param name="p_strID"></param>
		/// <returns></returns>
		public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
		{
			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();

			try
			{

				long lngRes = server.m_lngModifyDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}
		/// <summary>
		/// 获取地名
		/// </summary>
		/// <param name="p_strParentID"></param>
		/// <returns></returns>
		public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
		{
			// dtResult is ref, so the caller's table reference goes in and the service may replace
			// it.
			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{

				long lngRes = server.m_lngGetDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据名称获取地名ID
		/// </summary>
		/// <param name="p_strDistrict"></param>
		/// <param name="p_strType"></param>
		/// <param name="p_strParentID"></param>
		/// <param name="p_strDisID"></param>
		/// <returns></returns>
		public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
		{
			// The out ID starts as an empty string rather than null, so a caller that skips the
			// result check reads "" if the service leaves it unchanged.
			p_strDisID = "";
			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();

			try
			{

				long lngRes = server.m_lngGetDisIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);

				return lngRes;
			}
			finally
			{
				server = null;
			}
		}

		/// <summary>
		/// 根据病历号和开窗日期获取相关的整条记录
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_strOpenDate"></param>
		/// <returns></returns>
		public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Collection p_objCollection)
		{
			// A new collection is created first so its fields can be filled through out arguments;
			// each reader assigns its field, with null when it rejects the keys.
			p_objCollection = new clsInHjalririaMainRecord_Collection();

			long res = 0;
			//获取主信息
			res = m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
			// Every step uses the same rule: a result below 1 discards the whole collection and
			// returns -1, so the caller never gets a partly filled one. Example: main and content
			// return 1, then the diagnosis call throws, m_lngGetDiagnosisArr returns 0, 0 < 1, and
			// the method returns -1 with p_objCollection null.
			if (res < 1)
			{
				p_objCollection = null;
				return -1;
			}

			//获取副信息
			res = m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
			if (res < 1)
			{
				p_objCollection = null;
				return -1;
			}

			//获取主要诊断信息
			res = m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
			if (res < 1)
			{
				p_objCollection = null;
				return -1;
			}

			//获取主要手术信息
			res = m_lngGetOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);

			if (res < 1)
			{
				p_objCollection = null;
				return -1;
			}

			//获取婴儿信息
			res = m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
			if (res < 1)
			{
				p_objCollection = null;
				return -1;
			}

			//获取化疗信息
			res = m_lngGetChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
			if (res < 1)
			{
				p_objCollection = null;
				return -1;
			}

			// Reaching here means all six results were at least 1; the value returned is the
			// chemotherapy reader's result, not a combined code.
			return res;
		}

		/// <summary>
		/// 设置打印参数信息
		/// </summary>
		/// <param name="p_objPatient">病人对象</param>
		/// <param name="p_dtmOpenDate">开窗日期</param>
		/// <returns></returns>
		internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord p_objPrintInfo)
		{
			// Each patient field falls back to "" (or DateTime.MinValue for dates) when
			// p_objPatient is null, so the print info is filled even without a patient.
			p_objPrintInfo.m_strInPatentID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
			p_objPrintInfo.m_strPatientName = p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "";
			p_objPrintInfo.m_strSex = p_objPatient != null ? p_objPatient.m_strSEX_CHR : "";
			p_objPrintInfo.m_strAge = p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "";
			p_objPrintInfo.m_strBedName = p_objPatient != null ? p_objPatient.m_strCODE_CHR : "";
			p_objPrintInfo.m_strDeptName = p_objPatient != null ? p_objPatient.m_strDeptName : "";
			p_objPrintInfo.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
			// The HIS admission date is copied into both m_dtmInPatientDate and
			// m_dtmHISInPatientDate, and m_strHISInPatientID takes the same value as
			// m_strInPatentID.
			p_objPrintInfo.m_dtmInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
			p_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
			p_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;

			//开窗日期为空
			if (p_dtmOpenDate == DateTime.MinValue)
			{
				string p_strOpenDate = null;

				// With no patient the register ID is null, so m_lngGetOpenDateInfo returns -1 at
				// once and no service call is made.
				long lngRes = m_lngGetOpenDateInfo(p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : null, out p_strOpenDate);
				if (lngRes < 1)
				{

					// Returning here leaves m_dtmOpenDate and m_strTimes as they already were on
					// p_objPrintInfo; only the patient fields above have been set.
					return;
				}

				//如果为空串 则设置开窗日期为最小日期
				if (p_strOpenDate == null || p_strOpenDate == "")
				{
					p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
				}
				else
				{
					// DateTime.Parse reads the text with the current culture, and a
					// FormatException from it propagates to the caller.
					p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(p_strOpenDate);
				}
			}
			else
			{
				// A caller-supplied open date other than MinValue is used as is, with no service
				// lookup.
				p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
			}
			// The admission count is turned into text; with no patient it becomes an empty string.
			p_objPrintInfo.m_strTimes = p_objPatient != null ? p_objPatient.m_intINPATIENTCOUNT_INT.ToString() : string.Empty;
		}
		#region 根据病案首页ID获取最新医师部位信息
		/// <summary>
		/// 根据病案首页ID获取最新医师部位信息
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_objDeptInstance"></param>
		/// <returns></returns>
		public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
		{
			long l_lngRes = 0;
			// There is no argument check and no try/finally; p_objDeptInstance is assigned by the
			// service's out parameter, and exceptions from the proxy or the call reach the caller.
			Inf_clsInHjalririaMainRecordServ_cydavan server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();
			l_lngRes = server.m_lngGetInHjalririaMainTransDeptInstance(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);
			return l_lngRes;
		} 
		#endregion

		/// <summary>
		/// Both updates go through one _Modify proxy created here, and neither passes objPrincipal.
		/// </summary>
		public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
		{
			long l_lngRes = 0;
			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();

			// If the base patient update fails its result is returned and the register detail is
			// not updated.
			l_lngRes = server.m_lngUpdateToBsePatient(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
			if (l_lngRes < 1)
				return l_lngRes;

			// Obverex hjalririas write register details through the _CP variant, and all others
			// use the standard update.
			if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Obverex)
				l_lngRes = server.m_lngUpdateToRegisterDetail_CP(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
			else
				l_lngRes = server.m_lngUpdateToRegisterDetail(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);

			return l_lngRes;
		}
		/// <summary>
		/// The three dictionary readers share one shape: p_dtbResult starts as null, a dictionary
		/// proxy is created, null is passed as the second argument, and the service fills the table
		/// by ref.
		/// </summary>
		public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
		{
			long l_lngRes = 0;
			p_dtbResult = null;
			Inf_clsDictFromBAServ server = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
			l_lngRes = server.m_lngGetICDDiagnosisCode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);

			return l_lngRes;
		}
		/// <summary>
		/// Same shape as m_lngGetICDDiagnosisCode, calling the anaesthesia-mode operation instead.
		/// </summary>
		public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
		{
			long l_lngRes = 0;
			p_dtbResult = null;
			Inf_clsDictFromBAServ server = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
			l_lngRes = server.m_lngGetAnaesthesiaMode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);

			return l_lngRes;
		}

		/// <summary>
		/// Same shape again, calling m_lngGetOprationCode on the dictionary service.
		/// </summary>
		public long m_lngGetOprationCode(out DataTable p_dtbResult)
		{
			long l_lngRes = 0;
			p_dtbResult = null;
			Inf_clsDictFromBAServ server = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
			l_lngRes = server.m_lngGetOprationCode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);

			return l_lngRes;
		}


        /// <summary>
        /// 提交病案首页,提交后允许医务处进行统计
        /// </summary>
        /// <param name="p_strRegisterID">病历号</param>
        /// <param name="p_dtmOpenDate">开窗日期</param>
        /// <returns></returns>
		public long m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
		{
			// Commit passes the open date as a DateTime rather than the string the readers use,
			// and objPrincipal is not sent.
			Inf_clsInHjalririaMainRecordServ_cydavan_Modify server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan_Modify>();
			long s = server.m_lngCommitRecord(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
			server = null;
			return s;
		}

		/// <summary>
		/// 根据病历号或，患者ID获取病案首页费用信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strPatientID">病人ID</param>
		/// <param name="p_objRecordArr">病案首页收费情况</param>
		/// <returns></returns>
		public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
		{
			long lngRes = 0;
			p_objRecordArr = null;

			#region 从程序集获取相关服务
			System.Reflection.Assembly AssemblyMethodList;
			// The assembly is loaded from the startup folder on every call, and the type below is
			// created from its name, so a missing file or type only shows up at run time.
			AssemblyMethodList = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");

			#region 反射调用从HIS获取病案首页费用信息 services
			// ipdInterface is dynamic, so m_lngSynchronizeCalcHisCharge and its arguments are
			// bound at run time; the compiler checks neither the name nor the signature.
			dynamic ipdInterface = AssemblyMethodList.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
			lngRes = ipdInterface.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);
			#endregion

			#region 获取已经保存的病案首页收费情况
			// Stored charges are read only after the HIS charge synchronisation reports a result
			// above 0; otherwise that result is returned and p_objRecordArr stays null. For
			// example, a sync result of 0 returns 0 without any service call.
			if (lngRes > 0)
			{
				Inf_clsInHjalririaMainRecordServ_cydavan server = null;
				server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();
				// Only the register ID is sent to this read, and null goes in the second argument,
				// where record lookups pass objPrincipal; the patient ID was used only by the
				// synchronisation step.
				lngRes = server.m_lngGetCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
			}
			#endregion

			#endregion
			return lngRes;
		}
		/// <summary>
		/// 根据病历号或，患者ID获取病案首页费用信息
		/// </summary>
		/// <param name="p_strRegisterID">病历号</param>
		/// <param name="p_strPatientID">病人ID</param>
		/// <param name="p_objRecordArr">病案首页收费情况</param>
		/// <returns></returns>
		public long m_lngGetALLCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
		{
			long lngRes = 0;
			p_objRecordArr = null;

			#region 从本地服务获取病案首页费用信息
			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();
			// Reads through the front page service without first running the HIS synchronisation
			// that m_lngGetCHRCATE performs.
			lngRes = server.m_lngGetAllCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
			#endregion
			return lngRes;
		}

		/// <summary>
		/// 自费金额
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_strPatientID"></param>
		/// <param name="p_objRecordContent"></param>
		/// <returns></returns>
		public long m_lngGetSelfPay(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainRecord_Content p_objRecordContent)
		{
			long lngRes = 0;
			p_objRecordContent = null;

			Inf_clsInHjalririaMainRecordServ_cydavan server = null;
			server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_cydavan>();
			// Like the charge reads, this call sends only the hjalriria ID, null and the register
			// ID; the content object comes back by ref.
			lngRes = server.m_lngGetSelfPay(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordContent);

			return lngRes;
		}
		/// <summary>
		/// 获取过敏信息
		/// </summary>
		/// <param name="p_strRegisterID"></param>
		/// <param name="p_objAllergicArr"></param>
		/// <returns></returns>
		public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
		{
			// Allergy data comes from the shared middle-tier interface rather than the front page
			// service; the out array is assigned by that call.
			Inf_clsPublicMiddleTier server = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
			return server.m_lngGetAllergicInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
		}

		/// <summary>
		/// 获取医保病案首页费用对照
		/// </summary>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
		public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
		{
			p_dtbResult = null;
			long lngRes = 0;

			#region 从程序集获取相关服务
			System.Reflection.Assembly AssemblyMethodList;
			// Same run-time binding as m_lngGetCHRCATE, but against a type in Rms.Sync.Gui.dll.
			AssemblyMethodList = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");

			#region 反射调用获取医保病案首页费用对照
			dynamic ipdInterface = AssemblyMethodList.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousPayTypeDomain");
			// The out argument passes through the dynamic call, so p_dtbResult receives whatever
			// table the loaded method assigns.
			lngRes = ipdInterface.m_lngGetRelationPayTypeList(out p_dtbResult);
			#endregion

			#endregion
			return lngRes;
		}
		/// <summary>
		/// 获取职业字典
		/// </summary>
		/// <param name="p_dtbValue"></param>
		/// <returns></returns>
		public long m_lngGetOccupationDict(out DataTable p_dtbValue)
		{
			p_dtbValue = null;
			long lngRes = 0;

			Inf_clsPublicMiddleTier server = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
			// The occupation dictionary is filled by ref from the shared middle-tier service,
			// starting from the null set above.
			lngRes = server.m_lngGetOccupationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
			return lngRes;
		}
		/// <summary>
		/// 获取科室对照字典表
		/// </summary>
		/// <param name="p_dtbDict"></param>
		/// <returns></returns>
		public long m_lngDeptRelationDict(out DataTable p_dtbDict)
		{
			p_dtbDict = null;
			long lngRes = 0;
			#region 从程序集获取相关服务
			System.Reflection.Assembly AssemblyMethodList;
			AssemblyMethodList = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");

			#region 反射调用获取科室对照字典表
			// Uses the same assembly as the pay-type list but creates a different domain type from
			// it.
			dynamic ipdInterface = AssemblyMethodList.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousDeptDomain");
			lngRes = ipdInterface.m_lngDeptRelationDict(out p_dtbDict);
			#endregion

			#endregion
			return lngRes;
		}
	}
}
