/*
 * Serves inpatient charge report data. Each of the three methods calls the base class's
 * m_lngCheckCallPrivilege, builds positional parameters through clsHRPTableService, runs
 * parameterised SQL into a DataTable and logs any exception before returning -1. Every query is
 * filtered by the caller's p_strHjalririaID. m_lngRptEveryDayBill runs three queries in a row,
 * reusing one DataTable and one parameter array. It folds patient header data, charge totals and
 * prepayment totals into one bill value object.
 */
using System;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ipd.Charge.Svc
{
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    [System.EnterpriseServices.ObjectPooling(true)]
    public partial class clsReport : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Does no setup; each method creates its own table service and parameter array on every
        /// call.
        /// </summary>
        public clsReport()
        {
        }    

        /// <summary>
        /// Returns the t_aid_rpt_gop_rla rows for one report id and flag in dt; the return value is
        /// -1 on a privilege failure or exception, otherwise the service's result.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetCatIDByRptID(System.Security.Principal.IPrincipal p_objPrincipal,string RptID, int Flag, out  DataTable dt, string p_strHjalririaID)
        {
            // 1.变量的定义
            long lngRes = 0;
            // Assigned before the privilege check, so the caller gets an empty table, not null,
            // when -1 comes back early.
            dt = new DataTable();
            // The ? markers are positional: flag, report id, then hjalriria id, matching parameter
            // indexes 0, 1 and 2.
            string m_strSql = @"select a.rptid_chr, a.groupid_chr, a.typeid_chr, a.flag_int
                              from t_aid_rpt_gop_rla a 
                             where a.flag_int = ? 
                               and a.rptid_chr = ? and a.hjalririaid_chr = ? ";

            //2.检查程序调用者的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngGetCatIDByRptID");
            // A negative privilege result stops the method before any database work.
            if (lngRes < 0) return -1;

            try
            {
                //3.初始化一些变量
                jalmeDor.Base.HRPService.clsHRPTableService objService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParamter = null;
                // The array is filled with three parameters whose order must follow the ? markers
                // in the SQL.
                objService.CreateDatabaseParameter(3, ref objParamter);
                objParamter[0].Value = Flag;
                objParamter[1].Value = RptID;
                objParamter[2].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(m_strSql, ref dt, objParamter);
            }
            catch (Exception objEx)
            {
                // Exceptions are logged, and the method returns -1.
                lngRes = -1;
                string m_strMessage = objEx.Message;
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            //9.返回处理结果
            return lngRes;

        }

        /// <summary>
        /// Groups active virtual prepayments for one registration up to the end of BillDate, one
        /// row per virtual prepay number. The constant columns (empty related id, zero total,
        /// sysdate) give the result the column set of a prepayment row.
        /// </summary>
        [System.EnterpriseServices.AutoComplete] 
        public long m_lngGetCanUseVirtualPrepay(System.Security.Principal.IPrincipal p_objPrincipal, string RegisterId, string BillDate, out DataTable p_dtbVirtualPrepay, string p_strHjalririaID)
        {
            // 1.变量的定义
            long lngRes = -1;
            // Stays null if the privilege check fails or an exception occurs before the table is
            // filled.
            p_dtbVirtualPrepay = null;
			// Only status_int = 1 rows count; to_date reads the first parameter with the
			// 'yyyy-mm-dd hh24:mi:ss' mask.
			string m_strSql = @"select t.registerid_chr,
       '' as relateregisterid_chr,
       0 as total,
       t.virtualprepayno_vchr as prepayid_chr,
       t.virtualprepayno_vchr as prepayinv_vchr,
       sum(t.money_dec) as balancetotal,
       sysdate as create_dat
  from t_opr_bih_virtualprepay t
 where t.status_int = 1
   and t.createdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t.registerid_chr = ? and t.hjalririaid_chr = ? 
 group by t.registerid_chr, t.virtualprepayno_vchr, t.prepayinv_vchr";

            //2.检查程序调用者的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngGetCanUseVirtualPrepay");
            if (lngRes < 0) return -1;

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParamter = null;
                objService.CreateDatabaseParameter(3, ref objParamter);

                // Appending " 23:59:59" moves the cutoff to the last second of the bill day, so
                // the whole day is included. The DateTime is then turned back into text with the
                // current culture, and that text is what to_date parses. A BillDate that
                // Convert.ToDateTime cannot read throws, and the method returns -1.
                objParamter[0].Value = Convert.ToDateTime(BillDate + " 23:59:59").ToString();
                objParamter[1].Value = RegisterId;
                objParamter[2].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(m_strSql, ref p_dtbVirtualPrepay, objParamter);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                string m_strMessage = objEx.Message;
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            //9.返回处理结果
            return lngRes;
        }

        /// <summary>
        /// Fills objEveryDayBill for one registration in three steps: patient header, charge
        /// totals, then prepayments and the arrearage figure.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngRptEveryDayBill(System.Security.Principal.IPrincipal p_objPrincipal , string RegID ,string BillDate, out jalmeDor.Ipd.ValueObject.clsBihEveryDayBill_VO objEveryDayBill, string p_strHjalririaID)
        {
            long lngRes =0 ;
            string m_strSql  ="";
            DataTable dt = new DataTable();
            // Created before the privilege check, so the out value is never null, even on -1.
            objEveryDayBill = new jalmeDor.Ipd.ValueObject.clsBihEveryDayBill_VO();
            lngRes   = this.m_lngCheckCallPrivilege( p_objPrincipal , 
                "jalmeDor.Ipd.Charge.Svc.clsReport" , "m_lngRptEveryDayBill" );            
            if ( lngRes < 0 )
            {
                return -1;
            }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter [] objParamter =null;
                // Bed and pay type are outer-joined, so a registered patient without a bed or pay
                // type still returns a row, with nulls in those columns.
                m_strSql =@"select a.inpatientid_chr,
                               a.inpatientcount_int,
                               b.code_chr,
                               c.lastname_vchr,
                               d.deptname_vchr,
                               e.paytypename_vchr
                          from t_opr_bih_register       a,
                               t_bse_bed                b,
                               t_opr_bih_registerdetail c,
                               t_bse_deptdesc           d,
                               t_bse_patientpaytype     e
                         where a.registerid_chr = b.bihregisterid_chr(+)
                           and a.registerid_chr = c.registerid_chr
                           and a.bedid_chr = b.bedid_chr(+)
                           and a.paytypeid_chr = e.paytypeid_chr(+)
                           and a.deptid_chr = d.deptid_chr
                           and a.status_int = 1
                           and a.registerid_chr = ?
                           and a.hjalririaid_chr = ? 
                           and b.hjalririaid_chr(+) = ? 
                           and c.hjalririaid_chr = ? 
                           and d.hjalririaid_chr(+) = ? 
                           and e.hjalririaid_chr(+) = ? 
";
                // RegID fills the first marker and the hjalriria id fills the next five.
                objService.CreateDatabaseParameter( 6 , ref objParamter );
                objParamter[0].Value = RegID;
                objParamter[1].Value = p_strHjalririaID;
                objParamter[2].Value = p_strHjalririaID;
                objParamter[3].Value = p_strHjalririaID;
                objParamter[4].Value = p_strHjalririaID;
                objParamter[5].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters( m_strSql , ref dt , objParamter);
                // Rows are sorted by bed code and only the first is used, so if several bed rows
                // match, the lowest code wins.
                DataRow[] dtrAr = dt.Select("","code_chr asc");
                int rows = dtrAr.Length;
                // Header fields are set only when the query succeeded and returned rows; otherwise
                // they keep the value object's defaults.
                if(lngRes>0 && rows>0)
                {
                    objEveryDayBill.Zyh = dtrAr[0]["inpatientid_chr"].ToString();
                    objEveryDayBill.Name = dtrAr[0]["lastname_vchr"].ToString();
                    objEveryDayBill.AreaName = dtrAr[0]["deptname_vchr"].ToString();
                    objEveryDayBill.BedNO = dtrAr[0]["code_chr"].ToString();				
                    // A null count throws here, and the catch then returns -1.
                    objEveryDayBill.m_intInPatientCount =Int32.Parse(dtrAr[0]["inpatientcount_int"].ToString()) ;				
                    // An outer-join miss leaves paytypename_vchr as DBNull, and the pay type is
                    // then left unset.
                    if(dtrAr[0]["paytypename_vchr"] != System.DBNull.Value) 
                    {
                        objEveryDayBill.m_strPayType = dtrAr[0]["paytypename_vchr"].ToString();
                    }
                }
                // Declared outside the charge block, so it stays 0 when there are no charge rows
                // and the arrearage then counts no charges.
                decimal AllRepay = 0;
                // Each charge line is rounded to 2 decimals. Its percentage is newdiscount_dec
                // when discountflag is 1, otherwise discount_dec when pstatus_int is 2, otherwise
                // the insurance item's precent_dec.
                m_strSql =@"select a.pchargeid_chr,
                               round(a.unitprice_dec * a.amount_dec, 2) as totalmny,
                               a.pstatus_int,
                               b.operdate_dat,
                               (case
                                 when a.discountflag = 1 then
                                  a.newdiscount_dec
                                 when a.pstatus_int = 2 then
                                  a.discount_dec
                                 else
                                  e.precent_dec
                               end) as precent_dec
                          from t_opr_bih_patientcharge a,
                               t_opr_bih_charge        b,
                               t_opr_bih_register      c,
                               t_aid_inschargeitem     e
                         where c.paytypeid_chr = e.copayid_chr
                           and a.chargeitemid_chr = e.itemid_chr
                           and a.registerid_chr = c.registerid_chr
                           and a.paymoneyid_chr = b.chargeno_chr(+)
                           and a.status_int = 1
                           and a.pstatus_int in (1, 2)
                           and a.chargeactive_dat <= ?
                           and c.registerid_chr = ?
                           and a.registerid_chr = ? 
                           and a.registerid_chr = ?
                           and a.hjalririaid_chr = ? 
                           and b.hjalririaid_chr(+) = ? 
                           and c.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ? ";

                // RegID fills three markers and the hjalriria fills four, in SQL order.
                objService.CreateDatabaseParameter( 8 , ref objParamter );
                // Despite its name, this holds the last second of BillDate; the same cutoff is
                // reused by the prepayment query.
                DateTime tomorrow = Convert.ToDateTime(BillDate + " 23:59:59");
                objParamter[0].Value = tomorrow;
                objParamter[1].Value = RegID;
                objParamter[2].Value = RegID;
                objParamter[3].Value = RegID;
                objParamter[4].Value = p_strHjalririaID;
                objParamter[5].Value = p_strHjalririaID;
                objParamter[6].Value = p_strHjalririaID;
                objParamter[7].Value = p_strHjalririaID;
                // dt is passed by ref and is replaced by this query's rows.
                lngRes = objService.lngGetDataTableWithParameters(m_strSql ,ref dt ,objParamter);
                objEveryDayBill.ClearTotal = "0";
                objEveryDayBill.ClearTotal = "0";
                if (lngRes > 0 && dt.Rows.Count >0)
                {
                    object obj = null;
                    // Sum over all rows; it comes back as DBNull when no amount is non-null, and
                    // AllTotal is then left unset.
                    obj = dt.Compute("sum(totalmny)", "");

                    if (obj != null && obj != System.DBNull.Value)
                    {
                        objEveryDayBill.AllTotal = obj.ToString();
                    }

                    string date = tomorrow.ToString();
                    // The cleared part is the charges with pstatus_int 2 whose settlement date is
                    // before the cutoff. The cutoff is written into the filter as text and
                    // converted back with Convert, and rows with a null operdate_dat do not match.
                    obj = dt.Compute("sum(totalmny)", "pstatus_int = 2 and operdate_dat < Convert('" + date + "','System.DateTime')");

                    if (obj != null && obj != System.DBNull.Value)
                    {
                        objEveryDayBill.ClearTotal = obj.ToString();
                    }
                    // Example: AllTotal 500 and ClearTotal 200 give AllRepay 300, the charges not
                    // yet settled.
                    AllRepay = Convert.ToDecimal(objEveryDayBill.AllTotal) - Convert.ToDecimal(objEveryDayBill.ClearTotal);
                  
                    decimal AllAcount = 0;
                    // Acct is each line's share left after the percentage; for example, totalmny
                    // 100 with precent_dec 80 gives 20. Summing it gives AcctTotal, and TryParse
                    // leaves 0 when the sum text does not parse.
                    DataColumn   dc= new DataColumn("Acct",typeof(decimal));
                    dc.DefaultValue = 0;
                    dc.Expression = "totalmny *(100- precent_dec)/100";
                    dt.Columns.Add(dc);
                    decimal.TryParse(dt.Compute("Sum(Acct)", "").ToString(), out AllAcount);
                    objEveryDayBill.AcctTotal = AllAcount.ToString();
                }

                
                // Third query: prepayments created before the cutoff; the outer join keeps
                // prepayments that have no settlement row.
                m_strSql = @"select a.money_dec, a.isclear_int, c.operdate_dat
                          from t_opr_bih_prepay a, t_opr_bih_charge c
                         where a.chargeno_chr = c.chargeno_chr(+)
                           and a.create_dat < ?
                           and a.registerid_chr = ?
                           and a.hjalririaid_chr = ? 
                           and c.hjalririaid_chr(+) = ? ";

                // Creates a fresh four-entry array: cutoff, RegID, then the hjalriria id twice.
                objService.CreateDatabaseParameter(4, ref objParamter);
                objParamter[0].Value = tomorrow;
                objParamter[1].Value = RegID;
                objParamter[2].Value = p_strHjalririaID;
                objParamter[3].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(m_strSql, ref dt, objParamter);
                 decimal PrepayTotal = 0;
                 if (lngRes > 0 && dt.Rows.Count > 0)
                 {                     
                     object obj = null;
                     string date = tomorrow.ToString();
                     // Counts prepayment still available at the cutoff: cleared prepayments
                     // settled after the cutoff, plus uncleared ones with no settlement date. For
                     // example, 1000 uncleared plus 500 settled after the cutoff gives 1500.
                     obj = dt.Compute("sum(money_dec)", "(operdate_dat > Convert('" + date + "','System.DateTime') and isclear_int = 1 ) or (isclear_int=0 and  operdate_dat is null)");

                     if (obj != null && obj != System.DBNull.Value)
                     {
                         PrepayTotal = Convert.ToDecimal(obj.ToString());
                     }
                   
                    // PrePayMoney is set only when prepayment rows were found.
                    objEveryDayBill.PrePayMoney = PrepayTotal.ToString();
                 }
				 // Always computed, using 0 for any part whose query returned nothing. Example:
				 // PrepayTotal 1500 minus AllRepay 300 gives 1200; a negative value means
				 // unsettled charges exceed the available prepayment.
				 objEveryDayBill.ArrearageTotal = System.Convert.ToString(PrepayTotal - AllRepay);

            }
            catch (Exception objEx)
            {
                lngRes = -1;
                string strMsg = objEx.Message;
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            // This is the last query's service result; a non-positive result from an earlier query
            // only skipped that step's fields.
            return lngRes;
        }
    }
}
