/*
 * Searches outpatient charge items by a code prefix. Every table in the queries is narrowed to one
 * hjalririaid_chr value, and every search also uses a copay (patient type) ID for the insurance
 * percentage. Both methods build Oracle SQL text with positional ? parameters, fill a parameter
 * array through clsHRPTableService in the exact order the placeholders appear, run the query, and
 * log and swallow any exception. The drug search can also limit results to a drug store and then
 * drop items without available stock. The test-charge search first checks call privilege. An ID
 * containing "/" switches either search to the employee's personal and department common-use
 * items.
 */
using System;
using System.Collections;
using System.Security.Principal;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Query:clsMiddleTierBase
    {
        /// <summary>
        /// Finds drug charge items whose search column starts with ID. One of three query shapes is
        /// chosen: the common-use list when ID contains "/", the alias table when UseAliasTable is
        /// set, or the plain charge-item table otherwise. A store-existence filter is added when
        /// CheckDrugStore is set, and when blnShowLackMedicine is false a second query removes
        /// items whose summed available stock is not above zero. The return value is the result of
        /// the last query run, and the rows come back in dtRecord.
        /// </summary>
        [ AutoComplete() ]
        public long m_mthFindCMedicineByID(IPrincipal p_objPrincipal,string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID,out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine)
		{
            // Assigned first so the out table is never null, even if the query below throws.
            dtRecord = new DataTable();
            // Hjalriria and drug-store IDs are concatenated into SQL literals, so single quotes are
            // doubled. A null stays null.
            p_strHjalririaID = (p_strHjalririaID == null) ? null : p_strHjalririaID.Replace("'", "''");
            string strDrugStoreIDSql = (DrugStoreID == null) ? null : DrugStoreID.Replace("'", "''");
            DataTable dt = new DataTable();
            long lngRes = 0;
            // strSQL first collects only the ifstop filter fragment. It is then overwritten with
            // the full statement, and that statement splices the old fragment back in.
            string strSQL = "",strTemp=QueryColname;
			clsHRPTableService htsIncome = new clsHRPTableService();
            IDataParameter[] paraMeter = null;
            string lackmedicine = "";
            string strdrugstorewhere = string.Empty;
            bool boolIsAllSearchType = false;
            // Lowercasing makes the pseudo-column checks below case-insensitive.
            QueryColname = QueryColname.ToLower();
            // "itempywbcode" is not a real column. It searches the py code column and also ORs in
            // a wb code match, which needs one extra parameter.
            if (QueryColname == "itempywbcode")
            {
                QueryColname = "itempycode_chr";
                strdrugstorewhere = " or a.itemwbcode_chr like ? ";
            }
            else if (QueryColname == "%")
            {
                // "%" means search everywhere: item code plus py, wb, op code and name, giving
                // four extra parameters.
                boolIsAllSearchType = true;
                QueryColname = "itemcode_vchr";
                strdrugstorewhere= " or a.itempycode_chr like ? or a.itemwbcode_chr like ? or a.itemopcode_chr like ? or a.itemname_vchr like ? ";
                // With the trailing "%" added later, a leading "%" turns the prefix match into a
                // contains match, e.g. ID "ab" becomes "%AB%".
                ID = "%" + ID;
            }
            // The column name goes straight into the SQL text, so anything other than lowercase
            // letters, digits and underscore is removed; "itemname_vchr )--" becomes
            // "itemname_vchr".
            QueryColname = System.Text.RegularExpressions.Regex.Replace(QueryColname, "[^a-z0-9_]", "");
            
            // With a drug store given, only items that have a storage row in that store with
            // ifstop_int = 0 are kept. The charge item's own ifstop flag is then not checked.
            if (CheckDrugStore)
            {
                if (blnShowLackMedicine)
                {
                    // Showing lacking medicine: the storage row only has to exist and not be
                    // stopped, whatever its noqtyflag.
                    lackmedicine = @" and exists (
                                                 select 1
                                                   from (select * from t_ds_storage where hjalririaid_chr = '" + p_strHjalririaID + @"') store
                                                  where store.medicineid_chr = a.itemsrcid_vchr 
                                                    and store.ifstop_int = 0 
                                                    and store.drugstoreid_chr = '" + strDrugStoreIDSql + @"' 
                                               )";
                }
                else
                {
                    // Stock-only mode also requires noqtyflag_int = 0. The actual quantity is
                    // checked after the query runs.
                    lackmedicine = @" and exists (
                                                 select 1
                                                   from (select * from t_ds_storage where hjalririaid_chr = '" + p_strHjalririaID + @"') store 
                                                  where store.medicineid_chr = a.itemsrcid_vchr 
                                                    and store.ifstop_int = 0 
                                                    and store.noqtyflag_int = 0
                                                    and store.drugstoreid_chr = '" + strDrugStoreIDSql + @"' 
                                               )";
                }
            }
            else
            {
                // Without a store check, stopped charge items are excluded. This fragment is
                // inserted into whichever query is built below.
                strSQL += " and a.ifstop_int = 0 ";
            }

            // A "/" anywhere in ID means the search is limited to common-use items: those the
            // employee created with type 0, plus those of any department the employee is still in
            // (end_dat null).
            if (ID.IndexOf("/") > -1)
            {
                // The union all can return an item twice when it is both personal and
                // departmental, and distinct collapses those rows. The right-hand side still reads
                // the earlier strSQL fragment. Only items whose category has a map row with group
                // '0002' and the given internalflag are returned.
                strSQL = @"select distinct a.itemid_chr, a.itemname_vchr, a.itemspec_vchr,
                                            a.itemengname_vchr, a.selfdefine_int, a.itemchecktype_chr,
                                            a.itemopunit_chr, a.itemipunit_chr, b.deptprep_int,
                                            a.dosageunit_chr, a.packqty_dec, a.itemopunit_chr,
                                            round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                            a.itemprice_mny, a.itemcode_vchr type, b.noqtyflag_int,
                                            b.mindosage_dec, b.maxdosage_dec, b.adultdosage_dec,
                                            b.childdosage_dec, b.nmldosage_dec, b.hype_int, a.selfdefine_int, 
                                            a.opchargeflg_int, a.usageid_chr, c.usagename_vchr,
                                            a.itemcommname_vchr, b.ispoison_chr, b.isanaesthesia_chr,
                                            b.ischlorpromazine_chr, b.ischlorpromazine2_chr,
                                            a.itemopinvtype_chr, a.dosage_dec, a.itemcode_vchr,
                                            f.precent_dec, y.typename_vchr as ybtypename, a.insuranceid_chr, b.medicinepreptype_chr,
                                            a.itemopcalctype_chr, a.ordercateid_chr, a.itemname_vchr as drugname, 
                                            b.multiunitflag_int, b.mgrdcode_vchr,a.ybself_scale,b.medicinemessage_vchr,y.isyb_vchr,y.isshenpi_vchr,a.itemopcode_chr
                                       from (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                             (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                             (select * from t_bse_usagetype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                            (select itemid_chr
                                               from (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                              where ss.createrid_chr = ? and ss.type_int = 0
                                             union all
                                             select a.itemid_chr
                                               from (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                    (select a.deptid_chr
                                                       from (select * from t_bse_deptemp where hjalririaid_chr = '" + p_strHjalririaID + @"') a
                                                      where a.end_dat is null and a.empid_chr = ?) b
                                              where a.deptid_chr = b.deptid_chr and type_int = 0) d,
                                            (select itemid_chr, precent_dec
                                               from (select * from t_aid_inschargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') tt
                                              where tt.copayid_chr = ?) f,
                                             (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') h,
                                             (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y
                                      where a.itemsrcid_vchr = b.medicineid_chr(+) " + strSQL + @" 
                                        and a.usageid_chr = c.usageid_chr(+)
                                        and a.insurancetype_vchr = y.typeid_chr(+)
                                        and a.itemid_chr = d.itemid_chr
                                        and a.itemopinvtype_chr = h.catid_chr(+)
                                        and h.groupid_chr = '0002'
                                        and (a.isdedicated is null or a.isdedicated <> 2)
                                        and h.internalflag_int = " + internalflag + @" 
                                        and a.itemid_chr = f.itemid_chr(+)
                                        and (a." + QueryColname + @" like ? or a.itemcode_vchr like ? " + strdrugstorewhere + @") " + lackmedicine + @" 
                                   order by a.itemcode_vchr";
                // Placeholders appear in this order: creator ID, department employee ID, copay ID,
                // then the column and item-code likes, then any fragment likes. Both employee
                // slots get strEmployID, and each like value has the "/" removed and is
                // uppercased.
                if (strdrugstorewhere==string.Empty)
                {
                    htsIncome.CreateDatabaseParameter(5, out paraMeter);
                    paraMeter[0].Value = strEmployID;
		            paraMeter[1].Value = strEmployID;
                    paraMeter[2].Value = strPatientTypeID;
                    paraMeter[3].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[4].Value = ID.Replace("/", "").ToUpper() + "%";
                }
                else if (boolIsAllSearchType)
                {
                    // 9 = the 5 base parameters plus the 4 likes from the "%" fragment, all with
                    // the same pattern.
                    htsIncome.CreateDatabaseParameter(9, out paraMeter);
                    paraMeter[0].Value = strEmployID;
                    paraMeter[1].Value = strEmployID;
                    paraMeter[2].Value = strPatientTypeID;
                    paraMeter[3].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[4].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[5].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[6].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[7].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[8].Value = ID.Replace("/", "").ToUpper() + "%";
                }
                else
                {
                    // 6 = the 5 base parameters plus the single wb code like from the
                    // "itempywbcode" fragment.
                    htsIncome.CreateDatabaseParameter(6, out paraMeter);
                    paraMeter[0].Value = strEmployID;
                    paraMeter[1].Value = strEmployID;
                    paraMeter[2].Value = strPatientTypeID;
                    paraMeter[3].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[4].Value = ID.Replace("/", "").ToUpper() + "%";
                    paraMeter[5].Value = ID.Replace("/", "").ToUpper() + "%";
                }
            }
			else
			{
				// Alias mode matches the search against t_bse_itemalias_drug columns instead of
				// the charge item's own code columns.
				if(UseAliasTable)
				{					
					//根据不同类型查询的要求，确定搜索列
					if ( QueryColname == "itempycode_chr" )
						strTemp = "drug.pycode_vchr";
					else if ( QueryColname == "itemwbcode_chr" )
                        strTemp = "drug.wbcode_vchr";
                    else if (QueryColname == "itemengname_vchr")
                        strTemp = "upper(drug.itemname_vchr)";
					else if ( QueryColname == "itemopcode_chr" )
                        strTemp = "drug.itemcode_vchr";
                    else if (QueryColname == "itemname_vchr")
                        strTemp = "drug.itemname_vchr";
                    else
                        strTemp = "drug.itemcode_vchr";
                    // Only the two pseudo-column modes leave the fragment non-empty. It is rebuilt
                    // against alias columns: one wb code like for "itempywbcode", or three likes
                    // (py, wb, name) for "%".
                    if (strdrugstorewhere != string.Empty)
                    {
                        strdrugstorewhere = " or drug.wbcode_vchr like ? ";
                        if (boolIsAllSearchType)
                        {
                            strTemp = "drug.itemcode_vchr";
                            strdrugstorewhere = " or drug.pycode_vchr like ? or drug.wbcode_vchr like ? or drug.itemname_vchr like ? ";
                        }
                    }
					// The join to drug has no (+), so an item without an alias row is not
					// returned. The matched alias column is returned as type, while sorting stays
					// on the charge item's column. The only placeholder before the likes is the
					// copay ID in subquery f.
					strSQL = @"select    a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
                                         b.deptprep_int, a.usageid_chr, c.usagename_vchr, a.dosageunit_chr,
                                         a.itemprice_mny, " + strTemp + @" as type, a.itemopunit_chr, 
                                         round (a.itemprice_mny / a.packqty_dec, 4) submoney, b.noqtyflag_int,
                                         b.mindosage_dec, a.itemopinvtype_chr, b.maxdosage_dec, a.selfdefine_int, 
                                         b.adultdosage_dec, b.childdosage_dec, a.itemcommname_vchr,
                                         b.ispoison_chr, b.isanaesthesia_chr, b.ischlorpromazine_chr,
                                         b.ischlorpromazine2_chr, b.nmldosage_dec, a.itemipunit_chr,
                                         a.opchargeflg_int, a.packqty_dec, a.dosage_dec, a.itemcode_vchr,
                                         f.precent_dec, y.typename_vchr as ybtypename, a.insuranceid_chr, b.medicinepreptype_chr, 
                                         a.itemopcalctype_chr, a.ordercateid_chr, drug.itemname_vchr as drugname, 
                                         b.multiunitflag_int, b.mgrdcode_vchr,a.ybself_scale,b.medicinemessage_vchr,y.isyb_vchr,y.isshenpi_vchr ,a.itemopcode_chr
                                    from (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                          (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                          (select * from t_bse_usagetype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                          (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                         (select itemid_chr, precent_dec
                                            from (select * from t_aid_inschargeitem where deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                           where ss.copayid_chr = ?) f,
                                          (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y,
                                          (select * from t_bse_itemalias_drug where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') drug 
                                   where a.itemsrcid_vchr = b.medicineid_chr(+)
                                     and a.usageid_chr = c.usageid_chr(+) " + strSQL + @" 
                                     and a.itemopinvtype_chr = d.catid_chr(+)
                                     and a.insurancetype_vchr = y.typeid_chr(+)
                                     and d.groupid_chr = '0002'
                                     and (a.isdedicated is null or a.isdedicated <> 2)
                                     and d.internalflag_int = " + internalflag + @"
                                     and a.itemid_chr = f.itemid_chr(+) 
                                     and a.itemid_chr = drug.itemid_chr 
                                     and (" + strTemp + @" like ? or a.itemcode_vchr like ? " + strdrugstorewhere + @") " + lackmedicine + @" 
                                order by a." + QueryColname;
				}
				else
				{
					// QueryColname is passed by ref, so whatever column m_mthGetType leaves there
					// is the one searched, returned as type and sorted on. It is not filtered
					// again after this call.
					if ( QueryColname != "itemid_chr" )
						m_mthGetType( ID, ref QueryColname );
					
					// Plain mode searches the charge item's own column. The like clause comes
					// before the ifstop fragment here, but the parameter order still starts with
					// the copay ID from subquery f.
					strSQL = @"select    a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
                                         b.deptprep_int, a.usageid_chr, c.usagename_vchr, a.dosageunit_chr,
                                         a.itemprice_mny, a." + QueryColname + @" as type, a.itemopunit_chr, 
                                         round (a.itemprice_mny / a.packqty_dec, 4) submoney, b.noqtyflag_int,
                                         b.mindosage_dec, a.itemopinvtype_chr, b.maxdosage_dec, a.selfdefine_int, 
                                         b.adultdosage_dec, b.childdosage_dec, a.itemcommname_vchr,
                                         b.ispoison_chr, b.isanaesthesia_chr, b.ischlorpromazine_chr,
                                         b.ischlorpromazine2_chr, b.nmldosage_dec, a.itemipunit_chr,
                                         a.opchargeflg_int, a.packqty_dec, a.dosage_dec, a.itemcode_vchr,
                                         f.precent_dec, y.typename_vchr as ybtypename, a.insuranceid_chr, b.medicinepreptype_chr, 
                                         a.itemopcalctype_chr, a.ordercateid_chr, a.itemname_vchr as drugname, 
                                         b.multiunitflag_int, b.mgrdcode_vchr,a.ybself_scale ,b.medicinemessage_vchr,y.isyb_vchr,y.isshenpi_vchr,a.itemopcode_chr
                                    from (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                          (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                          (select * from t_bse_usagetype where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                          (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                         (select itemid_chr, precent_dec
                                            from (select * from t_aid_inschargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                           where ss.copayid_chr = ?) f,
                                          (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y
                                   where a.itemsrcid_vchr = b.medicineid_chr(+)
                                     and a.usageid_chr = c.usageid_chr(+)
                                     and (a." + QueryColname + @" like ? or a.itemcode_vchr like ? " + strdrugstorewhere + @") " + strSQL + @" 
                                     and a.itemopinvtype_chr = d.catid_chr(+)
                                     and a.insurancetype_vchr = y.typeid_chr(+)
                                     and d.groupid_chr = '0002'
                                     and (a.isdedicated is null or a.isdedicated <> 2)
                                     and d.internalflag_int = " + internalflag + @"
                                     and a.itemid_chr = f.itemid_chr(+) " + lackmedicine + @" 
                                order by a." + QueryColname;
				}

                // Non-common-use parameters: copay ID first, then the same uppercased ID + "%"
                // pattern for every like. Here the base is 3 parameters.
                if (strdrugstorewhere == string.Empty)
                {
                    htsIncome.CreateDatabaseParameter(3, out paraMeter);
                    paraMeter[0].Value = strPatientTypeID;
                    paraMeter[1].Value = ID.ToUpper() + "%";
                    paraMeter[2].Value = ID.ToUpper() + "%";
                }
                else if (boolIsAllSearchType)
                {
                    // "%" adds three likes in alias mode and four in plain mode, so the totals are
                    // 6 and 7.
                    htsIncome.CreateDatabaseParameter(UseAliasTable ? 6 : 7, out paraMeter);
                    paraMeter[0].Value = strPatientTypeID;
                    paraMeter[1].Value = ID.ToUpper() + "%";
                    paraMeter[2].Value = ID.ToUpper() + "%";
                    paraMeter[3].Value = ID.ToUpper() + "%";
                    paraMeter[4].Value = ID.ToUpper() + "%";
                    paraMeter[5].Value = ID.ToUpper() + "%";
                    if (!UseAliasTable)
                        paraMeter[6].Value = ID.ToUpper() + "%";
                }
                else
                {
                    // 4 = 3 base parameters plus the single wb code like of "itempywbcode".
                    htsIncome.CreateDatabaseParameter(4, out paraMeter);
                    paraMeter[0].Value = strPatientTypeID;
                    paraMeter[1].Value = ID.ToUpper() + "%";
                    paraMeter[2].Value = ID.ToUpper() + "%";
                    paraMeter[3].Value = ID.ToUpper() + "%";
                }
			}
		
            // Everything from the main query through the stock filter runs inside one try. Any
            // failure is logged, and whatever lngRes and dtRecord held at that moment are
            // returned.
            try
            {
                lngRes = htsIncome.lngGetDataTableWithParameters(strSQL, out dt, paraMeter);

                // Only stock-only mode filters by quantity. Showing lacking medicine, or not
                // checking a store, returns the query rows unchanged.
                if (CheckDrugStore && !blnShowLackMedicine)
                {
                    #region 库存检查,执行现有库存
                    // Clone copies only the columns, so dtRecord starts empty and gets only the
                    // rows with stock.
                    dtRecord = dt.Clone();
                    if (dt.Rows.Count > 0)
                    {
                        int i = 1;
                        string strMedicineid = "";
                        string strMedicineidTemp = "";
                        Hashtable htTemp = new Hashtable();
                        ArrayList arrMedicineid = new ArrayList();
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            // i starts at 1 and counts distinct item IDs, so at most 50 IDs go
                            // into the IN list. Rows for any later items are never copied into
                            // dtRecord.
                            if (i > 50)
                            {
                                break;
                            }
                            strMedicineidTemp = dt.Rows[j]["itemid_chr"].ToString().Trim();
                            if (!htTemp.ContainsKey(strMedicineidTemp))
                            {
                                // The hashtable keeps each item ID only once, so every distinct ID
                                // gets one "?" placeholder and one array entry.
                                strMedicineid += "?,";
                                arrMedicineid.Add(strMedicineidTemp);
                                htTemp.Add(strMedicineidTemp,null);
                                i++;
                            }
                        }
                        // This removes the trailing comma, e.g. "?,?,?," becomes "?,?,?". The
                        // string is never empty here because dt has at least one row.
                        strMedicineid = strMedicineid.Substring(0, strMedicineid.Length - 1);
                        // The stock query sums available quantity of usable detail rows in the
                        // given store, per charge item, mapped from medicine ID. nvl turns a null
                        // sum into 0 so the parse below gets a number.
                        strSQL = @"select  b.itemid_chr, nvl(sum(a.ipavailablegross_num),0) as zxsl
                                      from t_ds_storage_detail a, t_bse_chargeitem b
                                     where  b.deleted_int=0 and b.itemsrcid_vchr = a.medicineid_chr
                                       and a.status = 1  
                                       and a.canprovide_int = 1 
                                       and a.drugstoreid_chr = ?
                                       and b.itemid_chr in ( " + strMedicineid + @") 
                                  group by b.itemid_chr";
                        DataTable dt1 = null;
                        // Parameter 0 is the raw DrugStoreID. It is not quote-doubled, because
                        // values bound as parameters are not spliced into the SQL text. It is
                        // followed by one parameter per collected item ID, in IN-list order.
                        htsIncome.CreateDatabaseParameter(1 + arrMedicineid.Count, out paraMeter);
                        paraMeter[0].Value = DrugStoreID;
                        for (int k = 0; k < arrMedicineid.Count; k++)
                        {
                            paraMeter[k + 1].Value = arrMedicineid[k];
                        }
                        lngRes = htsIncome.lngGetDataTableWithParameters(strSQL, out dt1, paraMeter);


                        DataRow dr;
                        //将有现有库存的药品从文件列表复制到dtreturn
                        for (i = 0; i < dt1.Rows.Count; i++)
                        {
                            // Only items with a total above zero are kept. An item with no
                            // matching detail rows has no row here and is dropped.
                            if (decimal.Parse(dt1.Rows[i]["zxsl"].ToString()) > 0)
                            {
                                // Every dt row with that item ID is copied, scanning backwards. So
                                // dtRecord follows the stock query's group order, and within one
                                // item the rows are reversed.
                                for (int j = (dt.Rows.Count - 1); j >= 0; j--)
                                {
                                    if (dt.Rows[j]["itemid_chr"].ToString().Trim() == dt1.Rows[i]["itemid_chr"].ToString().Trim())
                                    {
                                        dr = dtRecord.NewRow();
                                        dr.ItemArray = dt.Rows[j].ItemArray;
                                        dtRecord.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                    #endregion 库存检查结束

                }
                else
                {
                    // No copy is made: dtRecord and dt are the same table object.
                    dtRecord = dt;
                }

            }
			catch (Exception e) 
			{
				// The exception is only logged. The caller can only detect failure through lngRes,
				// which is 0 if the first query threw.
				string Message;
				Message = e.Message;
				clsLogText objLogger = new clsLogText();
				objLogger.LogError(e);
			}
			finally
			{
                // Disposing in finally releases the table service whether the queries succeeded or
                // threw.
                if (htsIncome !=null)
                {
                    htsIncome.Dispose();
                    htsIncome = null;
                }
			}

			// When the stock filter runs, this is the stock query's result, not the main query's.
			return lngRes;
		}

        /// <summary>
        /// Finds test charge items whose search column or item code starts with ID. It is
        /// restricted to category group '0003' and to items with ifstop_int = 0, and it adds the
        /// sample type found through the apply unit and sample type tables. A failed privilege
        /// check returns -1 with an empty dt. Otherwise it returns the query result and logs any
        /// exception.
        /// </summary>
        [ AutoComplete() ]
        public long m_mthFindTestChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt,string strEmployID, int internalflag)
        {
            dt = new DataTable();
            long lngRes = 0;
			#region 权限检测
			//使用权限检测
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
				"com.obsania.jalmeDor.middletier.HIS",
				"m_mthFindTestChargeByID");

			// Any negative privilege result stops the search before any SQL is built.
			if (lngRes < 0)//无权限
				return -1;
			#endregion

            // The hjalririaID value is concatenated into every subquery, so single quotes are
            // doubled first.
            p_strHjalririaID = (p_strHjalririaID == null) ? null : p_strHjalririaID.Replace("'", "''");

            // strType is passed by ref, so the column m_mthGetType leaves there is the one
            // searched, returned as type and sorted on.
            if ( strType != "itemid_chr" )
                m_mthGetType( ID, ref strType );
				
            clsHRPTableService htsIncome = new clsHRPTableService();
			string strSQL;
			IDataParameter[] paraMeter = null;

            // Base query: three placeholders, in order copay ID (inside subquery f), then the
            // strType like and the item-code like.
            strSQL = @"select a.itemid_chr,a.itemname_vchr,a.itemspec_vchr,a.itemopinvtype_chr,
							a.itemcode_vchr,f.precent_dec ,a.itemcommname_vchr, 
							a.itemunit_chr itemopunit_chr,a.itemprice_mny,
							a.selfdefine_int,a." + strType + @" type, a.itemengname_vchr,
							 g.sample_type_id_chr, h.sample_type_desc_vchr, y.typename_vchr as ybtypename, a.insuranceid_chr, a.itemopcalctype_chr, a.ordercateid_chr,a.itemopcode_chr    
							from (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a ,
                                  (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d, 
							(select * from t_aid_inschargeitem where  deleted_int=0 and copayid_chr = ? and hjalririaid_chr = '" + p_strHjalririaID + @"') f,
							 (select * from t_aid_lis_apply_unit where hjalririaid_chr = '" + p_strHjalririaID + @"') g,
							 (select * from t_aid_lis_sampletype where hjalririaid_chr = '" + p_strHjalririaID + @"') h, 
                             (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y 
					where (a." + strType + @" like ? or a.itemcode_vchr like ?) and a.ifstop_int =0 
					and a.itemopinvtype_chr=d.catid_chr(+) 
					and a.itemsrcid_vchr = g.apply_unit_id_chr(+)
					and g.sample_type_id_chr = h.sample_type_id_chr(+) 
                    and a.insurancetype_vchr = y.typeid_chr(+) 
					and d.groupid_chr='0003' 					
                    and d.internalflag_int = " + internalflag + @"
					and a.itemid_chr =f.itemid_chr(+)  order by a." + strType;

			// Common-use variant. Subquery i merges the employee's own type-0 items with those of
			// the departments they are still in. Union, not union all, removes identical rows, and
			// the inner join keeps only listed items.
			if ( ID.IndexOf("/") > -1 )
			{
				strSQL = @"select a.itemid_chr,a.itemname_vchr,a.itemspec_vchr,a.itemopinvtype_chr,
							a.itemcode_vchr,f.precent_dec ,a.itemcommname_vchr,
							a.itemunit_chr itemopunit_chr,a.itemprice_mny,
							a.selfdefine_int,a." + strType + @" type, a.itemengname_vchr,
							 g.sample_type_id_chr, h.sample_type_desc_vchr, y.typename_vchr as ybtypename, a.insuranceid_chr, a.itemopcalctype_chr, a.ordercateid_chr,a.itemopcode_chr     
							from (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a ,
                                  (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d, 
							(select * from t_aid_inschargeitem where  deleted_int=0 and copayid_chr = ? and hjalririaid_chr = '" + p_strHjalririaID + @"') f,
							 (select * from t_aid_lis_apply_unit where hjalririaid_chr = '" + p_strHjalririaID + @"') g,
							 (select * from t_aid_lis_sampletype where hjalririaid_chr = '" + p_strHjalririaID + @"') h, 
                             (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y,  
							(select *
							from (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') ss
							where ss.createrid_chr = ? and ss.type_int = 0
							union
							select a.*
							from (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
								(select a.deptid_chr
									from (select * from t_bse_deptemp where hjalririaid_chr = '" + p_strHjalririaID + @"') a
									where a.end_dat is null and a.empid_chr = ?) b
							where a.deptid_chr = b.deptid_chr and type_int = 0) i
					where (a." + strType + @" like ? or a.itemcode_vchr like ?) and a.ifstop_int =0 
					and a.itemopinvtype_chr=d.catid_chr(+) 
					and a.itemsrcid_vchr = g.apply_unit_id_chr(+)
					and g.sample_type_id_chr = h.sample_type_id_chr(+) 
                    and a.insurancetype_vchr = y.typeid_chr(+) 
					and d.groupid_chr='0003' 					
                    and d.internalflag_int = " + internalflag + @"
					and a.itemid_chr = i.itemid_chr 
					and a.itemid_chr =f.itemid_chr(+)  order by a." + strType;
				// Subquery f comes before i in the FROM list here, so the copay ID is parameter 0
				// and the two employee IDs follow. This is the reverse of the drug search's order.
				htsIncome.CreateDatabaseParameter(5, out paraMeter);
                paraMeter[0].Value = strPatientTypeID;
				paraMeter[1].Value = strEmployID;
				paraMeter[2].Value = strEmployID;
				// Only the "/" is removed. Unlike the drug search, the pattern is not uppercased,
				// so it matches with the case it was typed in.
				paraMeter[3].Value = ID.Replace("/", "") + "%";
                paraMeter[4].Value = ID.Replace("/", "") + "%";
			}
			else
			{
				// Without "/" the raw ID + "%" is used for both likes, e.g. "ca" becomes "ca%".
				htsIncome.CreateDatabaseParameter(3, out paraMeter);
                paraMeter[0].Value = strPatientTypeID;
                paraMeter[1].Value = ID + "%";
				paraMeter[2].Value = ID + "%";
			}
            // Only the query itself is in the try. Errors while building the SQL or parameters
            // above are not caught here.
            try
            {
                lngRes = htsIncome.lngGetDataTableWithParameters(strSQL, out dt, paraMeter);
            }
			catch (Exception e) 
			{
				string Message;
				Message = e.Message;
				clsLogText objLogger = new clsLogText();
				objLogger.LogError(e);
			}
			finally
			{
				// The service is created before the try and is never null here, so it is disposed
				// without a check.
				htsIncome.Dispose();
				htsIncome = null;
			}

			// After a logged exception this is still the privilege-check value, and dt is the
			// empty table assigned at entry.
			return lngRes;
		}
    }
}
