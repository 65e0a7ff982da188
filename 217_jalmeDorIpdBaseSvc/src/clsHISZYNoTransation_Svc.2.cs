/*
 * Three database reads run under the same service class. Each public method first calls
 * m_lngCheckCallPrivilege and returns -1 if it is negative, then builds a statement and fills an
 * out DataTable through a clsHRPTableService created and disposed inside the call. The first
 * method picks one of two order-execution queries by flag and binds its values positionally. The
 * second reads category rows by city code. The third forwards to an overload that takes one more
 * argument. A negative query result is passed back; an exception is logged and turned into -1.
 */
using System;
using System.Data;


using System.EnterpriseServices;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;

using System.Collections;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc {
	public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase {
        /// <summary>
        /// »ñÈ¡³ÉÆ·ËÍÃ÷Ï¸£ºÀÛ¼Æ ÃûÏ¸£¬±£ÏòÁÐ
        /// </summary>
        /// <param name="p_intFlag">1£ºÀÛ¼ÆÎ´ÊÕ·Ñ£¬2£ºÃûÏ¸Î´ÊÕ·Ñ</param>
        [AutoComplete()]
		public long m_lngGetUnConfirmPatient_Obdatix(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag,string InpatientNO, string CreateAreaID, out DataTable dtResult, string p_strHjalririaID) {
            // Widens the range to whole calendar days: a begin at 14:35 becomes 00:00:00 that day
            // and an end at 09:10 becomes 23:59:59, so executions created at any time on either
            // boundary day fall inside the BETWEEN below.
            p_dtmBegin = DateTime.Parse(p_dtmBegin.ToString("yyyy-MM-dd") + " 00:00:00");
            p_dtmEnd = DateTime.Parse(p_dtmEnd.ToString("yyyy-MM-dd") + " 23:59:59");
            // The hjalriria ID is spliced into quoted literals rather than bound. Doubling single
            // quotes keeps an embedded quote inside the literal. A null ID concatenates as empty
            // text.
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");

            // The default of -1 is returned if the privilege check fails. Otherwise it is replaced
            // by the query result, or by -1 again on an exception.
            long lngRes = -1;
            dtResult = null;
            string m_strSQL = string.Empty;
            ArrayList arrList = new ArrayList();
            string strSub = "";

			// Must run before any SQL is built. On a negative result the caller gets -1 and
			// dtResult stays null.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetUnConfirmPatient_Obdatix");
			if (lngRes < 0)	{
				return -1;
			}

            // The optional filters append "?" placeholders after the date range and queue their
            // values in the same order, department first, then inpatient number. Binding below
            // depends on that order. An empty or null value adds neither text nor a value.
            if (!String.IsNullOrEmpty(CreateAreaID))
            {
                strSub += " and d.deptid_chr = ? ";
                arrList.Add(CreateAreaID);
            }
            if (!String.IsNullOrEmpty(InpatientNO))
            {
                strSub += " and d.inpatientid_chr = ? ";
                arrList.Add(InpatientNO);
            } 
            
            // Flag 1 lists executed orders (order status 2, execution status 1) whose execution
            // has no charge row with active_dat null, pstatus_int 0 and status_int 1. Any flag
            // other than 1 or 2 leaves the statement empty.
            if (p_intFlag == 1) {//ÉêÇëÍ¨¹ý£¬²»¿¼ÂÇÒÑÊÕ·Ñ×´Ì¬ »¹ÊÇÎ´ÊÕ·Ñ×´Ì¬
                m_strSQL = @"select b.orderid_chr,
                                   b.name_vchr,
                                   b.creator_chr,
                                   b.createareaname_vchr,
                                   b.createdate_dat,
                                   tb.orderexecid_chr,
                                   c.registerid_chr,
                                   c.lastname_vchr,
                                   c.sex_chr,
                                   d.inpatientid_chr,
                                   e.deptname_vchr
                              from t_opr_bih_order          b,
                                   t_opr_bih_orderexecute   tb,
                                   t_opr_bih_registerdetail c,
                                   t_opr_bih_register       d,
                                   t_bse_deptdesc           e
                             where b.registerid_chr = c.registerid_chr
                               and c.registerid_chr = d.registerid_chr
                               and b.registerid_chr = d.registerid_chr
                               and b.orderid_chr = tb.orderid_chr
                               and d.areaid_chr = e.deptid_chr
                               and d.pstatus_int in (0, 1, 2, 4)
                               and b.status_int = 2
                               and d.status_int = 1
                               and tb.status_int=1 " +
                        " and b.hjalririaid_chr='" + p_strHjalririaID + "' and tb.hjalririaid_chr='"
                        + p_strHjalririaID + "' and c.hjalririaid_chr='"
                        + p_strHjalririaID + "' and d.hjalririaid_chr='"
                        + p_strHjalririaID + "' and e.hjalririaid_chr='"
                        + p_strHjalririaID + "' " +
                @" and exists (select 1
                                      from t_bse_deptemp te
                                     where b.execdeptid_chr = te.deptid_chr
                                       and te.empid_chr = ? and te.hjalririaid_chr='" + p_strHjalririaID + @"' )
                               and not exists
                             (select 1
                                      from t_opr_bih_patientcharge ta
                                     where ta.active_dat is null
                                       and ta.pstatus_int = 0 and ta.status_int=1
                                       and ta.orderexecid_chr = tb.orderexecid_chr and ta.hjalririaid_chr='" + p_strHjalririaID + @"' )
                               and tb.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') " + strSub + "";
            }
            else if (p_intFlag == 2) {
                // Flag 2 instead joins the charge table and requires such a charge row, then drops
                // executions already present in t_bih_opr_putmeddetail. DISTINCT collapses the
                // repeats the join yields when one execution has several matching charge rows.
                m_strSQL = @"select distinct b.orderid_chr,
                                   b.name_vchr,
                                   b.creator_chr,
                                   b.createareaname_vchr,
                                   b.createdate_dat,
                                   tb.orderexecid_chr,
                                   c.registerid_chr,
                                   c.lastname_vchr,
                                   c.sex_chr,
                                   d.inpatientid_chr,
                                   e.deptname_vchr
                              from t_opr_bih_order          b,
                                   t_opr_bih_orderexecute   tb,
                                   t_opr_bih_registerdetail c,
                                   t_opr_bih_register       d,
                                   t_bse_deptdesc           e,
                                   t_opr_bih_patientcharge ta
                             where b.registerid_chr = c.registerid_chr
                               and c.registerid_chr = d.registerid_chr
                               and b.registerid_chr = d.registerid_chr
                               and b.orderid_chr = tb.orderid_chr
                               and d.areaid_chr = e.deptid_chr
                               and ta.orderexecid_chr = tb.orderexecid_chr
                               and d.pstatus_int in (0, 1, 2, 4)
                               and b.status_int = 2
                               and d.status_int = 1 
                               and tb.status_int=1
                               and ta.active_dat is null
                               and ta.pstatus_int = 0
                               and ta.status_int=1" +
                        " and b.hjalririaid_chr='" + p_strHjalririaID + "' and tb.hjalririaid_chr='"
                        + p_strHjalririaID + "' and c.hjalririaid_chr='"
                        + p_strHjalririaID + "' and d.hjalririaid_chr='"
                        + p_strHjalririaID + "' and e.hjalririaid_chr='"
                        + p_strHjalririaID + "' and ta.hjalririaid_chr='"
                        + p_strHjalririaID + "'" +
                @" and not exists
                             (select 1
                                      from t_bih_opr_putmeddetail pm
                                     where pm.orderexecid_chr = ta.orderexecid_chr and pm.hjalririaid_chr='" + p_strHjalririaID + @"' )
                               and exists (select 1
                                      from t_bse_deptemp te
                                     where b.execdeptid_chr = te.deptid_chr
                                       and te.empid_chr = ? and te.hjalririaid_chr='" + p_strHjalririaID + @"' )
                               and tb.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') " + strSub + "";
            }
            m_strSQL=m_strSQL.Replace("[strSub]", strSub);
            try {
                IDataParameter[] objCalParms = null;

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The count is the three fixed placeholders (employee, begin, end) plus one per
                // optional filter, e.g. 5 when both department and inpatient number are given.
                objHRPSvc.CreateDatabaseParameter(3+arrList.Count, out objCalParms);
                int i = -1;
                // Both branches place the te.empid_chr placeholder first, so the value passed as
                // p_strCalAreaid fills it. The next two fill the to_date range in the 'yyyy-mm-dd
                // hh24:mi:ss' layout those calls expect.
                objCalParms[++i].Value = p_strCalAreaid;
                objCalParms[++i].Value = p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss");
                objCalParms[++i].Value = p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");
                
                // Continues the same index, so the filter values land on the placeholders appended
                // from strSub, in the order they were queued.
                foreach (String str in arrList)
                {
                    objCalParms[++i].Value = str;
                }
                arrList = null;
                // The service is disposed only when this call returns normally. If it throws,
                // control jumps to the catch and the Dispose call is skipped.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSQL, out dtResult, objCalParms);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // A negative result is returned as it came back. A non-negative one falls through
                // to the final return with the same value.
                if (lngRes < 0)	{
                    return lngRes;
                }
            }
            catch (Exception objEx) {
                // Exceptions are not rethrown. The caller sees only -1, and the detail goes to
                // clsLogText.
                lngRes = -1;
                string strErrMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            // Reaching here means either the query result, zero or above, or -1 from the catch.
            return lngRes;
        }

        /// <summary>
        /// »ñµÃÉç±£Àà±ð
        /// </summary>
        [AutoComplete()]
        public long m_lngGetYbDefCategory(IPrincipal p_objPrincipal, string p_strCityCode, out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Starts as an empty table, so a caller refused by the privilege check still receives
            // a non-null table.
            p_dtbReulst = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetYbDefCategory");
            if (lngRes < 0) {
                return -1;
            }
            try
            {						
 				clsHRPTableService objHRPSvc = new clsHRPTableService();
 				IDataParameter[] objCalParms = null;
 				// Exactly two placeholders appear in the statement below, one per value set here.
 				objHRPSvc.CreateDatabaseParameter(2, out objCalParms);
 
 				// Positional binding: city code fills the first "?" and hjalriria ID the second, in
 				// the order they appear in the statement.
 				objCalParms[0].Value = p_strCityCode;
                objCalParms[1].Value = p_strHjalririaID;
 				string m_strSQL = @"select  a.citycode_chr, a.ybtypecode_vchr, a.ybtypename_vchr,
                                       a.opinvtypecode_vchr, a.opinvtypename_vchr
                                  from t_opr_ybdefcategory a
                                 where a.citycode_chr = ? and a.hjalririaid_chr=?";
				
				// The query's own result code becomes the return value, and the table is replaced
				// by whatever the call puts in p_dtbReulst.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSQL, out p_dtbReulst, objCalParms);	
 				objHRPSvc.Dispose();
 				objHRPSvc = null;
            }
            catch (Exception objEx)	{
				// As in the first method, an exception yields -1 and is logged rather than thrown.
				lngRes = -1;
				string strErrMsg = objEx.Message;
				clsLogText objLogger = new clsLogText();
				objLogger.LogError(objEx);
            }
            return lngRes;
        }

		#region ²éÑ¯·ÑÓÃ
		/// <summary>
		/// ²éÑ¯·ÑÓÃ
		/// </summary>
		[AutoComplete()]
		public long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID,int type, out DataTable dt, string p_strHjalririaID) {
			long lngRes = 0;
			// Stays null when the privilege check fails; otherwise the overload's out value
			// replaces it.
			dt = null;
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetChargeInfoByID");
			if (lngRes < 0)	{
				return -1;
			}
            // The check above runs before the call, so a refused caller never reaches the
            // overload. ID, type and the hjalriria ID pass through unchanged with an added 0
            // argument, and the overload's return code is returned as is.
            lngRes = m_lngGetChargeInfoByID(p_objPrincipal, ID, type,0, out dt, p_strHjalririaID);
			return lngRes;
		}
		#endregion
    }
}
