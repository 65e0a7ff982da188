using System;
using System.Data;

using System.EnterpriseServices;
using System.Security;
using System.Security.Authentication;
using System.Security.Principal;
using Microsoft.VisualBasic;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base;
using jalmeDor.Pub;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        #region 收费项目计价-待计费收费项目
        /// <summary>
        /// Returns the active, uncharged charge rows of one registration, optionally limited to a
        /// comma-separated list of calculation categories, but only when p_strHjalririaId names a
        /// known hjalriria. The return is the charge query's status when that query runs, the
        /// privilege result when it is skipped, and -1 when the privilege check fails.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckNoCharge(IPrincipal p_objPrincipal, string p_strRegId,
            string p_strCalccateId, string p_strHjalririaId, out DataTable p_dtbCharge,
            string p_strHjalririaID)
        {
            long m_lngRes = 0;
            // Starts as an empty table so the caller gets a non-null table even when the privilege
            // check, the hjalriria lookup or the query does not run.
            p_dtbCharge = new DataTable();

            // The class name and method name passed here identify this call to the privilege
            // check, so they must match this method if it is renamed or moved.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                 "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                 "m_lngCheckNoCharge");
            if (m_lngRes < 0)
            {
                return -1;
            }
            // The SQL text depends on p_strCalccateId. Only an exact empty string selects the text
            // without a category filter. Any other value selects the second text, whose
            // [CalcCateID] token is swapped for ? markers further down, before the query runs.
            string strSql = null;
            if (p_strCalccateId == "")
            {
                // In both texts the (+) marks make Oracle outer joins to the day account, the
                // insurance type and the two department rows, so those columns may be null. The
                // joins to the charge item, its type, the register and the insurance item are
                // inner joins, so a charge row whose item has no t_aid_inschargeitem row for the
                // register's pay type is left out. newtotalmny is unit price times amount rounded
                // to two places; for example 12.345 × 3 = 37.035 gives 37.04.
                strSql = "select a.pchargeid_chr,a.patientid_chr,a.registerid_chr,a.orderid_chr,a.orderexectype_int," +
                    "                                a.orderexecid_chr,a.clacarea_chr,a.calccateid_chr,a.invcateid_chr,a.chargeitemid_chr," +
                    "                                a.chargeitemname_chr,a.unit_vchr,a.unitprice_dec,a.amount_dec," +
                    "                                round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,a.discount_dec," +
                    "                                a.ismepay_int,a.createtype_int,a.creator_chr,a.create_dat,a.operator_chr," +
                    "                                a.modify_dat,a.status_int,a.pstatus_int,a.chearaccount_dat,a.dayaccountid_chr," +
                    "                                a.paymoneyid_chr,a.activator_chr,a.activatetype_int,a.isrich_int," +
                    "                                a.isconfirmrefundment,a.refundmentchecker,a.refundmentdate,a.bmstatus_int," +
                    "                                a.curareaid_chr,a.curbedid_chr,a.doctorid_chr,a.doctor_vchr,a.doctorgroupid_chr," +
                    "                                a.needconfirm_int,a.confirmerid_chr,a.confirmer_vchr,a.confirm_dat," +
                    "                                a.chargeactive_dat,a.insuracedesc_vchr,a.spec_vchr,a.totalmoney_dec," +
                    "                                a.acctmoney_dec,a.patientnurse_int,a.newdiscount_dec,a.attachorderid_vchr," +
                    "                                a.attachorderbasenum_dec,a.putmedicineflag_int,a.chargedoctorid_chr," +
                    "                                a.chargedoctor_vchr,a.pchargeidorg_chr,a.discountemp_chr,a.discountflag," +
                    "                                a.sendflag_int,a.checkflag_int,a.checkemp_vchr,a.checkdate_dat," +
                    "                                to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,b.itemname_vchr," +
                    "                                b.itemcode_vchr,b.itemipinvtype_chr,b.itemopcode_chr,b.mediitemtype_int," +
                    "                                b.itempycode_chr,c.orderno_int," +
                    "                               (case" +
                    "                                 when a.discountflag = 1 then" +
                    "                                  a.newdiscount_dec" +
                    "                                 when a.pstatus_int = 2 then" +
                    "                                  a.discount_dec" +
                    "                                 else" +
                    "                                  e.precent_dec" +
                    "                               end) as precent_dec," +
                    "                                i.typename_vchr as ybname,f.typename_vchr as ipinvoname,f.sortcode_int," +
                    "                                b.insuranceid_chr as ybcode,g.deptname_vchr as execarea,h.deptname_vchr as createarea" +
                    "                            from   t_opr_bih_patientcharge a," +
                    "                                   t_bse_chargeitem        b," +
                    "                                   t_opr_bih_dayaccount    c," +
                    "                                   t_opr_bih_register      d," +
                    "                                   t_aid_inschargeitem     e," +
                    "                                   t_aid_zalranextype      i," +
                    "                                   t_bse_chargeitemextype  f," +
                    "                                   t_bse_deptdesc          g," +
                    "                                   t_bse_deptdesc          h" +
                    "                             where b.itemipinvtype_chr = f.typeid_chr" +
                    "                               and a.clacarea_chr = g.deptid_chr(+)" +
                    "                               and a.createarea_chr = h.deptid_chr(+)" +
                    "                               and a.dayaccountid_chr = c.dayaccountid_chr(+)" +
                    "                               and b.inpinsurancetype_vchr = i.typeid_chr(+)" +
                    "                               and b.itemid_chr = e.itemid_chr" +
                    "                               and a.chargeitemid_chr = b.itemid_chr" +
                    "                               and d.paytypeid_chr = e.copayid_chr" +
                    "                               and a.registerid_chr = d.registerid_chr" +
                    "                               and f.flag_int = 4" +
                    "                               and a.pstatus_int in (0)" +
                    "                               and a.status_int = 1" +
                    "                               and d.registerid_chr = ?" +
                    "                               and a.registerid_chr = ? ";
            }
            else
            {
                // This text matches the first one except for the added calccateid_chr filter. That
                // filter sits before the two register markers, so the category values must fill
                // the first parameter positions and the register id the last two.
                strSql = "select a.pchargeid_chr,a.patientid_chr,a.registerid_chr,a.orderid_chr,a.orderexectype_int," +
                                    "                                a.orderexecid_chr,a.clacarea_chr,a.calccateid_chr,a.invcateid_chr,a.chargeitemid_chr," +
                                    "                                a.chargeitemname_chr,a.unit_vchr,a.unitprice_dec,a.amount_dec," +
                                    "                                round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,a.discount_dec," +
                                    "                                a.ismepay_int,a.createtype_int,a.creator_chr,a.create_dat,a.operator_chr," +
                                    "                                a.modify_dat,a.status_int,a.pstatus_int,a.chearaccount_dat,a.dayaccountid_chr," +
                                    "                                a.paymoneyid_chr,a.activator_chr,a.activatetype_int,a.isrich_int," +
                                    "                                a.isconfirmrefundment,a.refundmentchecker,a.refundmentdate,a.bmstatus_int," +
                                    "                                a.curareaid_chr,a.curbedid_chr,a.doctorid_chr,a.doctor_vchr,a.doctorgroupid_chr," +
                                    "                                a.needconfirm_int,a.confirmerid_chr,a.confirmer_vchr,a.confirm_dat," +
                                    "                                a.chargeactive_dat,a.insuracedesc_vchr,a.spec_vchr,a.totalmoney_dec," +
                                    "                                a.acctmoney_dec,a.patientnurse_int,a.newdiscount_dec,a.attachorderid_vchr," +
                                    "                                a.attachorderbasenum_dec,a.putmedicineflag_int,a.chargedoctorid_chr," +
                                    "                                a.chargedoctor_vchr,a.pchargeidorg_chr,a.discountemp_chr,a.discountflag," +
                                    "                                a.sendflag_int,a.checkflag_int,a.checkemp_vchr,a.checkdate_dat," +
                                    "                                to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,b.itemname_vchr," +
                                    "                                b.itemcode_vchr,b.itemipinvtype_chr,b.itemopcode_chr,b.mediitemtype_int," +
                                    "                                b.itempycode_chr,c.orderno_int," +
                                    "                               (case" +
                                    "                                 when a.discountflag = 1 then" +
                                    "                                  a.newdiscount_dec" +
                                    "                                 when a.pstatus_int = 2 then" +
                                    "                                  a.discount_dec" +
                                    "                                 else" +
                                    "                                  e.precent_dec" +
                                    "                               end) as precent_dec," +
                                    "                                i.typename_vchr as ybname,f.typename_vchr as ipinvoname,f.sortcode_int," +
                                    "                                b.insuranceid_chr as ybcode,g.deptname_vchr as execarea,h.deptname_vchr as createarea" +
                                    "                            from   t_opr_bih_patientcharge a," +
                                    "                                   t_bse_chargeitem        b," +
                                    "                                   t_opr_bih_dayaccount    c," +
                                    "                                   t_opr_bih_register      d," +
                                    "                                   t_aid_inschargeitem     e," +
                                    "                                   t_aid_zalranextype      i," +
                                    "                                   t_bse_chargeitemextype  f," +
                                    "                                   t_bse_deptdesc          g," +
                                    "                                   t_bse_deptdesc          h" +
                                    "                             where b.itemipinvtype_chr = f.typeid_chr" +
                                    "                               and a.clacarea_chr = g.deptid_chr(+)" +
                                    "                               and a.createarea_chr = h.deptid_chr(+)" +
                                    "                               and a.dayaccountid_chr = c.dayaccountid_chr(+)" +
                                    "                               and b.inpinsurancetype_vchr = i.typeid_chr(+)" +
                                    "                               and b.itemid_chr = e.itemid_chr" +
                                    "                               and a.chargeitemid_chr = b.itemid_chr" +
                                    "                               and d.paytypeid_chr = e.copayid_chr" +
                                    "                               and a.registerid_chr = d.registerid_chr" +
                                    "                               and f.flag_int = 4" +
                                    "                               and a.pstatus_int in (0)" +
                                    "                               and a.status_int = 1" +
                                    "                               and a.calccateid_chr in ([CalcCateID])" +
                                    "                               and d.registerid_chr = ?" +
                                    "                               and a.registerid_chr = ? ";
            }
            try
            {
                // The charge query runs only when p_strHjalririaId matches a shortno_chr in
                // t_aid_hjalririas. Otherwise p_dtbCharge stays empty and the privilege-check
                // result is returned. This lookup uses p_strHjalririaId, not the trailing
                // p_strHjalririaID parameter.
                string sql = @"select t.hjalririaname_vchr,t.usageflag_int,t.shortno_chr from t_aid_hjalririas t 
                                   where t.shortno_chr = ?";
                // One service instance runs both the hjalriria lookup and the charge query. It is
                // disposed only after the charge query.
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                DataTable dt = new DataTable();
                // The lookup binds a single ? marker, the shortno_chr value.
                s_objHRPTableService.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strHjalririaId;
                long lngHjalririaRes = s_objHRPTableService.lngGetDataTableWithParameters(sql, ref dt, objParam);
                // Both a positive status and at least one row are required. A successful lookup
                // that finds no hjalriria still skips the charge query.
                if (lngHjalririaRes > 0 && dt.Rows.Count > 0)
                {
                    // Resetting the array lets CreateDatabaseParameter build a new one sized for
                    // the charge query rather than reuse the one-element lookup array.
                    objParam = null;
                    string[] arrCalcCateId = null;
                    // This branch runs for any non-empty category list, so the [CalcCateID] token
                    // in the second SQL text gets replaced. When p_strCalccateId is an empty
                    // string the branch is skipped and the first text, which has no token, is
                    // used.
                    if (p_strCalccateId != "" || !string.IsNullOrEmpty(p_strCalccateId))
                    {
                        // Each entry is trimmed of spaces and then of single quotes, so callers
                        // may pass quoted or unquoted ids. For example, "'01', 02" splits into
                        // "'01'" and " 02", which become "01" and "02", and the marks become
                        // "?,?".
                        arrCalcCateId = (p_strCalccateId ?? "").Split(',');
                        string[] arrMark = new string[arrCalcCateId.Length];
                        for (int i = 0; i < arrCalcCateId.Length; i++)
                        {
                            arrCalcCateId[i] = arrCalcCateId[i].Trim().Trim('\'');
                            arrMark[i] = "?";
                        }
                        // The category values are bound as parameters instead of being pasted into
                        // the text, so the in-list gets one ? per entry, and the parameter count
                        // must equal the number of marks.
                        strSql = strSql.Replace("[CalcCateID]", string.Join(",", arrMark));
                    }
                    // With no category list the count is 0, so the register id fills positions 0
                    // and 1. With the two-category example above, positions 0 and 1 hold "01" and
                    // "02" and positions 2 and 3 hold the register id.
                    int intCateCount = arrCalcCateId == null ? 0 : arrCalcCateId.Length;
                    s_objHRPTableService.CreateDatabaseParameter(intCateCount + 2, ref objParam);
                    for (int i = 0; i < intCateCount; i++)
                    {
                        objParam[i].Value = arrCalcCateId[i];
                    }
                    // The register id is bound twice because the text filters on both
                    // d.registerid_chr and a.registerid_chr.
                    objParam[intCateCount].Value = p_strRegId;
                    objParam[intCateCount + 1].Value = p_strRegId;
                    // The charge rows are written into p_dtbCharge, and m_lngRes becomes the
                    // query's status, replacing the privilege result.
                    m_lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbCharge, objParam);
                    s_objHRPTableService.Dispose();
                }
                dt = null;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets the last value of
                // m_lngRes and whatever p_dtbCharge held at that moment.
                clsLogText tx = new clsLogText();
                tx.LogDetailError(ex, true);
            }
            return m_lngRes;
        }
        #endregion

        #region 住院医嘱录入相关

        #region 住院医嘱收费类别
        /// <summary>
        /// Returns every row of t_bse_bih_specordercate, the settings used for inpatient order
        /// entry, as dtResult. There is no filter, so the caller decides which row to use.
        /// </summary>
        [AutoComplete]
        public long m_lngGetExistSetting(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetExistSetting");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select bedchargecate,
                                   eatdiccate,
                                   nursecate,
                                   autochargeitemtype,
                                   freqid_chr,
                                   ordercateid_leave_chr,
                                   ordercateid_transfer_chr,
                                   leaverange_int,
                                   ordercateid_medicine_chr,
                                   confreqid_chr,
                                   ischeckmed,
                                   isorderexclude,
                                   iscontrlmoneyactived,
                                   ishosnumatuo,
                                   seq_int,
                                   ordercateid_lis_chr,
                                   usageid_chr,
                                   mid_medicine_chr
                              from t_bse_bih_specordercate";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                // DoGetDataTable runs the text without parameters. Its status replaces the
                // privilege result in lngRes.
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref dtResult);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                // After a logged exception the method returns whatever lngRes last held: the
                // privilege result if the query call threw, or the query status otherwise. The
                // lookup methods below follow the same pattern.
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 床位费收费类别
        /// <summary>
        /// Returns the charge item types whose flag_int is 4, the same flag that the charge query
        /// in m_lngCheckNoCharge uses for t_bse_chargeitemextype, ordered by sortcode_int for
        /// display.
        /// </summary>
        [AutoComplete]
        public long GetBEDCHARGECATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "GetBEDCHARGECATE");
            if (lngRes < 0)
            {
                return -1;
            }
            // The flag is written as the string '4' here and as the number 4 in the charge query.
            // The database converts the values for comparison.
            string strSql = @"select typeid_chr,
                                     typename_vchr,
                                     flag_int,
                                     usercode_chr,
                                     sortcode_int,
                                     govtopcharge_mny,
                                     emrcat_vchr
                                from t_bse_chargeitemextype
                               where flag_int = '4'
                               order by sortcode_int";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref dtResult);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 医嘱分类
        /// <summary>
        /// Returns every order category row with its display, charging and money-control columns.
        /// No sort order is set, so the row order is whatever the database returns.
        /// </summary>
        [AutoComplete]
        public long GetEATDICCATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "GetEATDICCATE");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select ordercateid_chr,
                                       name_chr,
                                       des_vchr,
                                       sourcetable_vchr,
                                       tablepk_vchr,
                                       dllname_vchr,
                                       classname_vchr,
                                       opradd_vchr,
                                       oprupd_vchr,
                                       isattach_int,
                                       viewname_vchr,
                                       usageviewtype,
                                       dosageviewtype,
                                       createchargetype,
                                       iscontrolmoney,
                                       feqviewtype,
                                       appendviewtype_int,
                                       qtyviewtype_int,
                                       orderseq_int,
                                       usercode_vchr,
                                       autoshow_int,
                                       orderselect_int,
                                       sameorder_int,
                                       changetype_int
                                  from t_aid_bih_ordercate";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref dtResult);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 用法
        /// <summary>
        /// Returns each usage id and name from t_bse_usagetype, ordered by user code so lists
        /// appear in the code order users expect.
        /// </summary>
        [AutoComplete]
        public long GetUsageType(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "GetUsageType");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select usageid_chr,usagename_vchr
				from t_bse_usagetype order by usercode_chr";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref dtResult);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 获取频次列表
        /// <summary>
        /// Returns all dosing frequencies with their times, days, execution times, weekdays and
        /// print texts from t_aid_recipefreq, with no filter or sort order.
        /// </summary>
        [AutoComplete]
        public long GetFREQID_CHR(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "GetFREQID_CHR");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select freqid_chr,
                                     freqname_chr,
                                     usercode_chr,
                                     times_int,
                                     days_int,
                                     lexectime_vchr,
                                     texectime_vchr,
                                     execweekday_chr,
                                     printdesc_vchr,
                                     opfredesc_vchr
                              from  t_aid_recipefreq";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref dtResult);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 医嘱类别
        /// <summary>
        /// Reads the same t_aid_bih_ordercate table as GetEATDICCATE but returns only its first ten
        /// descriptive columns, aliased through a.
        /// </summary>
        [AutoComplete]
        public long longGetOrderCateID(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "longGetOrderCateID");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @" select	a.ordercateid_chr, a.name_chr, a.des_vchr, a.sourcetable_vchr,
						a.tablepk_vchr, a.dllname_vchr, a.classname_vchr, a.opradd_vchr,
						a.oprupd_vchr, a.isattach_int
				from t_aid_bih_ordercate a";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref dtResult);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 判断是否需要医院启动医嘱随机号
        /// <summary>
        /// Reports the ishosnumatuo setting as intResult. intResult starts at 0 and keeps that
        /// value when the privilege check fails or the read throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetISHOSNUMATUO(IPrincipal p_objPrincipal, out int intResult, string p_strHjalririaID)
        {
            DataTable ldtblThis = new DataTable();
            long lngRes = 0;
            intResult = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetISHOSNUMATUO");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @" select a.ishosnumatuo from t_bse_bih_specordercate a";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref ldtblThis);
                // Only the first cell of the first row is read. With no rows, or a value that
                // int.Parse rejects, the exception is logged, intResult stays 0, and the query
                // status is still returned. A stored "1", for example, yields 1.
                intResult = int.Parse(ldtblThis.Rows[0][0].ToString());
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 判断设置是否存在
        /// <summary>
        /// Reports through p_intExist how many rows t_bse_bih_specordercate holds, so a caller can
        /// tell whether the settings row exists before reading or writing it.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckExist(IPrincipal p_objPrincipal, out int p_intExist, string p_strHjalririaID)
        {
            DataTable ldtblThis = new DataTable();
            long lngRes = 0;
            p_intExist = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngCheckExist");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select count(*) as c from t_bse_bih_specordercate";
            try
            {
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                lngRes = s_objHRPTableService.DoGetDataTable(strSql, ref ldtblThis);
                // count(*) always returns exactly one row, so Rows[0] is present whenever the
                // query succeeds. An empty table gives p_intExist = 0.
                p_intExist = int.Parse(ldtblThis.Rows[0][0].ToString());
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return lngRes;
        }
        #endregion

        #endregion

        #region 病种入组相关
        /// <summary>
        /// Returns every single-disease code and name pair. Unlike the order-entry lookups, the
        /// output table starts as null, so it stays null when the privilege check fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDisesase(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long longRtn = -1;
            p_dtResult = null;
            longRtn = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetDisesase");
            if (longRtn < 0)
            {
                return -1;
            }
            string strSql = @"select a.aloneentitycode_vchr,
a.aloneentityname_vchr
from t_aid_yb_aloneentityration a
";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                // This call passes no parameters because the text has no ? markers.
                longRtn = objService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogDetailError(ex, true);
            }
            return longRtn;
        }

        /// <summary>
        /// Returns the opercontent_int rows recorded for one registration id in
        /// t_opr_bih_replyyb_gy. The output table starts as null and stays null if the privilege
        /// check fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetReplyyb_gy(IPrincipal p_objPrincipal, string regid, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long longRtn = -1;
            p_dtResult = null;
            longRtn = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetReplyyb_gy");
            if (longRtn < 0)
            {
                return -1;
            }
            string strSql = @"select a.opercontent_int
                            from t_opr_bih_replyyb_gy a
                            where a.registerid_chr = ?
                            ";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objService.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = regid;
                longRtn = objService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParam);
                objService.Dispose();
                objService = null;
            }
            catch (Exception ex)
            {
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogDetailError(ex, true);
            }
            return longRtn;
        }

        /// <summary>
        /// Fetches the discharge diagnosis text and the active leave certificate for one
        /// registration. p_strDiag starts empty and p_objOutHosVO starts null, and each is set only
        /// when its own query finds a row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnoses(IPrincipal p_objPrincipal,
           string p_strRegisterID,
           out string p_strDiag,
           out clsOutHosCertificateVO p_objOutHosVO,
           string p_strHjalririaID)
        {
            long longRtn = -1;
            p_strDiag = string.Empty;
            p_objOutHosVO = null;
            // An empty or null registration id returns -1 before the privilege check, so it is
            // rejected without any query.
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return -1;
            }
            longRtn = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetDiagnoses");
            if (longRtn < 0)
            {
                return -1;
            }
            try
            {
                string strSql = @"select t.outdiagnose_vchr
  from t_opr_bih_register t
 where t.registerid_chr = ?";
                IDataParameter[] objParam = null;
                DataTable dtbl = new DataTable();
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                s_objHRPTableService.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                longRtn = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbl, objParam);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
                // The diagnosis is copied only when the query succeeds, returns a row and the
                // value is not DBNull. Otherwise p_strDiag stays an empty string.
                if ((longRtn > 0) && (dtbl.Rows.Count > 0) && (dtbl.Rows[0][0] != System.DBNull.Value))
                {
                    p_strDiag = dtbl.Rows[0][0].ToString();
                }
                // A new service and parameter array are built for the certificate query. longRtn
                // is overwritten, so the method returns this query's status and not the diagnosis
                // query's.
                strSql = @"select t.registerid_chr,
        t.isrescue_int,
        t.rescuedays_int,
        t.iscure_int,
        t.abortdate_dat,
        t.dangergestation_int,
        t.doctorname_vchr,
        t.signdate_dat,
        t.gestationtype_vchr,
        t.operatorid_chr,
        t.modify_dat
   from t_opr_bih_leavecertificate t
  where t.registerid_chr = ?
    and t.status_int = 1";
                objParam = null;
                s_objHRPTableService = new clsHRPTableService();
                s_objHRPTableService.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                dtbl = new DataTable();
                longRtn = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbl, objParam);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
                // Only certificates with status_int = 1 are read, and only the first returned row
                // fills the value object.
                if (longRtn > 0 && dtbl.Rows.Count > 0)
                {
                    p_objOutHosVO = new clsOutHosCertificateVO();
                    // isrescue_int and iscure_int are converted without a DBNull check.
                    // rescuedays_int and abortdate_dat are checked first and are left at the
                    // object's defaults when null.
                    p_objOutHosVO.m_intIsRescue = Convert.ToInt32(dtbl.Rows[0]["isrescue_int"]);
                    if (dtbl.Rows[0]["rescuedays_int"] != System.DBNull.Value)
                    {
                        p_objOutHosVO.m_intRescueDays = Convert.ToInt32(dtbl.Rows[0]["rescuedays_int"]);
                    }
                    p_objOutHosVO.m_intIsCure = Convert.ToInt32(dtbl.Rows[0]["iscure_int"]);
                    if (dtbl.Rows[0]["abortdate_dat"] != System.DBNull.Value)
                    {
                        p_objOutHosVO.m_strAbortDate = dtbl.Rows[0]["abortdate_dat"].ToString();
                    }
                    p_objOutHosVO.m_strDoctorName = dtbl.Rows[0]["doctorname_vchr"].ToString();
                    p_objOutHosVO.m_strSignDate = dtbl.Rows[0]["signdate_dat"].ToString();
                    // m_strDangerGestationType is filled from gestationtype_vchr.
                    // dangergestation_int, operatorid_chr and modify_dat are selected but not
                    // copied into the object.
                    p_objOutHosVO.m_strDangerGestationType = dtbl.Rows[0]["gestationtype_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return longRtn;
        }

        /// <summary>
        /// Looks up the name of one single-disease code. Every path assigns strDisesaseName, as an
        /// out parameter requires. It returns -1 on a failed privilege check, and the privilege
        /// result for an empty code.
        /// </summary>
        [AutoComplete]
        public long m_lngDisesaseName(IPrincipal p_objPrincipal, string strDisesaseCode, out string strDisesaseName, string p_strHjalririaID)
        {
            long longRtn = -1;
            longRtn = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngDisesaseName");
            if (longRtn < 0)
            {
                strDisesaseName = "";
                return -1;
            }

            string strSql = "";
            // A null or empty code returns at once with an empty name, without a query.
            if (strDisesaseCode == null || strDisesaseCode == "")
            {
                strDisesaseName = "";
                return longRtn;
            }

            strSql = "select t.aloneentityname_vchr from t_aid_yb_aloneentityration t where t.aloneentitycode_vchr=?";
            DataTable dtblSourceTable = new DataTable();
            IDataParameter[] objParam = null;
            clsHRPTableService objService = new clsHRPTableService();
            objService.CreateDatabaseParameter(1, ref objParam);
            objParam[0].Value = strDisesaseCode;
            // This method has no try block, so an exception from the service reaches the caller.
            // The service is not disposed here.
            longRtn = objService.lngGetDataTableWithParameters(strSql, ref dtblSourceTable, objParam);
            // When no row matches, the name is an empty string while longRtn still carries the
            // query's status, so a successful status does not mean the code was found.
            if (dtblSourceTable != null && dtblSourceTable.Rows.Count > 0)
            {
                strDisesaseName = dtblSourceTable.Rows[0]["aloneentityname_vchr"].ToString();
            }
            else
            {
                strDisesaseName = "";
            }
            return longRtn;
        }
        #endregion

        #region 挂新生儿时ts_opr_bih_register需要传入的父母信息
        /// <summary>
        /// Given a registration id, loads details of the registration it points to through
        /// relateregisterid_chr, with that registration's patient, department, pay type and bed,
        /// into a clsBabyParentInfo. p_objParentInfo stays null when the id is empty, the privilege
        /// check fails or no linked registration exists.
        /// </summary>
        [AutoComplete]
        public long m_lngGetParentInfoByRegisterID(IPrincipal p_objPrincipal,
            string p_strRegisterID,
            out clsBabyParentInfo p_objParentInfo,
            string p_strHjalririaID)
        {
            long longRtn = -1;
            p_objParentInfo = null;
            longRtn = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetParentInfoByRegisterID");
            if (longRtn < 0)
            {
                return -1;
            }
            // An empty id returns the privilege result, not an error code, with p_objParentInfo
            // left null.
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return longRtn;
            }
            try
            {
                // Alias a is the given registration and b is the one it links to. Every detail
                // column comes from b and its outer-joined tables, so a missing detail,
                // department, pay type or bed row still returns a row with nulls in those columns.
                string strSql = @"select b.inpatientid_chr,
       b.inpatient_dat,
       c.lastname_vchr,
       c.sex_chr,
       c.birth_dat,
       d.deptname_vchr,
       e.paytypename_vchr,
       f.code_chr
  from t_opr_bih_register       a,
       t_opr_bih_register       b,
       t_opr_bih_registerdetail c,
       t_bse_deptdesc           d,
       t_bse_patientpaytype     e,
       t_bse_bed                f
 where a.relateregisterid_chr = b.registerid_chr
   and b.registerid_chr = c.registerid_chr(+)
   and b.deptid_chr = d.deptid_chr(+)
   and b.paytypeid_chr = e.paytypeid_chr(+)
   and b.bedid_chr = f.bedid_chr(+)
   and a.registerid_chr = ?";
                IDataParameter[] objParam = null;
                DataTable dtbl = new DataTable();
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                s_objHRPTableService.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                longRtn = s_objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbl, objParam);
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
                // Only the first row is used, and the object is created only when the query
                // succeeds and returns a row.
                if ((longRtn > 0) && (dtbl.Rows.Count > 0))
                {
                    p_objParentInfo = new clsBabyParentInfo();
                    // The inpatient id, name and sex are copied with ToString, and DBNull.ToString
                    // gives an empty string, so a missing detail row leaves empty strings here.
                    p_objParentInfo.m_strParentInpatientID = dtbl.Rows[0]["inpatientid_chr"].ToString();
                    p_objParentInfo.m_strParentName = dtbl.Rows[0]["lastname_vchr"].ToString();
                    p_objParentInfo.m_strParentSex = dtbl.Rows[0]["sex_chr"].ToString();
                    // The pay type, department and bed code are copied only when not DBNull, so
                    // the object's own defaults remain for any that are missing.
                    if (dtbl.Rows[0]["paytypename_vchr"] != System.DBNull.Value)
                    {
                        p_objParentInfo.m_strParentPayType = dtbl.Rows[0]["paytypename_vchr"].ToString();
                    }
                    if (dtbl.Rows[0]["deptname_vchr"] != System.DBNull.Value)
                    {
                        p_objParentInfo.m_strParentDeptName = dtbl.Rows[0]["deptname_vchr"].ToString();
                    }
                    if (dtbl.Rows[0]["code_chr"] != System.DBNull.Value)
                    {
                        p_objParentInfo.m_strParentBedNo = dtbl.Rows[0]["code_chr"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
                clsLogText plvcLogText = new clsLogText();
                plvcLogText.LogError(ex);
            }
            return longRtn;
        }
        #endregion
    }
}
