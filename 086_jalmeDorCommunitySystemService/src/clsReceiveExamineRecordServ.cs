/*
 * Reads and writes receive-examine records for one inhabitant, keeping a main table row per record
 * and a history table that gets a full row on every insert and update. Each public method first
 * checks the caller's privilege, then binds values to the ? placeholders by position through
 * clsHRPTableService, runs the SQL and disposes the service. Deleting only sets status_int to 0,
 * and the list and lookup queries read rows with status_int = 1. Results follow one convention: a
 * value above 0 is success, and 0 or a negative privilege code is failure. Insert and update call
 * SetAbort on error, which votes to roll back the surrounding COM+ transaction.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data.SqlClient;

using jalmeDor;
using jalmeDor.CommunitySystemVO;  

namespace jalmeDor.CommunitySystemService
{
	#region 接受检查记录

	/// <summary>
	/// 接收检查记录服务。
	/// </summary>
	[global::System.EnterpriseServices.Transaction(TransactionOption.Required),
		global::System.EnterpriseServices.ObjectPooling(true)]
	public class clsReceiveExamineRecordServ:Base.MiddleTier.clsMiddleTierBase
	{
		#region 公共方法
		#region 查询接收检查记录
		/// <summary>
		/// 查询接收检查记录
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetReceiveExamineRecords(IPrincipal p_objPrincipal,string p_strInhabitantID,out clsReceiveExamineRecord[] p_objRecordArr)
		{
			long lngRes = 0;
			p_objRecordArr = null;
			// An empty or null inhabitant id returns 0 with p_objRecordArr null, and neither the
			// privilege check nor the database is touched.
			if (string.IsNullOrEmpty(p_strInhabitantID))
			{
				return lngRes;
			}
			// A record is returned once, joined to its earliest history row, and createdate_dat
			// comes from that row. A record with no history row is left out.
			string strSQL = @"select a.seqid_int,a.inhabitantcode_chr,a.zgzl_vchr,a.kgzl_vchr,a.pg_vchr,a.czjh_vchr,a.receivedate_dat,c.createdate_dat,a.createdoctorid_chr ,b.lastname_vchr
                                from t_cs_receiveexaminerecord a,t_bse_employee b
                                     ,t_cs_receiverecord_history c
                                where a.createdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ?
                                      and c.seqid_int = a.seqid_int
                                      and c.modifydate_dat = (select min(h.modifydate_dat) from t_cs_receiverecord_history h where h.seqid_int = a.seqid_int)
                                      and a.status_int = 1
                                order by a.receivedate_dat desc";
			
			
			
			try
			{
				// The privilege check runs before any database work, and a result of 0 or below is
				// returned unchanged as the method's result.
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngGetReceiveExamineRecords");
				if (lngRes <= 0) 
				{
					return lngRes;
				}

				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar  = null;
				// Parameters bind by position, so the order of objPar must follow the order of the
				// ? marks in the SQL. This query has only one.
				objHRPServ.CreateDatabaseParameter(1,out objPar) ;
				objPar[0].Value = p_strInhabitantID;
				DataTable dtbRecord = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbRecord, objPar);
				objHRPServ.Dispose();
				objHRPServ = null;
				// The array is built only when the query succeeded and returned rows. With no
				// rows, p_objRecordArr stays null rather than empty, even though the result is
				// positive.
				if (lngRes > 0 && dtbRecord.Rows.Count > 0)
				{
					p_objRecordArr = new clsReceiveExamineRecord[dtbRecord.Rows.Count];
					DataRow dr = null;
					for (int i = 0 ; i < dtbRecord.Rows.Count ; i ++)
					{
						// Rows keep the query's order, with the newest receive date first.
						dr = dtbRecord.Rows[i];
						p_objRecordArr[i] = new clsReceiveExamineRecord();
						p_objRecordArr[i].m_intSEQID_INT		= Convert.ToInt32(dr["seqid_int"]);
						p_objRecordArr[i].m_strINHABITANTCODE_CHR	= dr["inhabitantcode_chr"].ToString();
						p_objRecordArr[i].m_strZGZL_VCHR		= dr["zgzl_vchr"].ToString();
						p_objRecordArr[i].m_strKGZL_VCHR		= dr["kgzl_vchr"].ToString();
						p_objRecordArr[i].m_strPG_VCHR			= dr["pg_vchr"].ToString();
						p_objRecordArr[i].m_strCZJH_VCHR		= dr["czjh_vchr"].ToString();
						p_objRecordArr[i].m_strCREATEDOCTORID_CHR	= dr["createdoctorid_chr"].ToString();
                        p_objRecordArr[i].m_strCREATEDOCTORNAME_VCHR = dr["lastname_vchr"].ToString(); //医生姓名
                        // Dates are read back by turning the column into a string and parsing it
                        // again with the current culture.
                        p_objRecordArr[i].m_dtmRECEIVEDATE_DAT = Convert.ToDateTime(dr["receivedate_dat"].ToString()); //检查时间
						p_objRecordArr[i].m_dtmCREATEDATE_DAT	= Convert.ToDateTime(dr["createdate_dat"].ToString());
					}
				}
			}
			catch (Exception objEx)
			{
				// Exceptions are logged and not rethrown, and the method returns lngRes as it
				// stood at that point. Unlike insert and update, this read calls no SetAbort.
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);
			}
			return lngRes;
		}
		#endregion

		#region 插入接收检查记录
		/// <summary>
		/// 插入接收检查记录
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_objRecord"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngInsertReceiveExamineRecord(IPrincipal p_objPrincipal,clsReceiveExamineRecord p_objRecord,string p_strHjalririaID,out int p_intSeqID)
		{
			long lngRes = 0;
			p_intSeqID = 0;
			// A null record returns 0 and leaves p_intSeqID at 0.
			if (p_objRecord == null) 
			{
				return lngRes;
			}
			// createdate_dat comes from the database's sysdate, not from the record passed in.
			string strSQL = @"insert into t_cs_receiveexaminerecord 
                    (seqid_int,inhabitantcode_chr,zgzl_vchr,kgzl_vchr,pg_vchr,czjh_vchr,receivedate_dat,createdate_dat,createdoctorid_chr) 
                    values (?,?,?,?,?,?,?,sysdate,?)";
			try
			{
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngInsertReceiveExamineRecord");
				if (lngRes <= 0) 
				{
					return lngRes;
				}
				//得到序列值
				lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,"seq_cs_receiveexaminerecord",out p_intSeqID);
				if (lngRes <= 0) 
				{
					return lngRes;
				}

				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar  = null;
				// There are eight parameters for the eight ? marks. createdate_dat is not among
				// them because sysdate fills it.
				objHRPServ.CreateDatabaseParameter(8,out objPar) ;
				objPar[0].Value = p_intSeqID;
				objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				objPar[2].Value = p_objRecord.m_strZGZL_VCHR;
				objPar[3].Value = p_objRecord.m_strKGZL_VCHR;
				objPar[4].Value = p_objRecord.m_strPG_VCHR;
				objPar[5].Value = p_objRecord.m_strCZJH_VCHR;
				// DbType is set to DateTime so the receive date is bound as a date type.
				objPar[6].DbType = DbType.DateTime;
				objPar[6].Value = p_objRecord.m_dtmRECEIVEDATE_DAT;
				objPar[7].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

				long lngRowAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPar);
				
				// This first history row is the one m_lngGetReceiveExamineRecords joins as the
				// earliest row. Its createdate_dat and modifydate_dat both come from sysdate at
				// insert time.
				strSQL = @"insert into t_cs_receiverecord_history
                    (seqid_int,inhabitantcode_chr,zgzl_vchr,kgzl_vchr,pg_vchr,czjh_vchr,receivedate_dat,createdate_dat,createdoctorid_chr,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,sysdate,?,?,sysdate)";
				// The parameter array is created again with nine slots. The extra last slot
				// carries the modifying user.
				objHRPServ.CreateDatabaseParameter(9,out objPar);
				objPar[0].Value = p_intSeqID;
				objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				objPar[2].Value = p_objRecord.m_strZGZL_VCHR;
				objPar[3].Value = p_objRecord.m_strKGZL_VCHR;
				objPar[4].Value = p_objRecord.m_strPG_VCHR;
				objPar[5].Value = p_objRecord.m_strCZJH_VCHR;
				objPar[6].DbType = DbType.DateTime;
				objPar[6].Value = p_objRecord.m_dtmRECEIVEDATE_DAT;
				objPar[7].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				objPar[8].Value = p_objRecord.m_strMODIFYUSERID_CHR;
				// The method's result is now the result of the history insert.
				lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPar);
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			catch (Exception objEx)
			{
				// On any exception, p_intSeqID is reset to 0 and the result to 0. SetAbort then
				// votes to abort the COM+ transaction that the Transaction attribute requires.
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);
				lngRes = 0;
				p_intSeqID = 0;
				ContextUtil.SetAbort();
			}
			finally 
			{
				// Setting the parameter to null changes only this method's copy of the reference,
				// not the caller's object.
				p_objRecord = null;
			}
			return lngRes;
		}
		#endregion

		#region 修改接收检查记录
		/// <summary>
		/// 修改接收检查记录
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_objRecord"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngUpdateReceiveExamineRecord(IPrincipal p_objPrincipal,clsReceiveExamineRecord p_objRecord)
		{
			long lngRes = 0;
			// A null record returns 0 without a privilege check.
			if (p_objRecord == null) 
			{
				return lngRes;
			}
			// Only the editable fields change. inhabitantcode_chr, createdate_dat and
			// createdoctorid_chr keep their stored values, and modifydate_dat is set from sysdate.
			string strSQL = @"update t_cs_receiveexaminerecord 
                                set  zgzl_vchr = ?,
                                     kgzl_vchr = ?,
                                     pg_vchr = ?,
                                     czjh_vchr = ?,
                                     receivedate_dat = ?,
                                     modifyuserid_chr = ?,
                                     modifydate_dat = sysdate
                                where seqid_int = ?";
			try
			{
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngUpdateReceiveExamineRecord");
				if (lngRes <= 0) 
				{
					return lngRes;
				}

				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar  = null;
				// There are seven parameters in the order of the ? marks: four text fields, the
				// receive date, the modifying user, then the key used in the where clause.
				objHRPServ.CreateDatabaseParameter(7,out objPar) ;
				objPar[0].Value = p_objRecord.m_strZGZL_VCHR;
				objPar[1].Value = p_objRecord.m_strKGZL_VCHR;
				objPar[2].Value = p_objRecord.m_strPG_VCHR;
				objPar[3].Value = p_objRecord.m_strCZJH_VCHR;
				objPar[4].DbType = DbType.DateTime;
				objPar[4].Value = p_objRecord.m_dtmRECEIVEDATE_DAT;
				objPar[5].Value = p_objRecord.m_strMODIFYUSERID_CHR;
				objPar[6].Value = p_objRecord.m_intSEQID_INT;
				long lngRowAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPar);
				// If the update fails or matches no row, no history row is written. A failed call
				// returns its own code, while a call that ran but changed no row returns 0. For
				// example, a positive lngRes with lngRowAffected 0 gives a result of 0.
				if (lngRes <= 0 || lngRowAffected <= 0)
				{
					objHRPServ.Dispose();
					return lngRes <= 0 ? lngRes : 0;
				}

				// Every successful update adds a full snapshot stamped with sysdate. Here
				// createdate_dat is taken from the record passed in, so the history row holds
				// whatever creation date the caller supplied.
				strSQL = @"insert into t_cs_receiverecord_history
                    (seqid_int,inhabitantcode_chr,zgzl_vchr,kgzl_vchr,pg_vchr,czjh_vchr,receivedate_dat,createdate_dat,createdoctorid_chr,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,sysdate)";
				// There are ten parameters, because this statement also binds createdate_dat,
				// which the insert path fills with sysdate instead.
				objHRPServ.CreateDatabaseParameter(10,out objPar);
				objPar[0].Value = p_objRecord.m_intSEQID_INT;
				objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				objPar[2].Value = p_objRecord.m_strZGZL_VCHR;
				objPar[3].Value = p_objRecord.m_strKGZL_VCHR;
				objPar[4].Value = p_objRecord.m_strPG_VCHR;
				objPar[5].Value = p_objRecord.m_strCZJH_VCHR;
				objPar[6].DbType = DbType.DateTime;
				objPar[6].Value = p_objRecord.m_dtmRECEIVEDATE_DAT;
				objPar[7].DbType = DbType.DateTime;
				objPar[7].Value = p_objRecord.m_dtmCREATEDATE_DAT;
				objPar[8].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				objPar[9].Value = p_objRecord.m_strMODIFYUSERID_CHR;
				lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPar);
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			catch (Exception objEx)
			{
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);
				lngRes = 0;
				ContextUtil.SetAbort();
			}
			finally 
			{
				p_objRecord = null;
			}
			return lngRes;
		}
		#endregion


		#region 删除接收检查记录
		/// <summary>
		/// 删除接收检查记录
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_intSeqID"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngDelReceiveExamineRecord(IPrincipal p_objPrincipal, int p_intSeqID,string p_strDelDoctorID)
		{
			long lngRes = 0;
			// Deleting is soft. status_int becomes 0, which hides the row from the queries here
			// that filter on status_int = 1, and the delete time and user are recorded on the same
			// row. History rows are left as they are.
			string strSQL = "update t_cs_receiveexaminerecord set status_int = 0,modifydate_dat = sysdate,deleteuserid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
			try
			{
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngDelReceiveExamineRecord");
				if (lngRes <= 0) 
				{
					return lngRes;
				}


				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar  = null;
				objHRPServ.CreateDatabaseParameter(2,out objPar) ;
				// The deleting doctor's id goes first and the key second, to match the order of
				// the ? marks.
				objPar[0].Value = p_strDelDoctorID;
				objPar[1].Value = p_intSeqID;
				long lngRowAffected = -1;
                // The method returns the execution result as it is, and the affected row count is
                // not examined.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowAffected, objPar);
				objHRPServ.Dispose();
				objHRPServ = null;

			}
			catch (Exception objEx)
			{
				// Errors are logged and the method returns lngRes as it was, with no SetAbort
				// call.
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);
				objLog = null;
			}

			return lngRes;
		}
		#endregion


		#region 得到接收检查时间列表
		/// <summary>
		/// Lists the receive dates of an inhabitant's active records as yyyy-MM-dd strings. The SQL
		/// has no order by, so they come in the order the database returns them. Two records on the
		/// same day give two equal strings.
		/// </summary>
		[AutoComplete]
		public long m_lngGetReceiveExamineDateList(IPrincipal p_objPrincipal,string p_strInhabitantID,out string[] p_strDateListArr)
		{
			long lngRes = 0;
			p_strDateListArr = null;
			// An empty inhabitant id returns 0 with p_strDateListArr null.
			if (string.IsNullOrEmpty(p_strInhabitantID))
			{
				return lngRes;
			}
			string strSQL = @"select receivedate_dat from t_cs_receiveexaminerecord
                                where inhabitantcode_chr = ?
                                      and status_int = 1";
			try
			{
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngGetReceiveExamineDateList");
				if (lngRes <= 0) 
				{
					return lngRes;
				}

				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar  = null;
				objHRPServ.CreateDatabaseParameter(1,out objPar) ;
				objPar[0].Value = p_strInhabitantID;
				DataTable dtbRecord = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbRecord, objPar);
				objHRPServ.Dispose();
				objHRPServ = null;
				// The array is built only when rows came back. Otherwise p_strDateListArr stays
				// null.
				if (lngRes > 0 && dtbRecord.Rows.Count > 0)
				{
					p_strDateListArr = new string[dtbRecord.Rows.Count];
					DataRow dr = null;
					for (int i = 0 ; i < dtbRecord.Rows.Count ; i ++)
					{
						dr = dtbRecord.Rows[i];
						// The time part is dropped here. m_lngGetReceiveExamineRecordByDate compares
						// by day, so these strings still find records stored at any time.
						p_strDateListArr[i] = Convert.ToDateTime(dr[0].ToString()).ToString("yyyy-MM-dd");
					}
				}

			}
			catch (Exception objEx)
			{
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);
			}
			finally 
			{
				// Clearing the parameter affects only the local copy.
				p_strInhabitantID = null;
			}
			return lngRes;
		}
		#endregion


		#region 根据日期查询接收检查记录
		/// <summary>
		/// 根据日期查询接收检查记录
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetReceiveExamineRecordByDate(IPrincipal p_objPrincipal,string p_strInhabitantID,string p_strReceiveExamineDate,out clsReceiveExamineRecord p_objRecord)
		{
			long lngRes = 0;
			p_objRecord = null;
			// Both the inhabitant id and the date string are required. If either is empty, the
			// method returns 0 and p_objRecord stays null.
			if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strReceiveExamineDate))
			{
				return lngRes;
			}
			// receivedate_dat is compared by day only, so a date string with no time matches
			// records stored at any time on that day.
			string strSQL = @"select seqid_int,inhabitantcode_chr,zgzl_vchr,kgzl_vchr,pg_vchr,czjh_vchr,receivedate_dat,createdoctorid_chr,lastname_vchr
                                from t_cs_receiveexaminerecord a,t_bse_employee b
                                where a.createdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ? and trunc(a.receivedate_dat) = trunc(?)
                                      and a.status_int = 1";
			try
			{
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngGetReceiveExamineRecordByDate");
				if (lngRes <= 0) 
				{
					return lngRes;
				}

				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar  = null;
				objHRPServ.CreateDatabaseParameter(2,out objPar) ;
				objPar[0].Value = p_strInhabitantID;
				objPar[1].DbType = DbType.DateTime;
				// The date string is parsed with the current culture. A yyyy-MM-dd string from
				// m_lngGetReceiveExamineDateList parses to midnight of that day, which trunc then
				// matches. A string that cannot be parsed throws, is logged, and leaves
				// p_objRecord null.
				objPar[1].Value = Convert.ToDateTime(p_strReceiveExamineDate);
				DataTable dtbRecord = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbRecord, objPar);
				objHRPServ.Dispose();
				objHRPServ = null;
				if (lngRes > 0 && dtbRecord.Rows.Count > 0)
				{
					p_objRecord = new clsReceiveExamineRecord();
					DataRow dr = null;
					// Only the first row is used. If several active records fall on the same day,
					// which one comes first depends on the database, since the query has no order
					// by.
					dr = dtbRecord.Rows[0];
					p_objRecord = new clsReceiveExamineRecord();
					p_objRecord.m_intSEQID_INT = Convert.ToInt32(dr["seqid_int"]);
					p_objRecord.m_strINHABITANTCODE_CHR = dr["inhabitantcode_chr"].ToString();
					p_objRecord.m_strZGZL_VCHR = dr["zgzl_vchr"].ToString();
					p_objRecord.m_strKGZL_VCHR = dr["kgzl_vchr"].ToString();
					p_objRecord.m_strPG_VCHR = dr["pg_vchr"].ToString();
					p_objRecord.m_strCZJH_VCHR = dr["czjh_vchr"].ToString();
					p_objRecord.m_strCREATEDOCTORID_CHR = dr["createdoctorid_chr"].ToString();
					p_objRecord.m_strCREATEDOCTORNAME_VCHR = dr["lastname_vchr"].ToString();
					// m_dtmCREATEDATE_DAT is not filled here because this query does not select
					// createdate_dat.
					p_objRecord.m_dtmRECEIVEDATE_DAT = Convert.ToDateTime(dr["receivedate_dat"].ToString());
				}

			}
			catch (Exception objEx)
			{
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);
			}
			finally 
			{
				p_strInhabitantID = null;
				p_strReceiveExamineDate = null;
			}
			return lngRes;
		}
		#endregion


		#region    获取历史接收检查记录
		/// <summary>
		/// 获取历史接收检查记录/get history of receive examine record
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strSeqID">序列/record id.</param>
		/// <param name="dtRecord">历史记录/history</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetReceiveExamineRecordHistory(IPrincipal p_objPrincipal,string p_strSeqID,out System.Data.DataTable dtRecord)
		{ 
			// Returns the key and modify time of every history row for one record as a raw
			// DataTable. The modifydate_dat values it gives can be passed to the overload below to
			// fetch a single snapshot.
			long	lngRes=0;
			dtRecord=null;	
			if(string.IsNullOrEmpty(p_strSeqID))
			{
				return lngRes;
			}
			// The query has no order by, so the rows come back in the order the database returns
			// them.
			string strSQL=" select seqid_int,modifydate_dat from  t_cs_receiverecord_history where seqid_int =? ";
			try
			{
				lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngGetReceiveExamineRecordHistory");
				if (lngRes<=0) return lngRes;
				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar = null;
				objHRPServ.CreateDatabaseParameter(1,out objPar) ;
				// The key is bound as the string it arrives as, not converted to a number here.
				objPar[0].Value = p_strSeqID;
				lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL,out dtRecord,objPar);
				// If the query fails, the method returns its code at once, and dtRecord holds
				// whatever the service put into it.
				if (lngRes<=0)return lngRes;
				objHRPServ.Dispose();
				objHRPServ = null;

			}
			catch(Exception objEx )
			{
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);

			}

			return lngRes;



		}
		#endregion 

		#region    获取历史接收检查记录
		/// <summary>
		/// 获取历史接收检查记录/get history of receive examine record
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strSeqID">序列/record id.</param>
		/// <param name="dtRecord">历史记录/history</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetReceiveExamineRecordHistory(IPrincipal p_objPrincipal,string p_strSeqID,DateTime m_dtModifyDate,out System.Data.DataTable dtRecord)
		{ 
			// Fetches the history snapshot of one record whose modifydate_dat equals the given
			// DateTime exactly, with the name of the modifying user joined in. Matching is exact,
			// so the value should be one read back from the table, such as a modifydate_dat from
			// the overload above.
			long	lngRes=0;
			dtRecord=null;	
			if(string.IsNullOrEmpty(p_strSeqID))
			{
				return lngRes;
			}
			// The left join keeps a snapshot even when its modifying user has no employee row. In
			// that case lastname_vchr comes back null.
			string strSQL=" select seqid_int,inhabitantcode_chr,zgzl_vchr,kgzl_vchr,pg_vchr,czjh_vchr,receivedate_dat,createdate_dat,createdoctorid_chr,modifyuserid_chr,modifydate_dat,t_bse_employee.lastname_vchr from  t_cs_receiverecord_history left join t_bse_employee on t_bse_employee.empid_chr =t_cs_receiverecord_history.modifyuserid_chr where seqid_int =? and modifydate_dat =? ";
			try
			{
				// The privilege check uses the same method name as the other overload, so both
				// overloads need the same permission.
				lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"clsReceiveExamineRecordServ","m_lngGetReceiveExamineRecordHistory");
				if (lngRes<=0) return lngRes;
				Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
				IDataParameter[] objPar = null;
				objHRPServ.CreateDatabaseParameter(2,out objPar) ;
				objPar[0].Value = p_strSeqID;
				// The modify time is bound as DateTime so it is compared with the stored value as
				// a date.
				objPar[1].DbType = DbType.DateTime;
				objPar[1].Value = m_dtModifyDate;
				lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL,out dtRecord,objPar);
				if (lngRes<=0)return lngRes;
				objHRPServ.Dispose();
				objHRPServ = null;

			}
			catch(Exception objEx )
			{
				// Exceptions are logged and the method returns lngRes as it stood, and dtRecord
				// may still be null.
				Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(objEx);

			}

			return lngRes;



		}
		#endregion 


		#endregion
	}
	#endregion
}
