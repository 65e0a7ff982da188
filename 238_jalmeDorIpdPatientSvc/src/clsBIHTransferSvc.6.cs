/*
 * Carries out the server-side steps on an inpatient registration: editing its register fields,
 * moving it to another department and undoing that move, moving it to another bed, wrapping and
 * unwrapping a bed, and recording leave. Each public method first calls m_lngCheckCallPrivilege
 * and returns -1 on a negative result. Otherwise it runs a fixed chain of positional-parameter SQL
 * through one clsHRPTableService, and in most steps reads the affected-row count and throws to
 * stop the chain when a guarded row did not match. Every statement also filters on, or inserts,
 * the p_strHjalririaID argument. Current times come from clsHISBeInHjalririaNoTransation_Svc, and
 * the moves are logged through clsBIHCommonInfo_Svc.m_lngSaveTransferDetail with a numeric type
 * code.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Svc
{
	public partial class clsBIHTransferSvc : clsMiddleTierBase
	{
		#region 修改病人信息
		/// <summary>
		/// 修改病人信息
		/// </summary>
		[AutoComplete]		
		public long m_lngModifyRegInfo(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO objPatientVO,string p_strHjalririaID)
		{			
			long lngRes = 0;
			// The privilege check is passed this class and method name; any negative result
			// returns -1 before any database work is done.
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngModifyRegInfo");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
                // The table service is created before the try, so an exception from its
                // constructor is not caught by the handler below.
                clsHRPTableService clsHRPTableService = new clsHRPTableService();
                // The nine "?" marks are bound by position. objspa[0] to objspa[6] must follow the
                // SET columns in order, then the registration id and the hjalriria id for the
                // WHERE clause.
                string strSql = @"update t_opr_bih_register
                                   set casedoctor_chr = ?,
                                       diagnoseid_chr = ?,
                                       diagnose_vchr = ?,
                                       icd10diagid_vchr = ?,
                                       icd10diagtext_vchr = ?,
                                       state_int = ?,
                                       nursing_class = ?
                                 where registerid_chr = ? and hjalririaid_chr=?";

				try 
				{
					IDataParameter[] objspa = null;

					// Each statement gets its own CreateDatabaseParameter call whose count matches
					// its placeholders: 9 here, then 3 and 3 for the two later updates.
					clsHRPTableService.CreateDatabaseParameter(9, ref objspa);

					objspa[0].Value = objPatientVO.m_strCASEDOCTOR_CHR;
					objspa[1].Value = objPatientVO.m_strDIAGNOSEID_CHR;
					objspa[2].Value = objPatientVO.m_strDIAGNOSE_VCHR;
					objspa[3].Value = objPatientVO.m_strICD10DIAGID_VCHR;
					objspa[4].Value = objPatientVO.m_strICD10DIAGTEXT_VCHR;
					objspa[5].Value = objPatientVO.m_intSTATE_INT;	
					objspa[6].Value = objPatientVO.m_intNursingClass;
					objspa[7].Value = objPatientVO.m_strREGISTERID_CHR;
					objspa[8].Value=p_strHjalririaID;

					// lngRes is passed as the ref row-count argument, so this update's
					// affected-row count is written into it. No row check follows, so a
					// registration that matched nothing does not stop the method.
					clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngRes, objspa);

					strSql = @"update t_opr_bih_registerdetail t
   set t.avoirdupois_int = ?
 where t.registerid_chr = ? and t.hjalririaid_chr=?";
   
					clsHRPTableService.CreateDatabaseParameter(3, ref objspa);

					// Only the weight parameter gets an explicit DbType (Int32). The other
					// parameters take their type from the assigned value.
					objspa[0].DbType=System.Data.DbType.Int32;
					objspa[0].Value = objPatientVO.m_intWeight;
					objspa[1].Value = objPatientVO.m_strREGISTERID_CHR;
					objspa[2].Value=p_strHjalririaID;

					// The call writes the row count into lngRes through ref and then returns.
					// Because the assignment runs after the call, lngRes ends up holding the
					// return value, not the row count.
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngRes, objspa);

					string strSql2 = @"update t_bse_hisemr_relation
                           set hisinpatientdate = ?
                            where registerid_chr = ? and hjalririaid_chr=?";
   
					clsHRPTableService.CreateDatabaseParameter(3, ref objspa);

					// Convert.ToDateTime turns a null string into DateTime.MinValue. A string it
					// cannot parse throws FormatException, which the handler below logs, returning
					// -1.
					objspa[0].Value = Convert.ToDateTime(objPatientVO.m_strINAREADATE_DAT);
					objspa[1].Value = objPatientVO.m_strREGISTERID_CHR;
					objspa[2].Value=p_strHjalririaID;

					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql2, ref lngRes, objspa);                 

					// When the state is 0, ModifyPatientState is skipped. For any other state it
					// must return 1 or more, or the throw sends control to the handler.
					if (objPatientVO.m_intSTATE_INT != 0)
					{
						//增加病情信息
						lngRes = ModifyPatientState(p_objPrincipal, objPatientVO, p_strHjalririaID);

						if (lngRes < 1)
						{
							throw new Exception("修改病情记录失败！");
						}
					}
					// The nurse order text must be neither null nor empty. ModifyPatientNurse is
					// called with kind "1" here and "2" for the eat order below, both times with
					// the same VO.
					if (objPatientVO.m_strNurseOrderdic != null && objPatientVO.m_strNurseOrderdic !="")
					{
						//修改护理信息
						lngRes = ModifyPatientNurse(p_objPrincipal, "1", objPatientVO, p_strHjalririaID);

						if (lngRes < 1)
						{
							throw new Exception("修改护理信息失败！");
						}
					}
					if (objPatientVO.m_strEatOrderdic != null && objPatientVO.m_strEatOrderdic !="")
					{
						//修改饮食信息
						lngRes = ModifyPatientNurse(p_objPrincipal, "2", objPatientVO, p_strHjalririaID);

						if (lngRes < 1)
						{
							throw new Exception("修改饮食信息失败！");
						}
					}
					clsHRPTableService.Dispose();
				}
				catch (Exception objEx)
				{
					string strEx = objEx.Message;

					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
					// Every failure in the chain ends here: the exception is logged, the result
					// becomes -1, and ContextUtil.SetAbort votes against committing the current
					// COM+ transaction.
					lngRes = -1;
					ContextUtil.SetAbort();
				}
			}
			// A privilege failure returns -1. Otherwise the value is whatever the last executed
			// step left in lngRes, or -1 after a logged exception.
			return lngRes;
		}
		#endregion
				
		#region 转科登记
		/// <summary>
		/// 转科
		/// </summary>
		[AutoComplete]
		public long m_lngTurnOut(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord,string p_strHjalririaID)
		{
			// lngRes first holds the privilege result and is then overwritten step by step. The
			// returned value is the last step's result, or -1 from the handler.
			long lngRes = 0;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngTurnOut");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				// Frees the source bed. Only a row in status 2 that is held by this registration
				// matches, and it moves to status 1 with its area and registration cleared.
				string strSql = @"update t_bse_bed t1
                               set t1.status_int = 1,
                                   t1.areaid_chr = null,
                                   t1.bihregisterid_chr = null
                             where t1.status_int = 2
                               and t1.bedid_chr = ?
                               and t1.bihregisterid_chr = ? and t1.hjalririaid_chr=?";

				try 
				{/*将原床位设为空置状态，清空病区与住院床位的关系*/
					clsHRPTableService clsHRPTableService = new clsHRPTableService();
					long lngEffectRows = 0;
					IDataParameter[] objParams = null;

					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);

					objParams[0].Value = p_objRecord.m_strSOURCEBEDID_CHR;
					objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[2].Value=p_strHjalririaID;

					// lngEffectRows receives the row count. Zero means the bed was not held by
					// this registration in status 2, and the throw stops the transfer before any
					// transfer record is written.
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("转科:修改床位表失败！");
					}

					//新增转科记录
					lngRes = m_lngAddTransFast(p_objPrincipal, p_objRecord, true, p_strHjalririaID);
					// m_lngAddTransFast is called with true on this path and with false from the
					// bed-transfer paths. A result below 1 aborts.
					if (lngRes < 1)
					{
						throw new Exception("增加调转记录出错！");
					}
					//转科时清除包床标记
					m_lngUndoWarpBedByRegID(p_objPrincipal, p_objRecord.m_strREGISTERID_CHR,p_objRecord.m_strOPERATORID_CHR,p_strHjalririaID);

					// Moves the registration to the target department, clears its bed and sets
					// pstatus to 0. The WHERE clause requires status 1, the source department and
					// area, and a pstatus other than 0 or 3, so a second transfer-out of the same
					// registration matches no row.
					strSql = @"update t_opr_bih_register t1
                           set t1.deptid_chr = ?,
                               t1.bedid_chr = null,
                               t1.pstatus_int = 0
                         where t1.status_int = 1
                           and t1.registerid_chr = ?
                           and t1.deptid_chr = ?
                           and t1.areaid_chr = ?
                           and t1.pstatus_int not in (0, 3)  and t1.hjalririaid_chr=?";

					clsHISBeInHjalririaNoTransation_Svc clsHISBIHNoSvc = new clsHISBeInHjalririaNoTransation_Svc();
					// The server time is written into m_strMODIFY_DAT on the caller's VO as
					// yyyy-MM-dd HH:mm:ss. This happens after m_lngAddTransFast has already run
					// with the VO.
					p_objRecord.m_strMODIFY_DAT = clsHISBIHNoSvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");

					// The five parameters run in this order: target department (SET), registration
					// id, source department, source area, hjalriria id.
					clsHRPTableService.CreateDatabaseParameter(5, ref objParams);

					objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;
					objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[2].Value = p_objRecord.m_strSOURCEDEPTID_CHR;
					objParams[3].Value = p_objRecord.m_strSOURCEAREAID_CHR;
					objParams[4].Value = p_strHjalririaID;
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("修改入院登记表失败！");
					}

					clsBIHCommonInfo_Svc clsBIHCommSvc = new clsBIHCommonInfo_Svc();
					//转科
					lngRes = clsBIHCommSvc.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, 4, p_objRecord.m_strOPERATORID_CHR, p_objRecord.m_strSOURCEDEPTID_CHR, p_objRecord.m_strSOURCEAREAID_CHR, p_objRecord.m_strSOURCEBEDID_CHR, p_objRecord.m_strTARGETDEPTID_CHR, p_objRecord.m_strTARGETAREAID_CHR, p_objRecord.m_strTARGETBEDID_CHR, System.DateTime.MinValue, p_objRecord.m_strDES_VCHR, p_strHjalririaID);
					clsBIHCommSvc.Dispose();
					clsBIHCommSvc = null;
					// Only a negative result counts as failure for this call, while the other
					// steps treat anything below 1 as failure.
					if (lngRes < 0)
					{
						throw new Exception("增加详细调转记录出错！");
					}

					clsHRPTableService.Dispose();
					clsHRPTableService = null;
				}
				catch(Exception objEx)
				{
					string strEx = objEx.Message;

					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
					lngRes = -1;
					ContextUtil.SetAbort();
				}
			}
			return lngRes;
		}
		#endregion

		#region 取消转科登记
		/// <summary>
		/// 取消转科
		/// </summary>
		[AutoComplete]		
		public long m_lngUnDoTurnOut(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord,string p_strHjalririaID)
		{
			// The undo works only on a registration that m_lngTurnOut left at pstatus 0 and that
			// the target side has not yet changed.
			long lngRes = 0;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngUnDoTurnOut");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				try 
				{
					clsHRPTableService clsHRPTableService = new clsHRPTableService();
					long lngEffectRows = 0;
					IDataParameter[] objParams = null;

					// Puts the registration back into the source department and area, sets its bed
					// to the record's target bed id and its pstatus to 1. Only a row still at
					// status 1 and pstatus 0 matches.
					string strSql = @"update t_opr_bih_register
   set deptid_chr     = ?,
       areaid_chr     = ?,
       bedid_chr      = ?,
       pstatus_int    = 1
 where status_int = 1
   and pstatus_int = 0
   and registerid_chr = ? and hjalririaid_chr=?";

					clsHRPTableService.CreateDatabaseParameter(5, ref objParams);

					objParams[0].Value = p_objRecord.m_strSOURCEDEPTID_CHR;
					objParams[1].Value = p_objRecord.m_strSOURCEAREAID_CHR;
					objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
					objParams[3].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[4].Value = p_strHjalririaID;
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					// Zero rows means the registration is no longer at pstatus 0, which the
					// message reports as already received by the target ward.
					if (lngEffectRows < 1)
					{
						throw new Exception("该病人已经被转入病区接收！");
					}

					// Claims the record's target bed. It must be in status 1 and becomes status 2,
					// bound to this registration; zero rows means the bed is taken.
					strSql = @"update t_bse_bed t1
   set t1.status_int = 2, t1.bihregisterid_chr = ?
 where t1.status_int = 1
   and t1.bedid_chr = ? and t1.hjalririaid_chr=?";

					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);

					objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[1].Value = p_objRecord.m_strTARGETBEDID_CHR;
					objParams[2].Value = p_strHjalririaID;					
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("该床位已被占用！");
					}

					// The transfer row changes type_int to 1 only while its target bed is still
					// null, so a transfer that already has a receiving bed matches nothing and
					// throws.
					strSql = @"update t_opr_bih_transfer
   set type_int = 1
 where transferid_chr = ?
   and targetbedid_chr is null and hjalririaid_chr=?";

					clsHRPTableService.CreateDatabaseParameter(2, ref objParams);

					objParams[0].Value = p_objRecord.m_strTRANSFERID_CHR;
					objParams[1].Value = p_strHjalririaID;
                    lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("删除转区记录失败！该病人可能已经被转入病区接收,请刷新后操作!");
					}

					// Reopens only the newest status 3 row for this registration, picked by
					// max(modifydate_dat). The hjalriria id appears twice because the SQL has two
					// "?" marks, so the parameter order hjalriria, hjalriria, register follows the
					// placeholders. If the subquery finds no row, nothing is updated.
					strSql = @"update t_opr_bih_inpatienttransfer
   set status_int = 0
 where status_int = 3 and hjalririaid_chr=?
   and modifydate_dat = (select max(modifydate_dat)
                           from t_opr_bih_inpatienttransfer
                          where status_int = 3 and hjalririaid_chr=?
                            and registerid_chr = ?
                          group by registerid_chr)";

					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);

					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = p_objRecord.m_strREGISTERID_CHR;
					
					// This step checks lngRes, the call's return value, and not lngEffectRows. A
					// result below 1 disposes the table service and returns that result directly,
					// so neither the bed-transfer record nor the -4 detail is written.
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngRes < 1)
					{
						clsHRPTableService.Dispose();
						return lngRes;
					}

					//转床时记调转记录
					//转科转床不一样
					if (p_objRecord.m_strSOURCEBEDID_CHR != p_objRecord.m_strTARGETBEDID_CHR)
					{
						// A bed-transfer record is added only when the source and target bed ids
						// differ by ordinal string comparison. The flag is false here, as in
						// m_lngTurnBed.
						lngRes = m_lngAddTransFast(p_objPrincipal, p_objRecord, false, p_strHjalririaID);
						if (lngRes < 1)
						{
							throw new Exception("新增转床记录失败！");
						}
					}

					clsHRPTableService.Dispose();

					clsBIHCommonInfo_Svc clsBIHCommSvc = new clsBIHCommonInfo_Svc();
					// The -4 detail is written after the table service has been disposed. Its
					// result becomes the method's return value and is not checked.
					lngRes = clsBIHCommSvc.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, -4, p_objRecord.m_strOPERATORID_CHR, p_objRecord.m_strSOURCEDEPTID_CHR, p_objRecord.m_strSOURCEAREAID_CHR, p_objRecord.m_strSOURCEBEDID_CHR, p_objRecord.m_strTARGETDEPTID_CHR, p_objRecord.m_strTARGETAREAID_CHR, p_objRecord.m_strTARGETBEDID_CHR, System.DateTime.MinValue, string.Empty, p_strHjalririaID);
					clsBIHCommSvc.Dispose();
					clsBIHCommSvc = null;
				}
				catch (Exception objEx)
				{
					string strEx = objEx.Message;

					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
					lngRes = -1;
					ContextUtil.SetAbort();
				}
			}
			return lngRes;
		}
		#endregion

		#region 转床登记
		/// <summary>
		/// 转床
		/// </summary>
		[AutoComplete]		
		public long m_lngTurnBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord,string p_strHjalririaID)
		{
			long lngRes = 0;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngTurnBed");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				// The server time is fetched before the try, so an exception here is not logged by
				// the handler. It is stored on the VO before m_lngAddTransFast runs.
				clsHISBeInHjalririaNoTransation_Svc clsHISBIHNoSvc = new clsHISBeInHjalririaNoTransation_Svc();
				p_objRecord.m_strMODIFY_DAT = clsHISBIHNoSvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
				clsHISBIHNoSvc.Dispose();

				try 
				{
					// Releases the source bed with the same rule as in m_lngTurnOut: status 2 held
					// by this registration goes to 1 with its area and registration cleared.
					string strSql = @"update t_bse_bed t1
                               set t1.status_int = 1,
                                   t1.areaid_chr = null,
                                   t1.bihregisterid_chr = null
                             where t1.status_int = 2
                               and t1.bedid_chr = ?
                               and t1.bihregisterid_chr = ? and t1.hjalririaid_chr=?";

					clsHRPTableService clsHRPTableService = new clsHRPTableService();
					long lngEffectRows = 0;
					IDataParameter[] objParams = null;

					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);

					objParams[0].Value = p_objRecord.m_strSOURCEBEDID_CHR;
					objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[2].Value = p_strHjalririaID;
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("可能已经转出！");
					}

					// The target bed must be in status 1 or 6. It becomes status 2 bound to this
					// registration, and its areaid_chr is filled with the record's target
					// department id.
					strSql = @"update t_bse_bed t1
   set t1.status_int = 2, t1.areaid_chr = ?, t1.bihregisterid_chr = ?
 where (t1.status_int = 1 or t1.status_int = 6)
   and t1.bedid_chr = ? and t1.hjalririaid_chr=?";

					clsHRPTableService.CreateDatabaseParameter(4, ref objParams);

					objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;
					objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
					objParams[3].Value = p_strHjalririaID;
					
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);					

					// Zero rows means the target bed was in neither accepted status. The source
					// bed released above is rolled back only through the handler's SetAbort.
					if (lngEffectRows < 1)
					{
						throw new Exception("修改床位表失败！");
					}

					//转科转床不一样
					lngRes = m_lngAddTransFast(p_objPrincipal, p_objRecord, false, p_strHjalririaID);	
					
					if (lngRes < 1)
					{
						throw new Exception("增加调转记录失败！");
					}

					clsBIHCommonInfo_Svc clsBIHCommSvc = new clsBIHCommonInfo_Svc();

					// Logs the move with type code 3. In this method any result below 1 is a
					// failure.
					lngRes = clsBIHCommSvc.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, 3, p_objRecord.m_strOPERATORID_CHR, p_objRecord.m_strSOURCEDEPTID_CHR, p_objRecord.m_strSOURCEAREAID_CHR, p_objRecord.m_strSOURCEBEDID_CHR, p_objRecord.m_strTARGETDEPTID_CHR, p_objRecord.m_strTARGETAREAID_CHR, p_objRecord.m_strTARGETBEDID_CHR, System.DateTime.MinValue, p_objRecord.m_strDES_VCHR, p_strHjalririaID);
					clsBIHCommSvc.Dispose();
					clsBIHCommSvc = null;

					if (lngRes < 1)
					{
						throw new Exception("增加病人在院调转详细信息失败！");
					}

					// Moves the registration's bed only while status is 1, area and bed still
					// match the source, and pstatus is neither 0 nor 3. A registration left at
					// pstatus 0 by m_lngTurnOut therefore cannot change bed here.
					strSql = @"update t_opr_bih_register t1
                               set t1.bedid_chr = ?
                             where t1.status_int = 1
                               and t1.registerid_chr = ?
                               and t1.areaid_chr = ?
                               and t1.bedid_chr = ?
                               and t1.pstatus_int not in (0, 3) and t1.hjalririaid_chr=?";

					// The parameters run in this order: target bed (SET), registration id, source
					// area, source bed, hjalriria id.
					clsHRPTableService.CreateDatabaseParameter(5, ref objParams);

					objParams[0].Value = p_objRecord.m_strTARGETBEDID_CHR;
					objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[2].Value = p_objRecord.m_strSOURCEAREAID_CHR;
					objParams[3].Value = p_objRecord.m_strSOURCEBEDID_CHR;	
					objParams[4].Value = p_strHjalririaID;
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);					
					
					if (lngEffectRows < 1)
					{
						throw new Exception("修改入院登记信息失败！");
					}

					clsHRPTableService.Dispose();
					clsHRPTableService = null;
				}
				catch(Exception objEx)
				{
					string strEx = objEx.Message;

					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
					lngRes = -1;
					ContextUtil.SetAbort();
				}
			}
			return lngRes;
		}
		#endregion

		#region 包床登记
		/// <summary>
		/// 包床登记
		/// </summary>
		[AutoComplete]		
		public long m_lngWarpBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strBedID, string p_strOperateID, string p_strHjalririaID)
		{
			long lngRes = 0;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngWarpBed");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				try 
				{
					clsHRPTableService clsHRPTableService = new clsHRPTableService();
					long lngEffectRows = 0;
					IDataParameter[] objParams = null;
					//包床关系表
					string strSql = @"insert into t_opr_bih_wrapbed
                                      (seq_int, registerid_chr, bedid_chr,hjalririaid_chr)
                                    values
                                      (seq_t_opr_bih_wrapbed.nextval, ?, ?,?)
                                    ";

					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);
   
					objParams[0].Value = p_strRegisterID;
					objParams[1].Value = p_strBedID;
					objParams[2].Value = p_strHjalririaID;

					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("新增包床记录失败！");
					}
					clsHISBeInHjalririaNoTransation_Svc clsHISBIHNoSvc = new clsHISBeInHjalririaNoTransation_Svc();
					// The time is formatted to whole seconds and parsed back below, so start_dat
					// carries no fractions of a second. For example, 10:15:30.842 is stored as
					// 10:15:30.
					string strCurrentDate = clsHISBIHNoSvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
					clsHISBIHNoSvc.Dispose();
					//包床记录
					strSql = @"insert into t_opr_bih_warpbedhistory
                              (seq_int, registerid_chr, bedid_chr, start_dat, startoperatorid_chr,hjalririaid_chr)
                            values
                              (seq_t_opr_bih_warpbedhistory.nextval, ?, ?, ?, ?,?)
                            ";

					clsHRPTableService.CreateDatabaseParameter(5, ref objParams);

					objParams[0].Value = p_strRegisterID;
					objParams[1].Value = p_strBedID;
					objParams[2].Value = Convert.ToDateTime(strCurrentDate);
					objParams[3].Value = p_strOperateID;
					objParams[4].Value = p_strHjalririaID;

					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("新增包床历史记录失败！");
					}

					//修改转科记录,记录包床信息
					strSql = @"select a.deptid_chr, a.areaid_chr, a.bedid_chr
  from t_opr_bih_register a
 where a.registerid_chr = ? and a.hjalririaid_chr=?";
					clsHRPTableService.CreateDatabaseParameter(2, ref objParams);

					objParams[0].Value = p_strRegisterID;
					objParams[1].Value = p_strHjalririaID;

					System.Data.DataTable dtbBed=new DataTable();

					lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbBed, objParams);
					
					if(dtbBed.Rows.Count>0)
					{
						string strDeptID=string.Empty;
						string strAreaID=string.Empty;
						string strBedID=string.Empty;

						// A DBNull column leaves its string empty, and the empty string is passed
						// on to the detail call.
						if(dtbBed.Rows[0]["deptid_chr"] != System.DBNull.Value)
							strDeptID=dtbBed.Rows[0]["deptid_chr"].ToString();

						if(dtbBed.Rows[0]["areaid_chr"] != System.DBNull.Value)
							strAreaID=dtbBed.Rows[0]["areaid_chr"].ToString();

						if(dtbBed.Rows[0]["bedid_chr"] != System.DBNull.Value)
							strBedID=dtbBed.Rows[0]["bedid_chr"].ToString();

						//调转详细
						clsBIHCommonInfo_Svc clsBIHCommSvc = new clsBIHCommonInfo_Svc();

						// Type code 11, with the same department and area on both sides. Only the
						// target bed differs: it is the wrapped bed p_strBedID, while the source
						// bed is the patient's own bed.
						lngRes = clsBIHCommSvc.m_lngSaveTransferDetail(null, p_strRegisterID,11, p_strOperateID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, p_strBedID, System.DateTime.MinValue, string.Empty, p_strHjalririaID);
						clsBIHCommSvc.Dispose();
						clsBIHCommSvc = null;

						if (lngRes < 0)
						{
							throw new Exception("增加调转详细记录失败！");
						}
					}

					//修改床位记录
					strSql = @"update t_bse_bed
                               set status_int = 4
                             where (status_int = 1 or status_int = 6)
                               and bedid_chr = ? and hjalririaid_chr=?
                            ";

					clsHRPTableService.CreateDatabaseParameter(2, ref objParams);

					objParams[0].Value = p_strBedID;
					objParams[1].Value = p_strHjalririaID;

					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("床位被占用！");
					}

					clsHRPTableService.Dispose();
				}
				catch (Exception objEx)
				{
					// This handler only logs. It neither sets lngRes to -1 nor calls
					// ContextUtil.SetAbort.
					string strEx = objEx.Message;
					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
				}
			}
			// After a caught exception the value returned is whatever lngRes held from the last
			// completed step.
			return lngRes;
		}
		#endregion

		#region 取消包床
		/// <summary>
		/// 取消包床
		/// </summary>
		[AutoComplete]		
		public long m_lngUndoWarpBed(IPrincipal p_objPrincipal, string p_strBedID, string p_strOperateID, string p_strHjalririaID)
		{
			long lngRes = 0;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngUndoWarpBed");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				try 
				{
					string strSQL = string.Empty;

					clsHRPTableService clsHRPTableService = new clsHRPTableService();
					long lngEffectRows = 0;
					// Works by bed id alone, with no registration argument. The registration is
					// looked up from the wrap table.
					IDataParameter[] objParams = null;
				
					// Finds the in-hjalriria (status 1) registration holding a wrap on this bed.
					// Only the first row is used.
					strSQL = @"select b.registerid_chr, b.deptid_chr, b.areaid_chr, b.bedid_chr
  from t_opr_bih_wrapbed a, t_opr_bih_register b
 where a.registerid_chr = b.registerid_chr
   and b.status_int = 1
   and a.bedid_chr = ?  and a.hjalririaid_chr=?  and b.hjalririaid_chr=?";
					
					// The hjalriria id is bound twice because the join filters both tables on it.
					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);
					objParams[0].Value = p_strBedID;
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = p_strHjalririaID;

					System.Data.DataTable dtbBed=new DataTable();

					lngRes = clsHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbBed, objParams);
					
					// When no status 1 registration holds the wrap, no -11 detail is written, but
					// the wrap rows are still deleted below.
					if(dtbBed.Rows.Count>0)
					{
						string strRegID=string.Empty;
						string strDeptID=string.Empty;
						string strAreaID=string.Empty;
						string strBedID=string.Empty;

						if(dtbBed.Rows[0]["registerid_chr"] != System.DBNull.Value)
							strRegID=dtbBed.Rows[0]["registerid_chr"].ToString();

						if(dtbBed.Rows[0]["deptid_chr"] != System.DBNull.Value)
							strDeptID=dtbBed.Rows[0]["deptid_chr"].ToString();

						if(dtbBed.Rows[0]["areaid_chr"] != System.DBNull.Value)
							strAreaID=dtbBed.Rows[0]["areaid_chr"].ToString();

						if(dtbBed.Rows[0]["bedid_chr"] != System.DBNull.Value)
							strBedID=dtbBed.Rows[0]["bedid_chr"].ToString();

						//调转详细
						clsBIHCommonInfo_Svc clsBIHCommSvc = new clsBIHCommonInfo_Svc();

						// Type code -11 reverses the 11 written by m_lngWarpBed. Department and
						// area are the same on both sides, and the registration id comes from the
						// query row.
						lngRes = clsBIHCommSvc.m_lngSaveTransferDetail(null, strRegID,-11, p_strOperateID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, p_strBedID, System.DateTime.MinValue, string.Empty, p_strHjalririaID);
						clsBIHCommSvc.Dispose();
						clsBIHCommSvc = null;

						if (lngRes < 0)
						{
							throw new Exception("增加撤消包床记录失败!");
						}
					}
					
					// Deletes every wrap row for this bed under the hjalriria id. Zero rows means
					// the wrap was already undone.
					strSQL = @"delete from t_opr_bih_wrapbed where bedid_chr = ?  and hjalririaid_chr=?";

					clsHRPTableService.CreateDatabaseParameter(2, ref objParams);

					objParams[0].Value = p_strBedID;
					objParams[1].Value = p_strHjalririaID;
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSQL, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("删除包床记录失败！该病人可能已经撤消包床");
					}

					clsHISBeInHjalririaNoTransation_Svc clsHISBIHNoSvc = new clsHISBeInHjalririaNoTransation_Svc();
					string strCurrentDate = clsHISBIHNoSvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
					clsHISBIHNoSvc.Dispose();

					//结束包床历史
					strSQL = @"update t_opr_bih_warpbedhistory
                               set end_dat = ?, endoperatorid_chr = ?
                             where bedid_chr = ?
                               and endoperatorid_chr is null  and hjalririaid_chr=?
                            ";

					clsHRPTableService.CreateDatabaseParameter(4, ref objParams);

					objParams[0].Value = Convert.ToDateTime(strCurrentDate);
					objParams[1].Value = p_strOperateID;
					objParams[2].Value = p_strBedID;
					objParams[3].Value = p_strHjalririaID;
					
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSQL, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("修改包床历史记录失败！该病人可能已经撤消包床");
					}

					//修改床位记录
					strSQL = @"update t_bse_bed
                               set status_int = 1,
                                   areaid_chr = null
                             where status_int = 4
                               and bedid_chr = ?  and hjalririaid_chr=?";

					clsHRPTableService.CreateDatabaseParameter(2, ref objParams);

					objParams[0].Value = p_strBedID;
					objParams[1].Value = p_strHjalririaID;

					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSQL, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("修改床位表失败！该病人可能已经撤消包床");
					}

					clsHRPTableService.Dispose();
				}
				catch (Exception objEx)
				{
					string strEx = objEx.Message;

					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
				}
			}
			// As in m_lngWarpBed, an exception is only logged, and the return value is what the
			// last completed step left in lngRes.
			return lngRes;
		}
		#endregion

		#region 病人请假登记
		/// <summary>
		/// 病人请假登记
		/// </summary>
		[AutoComplete]
		public long m_lngHoliday(IPrincipal p_objPrincipal, clsHolidayRecord_VO p_objRecord,string p_strHjalririaID)
		{
			long lngRes = 0;
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngHoliday");
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				try 
				{
					clsHRPTableService clsHRPTableService = new clsHRPTableService();
					long lngEffectRows = 0;
					IDataParameter[] objParams = null;
					//新增病人请假记录
					clsHISBeInHjalririaNoTransation_Svc clsHISBIHNoSvc = new clsHISBeInHjalririaNoTransation_Svc();
					// The current server time is cut to whole seconds before it becomes
					// create_dat.
					string strCurrentDate = clsHISBIHNoSvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
					clsHISBIHNoSvc.Dispose();

					// seq_t_opr_bih_holidayrecord.nextval supplies seqid_int. The seven "?" marks
					// follow the column list from registerid_chr to hjalririaid_chr.
					string strSql = @"insert into t_opr_bih_holidayrecord
                                      (seqid_int,
                                       registerid_chr,
                                       create_dat,
                                       creatorid_chr,
                                       start_dat,
                                       holidays_int,
                                       status_int,hjalririaid_chr)
                                    values
                                      (seq_t_opr_bih_holidayrecord.nextval, ?, ?, ?, ?, ?, ?,?)
                                    ";

					clsHRPTableService.CreateDatabaseParameter(7, ref objParams);

					objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[1].Value = Convert.ToDateTime(strCurrentDate);
					objParams[2].Value = p_objRecord.m_strCREATORID_CHR;
					objParams[3].Value = p_objRecord.m_datSTART_DAT;
					objParams[4].Value = p_objRecord.m_intHOLIDAYS_INT;
					objParams[5].Value = p_objRecord.m_intSTATUS_INT;
					objParams[6].Value = p_strHjalririaID;
					
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);

					if (lngEffectRows < 1)
					{
						throw new Exception("新增请假记录失败！");
					}

					//修改入院登记表
					strSql = @"update t_opr_bih_register
                               set pstatus_int = 4
                             where pstatus_int = 1
                               and registerid_chr = ?
                               and bedid_chr = ? and hjalririaid_chr=? 
                            ";

					clsHRPTableService.CreateDatabaseParameter(3, ref objParams);

					objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
					objParams[1].Value = p_objRecord.m_strBedID;
					objParams[2].Value = p_strHjalririaID;
					
					lngRes = clsHRPTableService.lngExecuteParameterSQL(strSql, ref lngEffectRows, objParams);
					
					if (lngEffectRows < 1)
					{
						throw new Exception("该病人不符合请假条件,修改入院登记表失败！");
					}

					//请假时清除包床标记
					m_lngUndoWarpBedByRegID(p_objPrincipal, p_objRecord.m_strREGISTERID_CHR,p_objRecord.m_strCREATORID_CHR,p_strHjalririaID);
					// The table service is disposed before the detail call, which uses its own
					// clsBIHCommonInfo_Svc.
					clsHRPTableService.Dispose();
					clsHRPTableService = null;

					//修改转科记录,记录请假信息
					clsBIHCommonInfo_Svc clsBIHCommSvc = new clsBIHCommonInfo_Svc();
					// Type code 6, with the same department, area and bed as source and target.
					// The leave start date is passed instead of DateTime.MinValue, and its result
					// becomes the return value without a check.
					lngRes = clsBIHCommSvc.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, 6, p_objRecord.m_strCREATORID_CHR,
						p_objRecord.m_strDeptID, p_objRecord.m_strAreaID, p_objRecord.m_strBedID, 
						p_objRecord.m_strDeptID, p_objRecord.m_strAreaID, p_objRecord.m_strBedID, 
						p_objRecord.m_datSTART_DAT, string.Empty, p_strHjalririaID);

					clsBIHCommSvc.Dispose();
					clsBIHCommSvc = null; 
				}
				catch(Exception objEx)
				{
					string strEx = objEx.Message;

					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
				}
			}
			// The handler above only logs, so after an exception the return value is whatever the
			// last completed step stored in lngRes.
			return lngRes;
		}
		#endregion
	}//end class
}
