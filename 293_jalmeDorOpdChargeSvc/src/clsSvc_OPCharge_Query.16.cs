/*
 * Looks up order-dictionary entries for prescription entry and returns them in a DataTable. Each
 * row carries the order's category, lab sample type, body part, total charge, charge-item spec and
 * unit, and, in the search overload, the executing department. The first overload turns a typed
 * search term and a requested column into a LIKE search. It searches either the alias table or the
 * order dictionary directly, and builds one SQL string with a matching array of positional
 * parameters. The second overload fetches entries by exact order ID. Both filter every table on
 * the hjalririaid value, run the SQL through a clsHRPTableService instance that is disposed in
 * finally, log exceptions instead of rethrowing them, and return that service's result code.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Data.OleDb;
using System.Collections;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
	public partial class clsSvc_OPCharge_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
		/// <summary>
		/// 按照药品编码、拼音、中文名称模糊查找医嘱长期、临时及其他类型处方医嘱书写列表.
		/// </summary>
        [AutoComplete]
		public long m_lngFindRecipeOrderByID(string ID, string QueryColname, ArrayList OrderCatArr, string p_strHjalririaID, out DataTable dt, bool UseAliasTable, string strHosID, string strItemCat)
		{
			// The result code stays 0 unless the query call, the last statement of the inner try,
			// returns. Any exception caught below therefore makes the method return 0.
			long lngRes = 0;
			// dt is replaced with a fresh table before anything can fail, so callers always get a
			// non-null DataTable, even when the lookup ends in a logged error.
			dt = new DataTable();

			if (p_strHjalririaID != null)
			{
				// Hjalriria IDs go into the SQL as quoted literals, not parameters, so single
				// quotes are doubled. For example, O'X becomes O''X.
				p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
			}
			// The hospital ID is escaped the same way because it is spliced into the outer query
			// as the literal compared with hosord.hjalririaid_chr. That comparison is in addition
			// to the hjalririaid filter that every subquery already applies.
			if (strHosID != null)
			{
				strHosID = strHosID.Replace("'", "''");
			}

            //药品执行科室从执行科室登记表取
			string strSql = "";
			// Stays empty when no categories are given, so no category condition is added.
			// Otherwise it holds an ' and (...)' clause, appended to the outer WHERE after the
			// status filter.
			string strOrderCate = "";
			string sqlOrderCode = string.Empty;
			string strWhereCate;

			#region 生成医嘱类型查询条件
			// A null or empty list leaves strOrderCate empty, which puts no category restriction
			// beyond the join to b.
			if (OrderCatArr != null && OrderCatArr.Count > 0)
			{
				strWhereCate = "";
				for (int i = 0; i < OrderCatArr.Count; i++)
				{
                    // Each category ID is quoted with its single quotes doubled and followed by '
                    // or '. After the loop the string therefore ends in a dangling 'or '.
                    strWhereCate = strWhereCate + @"b.ordercateid_chr = '" + OrderCatArr[i].ToString().Replace("'", "''") + "' or ";
				}
				strWhereCate = strWhereCate.Trim();
				// Trim removes the trailing space and Substring drops the final 'or'. For
				// categories 1 and 2, "b.ordercateid_chr = '1' or b.ordercateid_chr = '2' or"
				// loses its last two characters, giving " and (b.ordercateid_chr = '1' or
				// b.ordercateid_chr = '2' )".
				strOrderCate = " and (" + strWhereCate.Substring(0, strWhereCate.Length - 2) + ")";
			}
			#endregion

			
            //门诊传R，急诊非R
			string strItem = "";
			// Only whether strItemCat is null or empty matters. Its value never reaches the SQL,
			// so any non-empty text selects the = 'R' filter.
			if (!string.IsNullOrEmpty(strItemCat))
			{
				// This is appended right after the (+) outer join to g but carries no (+) itself.
				// An order whose item has no row in g is therefore excluded under either filter,
				// since a null itemcatid_chr satisfies neither = nor <>.
				strItem = " and g.itemcatid_chr='R'";
			}
			else
			{
				// With no strItemCat, items of every category other than 'R' are kept.
				strItem = " and g.itemcatid_chr<>'R'";
			}
			// Built before the try so that the finally block can dispose it on every path once
			// construction has succeeded. It creates the parameter array and runs the query.
			jalmeDor.Base.HRPService.clsHRPTableService objHRPTable = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				#region　药品医嘱　+　LIS医嘱
				
				// Filled later by CreateDatabaseParameter. Its length must equal the number of ?
				// markers in strSql, and that number depends on the search mode chosen below.
				IDataParameter[] aprmParameter = null;
				// Set only when the caller passes '%' as the column. That mode switches to a
				// substring search over four columns and uses the 15-parameter layout.
				bool blnUserCode = false;
				// Extra ' or ... like ?' terms appended to each of the three search conditions, so
				// every ? in it adds three parameters. Empty means the plain two-term condition.
				string strQueryCondStringItem = string.Empty;
				try
				{
					// Lower-casing makes the column-name comparisons below case-insensitive. A
					// null QueryColname throws here, and the catch below logs it, so the method
					// returns 0.
					QueryColname = QueryColname.ToLower().Trim();
					#region [ 使用别名表查询 ] 

					// Alias mode searches t_bse_itemalias_order (ord), so any alias row of an
					// order can match. Requested column names are rewritten to ord columns.
					if (UseAliasTable == true)
					{
                        #region 使用别名表查询

                        // Explicit code columns always search the alias user code, whatever the
                        // shape of ID.
                        if (QueryColname == "itemcode_vchr" || QueryColname == "itemopcode_chr")
                        {
                            QueryColname = "ord.usercode_chr";
                        }
                        else
                        {
                            bool usePyWbCode = false;
                            try
                            {
                                // A digits-only test: % and / are stripped and the rest is parsed
                                // as a 64-bit integer. '0012%' parses, so the user code is
                                // searched. 'abc', an empty string or a number too large for Int64
                                // throws and selects the column mapping below.
                                Convert.ToInt64(ID
                                    .Replace("%", "").Replace("/", ""));
                            }
                            catch
                            {
                                usePyWbCode = true;
                            }

                            // Only non-numeric input honours the requested column. Numeric input
                            // always falls to the user-code search in the else branch.
                            if (usePyWbCode)
                            {
                                if (QueryColname == "itemname_vchr" || QueryColname == "itemengname_vchr")
                                {
                                    // Both itemname_vchr and itemengname_vchr requests search
                                    // ord.name_chr.
                                    QueryColname = "ord.name_chr";
                                }
                                else if (QueryColname == "itempycode_chr" || QueryColname == "pycode_vchr")
                                {
                                    // The pycode and wbcode requests, in either of their two
                                    // spellings, map onto the alias table's own pycode_chr and
                                    // wbcode_chr columns.
                                    QueryColname = "ord.pycode_chr";
                                }
                                else if (QueryColname == "itemwbcode_chr" || QueryColname == "wbcode_vchr")
                                {
                                    QueryColname = "ord.wbcode_chr";
                                }
                                else if (QueryColname == "itempywbcode")
                                {
                                    // Searches ord.pycode_chr and, through the extra term,
                                    // ord.wbcode_chr. This is the only mode with exactly one extra
                                    // marker, giving 9 parameters.
                                    QueryColname = "ord.pycode_chr";
                                    strQueryCondStringItem = " or ord.wbcode_chr like ? ";
                                }
                                else if (QueryColname == "%")
                                {
                                    // '%' mode searches the user code, pycode, wbcode and name
                                    // columns of ord together. The three extra markers raise the
                                    // parameter count to 15.
                                    blnUserCode = true;
                                    QueryColname = "ord.usercode_chr";
                                    strQueryCondStringItem = " or ord.pycode_chr like ? " +
                                        " or ord.wbcode_chr like ? or ord.name_chr like ? ";
                                    // Only the leading % is added here; the trailing % is added
                                    // when the parameters are built. ID 'ab' thus becomes the
                                    // substring pattern '%AB%'.
                                    ID = "%" + ID;
                                }
                                else if (!m_blnIsColumnName(QueryColname))
                                {
                                    QueryColname = "ord.usercode_chr";
                                }
                            }
                            else
                            {
                                QueryColname = "ord.usercode_chr";
                            }
                        }

						#region SQL

						// The ord search condition appears three times: in e, in h and in the
						// outer WHERE. e sums round(qty × price, 2) over an order's charge rows,
						// where price is itemprice_mny / packqty_dec rounded to 4 places when
						// opchargeflg_int is 1. For example, price 12.00, pack 10 and qty 3 give
						// 1.2000 × 3 = 3.60. Since a joins e without (+), orders without charge
						// rows drop out. The outer query joins ord without distinct, so several
						// matching aliases give one row each.
						strSql = @" select a.orderdicid_chr,
                                               ord.name_chr,
                                               a.des_vchr,
                                               a.usercode_chr,
                                               a.wbcode_chr,
                                               a.pycode_chr,
                                               a.execdept_chr,
                                               a.ordercateid_chr,
                                               a.itemid_chr,
                                               a.nullitemdosageunit_chr,
                                               a.nullitemuseunit_chr,
                                               hosord.execdeptid_chr    as opexecdeptid,
                                               dept.deptname_vchr       as opexecdeptname,
                                               a.nullitemdosetypeid_chr,
                                               a.status_int,
                                               a.sampleid_vchr,
                                               a.partid_vchr,
                                               a.engname_vchr,
                                               a.commname_vchr,
                                               a.nullitemfreqid_vchr,
                                               a.nullitemuse_dec,
                                               a.lisapplyunitid_chr,
                                               a.applytypeid_chr,
                                               a.newchargetype_int,
                                               a.sampleid_vchr          as sample_type_id_chr,
                                               d.sample_type_desc_vchr,
                                               e.totalmny,
                                               f.partname,
                                               g.usageid_chr,
                                               h.itemspec_vchr,
                                               h.itemopinvtype_chr,
                                               h.ybtypename,
                                               h.itemunit,
                                               h.isyb_vchr,
                                               h.isshenpi_vchr
                                          from  (select * from t_bse_bih_orderdic where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                (select * from t_aid_bih_ordercate where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                (select * from t_aid_lis_apply_unit where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                                (select * from t_aid_lis_sampletype where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                               (select a.orderdicid_chr,
                                                       sum(round(b.qty_int * c.itemprice_mny, 2)) as totalmny
                                                  from  (select * from t_bse_bih_orderdic where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                        (select * from t_aid_bih_orderdic_charge where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                       (select itemid_chr,
                                                               (case opchargeflg_int
                                                                 when 1 then
                                                                  round(itemprice_mny / packqty_dec, 4)
                                                                 else
                                                                  itemprice_mny
                                                               end) as itemprice_mny
                                                          from  (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                                         where ss.ifstop_int = 0) c,
                                                       (select distinct ord.orderdicid_chr
                                                          from  (select * from t_bse_itemalias_order where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ord
                                                         where (" + QueryColname + @" like ? or ord.pycode_chr like ?
                                                                " + strQueryCondStringItem + @")) ord
                                                 where a.orderdicid_chr = b.orderdicid_chr
                                                   and b.itemid_chr = c.itemid_chr(+)
                                                   and a.orderdicid_chr = ord.orderdicid_chr
                                                 group by a.orderdicid_chr) e,
                                                (select * from ar_apply_partlist where hjalririaid_chr = '" + p_strHjalririaID + @"') f,
                                                (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') g,
                                               (select a.orderdicid_chr,
                                                       c.itemspec_vchr,
                                                       c.itemopinvtype_chr,
                                                       c.typename_vchr as ybtypename,
                                                       (case c.ipchargeflg_int
                                                         when 1 then
                                                          c.itemipunit_chr
                                                         else
                                                          c.itemunit_chr
                                                       end) as itemunit,
                                                       c.isyb_vchr,
                                                       c.isshenpi_vchr
                                                  from   (select * from t_bse_bih_orderdic where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                       (select a.itemid_chr,
                                                               a.itemspec_vchr,
                                                               a.itemopinvtype_chr,
                                                               b.typename_vchr,
                                                               a.ipchargeflg_int,
                                                               a.itemipunit_chr,
                                                               a.itemunit_chr,
                                                               b.isyb_vchr,
                                                               b.isshenpi_vchr
                                                          from  (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                            (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') b
                                                         where a.inpinsurancetype_vchr = b.typeid_chr(+)
                                                           and a.ifstop_int = 0) c,
                                                       (select distinct ord.orderdicid_chr
                                                          from  (select * from t_bse_itemalias_order where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ord
                                                         where (" + QueryColname + @" like ? or ord.pycode_chr like ?
                                                                " + strQueryCondStringItem + @")) ord
                                                 where a.itemid_chr = c.itemid_chr(+)
                                                   and a.orderdicid_chr = ord.orderdicid_chr) h,
                                                (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + @"') dept,
                                                (select * from t_bse_itemalias_order where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ord,
                                                (select * from t_bse_bih_orderdic_execdept where hjalririaid_chr = '" + p_strHjalririaID + @"') hosord
                                         where a.ordercateid_chr = b.ordercateid_chr
                                           and a.applytypeid_chr = c.apply_unit_id_chr(+)
                                           and a.sampleid_vchr = d.sample_type_id_chr(+)
                                           and a.orderdicid_chr = e.orderdicid_chr
                                           and a.orderdicid_chr = h.orderdicid_chr
                                           and a.partid_vchr = f.partid(+)
                                           and a.itemid_chr = g.itemid_chr(+) " + strItem + @"
                                              --and a.opexecdept_chr = dept.deptid_chr(+) 
                                           and a.orderdicid_chr = ord.orderdicid_chr
                                           and a.orderdicid_chr = hosord.orderdicid_chr
                                           and hosord.hjalririaid_chr = '" + strHosID + @"'
                                           and hosord.execdeptid_chr = dept.deptid_chr(+)
                                           and hosord.flag_int = 1
                                           and (a.isdedicated is null or a.isdedicated <> 2)
                                           and a.status_int = 1
                                         " + strOrderCate + @"
                                           and (" + QueryColname + @" like ? or ord.pycode_chr like ?
                                                " + strQueryCondStringItem + @")
                                         order by ord.name_chr";
						// Each search condition has two fixed ? markers plus those in
						// strQueryCondStringItem, and it appears three times. The count is
						// therefore 3 × (2 + extras): 6 with no extras, 9 for itempywbcode, 15 for
						// '%'. All markers receive the same value, so their order does not matter.
						if (strQueryCondStringItem == string.Empty)
						{
							#region Set Parameters

							// Each value is ID upper-cased, trimmed and given a trailing %, making
							// a prefix match. ' ab ' becomes 'AB%'.
							objHRPTable.CreateDatabaseParameter(6, ref aprmParameter);
							aprmParameter[0].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[1].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[2].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[3].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[4].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[5].Value = ID.ToUpper().Trim() + "%";

							#endregion
						}
						else if (blnUserCode)
						{
							#region Set Parameters

                            // ID already starts with % in this mode, so the same expression yields
                            // a substring pattern such as '%AB%'.
                            objHRPTable.CreateDatabaseParameter(15, ref aprmParameter);
                            aprmParameter[0].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[1].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[2].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[3].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[4].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[5].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[6].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[7].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[8].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[9].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[10].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[11].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[12].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[13].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[14].Value = ID.ToUpper().Trim() + "%";

							#endregion
						}
						else
						{
							#region Set Parameters

							// Reached only for itempywbcode, the one mode that adds a single extra
							// term.
							objHRPTable.CreateDatabaseParameter(9, ref aprmParameter);
                            aprmParameter[0].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[1].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[2].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[3].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[4].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[5].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[6].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[7].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[8].Value = ID.ToUpper().Trim() + "%";

							#endregion
						}

						#endregion

						#endregion
					}
					else
					{

						#region 使用临时查询

                        // Direct mode searches the order dictionary a itself. It uses the same
                        // mapping and numeric test as alias mode, but onto a columns.
                        if (QueryColname == "itemcode_vchr" || QueryColname == "itemopcode_chr")
                        {
                            QueryColname = "a.usercode_chr";
                        }
                        else
                        {
                            bool usePyWbCode = false;
                            try
                            {
                                Convert.ToInt64(ID
                                    .Replace("%", "").Replace("/", ""));
                            }
                            catch
                            {
                                usePyWbCode = true;
                            }

                            if (usePyWbCode)
                            {
                                if (QueryColname == "itemname_vchr" || QueryColname == "itemengname_vchr")
                                {
                                    // Name searches match against name_chr and commname_vchr
                                    // joined together, so a prefix pattern tests the start of the
                                    // name first. Name 'AB' with commname 'CD' matches 'ABC%'.
                                    QueryColname = "(a.name_chr || a.commname_vchr)";
                                }
                                else if (QueryColname == "itempycode_chr" || QueryColname == "pycode_vchr")
                                {
                                    QueryColname = "a.pycode_chr";
                                }
                                else if (QueryColname == "itemwbcode_chr" || QueryColname == "wbcode_vchr")
                                {
                                    QueryColname = "a.wbcode_chr";
                                }
                                else if (QueryColname == "itempywbcode")
                                {
                                    QueryColname = "a.pycode_chr";
                                    // As in alias mode, one extra wbcode term gives 9 parameters.
                                    strQueryCondStringItem = " or a.wbcode_chr like ? ";
                                }
                                else if (QueryColname == "%")
                                {
                                    // As in alias mode, '%' searches four columns with a leading %
                                    // on ID and uses 15 parameters.
                                    blnUserCode = true;
                                    QueryColname = "a.usercode_chr";
                                    strQueryCondStringItem = " or a.pycode_chr like ? or a.wbcode_chr like ? " +
                                        "or (a.name_chr || a.commname_vchr) like ? ";
                                    ID = "%" + ID;
                                }
                                else if (!m_blnIsColumnName(QueryColname))
                                {
                                    // Unrecognised names that fail the character check fall back
                                    // to the user-code column.
                                    QueryColname = "a.usercode_chr";
                                }
                            }
                            else
                            {
                                // Numeric input always searches a.usercode_chr, whatever column
                                // was requested.
                                QueryColname = "a.usercode_chr";
                            }
                        }
						#region SQL

						// Here the search condition sits inside e and h and in the outer WHERE,
						// and no ord table is joined, so alias rows cannot multiply the result. h
						// omits isyb_vchr and isshenpi_vchr, so this result has two fewer columns
						// than alias mode, and the name column comes from a instead of the alias.
						strSql = @"select a.orderdicid_chr,
                                               a.name_chr,
                                               a.des_vchr,
                                               a.usercode_chr,
                                               a.wbcode_chr,
                                               a.pycode_chr,
                                               a.execdept_chr,
                                               a.ordercateid_chr,
                                               a.itemid_chr,
                                               a.nullitemdosageunit_chr,
                                               a.nullitemuseunit_chr,
                                               hosord.execdeptid_chr    as opexecdeptid,
                                               dept.deptname_vchr       as opexecdeptname,
                                               a.nullitemdosetypeid_chr,
                                               a.status_int,
                                               a.sampleid_vchr,
                                               a.partid_vchr,
                                               a.engname_vchr,
                                               a.commname_vchr,
                                               a.nullitemfreqid_vchr,
                                               a.nullitemuse_dec,
                                               a.lisapplyunitid_chr,
                                               a.applytypeid_chr,
                                               a.newchargetype_int,
                                               a.sampleid_vchr          as sample_type_id_chr,
                                               d.sample_type_desc_vchr,
                                               e.totalmny,
                                               f.partname,
                                               g.usageid_chr,
                                               h.itemspec_vchr,
                                               h.itemopinvtype_chr,
                                               h.ybtypename,
                                               h.itemunit
                                          from  (select * from t_bse_bih_orderdic where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                (select * from t_aid_bih_ordercate where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                (select * from t_aid_lis_apply_unit where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                                (select * from t_aid_lis_sampletype where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                               (select a.orderdicid_chr,
                                                       sum(round(b.qty_int * c.itemprice_mny, 2)) as totalmny
                                                  from  (select * from t_bse_bih_orderdic where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                        (select * from t_aid_bih_orderdic_charge where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                       (select itemid_chr,
                                                               (case opchargeflg_int
                                                                 when 1 then
                                                                  round(itemprice_mny / packqty_dec, 4)
                                                                 else
                                                                  itemprice_mny
                                                               end) as itemprice_mny
                                                          from  (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                                         where ss.ifstop_int = 0) c
                                                 where a.orderdicid_chr = b.orderdicid_chr
                                                   and b.itemid_chr = c.itemid_chr(+)
                                                   and (" + QueryColname + @" like ? or a.pycode_chr like ?
                                                        " + strQueryCondStringItem + @")
                                                 group by a.orderdicid_chr) e,
                                                (select * from ar_apply_partlist where hjalririaid_chr = '" + p_strHjalririaID + @"') f,
                                                (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') g,
                                               (select a.orderdicid_chr,
                                                       c.itemspec_vchr,
                                                       c.itemopinvtype_chr,
                                                       c.typename_vchr as ybtypename,
                                                       (case c.ipchargeflg_int
                                                         when 1 then
                                                          c.itemipunit_chr
                                                         else
                                                          c.itemunit_chr
                                                       end) as itemunit
                                                  from  (select * from t_bse_bih_orderdic where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                       (select a.itemid_chr,
                                                               a.itemspec_vchr,
                                                               a.itemopinvtype_chr,
                                                               b.typename_vchr,
                                                               a.ipchargeflg_int,
                                                               a.itemipunit_chr,
                                                               a.itemunit_chr
                                                          from  (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                            (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') b
                                                         where a.inpinsurancetype_vchr = b.typeid_chr(+)
                                                           and a.ifstop_int = 0) c
                                                 where a.itemid_chr = c.itemid_chr(+)
                                                   and (" + QueryColname + @" like ? or a.pycode_chr like ?
                                                        " + strQueryCondStringItem + @")) h,
                                                (select * from t_bse_deptdesc where hjalririaid_chr = '" + p_strHjalririaID + @"') dept,
                                                (select * from t_bse_bih_orderdic_execdept where hjalririaid_chr = '" + p_strHjalririaID + @"') hosord
                                         where a.ordercateid_chr = b.ordercateid_chr
                                           and a.applytypeid_chr = c.apply_unit_id_chr(+)
                                           and a.sampleid_vchr = d.sample_type_id_chr(+)
                                           and a.orderdicid_chr = e.orderdicid_chr
                                           and a.orderdicid_chr = h.orderdicid_chr
                                           and a.partid_vchr = f.partid(+)
                                           and a.itemid_chr = g.itemid_chr(+) " + strItem + @"
                                              --and a.opexecdept_chr = dept.deptid_chr(+)
                                           and a.orderdicid_chr = hosord.orderdicid_chr
                                           and hosord.hjalririaid_chr = '" + strHosID + @"'
                                           and hosord.execdeptid_chr = dept.deptid_chr(+)
                                           and hosord.flag_int = 1
                                           and (a.isdedicated is null or a.isdedicated <> 2)
                                           and a.status_int = 1
                                         " + strOrderCate + @"
                                           and (" + QueryColname + @" like ? or a.pycode_chr like ?
                                                " + strQueryCondStringItem + @")
                                         order by a.name_chr";


						// The parameter counts follow the same 3 × (2 + extras) rule as alias
						// mode, because the condition again appears in e, h and the outer WHERE.
						if (strQueryCondStringItem == string.Empty)
						{
							#region Set Parameters

							objHRPTable.CreateDatabaseParameter(6, ref aprmParameter);
							aprmParameter[0].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[1].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[2].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[3].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[4].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[5].Value = ID.ToUpper().Trim() + "%";

							#endregion
						}
						else if (blnUserCode)
						{
							#region Set Parameters

							objHRPTable.CreateDatabaseParameter(15, ref aprmParameter);
                            aprmParameter[0].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[1].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[2].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[3].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[4].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[5].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[6].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[7].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[8].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[9].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[10].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[11].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[12].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[13].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[14].Value = ID.ToUpper().Trim() + "%";

							#endregion
						}
						else
						{
							#region Set Parameters

							objHRPTable.CreateDatabaseParameter(9, ref aprmParameter);
							aprmParameter[0].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[1].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[2].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[3].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[4].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[5].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[6].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[7].Value = ID.ToUpper().Trim() + "%";
                            aprmParameter[8].Value = ID.ToUpper().Trim() + "%";

							#endregion
						}

						#endregion

						#endregion
					}

					// Runs the SQL with the positional parameters and passes the call's return
					// value back unchanged as the method's result.
					lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dt, aprmParameter);
					#endregion
				}
				catch (Exception objEx)
				{
					string s1 = objEx.Message;
					// Exceptions from the mapping, the SQL building or the query are logged and
					// not rethrown. The method therefore returns normally with 0, and AutoComplete
					// sees a normal return.
					clsLogText objLogText = new clsLogText();
					objLogText.LogError(objEx);
				}

				#endregion
			}
			finally
			{
				// Released on every path, including after a logged exception.
				objHRPTable.Dispose();
				objHRPTable = null;
			}
			return lngRes;

		}
		
		
		/// <summary>
		/// 2005-12-23 : 按照药品编码、拼音、中文名称直接查找医嘱长期、临时及其他类型处方医嘱书写列表.
		/// </summary>
        [AutoComplete]
		public long m_lngFindRecipeOrderByID(string ID, string p_strHjalririaID, out DataTable dt)
		{
			// Stays 0 after a logged exception; otherwise it holds the query call's result code.
			long lngRes = 0;
			dt = new DataTable();
			if (p_strHjalririaID != null)
			{
				// Escaped because it is spliced into every subquery as a literal. This overload
				// has no separate hospital filter.
				p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
			}
			#region 药品医嘱  +
			jalmeDor.Base.HRPService.clsHRPTableService objHRPTable = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				IDataParameter[] aprmParameter = null;
				
				#region SQL
				// An exact lookup with no deleted_int filter and no executing-department join, so
				// opexecdeptid, opexecdeptname and the h columns are absent. decode gives the full
				// price for flag 0, price / packqty_dec rounded to 4 places for flag 1, and null
				// for any other flag. The join to c inside e has no (+), so charges whose item is
				// stopped or missing are left out. An order with no remaining charges is not
				// returned.
				string strSql = @"select a.orderdicid_chr, a.name_chr, a.des_vchr, a.usercode_chr,
                                         a.wbcode_chr, a.pycode_chr, a.execdept_chr, a.ordercateid_chr,
                                         a.itemid_chr, a.nullitemdosageunit_chr, a.nullitemuseunit_chr,
                                         a.nullitemdosetypeid_chr, a.status_int, a.sampleid_vchr,
                                         a.partid_vchr, a.engname_vchr, a.commname_vchr,
                                         a.nullitemfreqid_vchr, a.nullitemuse_dec, a.lisapplyunitid_chr,
                                         a.applytypeid_chr, a.newchargetype_int,
                                         a.sampleid_vchr as sample_type_id_chr, d.sample_type_desc_vchr,
                                         e.totalmny, f.partname, g.usageid_chr
                                    from  (select * from t_bse_bih_orderdic where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                          (select * from t_aid_bih_ordercate where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                          (select * from t_aid_lis_apply_unit where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                                          (select * from t_aid_lis_sampletype where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                         (select a.orderdicid_chr,
                                                 sum(round(qty_int * c.itemprice_mny, 2)) as totalmny
                                            from  (select * from t_bse_bih_orderdic where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                                  (select * from t_aid_bih_orderdic_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                                     (select n.itemid_chr,
                                                             decode(n.opchargeflg_int,
                                                                    0,
                                                                    n.itemprice_mny,
                                                                    1,
                                                                    round(n.itemprice_mny / n.packqty_dec, 4)) itemprice_mny
                                                        from  (select * from t_bse_chargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') n
                                                       where n.ifstop_int = 0) c
                                               where a.orderdicid_chr = b.orderdicid_chr
                                                 and b.itemid_chr = c.itemid_chr
                                              group by a.orderdicid_chr) e,
                                          (select * from ar_apply_partlist where hjalririaid_chr = '" + p_strHjalririaID + @"') f,
                                          (select * from t_bse_chargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') g
                                   where a.ordercateid_chr = b.ordercateid_chr
                                     and a.applytypeid_chr = c.apply_unit_id_chr(+)
                                     and a.sampleid_vchr = d.sample_type_id_chr(+)
                                     and a.orderdicid_chr = e.orderdicid_chr
                                     and a.partid_vchr = f.partid(+)
                                     and a.itemid_chr = g.itemid_chr(+)
                                     and a.status_int = 1
                                     and a.orderdicid_chr = ?
                                order by a.name_chr";
				#endregion
				
				#region Set Parameters
				objHRPTable.CreateDatabaseParameter(1, ref aprmParameter);
				// ID is bound as given, with no upper-casing, trimming or %, so only an exact
				// orderdicid_chr matches. The single parameter feeds the one ? in the outer WHERE.
				aprmParameter[0].Value = ID;
				

				#endregion

				lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dt, aprmParameter);
			}
			catch (Exception objEx)
			{
				string s1 = objEx.Message;
				// Logged and swallowed as in the search overload, leaving lngRes at 0.
				clsLogText objLogText = new clsLogText();
				objLogText.LogError(objEx);
			}
			finally
			{
				objHRPTable.Dispose();
				objHRPTable = null;
			}
			#endregion
			return lngRes;

		}

		/// <summary>
		/// Accepts a name only when it is non-empty and every character is a letter, digit,
		/// underscore or dot. 'a.name_chr' passes, while 'name_chr)' or 'x y' fails. The search
		/// overload calls it before placing an unrecognised column name into its SQL.
		/// </summary>
		private static bool m_blnIsColumnName(string p_strName)
		{
			// Null or empty is rejected, which sends the caller to its user-code default.
			if (string.IsNullOrEmpty(p_strName))
			{
				return false;
			}
			foreach (char c in p_strName)
			{
				// char.IsLetterOrDigit is Unicode-aware, so letters and digits outside ASCII also
				// pass this check.
				if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.'))
				{
					return false;
				}
			}
			// Reached only when every character passed, so a single space, parenthesis or quote
			// anywhere makes the whole name fail.
			return true;
		}

	}
}
