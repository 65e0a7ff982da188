/*
 * Four COM+ transactional service methods on clsCharge that update inpatient registration,
 * overdraft and charge rows for a given p_strHjalririaID. Each first calls m_lngCheckCallPrivilege
 * and returns -1 if the caller is refused. The overdraft update runs three steps in order: set the
 * limit on the active registration, close any active overdraft extension row, then insert a new
 * active one. Any failing step calls ContextUtil.SetAbort so earlier steps roll back. Confirm and
 * cancel send one statement per charge ID and return the IDs that did not change in an out list,
 * which is null when none failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
	/// <summary>住院费用服务元数据对象。</summary>
	public partial class clsCharge : clsMiddleTierBase
	{
		//<summary>AutoComplete使用事务的方式。</summary>
		[AutoComplete]
		public long m_lngUpdatePateintOverDraft(IPrincipal p_objPrincipal,clsOverDraftVO p_objOverDraft,string p_strHjalririaID)
		{
			long lngRes = -1;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,"jalmeDor.Ipd.Charge.Svc.clsCharge","m_lngUpdatePateintOverDraft");
			if(lngRes<0)return -1;
			// A null overdraft or an empty register ID returns the non-negative privilege result,
			// so the caller sees success although nothing was written.
			if(p_objOverDraft==null)return lngRes;
			if(string.IsNullOrEmpty(p_objOverDraft.m_strRegisterID))return lngRes;
			string strSql = "";
			IDataParameter[] objHRPParams = null;
			clsHRPTableService objHRPSvc = null;
			long lngRowCount = -1;
			try
			{
				//变更状态
				strSql = "update t_opr_bih_register t" + "\r\n"
				+ "   set t.overdraftlimit_mny = ?, t.overdraftnote_vchr = ?" + "\r\n"
				+ " where t.registerid_chr = ?" + "\r\n"
				+ "   and t.hjalririaid_chr = ?" + "\r\n"
				+ "   and t.status_int = 1";
				objHRPParams = null;
				objHRPSvc = new clsHRPTableService();
				// The four ? markers bind by position to limit, note, register ID and
				// p_strHjalririaID; only a registration with status_int = 1 is changed, and zero
				// matched rows is not treated as failure because only lngRes is checked.
				objHRPSvc.CreateDatabaseParameter(4,out objHRPParams);
				objHRPParams[0].Value = p_objOverDraft.m_dcmOverDraft;
				objHRPParams[1].Value = p_objOverDraft.m_strOverDraftNote;
				objHRPParams[2].Value = p_objOverDraft.m_strRegisterID;
				objHRPParams[3].Value = p_strHjalririaID;
				lngRowCount = -1;
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql,out lngRowCount,objHRPParams);
				objHRPSvc.Dispose();
				objHRPSvc = null;
				if(lngRes<0)
				{
					// SetAbort marks the transaction for rollback; without it, a plain return
					// under AutoComplete would commit.
					ContextUtil.SetAbort();
					return lngRes;
				}
				// Looks for an active overdraft extension row for the same registration and
				// p_strHjalririaID; only the row count is used, not the selected value.
				strSql = "select 'x'" + "\r\n"
				+ "  from t_opr_bih_overdraftextend t" + "\r\n"
				+ " where t.registerid_vchr = ?" + "\r\n"
				+ "   and t.hjalririaid_chr = ?" + "\r\n"
				+ "   and t.status_int = 1";
				objHRPParams = null;
				bool flag=false;
				DataTable dt=new DataTable();
				objHRPSvc = new clsHRPTableService();
				objHRPSvc.CreateDatabaseParameter(2,out objHRPParams);
				objHRPParams[0].Value = p_objOverDraft.m_strRegisterID;
				objHRPParams[1].Value = p_strHjalririaID;
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,objHRPParams);
				objHRPSvc.Dispose();
				objHRPSvc = null;
				
				if(dt.Rows.Count>0)flag=true;else flag=false;
				if(flag)
				{
					// Closing sets stop date, stop operator and status_int = 0 on every active
					// row, so the insert below leaves the new row as the only active one for this
					// registration.
					strSql = "update t_opr_bih_overdraftextend t" + "\r\n"
					+ "   set t.stopdate_dat = ?, t.stopoperater_vchr = ?, t.status_int = 0" + "\r\n"
					+ " where t.registerid_vchr = ?" + "\r\n"
					+ "   and t.hjalririaid_chr = ?" + "\r\n"
					+ "   and t.status_int = 1";
					objHRPParams = null;
					objHRPSvc = new clsHRPTableService();
					objHRPSvc.CreateDatabaseParameter(4,out objHRPParams);
					// The date type is set explicitly so the provider binds the value as a date
					// rather than inferring it.
					objHRPParams[0].DbType = DbType.DateTime;
					objHRPParams[0].Value = DateTime.Now;
					objHRPParams[1].Value = p_objOverDraft.m_strOperator;
					objHRPParams[2].Value = p_objOverDraft.m_strRegisterID;
					objHRPParams[3].Value = p_strHjalririaID;
					lngRes = objHRPSvc.lngExecuteParameterSQL(strSql,out lngRowCount,objHRPParams);
					objHRPSvc.Dispose();
					objHRPSvc = null;
					if(lngRes<0){ContextUtil.SetAbort();return lngRes;}
				}
				
				
				// The sequence supplies seqid_vchr and status_int is the literal 1, so the 12
				// columns take only 10 markers: register, guarantor, start date, start operator,
				// end date, stop operator, kind, limit, note, p_strHjalririaID.
				strSql = "insert into t_opr_bih_overdraftextend" + "\r\n"
				+ "  (seqid_vchr," + "\r\n"
				+ "   registerid_vchr," + "\r\n"
				+ "   guarantor_vchr," + "\r\n"
				+ "   startdate_dat," + "\r\n"
				+ "   startoperater_vchr," + "\r\n"
				+ "   stopdate_dat," + "\r\n"
				+ "   stopoperater_vchr," + "\r\n"
				+ "   overdraftkind_int," + "\r\n"
				+ "   status_int," + "\r\n"
				+ "   overdraftlimit_mny," + "\r\n"
				+ "   overdraftnote_vchr," + "\r\n"
				+ "   hjalririaid_chr)" + "\r\n"
				+ "values" + "\r\n"
				+ "  (seq_bih_overdraftextendid.nextval, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?)";
				objHRPParams = null;
				objHRPSvc = new clsHRPTableService();
				objHRPSvc.CreateDatabaseParameter(10,out objHRPParams);
				objHRPParams[0].Value = p_objOverDraft.m_strRegisterID;
				objHRPParams[1].Value = p_objOverDraft.m_strGuarantor;
				objHRPParams[2].DbType = DbType.DateTime;
				objHRPParams[2].Value = p_objOverDraft.m_dtmBegin;
				objHRPParams[3].Value = p_objOverDraft.m_strOperator;
				objHRPParams[4].DbType = DbType.DateTime;
				objHRPParams[4].Value =p_objOverDraft.m_dtmEnd;
				// The same operator is stored as both start and stop operator of the new row.
				objHRPParams[5].Value = p_objOverDraft.m_strOperator;
				objHRPParams[6].Value = p_objOverDraft.m_intOverDraftKind;
				objHRPParams[7].Value = p_objOverDraft.m_dcmOverDraft;
				objHRPParams[8].Value = p_objOverDraft.m_strOverDraftNote;
				objHRPParams[9].Value = p_strHjalririaID;
				objHRPSvc = new clsHRPTableService();
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql,out lngRowCount,objHRPParams);
				objHRPSvc.Dispose();
				objHRPSvc = null;
				if(lngRes<0)
				{
					ContextUtil.SetAbort();
					return lngRes;
				}
				strSql = null;
				// Assigning null only clears the local parameter; the caller's object is
				// unaffected.
				p_objOverDraft = null;
				

			}
			catch(Exception objEx)
			{
				(new clsLogText()).LogError(objEx);
				ContextUtil.SetAbort();
				lngRes = -1;
			}
			// Exceptions are logged and not rethrown. The transaction is aborted and the caller
			// gets -1.
			return lngRes;
		}

		/// <summary>
		/// Sets checkstatus_int for one registration unless its current status is 7 or 8; a null
		/// status counts as changeable, because NOT IN alone would exclude nulls.
		/// </summary>
		[AutoComplete]
		public long m_lngUpdatePatientChargeCheckStatus(IPrincipal p_objPrincipal, string RegisterID, string CheckStatus, string p_strHjalririaID)
		{
			long lngRes = 0;
			long lngRowCount = 0;
			string strSql = "";

			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngUpdatePatientChargeCheckStatus");
			if (lngRes < 0)
			{
				return -1;
			}

			try
			{
				clsHRPTableService objHRPSvc = new clsHRPTableService();
				IDataParameter[] parms = null;

				strSql = "update t_opr_bih_register a\r\n" +
							 "                           set a.checkstatus_int = ?\r\n" +
							 "                         where a.registerid_chr = ?\r\n" +
							 "                         and a.hjalririaid_chr = ?\r\n" +
							 "                         and (a.checkstatus_int not in (7, 8) or a.checkstatus_int is null)";
				objHRPSvc.CreateDatabaseParameter(3, out parms);
				parms[0].Value = CheckStatus;
				parms[1].Value = RegisterID;
				parms[2].Value = p_strHjalririaID;

				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, parms);

				// Zero rows (registration missing or already at status 7 or 8) and more than one
				// row both abort and replace lngRes with -999, so callers can tell this case from
				// -1.
				if (lngRowCount != 1)
				{
					ContextUtil.SetAbort();
					lngRes = -999;
				}
				objHRPSvc.Dispose();

			}
			catch (Exception objEx)
			{
				string strMsg = objEx.Message;
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(objEx);
				ContextUtil.SetAbort();
				lngRes = -1;
			}
			return lngRes;

		}

		/// <summary>
		/// 确认收费项目
		/// </summary>
		/// <param name="p_objPrincipal">登录用户信息</param>
		/// <param name="p_glsPChargeID">确认的收费项目</param>
		/// <param name="EmpID">收费员ID</param>
		/// <param name="p_glsSeccu">未成功的</param>
		/// <returns>小于零表示失败，其它成功</returns>
		[AutoComplete]
		public long m_lngConfirmCharge(IPrincipal p_objPrincipal, List<String> p_glsPChargeID, string EmpID, out List<String> p_glsSeccu,string p_strHjalririaID)
		{
			//<在使用时需要：1、确认修改否是成功；2、返回操作过的项目
			p_glsSeccu = null;
			// The filters accept only unconfirmed rows (pstatus_int 0, no activator, no active
			// date), so confirming an already confirmed ID matches 0 rows and lands in the failure
			// list.
			string strSQL = @"update   t_opr_bih_patientcharge
                                   set pstatus_int = 1, activator_chr = ?, active_dat = sysdate,
                                       chargeactive_dat = sysdate
                                 where pchargeid_chr = ?
                                   and hjalririaid_chr = ?
                                   and pstatus_int = 0
                                   and activator_chr is null
                                   and active_dat is null ";			//修改后的SQL
			long lngRes = -1;
			long lngRowCnt = -1;										//修改成功条数

			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngConfirmCharge");
			if (lngRes < 0)
			{
				return -1;
			}

			try
			{
				clsHRPTableService objHRPSvc = null;
				IDataParameter[] objHRPParams = null;

				// If an exception is thrown inside the loop, the out list keeps the IDs added so
				// far while lngRes becomes -1.
				p_glsSeccu = new List<String>();
				int indx = 0;
				for (; indx < p_glsPChargeID.Count; indx++)
				{
					objHRPSvc = new clsHRPTableService();
					objHRPSvc.CreateDatabaseParameter(3, out objHRPParams);
					objHRPParams[0].Value = EmpID;
					// IDs are trimmed both for binding and for the failure list, so returned
					// entries may differ in whitespace from the input.
					objHRPParams[1].Value = p_glsPChargeID[indx].Trim();
					objHRPParams[2].Value = p_strHjalririaID;

					lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowCnt, objHRPParams);
					objHRPSvc.Dispose();
					objHRPSvc = null;
					// A failed item does not abort the transaction, so successful items still
					// commit, and lngRes ends as the last item's result: for IDs A and B where
					// only A fails, the method returns a non-negative value with the list [A].
					if (lngRes < 0 || lngRowCnt < 1)
					{
						p_glsSeccu.Add(p_glsPChargeID[indx].Trim());
					}
					lngRowCnt = -1;
				}
				// An empty input list skips the loop and also returns null with the
				// privilege-check result.
				if (p_glsSeccu.Count > 0)
				{
					p_glsSeccu.TrimExcess();
				}
				else
				{
					p_glsSeccu = null;
				}
			}
			catch (Exception objEx)
			{
				string strMsg = objEx.Message;
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(objEx);
				ContextUtil.SetAbort();
				lngRes = -1;
			}

			return lngRes;
		}

		/// <summary>
		/// 取消确认收费项目
		/// </summary>
		/// <param name="p_objPrincipal">登录用户信息</param>
		/// <param name="p_glsPChargeID">确认的收费项目列表[一次50个以内]</param>
		/// <param name="EmpID">收费员ID</param>
		/// <param name="p_glsNotSucce">未成功的</param>
		/// <returns>小于零表示失败，其它成功</returns>
		[AutoComplete]
		public long m_lngCancelCharge(IPrincipal p_objPrincipal, List<string> p_glsPChargeID, string EmpID, out List<string> p_glsNotSucce,string p_strHjalririaID)
		{
			long lngRes = -1;
			p_glsNotSucce = null;
			// Reverses a confirmation: only rows with pstatus_int = 1 go back to 0, clearing
			// activator and activation dates and stamping modify time and operator.
			string strSQL = @"update   t_opr_bih_patientcharge
                                   set pstatus_int = 0, activator_chr = null, active_dat = null,
                                       chargeactive_dat = null, modify_dat = sysdate, operator_chr = ?
                                 where pchargeid_chr = ?
                                   and hjalririaid_chr = ?
                                   and pstatus_int = 1 ";					//修改后的SQL
			long lngRowCnt = -1;										//修改成功条数

			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngCancelCharge");
			if (lngRes < 0)
			{
				return -1;
			}

			try
			{
				clsHRPTableService objHRPSvc = null;
				IDataParameter[] objHRPParams = null;


				// Unlike confirm, IDs are bound and reported as given, without trimming.
				int cnt = p_glsPChargeID.Count;
				p_glsNotSucce = new List<string>(cnt);
				for (int indx = 0; indx < cnt; indx++)
				{
					objHRPSvc = new clsHRPTableService();
					objHRPSvc.CreateDatabaseParameter(3, out objHRPParams);
					objHRPParams[0].Value = EmpID;
					objHRPParams[1].Value = p_glsPChargeID[indx];
					objHRPParams[2].Value = p_strHjalririaID;

					lngRowCnt = -1;
					// lngRes is reset for each item, so the returned value reflects only the last
					// statement, as in confirm.
					lngRes = -1;
					lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowCnt, objHRPParams);
					objHRPSvc.Dispose();
					objHRPSvc = null;
					if (lngRes < 0 || lngRowCnt < 1)
					{
						p_glsNotSucce.Add(p_glsPChargeID[indx]);
					}
				}
				if (p_glsNotSucce.Count > 0)
				{
					p_glsNotSucce.TrimExcess();
				}
				else
				{
					p_glsNotSucce = null;
				}
			}
			catch (Exception objEx)
			{
				string strMsg = objEx.Message;
				// This handler only logs: it neither calls SetAbort nor sets lngRes to -1, so the
				// method returns whatever lngRes held when the exception occurred.
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(objEx);
			}

			return lngRes;
		}




	}
}
