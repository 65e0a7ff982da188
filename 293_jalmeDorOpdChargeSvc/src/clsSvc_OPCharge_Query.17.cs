/*
 * Runs read-only lookups for outpatient charging: charge items behind an order, pharmacies, the
 * pharmacy on duty for a weekday, drug package units, usages, today's latest case history and
 * prescription detail lines. Every method follows the same path. It puts a new DataTable in its
 * out parameter, builds parameterized SQL whose "?" placeholders bind by position, fills the table
 * through a new clsHRPTableService, logs any exception thrown inside the try, and disposes the
 * service in finally. Every query is scoped by a hjalriria ID passed in by the caller. Some
 * methods first run m_lngCheckCallPrivilege and return -1 when it reports a negative result.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;//11.7.11.7
namespace jalmeDor.Opd.Charge.Svc
{
	public partial class clsSvc_OPCharge_Query:clsMiddleTierBase
	{
		/// <summary>
        /// 根据处方ID获取项目以及对应的数量等
        /// </summary>
        /// <param name="OrderID"></param>
        /// <param name="PayTypeID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
		[AutoComplete]
        public long m_lngGetChargeItemByOrderID(string OrderID, string PayTypeID, string p_strHjalririaID, out DataTable dt)
        {
            // Stays 0 when the query throws, so a caller cannot tell a logged failure from a call
            // that returned 0 without checking the table.
            long lngRes = 0;
            // Assigned before anything that can fail, so the out table is never null. It is empty
            // when the query fails.
            dt = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
            {	
                IDataParameter[] parms = null;
                // Links order dictionary a to its charge links b and on to charge items c. Rows
                // are kept only when a, b and c are not deleted, the order is active (status 1)
                // and the item is not stopped. The decode makes itemunit_chr the inpatient unit
                // when opchargeflg_int is 1, the outpatient unit when it is 0, and null for any
                // other value. The (+) on d keeps items with no insurance row for this pay type,
                // and their precent_dec is then null. b.qty_int comes back as totalqty_dec, the
                // quantity linked to the order.
                string strSql = @"select c.itemid_chr, c.itemname_vchr, c.itemcode_vchr, c.itempycode_chr,
                                         c.itemwbcode_chr, c.itemsrcid_vchr, c.itemsrctype_int,
                                         c.itemspec_vchr,
                                         c.itemprice_mny,
                                         decode (c.opchargeflg_int,
                                                 1, c.itemipunit_chr,
                                                 0, c.itemopunit_chr) itemunit_chr,
                                         c.itemopunit_chr, c.itemipunit_chr, c.itemopcalctype_chr,
                                         c.itemipcalctype_chr, c.itemopinvtype_chr, c.itemipinvtype_chr,
                                         c.dosage_dec, c.dosageunit_chr, c.isgroupitem_int, c.itemcatid_chr,
                                         c.usageid_chr, c.itemopcode_chr, c.insuranceid_chr, c.selfdefine_int,
                                         c.packqty_dec, c.tradeprice_mny, c.poflag_int, c.isrich_int,
                                         c.opchargeflg_int, c.itemsrcname_vchr, c.itemsrctypename_vchr,
                                         c.itemengname_vchr, c.ifstop_int, c.pdcarea_vchr, c.ipchargeflg_int,
                                         c.insurancetype_vchr, c.apply_type_int, c.itembihctype_chr,
                                         c.defaultpart_vchr, c.itemchecktype_chr, c.itemcommname_vchr,
                                         c.ordercateid_chr, c.freqid_chr, c.inpinsurancetype_vchr,
                                         c.ordercateid1_chr, c.isselfpay_chr, c.itemprice_mny_old,
                                         c.itemprice_mny_new, c.keepuse_int, c.itemspec_vchr1,
                                         c.itemname_vchr as itemname, b.qty_int as totalqty_dec,
                                         b.usescope_int, d.precent_dec, a.itemid_chr as mainitemid, b.plusflag_int,c.ybself_scale
                                    from t_bse_bih_orderdic a,
                                         t_aid_bih_orderdic_charge b,
                                         t_bse_chargeitem c,
                                         (select itemid_chr, precent_dec
                                            from t_aid_inschargeitem
                                           where  deleted_int=0 and copayid_chr = ?
                                           and hjalririaid_chr = ?) d
                                   where  a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 and a.orderdicid_chr = b.orderdicid_chr
                                     and b.itemid_chr = c.itemid_chr
                                     and c.itemid_chr = d.itemid_chr(+)
                                     and a.status_int = 1
                                     and c.ifstop_int = 0
                                     and a.hjalririaid_chr = ?
                                     and b.hjalririaid_chr = ?
                                     and c.hjalririaid_chr = ?
                                     and a.orderdicid_chr = ?
                                   order by c.itemname_vchr";
                // Placeholders bind by position. The pay type and hjalriria ID for the insurance
                // subquery come first because it comes first in the text. Then come the hjalriria
                // ID for a, b and c, and the order ID last.
                s.CreateDatabaseParameter(6, ref parms);
                parms[0].Value = PayTypeID;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_strHjalririaID;
                parms[3].Value = p_strHjalririaID;
                parms[4].Value = p_strHjalririaID;
                parms[5].Value = OrderID;

                // The returned code is whatever the table service reports. Rows come back sorted
                // by item name.
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, parms);
            }
            catch (Exception exc)
            {
                 string strDescription = exc.Message;
                 clsLogText objLogText = new clsLogText();
                 // The exception is logged and swallowed. The caller gets lngRes as 0 and must not
                 // expect an exception.
                 objLogText.LogError(exc);//11.7.29
            }
            finally
            {
                // Runs on success and on failure alike, so the service is released whether or not
                // the query worked.
                s.Dispose();
                s = null;
            }
            return lngRes;
        }

        //获取药房
        [AutoComplete]
        public long m_lngGetMedStore(string p_strHjalririaId, out DataTable dt)
        {
            // Keeps 0 if the query throws, as in the other methods here.
            long lngRes = 0;
            dt = new DataTable();

            // Only stores whose deptid_chr appears in t_bse_deptdesc for the hjalriria are listed.
            // The hjalriria ID is bound twice: first for that subquery, then for the store table.
            string strSql = @"select  a.medstoreid_chr, a.medstorename_vchr, a.medstoretype_int,
                                   a.medicnetype_int, a.urgence_int, a.deptid_chr
                              from t_bse_medstore a
                                  where exists (select 1
                                          from t_bse_deptdesc a1
                                         where a1.deptid_chr = a.deptid_chr
                                           and a1.hjalririaid_chr = ?)
                                           and a.hjalririaid_chr = ?";
            // Created outside the try, so an exception from this constructor goes straight to the
            // caller, unlogged, and finally does not run for it.
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] parms = null;
                s.CreateDatabaseParameter(2, ref parms);
                parms[0].Value = p_strHjalririaId;
                parms[1].Value = p_strHjalririaId;

                // The SQL has no order by, so callers must not rely on the order of the stores.
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, parms);
            }
            catch (Exception exc)
            {
                 string strDescription = exc.Message;
                 clsLogText objLogText = new clsLogText();
                 objLogText.LogError(exc);//11.7.29
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
		/// <summary>
		/// 是否可转发药或二级药房取药判断
		/// </summary>
		/// <param name="p_intWeekDay">今天的日期，周几</param>
		/// <param name="p_dtResult">结果集</param>
		/// <returns></returns>
        [AutoComplete]
		public long m_lngGetTransMedStore(
            string p_strHjalririaId,
			int p_intWeekDay,
			out DataTable p_dtResult)
		{
			// Gives 0 on a logged failure. Otherwise it is the service's result code.
			long lngRes = 0;
			p_dtResult = new DataTable(); 
            // For each duty row on the given weekday, the duty's target department
            // (objectdeptid_vchr) is matched to a store ID. The duty's own department comes back
            // as medstoreid, and the matched store's department and name come back as meddeptid
            // and meddeptname. The exists clause keeps only stores whose department is described
            // for this hjalriria.
            string strSql = @"select a.deptid_vchr as medstoreid,
                                   a.worktime_vchr,
                                   b.deptid_chr as meddeptid,
                                   b.medstorename_vchr as meddeptname
                              from t_bse_deptduty a, t_bse_medstore b
                             where a.objectdeptid_vchr = b.medstoreid_chr
                               and a.weekday_int = ?
                               and exists (select 1
                                  from t_bse_deptdesc a1
                                 where a1.deptid_chr = b.deptid_chr
                                   and a1.hjalririaid_chr = ?)
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?";
			clsHRPTableService s = new clsHRPTableService();
			try
			{
                IDataParameter[] parms = null;
                // Positional order: the weekday first, then the hjalriria ID for the department
                // subquery, the duty table and the store table.
                s.CreateDatabaseParameter(4, ref parms);
                // Bound as an integer and compared directly with weekday_int, so the caller's day
                // numbering has to match the numbering stored in t_bse_deptduty.
                parms[0].Value = p_intWeekDay;
                parms[1].Value = p_strHjalririaId;
                parms[2].Value = p_strHjalririaId;
                parms[3].Value = p_strHjalririaId;

				lngRes=s.lngGetDataTableWithParameters(strSql,ref p_dtResult,parms);
			}
			catch(Exception exc)
			{
				// This catch only logs. The caller sees lngRes as 0 and an empty or partly filled
				// table.
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(exc);//11.7.29
			}
			finally
			{
				s.Dispose();
				s=null;
			}
			return lngRes;
		}
        #region 药品多单位
        //计价单位，以及包装换算系数
        
        [AutoComplete]
        public long m_lngGetMultiUnitDrugInfo(string ItemID, string p_strHjalririaID,out DataTable dt)
        {
            long lngRes = 0;
            dt = new DataTable();

            // Returns only active units (status 1) for one item, sorted by package_dec ascending,
            // so the first row has the smallest package factor.
            string strSql = @" select t.unit_vchr, t.package_dec
                              from t_bse_itemmultiunit_drug t
                             where t.status_int = 1
                               and t.itemid_chr = ?                                 
                               and t.hjalririaid_chr = ?
                          order by t.package_dec";
            clsHRPTableService s = new clsHRPTableService();//11.7.29
            try
            {
                IDataParameter[] parms = null;
                // Two placeholders: the item ID first, then the hjalriria ID, in the order they
                // appear in the SQL.
                s.CreateDatabaseParameter(2, ref parms);
                parms[0].Value = ItemID;
                parms[1].Value = p_strHjalririaID;
                // An item with no active multi-unit rows gives an empty table, not an error.
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, parms);
            }
            catch (Exception exc)
            {
                string strDescription = exc.Message;
                clsLogText objLogText = new clsLogText();
                // Logged and swallowed. lngRes stays 0.
                objLogText.LogError(exc);//11.7.29
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }

        #endregion

        /// <summary>
		/// 根据查询条件从药方方式表中查询得到数据集
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="ID"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		[AutoComplete]
        public long m_mthFindUsage(IPrincipal p_objPrincipal, string ID, int scope, string p_strHjalririaID, out DataTable dt)
        {
            // Created first, so the out table exists even if ID is null and the ToUpper calls
            // below throw.
            dt = new DataTable();
            long lngRes = 0;
            string cmpid = "";
            // Picks the scope filter. 1 allows scope_int 0 and 1, 2 allows 0 and 2, and any other
            // value, 0 and negatives included, allows 0, 1 and 2. For example, scope 3 falls to
            // the last branch and lists every usage of those three scopes.
            if (scope == 1)
            {
                cmpid = " and (scope_int = 0 or scope_int = 1) ";
            }
            else if (scope == 2)
            {
                cmpid = " and (scope_int = 0 or scope_int = 2) ";
            }
            else
            {
                cmpid = " and (scope_int = 0 or scope_int = 1 or scope_int = 2) ";
            }
            // cmpid is always one of the three fixed fragments above. Only ID and the hjalriria ID
            // come from the caller, and they go in as parameters. cmpid ends with a space, which
            // keeps it apart from the order by that follows.
            string strSql = @"select   usageid_chr, usagename_vchr, usercode_chr, pycode_vchr, wbcode_vchr,
                             scope_int, putmed_int, test_int, opusagedesc
                        from t_bse_usagetype
                       where (   usercode_chr like ?
                              or usagename_vchr like ?
                              or wbcode_vchr like ?
                              or pycode_vchr like ?
                             )
                             and hjalririaid_chr = ? "
                             + cmpid + 
                        @"order by scope_int, usercode_chr";

            // The service and parameters are set up before the try, so a failure here, such as a
            // null ID, goes uncaught to the caller and the service is not disposed.
            clsHRPTableService s = new clsHRPTableService();
            IDataParameter[] parms = null;
            s.CreateDatabaseParameter(5, ref parms);
            // The same prefix pattern fills all four code and name columns. For example, ID "ab"
            // becomes "AB%", which matches any of the four values that begin with "AB". Only the
            // search text is uppercased, and the columns are compared as stored. An empty ID gives
            // "%" and matches every usage in scope.
            parms[0].Value = ID.ToUpper() + "%";
            parms[1].Value = ID.ToUpper() + "%";
            parms[2].Value = ID.ToUpper() + "%";
            parms[3].Value = ID.ToUpper() + "%";
            parms[4].Value = p_strHjalririaID;
            try
            {
                // Rows come back grouped by scope_int, then by user code.
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, parms);
            }
            catch (Exception exc)
            {
                string strDescription = exc.Message;
                clsLogText objLogText = new clsLogText();
                // Logged only. The caller gets 0 and whatever the table holds.
                objLogText.LogError(exc);//11.7.29
            }
            finally
            {
                s.Dispose();
                s = null;
            }

            return lngRes;
        }
        /// <summary>
        /// This overload looks up a usage by its exact usageid_chr instead of by prefix, and it
        /// needs call privilege first.
        /// </summary>
        [AutoComplete]
        public long m_mthFindUsage(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt)
		{
			dt=new DataTable();
			// After the privilege check this holds the check's non-negative result. If the query
			// then throws, that value is what the method returns.
			long lngRes = 0;
			//-- verify call privilege
			if ((lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindUsage2")) < 0)
			{
				// Returned when the privilege check for the name "m_mthFindUsage2" gives a
				// negative result. That name, not this method's own name, is the one checked. The
				// out table is empty here.
				return -1;
			}

            // Exact match on the ID together with the hjalriria, so an unknown ID gives an empty
            // table.
            string strSql = @"select a.usageid_chr,
                            a.usagename_vchr,
                            a.usercode_chr,
                            a.pycode_vchr,
                            a.wbcode_vchr,
                            a.scope_int,
                            a.putmed_int,
                            a.test_int,
                            a.opusagedesc    
                            from t_bse_usagetype a where usageid_chr = ?
                            and a.hjalririaid_chr = ?";

			clsHRPTableService s=new clsHRPTableService();
			IDataParameter[] parms=null;
            s.CreateDatabaseParameter(2, ref parms);
            // Bound as passed, with no uppercasing and no wildcard, unlike the prefix search
            // overload.
            parms[0].Value = ID;
            parms[1].Value = p_strHjalririaID;
			try
			{
				// On success lngRes is overwritten with the service's result. On failure the
				// privilege check value stays.
				lngRes = s.lngGetDataTableWithParameters(strSql,ref dt,parms);
			}
			catch(Exception exc)
			{
				string strDescription = exc.Message;
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(exc);//11.7.29
			}
			finally
			{
				// Released on every path after the query has been attempted.
				s.Dispose();
				s=null;	
			}
			return lngRes;
		}
		/// <summary>
		/// 查询最大的病历信息
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="strPatientID"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		[AutoComplete]
        public long m_mthFindMaxCaseHistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string strPatientID, out DataTable dt)
		{
			// Created before the privilege check, so a caller without privilege still gets an
			// empty table.
			dt=new DataTable();
			long lngRes = 0;
			if ((lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindMaxCaseHistory")) < 0)
			{
				// No query runs and no service is created when the privilege check result is
				// negative.
				return -1;
			}

			clsHRPTableService s=new clsHRPTableService();

            // The subquery finds this patient's latest modifydate_dat inside today's range. The
            // outer query returns every case record of the patient with exactly that time, which
            // is more than one row if several share it. When the patient has no record today, the
            // subquery yields no row, the comparison with null matches nothing, and the table is
            // empty.
            string strSql = @"select casehisid_chr, modifydate_dat, patientid_chr, registerid_chr,
                           diagdr_chr, diagdept_chr, recordemp_chr, recorddate_dat, status_int,
                           diagmain_vchr, diagmain_xml_vchr, diagcurr_vchr, diagcurr_xml_vhcr,
                           diaghis_vchr, diaghis_xml_vchr, aidcheck_vchr, aidcheck_xml_vchr,
                           diag_vchr, diag_xml_vchr, treatment_vchr, treatment_xml_vchr,
                           remark_vchr, remark_xml_vchr, anaphylaxis_vchr, bodycheck_vchr,
                           bodychrck_xml_vchr, prihis_vchr, prihis_xml_vchr, parcasehisid_chr,
                           anaphylaxis_xml_vchr, caldept_vchr, caldept_xml_vchr, diseasebegindate_vchr,
                           pressure_chr,suger_chr
                      from t_opr_outpatientcasehis
                     where modifydate_dat =
                              (select   max (modifydate_dat) as modifydate_dat
                                   from t_opr_outpatientcasehis
                                  where modifydate_dat between to_date (?,
                                                                        'yyyy-mm-dd hh24:mi:ss')
                                                           and to_date (?,
                                                                        'yyyy-mm-dd hh24:mi:ss')
                                    and hjalririaid_chr = ? 
                                    and patientid_chr = ?
                               group by patientid_chr)
                       and hjalririaid_chr = ?
                       and patientid_chr = ?";

            // Today is taken from the database clock, not the application server's, so the day
            // boundaries follow the database.
            System.DateTime date = s.m_mthGetDateCurrentTimeByDataBase();
			IDataParameter[] parms=null;
            // Six positional values: the day start and end, then hjalriria and patient for the
            // subquery, then hjalriria and patient again for the outer query.
            s.CreateDatabaseParameter(6, ref parms);
			// Both bounds cover the whole current day. A database time of 14:30 gives that date at
			// 00:00:00 and at 23:59:59, and the text layout matches the 'yyyy-mm-dd hh24:mi:ss'
			// mask in to_date.
			parms[0].Value = date.ToString("yyyy-MM-dd 00:00:00");
			parms[1].Value = date.ToString("yyyy-MM-dd 23:59:59");
            // Hjalriria and patient are bound twice, because the subquery and the outer query each
            // filter on them.
            parms[2].Value = p_strHjalririaId;
            parms[3].Value = strPatientID;
            parms[4].Value = p_strHjalririaId;
            parms[5].Value = strPatientID;
			try
			{
				// Any failure is logged below. The method then returns the privilege check value
				// held in lngRes.
				lngRes = s.lngGetDataTableWithParameters(strSql,ref dt,parms);
			}
			catch(Exception exc)
			{
				string strDescription = exc.Message;
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(exc);//11.7.29
			}
			finally
			{
				s.Dispose();
				s=null;	
			}
			return lngRes;
		}

		/// <summary>
        /// 处方明细查询(检查库存否，库存条件是缺货或者停用的不用库存)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="ID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthFindRecipeDetail1(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore)
        {
            // Exists before the privilege check, so even a -1 return hands back an empty table.
            dt = new DataTable();
            long lngRes = 0;
            if ((lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindRecipeDetail1")) < 0)
            {
                return -1;
            }
            // Filled by one of four SQL variants: CheckDrugStore decides whether stock flags come
            // from the executing pharmacy's storage row, and flag decides which recipe detail
            // table is read.
            string strSql = "";
            // With the stock check, noqtyflag_int and ifstop_int come from t_ds_storage through
            // t2. Without it they come from t_bse_medicine and t_bse_chargeitem instead.
            if (CheckDrugStore)
            {
                // The stock join compares the item's itemsrcid_vchr followed by the line's
                // execdeptid_chr with medicineid_chr followed by drugstoreid_chr. So noqtyflag_int
                // and ifstop_int come from the storage row of the executing pharmacy. The (+)
                // keeps lines that have no storage row, with those flags null. In this variant the
                // charge item join has no (+), so a line whose item is not in t_bse_chargeitem for
                // the hjalriria is dropped.
                strSql = @"select t1.*, t2.* from (select a.outpatrecipedeid_chr, a.rowno_chr, a.itemid_chr, a.unitid_chr,
                                 a.usageid_chr, a.tolqty_dec, a.unitprice_mny, a.tolprice_mny,
                                 a.days_int, a.qty_dec, a.discount_dec, a.outpatrecipeid_chr,
                                 a.freqid_chr, a.hypetest_int, a.desc_vchr, a.usageparentid_vchr,
                                 a.attachparentid_vchr, a.itemspec_vchr, a.dosage_dec, a.inhjalririausetimes_dec, a.iscalcflag_int, 
                                 a.dosageunit_chr, a.attachitembasenum_dec, a.usageitembasenum_dec,
                                 a.itemname_vchr, a.deptmed_int, a.rowno_vchr2, b.usagename_vchr,
                                 c.freqname_chr, c.times_int, c.days_int days, d.itemcode_vchr,
                                 d.itemengname_vchr, d.packqty_dec, d.opchargeflg_int,
                                 d.itemipunit_chr, d.itemopunit_chr,
                                 d.itemopinvtype_chr, e.hype_int, e.medicinepreptype_chr,e.mgrdcode_vchr ,
                                 d.itemspec_vchr as spec, d.itemprice_mny,
                                 round (d.itemprice_mny / d.packqty_dec,
                                                          4) submoney, d.dosageunit_chr as dosageunit,
                                 e.mednormalname_vchr, a.execdeptid_chr, a.execdeptname_vchr, a.unittype_int, a.unitscale_dec,  (d.itemsrcid_vchr || a.execdeptid_chr) as sid,
                                 e.limitday_int, e.multiunitflag_int    
                            from  (select * from t_tmp_outpatientpwmrecipede where hjalririaid_chr = ?) a,
                                  (select * from t_bse_usagetype where hjalririaid_chr = ?) b,
                                  (select * from t_aid_recipefreq where hjalririaid_chr = ?) c,
                                  (select * from t_bse_chargeitem where hjalririaid_chr = ?) d,
                                  (select * from t_bse_medicine where hjalririaid_chr = ?) e
                           where a.usageid_chr = b.usageid_chr(+)
                             and a.freqid_chr = c.freqid_chr(+)
                             and a.itemid_chr = d.itemid_chr
                             and d.itemsrcid_vchr = e.medicineid_chr(+)
                             and a.outpatrecipeid_chr = ?) t1,
                             (select (medicineid_chr || drugstoreid_chr) as sid,
                                       noqtyflag_int,
                                       ifstop_int
                                  from  (select * from t_ds_storage where hjalririaid_chr = ?)) t2 
                             where t1.sid = t2.sid(+)
                          order by to_number(t1.rowno_vchr2)";
                // flag reads saved lines from t_opr_outpatientpwmrecipede instead of the temporary
                // table, and reports opchargeflg_int as the constant 1 instead of the item's own
                // value. The joins and placeholder order are unchanged, so the parameter code
                // below serves both.
                if (flag)
                {
                    strSql = @"select t1.*, t2.* from (select a.outpatrecipedeid_chr, a.rowno_chr, a.itemid_chr, a.unitid_chr,
                                     a.usageid_chr, a.tolqty_dec, a.unitprice_mny, a.tolprice_mny,
                                     a.days_int, a.qty_dec, a.discount_dec, a.outpatrecipeid_chr,
                                     a.freqid_chr, a.hypetest_int, a.desc_vchr, a.usageparentid_vchr,
                                     a.attachparentid_vchr, a.itemspec_vchr, a.dosage_dec, a.inhjalririausetimes_dec, a.iscalcflag_int, 
                                     a.dosageunit_chr, a.attachitembasenum_dec, a.usageitembasenum_dec,
                                     a.itemname_vchr, a.deptmed_int, a.rowno_vchr2, b.usagename_vchr,
                                     c.freqname_chr, c.times_int, c.days_int days, d.itemcode_vchr,
                                     d.itemengname_vchr, d.packqty_dec, 1 opchargeflg_int,
                                     d.itemipunit_chr, d.itemopunit_chr,
                                     d.itemopinvtype_chr, e.hype_int, e.medicinepreptype_chr, 
                                     d.itemspec_vchr as spec, d.itemprice_mny,e.mgrdcode_vchr,
                                     round (d.itemprice_mny / d.packqty_dec,
                                                              4) submoney, d.dosageunit_chr as dosageunit,
                                     e.mednormalname_vchr, a.execdeptid_chr, a.execdeptname_vchr, a.unittype_int, a.unitscale_dec, (d.itemsrcid_vchr || a.execdeptid_chr) as sid,
                                     e.limitday_int, e.multiunitflag_int      
                                from  (select * from t_opr_outpatientpwmrecipede where hjalririaid_chr = ?) a,
                                      (select * from t_bse_usagetype where hjalririaid_chr = ?) b,
                                      (select * from t_aid_recipefreq where hjalririaid_chr = ?) c,
                                      (select * from t_bse_chargeitem where hjalririaid_chr = ?) d,
                                      (select * from t_bse_medicine where hjalririaid_chr = ?) e
                               where a.usageid_chr = b.usageid_chr(+)
                                 and a.freqid_chr = c.freqid_chr(+)
                                 and a.itemid_chr = d.itemid_chr
                                 and d.itemsrcid_vchr = e.medicineid_chr(+)
                                 and a.outpatrecipeid_chr = ?) t1, 
                            (select (medicineid_chr || drugstoreid_chr) as sid,
                                       noqtyflag_int,
                                       ifstop_int
                                  from  (select * from t_ds_storage where hjalririaid_chr = ?)) t2 
                             where t1.sid = t2.sid(+)
                          order by to_number(t1.rowno_vchr2)";
                }
            }
            else
            {
                // Without the stock check the charge item join is outer as well, so a line whose
                // item is missing from t_bse_chargeitem stays in the result with its d and e
                // columns null. submoney is price per pack unit rounded to four places. For
                // example, itemprice_mny 12.5 and packqty_dec 3 give 4.1667. Sorting with
                // to_number gives numeric order: row numbers "1", "2", "10" come back as 1, 2, 10,
                // not 1, 10, 2.
                strSql = @"select a.outpatrecipedeid_chr, a.rowno_chr, a.itemid_chr, a.unitid_chr,
                                 a.usageid_chr, a.tolqty_dec, a.unitprice_mny, a.tolprice_mny,
                                 a.days_int, a.qty_dec, a.discount_dec, a.outpatrecipeid_chr,
                                 a.freqid_chr, a.hypetest_int, a.desc_vchr, a.usageparentid_vchr,
                                 a.attachparentid_vchr, a.itemspec_vchr, a.dosage_dec, a.inhjalririausetimes_dec, a.iscalcflag_int, 
                                 a.dosageunit_chr, a.attachitembasenum_dec, a.usageitembasenum_dec,
                                 a.itemname_vchr, a.deptmed_int, a.rowno_vchr2, b.usagename_vchr,
                                 c.freqname_chr, c.times_int, c.days_int days, d.itemcode_vchr,
                                 d.itemengname_vchr, d.ifstop_int, d.packqty_dec, d.opchargeflg_int,
                                 d.dosage_dec, d.itemipunit_chr, d.itemopunit_chr,
                                 d.itemopinvtype_chr, e.hype_int, e.noqtyflag_int, e.medicinepreptype_chr, e.mgrdcode_vchr,
                                 d.itemspec_vchr as spec, d.opchargeflg_int, d.itemprice_mny,
                                 d.itemopunit_chr, round (d.itemprice_mny / d.packqty_dec,
                                                          4) submoney, d.dosageunit_chr as dosageunit,
                                 e.mednormalname_vchr, a.execdeptid_chr, a.execdeptname_vchr, a.unittype_int, a.unitscale_dec,
                                 e.limitday_int, e.multiunitflag_int         
                            from  (select * from t_tmp_outpatientpwmrecipede where hjalririaid_chr = ?) a,
                                  (select * from t_bse_usagetype where hjalririaid_chr = ?) b,
                                  (select * from t_aid_recipefreq where hjalririaid_chr = ?) c,
                                  (select * from t_bse_chargeitem where hjalririaid_chr = ?) d,
                                  (select * from t_bse_medicine where hjalririaid_chr = ?) e
                           where a.usageid_chr = b.usageid_chr(+)
                             and a.freqid_chr = c.freqid_chr(+)
                             and a.itemid_chr = d.itemid_chr(+)
                             and d.itemsrcid_vchr = e.medicineid_chr(+)
                             and a.outpatrecipeid_chr = ?
                        order by to_number(a.rowno_vchr2)";
                // Same switch as in the stock check branch: saved lines from
                // t_opr_outpatientpwmrecipede, with opchargeflg_int forced to 1.
                if (flag)
                {
                    strSql = @"select a.outpatrecipedeid_chr, a.rowno_chr, a.itemid_chr, a.unitid_chr,
                                     a.usageid_chr, a.tolqty_dec, a.unitprice_mny, a.tolprice_mny,
                                     a.days_int, a.qty_dec, a.discount_dec, a.outpatrecipeid_chr,
                                     a.freqid_chr, a.hypetest_int, a.desc_vchr, a.usageparentid_vchr,
                                     a.attachparentid_vchr, a.itemspec_vchr, a.dosage_dec, a.inhjalririausetimes_dec, a.iscalcflag_int, 
                                     a.dosageunit_chr, a.attachitembasenum_dec, a.usageitembasenum_dec,
                                     a.itemname_vchr, a.deptmed_int, a.rowno_vchr2, b.usagename_vchr,
                                     c.freqname_chr, c.times_int, c.days_int days, d.itemcode_vchr,
                                     d.itemengname_vchr, d.ifstop_int, d.packqty_dec, 1 opchargeflg_int,
                                     d.dosage_dec, d.itemipunit_chr, d.itemopunit_chr,
                                     d.itemopinvtype_chr, e.hype_int, e.noqtyflag_int, e.medicinepreptype_chr, 
                                     d.itemspec_vchr as spec, d.opchargeflg_int, d.itemprice_mny,e.mgrdcode_vchr,
                                     d.itemopunit_chr, round (d.itemprice_mny / d.packqty_dec,
                                                              4) submoney, d.dosageunit_chr as dosageunit,
                                     e.mednormalname_vchr, a.execdeptid_chr, a.execdeptname_vchr, a.unittype_int, a.unitscale_dec,
                                     e.limitday_int, e.multiunitflag_int
                                from  (select * from t_opr_outpatientpwmrecipede where hjalririaid_chr = ?) a,
                                      (select * from t_bse_usagetype where hjalririaid_chr = ?) b,
                                      (select * from t_aid_recipefreq where hjalririaid_chr = ?) c,
                                      (select * from t_bse_chargeitem where hjalririaid_chr = ?) d,
                                      (select * from t_bse_medicine where hjalririaid_chr = ?) e
                               where a.usageid_chr = b.usageid_chr(+)
                                 and a.freqid_chr = c.freqid_chr(+)
                                 and a.itemid_chr = d.itemid_chr(+)
                                 and d.itemsrcid_vchr = e.medicineid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                            order by to_number(a.rowno_vchr2)";
                }
            }
            // Created outside the try, so an exception from the constructor or from parameter
            // setup reaches the caller unlogged.
            clsHRPTableService s = new clsHRPTableService();
            IDataParameter[] parms = null;
            // Placeholders bind by position, not by name. With the stock check the SQL has seven:
            // five hjalriria IDs for the a to e subqueries, then the recipe ID, then the hjalriria
            // ID for the storage subquery. Without it there are six. All four SQL variants above
            // keep this order, so any new placeholder has to be filled here at the same position.
            s.CreateDatabaseParameter(CheckDrugStore ? 7 : 6, ref parms);
            // Positions 0 to 4 cover the a to e subqueries, in the order they appear in the FROM
            // list of every variant.
            for (int intIndex = 0; intIndex < 5; intIndex++)
            {
                parms[intIndex].Value = p_strHjalririaID;
            }
            // The recipe ID sits after the five hjalriria IDs because the outpatrecipeid_chr
            // filter follows those subqueries in the text.
            parms[5].Value = ID;
            if (CheckDrugStore)
            {
                // Only the stock check variants have the storage subquery, so only they get this
                // seventh value.
                parms[6].Value = p_strHjalririaID;
            }
            try
            {
                // An unknown recipe ID gives an empty table. With the stock check, lines without a
                // storage row for their pharmacy still appear, with null stock flags.
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), ref dt, parms);
            }
            catch (Exception exc)
            {
                string strDescription = exc.Message;
                clsLogText objLogText = new clsLogText();
                // Logged and swallowed. The method returns the privilege check value that lngRes
                // still holds.
                objLogText.LogError(exc);//11.7.29
            }
            finally
            {
                // Disposes the service whether the query worked or threw.
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
    }
}
