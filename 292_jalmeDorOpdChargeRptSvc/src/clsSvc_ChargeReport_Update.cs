/*
 * Runs outpatient charge reconciliation (daily close) and charge-verification updates inside a
 * COM+ transaction. The reckoning methods stamp an operator's unreconciled charges and the
 * invoice-usage rows linked to them as reconciled, then stamp that operator's unreconciled invoice
 * reprints. The verify methods set or clear the verification flag on charges already reconciled at
 * a given reconciliation time. Every database call goes through a clsHRPTableService created
 * inside the method, and nothing is kept between calls. A reckoning method that catches an
 * exception calls SetAbort, so with AutoComplete the whole transaction rolls back instead of
 * committing.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
	/// <summary>
	/// 收费报表统计
	/// </summary>
	[Transaction(TransactionOption.Required)]    
	[ObjectPooling(true)]
	public class clsSvc_ChargeReport_Update: clsMiddleTierBase
	{
		/// <summary>
		/// 每日对账
		/// </summary>
		/// <param name="p_strHopitalId">医院ID</param>
		/// <param name="EmpID">操作人员</param>
		/// <param name="RecDate">对账时间点</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngOPDayReckoning(string p_strHopitalId,string EmpID,string RecDate)
		{
			// Passes true, so the reconciliation stamp comes from the database server clock while
			// RecDate is still the cutoff.
			return m_lngOPDayReckoning(true, p_strHopitalId, EmpID, RecDate);
		}

		/// <summary>
		/// 每日对账
		/// </summary>
		/// <param name="p_blnRecDateIdDbSysDate">是否对账时间使用数据库服务器系统时间</param>
		/// <param name="p_strHopitalId">医院ID</param>
		/// <param name="EmpID">操作人员</param>
		/// <param name="RecDate">对账时间点</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngOPDayReckoning(bool p_blnRecDateIdDbSysDate,string p_strHopitalId,string EmpID,string RecDate)
		{
			// lngRes holds the result of the latest database call and is returned, or 0 after any
			// caught exception.
			long lngRes = 0;
			long lngAffectedRows = 0;//影响行数
			string strCID = "";
			try
			{
				clsHRPTableService obj = new clsHRPTableService();

				// A RecDate that cannot be parsed throws here and is caught below, so the method
				// logs the error, aborts and returns 0.
				DateTime dtmRecDate = Convert.ToDateTime(RecDate);
				// dtmRecDate is the cutoff for which rows are selected, and dtmDBTime is the time
				// written into them. For example, if RecDate is 18:00 and the server clock reads
				// 18:05, charges up to 18:00 are selected but stamped 18:05.
				DateTime dtmDBTime = dtmRecDate;
				if (p_blnRecDateIdDbSysDate)
				{
					dtmDBTime = obj.m_mthGetDateCurrentTimeByDataBase();
				}
				IDataParameter[] prmstr = null;

				// Reads system parameter '1006'. If the query fails or returns no rows, strConfig
				// stays empty and the else branch runs.
				strCID = @"select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '1006'";
				DataTable dtConfig = new DataTable();
				string strConfig = string.Empty;

				lngRes = obj.lngGetDataTableWithoutParameters(strCID, ref dtConfig);
				if (lngRes > 0)
				{
					if (dtConfig.Rows.Count > 0)
					{
						strConfig = dtConfig.Rows[0][0].ToString();
					}
				}

				// Only the value '00005' after trimming takes this branch. It writes a
				// sequence-generated number into recno_vchr and does not filter charges by
				// hospital ID.
				if (strConfig.Trim() == "00005")
				{

					// Takes one value from Oracle sequence seq_recno. The same number is written
					// to both the invoice rows and the charge rows so they can be matched later.
					strCID = "select seq_recno.nextval from dual";
					DataTable dtSeqRecno = new DataTable();
					string strRecno = string.Empty;


					lngRes = obj.lngGetDataTableWithoutParameters(strCID, ref dtSeqRecno);
					if (lngRes > 0)
					{
						if (dtSeqRecno.Rows.Count > 0)
						{
							strRecno = dtSeqRecno.Rows[0][0].ToString();
						}
					}


					//更新发票领用表(门诊站点对账)
					strCID = @"update t_opr_outpatientrecipeinv t
                           set t.balance_dat = ?, t.balanceemp_chr = ?, t.balanceflag_int = 1,t.recno_vchr = ? 
                         where exists (select b.invoiceno_vchr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and b.invoiceno_vchr = t.invoiceno_vchr
                                   and a.status_int = 1
                                   and a.recflag_int = 0
                                   and a.operdate_dat <= ?
                                   and a.operemp_chr = ?)
                                    and t.balanceflag_int = 0
                                    and t.opremp_chr = ?";

					// The invoice-usage update must run before the charge update. Its EXISTS
					// subquery matches only charges with recflag_int = 0, which the next statement
					// sets to 1.
					obj.CreateDatabaseParameter(6, out prmstr);
					prmstr[0].Value = dtmDBTime;
					prmstr[1].Value = EmpID;
					prmstr[2].Value = strRecno;
					prmstr[3].Value = dtmRecDate;
					prmstr[4].Value = EmpID;
					prmstr[5].Value = EmpID;

					// The result of each update is checked: a non-positive result throws, which
					// leads to the abort in the catch block.
					lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);
					if (lngRes <= 0) throw new Exception("门诊站点对账更新失败");

					//更新收费单(门诊站点对账)
					strCID = @"update t_opr_charge a
                                set a.recflag_int = 1,
                                    a.recdate_dat = ?, 
                                    a.recemp_chr = ?,
                                    a.recno_vchr = ?                            
                             where a.status_int = 1                                  
                               and a.recflag_int = 0 
                               and a.operdate_dat <= ?
                               and a.operemp_chr = ?";

					// The same operator and cutoff filters as the invoice update, so the charges
					// that get stamped are the ones whose invoices were just marked as balanced.
					obj.CreateDatabaseParameter(5, out prmstr);
					prmstr[0].Value = dtmDBTime;
					prmstr[1].Value = EmpID;
					prmstr[2].Value = strRecno;
					prmstr[3].Value = dtmRecDate;
					prmstr[4].Value = EmpID;

					lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);
					// A failure here throws after the invoice rows were already updated, and the
					// abort in the catch block rolls back both updates.
					if (lngRes <= 0) throw new Exception("门诊站点对账更新失败");

				}
				else
				{
					//更新发票领用表(门诊站点对账)
					strCID = @"update t_opr_outpatientrecipeinv t
                           set t.balance_dat = ?, t.balanceemp_chr = ?, t.balanceflag_int = 1 
                         where exists (select b.invoiceno_vchr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and b.invoiceno_vchr = t.invoiceno_vchr
                                   and a.operdate_dat <= ?
                                   and a.status_int = 1
                                   and a.recflag_int = 0
                                   and a.operemp_chr = ?
                                    and a.hjalririaid_chr = ?)
                                    and t.balanceflag_int = 0
                                    and t.opremp_chr = ?";

					// Parameter order must follow the placeholders: stamp time, operator, cutoff,
					// operator, hospital ID, operator. Unlike the '00005' branch, rows are limited
					// to p_strHopitalId and no record number is written.
					obj.CreateDatabaseParameter(6, out prmstr);
					prmstr[0].Value = dtmDBTime;
					prmstr[1].Value = EmpID;
					prmstr[2].Value = dtmRecDate;
					prmstr[3].Value = EmpID;
					prmstr[4].Value = p_strHopitalId;
					prmstr[5].Value = EmpID;

					lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);
					if (lngRes <= 0) throw new Exception("门诊站点对账更新失败");

					//更新收费单(门诊站点对账)
					strCID = @"update t_opr_charge a
                                set a.recflag_int = 1,
                                    a.recdate_dat = ?, 
                                    a.recemp_chr = ?                               
                             where a.status_int = 1                                  
                               and a.recflag_int = 0 
                               and a.operdate_dat <= ?
                               and a.operemp_chr = ?
                               and a.hjalririaid_chr = ?";

					// Same filters as the invoice update above, so invoice rows and charge rows
					// for this operator, hospital and cutoff are reconciled together.
					obj.CreateDatabaseParameter(5, out prmstr);
					prmstr[0].Value = dtmDBTime;
					prmstr[1].Value = EmpID;
					prmstr[2].Value = dtmRecDate;
					prmstr[3].Value = EmpID;
					prmstr[4].Value = p_strHopitalId;

					lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);
					if (lngRes <= 0) throw new Exception("门诊站点对账更新失败");
				}



				//更新重打发票(门诊站点对账)
				strCID = @"update t_opr_invoicerepeatprint t
                           set t.recdate_dat = ?
                         where t.type_chr = '1'
                           and t.recdate_dat is null
                           and t.printdate_dat <= ?
                           and t.printemp_chr = ?
                           and t.hjalririaid_chr = ?";

				// Both branches run this step. Reprint rows of type '1' printed by the operator up
				// to the cutoff get their recdate set, and rows whose recdate is already filled
				// are left alone.
				obj.CreateDatabaseParameter(4, out prmstr);
				prmstr[0].Value = dtmDBTime;
				prmstr[1].Value = dtmRecDate;
				prmstr[2].Value = EmpID;
				prmstr[3].Value = p_strHopitalId;

				// This result is not checked. It becomes the method's return value, so the caller
				// sees the reprint update's status.
				lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);


			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				clsLogText objLogTxt = new clsLogText();
				bool blnResult = objLogTxt.LogError(ex);
				lngRes = 0;
				// The exception is caught here, so AutoComplete would otherwise commit. SetAbort
				// marks the transaction for rollback.
				ContextUtil.SetAbort();
			}
			return lngRes;
		}
		/// <summary>
		/// Sets verify_int to 1 when strType is "1" and to 0 for any other value, on valid,
		/// reconciled charges whose recdate_dat equals the given time exactly. The operator, remark
		/// and database sysdate are recorded with it.
		/// </summary>
		[AutoComplete]
		public long m_lngVerify(string strRecDat,string strEmpID,
			string strType,string strRemark)
		{
			long lngRes=0;
			string strSql=string.Empty;
			long lngRows=0;
			if (strType=="1")
			{
				strSql=@"update t_opr_charge a
                                set a.verify_int = 1,
                                    a.verifyemp_vchr = ?,
                                    a.verifydat_dat = sysdate,
                                    a.verifyremark_vchr = ?                            
                             where a.status_int = 1                                  
                               and a.recflag_int = 1
                               and a.recdate_dat = ?";
			}
			else
			{
                strSql = @"update t_opr_charge a
                                set a.verify_int = 0,
                                    a.verifyemp_vchr = ?,
                                    a.verifydat_dat = sysdate,
                                    a.verifyremark_vchr = ?                            
                             where a.status_int = 1                                  
                               and a.recflag_int = 1
                               and a.recdate_dat = ?";
			}
			clsHRPTableService objHRPSvc = new clsHRPTableService();
			IDataParameter[] objHRPParams = null; 
			objHRPSvc.CreateDatabaseParameter(3,out objHRPParams);
			objHRPParams[0].Value = strEmpID;			
			objHRPParams[1].Value = strRemark;
			// The date is converted outside the try block, so an unparseable strRecDat throws to
			// the caller instead of being logged.
			objHRPParams[2].Value = Convert.ToDateTime(strRecDat);			
			
			try
			{
				// Exceptions are only logged here, with no SetAbort, and the method then returns
				// 0.
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRows, objHRPParams);				
			}
			catch(Exception ex)
			{
				string strError=ex.Message;
				clsLogText objLogTxt=new clsLogText();
				bool blnResult=objLogTxt.LogError(ex);
			}
			return lngRes;
		}

		/// <summary>
		/// A batch form of m_lngVerify that applies the same statement once for each reconciliation
		/// time in strRecDat.
		/// </summary>
		[AutoComplete]
		public long m_lngVerifyArr(string[] strRecDat, string strEmpID,
			string strType, string strRemark)
		{
			long lngRes = 0;
			string strSql = string.Empty;
			if (strType == "1")
			{
				strSql = @"update t_opr_charge a
                                set a.verify_int = 1,
                                    a.verifyemp_vchr = ?,
                                    a.verifydat_dat = sysdate,
                                    a.verifyremark_vchr = ?                            
                             where a.status_int = 1                                  
                               and a.recflag_int = 1
                               and a.recdate_dat = ?";
			}
			else
			{
				strSql = @"update t_opr_charge a
                                set a.verify_int = 0,
                                    a.verifyemp_vchr = ?,
                                    a.verifydat_dat = sysdate,
                                    a.verifyremark_vchr = ?                            
                             where a.status_int = 1                                  
                               and a.recflag_int = 1
                               and a.recdate_dat = ?";
			}
			clsHRPTableService objHRPSvc = new clsHRPTableService();

			// These types are listed in placeholder order: operator, remark, reconciliation date.
			DbType[] objDbTypes = { DbType.String, DbType.String, DbType.Date };

			// The arrays are organised by parameter, not by row: objParams[k][i] is parameter k
			// for row i. For example, two dates give three arrays of length two, and the operator
			// and remark are repeated in each row.
			object[][] objParams = new object[3][];

			for (int i = 0; i < objParams.Length; i++)
			{
				objParams[i] = new object[strRecDat.Length];
			}
			// A null strRecDat throws here, outside the try block. Any element that does not parse
			// also throws before the batch runs.
			for (int i = 0; i < strRecDat.Length; i++)
			{
				int j = 0;
				objParams[j++][i] = strEmpID;
				objParams[j++][i] = strRemark;
				objParams[j++][i] = Convert.ToDateTime(strRecDat[i]);
			}

			try
			{
				// The whole batch is handed to m_lngSaveArrayWithParameters, and its result is
				// returned.
				lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objParams, objDbTypes);
			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				clsLogText objLogTxt = new clsLogText();
				bool blnResult = objLogTxt.LogError(ex);
			}
			finally
			{
				// The service object is disposed here in every case, which the other methods do
				// not do.
				objHRPSvc.Dispose();
			}
			return lngRes;
		}

		/// <summary>
		/// 每日对账
		/// </summary>
		/// <param name="p_strHopitalId">医院ID</param>
		/// <param name="EmpID">操作人员</param>
		/// <param name="RecDate">对账时间点</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngOPDayReckoning_obdatix(string p_strHopitalId, string EmpID, string RecDate)
		{
			long lngRes = 0;
			long lngAffectedRows = 0;//影响行数
			string strCID = "";
			try
			{
				clsHRPTableService obj = new clsHRPTableService();
				
				IDataParameter[] prmstr = null;


				//更新发票领用表(门诊站点对账)
				strCID = @"update t_opr_outpatientrecipeinv t
                           set t.balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), t.balanceemp_chr = ?, t.balanceflag_int = 1 
                         where exists (select b.invoiceno_vchr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and b.invoiceno_vchr = t.invoiceno_vchr
                                   and a.operdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and a.status_int = 1
                                   and a.recflag_int = 0
                                   and a.operemp_chr = ?
                                    and a.hjalririaid_chr = ?)
                                and t.balanceflag_int = 0
                                and t.opremp_chr = ?";

				// Parameter order follows the placeholders: RecDate, operator, RecDate, operator,
				// hospital ID, operator.
				obj.CreateDatabaseParameter(6, out prmstr);
				prmstr[0].Value = RecDate;
				prmstr[1].Value = EmpID;
				prmstr[2].Value = RecDate;
				prmstr[3].Value = EmpID;
				prmstr[4].Value = p_strHopitalId;
				prmstr[5].Value = EmpID;

				// This result is overwritten by the next call without being checked. Only a thrown
				// exception stops the sequence.
				lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);

				//更新收费单(门诊站点对账)
				strCID = @"update t_opr_charge a
                                set a.recflag_int = 1,
                                    a.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 
                                    a.recemp_chr = ?                               
                             where a.status_int = 1                                  
                               and a.recflag_int = 0 
                               and a.operdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.operemp_chr = ?
                               and a.hjalririaid_chr = ?";

				obj.CreateDatabaseParameter(5, out prmstr);
				prmstr[0].Value = RecDate;
				prmstr[1].Value = EmpID;
				prmstr[2].Value = RecDate;
				prmstr[3].Value = EmpID;
				prmstr[4].Value = p_strHopitalId;

				// As with the invoice update, this must come after it, because it sets the
				// recflag_int that the invoice subquery filters on.
				lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);

				//更新重打发票(门诊站点对账)
				strCID = @"update t_opr_invoicerepeatprint t
                           set t.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                         where t.type_chr = '1'
                           and t.recdate_dat is null
                           and t.printdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and t.printemp_chr = ?
                           and t.hjalririaid_chr = ?";

				obj.CreateDatabaseParameter(4, out prmstr);
				prmstr[0].Value = RecDate;
				prmstr[1].Value = RecDate;
				prmstr[2].Value = EmpID;
				prmstr[3].Value = p_strHopitalId;

				// The reprint update's status is the value the method returns when no exception
				// occurs.
				lngRes = obj.lngExecuteParameterSQL(strCID, ref lngAffectedRows, prmstr);


			}
			catch (Exception ex)
			{
				string strError = ex.Message;
				clsLogText objLogTxt = new clsLogText();
				bool blnResult = objLogTxt.LogError(ex);
				lngRes = 0;
				// An exception thrown by any of the three updates rolls back all of them through
				// SetAbort.
				ContextUtil.SetAbort();
			}
			return lngRes;
		}

	}
}
