/*
 * Looks up order categories of one hjalriria for a pooled COM+ service. One method searches
 * categories by a text fragment and returns the rows as a table with extra display columns. The
 * other loads a single category by ID into a clsBaseT_aid_bih_ordercate_VO. Both first ask the
 * base class's m_lngCheckCallPrivilege whether the principal may call them, and return -1 when the
 * answer is below zero. Each then binds positional parameters through a new clsHRPTableService,
 * runs one select, logs any exception instead of rethrowing, and disposes the service in finally.
 */
using System;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Base.Dict.Svc
{
	/// <summary>
	/// Pooled objects are reused between calls, so both methods keep their state in locals and out
	/// parameters only. Supported means the reads join a caller's transaction when one exists and
	/// run without one otherwise.
	/// </summary>
	[ObjectPooling(true),Transaction(TransactionOption.Supported)]
	public class clsSvc_AidOrdercate_Query:clsMiddleTierBase
	{
		/// <summary>
		/// AutoComplete lets COM+ vote to commit when the method returns and to abort when an
		/// exception leaves it; exceptions raised inside the try block are caught below and never
		/// leave the method.
		/// </summary>
		[AutoComplete]
		public long m_lngGetAidOrderCate(IPrincipal p_objPrincipal,string p_strText,string p_strHjalririaID, out DataTable dtbResult)
		{
			// The out table is created before the privilege check, so a caller denied access gets
			// an empty table rather than null along with the -1.
			dtbResult=new DataTable();
			long lngRes=-1;
			// The class and method names passed here identify this call to the privilege check; a
			// negative answer ends the method with -1 before any SQL runs.
			lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Query","m_lngGetAidOrderCate");
			if(lngRes<0)
				return -1;
			// The decode columns turn flags into display marks: 1 becomes a check mark and
			// unmatched values an empty string, but the cross is 0 for isattach_int and
			// exappendfirsttime_int and 2 for the rest. For example, usageviewtype 2 yields a
			// cross while isattach_int 2 yields ''. Rows are limited to one hjalriria and ordered
			// by orderseq_int.
			string strSql=@"select  a.ordercateid_chr,
                                       a.name_chr,
                                       a.des_vchr,
                                       a.sourcetable_vchr,
                                       a.tablepk_vchr,
                                       a.dllname_vchr,
                                       a.classname_vchr,
                                       a.opradd_vchr,
                                       a.oprupd_vchr,
                                       a.isattach_int,
                                       a.viewname_vchr,
                                       a.usageviewtype,
                                       a.dosageviewtype,
                                       a.createchargetype,
                                       a.iscontrolmoney,
                                       a.feqviewtype,
                                       a.appendviewtype_int,
                                       a.qtyviewtype_int,
                                       a.orderseq_int,
                                       a.usercode_vchr,
                                       a.autoshow_int,
                                       a.orderselect_int,
                                       a.sameorder_int,
                                       a.changetype_int,
                                       decode(a.isattach_int, 1, '√', 0, '×', '') isattach,
                                       decode(a.usageviewtype, 1, '√', 2, '×', '') usageviewtypename,
                                       decode(a.dosageviewtype, 1, '√', 2, '×', '') dosageviewtypename,
                                       decode(a.feqviewtype, 1, '√', 2, '×', '') feqviewtypename,
                                       decode(a.appendviewtype_int, 1, '√', 2, '×', '') appendviewtypename,
                                       decode(a.qtyviewtype_int, 1, '√', 2, '×', '') qtyviewtypename,
                                       decode(a.autoshow_int, 1, '√', 2, '×', '') canautoshow_int,
                                       decode(a.orderselect_int, 1, '√', 2, '×', '') canorderselect_int,
                                       decode(a.sameorder_int, 1, '√', 2, '×', '') cansameorder_int,
                                       decode(a.changetype_int, 1, '√', 2, '×', '') canchangetype_int,
                                       decode(a.exappendfirsttime_int, 1, '√', 0, '×', '') exappendfirsttime_int
                                  from t_aid_bih_ordercate a
                                 where (lower(a.name_chr) like ?
                                    or lower(a.usercode_vchr) like ?)
                                  and a.hjalririaid_chr=? 
                                 order by a.orderseq_int ";
			clsHRPTableService objHRPTableService=null;
			try
			{
				objHRPTableService = new clsHRPTableService();
				lngRes = -1;
                IDataParameter[] objParams = null;
                // Three placeholders: the same pattern goes to the name test and the user-code
                // test, and the hjalriria ID fills the third.
                objHRPTableService.CreateDatabaseParameter(3, out objParams);
                // The search text is trimmed, lowered and wrapped in wildcards, so " Asp " becomes
                // "%asp%"; with lower() on the columns the match ignores case and finds the text
                // anywhere. A null p_strText throws here, the catch logs it and -1 is returned. An
                // empty text gives "%%", which matches every non-null name or code.
                objParams[0].Value = "%" + p_strText.Trim().ToLower() + "%";
                objParams[1].Value = "%" + p_strText.Trim().ToLower() + "%";
                objParams[2].Value = p_strHjalririaID;
				// The service's status becomes the return value; the by-ID method below treats
				// only values above zero as success.
				lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql,out dtbResult,objParams);
			}
			catch(Exception objEx)
			{	
				string strErr=objEx.Message;
				// Failures are logged and swallowed, so lngRes keeps its last value, which is -1
				// when the query never returned.
				clsLogText objLogger=new clsLogText();
				bool blnRes= objLogger.LogError(objEx);
			}
			finally
			{
				// Disposing in finally releases the service on success and failure alike.
				if(objHRPTableService!=null)
				{
					objHRPTableService.Dispose();
					objHRPTableService=null;
				}
			}
			return lngRes;
		}

		[AutoComplete]
		public long m_lngGetAidOrderCateByID(IPrincipal p_objPrincipal,string p_strID,string p_strHjalririaID, out clsBaseT_aid_bih_ordercate_VO p_objResult)
		{
			// A default value object is assigned first, so the out parameter is never null; it
			// keeps its defaults when the check fails or no row matches.
			p_objResult=new clsBaseT_aid_bih_ordercate_VO();
			long lngRes=0;
			lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Query","m_lngGetAidOrderCateByID");
			if(lngRes<0)
				return -1;
			// trim() on the stored ID and Trim() on the argument let padded values match, so a
			// stored "12  " equals an argument " 12". Unlike the search query, the flag columns
			// come back raw except isattach.
			string strSql=@"select  a.ordercateid_chr,
                                       a.name_chr,
                                       a.des_vchr,
                                       a.sourcetable_vchr,
                                       a.tablepk_vchr,
                                       a.dllname_vchr,
                                       a.classname_vchr,
                                       a.opradd_vchr,
                                       a.oprupd_vchr,
                                       a.isattach_int,
                                       a.viewname_vchr,
                                       a.usageviewtype,
                                       a.dosageviewtype,
                                       a.createchargetype,
                                       a.iscontrolmoney,
                                       a.feqviewtype,
                                       a.appendviewtype_int,
                                       a.qtyviewtype_int,
                                       a.orderseq_int,
                                       a.usercode_vchr,
                                       a.autoshow_int,
                                       a.orderselect_int,
                                       a.sameorder_int,
                                       a.changetype_int,
                                       decode(a.isattach_int, 1, '√', 0, '×', '') isattach,
                                       a.exappendfirsttime_int
                                  from t_aid_bih_ordercate a
                                 where trim(a.ordercateid_chr) = ? 
                                   and hjalririaid_chr=? ";
			DataTable dtbResult=null;
			clsHRPTableService objHRPTableService=null;
			try
			{
				objHRPTableService=new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strID.Trim();
                objParams[1].Value = p_strHjalririaID;
				lngRes=0;
				lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql,out dtbResult,objParams);
				// Only the first row is mapped. A status at or below zero, or an empty table,
				// leaves p_objResult at its defaults while lngRes is still returned.
				if(lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
				{
					DataRow row=dtbResult.Rows[0];
					p_objResult=new clsBaseT_aid_bih_ordercate_VO();
					// Text columns are trimmed; DBNull.ToString() gives an empty string, so null
					// text fields become "".
					p_objResult.m_strORDERCATEID_CHR=row["ORDERCATEID_CHR"].ToString().Trim();
					p_objResult.m_strNAME_CHR=row["NAME_CHR"].ToString().Trim();
					p_objResult.m_strDES_VCHR=row["DES_VCHR"].ToString().Trim();
					p_objResult.m_strSOURCETABLE_VCHR=row["SOURCETABLE_VCHR"].ToString().Trim();
					p_objResult.m_strTABLEPK_VCHR=row["TABLEPK_VCHR"].ToString().Trim();
					p_objResult.m_strDLLNAME_VCHR=row["DLLNAME_VCHR"].ToString().Trim();
					p_objResult.m_strCLASSNAME_VCHR=row["CLASSNAME_VCHR"].ToString().Trim();
					p_objResult.m_strOPRADD_VCHR=row["OPRADD_VCHR"].ToString().Trim();
					p_objResult.m_strOPRUPD_VCHR=row["OPRUPD_VCHR"].ToString().Trim();
					p_objResult.m_strVIEWNAME_VCHR=row["VIEWNAME_VCHR"].ToString().Trim();
                    // These four integer columns are read only when not null, otherwise the value
                    // object's default stays; FEQVIEWTYPE lands in m_intExecuFrenquenceType.
                    if (row["ISATTACH_INT"] != System.DBNull.Value)
                    {
                        p_objResult.m_intISATTACH_INT = Convert.ToInt32(row["ISATTACH_INT"].ToString().Trim());
                    }
                    if (row["FEQVIEWTYPE"] != System.DBNull.Value)
                    {
                        p_objResult.m_intExecuFrenquenceType = Convert.ToInt32(row["FEQVIEWTYPE"].ToString().Trim());
                    }
                    if (row["USAGEVIEWTYPE"] != System.DBNull.Value)
                    {
                        p_objResult.m_intUSAGEVIEWTYPE = Convert.ToInt32(row["USAGEVIEWTYPE"].ToString().Trim());
                    }
                    if (row["DOSAGEVIEWTYPE"] != System.DBNull.Value)
                    {
                        p_objResult.m_intDOSAGEVIEWTYPE = Convert.ToInt32(row["DOSAGEVIEWTYPE"].ToString().Trim());
                    }
					// IsAttach is the decoded display column, found under the alias isattach
					// because DataRow name lookup falls back to a case-insensitive match; it is
					// not trimmed.
					p_objResult.m_strIsAttach=row["IsAttach"].ToString();
					// CREATECHARGETYPE is parsed only when its text is non-empty, which also
					// covers DBNull.
					if(row["CREATECHARGETYPE"].ToString().Trim()!="")
					{
						p_objResult.m_intChargeType = int.Parse(row["CREATECHARGETYPE"].ToString());
					}
					// The columns from here on are parsed without a null test; if one is null,
					// int.Parse throws, the catch logs it, and the fields already set stay in
					// p_objResult.
					p_objResult.m_intAPPENDVIEWTYPE_INT = int.Parse(row["APPENDVIEWTYPE_INT"].ToString());
					p_objResult.m_intSelect = int.Parse(row["ORDERSELECT_INT"].ToString());
					p_objResult.m_intAUTOSHOW_INT = int.Parse(row["AUTOSHOW_INT"].ToString());
					p_objResult.m_intQTYVIEWTYPE_INT=int.Parse(row["QTYVIEWTYPE_INT"].ToString());
					p_objResult.m_intORDERSEQ_INT = int.Parse(row["ORDERSEQ_INT"].ToString());
					p_objResult.m_strUSERCODE_VCHR = row["USERCODE_VCHR"].ToString();
					p_objResult.m_intSAMEORDER_INT = int.Parse(row["SAMEORDER_INT"].ToString());
					p_objResult.m_intCHANGETYPE_INT = int.Parse(row["CHANGETYPE_INT"].ToString());
                    // TryParse stores 0 instead of throwing when the value is null or not a
                    // number.
                    int.TryParse(row["exappendfirsttime_int"].ToString(), out p_objResult.m_intExAppendFirstTime_int);
				}
			}
			catch(Exception objEx)
			{	
				string strErr=objEx.Message;
				clsLogText objLogger=new clsLogText();
				bool blnRes=objLogger.LogError(objEx);
			}
			finally
			{
				if(objHRPTableService!=null)
				{
					objHRPTableService.Dispose();
					objHRPTableService=null;
				}
			}
			return lngRes;
		}

	}
}
