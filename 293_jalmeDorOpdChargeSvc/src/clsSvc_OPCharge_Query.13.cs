/*
 * Reads outpatient charging data from the database through clsHRPTableService: order-dictionary
 * rows carrying an attach ID for a charge number, the departments mapped to charge categories, and
 * charge items matching a search text. Each public method builds SQL, binds values to the
 * positional ? markers in the order they appear, runs the query, logs an exception from that step
 * through clsLogText and disposes the service in finally, returning the service's long result. The
 * item search picks a search column and extra match columns from QueryColname. It then chooses one
 * of three queries by whether the text holds a slash and whether the drug alias table is used,
 * sizes the parameter array to match, and can narrow the rows to items with stock in one drug
 * store. m_mthGetType helps that search by switching to the item code column for numeric text.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Security;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        #region 方法(31) 

        #region 公有 方法(4) 

        /// <summary>
        /// 检查指定处方是否含有申请记录
        /// </summary>
        /// <param name="p_strChargeNO">处方号</param>
        /// <param name="p_strHjalririaID">医院号</param>
        /// <param name="objDt">返回的数据</param>
        [AutoComplete]
        public long m_lngCheckeApplyID(string p_strChargeNO, string p_strHjalririaID, out DataTable objDt)
        {
        	// lngRes starts at -1 and is replaced only by the query result, so -1 reaches the
        	// caller when the charge number is null or empty or when the query throws.
        	long lngRes = -1;
			// On the empty-charge-number path objDt stays null, so a caller must check for null
			// before reading rows.
			objDt = null;
			if(string.IsNullOrEmpty(p_strChargeNO))
			{
				return lngRes;
			}
			string strSQL = string.Empty;
			// Returns order-dictionary rows with a non-null attachid_vchr for every recipe linked
			// to the charge number. The hjalriria ID is bound three times because each table is
			// filtered separately.
			strSQL = @"select b.attachid_vchr,b.tableindex_int,b.orderdicid_chr,b.outpatrecipeid_chr,b.billrowno_int
  from t_opr_outpatient_orderdic b
 where b.attachid_vchr is not null
  and  b.outpatrecipeid_chr in
       (select a.outpatrecipeid_chr
          from t_opr_reciperelation t, t_opr_outpatientrecipe a
         where a.outpatrecipeid_chr = t.outpatrecipeid_chr
           and  t.gchargeno_chr = ?
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?)
           and b.hjalririaid_chr = ?";
           // The service is created before try but disposed in finally, so it is released whether
           // the query succeeds or throws.
           clsHRPTableService objHRPSvc = new clsHRPTableService();
           try
        {
        	IDataParameter[] objParams=null;
        	// The count must equal the number of ? markers in strSQL; adding a marker to the SQL
        	// needs this count and the assignments below raised to match.
        	objHRPSvc.CreateDatabaseParameter(4, out objParams);
        	// Parameter order follows the ? marks: charge number first, then the hjalriria ID for
        	// the relation, recipe and order tables.
        	objParams[0].Value=p_strChargeNO;
        	objParams[1].Value=p_strHjalririaID;
        	objParams[2].Value=p_strHjalririaID;
        	objParams[3].Value=p_strHjalririaID;
        	lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,out objDt,objParams);
        }
        catch(Exception objEx)
        {
        	// The exception is logged and swallowed, so the caller learns of a failure only
        	// through the returned value.
        	string err = objEx.Message;
            clsLogText objLogError = new clsLogText();
            objLogError.LogError(objEx);
        }
        finally
        {
        	objHRPSvc.Dispose();
            objHRPSvc = null;
        }
        return lngRes;
        }
        /// <summary>
        /// Lists the departments mapped to charge category groups for one hjalriria, with code,
        /// name and pinyin code from t_bse_deptdesc and a flag that is 1 when a t_bse_medstore row
        /// exists for the department, sorted by department code. Because of the left join, a
        /// department matching several store rows appears once per store. Unlike
        /// m_lngCheckeApplyID, lngRes starts at 0, so a thrown query returns 0 rather than -1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeCatExecDept(String p_strHjalririaID, out DataTable dt)
        {
        	long lngRes = 0;
        	dt = new DataTable();
			// The hjalriria condition on t_bse_medstore sits in the left-join ON clause, so
			// departments without a store are kept with medstoreflag 0. The first ? belongs to
			// that join, the second to the where clause.
			string strSQL = @" select a.groupid_chr,
                                   a.deptid_chr,
                                   b.code_vchr,
                                   b.deptname_vchr,
                                   b.pycode_chr,
                                   c.medstoreid_chr,
                                   decode(nvl(c.medstoreid_chr, '*'), '*', 0, 1) as medstoreflag
                              from t_bse_chargecatexecdept a
                              left join t_bse_medstore c
                                on a.deptid_chr = c.deptid_chr
                               and c.hjalririaid_chr = ?, t_bse_deptdesc b
                             where a.deptid_chr = b.deptid_chr
                               and a.hjalririaid_chr = ?  and a.hjalririaid_chr=b.hjalririaid_chr
                             order by b.code_vchr";
           clsHRPTableService objHRPSvc = new clsHRPTableService();
           try
        {
        	IDataParameter[] objParams = null;
        	// Two markers, both bound to the same hjalriria ID: the join condition first, then the
        	// where clause.
        	objHRPSvc.CreateDatabaseParameter(2, out objParams);
        	objParams[0].Value = p_strHjalririaID;
        	objParams[1].Value = p_strHjalririaID;
        	lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
        }
        catch(Exception objEx)
        {
        	string err = objEx.Message;
            clsLogText objLogError = new clsLogText();
            objLogError.LogError(objEx);
        }
        finally
        {
        	objHRPSvc.Dispose();
            objHRPSvc = null;
        }
        return lngRes;
        }
        /// <summary>
        /// Switches QueryColname to itemcode_vchr when ID, with percent signs and slashes removed,
        /// parses as a 64-bit integer; otherwise QueryColname is left as passed. Example: "%12/3"
        /// becomes "123" and selects itemcode_vchr, while "AB1" fails to parse and changes nothing.
        /// ID is reassigned only locally; the caller's string is not changed.
        /// </summary>
        [AutoComplete]
        private void m_mthGetType(string ID, ref string QueryColname)
        {
            //判断输入的是否都是数字

            bool flag = true;

            try
            {
                // Only a leading percent triggers the removal, but then every percent sign in the
                // text is removed, so "%1%2" becomes "12".
                if (ID.StartsWith("%"))
                {
                    ID = ID.Replace("%", "");
                }
                // The parsed value is discarded; the call matters only for whether it throws. A
                // null ID throws at StartsWith, and empty text, letters or digits beyond the Int64
                // range throw here; all are caught and leave flag false. A leading sign, as in
                // "-5", still parses.
                Convert.ToInt64(ID.Replace("/", ""));

            }
            catch
            {
                flag = false;
            }

            if (flag)
            {
                QueryColname = "itemcode_vchr";
            }
        }
        
        /// <summary>
        /// Searches charge items of one hjalriria whose chosen column or item code starts with the
        /// search text, or contains it in "%" mode, joining medicine, usage, insurance share, body
        /// part, frequency and insurance type data. A "/" in ID limits results to common-use items
        /// of strEmployID and that employee's current departments. strPatientTypeID is matched
        /// against copayid_chr for precent_dec. QueryType filters the item category, and
        /// CheckDrugStore restricts results to items stocked in DrugStoreID.
        /// </summary>
        [AutoComplete]
        public long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, int QueryType)
        {
            // dtRecord starts as an empty table, so the caller gets a non-null table even when the
            // query throws inside the try below.
            dtRecord = new DataTable();
            DataTable myDataTable = new DataTable();
            long lngRes = 0;
            String strSql = "";
            String strColnum = QueryColname;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            string strCheckDrugStore = "";
            string strCheckDrugStore2 = "";
            string otherWhere = string.Empty;
            bool isfilterCode = false;
            if (p_strHjalririaID != null)
            {
                // The hjalriria ID is spliced into quoted literals throughout the queries, so
                // single quotes are doubled first.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            // DrugStoreID is escaped for the literals in the exists subqueries, while the stock
            // query later binds the unescaped value as a parameter.
            string strDrugStoreID = DrugStoreID == null ? null : DrugStoreID.Replace("'", "''");
            // Lower-casing comes before the mode checks, so "ItemPyWbCode" is matched too; a null
            // QueryColname, or a null ID at IndexOf below, throws outside any try and reaches the
            // caller unlogged.
            QueryColname = QueryColname.ToLower();
            // "itempywbcode" searches the pinyin code column and ORs a match on itemwbcode_chr,
            // which adds one ? marker.
            if (QueryColname == "itempywbcode")
            {
				QueryColname = "itempycode_chr";
				otherWhere = " or a.itemwbcode_chr like ? ";
            }
			 else if (QueryColname=="%")
			 {
			 	// "%" mode searches the item code and ORs pinyin, wb, op code and name matches,
			 	// four extra markers; ID gets a leading "%" so each LIKE matches anywhere, e.g.
			 	// "AB" becomes the pattern "%AB%".
			 	isfilterCode = true;
				QueryColname="itemcode_vchr";
				otherWhere = " or a.itempycode_chr like ? or a.itemwbcode_chr like ? or a.itemopcode_chr like ? or a.itemname_vchr like ? ";
				ID = "%" + ID;
			 }
            // The column name is spliced into the SQL text, so everything except lower-case
            // letters, digits and underscores is stripped, e.g. "item code;" becomes "itemcode".
            QueryColname = System.Text.RegularExpressions.Regex.Replace(QueryColname, "[^a-z0-9_]", "");
            // With CheckDrugStore an exists subquery keeps only items having a non-stopped storage
            // row in the chosen drug store; without it only the charge item's own ifstop_int is
            // checked.
            if (CheckDrugStore)
            {
                // When lacking medicine is shown, the storage row's noqtyflag_int is not checked,
                // so those items stay in the list.
                if (blnShowLackMedicine)
                {
                    strCheckDrugStore = " and exists (" +
                                                 " select 1" +
                                                 "   from  (select * from t_ds_storage where hjalririaid_chr = '" + p_strHjalririaID + "') store " +
                                                 "  where store.medicineid_chr = a.itemsrcid_vchr " +
                                                 "    and store.ifstop_int = 0 " +
                                                 "    and store.drugstoreid_chr = '" + strDrugStoreID + "' " +
                                               ")";
                }
                else
                {
                    // Here the storage row must also have noqtyflag_int = 0, and the rows are
                    // filtered again by available quantity after the query runs.
                    strCheckDrugStore = " and exists (" +
                                                 " select 1" +
                                                 "   from  (select * from t_ds_storage where hjalririaid_chr = '" + p_strHjalririaID + "') store" +
                                                 "  where store.medicineid_chr = a.itemsrcid_vchr " +
                                                 "    and store.ifstop_int = 0 " +
                                                 "    and store.noqtyflag_int = 0" +
                                                 "    and store.drugstoreid_chr = '" + strDrugStoreID + "' " +
                                               ")";
                }
            }
            else
            {
                strCheckDrugStore2 = " and a.ifstop_int = 0 ";
            }

            // QueryType 8 keeps category 'P', 7 keeps 'Q' and 1 excludes both; any other value
            // applies no category filter.
            string strItemCatid = "";
            if (QueryType == 8)
            {
                strItemCatid = " and  a.itemcatid_chr='P' ";
            }
            else if (QueryType == 7)
            {
                strItemCatid = " and  a.itemcatid_chr='Q' ";
            }
            else if (QueryType == 1)
            {
                strItemCatid = " and a.itemcatid_chr<>'P'  and a.itemcatid_chr<>'Q' ";
            }

            // A slash anywhere in ID selects the common-use query. Subquery d joins without (+),
            // so only items on the employee's own list (type_int 0) or on the list of a department
            // where the employee has an open assignment (end_dat null) are returned.
            if (ID.IndexOf("/")>-1 )
            {
                // distinct collapses the repeats that union all in d produces when an item is on
                // the employee's list and a department's list, or on several departments' lists.
                strSql = @"select distinct  a.itemid_chr, a.itemname_vchr, a.itemspec_vchr,
                                            a.itemengname_vchr, a.selfdefine_int, a.itemchecktype_chr,a.itemcatid_chr,
                                            a.itemopunit_chr, a.itemipunit_chr, b.deptprep_int,
                                            a.dosageunit_chr, a.packqty_dec, a.selfdefine_int, 
                                            round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                            a.itemprice_mny, a.itemcode_vchr type, b.noqtyflag_int,
                                            b.mindosage_dec, b.maxdosage_dec, b.adultdosage_dec,
                                            b.childdosage_dec, b.nmldosage_dec, b.hype_int, b.medicinepreptype_chr, 
                                            a.opchargeflg_int, a.usageid_chr, a.itemcommname_vchr,b.medicinestdid_chr,b.medicinetypeid_chr,
                                            b.ispoison_chr, b.isanaesthesia_chr, b.ischlorpromazine_chr,
                                            b.ischlorpromazine2_chr, a.itemopinvtype_chr,
                                            c.usagename_vchr, a.dosage_dec, a.itemcode_vchr,
                                            f.precent_dec, g.partname, i.freqid_chr as freqid,
                                            i.freqname_chr as freqname, i.times_int as freqtimes,
                                            i.days_int as freqdays, y.typename_vchr as ybtypename, a.insuranceid_chr, 
                                            a.itemopcalctype_chr, a.ordercateid_chr, a.itemname_vchr as drugname, 
                                            b.multiunitflag_int, b.mgrdcode_vchr, b.limitday_int,a.ybself_scale,y.isyb_vchr,y.isshenpi_vchr,a.itemopcode_chr  
                                       from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                             (select * from t_bse_medicine where deleted_int=0 and  hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                             (select * from t_bse_usagetype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                            (select itemid_chr
                                               from   (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                              where ss.createrid_chr = ? and ss.type_int = 0
                                             union all
                                             select a.itemid_chr
                                               from  (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                    (select a.deptid_chr
                                                       from  (select * from t_bse_deptemp where hjalririaid_chr = '" + p_strHjalririaID + @"') a
                                                      where a.end_dat is null and a.empid_chr = ?) b
                                              where a.deptid_chr = b.deptid_chr and type_int = 0) d,
                                            (select itemid_chr, precent_dec
                                               from  (select * from t_aid_inschargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') tt
                                              where tt.copayid_chr = ?) f,
                                             (select * from ar_apply_partlist where hjalririaid_chr = '" + p_strHjalririaID + @"') g,
                                             (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') h,
                                             (select * from t_aid_recipefreq where hjalririaid_chr = '" + p_strHjalririaID + @"') i,
                                             (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y
                                      where a.itemsrcid_vchr = b.medicineid_chr(+) " + strItemCatid  + strCheckDrugStore2 + @" 
                                        and a.insurancetype_vchr = y.typeid_chr(+)  and a.IFSTOP_INT='0'
                                        and a.usageid_chr = c.usageid_chr(+)
                                        and a.itemid_chr = d.itemid_chr
                                        and a.itemchecktype_chr = g.partid(+)
                                        and a.itemopinvtype_chr = h.catid_chr(+)
                                        and h.groupid_chr = '0001'
                                        and (a.isdedicated is null or a.isdedicated <> 2)
                                        and h.internalflag_int = " + internalflag + @"
                                        and a.freqid_chr = i.freqid_chr(+)
                                        and a.itemid_chr = f.itemid_chr(+)
                                        and (a." + QueryColname + @" like ? or a.itemcode_vchr like ? " + otherWhere + @") " + strCheckDrugStore + @" 
                                   order by a.itemcode_vchr";
                // Marker order here: the two employee IDs inside d, the copay ID in f, the column
                // and item-code patterns, then any otherWhere markers, giving five with no extra
                // match.
                if (otherWhere == string.Empty)
                {
                    objHRPSvc.CreateDatabaseParameter(5, out objParams);
                    objParams[0].Value = strEmployID;
                    objParams[1].Value = strEmployID;
                    objParams[2].Value = strPatientTypeID;
                    // The pattern is ID without slashes, upper-cased, with a trailing "%": "/ab"
                    // becomes "AB%".
                    objParams[3].Value = ID.Replace("/", "").ToUpper() + "%";
                    objParams[4].Value = ID.Replace("/", "").ToUpper() + "%";
                }
				else if(isfilterCode)
				{
					// Nine markers: three IDs, two patterns and the four "%"-mode matches; ID
					// already begins with "%", so "/ab" becomes "%AB%".
					objHRPSvc.CreateDatabaseParameter(9, out objParams);
					objParams[0].Value = strEmployID;
					objParams[1].Value = strEmployID;
					objParams[2].Value = strPatientTypeID;
					objParams[3].Value = ID.Replace("/", "").ToUpper() + "%";
                    objParams[4].Value = ID.Replace("/", "").ToUpper() + "%";
					objParams[5].Value = ID.Replace("/", "").ToUpper() + "%";
                    objParams[6].Value = ID.Replace("/", "").ToUpper() + "%";
                    objParams[7].Value = ID.Replace("/", "").ToUpper() + "%";
					objParams[8].Value = ID.Replace("/", "").ToUpper() + "%";
				}
                else
                {
                    // Six markers: the "itempywbcode" case adds one wb-code pattern.
                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = strEmployID;
                    objParams[1].Value = strEmployID;
                    objParams[2].Value = strPatientTypeID;
                    objParams[3].Value = ID.Replace("/", "").ToUpper() + "%";
                    objParams[4].Value = ID.Replace("/", "").ToUpper() + "%";
					objParams[5].Value = ID.Replace("/", "").ToUpper() + "%";
                }
            }
            else
            {
                // With the alias table, matching uses t_bse_itemalias_drug columns, and the
                // matched alias column is returned as type. drug is inner-joined, so items without
                // an alias row are not returned.
                if (UseAliasTable)
                {
                    // Pinyin code, wb code and name map to their drug columns, the English name to
                    // the upper-cased alias name, and op code or anything else to
                    // drug.itemcode_vchr.
                    if (QueryColname == "itempycode_chr")
                    {
                        strColnum = "drug.pycode_vchr";
                    }
                    else if (QueryColname == "itemwbcode_chr")
                    {
                        strColnum = "drug.wbcode_vchr";
                    }
                    else if (QueryColname == "itemengname_vchr")
                    {
                        strColnum = "upper(drug.itemname_vchr)";
                    }
                    else if (QueryColname == "itemopcode_chr")
                    {
				     	strColnum = "drug.itemcode_vchr";
                    }
                    else if(QueryColname == "itemname_vchr")
                    {
				     	strColnum = "drug.itemname_vchr";
                    }
                    else
                    {
                        strColnum = "drug.itemcode_vchr";
                    }

                    // The extra matches are rewritten for the alias table: "itempywbcode" keeps
                    // one marker on drug.wbcode_vchr, while "%" mode has three markers (pinyin,
                    // wb, name), so its parameter count below is 6 rather than 7.
                    if (otherWhere != string.Empty)
                    {
                        otherWhere = " or drug.wbcode_vchr like ? ";
                        if (isfilterCode)
                        {
                            strColnum = "drug.itemcode_vchr";
                            otherWhere = " or drug.pycode_vchr like ? or drug.wbcode_vchr like ? or drug.itemname_vchr like ? ";
                        }
                    }

                    // Rows are ordered by the charge-item column named by QueryColname, not by the
                    // alias column that was matched.
                    strSql = @"select a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr, a.itemcatid_chr,
                                     a.itemopunit_chr, a.itemipunit_chr, b.deptprep_int, a.dosageunit_chr,
                                     a.packqty_dec, round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                     a.itemprice_mny, " + strColnum + @" as type, b.noqtyflag_int, b.mindosage_dec,
                                     b.maxdosage_dec, b.adultdosage_dec, b.childdosage_dec, a.selfdefine_int, 
                                     b.nmldosage_dec, b.hype_int, a.opchargeflg_int, a.usageid_chr,
                                     a.itemcommname_vchr, b.ispoison_chr, b.isanaesthesia_chr,b.medicinestdid_chr, b.medicinetypeid_chr,
                                     b.ischlorpromazine_chr, b.ischlorpromazine2_chr, a.itemopinvtype_chr,
                                     c.usagename_vchr, a.dosage_dec, a.itemcode_vchr, f.precent_dec,
                                     g.partname, h.freqid_chr as freqid, h.freqname_chr as freqname,
                                     h.times_int as freqtimes, h.days_int as freqdays, b.medicinepreptype_chr, 
                                     y.typename_vchr as ybtypename, a.insuranceid_chr, a.itemopcalctype_chr, a.ordercateid_chr, 
                                     drug.itemname_vchr as drugname, b.multiunitflag_int, b.mgrdcode_vchr, b.limitday_int,a.ybself_scale,y.isyb_vchr,y.isshenpi_vchr,a.itemopcode_chr       
                                from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                      (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                      (select * from t_bse_usagetype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                      (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                     (select itemid_chr, precent_dec
                                        from  (select * from t_aid_inschargeitem where deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                       where ss.copayid_chr = ?) f,
                                      (select * from ar_apply_partlist where hjalririaid_chr = '" + p_strHjalririaID + @"') g,
                                      (select * from t_aid_recipefreq where hjalririaid_chr = '" + p_strHjalririaID + @"') h,
                                      (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y,
                                      (select * from t_bse_itemalias_drug where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') drug
                               where a.itemsrcid_vchr = b.medicineid_chr(+) " + strItemCatid + strCheckDrugStore2 + @" 
                                 and a.insurancetype_vchr = y.typeid_chr(+)  and a.IFSTOP_INT='0'
                                 and a.usageid_chr = c.usageid_chr(+)
                                 and a.itemopinvtype_chr = d.catid_chr(+)
                                 and d.groupid_chr = '0001'
                                 and (a.isdedicated is null or a.isdedicated <> 2)
                                 and d.internalflag_int = " + internalflag + @" 
                                 and a.itemid_chr = f.itemid_chr(+)
                                 and a.itemchecktype_chr = g.partid(+)
                                 and a.freqid_chr = h.freqid_chr(+) 
and a.itemid_chr = drug.itemid_chr
                                 and (" + strColnum + @" like ? or a.itemcode_vchr like ? " + otherWhere + @") " + strCheckDrugStore + @" 
                            order by a." + QueryColname;
                }
                else
                {
                    // Without the alias table, numeric text switches the column to itemcode_vchr
                    // unless the search is by itemid_chr; "%" mode already uses itemcode_vchr, and
                    // m_mthGetType strips its leading "%" before parsing.
                    if (QueryColname != "itemid_chr")
                    {
                        m_mthGetType(ID, ref QueryColname);
                    }

                    strSql = @"select a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,a.itemcatid_chr,
                                     a.itemopunit_chr, a.itemipunit_chr, b.deptprep_int, a.dosageunit_chr,
                                     a.packqty_dec, round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                     a.itemprice_mny, a." + QueryColname + @" as type, b.noqtyflag_int, b.mindosage_dec,
                                     b.maxdosage_dec, b.adultdosage_dec, b.childdosage_dec, a.selfdefine_int, 
                                     b.nmldosage_dec, b.hype_int, a.opchargeflg_int, a.usageid_chr,
                                     a.itemcommname_vchr, b.ispoison_chr, b.isanaesthesia_chr,b.medicinestdid_chr,b.medicinetypeid_chr,
                                     b.ischlorpromazine_chr, b.ischlorpromazine2_chr, a.itemopinvtype_chr,
                                     c.usagename_vchr, a.dosage_dec, a.itemcode_vchr, f.precent_dec,
                                     g.partname, h.freqid_chr as freqid, h.freqname_chr as freqname,
                                     h.times_int as freqtimes, h.days_int as freqdays, b.medicinepreptype_chr, 
                                     y.typename_vchr as ybtypename, a.insuranceid_chr, a.itemopcalctype_chr, a.ordercateid_chr, 
                                     a.itemname_vchr as drugname, b.multiunitflag_int, b.mgrdcode_vchr, b.limitday_int,a.ybself_scale,y.isyb_vchr,y.isshenpi_vchr,a.itemopcode_chr      
                                from  (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                      (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                      (select * from t_bse_usagetype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                      (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                     (select itemid_chr, precent_dec
                                        from  (select * from t_aid_inschargeitem where deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                       where ss.copayid_chr = ?) f,
                                      (select * from ar_apply_partlist where hjalririaid_chr = '" + p_strHjalririaID + @"') g,
                                      (select * from t_aid_recipefreq where hjalririaid_chr = '" + p_strHjalririaID + @"') h,
                                      (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y
                               where a.itemsrcid_vchr = b.medicineid_chr(+) and a.IFSTOP_INT='0'
                                 and (a." + QueryColname + @" like ? or a.itemcode_vchr like ? " + otherWhere + @") " + strItemCatid + strCheckDrugStore2 + @" 
                                 and a.insurancetype_vchr = y.typeid_chr(+)
                                 and a.usageid_chr = c.usageid_chr(+)
                                 and a.itemopinvtype_chr = d.catid_chr(+)
                                 and d.groupid_chr = '0001'
                                 and (a.isdedicated is null or a.isdedicated <> 2)
                                 and d.internalflag_int = " + internalflag + @" 
                                 and a.itemid_chr = f.itemid_chr(+)
                                 and a.itemchecktype_chr = g.partid(+)
                                 and a.freqid_chr = h.freqid_chr(+) " + strCheckDrugStore + @" 
                            order by a." + QueryColname;
                }

                // Marker order in both non-slash queries: the copay ID in f, the column and
                // item-code patterns, then any otherWhere markers, giving three with no extra
                // match.
                if (otherWhere == string.Empty)
                {
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = strPatientTypeID;
                    // ID is upper-cased and given a trailing "%", so "ab" gives the pattern "AB%".
                    objParams[1].Value = ID.ToUpper() + "%";
                    objParams[2].Value = ID.ToUpper() + "%";
                }
				else if(isfilterCode)
				{
					// Count is 6 with the alias table (1 + 2 + 3 extras) and 7 without (1 + 2 + 4
					// extras); the seventh slot is filled only without the alias table.
					objHRPSvc.CreateDatabaseParameter(UseAliasTable ? 6 : 7, out objParams);
					objParams[0].Value = strPatientTypeID;
					objParams[1].Value = ID.ToUpper() + "%";
					objParams[2].Value = ID.ToUpper() + "%";
					objParams[3].Value = ID.ToUpper() + "%";
                    objParams[4].Value = ID.ToUpper() + "%";
					objParams[5].Value = ID.ToUpper() + "%";
					if (!UseAliasTable)
					{
						objParams[6].Value = ID.ToUpper() + "%";
					}
				}
                else
                {
                    // Four markers: the single wb-code match of "itempywbcode" in either branch.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strPatientTypeID;
                    objParams[1].Value = ID.ToUpper() + "%";
                    objParams[2].Value = ID.ToUpper() + "%";
					objParams[3].Value = ID.ToUpper() + "%";
                }
            }

            // Only running the queries and the stock filter sit inside this try; errors while
            // building the SQL above are not logged here.
            try
            {
                //处理CheckDrugStore = true and 'blnShowLackMedicine' = false的情况			
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out myDataTable, objParams);
                // With CheckDrugStore on and lacking medicine hidden, rows are kept only for items
                // whose drug store detail rows show a positive available quantity.
                if (CheckDrugStore && !blnShowLackMedicine)
                {
                    // Clone copies the columns but no rows, so dtRecord has the full schema even
                    // when no item passes.
                    dtRecord = myDataTable.Clone();
                    if (myDataTable.Rows.Count > 0)
                    {
                        // i is one more than the distinct item IDs collected, and the loop stops
                        // once 50 are gathered; with 60 distinct IDs, rows of the last 10 are
                        // dropped from the result.
                        int i = 1;
                        string strInMedicine = "";
                        string strItemId = "";
                        System.Collections.Hashtable hsItemID = new System.Collections.Hashtable();
                        for (int j = 0; j < myDataTable.Rows.Count; j++)
                        {
                            if (i > 50)
                            {
                                break;
                            }

                            strItemId = myDataTable.Rows[j]["itemid_chr"].ToString().Trim();
                            // The hashtable puts each item ID in the IN list once, even when the
                            // item appears in several rows.
                            if (!hsItemID.ContainsKey(strItemId))
                            {
                                // IDs are escaped, quoted and joined with commas: "A1" and "B2"
                                // give "'A1','B2',".
                                strInMedicine = strInMedicine + "'" + strItemId.Replace("'", "''") + "',";
                                hsItemID.Add(strItemId, null);
                                i++;
                            }
                        }
                        // The trailing comma is cut. The first row always adds an ID because the
                        // hashtable is empty and i is 1, so the string is not empty here.
                        strInMedicine = strInMedicine.Substring(0, strInMedicine.Length - 1);

                        // Sums ipavailablegross_num per item over detail rows with status 1 and
                        // canprovide_int 1 in the bound drug store; an item with no such rows gets
                        // no row and is dropped.
                        strSql = @"select  b.itemid_chr, nvl(sum(a.ipavailablegross_num),0) as zxsl
                                      from t_ds_storage_detail a, t_bse_chargeitem b
                                     where b.deleted_int=0 and  b.itemsrcid_vchr = a.medicineid_chr
                                       and a.status = 1  
                                       and a.canprovide_int = 1 
                                       and a.drugstoreid_chr = ?
                                       and b.itemid_chr in ( " + strInMedicine + @") 
                                       and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                       and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                  group by b.itemid_chr";
                        DataTable detail = null;
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = DrugStoreID;
                        // lngRes now holds the stock query's result, replacing the search query's.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out detail, objParams);
                        
                        DataRow dr = null;
                        for (int j = 0; j < detail.Rows.Count; j++)
                        {
                            // Items whose summed quantity is zero or less are left out of
                            // dtRecord.
                            if (decimal.Parse(detail.Rows[j]["zxsl"].ToString()) > 0)
                            {
                                // Every search row of the item is copied; scanning from the last
                                // row adds an item's rows in reverse search order, and items
                                // follow the detail table's row order, not the search query's
                                // order by.
                                for (int k = myDataTable.Rows.Count - 1; k >= 0;k-- )
                                {
                                    if (myDataTable.Rows[k]["itemid_chr"].ToString().Trim() == detail.Rows[j]["itemid_chr"].ToString().Trim())
                                    {
                                        dr = dtRecord.NewRow();
                                        // Values are copied through ItemArray into a row created
                                        // by dtRecord, because a row that belongs to myDataTable
                                        // cannot be added to another table.
                                        dr.ItemArray = myDataTable.Rows[k].ItemArray;
                                        dtRecord.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without the stock filter, the search table itself is returned.
                    dtRecord = myDataTable;
                }
            }
            catch (Exception Err)
            {
                // After an exception dtRecord keeps what it held: the initial empty table, or the
                // clone with any rows already copied.
                string err = Err.Message;
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(Err);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        #endregion 公有 方法 

        #endregion 方法 

    }
}
