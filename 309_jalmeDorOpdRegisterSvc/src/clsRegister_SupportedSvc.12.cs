/*
 * Builds outpatient billing statistics for one hjalriria. m_lngGetIatrical checks the caller's
 * privilege and then runs four queries through one clsHRPTableService: charge item types, settled
 * invoices, their detail rows and the distinct cashiers. The values of isOne and isfull choose the
 * cashier and pay-type filter text that is spliced into the last three of those queries. The
 * private helper m_mthQueryWithParameters binds the hjalriria id a given number of times, then any
 * further values, and folds every query's status into one shared lngRes. The other three public
 * methods each check privilege, run one query with their own parameter array and dispose the
 * service in finally.
 */
using System;
using System.Data;
using System.Security;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// 挂号服务层
    /// </summary>
    public partial class clsRegister_SupportedSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 获取统计数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetIatrical(
            System.Security.Principal.IPrincipal p_objPrincipal,
            string startDate,
            string EndDate,      
            out DataTable dtPayType,
            out DataTable dtCheckOut,
            out DataTable dtCheckOutDe,
            out DataTable dtEmp,
            string isOne,
            string isfull,
            string p_strHjalririaID)
        {
            // Out parameters must be assigned before any return, including the early -1 return
            // when the privilege check fails, so callers see null tables in that case.
            dtPayType = null;
            dtCheckOut = null;
            dtCheckOutDe = null;
            dtEmp = null;
            long lngRes = 0;
            // A negative result means the caller may not run this method, and the method returns
            // -1 before any database object is created or any query runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetIatrical");
            if (lngRes < 0) return -1;

            // One service instance runs all five queries. The first lists charge item types with
            // flag_int '1' for the hjalriria, ordered by SORTCODE_INT, and binds only the hjalriria
            // id.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();

            //支付方式表
            m_mthQueryWithParameters(objHRPServ, "SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,\r\n                                       sortcode_int, govtopcharge_mny, emrcat_vchr\r\n                                  FROM t_bse_chargeitemextype  Where hjalririaid_chr = ? and flag_int='1' order by SORTCODE_INT", ref dtPayType, ref lngRes, p_strHjalririaID, 1);

            // These defaults apply to any isfull value the switch does not list. The cashier
            // clause and the pay-type clause then stay empty, and the invoice queries cover every
            // pay type and every cashier.
            string strEmpTemp = " ";
            string strInternal = "";
            // isOne is either the literal "All" or a cashier id. A cashier id is later bound to
            // the BALANCEEMP_CHR=? placeholder that the else branch appends.
            if (isOne == "All")//不选择收费员
            {
                // The cases come in groups of three. The first case of each group adds no invoice
                // flag, the second requires a.INTERNALFLAG_INT=1 and the third
                // a.INTERNALFLAG_INT=0. The group itself picks the pay-type clause: c flag 2 for
                // -1..1, c flag 1 for 2..4 and for 11..13, none for 5..7, c flag above 2 for
                // 8..10, and PAYTYPE_INT 1 or c flag 2 for 14..16.
                switch (isfull)
                {
                    case "-1":
                        strEmpTemp = " ";
                        strInternal = " and c.INTERNALFLAG_INT=2";
                        break;
                    case "0":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1";
                        strInternal = " and c.INTERNALFLAG_INT=2";
                        break;
                    case "1":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0";
                        strInternal = " and c.INTERNALFLAG_INT=2";
                        break;
                    // Cases 2, 3 and 4 build exactly the same text as cases 11, 12 and 13.
                    case "2":
                        strEmpTemp = " ";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "3":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "4":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "11":
                        strEmpTemp = " ";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "12":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "13":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    // Cases 5 to 7 leave strInternal empty. Their invoice queries below exclude
                    // pay-type flag 1 on their own, but the cashier query only receives
                    // strInternal, so it gets no such exclusion.
                    case "5":
                        strEmpTemp = " ";
                        break;
                    case "6":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1";
                        break;
                    case "7":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0";
                        break;
                    case "8":
                        strEmpTemp = " ";
                        strInternal = " and c.INTERNALFLAG_INT>2";
                        break;
                    case "9":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1";
                        strInternal = " and c.INTERNALFLAG_INT>2";
                        break;
                    case "10":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0";
                        strInternal = " and c.INTERNALFLAG_INT>2";
                        break;
                    case "14":
                        strEmpTemp = " ";
                        strInternal = " and (a.PAYTYPE_INT=1 or c.INTERNALFLAG_INT=2)";
                        break;
                    case "15":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1";
                        strInternal = " and (a.PAYTYPE_INT=1 or c.INTERNALFLAG_INT=2)";
                        break;
                    case "16":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0";
                        strInternal = " and (a.PAYTYPE_INT=1 or c.INTERNALFLAG_INT=2)";
                        break;
                }
            }
            else   //选择了收费员                
            {
                // This table mirrors the "All" table with a cashier clause added. In every case
                // the ? is the last text in strEmpTemp, so the cashier value comes after both
                // dates.
                switch (isfull)
                {
                    case "-1":
                        strEmpTemp = " and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=2";
                        break;
                    case "0":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=2";
                        break;
                    case "1":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=2";
                        break;
                    case "2":
                        strEmpTemp = " and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "3":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "4":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "11":
                        strEmpTemp = " and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "12":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "13":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT=1";
                        break;
                    case "5":
                        strEmpTemp = " and a.BALANCEEMP_CHR=?";
                        break;
                    case "6":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1 and a.BALANCEEMP_CHR=?";
                        break;
                    case "7":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0 and a.BALANCEEMP_CHR=?";
                        break;
                    case "8":
                        strEmpTemp = " and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT>2";
                        break;
                    case "9":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT>2";
                        break;
                    case "10":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0 and a.BALANCEEMP_CHR=?";
                        strInternal = " and c.INTERNALFLAG_INT>2";
                        break;
                    case "14":
                        strEmpTemp = " and a.BALANCEEMP_CHR=?";
                        strInternal = " and (a.PAYTYPE_INT=1 or c.INTERNALFLAG_INT=2)";
                        break;
                    case "15":
                        strEmpTemp = " and a.INTERNALFLAG_INT=1 and a.BALANCEEMP_CHR=?";
                        strInternal = " and (a.PAYTYPE_INT=1 or c.INTERNALFLAG_INT=2)";
                        break;
                    case "16":
                        strEmpTemp = " and a.INTERNALFLAG_INT=0 and a.BALANCEEMP_CHR=?";
                        strInternal = " and (a.PAYTYPE_INT=1 or c.INTERNALFLAG_INT=2)";
                        break;
                }
            }

            // The cashier value is bound only when the chosen text actually holds a placeholder,
            // not whenever isOne is a cashier id. For example, isOne "E01" with an unlisted isfull
            // "99" leaves strEmpTemp as " ", so only the two dates are bound.
            bool blnByEmp = strEmpTemp.IndexOf('?') >= 0;
            // Values follow the hjalriria ids in placeholder order: both dates, then isOne as the
            // cashier id. This works because every branch appends strEmpTemp after the date range
            // and strInternal holds no placeholder. With isOne "E01" and isfull "3", dtCheckOut
            // binds five values: two hjalriria ids, two dates, then "E01".
            object[] objDateValues = blnByEmp ? new object[] { startDate, EndDate, isOne } : new object[] { startDate, EndDate };

            //按发票表统计的情况
            if (isfull == "5" || isfull == "6" || isfull == "7")
            {
                // Settled invoices whose pay type has flag 1 are dropped. The reported
                // TOTALSUM_MNY column is replaced by SBSUM_MNY unless the pay-type flag is 0. For
                // example, an invoice with pay-type flag 2, SBSUM 30 and TOTALSUM 100 reports 30.
                // The dates are joined to fixed times and parsed as yyyy-mm-dd, so they must use
                // that form, and equal start and end dates cover one whole day.
                string strSQL = @"select a.INVOICENO_VCHR,a.RECORDDATE_DAT, a.SEQID_CHR,a.OPREMP_CHR,a.STATUS_INT,a.BALANCEEMP_CHR,a.PAYTYPE_INT,a.PAYTYPEID_CHR,c.INTERNALFLAG_INT,a.SBSUM_MNY,case when c.INTERNALFLAG_INT!=0 then a.SBSUM_MNY when c.INTERNALFLAG_INT=0 then a.TOTALSUM_MNY end as TOTALSUM_MNY,c.INTERNALFLAG_INT
                    from t_opr_outpatientrecipeinv a,t_bse_patientpaytype c where a.hjalririaid_chr = ? and c.hjalririaid_chr = ? and a.BALANCEFLAG_INT=1 and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR and a.BALANCE_DAT between To_Date(? || ' 00:00:00','yyyy-mm-dd HH24:mi:ss') and To_Date(? || ' 23:59:59','yyyy-mm-dd HH24:mi:ss')" + strEmpTemp + " and c.INTERNALFLAG_INT!=1   order by a.INVOICENO_VCHR";
                // Two hjalriria ids are bound, for the a and c conditions, before the dates.
                m_mthQueryWithParameters(objHRPServ, strSQL, ref dtCheckOut, ref lngRes, p_strHjalririaID, 2, objDateValues);

                // Detail rows are joined to invoices on both invoice number and SEQID_CHR, so one
                // invoice can yield several rows. The columns are aliased to the same names the
                // other branch returns, so callers read one layout whichever branch ran.
                strSQL = @"select a.INVOICENO_VCHR,a.PAYTYPE_INT,b.ITEMCATID_CHR as ITEMOPCALCTYPE_CHR,b.SBSUM_MNY as TOLPRICE_MNY ,b.TOLFEE_MNY,a.STATUS_INT as PSTAUTS_INT,c.INTERNALFLAG_INT
                    from t_opr_outpatientrecipeinv a,T_OPR_OUTPATIENTRECIPESUMDE b,t_bse_patientpaytype c
                    where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and  c.hjalririaid_chr = ? and a.BALANCEFLAG_INT=1 and a.INVOICENO_VCHR=b.INVOICENO_VCHR and a.SEQID_CHR=b.SEQID_CHR and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR and a.BALANCE_DAT between To_Date(? || ' 00:00:00','yyyy-mm-dd HH24:mi:ss') and To_Date(? || ' 23:59:59','yyyy-mm-dd HH24:mi:ss')" + strEmpTemp + " and c.INTERNALFLAG_INT!=1 order by a.INVOICENO_VCHR";
                // Three hjalriria ids are bound here, for a, b and c, because the detail table is
                // also limited to the hjalriria.
                m_mthQueryWithParameters(objHRPServ, strSQL, ref dtCheckOutDe, ref lngRes, p_strHjalririaID, 3, objDateValues);
            }
            else
            { 
                // strInternal is placed before strEmpTemp because it never holds a placeholder.
                // That keeps the cashier ? after the two date placeholders, in the order
                // objDateValues supplies them.
                string strSQL=@"select a.INVOICENO_VCHR,a.RECORDDATE_DAT, a.SEQID_CHR,a.OPREMP_CHR,a.STATUS_INT,a.BALANCEEMP_CHR,a.PAYTYPE_INT,a.PAYTYPEID_CHR,c.INTERNALFLAG_INT,a.ACCTSUM_MNY,a.SBSUM_MNY,a.TOTALSUM_MNY,c.INTERNALFLAG_INT
                    from t_opr_outpatientrecipeinv a,t_bse_patientpaytype c
                    where a.hjalririaid_chr = ? and c.hjalririaid_chr = ? and a.BALANCEFLAG_INT=1 and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR and a.BALANCE_DAT between To_Date(? || ' 00:00:00','yyyy-mm-dd HH24:mi:ss') and To_Date(? || ' 23:59:59','yyyy-mm-dd HH24:mi:ss')" + strInternal + strEmpTemp + "  order by a.INVOICENO_VCHR";
                m_mthQueryWithParameters(objHRPServ, strSQL, ref dtCheckOut, ref lngRes, p_strHjalririaID, 2, objDateValues);

                strSQL =@"select a.INVOICENO_VCHR,a.PAYTYPE_INT,b.ITEMCATID_CHR as ITEMOPCALCTYPE_CHR,b.SBSUM_MNY as TOLPRICE_MNY,b.TOLFEE_MNY,a.STATUS_INT as PSTAUTS_INT,c.INTERNALFLAG_INT
                    from t_opr_outpatientrecipeinv a,T_OPR_OUTPATIENTRECIPESUMDE b,t_bse_patientpaytype c
                    where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and  c.hjalririaid_chr = ? and a.BALANCEFLAG_INT=1 and a.INVOICENO_VCHR=b.INVOICENO_VCHR and a.SEQID_CHR=b.SEQID_CHR  and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR and a.BALANCE_DAT between To_Date(? || ' 00:00:00','yyyy-mm-dd HH24:mi:ss') and To_Date(? || ' 23:59:59','yyyy-mm-dd HH24:mi:ss')" + strInternal + strEmpTemp + "   order by a.INVOICENO_VCHR";
                // The detail query reuses the same filters as the invoice query above, so both
                // tables describe the same set of invoices.
                m_mthQueryWithParameters(objHRPServ, strSQL, ref dtCheckOutDe, ref lngRes, p_strHjalririaID, 3, objDateValues);
            }


            // The cashier list is limited by the same date range and filters. With a chosen
            // cashier it holds at most that one cashier, joined to the employee's LASTNAME_VCHR.
            m_mthQueryWithParameters(objHRPServ, "select distinct a.BALANCEEMP_CHR,b.LASTNAME_VCHR from t_opr_outpatientrecipeinv a,t_bse_employee b,t_bse_patientpaytype c where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and  c.hjalririaid_chr = ? and BALANCEFLAG_INT=1 and BALANCE_DAT between To_Date(? || ' 00:00:00','yyyy-mm-dd HH24:mi:ss') and To_Date(? || ' 23:59:59','yyyy-mm-dd HH24:mi:ss') and a.BALANCEEMP_CHR=b.EMPID_CHR and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR" + strInternal + strEmpTemp, ref dtEmp, ref lngRes, p_strHjalririaID, 3, objDateValues);
            return lngRes;
        }

        /// <summary>
        /// Runs one query whose placeholders take the hjalriria id intHjalririaCount times first,
        /// then objValues in order. Exceptions are logged and set lngRes to -1, which later
        /// queries do not overwrite.
        /// </summary>
        private void m_mthQueryWithParameters(
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ,
            string strSQL,
            ref DataTable dtResult,
            ref long lngRes,
            string p_strHjalririaID,
            int intHjalririaCount,
            params object[] objValues)
        {
            // Any exception from creating parameters or running the query is caught here, so the
            // caller still runs its remaining queries.
            try
            {
                IDataParameter[] objParams = null;
                // The parameter count must equal the number of ? in strSQL. For example,
                // intHjalririaCount 3 plus three values gives six.
                objHRPServ.CreateDatabaseParameter(intHjalririaCount + objValues.Length, ref objParams);
                // The ids fill the first slots because every SQL passed here lists its hjalriria
                // conditions before any date or cashier placeholder.
                for (int i = 0; i < intHjalririaCount; i++)
                {
                    objParams[i].Value = p_strHjalririaID;
                }
                // For the charge-type query no extra values are passed, so objValues is empty and
                // only the single id slot is filled.
                for (int i = 0; i < objValues.Length; i++)
                {
                    objParams[intHjalririaCount + i].Value = objValues[i];
                }
                // Each call overwrites lngRes unless it is already -1, so m_lngGetIatrical returns
                // the status of the last query that completed, normally the cashier list.
                long lngQueryRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtResult, objParams);
                if (lngRes != -1) lngRes = lngQueryRes;
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown. Setting -1 marks the whole call as failed,
                // because the check above stops later successes from clearing it.
                string strMsg = e.Message;
                jalmeDor.Pub.Utility.clsLogText objMsg = new Pub.Utility.clsLogText();
                bool b = objMsg.LogError(e);
                lngRes = -1;
            }
        }
	
        /// <summary>
        /// Lists distinct cashiers who settled invoices under pay types with flag 2 in this
        /// hjalriria, with no date limit. It returns the same two columns as the dtEmp table of
        /// m_lngGetIatrical.
        /// </summary>
        [AutoComplete]
        public long m_lngReturnAllBALANCEEMP(
          System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,

          out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngReturnAllBALANCEEMP");
            if (lngRes < 0) return -1;
            string strSQL = "select distinct a.BALANCEEMP_CHR,b.LASTNAME_VCHR from t_opr_outpatientrecipeinv a,t_bse_employee b,t_bse_patientpaytype c where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and BALANCEFLAG_INT=1 and a.BALANCEEMP_CHR=b.EMPID_CHR and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR  and c.INTERNALFLAG_INT=2 ";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // All three placeholders take the same hjalriria id.
                objHRPServ.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                // The query status replaces the privilege-check value and becomes the method's
                // return value.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so with AutoComplete the method still
                // returns normally rather than throwing to the caller.
                string strMsg = e.Message;
                jalmeDor.Pub.Utility.clsLogText objMsg = new Pub.Utility.clsLogText();
                bool b = objMsg.LogError(e);
            }
            finally
            {
                // Disposing in finally releases the service whether the query succeeded or threw.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;          
        }

        /// <summary>
        /// 获取某段时间内的公医患者的返回金额
        /// </summary>
        [AutoComplete]
        public long m_lngGetPublicMoney(
        System.Security.Principal.IPrincipal p_objPrincipal,
        string startDate, string endDate, string p_strHjalririaID,
        out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPublicMoney");
            if (lngRes < 0) return -1;
            //取出某日期段内的公医患者的卡号，发票号，总金额
            string strSQL = @"select a.INVDATE_DAT,a.PAYTYPEID_CHR,a.PATIENTID_CHR,b.GOVCARD_CHR,d.INVOICENO_VCHR,c.PAYTYPENAME_VCHR,c.CHARGEPERCENT_DEC,d.ITEMCATID_CHR,d.TOLFEE_MNY  from T_OPR_OUTPATIENTRECIPEINV a,T_BSE_PATIENTPAYTYPE c,T_BSE_PATIENT b,T_OPR_OUTPATIENTRECIPEINVDE d  where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and d.hjalririaid_chr = ? and a.INVDATE_DAT between to_date(? || ' 00:00:00','yyyy-mm-dd hh24:mi:ss') and to_date(? || ' 23:59:59','yyyy-mm-dd hh24:mi:ss') and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR and c.INTERNALFLAG_INT=1 and a.PATIENTID_CHR=b.PATIENTID_CHR and a.INVOICENO_VCHR=d.INVOICENO_VCHR and a.SEQID_CHR=d.SEQID_CHR and b.GOVCARD_CHR is not null order by GOVCARD_CHR";
            // The query above filters on INVDATE_DAT over whole days and has no BALANCEFLAG_INT
            // condition. It keeps only pay types with flag 1 and patients with a GOVCARD_CHR.
            // There is one row per invoice detail line, so an invoice with three item categories
            // yields three rows repeating the card and CHARGEPERCENT_DEC. Ordering by GOVCARD_CHR
            // keeps each card's rows together.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Four hjalriria ids come first, then the two dates, matching the placeholder order
                // in strSQL.
                objHRPServ.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = startDate;
                objParams[5].Value = endDate;
                // The query status replaces the privilege-check value, and that status is what the
                // method returns.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
            }
            catch (Exception e)
            {
                // The error is logged without rethrowing, and the service is still disposed in
                // finally.
                string strMsg = e.Message;
                jalmeDor.Pub.Utility.clsLogText objMsg = new Pub.Utility.clsLogText();
                bool b = objMsg.LogError(e);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;

        }

        /// <summary>
        /// Returns the t_aid_rpt_gop_rla mapping rows for one hjalriria. It follows the same
        /// privilege check, single-parameter binding and dispose-in-finally steps as the other
        /// one-query methods.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGopRla(
            System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,

            out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetGopRla");
            if (lngRes < 0) return -1;
            // flag_int is compared with the text '2'. Only mappings with that flag for this
            // hjalriria are returned.
            string strSql = @"select rptid_chr, groupid_chr, typeid_chr, flag_int
                                from t_aid_rpt_gop_rla
                               where hjalririaid_chr = ? and flag_int = '2'";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // The single placeholder takes the hjalriria id, and the query status becomes the
                // return value.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dt, objParams);

            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                jalmeDor.Pub.Utility.clsLogText objMsg = new Pub.Utility.clsLogText();
                // The error is logged and swallowed, so the caller receives the status held before
                // the failed query.
                bool b = objMsg.LogError(e);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;  
        }
    }
}
