/*
 * Answers read-only lookups over an order dictionary and its neighbouring tables: order
 * categories, lab and check lookups, charge items, departments, frequencies, usage types and
 * modification history. Each method that takes an IPrincipal first calls m_lngCheckCallPrivilege
 * and returns -1 on a negative result. All but the last four then build Oracle SQL with ? marks,
 * create parameters through clsHRPTableService in the order those marks appear, run
 * lngGetDataTableWithParameters, log any exception with clsLogText and release the service.
 * Optional filters enter the text only as fixed fragments, through string.Format slots or
 * bracketed tokens, while search values travel as parameters. The last four methods pass their SQL
 * to clsParameterSqlTool.s_lngQuery instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using jalmeDor;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Read-only queries over one branch's order dictionary; every query is filtered by the
    /// hjalriria id passed in. Instances are pooled and keep no fields, so nothing carries from one
    /// call to the next. Most methods catch and log their own exceptions, so [AutoComplete] sees a
    /// normal return even when a query failed, and the failure shows only in the return value and a
    /// null or empty result.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_Orderdic_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Lists the order categories of one hjalriria with id, name and user code, in no set order
        /// because the query has no order by. The return value is -1 when the privilege check fails
        /// and otherwise the result of lngGetDataTableWithParameters. If the query throws before
        /// lngRes is assigned, the privilege check's own non-negative result is what the caller
        /// receives.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbAidOrderCate)
        {
            // Assigned before the privilege check, so an early -1 return still hands the caller an
            // empty, non-null table rather than null.
            p_dtbAidOrderCate = new DataTable();
            long lngRes = 0;
            // Only the sign of the privilege result matters here. Any negative value ends the call
            // with -1 before a connection is touched. A zero or positive value stays in lngRes
            // until the query result overwrites it.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetLisSample");
            if (lngRes < 0)
            {
                return -1;
            }

            // There is one ? mark, so exactly one parameter is created below. Adding a second
            // filter to this text means raising the count passed to CreateDatabaseParameter and
            // setting the new slot in text order.
            string strSQL = @" select a.ordercateid_chr, a.name_chr, a.usercode_vchr from t_aid_bih_ordercate a where a.hjalririaid_chr=? ";
            clsHRPTableService objHRPSvc = null;
            try
            {
                // Creating the service inside try means a failure in its constructor is logged
                // like a query failure. objHRPSvc then stays null, so the finally block skips
                // Dispose.
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                // The service's result is handed back unchanged. This method gives no meaning of
                // its own to positive, zero or negative values.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbAidOrderCate, objParams);
            }
            catch (Exception er)
            {
                // The exception is logged and not rethrown, so the caller sees lngRes as it stood
                // before the failing statement, which here is the privilege result.
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                // Runs on success and failure alike. The null test covers a throw that happened
                // before the service existed.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// Lists the lab apply units of one hjalriria with their py and wb code columns. Privilege
        /// handling, the empty out table on early return and the return values follow
        /// m_lngGetAidOrderCate above; only the SQL text and its table differ.
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbLisType)
        {
            p_dtbLisType = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetLisSample");
            if (lngRes < 0)
            {
                return -1;
            }

            // There is no order by, so rows come back in whatever order the database produces. A
            // caller that needs a stable list has to sort the DataTable itself.
            string strSQL = @" select a.apply_unit_id_chr,
                                       a.apply_unit_name_vchr,
                                       a.py_code_chr,
                                       a.wb_code_chr
                                  from t_aid_lis_apply_unit a
                                  where a.hjalririaid_chr = ? ";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbLisType, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists one hjalriria's lab sample types with description and py code, ordered by
        /// sample_type_id_chr. The flow and return rules match the two lookups above.
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisSample(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbLisSample)
        {
            p_dtbLisSample = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetLisSample");
            if (lngRes < 0)
            {
                return -1;
            }

            // The order by makes the row order repeatable between calls, unlike the unordered
            // lookups above. The comparison follows the column's database type.
            string strSQL = @" select a.sample_type_id_chr, a.sample_type_desc_vchr, a.pycode_chr
                                          from t_aid_lis_sampletype a
                                         where a.hjalririaid_chr=?
                                         order by a.sample_type_id_chr ";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbLisSample, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the check apply types of one hjalriria as an id and a text. It follows the same
        /// privilege, logging and return pattern as the other single-parameter lookups.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbCheckType)
        {
            p_dtbCheckType = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetCheckByFindString");
            if (lngRes < 0)
            {
                return -1;
            }


            // to_char turns typeid into text, and the alias keeps the column name typeid. The
            // DataTable column is therefore a string column whatever type the table stores.
            string strSQL = @"select to_char(a.typeid) as typeid, a.typetext from ar_apply_typelist a where a.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbCheckType, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Lists the check parts of one hjalriria that are not marked deleted, with assist code and
        /// py code. Its out table is named dtbCheckPart and starts empty, like the other lookups.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckPart(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbCheckPart)
        {
            dtbCheckPart = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetCheckByFindString");
            if (lngRes < 0)
            {
                return -1;
            }

            // deleted = 0 keeps only live parts. The order by names a.partid, the table column and
            // not the to_char alias, so rows sort by the stored value rather than as text: if
            // partid holds numbers, 9 comes before 10.
            string strSQL = @"select   to_char(a.partid) as partid,
                                       a.partname,
                                       a.assistcode_chr,
                                       a.pycode_vchr
                                  from ar_apply_partlist a
                                 where a.deleted = 0
                                   and a.hjalririaid_chr = ?
                                 order by a.partid ";

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbCheckPart, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 门诊医嘱
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDept"></param>
        /// <param name="p_intConut"></param>
        /// <param name="p_blnDisplayOnly50"></param>
        /// <param name="p_blnDisplayStopItems"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOrderdicByExedept(IPrincipal p_objPrincipal, string p_strDept, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult)
        {
            // Lists the orderdic entries of one hjalriria with their lookup names. Optional
            // narrowing comes from department text matched against opexecdept_chr, a charge-count
            // class, a 50-row cap and a status filter. Returns -1 on a failed privilege check and
            // otherwise the query result.
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetOrderdicByExedept");
            if (lngRes < 0)
            {
                return -1;
            }
            // The outer query joins each orderdic row a to its lookups with Oracle (+) outer
            // joins, so a missing category, sample, part, department, usage, frequency, apply unit
            // or type yields nulls instead of dropping the row. View b decides which orderdic ids
            // qualify. k2 counts undeleted charge rows per orderdic and is outer-joined, so an
            // orderdic with no charges gets a null qty. Because b3.deleted_int=0 carries no (+),
            // only orderdics whose itemid_chr finds an undeleted charge item reach the result.
            string strSQL = @"select a.orderdicid_chr,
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
                                       a.listypeid,
                                       b2.name_chr              ordercate,
                                       b3.itemname_vchr         item,
                                       a1.sample_type_desc_vchr sample_name,
                                       a2.partname              part_name,
                                       a3.deptname_vchr         execdept,
                                       a4.usagename_vchr        nullitemdosetypename,
                                       a5.freqname_chr,
                                       a6.apply_unit_name_vchr,
                                       a7.typetext,
                                       a.opexecdept_chr         as opexecdeptid,
                                       a32.deptname_vchr        opexecdeptname,
                                       a.isdedicated
                                  from t_bse_bih_orderdic a,
                                       t_aid_bih_ordercate b2,
                                       t_bse_chargeitem b3,
                                       (select k1.orderdicid_chr
                                          from t_bse_bih_orderdic k1,
                                               (select orderdicid_chr, count(orderdicid_chr) qty
                                                  from t_aid_bih_orderdic_charge
                                                 where deleted_int=0 and  hjalririaid_chr = ?
                                                 group by orderdicid_chr) k2,
                                               t_bse_deptdesc k3
                                         where k1.deleted_int=0 and  k1.orderdicid_chr = k2.orderdicid_chr(+)
                                          {0} 
                                          {1}
                                          {2}
                                          {3}
                                           and k1.hjalririaid_chr = ?
                                           and k1.opexecdept_chr = k3.deptid_chr(+)
                                           and k3.hjalririaid_chr(+) = ? ) b,
                                       t_aid_lis_sampletype a1,
                                       ar_apply_partlist a2,
                                       t_bse_deptdesc a3,
                                       t_bse_deptdesc a32,
                                       t_bse_usagetype a4,
                                       t_aid_recipefreq a5,
                                       t_aid_lis_apply_unit a6,
                                       ar_apply_typelist a7
                                 where a.deleted_int=0 and  b3.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                                   and a.ordercateid_chr = b2.ordercateid_chr(+)
                                   and a.itemid_chr = b3.itemid_chr(+)
                                   and a.sampleid_vchr = a1.sample_type_id_chr(+)
                                   and a.partid_vchr = a2.partid(+)
                                   and a.execdept_chr = a3.deptid_chr(+)
                                   and a.opexecdept_chr = a32.deptid_chr(+)
                                   and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                                   and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                                   and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                                   and a.applytypeid_chr = a7.typeid(+)
                                   and a.hjalririaid_chr = ?
                                 order by a.usercode_chr ";
            // strCondition collects fixed SQL fragments for the {0} slot. par holds, in text
            // order, the values for any ? marks those fragments add. The two must stay in step
            // because binding below is purely positional.
            string strCondition = string.Empty;
            List<string> par = new List<string>();
            if (!string.IsNullOrEmpty(p_strDept))
            {
                // Adds an exists test on the department of k1.opexecdept_chr with two ? marks: the
                // code as a prefix and the name anywhere. For p_strDept = "ab", par becomes
                // ["ab%", "%ab%"]. The text is not trimmed, so a trailing space becomes part of
                // both patterns.
                strCondition += @"and exists
                            (select 1
                                    from t_bse_deptdesc k3
                                    where k3.deptid_chr = k1.opexecdept_chr
                                    and (k3.code_vchr like ? or k3.deptname_vchr like ?))";
                par.Add(p_strDept + "%");
                par.Add("%" + p_strDept + "%");
            }
            // qty is k2's count of undeleted charge rows for the orderdic, or null when there are
            // none. NotSelectedCount keeps exactly one charge row, ZeroCount keeps none (null
            // included) and MuchCount keeps more than one. Any other value adds no condition.
            // Example: an orderdic with three charge rows has qty 3 and passes only under
            // MuchCount.
            switch (p_intConut)
            {
                case (int)crdClinicRecipeEnum.NotSelectedCount:
                    strCondition += " and qty = 1 ";
                    break;
                case (int)crdClinicRecipeEnum.ZeroCount:
                    strCondition += " and (qty < 1 or qty is null ) ";
                    break;
                case (int)crdClinicRecipeEnum.MuchCount:
                    strCondition += "  and qty > 1 ";
                    break;
            }
            // rownum sits inside view b, so the cap applies to candidate ids before the outer
            // joins and before the order by on usercode. The result can hold fewer than 50 rows,
            // and it is not the first 50 by code.
            if (p_blnDisplayOnly50)
            {
                strCondition += " and rownum <= 50 ";
            }
            // status_int is compared with the text '1'. With p_blnDisplayStopItems false only rows
            // of that status remain; with true every status is listed.
            if (!p_blnDisplayStopItems)
            {
                strCondition += " and k1.status_int='1' ";
            }
            // Only slot {0} receives conditions, and {1} to {3} get empty strings. string.Format
            // also requires the SQL text to contain no other braces, or it throws FormatException,
            // which happens here outside the try block.
            strSQL = string.Format(strSQL, strCondition, string.Empty, string.Empty, string.Empty);
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // par is filled only by the department branch, so its count is 0 or 2 and picks
                // one of the two bind layouts below. A new fragment with its own ? marks would
                // have to add its values to par in text order.
                if (par.Count > 0)
                {
                    int iLen = par.Count;
                    System.Data.IDataParameter[] objParams = null;
                    // Bind order follows the ? marks in the text: the k2 hjalriria filter first,
                    // then the two department patterns spliced in through {0}, then the k1, k3 and
                    // outer a hjalriria filters. With a department given that is 2 + 4 = 6
                    // parameters: 0 hjalriria, 1 and 2 patterns, 3 to 5 hjalriria.
                    objHRPSvc.CreateDatabaseParameter(iLen + 4, out objParams);

                    objParams[0].Value = p_strHjalririaID;
                    // Copies par into slots 1 to iLen, shifted by one past the leading hjalriria
                    // id: i = 1 takes par[0] and i = 2 takes par[1].
                    for (int i = 1; i < iLen + 1; i++)
                    {
                        objParams[i].Value = par[i - 1];
                    }

                    objParams[iLen + 1].Value = p_strHjalririaID;
                    objParams[iLen + 2].Value = p_strHjalririaID;
                    objParams[iLen + 3].Value = p_strHjalririaID;
                    // Both branches run the same statement text and differ only in how many values
                    // are bound.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }
                else
                {
                    // Without a department the four ? marks are all hjalriria filters: k2, k1, k3
                    // and the outer a.
                    System.Data.IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }

            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Variant of m_lngGetOrderdicByExedept with the same filters and bind layout. It returns
        /// display columns under Chinese aliases, a charge quantity and a unit price. The aliases
        /// become DataTable column names, so callers index columns by those exact strings.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdicByExedept1(IPrincipal p_objPrincipal, string p_strDept, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult)
        {
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetOrderdicByExedept");
            if (lngRes < 0)
            {
                return -1;
            }

            // The price column follows decode on ipchargeflg_int. A value of 1 divides
            // itemprice_mny by packqty_dec and rounds to 4 places, 0 takes itemprice_mny
            // unchanged, and any other value, null included, divides as for 1. Example: price 12
            // and pack 5 give 2.4 for flag 1 and 12 for flag 0.
            string strSQL = @"select   b2.name_chr 类型,
                                       a.usercode_chr 编码,
                                       a.name_chr 诊疗名称,
                                       a.orderdicid_chr 诊疗名称ID,
                                       a.listypeid,
                                       b3.itemname_vchr 收费项目,
                                       b3.itemunit_chr 项目单位,
                                       b.qty_int 数量,
                                       decode(b3.ipchargeflg_int,
                                              1,
                                              round(b3.itemprice_mny / b3.packqty_dec, 4),
                                              0,
                                              b3.itemprice_mny,
                                              round(b3.itemprice_mny / b3.packqty_dec, 4)) 价格,
                                       a.des_vchr 描述,
                                       a.wbcode_chr 五笔码,
                                       a.pycode_chr 拼音码,
                                       a.execdept_chr 执行科室,
                                       a.nullitemuse_dec 用量,
                                       a.commname_vchr 通用名称,
                                       a5.freqname_chr 频率
                                  from t_bse_bih_orderdic a,
                                       t_aid_bih_ordercate b2,
                                       t_bse_chargeitem b3,
                                       (select k1.orderdicid_chr, k2.qty_int
                                          from t_bse_bih_orderdic k1,
                                               (select orderdicid_chr, qty_int, count(orderdicid_chr) qty
                                                  from t_aid_bih_orderdic_charge
                                                 where deleted_int=0 and  hjalririaid_chr = ?
                                                 group by orderdicid_chr, qty_int) k2,
                                               t_bse_deptdesc k3
                                         where k1.deleted_int=0 and  k1.orderdicid_chr = k2.orderdicid_chr(+)
                                          {0}
                                          {1}
                                          {2}
                                          {3}
                                           and k1.hjalririaid_chr = ?
                                           and k1.opexecdept_chr = k3.deptid_chr(+)
                                           and k3.hjalririaid_chr(+) = ?) b,
                                       t_aid_lis_sampletype a1,
                                       ar_apply_partlist a2,
                                       t_bse_deptdesc a3,
                                       t_bse_deptdesc a32,
                                       t_bse_usagetype a4,
                                       t_aid_recipefreq a5,
                                       t_aid_lis_apply_unit a6,
                                       ar_apply_typelist a7
                                 where a.deleted_int=0 and  b3.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                                   and a.ordercateid_chr = b2.ordercateid_chr(+)
                                   and a.itemid_chr = b3.itemid_chr(+)
                                   and a.sampleid_vchr = a1.sample_type_id_chr(+)
                                   and a.partid_vchr = a2.partid(+)
                                   and a.execdept_chr = a3.deptid_chr(+)
                                   and a.opexecdept_chr = a32.deptid_chr(+)
                                   and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                                   and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                                   and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                                   and a.applytypeid_chr = a7.typeid(+)
                                   and a.hjalririaid_chr = ?
                                 order by a.usercode_chr ";
            string strCondition = string.Empty;
            List<string> par = new List<string>();
            // The department filter is the same exists clause as in the sibling method. It adds
            // the same two patterns to par, code prefix first.
            if (!string.IsNullOrEmpty(p_strDept))
            {
                strCondition += @"and exists
                            (select 1
                                    from t_bse_deptdesc k3
                                    where k3.deptid_chr = k1.opexecdept_chr
                                    and (k3.code_vchr like ? or k3.deptname_vchr like ?))";
                par.Add(p_strDept + "%");
                par.Add("%" + p_strDept + "%");
            }
            // k2 here groups by orderdic and qty_int, so qty counts charge rows per
            // orderdic-and-quantity pair. An orderdic whose charge rows carry different quantities
            // appears once per distinct quantity. Example: charge rows with qty_int 1, 1 and 2
            // give k2 rows (1, count 2) and (2, count 1). MuchCount keeps only the first and
            // NotSelectedCount only the second.
            switch (p_intConut)
            {
                case (int)crdClinicRecipeEnum.NotSelectedCount:
                    strCondition += " and qty = 1 ";
                    break;
                case (int)crdClinicRecipeEnum.ZeroCount:
                    strCondition += " and (qty < 1 or qty is null ) ";
                    break;
                case (int)crdClinicRecipeEnum.MuchCount:
                    strCondition += "  and qty > 1 ";
                    break;
            }
            // As in the sibling, the cap applies inside view b. Because b has one row per
            // orderdic-and-quantity pair, 50 rows there can stand for fewer than 50 distinct
            // orderdics.
            if (p_blnDisplayOnly50)
            {
                strCondition += " and rownum <= 50 ";
            }
            if (!p_blnDisplayStopItems)
            {
                strCondition += " and k1.status_int='1' ";
            }
            strSQL = string.Format(strSQL, strCondition, string.Empty, string.Empty, string.Empty);
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // The bind layout and slot counts match m_lngGetOrderdicByExedept exactly, because
                // the ? marks in both texts sit in the same places: k2, the optional patterns,
                // then k1, k3 and outer a.
                if (par.Count > 0)
                {
                    int iLen = par.Count;
                    System.Data.IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(iLen + 4, out objParams);

                    objParams[0].Value = p_strHjalririaID;
                    for (int i = 1; i < iLen + 1; i++)
                    {
                        objParams[i].Value = par[i - 1];
                    }

                    objParams[iLen + 1].Value = p_strHjalririaID;
                    objParams[iLen + 2].Value = p_strHjalririaID;
                    objParams[iLen + 3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }
                else
                {
                    System.Data.IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }

            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Loads the charge rows of one orderdic together with item details. When that finds rows,
        /// it also loads the orderdic's execute departments and one department looked up by
        /// p_strOPExecDeptID. All three tables come back through out parameters.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdicChargeByOrderdicID(IPrincipal p_objPrincipal,
                                                        string p_strOrderdicID,
                                                      string p_strOPExecDeptID,
                                                        out DataTable dtbResult,
                                                        out DataTable dtbResult_ExecDept,
                                                      string p_strHjalririaID,
                                                      out System.Data.DataTable dtbResult_ExecDeptZY)
        {
            // Only dtbResult starts as an empty table. The two department tables stay null unless
            // the charge query returns a positive result, so callers have to test them for null.
            dtbResult = new DataTable();
            dtbResult_ExecDept = null;
            dtbResult_ExecDeptZY = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query", "m_lngGetOrderdicChargeByOrderdicID");
            if (lngRes < 0)
            {
                return -1;
            }

            // Each inline view filters its table by hjalriria, and the charge, orderdic and charge
            // item views also by deleted_int=0. The views are then outer-joined, so a charge row
            // without a live item, department, category or usage keeps null columns. ischiefitem
            // is '√' when the row's item equals the orderdic's own itemid_chr and '×' otherwise.
            // typename maps type_int 1 and 2 to two fixed unit labels and every other value to an
            // empty string. minprice uses the same decode as the price columns elsewhere in this
            // class.
            string strSQL = @"select   a.ocmapid_chr,
                                       a.orderdicid_chr,
                                       a.itemid_chr,
                                       a.qty_int,
                                       a.type_int,
                                       a.usescope_int,
                                       a.continueusetype_int,
                                       a.continuefreqid_chr,
                                       a.plusflag_int,
                                       a.executeflag_int,
                                       a.executedeptid_chr,
                                       a.inureflag_int,
                                       b.name_chr ordericname,
                                       c.itemname_vchr,
                                       c.itemcode_vchr,
                                       c.itemsrcid_vchr,
                                       c.itemsrctype_int,
                                       c.itemspec_vchr,
                                       c.itemunit_chr,
                                       c.itemopunit_chr,
                                       c.itemipunit_chr,
                                       c.dosage_dec,
                                       c.dosageunit_chr,
                                       c.ifstop_int,
                                       c.ipchargeflg_int,
                                       trim(c.itemname_vchr) as itemname,
                                       b0.itemname_vchr chiefitemname,
                                       decode(a.itemid_chr, b.itemid_chr, '√', '×') ischiefitem,
                                       decode(a.type_int, 1, '领量单位', 2, '剂量单位', '') typename,
                                       b1.deptname_vchr execdept,
                                       b2.name_chr ordercate,
                                       b3.itemname_vchr item,
                                       b4.usagename_vchr nullitemdosetypename,
                                       decode(c.ipchargeflg_int,
                                              1,
                                              round(c.itemprice_mny / c.packqty_dec, 4),
                                              0,
                                              c.itemprice_mny,
                                              round(c.itemprice_mny / c.packqty_dec, 4)) minprice
                                  from  (select * from t_aid_bih_orderdic_charge where deleted_int=0 and  hjalririaid_chr = ?) a,
                                        (select * from t_bse_bih_orderdic where deleted_int=0 and  hjalririaid_chr = ?)       b,
                                        (select * from t_bse_chargeitem where deleted_int=0 and  hjalririaid_chr = ?)         c,
                                        (select * from t_bse_chargeitem where deleted_int=0 and  hjalririaid_chr = ?)         b0,
                                        (select * from t_bse_deptdesc where hjalririaid_chr = ?)         b1,
                                        (select * from t_aid_bih_ordercate where hjalririaid_chr = ?)      b2,
                                        (select * from t_bse_chargeitem  where deleted_int=0 and hjalririaid_chr = ?)      b3,
                                        (select * from t_bse_usagetype where hjalririaid_chr = ?)       b4
                                 where a.orderdicid_chr = b.orderdicid_chr(+)
                                   and a.itemid_chr = c.itemid_chr(+)
                                   and a.executedeptid_chr = b1.deptid_chr(+)
                                   and b.itemid_chr = b0.itemid_chr(+)
                                   and b.ordercateid_chr = b2.ordercateid_chr(+)
                                   and b.itemid_chr = b3.itemid_chr(+)
                                   and b.nullitemdosetypeid_chr = b4.usageid_chr(+)
                                   and a.hjalririaid_chr = ?
                                   and a.orderdicid_chr = ?
                                 order by a.ocmapid_chr ";

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                // Nine hjalriria ids cover the eight filtered inline views (a, b, c, b0, b1, b2,
                // b3, b4) plus the outer a.hjalririaid_chr filter. The orderdic id is the tenth and
                // last ?.
                objHRPSvc.CreateDatabaseParameter(10, out objParams);
                for (int i = 0; i < 9; i++)
                {
                    objParams[i].Value = p_strHjalririaID;
                }
                objParams[9].Value = p_strOrderdicID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);

                // The department queries run only when the charge query returned a positive
                // result. Each one overwrites lngRes, so the value returned is that of the last
                // department lookup and not that of the charge query.
                if (lngRes > 0)
                {
                    //执行科室
                    strSQL = @"select  t.hjalririaid_chr    as hjalririaid,
                                       t.orderdicid_chr    as orderdicid,
                                       t.execdeptid_chr    as execdeptid,
                                       t.flag_int          as flag,
                                       a.hjalriria_name_chr as hjalririaname,
                                       b.name_chr          as orderdicname,
                                       c.deptname_vchr     as execdeptname
                                  from t_bse_bih_orderdic_execdept t
                                  left join t_bse_hjalririainfo a
                                    on a.hjalririaid_chr = t.hjalririaid_chr
                                   and a.hjalririaid_chr = ?
                                  left join t_bse_bih_orderdic b
                                    on b.deleted_int=0 and  b.orderdicid_chr = t.orderdicid_chr
                                   and b.hjalririaid_chr = ?
                                  left join t_bse_deptdesc c
                                    on c.deptid_chr = t.execdeptid_chr
                                   and c.hjalririaid_chr = ?
                                 where t.hjalririaid_chr = ?
                                   and t.orderdicid_chr = ? ";
                    // Four hjalriria ids for the hjalriria info, orderdic and department joins and
                    // the where clause, then the orderdic id, in text order.
                    objHRPSvc.CreateDatabaseParameter(5, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strOrderdicID;
                    // Left joins keep every execute-department row of t for this orderdic even
                    // when the hjalriria info, orderdic or department record is missing. The
                    // matching name columns are then null.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult_ExecDept, objParams);
                    //开单科室
                    strSQL = @"select t.deptname_vchr,t.deptid_chr from  t_bse_deptdesc t where t.hjalririaid_chr = ? and t.deptid_chr= ?";
                    // objParams is overwritten with a two-slot array in place of the five-slot
                    // one, while the same service object runs all three queries.
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strOPExecDeptID;
                    // This lookup depends only on p_strOPExecDeptID and the hjalriria, not on the
                    // orderdic. It yields at most the rows of that one department id.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult_ExecDeptZY, objParams);
                }
                objHRPSvc.Dispose();
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                objHRPSvc = null;
            }

            return lngRes;

        }

        /// <summary>
        /// Reads one hjalriria's special order category settings into a clsSPECORDERCATE. It takes
        /// no IPrincipal and makes no privilege check. The out object is created first, so it is
        /// never null. When no row is found its fields keep their initial values and the query
        /// result is still returned.
        /// </summary>
        [AutoComplete]
        public long m_lngAddGetSPECORDERCATE(string p_strHjalririaID, out clsSPECORDERCATE m_objSpecateVo)
        {
            m_objSpecateVo = new clsSPECORDERCATE();
            // Nineteen columns are selected. The mapping below reads them by name, so renaming a
            // column here means renaming its lookup too.
            string strSQL = @"select a.ischeckmed,
                                   a.iscontrlmoneyactived,
                                   a.ishosnumatuo,
                                   a.isorderexclude,
                                   a.leaverange_int,
                                   a.seq_int,
                                   a.autochargeitemtype,
                                   a.bedchargecate,
                                   a.confreqid_chr,
                                   a.eatdiccate,
                                   a.freqid_chr,
                                   a.nursecate,
                                   a.ordercateid_leave_chr,
                                   a.ordercateid_medicine_chr,
                                   a.ordercateid_transfer_chr,
                                   a.usageid_chr,
                                   a.ordercateid_lis_chr,
                                   a.mid_medicine_chr,
                                   a.ordercateid_cmh_vchr
                              from t_bse_bih_specordercate a
                              where a.hjalririaid_chr=? ";
            long lngRes = 0;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                DataTable dt = null;
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                // Only the first row is read; any further rows for the same hjalriria are ignored.
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // TryParse writes 0 into the field when the text is empty or not an integer,
                    // so a null flag column reads as 0. DataRow looks up column names
                    // case-insensitively when there is no exact match, which is why upper- and
                    // lower-case names can mix in these lookups.
                    Int32.TryParse(dr["ischeckmed"].ToString().Trim(), out m_objSpecateVo.m_intISCHECKMED);
                    Int32.TryParse(dr["iscontrlmoneyactived"].ToString().Trim(), out m_objSpecateVo.m_intISCONTRLMONEYACTIVED);
                    Int32.TryParse(dr["ISHOSNUMATUO"].ToString().Trim(), out m_objSpecateVo.m_intISHOSNUMATUO);
                    Int32.TryParse(dr["ISORDEREXCLUDE"].ToString().Trim(), out m_objSpecateVo.m_intISORDEREXCLUDE);
                    Int32.TryParse(dr["LEAVERANGE_INT"].ToString().Trim(), out m_objSpecateVo.m_intLEAVERANGE_INT);
                    Int32.TryParse(dr["SEQ_INT"].ToString().Trim(), out m_objSpecateVo.m_intSEQ_INT);
                    // A null string column becomes "" because DBNull.ToString returns an empty
                    // string. Trim then removes leading and trailing spaces.
                    m_objSpecateVo.m_strAUTOCHARGEITEMTYPE = dr["AUTOCHARGEITEMTYPE"].ToString().Trim();
                    m_objSpecateVo.m_strBEDCHARGECATE = dr["BEDCHARGECATE"].ToString().Trim();
                    m_objSpecateVo.m_strCONFREQID_CHR = dr["CONFREQID_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strEATDICCATE = dr["EATDICCATE"].ToString().Trim();
                    m_objSpecateVo.m_strFREQID_CHR = dr["FREQID_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strNURSECATE = dr["NURSECATE"].ToString().Trim();
                    m_objSpecateVo.m_strORDERCATEID_LEAVE_CHR = dr["ORDERCATEID_LEAVE_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR = dr["ORDERCATEID_MEDICINE_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strORDERCATEID_TRANSFER_CHR = dr["ORDERCATEID_TRANSFER_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strUSAGEID_CHR = dr["USAGEID_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strORDERCATEID_LIS_CHR = dr["ORDERCATEID_LIS_CHR"].ToString().Trim();
                    m_objSpecateVo.m_strMID_MEDICINE_CHR = dr["MID_MEDICINE_CHR"].ToString().Trim();
                    // The explicit DBNull test means a null column leaves m_strORDERCATEID_CMH as
                    // clsSPECORDERCATE initialised it. It is not overwritten with an empty string
                    // as the other string fields would be.
                    if (dr["ordercateid_cmh_vchr"] != DBNull.Value)
                    {
                        m_objSpecateVo.m_strORDERCATEID_CMH = dr["ordercateid_cmh_vchr"].ToString().Trim();
                    }
                    dt.Dispose();
                    dt = null;
                }
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 医技
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strUsercode"></param>
        /// <param name="p_intConut"></param>
        /// <param name="p_blnDisplayOnly50"></param>
        /// <param name="p_blnDisplayStopItems"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOrderdicByChargeItemCode(IPrincipal p_objPrincipal, string p_strUsercode, int p_intConut, bool p_blnDisplayOnly50,
            bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult)
        {
            // Lists orderdic entries of one hjalriria found through their charge items. With
            // search text it returns orderdics that have a live charge row whose item code, py
            // code, wb code or name matches. Without it, every live orderdic is joined to its main
            // charge item. Extra columns give a unit price, an empty qtyint and the item unit.
            // Returns -1 on a failed privilege check.
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngGetOrderdicByExedept");
            if (lngRes < 0)
            {
                return -1;
            }


            string strSQL = "";
            if (!string.IsNullOrEmpty(p_strUsercode))
            {
                // Here b3 is an inline view of matching charge items joined to their orderdic
                // charge rows, and a joins it on orderdicid_chr with no (+). An orderdic therefore
                // appears once for each matching charge item, and orderdics without a match are
                // left out.
                strSQL = @"select  a.orderdicid_chr,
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
                                   a.listypeid,
                                   b2.name_chr ordercate,
                                   b3.itemname_vchr item,
                                   a1.sample_type_desc_vchr sample_name,
                                   a2.partname part_name,
                                   a3.deptname_vchr execdept,
                                   a4.usagename_vchr nullitemdosetypename,
                                   a5.freqname_chr,
                                   a6.apply_unit_name_vchr,
                                   a7.typetext,
                                   a.opexecdept_chr as opexecdeptid,
                                   a32.deptname_vchr opexecdeptname,
                                   a.isdedicated,
                                   decode(b3.ipchargeflg_int,
                                          1,
                                          round(b3.itemprice_mny / b3.packqty_dec, 4),
                                          0,
                                          b3.itemprice_mny,
                                          round(b3.itemprice_mny / b3.packqty_dec, 4)) price,
                                   '' qtyint,
                                   b3.itemunit_chr
                              from t_bse_bih_orderdic a,
                                   t_aid_bih_ordercate b2,
                                   (select t.itemid_chr,
                                           t.itemname_vchr,
                                           t1.orderdicid_chr,
                                           t.packqty_dec,
                                           t.itemunit_chr,
                                           t.itemprice_mny,
                                           t.ipchargeflg_int
                                      from t_bse_chargeitem t, t_aid_bih_orderdic_charge t1
                                     where t.deleted_int=0 and  t1.deleted_int=0 and  t.itemid_chr = t1.itemid_chr
                                       and (t.itemcode_vchr like ? or lower(t.itempycode_chr) like ? or
                                           lower(t.itemwbcode_chr) like ? or t.itemname_vchr like ?)
                                       and t.hjalririaid_chr = ?
                                       and t1.hjalririaid_chr = ?) b3,
                                   (select k1.orderdicid_chr
                                      from t_bse_bih_orderdic k1,
                                           (select orderdicid_chr, count(orderdicid_chr) qty
                                              from t_aid_bih_orderdic_charge
                                             where deleted_int=0 and  hjalririaid_chr = ?
                                             group by orderdicid_chr) k2
                                     where k1.deleted_int=0 and  k1.orderdicid_chr = k2.orderdicid_chr(+)
                                       and k1.hjalririaid_chr = ? 
                                       [QTY] 
                                       [ROWNUM] 
                                       [DISPLAYSTOPITEMS]) b,
                                   t_aid_lis_sampletype a1,
                                   ar_apply_partlist a2,
                                   t_bse_deptdesc a3,
                                   t_bse_deptdesc a32,
                                   t_bse_usagetype a4,
                                   t_aid_recipefreq a5,
                                   t_aid_lis_apply_unit a6,
                                   ar_apply_typelist a7
                             where a.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                               and a.ordercateid_chr = b2.ordercateid_chr(+)
                               and a.orderdicid_chr = b3.orderdicid_chr
                               and a.sampleid_vchr = a1.sample_type_id_chr(+)
                               and a.partid_vchr = a2.partid(+)
                               and a.execdept_chr = a3.deptid_chr(+)
                               and a.opexecdept_chr = a32.deptid_chr(+)
                               and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                               and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                               and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                               and a.applytypeid_chr = a7.typeid(+)
                               and a.hjalririaid_chr = ?
                             order by a.usercode_chr";
            }
            else
            {
                // Without search text, b3 is the plain charge item table joined on a.itemid_chr.
                // The (+) there is cancelled by b3.deleted_int=0, so only orderdics with a live
                // main item remain.
                strSQL = @"select  a.orderdicid_chr,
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
                                   a.listypeid,
                                   b2.name_chr ordercate,
                                   b3.itemname_vchr item,
                                   a1.sample_type_desc_vchr sample_name,
                                   a2.partname part_name,
                                   a3.deptname_vchr execdept,
                                   a4.usagename_vchr nullitemdosetypename,
                                   a5.freqname_chr,
                                   a6.apply_unit_name_vchr,
                                   a7.typetext,
                                   a.opexecdept_chr as opexecdeptid,
                                   a32.deptname_vchr opexecdeptname,
                                   a.isdedicated,
                                   decode(b3.ipchargeflg_int,
                                          1,
                                          round(b3.itemprice_mny / b3.packqty_dec, 4),
                                          0,
                                          b3.itemprice_mny,
                                          round(b3.itemprice_mny / b3.packqty_dec, 4)) price,
                                   '' qtyint,
                                   b3.itemunit_chr
                              from t_bse_bih_orderdic a,
                                   t_aid_bih_ordercate b2,
                                   t_bse_chargeitem b3,
                                   (select k1.orderdicid_chr
                                      from t_bse_bih_orderdic k1,
                                           (select orderdicid_chr, count(orderdicid_chr) qty
                                              from t_aid_bih_orderdic_charge
                                              where deleted_int=0 and  hjalririaid_chr=?
                                             group by orderdicid_chr) k2
                                     where k1.deleted_int=0 and  k1.orderdicid_chr = k2.orderdicid_chr(+)
         	                            and k1.hjalririaid_chr=?
                                      [QTY]
                                      [ROWNUM]
                                      [DISPLAYSTOPITEMS]) b,
                                   t_aid_lis_sampletype a1,
                                   ar_apply_partlist a2,
                                   t_bse_deptdesc a3,
                                   t_bse_deptdesc a32,
                                   t_bse_usagetype a4,
                                   t_aid_recipefreq a5,
                                   t_aid_lis_apply_unit a6,
                                   ar_apply_typelist a7
                             where a.deleted_int=0 and  b3.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                               and a.ordercateid_chr = b2.ordercateid_chr(+)
                               and a.itemid_chr = b3.itemid_chr(+)
                               and a.sampleid_vchr = a1.sample_type_id_chr(+)
                               and a.partid_vchr = a2.partid(+)
                               and a.execdept_chr = a3.deptid_chr(+)
                               and a.opexecdept_chr = a32.deptid_chr(+)
                               and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                               and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                               and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                               and a.applytypeid_chr = a7.typeid(+)
                               and a.hjalririaid_chr = ?
                             order by a.usercode_chr";
            }

            // Every placeholder is replaced on every path, the default cases with an empty string,
            // so no bracketed token reaches the database. All three sit inside view b after k1's
            // hjalriria filter and add no ? marks, so the bind counts below do not depend on them.
            switch (p_intConut)
            {
                case (int)crdClinicRecipeEnum.NotSelectedCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty=1 ");
                    break;
                case (int)crdClinicRecipeEnum.ZeroCount:
                    strSQL = strSQL.Replace("[QTY]", " AND (qty<1 or qty is null ) ");
                    break;
                case (int)crdClinicRecipeEnum.MuchCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty>1 ");
                    break;
                default:
                    strSQL = strSQL.Replace("[QTY]", "");
                    break;
            }
            // The rownum cap inside view b limits the candidate orderdic ids to 50 before the
            // joins to b3 and the lookups. In the search branch each id can still yield several
            // rows, one per matching charge item, so the result can exceed 50 rows.
            if (p_blnDisplayOnly50)
            {
                strSQL = strSQL.Replace("[ROWNUM]", " and ROWNUM <= 50 ");
            }
            else
            {
                strSQL = strSQL.Replace("[ROWNUM]", "");
            }

            if (!p_blnDisplayStopItems)
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", "");
            }
            else
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", " and k1.STATUS_INT='1'");
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // Tests the same condition as the SQL choice above, so the 9-slot layout always
                // goes with the search text and the 3-slot layout with the plain one.
                if (!string.IsNullOrEmpty(p_strUsercode))
                {
                    System.Data.IDataParameter[] objParams = null;
                    // Bind order: the four search patterns on item code, pinyin code, wubi code
                    // and name, then five hjalriria ids for t, t1, k2, k1 and the outer a.
                    objHRPSvc.CreateDatabaseParameter(9, out objParams);
                    // The code, py code and wb code match as prefixes and the name matches
                    // anywhere. For search text "ab" the slots hold 'ab%', 'ab%', 'ab%' and
                    // '%ab%'. Only the name pattern is built from trimmed text.
                    objParams[0].Value = p_strUsercode + "%";
                    objParams[1].Value = p_strUsercode + "%";
                    objParams[2].Value = p_strUsercode + "%";
                    objParams[3].Value = "%" + p_strUsercode.Trim() + "%";

                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    objParams[6].Value = p_strHjalririaID;
                    objParams[7].Value = p_strHjalririaID;
                    objParams[8].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }
                else
                {
                    System.Data.IDataParameter[] objParams = null;
                    // Hjalriria ids for k2, k1 and the outer a, in that order.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }

            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }



        /// <summary>
        /// Display-oriented variant of m_lngGetOrderdicByChargeItemCode, with Chinese column
        /// aliases, a quantity from the charge rows and a unit price. k2 groups by orderdic and
        /// qty_int as in m_lngGetOrderdicByExedept1, so one orderdic can appear once per distinct
        /// charge quantity.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdicByChargeItemCode1(IPrincipal p_objPrincipal, string p_strUsercode, int p_intConut, bool p_blnDisplayOnly50,
            bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult)
        {
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngGetOrderdicByExedept");
            if (lngRes < 0)
            {
                return -1;
            }


            string strSQL = "";
            // In the search branch, view b3 also exposes deleted_int and hjalririaid_chr. The
            // outer where tests b3.deleted_int and b3.hjalririaid_chr, and an inline view offers
            // only the columns it selects.
            if (!string.IsNullOrEmpty(p_strUsercode))
            {
                //不应该关联chargeitem有itemprice>0，可能存着itempric=0的项目
                strSQL = @"select  b2.name_chr 类型,
                                   a.usercode_chr 编码,
                                   a.name_chr 诊疗名称,
                                   a.orderdicid_chr 诊疗名称ID,
                                   a.listypeid,
                                   b3.itemname_vchr 收费项目,
                                   b3.itemunit_chr 项目单位,
                                   b.qty_int 数量,
                                   decode(b3.ipchargeflg_int,
                                          1,
                                          round(b3.itemprice_mny / b3.packqty_dec, 4),
                                          0,
                                          b3.itemprice_mny,
                                          round(b3.itemprice_mny / b3.packqty_dec, 4)) 价格,
                                   a.des_vchr 描述,
                                   a.wbcode_chr 五笔码,
                                   a.pycode_chr 拼音码,
                                   a.execdept_chr 执行科室,
                                   a.nullitemuse_dec 用量,
                                   a.commname_vchr 通用名称,
                                   a5.freqname_chr 频率
                              from t_bse_bih_orderdic a,
                                   t_aid_bih_ordercate b2,
                                   (select t.itemid_chr,
                                           t.itemname_vchr,
                                           t1.orderdicid_chr,
                                           t.packqty_dec,
                                           t.itemunit_chr,
                                           t.itemprice_mny,
                                           t.ipchargeflg_int,
                                           t.deleted_int,
                                           t.hjalririaid_chr
                                      from t_bse_chargeitem t, t_aid_bih_orderdic_charge t1
                                     where t.deleted_int=0 and  t1.deleted_int=0 and  t.itemid_chr = t1.itemid_chr
                                       and (t.itemcode_vchr like ? or lower(t.itempycode_chr) like ? or
                                           lower(t.itemwbcode_chr) like ? or t.itemname_vchr like ?)
                                       and t.hjalririaid_chr = ?
                                       and t1.hjalririaid_chr = ?) b3,
                                   (select k1.orderdicid_chr, k2.qty, k2.qty_int
                                      from t_bse_bih_orderdic k1,
                                           (select orderdicid_chr, qty_int, count(orderdicid_chr) qty
                                              from t_aid_bih_orderdic_charge
                                              where deleted_int=0 and  hjalririaid_chr=?
                                             group by orderdicid_chr, qty_int) k2
                                     where k1.deleted_int=0 and  k1.orderdicid_chr = k2.orderdicid_chr(+)
                                       and k1.hjalririaid_chr=?
                                      [QTY]
                                      [ROWNUM]
                                      [DISPLAYSTOPITEMS]) b,
                                   t_aid_lis_sampletype a1,
                                   ar_apply_partlist a2,
                                   t_bse_deptdesc a3,
                                   t_bse_deptdesc a32,
                                   t_bse_usagetype a4,
                                   t_aid_recipefreq a5,
                                   t_aid_lis_apply_unit a6,
                                   ar_apply_typelist a7
                             where a.deleted_int=0 and  b3.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                               and a.ordercateid_chr = b2.ordercateid_chr(+)
                               and a.orderdicid_chr = b3.orderdicid_chr
                               and a.sampleid_vchr = a1.sample_type_id_chr(+)
                               and a.partid_vchr = a2.partid(+)
                               and a.execdept_chr = a3.deptid_chr(+)
                               and a.opexecdept_chr = a32.deptid_chr(+)
                               and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                               and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                               and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                               and a.applytypeid_chr = a7.typeid(+)
                               and a.hjalririaid_chr=?
                               and b3.hjalririaid_chr=?
                             order by a.usercode_chr";
            }
            else
            {
                // The plain branch joins b3 on the orderdic's main item with no (+), so orderdics
                // that lack a live main charge item of this hjalriria are left out. Four ? marks
                // remain: k2, k1, outer a and b3.
                strSQL = @"select b2.name_chr      类型,
                                               a.usercode_chr   编码,
                                               a.name_chr       诊疗名称,
                                               a.orderdicid_chr 诊疗名称ID,
                                               a.listypeid,
                                               b3.itemname_vchr  收费项目,
                                               b3.itemunit_chr   项目单位,       
                                               b.qty_int 数量,
                                               decode(b3.ipchargeflg_int,
                                                      1,
                                                      round(b3.itemprice_mny / b3.packqty_dec, 4),
                                                      0,
                                                      b3.itemprice_mny,
                                                      round(b3.itemprice_mny / b3.packqty_dec, 4)) 价格,
                                               a.des_vchr 描述,
                                               a.wbcode_chr 五笔码,
                                               a.pycode_chr 拼音码,
                                               a.execdept_chr 执行科室,
                                               a.nullitemuse_dec 用量,
                                               a.commname_vchr 通用名称,       
                                               a5.freqname_chr 频率
                      from t_bse_bih_orderdic a,
                           t_aid_bih_ordercate b2,
                           t_bse_chargeitem b3,
                           (select k1.orderdicid_chr, k2.qty,k2.qty_int
                              from t_bse_bih_orderdic k1,
                                   (select orderdicid_chr,qty_int, count(orderdicid_chr) qty
                                      from t_aid_bih_orderdic_charge
                                      where deleted_int=0 and  hjalririaid_chr=?
                                     group by orderdicid_chr,qty_int) k2
                             where k1.deleted_int=0 and  k1.orderdicid_chr = k2.orderdicid_chr(+)
                               and k1.hjalririaid_chr=?
                                [QTY] 
                                [ROWNUM]
                                [DISPLAYSTOPITEMS]) b,
                           t_aid_lis_sampletype a1,
                           ar_apply_partlist a2,
                           t_bse_deptdesc a3,
                           t_bse_deptdesc a32,
                           t_bse_usagetype a4,
                           t_aid_recipefreq a5,
                           t_aid_lis_apply_unit a6,
                           ar_apply_typelist a7
                     where a.deleted_int=0 and  b3.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                       and a.ordercateid_chr = b2.ordercateid_chr(+)
                       and a.itemid_chr = b3.itemid_chr
                       and a.sampleid_vchr = a1.sample_type_id_chr(+)
                       and a.partid_vchr = a2.partid(+)
                       and a.execdept_chr = a3.deptid_chr(+)
                       and a.opexecdept_chr = a32.deptid_chr(+)
                       and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                       and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                       and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                       and a.applytypeid_chr = a7.typeid(+)
                       and a.hjalririaid_chr=?
                       and b3.hjalririaid_chr=?
                     order by a.usercode_chr";
            }

            switch (p_intConut)
            {
                case (int)crdClinicRecipeEnum.NotSelectedCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty=1 ");
                    break;
                case (int)crdClinicRecipeEnum.ZeroCount:
                    strSQL = strSQL.Replace("[QTY]", " AND (qty<1 or qty is null ) ");
                    break;
                case (int)crdClinicRecipeEnum.MuchCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty>1 ");
                    break;
                default:
                    strSQL = strSQL.Replace("[QTY]", "");
                    break;
            }
            if (p_blnDisplayOnly50)
            {
                strSQL = strSQL.Replace("[ROWNUM]", " and ROWNUM <= 50 ");
            }
            else
            {
                strSQL = strSQL.Replace("[ROWNUM]", "");
            }

            if (!p_blnDisplayStopItems)
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", "");
            }
            else
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", " and k1.STATUS_INT='1'");
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                if (!string.IsNullOrEmpty(p_strUsercode))
                {
                    System.Data.IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(10, out objParams);
                    // The pattern rule is the same as in the sibling: 'ab%' for the code, py code
                    // and wb code, and '%ab%' built from the trimmed name.
                    objParams[0].Value = p_strUsercode + "%";
                    objParams[1].Value = p_strUsercode + "%";
                    objParams[2].Value = p_strUsercode + "%";
                    objParams[3].Value = "%" + p_strUsercode.Trim() + "%";
                    // Slots 4 to 9 carry the hjalriria id for t, t1, k2, k1, the outer a and the
                    // outer b3 filter, in text order. That is one more than the sibling method's
                    // layout because of the b3 test.
                    for (int i = 4; i < 10; i++)
                    {
                        objParams[i].Value = p_strHjalririaID;
                    }
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }
                else
                {
                    System.Data.IDataParameter[] objParams = null;
                    // Four hjalriria ids, one for each ? of the plain text. All hold the same
                    // value, so their order cannot go wrong here.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                }

            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Searches one hjalriria's live charge items on a single field chosen by m_intCondition.
        /// It returns at most 50 of them with every column plus a MinPrice from the same decode
        /// used in the orderdic queries. With no order by, which 50 rows come back is not fixed.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemByName(IPrincipal p_objPrincipal, string p_strText, int m_intCondition, string p_strHjalririaID, out DataTable dtbResult)
        {
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngGetChargeItemByName");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSQL = "";
            string strLike = "";
            // Condition 0 matches the name anywhere; 1, 2 and 3 match the item code, py code and
            // wb code as prefixes. Both sides are lowered and trimmed, so " AbC " gives '%abc%'
            // under condition 0 and 'abc%' under 1. For conditions 0 to 3 a null p_strText throws
            // at Trim, before the try block, so it is not logged here.
            switch (m_intCondition)
            {
                case 0:
                    strSQL = @"SELECT a.*,decode(a.IPCHARGEFLG_INT,1,Round(a.ItemPrice_Mny/a.PackQty_Dec,4),0,a.ItemPrice_Mny,Round(a.ItemPrice_Mny/a.PackQty_Dec,4)) MinPrice FROM t_bse_chargeitem a WHERE a.deleted_int=0 and  LOWER(trim(a.ITEMNAME_VCHR)) LIKE ? and ROWNUM<=50 and HJALRIRIAID_CHR = ?";
                    strLike = "%" + p_strText.Trim().ToLower() + "%";
                    break;
                case 1:
                    strSQL = @"SELECT a.*,decode(a.IPCHARGEFLG_INT,1,Round(a.ItemPrice_Mny/a.PackQty_Dec,4),0,a.ItemPrice_Mny,Round(a.ItemPrice_Mny/a.PackQty_Dec,4)) MinPrice FROM t_bse_chargeitem a WHERE a.deleted_int=0 and  LOWER(trim(a.ITEMCODE_VCHR)) LIKE ? and ROWNUM<=50 and HJALRIRIAID_CHR = ?";
                    strLike = p_strText.Trim().ToLower() + "%";
                    break;
                case 2:
                    strSQL = @"SELECT a.*,decode(a.IPCHARGEFLG_INT,1,Round(a.ItemPrice_Mny/a.PackQty_Dec,4),0,a.ItemPrice_Mny,Round(a.ItemPrice_Mny/a.PackQty_Dec,4)) MinPrice FROM t_bse_chargeitem a WHERE a.deleted_int=0 and  LOWER(trim(a.ITEMPYCODE_CHR)) LIKE ? and ROWNUM<=50 and HJALRIRIAID_CHR = ?";
                    strLike = p_strText.Trim().ToLower() + "%";
                    break;
                case 3:
                    strSQL = @"SELECT a.*,decode(a.IPCHARGEFLG_INT,1,Round(a.ItemPrice_Mny/a.PackQty_Dec,4),0,a.ItemPrice_Mny,Round(a.ItemPrice_Mny/a.PackQty_Dec,4)) MinPrice FROM t_bse_chargeitem a WHERE a.deleted_int=0 and  LOWER(trim(a.ITEMWBCODE_CHR)) LIKE ? and ROWNUM<=50 and HJALRIRIAID_CHR = ?";
                    strLike = p_strText.Trim().ToLower() + "%";
                    break;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // Reset to 0 so that, if the query throws, the caller does not receive the
                // privilege result.
                lngRes = 0;
                System.Data.IDataParameter[] objParams = null;
                // The two ? marks are the pattern and the hjalriria id. HJALRIRIAID_CHR is
                // unqualified but resolves to table a, the only source in the FROM clause.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = strLike;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            return lngRes;
        }


        /// <summary>
        /// Returns the modification history of one orderdic in one hjalriria. Each header row of
        /// t_aid_bih_modifyorderdic is paired with its detail rows by seqid_vchr and shown with the
        /// orderdic name, the charge item name and the modifying employee's name. No privilege
        /// check is made.
        /// </summary>
        [AutoComplete]
        public long m_lngGetModifyOrderdicHistory(string p_strOrderdic, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Starts at -1, so an empty orderdic id, or a query that throws before lngRes is
            // assigned, reports -1 to the caller with p_dtbResult still null.
            long lngRes = -1;
            p_dtbResult = null;
            if (string.IsNullOrEmpty(p_strOrderdic))
            {
                return lngRes;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                // decode maps type_int 1 to 4 to four fixed labels and every other value, null
                // included, to a fifth. The orderdic, charge item and employee joins are outer
                // joins, so history rows survive after those records are gone and show null names.
                // There is no order by, so rows are not sorted by modifydate_dat.
                string strSQL = @"select   a.orderdicid_vchr,
                                           a.modifydate_dat,
                                           b.chargeitemid_vchr,
                                           b.modifycontext,
                                           b.type_int,
                                           c.name_chr,
                                           d.itemname_vchr,
                                           decode(b.type_int,
                                                  1,
                                                  '修改诊疗项目',
                                                  2,
                                                  '增加收费项目',
                                                  3,
                                                  '删除收费项目',
                                                  4,
                                                  '修改收费项目',
                                                  '新增诊疗项目') as modifytype,
                                           a.modifyempid_vchr,
                                           e.lastname_vchr
                                      from t_aid_bih_modifyorderdic       a,
                                           t_aid_bih_modifyorderdicdetail b,
                                           t_bse_bih_orderdic             c,
                                           t_bse_chargeitem               d,
                                           t_bse_employee                 e
                                     where a.seqid_vchr = b.seqid_vchr
                                       and a.orderdicid_vchr = c.orderdicid_chr(+)
                                       and b.chargeitemid_vchr = d.itemid_chr(+)
                                       and a.modifyempid_vchr = e.empid_chr(+)
                                       and a.orderdicid_vchr = ?
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ? ";
                IDataParameter[] objParams = null;

                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                // Orderdic id first, then the hjalriria ids for the header and detail tables, in
                // text order.
                objParams[0].Value = p_strOrderdic;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }


            return lngRes;
        }



        /// <summary>
        /// Finds the recipe frequencies of one hjalriria whose user code starts with, or whose name
        /// contains, the search text. They are copied into clsBaseAIDRecipeFreq objects in
        /// user-code order. Returns 1 when at least one row was found and 0 otherwise, with arrFreq
        /// null in that case. The database result itself is not returned, so a failed query also
        /// gives 0.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeFreq(string strCode, string p_strHjalririaID, out clsBaseAIDRecipeFreq[] arrFreq)
        {
            arrFreq = null;
            string strSQL = @"  select freqid_chr,
                                       freqname_chr,
                                       usercode_chr,
                                       times_int,
                                       days_int,
                                       lexectime_vchr,
                                       texectime_vchr,
                                       execweekday_chr,
                                       printdesc_vchr
                                  from t_aid_recipefreq
                                 where ((upper(trim(usercode_chr)) like ?)
                                    or (upper(trim(freqname_chr)) like ?))
                                   and hjalririaid_chr = ?
                                 order by usercode_chr";
            // Trimmed and upper-cased to meet upper(trim(...)) on both columns: " ab " becomes
            // 'AB%' for the code and '%AB%' for the name. A null strCode throws here, outside the
            // try block.
            string strFindCode = strCode.Trim().ToUpper();
            DataTable objTable = new DataTable();
            clsHRPTableService objHRPSvc = null;
            long lngRes = 0;
            try
            {
                objHRPSvc = new clsHRPTableService();

                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = strFindCode + "%";
                objParams[1].Value = "%" + strFindCode + "%";
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTable, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            // Rows are copied only when the query succeeded and found rows. lngRes stays 0 if the
            // query threw, which also ends in the return of 0.
            if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
            {
                // iLen fixes the array size, so arrFreq[ii] lines up with row ii and keeps the
                // query's user-code order.
                int iLen = objTable.Rows.Count;
                arrFreq = new clsBaseAIDRecipeFreq[iLen];
                DataRow dr = null;
                for (int ii = 0; ii < iLen; ii++)
                {
                    dr = objTable.Rows[ii];

                    clsBaseAIDRecipeFreq objFreq = new clsBaseAIDRecipeFreq();
                    objFreq.m_strFreqID = dr["freqid_chr"].ToString().Trim();
                    objFreq.m_strFreqName = dr["freqname_chr"].ToString().Trim();
                    objFreq.m_strUserCode = dr["usercode_chr"].ToString().Trim();
                    // TryParse leaves times and days at 0 for a null or non-numeric column. The
                    // string fields get "" for null through DBNull.ToString.
                    Int32.TryParse(dr["times_int"].ToString().Trim(), out objFreq.m_intTimes);
                    Int32.TryParse(dr["days_int"].ToString().Trim(), out objFreq.m_intDays);
                    objFreq.m_strLExecTime = dr["lexectime_vchr"].ToString().Trim();
                    objFreq.m_strTExecTime = dr["texectime_vchr"].ToString().Trim();
                    objFreq.m_strExecWeekDay = dr["execweekday_chr"].ToString().Trim();
                    objFreq.m_strPrintDesc = dr["printdesc_vchr"].ToString().Trim();

                    arrFreq[ii] = objFreq;
                }
                objTable.Dispose();
                objTable = null;
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Loads one hjalriria's departments whose attributeid equals the literal in the query,
        /// ordered by name, into clsDepart_VO objects. Returns 1 with the array filled, or 0 with
        /// arrDept null. The query's own result value is not passed on.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaID, out clsDepart_VO[] arrDept)
        {
            arrDept = null;
            // The aliases deptid, deptname, deptcode and pycode are the names the mapping loop
            // reads. The DataTable overload below uses the same text, so both overloads return the
            // same set of departments.
            string strSQL = @"select   a.deptid_chr    as deptid,
                                       a.deptname_vchr as deptname,
                                       a.code_vchr     as deptcode,
                                       a.pycode_chr    as pycode
                                  from t_bse_deptdesc a
                                 where a.attributeid = '0000002'
                                   and a.hjalririaid_chr = ?
                                 order by a.deptname_vchr";
            DataTable objTable = new DataTable();
            clsHRPTableService objHRPSvc = null;
            long lngRes = 0;
            try
            {
                objHRPSvc = new clsHRPTableService();

                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTable, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
            {
                int iLen = objTable.Rows.Count;
                arrDept = new clsDepart_VO[iLen];
                DataRow dr = null;
                for (int ii = 0; ii < iLen; ii++)
                {
                    dr = objTable.Rows[ii];

                    clsDepart_VO objDepart = new clsDepart_VO();
                    // Each row becomes a new clsDepart_VO with trimmed values, and null columns
                    // become empty strings.
                    objDepart.m_strDEPTID_CHR = dr["deptid"].ToString().Trim();
                    objDepart.m_strDEPTNAME_VCHR = dr["deptname"].ToString().Trim();
                    objDepart.m_strCODE_VCHR = dr["deptcode"].ToString().Trim();
                    objDepart.m_strPYCODE_CHR = dr["pycode"].ToString().Trim();

                    arrDept[ii] = objDepart;
                }
                objTable.Dispose();
                objTable = null;
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Runs the same query as the array overload but returns the DataTable itself. The return
        /// value is 1 when rows came back and 0 otherwise; dtDept holds whatever the query produced
        /// in either case.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable dtDept)
        {
            dtDept = new DataTable();
            string strSQL = @"select   a.deptid_chr    as deptid,
                                       a.deptname_vchr as deptname,
                                       a.code_vchr     as deptcode,
                                       a.pycode_chr    as pycode
                                  from t_bse_deptdesc a
                                 where a.attributeid = '0000002'
                                   and a.hjalririaid_chr = ?
                                 order by a.deptname_vchr";
            clsHRPTableService objHRPSvc = null;
            long lngRes = 0;
            try
            {
                objHRPSvc = new clsHRPTableService();

                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtDept, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            // lngRes, dtDept and the row count are all checked, so an exception (lngRes still 0)
            // or an empty table returns 0.
            if (lngRes > 0 && dtDept != null && dtDept.Rows.Count > 0)
            {
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// 通过诊疗项目名称查找所有相关信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOrderdicByName(IPrincipal p_objPrincipal, string p_strName, string p_strHjalririaID, out clsT_bse_bih_orderdic_VO[] p_objResultArr)
        {
            // Starts as an empty array, not null, and is replaced only when rows are found, so
            // callers can loop over the result without a null test.
            p_objResultArr = new clsT_bse_bih_orderdic_VO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngGetOrderdicByName");
            if (lngRes < 0)
            {
                return -1;
            }

            #region SQL
            // Names come from scalar subqueries rather than joins. Each must find at most one row
            // for the hjalriria, because a second match makes Oracle fail the whole statement,
            // which the catch below logs. A missing match just gives null. The usage lookup
            // compares trimmed ids on both sides. rownum <= 50 with no order by returns any 50
            // matches.
            string strSQL = @"select  a.orderdicid_chr,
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
                                       a.opexecdept_chr,
                                       a.isdedicated,
                                       a.hjalririaid_chr,
                                       a.listypeid,
                                       (select b1.deptname_vchr
                                          from t_bse_deptdesc b1
                                         where b1.deptid_chr = a.execdept_chr
                                           and b1.hjalririaid_chr = ?) execdept,
                                       (select b2.name_chr
                                          from t_aid_bih_ordercate b2
                                         where b2.ordercateid_chr = a.ordercateid_chr
                                           and b2.hjalririaid_chr = ?) ordercate,
                                       (select b3.itemname_vchr
                                          from t_bse_chargeitem b3
                                         where b3.itemid_chr = a.itemid_chr
                                           and b3.hjalririaid_chr = ?) item,
                                       (select b4.usagename_vchr
                                          from t_bse_usagetype b4
                                         where trim(b4.usageid_chr) = trim(a.nullitemdosetypeid_chr)
                                           and b4.hjalririaid_chr = ?) nullitemdosetypename
                                  from t_bse_bih_orderdic a
                                 where a.deleted_int=0 and  (lower(trim(a.name_chr)) like ? or lower(trim(usercode_chr)) like ? or
                                       lower(trim(wbcode_chr)) like ? or lower(trim(pycode_chr)) like ?)
                                   and a.hjalririaid_chr = ?
                                   and rownum <= 50 ";
            #endregion

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                DataTable objTbl = new DataTable();
                lngRes = 0;

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(9, out objParams);
                // The four hjalriria ids for the scalar subqueries come first because those ? marks
                // appear first in the text. They are followed by the name pattern, the three code
                // prefixes and the outer hjalriria filter.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                // All four patterns are lowered and trimmed to meet lower(trim(column)) in the
                // SQL: " Ab" gives '%ab%' for the name and 'ab%' for the three codes. A null
                // p_strName throws here inside the try, so it is logged and the empty array comes
                // back with lngRes 0.
                objParams[4].Value = "%" + p_strName.Trim().ToLower() + "%";
                objParams[5].Value = p_strName.Trim().ToLower() + "%";
                objParams[6].Value = p_strName.Trim().ToLower() + "%";
                objParams[7].Value = p_strName.Trim().ToLower() + "%";
                objParams[8].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTbl, objParams);
                if (lngRes > 0 && objTbl.Rows.Count > 0)
                {
                    // The array length equals the row count, so entry i always corresponds to row
                    // i of the table.
                    p_objResultArr = new clsT_bse_bih_orderdic_VO[objTbl.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsT_bse_bih_orderdic_VO();

                        // Convert.ToString turns DBNull into an empty string, so null columns map
                        // to "" after Trim. The upper-case names in the indexers resolve against
                        // the select list because DataRow column lookup falls back to a
                        // case-insensitive match.
                        p_objResultArr[i].m_strORDERDICID_CHR = Convert.ToString(objTbl.Rows[i]["ORDERDICID_CHR"]).Trim();
                        p_objResultArr[i].m_strNAME_CHR = Convert.ToString(objTbl.Rows[i]["NAME_CHR"]).Trim();
                        p_objResultArr[i].m_strDES_VCHR = Convert.ToString(objTbl.Rows[i]["DES_VCHR"]).Trim();
                        p_objResultArr[i].m_strUSERCODE_CHR = Convert.ToString(objTbl.Rows[i]["USERCODE_CHR"]).Trim();
                        p_objResultArr[i].m_strWBCODE_CHR = Convert.ToString(objTbl.Rows[i]["WBCODE_CHR"]).Trim();
                        p_objResultArr[i].m_strPYCODE_CHR = Convert.ToString(objTbl.Rows[i]["PYCODE_CHR"]).Trim();
                        p_objResultArr[i].m_STATUS_INT = int.Parse(Convert.ToString(objTbl.Rows[i]["STATUS_INT"]).Trim());
                        p_objResultArr[i].m_strEXECDEPT_CHR = Convert.ToString(objTbl.Rows[i]["EXECDEPT_CHR"]).Trim();
                        p_objResultArr[i].m_strORDERCATEID_CHR = Convert.ToString(objTbl.Rows[i]["ORDERCATEID_CHR"]).Trim();
                        p_objResultArr[i].m_strITEMID_CHR = Convert.ToString(objTbl.Rows[i]["ITEMID_CHR"]).Trim();
                        p_objResultArr[i].m_strNULLITEMDOSAGEUNIT_CHR = Convert.ToString(objTbl.Rows[i]["NULLITEMDOSAGEUNIT_CHR"]).Trim();
                        p_objResultArr[i].m_strNULLITEMUSEUNIT_CHR = Convert.ToString(objTbl.Rows[i]["NULLITEMUSEUNIT_CHR"]).Trim();
                        p_objResultArr[i].m_strNULLITEMDOSETYPEID_CHR = Convert.ToString(objTbl.Rows[i]["NULLITEMDOSETYPEID_CHR"]).Trim();

                        // These four read the aliases of the scalar subqueries and are empty when
                        // no lookup row exists.
                        p_objResultArr[i].m_strExecdept = Convert.ToString(objTbl.Rows[i]["Execdept"]).Trim();
                        p_objResultArr[i].m_strOrderCate = Convert.ToString(objTbl.Rows[i]["OrderCate"]).Trim();
                        p_objResultArr[i].m_strItem = Convert.ToString(objTbl.Rows[i]["Item"]).Trim();
                        p_objResultArr[i].m_strNullItemDosetypeName = Convert.ToString(objTbl.Rows[i]["NullItemDosetypeName"]).Trim();
                        p_objResultArr[i].m_strLISTYPEID = Convert.ToString(objTbl.Rows[i]["listypeid"]).Trim();
                    }
                }
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetOrderdicByName(IPrincipal p_objPrincipal, string p_strOrderCateID, string p_strName,
                                            int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult)
        {

            // Searches one hjalriria's live orderdic entries by name, user code, wb code or py
            // code, optionally limited to categories with a given view name. It returns them with
            // lookup names, unit and price. The charge-count, 50-row-cap and status filters go
            // through bracketed tokens replaced below, and only the category clause among them
            // adds a ? mark.
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngGetOrderdicByName");
            if (lngRes < 0)
            {
                return -1;
            }

            // Every table is wrapped in an inline view filtered by hjalriria, which is why so many
            // ? marks appear; the lookups are then outer-joined. Only a, b3, k1 and the k2 counts
            // also drop rows with deleted_int other than 0, while the category and lookup views
            // keep all rows of the hjalriria.
            string strSQL = @"select   a.orderdicid_chr,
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
                                       a.listypeid,
                                       b2.name_chr ordercate,
                                       b3.itemname_vchr item,
                                       b3.itemunit_chr,
                                       a1.sample_type_desc_vchr sample_name,
                                       a2.partname part_name,
                                       a3.deptname_vchr execdept,
                                       a4.usagename_vchr nullitemdosetypename,
                                       a5.freqname_chr,
                                       a6.apply_unit_name_vchr,
                                       a7.typetext,
                                       a.opexecdept_chr as opexecdeptid,
                                       a32.deptname_vchr opexecdeptname,
                                       a.isdedicated,
                                       b3.itemunit_chr,
                                       '' qtyint,
                                       a.isdedicated,
                                       decode(b3.ipchargeflg_int,
                                              1,
                                              round(b3.itemprice_mny / b3.packqty_dec, 4),
                                              0,
                                              b3.itemprice_mny,
                                              round(b3.itemprice_mny / b3.packqty_dec, 4)) price
                                  from   (select * from t_bse_bih_orderdic where deleted_int=0 and  hjalririaid_chr = ?) a,
                                         (select * from t_aid_bih_ordercate where hjalririaid_chr = ?) b2,
                                         (select * from t_bse_chargeitem where deleted_int=0 and  hjalririaid_chr = ?) b3,
                                       (select k1.orderdicid_chr
                                          from   (select * from t_bse_bih_orderdic where deleted_int=0 and  hjalririaid_chr = ?) k1,
                                               (select orderdicid_chr, count(orderdicid_chr) qty
                                                  from t_aid_bih_orderdic_charge
                                                 where deleted_int=0 and  hjalririaid_chr = ?
                                                 group by orderdicid_chr) k2
                                         where k1.orderdicid_chr = k2.orderdicid_chr(+)
                                           and (lower(k1.name_chr) like ? or lower(k1.usercode_chr) like ? or
                                               lower(k1.wbcode_chr) like ? or
                                               lower(k1.pycode_chr) like ? )
                                           and k1.hjalririaid_chr = ?
                                               [ORDERCATEID]
                                               [QTY]
                                               [ROWNUM]
                                               [DISPLAYSTOPITEMS]) b,
                                         (select * from t_aid_lis_sampletype where hjalririaid_chr = ?) a1,
                                         (select * from ar_apply_partlist where hjalririaid_chr = ?) a2,
                                         (select * from t_bse_deptdesc where hjalririaid_chr = ?) a3,
                                         (select * from t_bse_deptdesc where hjalririaid_chr = ?) a32,
                                         (select * from t_bse_usagetype where hjalririaid_chr = ?) a4,
                                         (select * from t_aid_recipefreq where hjalririaid_chr = ?)a5,
                                         (select * from t_aid_lis_apply_unit where hjalririaid_chr = ?) a6,
                                         (select * from ar_apply_typelist where hjalririaid_chr = ?) a7
                                 where a.orderdicid_chr = b.orderdicid_chr
                                   and a.ordercateid_chr = b2.ordercateid_chr(+)
                                   and a.itemid_chr = b3.itemid_chr(+)
                                   and a.sampleid_vchr = a1.sample_type_id_chr(+)
                                   and a.partid_vchr = a2.partid(+)
                                   and a.execdept_chr = a3.deptid_chr(+)
                                   and a.opexecdept_chr = a32.deptid_chr(+)
                                   and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                                   and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                                   and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                                   and a.applytypeid_chr = a7.typeid(+)
                                   and a.hjalririaid_chr = ?
                                 order by a.usercode_chr ";

            // 19 binds without a category: 5 hjalriria filters before the search (a, b2, b3, the
            // inner k1 copy and k2), 4 search patterns, k1's own hjalriria filter, then 8 lookup
            // views and the outer a. The category clause inserts one ? right after k1's filter, so
            // the count becomes 20 and the view name lands at index 10.
            int intParamCount = 19;
            // A null or blank category skips the clause, so text made only of spaces counts as no
            // category. The clause compares trimmed view names and contributes exactly one ? mark.
            if (p_strOrderCateID != null && p_strOrderCateID.Trim() != "")
            {
                strSQL = strSQL.Replace("[ORDERCATEID]", "  and Trim(k1.ORDERCATEID_CHR) in (select ORDERCATEID_CHR from t_aid_bih_orderCate where trim(VIEWNAME_VCHR)=?)");
                intParamCount = 20;
            }
            else
            {
                strSQL = strSQL.Replace("[ORDERCATEID]", "");
            }

            // These are the same qty classes as the other orderdic queries: qty counts live charge
            // rows and null means there are none. None of these fragments contains a ? mark, so
            // they do not move any bind slot.
            switch (p_intConut)
            {
                case (int)crdClinicRecipeEnum.NotSelectedCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty=1 ");
                    break;
                case (int)crdClinicRecipeEnum.ZeroCount:
                    strSQL = strSQL.Replace("[QTY]", " AND (qty<1 or qty is null ) ");
                    break;
                case (int)crdClinicRecipeEnum.MuchCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty>1 ");
                    break;
                default:
                    strSQL = strSQL.Replace("[QTY]", "");
                    break;
            }
            // ROWNUM inside view b limits candidate ids to 50 before the outer joins and the order
            // by on usercode.
            if (p_blnDisplayOnly50)
            {
                strSQL = strSQL.Replace("[ROWNUM]", " and ROWNUM<= 50");
            }
            else
            {
                strSQL = strSQL.Replace("[ROWNUM]", "");
            }

            if (!p_blnDisplayStopItems)
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", "");
            }
            else
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", " and k1.STATUS_INT='1'");
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                lngRes = 0;
                IDataParameter[] objParams = null;
                // Parameters come from a second clsHRPTableService instance and are then handed to
                // objHRPSvc, which runs the statement.
                clsHRPTableService obj = new clsHRPTableService();
                obj.CreateDatabaseParameter(intParamCount, out objParams);
                // Every slot is filled with the hjalriria id first and the search and category
                // slots are then overwritten, so any slot not overwritten below must correspond to
                // a hjalriria filter in the text.
                for (int i = 0; i < intParamCount; i++)
                {
                    objParams[i].Value = p_strHjalririaID;
                }
                // Indices 0 to 4 are hjalriria ids and 5 to 8 the search patterns. Index 9 is k1's
                // hjalriria filter. Index 10 is either the category view name or, without a
                // category, the first of the remaining hjalriria filters. The name matches anywhere
                // and the three codes only as a prefix: for "ab" the patterns are '%ab%' and
                // 'ab%'.
                objParams[5].Value = "%" + p_strName.Trim() + "%";
                objParams[6].Value = p_strName.Trim() + "%";
                objParams[7].Value = p_strName.Trim() + "%";
                objParams[8].Value = p_strName.Trim() + "%";
                if (intParamCount == 20)
                {
                    // Index 10 is the ? of the category clause, which follows k1's hjalriria filter
                    // at index 9.
                    objParams[10].Value = p_strOrderCateID.Trim();
                }
                // Both branches run the same statement shape; only intParamCount and the content
                // of slot 10 differ between them.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }




        [AutoComplete]
        public long m_lngGetOrderdicByName1(IPrincipal p_objPrincipal, string p_strOrderCateID, string p_strName,
                                            int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult)
        {

            // Lists the charge rows of orderdic entries matched by name or code, with Chinese
            // display aliases. The inner statement picks the matching orderdic ids with the same
            // optional category, count, cap and status filters as the other search. The outer
            // statement reads their charge rows with item, category and frequency names.
            dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsOrderdicChargeSvc", "m_lngGetOrderdicByName");
            if (lngRes < 0)
            {
                return -1;
            }

            // distinct collapses rows that are equal in every column, so two charge rows of one
            // orderdic with the same item and quantity show once. The outer hjalriria tests carry
            // (+) on the lookups, so a missing lookup keeps the row. The '[HjalririaID]' tokens
            // are turned into ? marks further down.
            string strSQL = @"select  distinct b.usercode_chr 编码,
                                       b2.name_chr 类型,
                                       b.name_chr 诊疗名称,
                                       a.orderdicid_chr 诊疗名称id,
                                       b.listypeid,
                                       c.itemname_vchr 收费项目,
                                       c.itemunit_chr 项目单位,
                                       a.qty_int 数量,
                                       decode(c.ipchargeflg_int,
                                              1,
                                              round(c.itemprice_mny / c.packqty_dec, 4),
                                              0,
                                              c.itemprice_mny,
                                              round(c.itemprice_mny / c.packqty_dec, 4)) 价格,
                                       b.des_vchr 描述,
                                       b.wbcode_chr 五笔码,
                                       b.pycode_chr 拼音码,
                                       b.execdept_chr 执行科室,
                                       b.nullitemuse_dec 用量,
                                       b.commname_vchr 通用名称,
                                       a5.freqname_chr 频率
                                  from t_aid_bih_orderdic_charge a,
                                       t_bse_bih_orderdic        b,
                                       t_bse_chargeitem          c,
                                       t_bse_chargeitem          b0,
                                       t_bse_deptdesc            b1,
                                       t_aid_bih_ordercate       b2,
                                       t_bse_chargeitem          b3,
                                       t_bse_usagetype           b4,
                                       t_aid_recipefreq          a5
                                 where a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 and  b0.deleted_int=0 and  b3.deleted_int=0 
                                    and  a.orderdicid_chr = b.orderdicid_chr(+)
                                   and a.itemid_chr = c.itemid_chr(+)
                                   and a.executedeptid_chr = b1.deptid_chr(+)
                                   and b.itemid_chr = b0.itemid_chr(+)
                                   and b.nullitemfreqid_vchr = a5.freqid_chr(+)
                                   and b.ordercateid_chr = b2.ordercateid_chr(+)
                                   and b.itemid_chr = b3.itemid_chr(+)
                                   and b.nullitemdosetypeid_chr = b4.usageid_chr(+)
                                  and b.hjalririaid_chr(+)='[HjalririaID]'
                                   and a.hjalririaid_chr='[HjalririaID]'
                                 and b1.hjalririaid_chr(+)='[HjalririaID]'
                                 and b0.hjalririaid_chr(+)='[HjalririaID]'
                                 and b2.hjalririaid_chr(+)='[HjalririaID]' 
                                 and b3.hjalririaid_chr(+)='[HjalririaID]' 
                                 and b4.hjalririaid_chr(+)='[HjalririaID]' 
                                 and a5.hjalririaid_chr(+)='[HjalririaID]'
                                 and c.hjalririaid_chr(+)='[HjalririaID]'
                                   and a.orderdicid_chr in
                                       (select a.orderdicid_chr
                                          from t_bse_bih_orderdic a,
                                               t_aid_bih_ordercate b2,
                                               t_bse_chargeitem b3,
                                               (select k1.orderdicid_chr
                                                  from t_bse_bih_orderdic k1,
                                                       (select orderdicid_chr, count(orderdicid_chr) qty
                                                          from t_aid_bih_orderdic_charge
                                                         where deleted_int=0 and  hjalririaid_chr=?
                                                         group by orderdicid_chr) k2
                                                 where k1.orderdicid_chr = k2.orderdicid_chr(+)
                                                   and (lower(k1.name_chr) like ? or
                                                       lower(k1.usercode_chr) like ? or
                                                       lower(k1.wbcode_chr) like ? or
                                                       lower(k1.pycode_chr) like ?)
                                                   and k1.hjalririaid_chr=?
                                                       [ORDERCATEID]
                                                       [QTY]
                                                       [ROWNUM]
                                                       [DISPLAYSTOPITEMS]) b,
                                               t_aid_lis_sampletype a1,
                                               ar_apply_partlist a2,
                                               t_bse_deptdesc a3,
                                               t_bse_deptdesc a32,
                                               t_bse_usagetype a4,
                                               t_aid_recipefreq a5,
                                               t_aid_lis_apply_unit a6,
                                               ar_apply_typelist a7
                                         where a.deleted_int=0 and  b3.deleted_int=0 and  a.orderdicid_chr = b.orderdicid_chr
                                           and a.ordercateid_chr = b2.ordercateid_chr(+)
                                           and a.itemid_chr = b3.itemid_chr(+)
                                           and a.sampleid_vchr = a1.sample_type_id_chr(+)
                                           and a.partid_vchr = a2.partid(+)
                                           and a.execdept_chr = a3.deptid_chr(+)
                                           and a.opexecdept_chr = a32.deptid_chr(+)
                                           and a.nullitemdosetypeid_chr = a4.usageid_chr(+)
                                           and a.nullitemfreqid_vchr = a5.freqid_chr(+)
                                           and a.lisapplyunitid_chr = a6.apply_unit_id_chr(+)
                                           and a.applytypeid_chr = a7.typeid(+)
                                            and a.hjalririaid_chr='[HjalririaID]'
                                            and a1.hjalririaid_chr(+)='[HjalririaID]'
                                           and a2.hjalririaid_chr(+)='[HjalririaID]'
                                           and a3.hjalririaid_chr(+)='[HjalririaID]'
                                           and a32.hjalririaid_chr(+)='[HjalririaID]'
                                           and a4.hjalririaid_chr(+)='[HjalririaID]'
                                           and a5.hjalririaid_chr(+)='[HjalririaID]'
                                           and a6.hjalririaid_chr(+)='[HjalririaID]'
                                           and a7.hjalririaid_chr(+)='[HjalririaID]'
                                          and b.hjalririaid_chr='[HjalririaID]'
                                            and b2.hjalririaid_chr(+)='[HjalririaID]'
                                         and b3.hjalririaid_chr(+)='[HjalririaID]'
                                         )
                                 order by b.usercode_chr";

            // 27 is 9 outer hjalriria filters, 1 for k2, 4 search patterns, 1 for k1 and 12 inner
            // hjalriria filters. The category clause puts one more ? right after k1's filter, which
            // gives 28 and moves that view name to index 15.
            int intParamCount = 27;
            // As in the other overload, a null or blank category means no category clause and 27
            // slots, while a category raises the count to 28.
            if (p_strOrderCateID != null && p_strOrderCateID.Trim() != "")
            {
                strSQL = strSQL.Replace("[ORDERCATEID]", "  and Trim(k1.ORDERCATEID_CHR) in (select ORDERCATEID_CHR from t_aid_bih_orderCate where trim(VIEWNAME_VCHR)=?)");
                intParamCount = 28;
            }
            else
            {
                strSQL = strSQL.Replace("[ORDERCATEID]", "");
            }

            switch (p_intConut)
            {
                case (int)crdClinicRecipeEnum.NotSelectedCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty=1 ");
                    break;
                case (int)crdClinicRecipeEnum.ZeroCount:
                    strSQL = strSQL.Replace("[QTY]", " AND (qty<1 or qty is null ) ");
                    break;
                case (int)crdClinicRecipeEnum.MuchCount:
                    strSQL = strSQL.Replace("[QTY]", " AND qty>1 ");
                    break;
                default:
                    strSQL = strSQL.Replace("[QTY]", "");
                    break;
            }
            // The cap applies to the inner k1 rows, that is to candidate ids. Each id can expand
            // to several charge rows in the outer statement, so the result can exceed 50 rows.
            if (p_blnDisplayOnly50)
            {
                strSQL = strSQL.Replace("[ROWNUM]", " and ROWNUM<= 50");
            }
            else
            {
                strSQL = strSQL.Replace("[ROWNUM]", "");
            }

            if (!p_blnDisplayStopItems)
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", "");
            }
            else
            {
                strSQL = strSQL.Replace("[DISPLAYSTOPITEMS]", " and k1.STATUS_INT='1'");
            }
            // This runs after every other replacement. Swapping the quoted token, quotes included,
            // for a bare ? turns each hjalriria filter into a bind parameter. The number of
            // '[HjalririaID]' tokens in the text therefore fixes how many parameters the statement
            // needs, and adding or removing one shifts every index set below.
            strSQL = strSQL.Replace("'[HjalririaID]'", "?");

            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                lngRes = 0;
                IDataParameter[] objParams = null;
                // Parameters again come from a separate service instance, and objHRPSvc runs the
                // query.
                clsHRPTableService obj = new clsHRPTableService();
                obj.CreateDatabaseParameter(intParamCount, out objParams);
                for (int i = 0; i < intParamCount; i++)
                {
                    objParams[i].Value = p_strHjalririaID;
                }
                // Positions follow the order of the ? marks once every '[HjalririaID]' has become a
                // ?. Indices 0 to 8 are the nine hjalriria filters of the outer statement (b, a,
                // b1, b0, b2, b3, b4, a5, c). Index 9 is the k2 filter and 10 to 13 are the four
                // search patterns. Index 14 is k1's own filter, 15 is the category view name when
                // one is given, and the twelve hjalriria filters of the inner statement come last.
                objParams[10].Value = "%" + p_strName.Trim() + "%";
                objParams[11].Value = p_strName.Trim() + "%";
                objParams[12].Value = p_strName.Trim() + "%";
                objParams[13].Value = p_strName.Trim() + "%";
                if (intParamCount == 28)
                {
                    // Index 15 is the ? of the category clause, which follows k1's hjalriria filter
                    // at index 14.
                    objParams[15].Value = p_strOrderCateID.Trim();
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
            }
            catch (Exception er)
            {
                string strTmp = er.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(er);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }




        /// <summary>
        /// 获取医院中心名称列表
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="dtbHosp"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHjalririaList(string p_strHjalririaId, out DataTable dtbHosp)
        {
            // Returns the t_bse_hjalririainfo rows for the given id as hjalririaid and
            // hjalririaname. No privilege check is made. dtbHosp starts as null rather than as an
            // empty table, so after a failed query callers receive null.
            long lngRes = 0;
            dtbHosp = null;

            // Rows for the given hjalriria id, ordered by isbranchcourts_int.
            String strSql = "select t.hjalririaid_chr hjalririaid, t.hjalriria_name_chr hjalririaname from t_bse_hjalririainfo t where t.hjalririaid_chr = ? order by t.isbranchcourts_int";
            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaId;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtbHosp, objParams);
                objService.Dispose();
            }
            catch (Exception error)
            {
                String strError = error.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccessed = objLog.LogError(error);
            }
            finally
            {
                objService = null;//connection pool;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtOpDept"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOpDept(string p_strHjalririaID, out DataTable dtOpDept)
        {
            // Lists the departments of one hjalriria whose inpatientoroutpatient_int is not 1 and
            // whose attributeid equals the literal shown, ordered by name. A null
            // inpatientoroutpatient_int fails the <> test, so such departments are left out.
            // dtOpDept stays null if the query throws.
            long lngRes = 0;
            dtOpDept = null;
            #region SQL
            String strSql = @"select a.deptid_chr as deptid,a.deptname_vchr as deptname, a.code_vchr as deptcode, a.pycode_chr as pycode
                              from t_bse_deptdesc a
                             where inpatientoroutpatient_int <> 1
                               and a.attributeid = '0000002'
                               and a.hjalririaid_chr = ?
                             order by a.deptname_vchr";
            #endregion

            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtOpDept, objParams);
            }
            catch (Exception error)
            {
                String strError = error.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccessed = objLog.LogError(error);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;//connection pool;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Mirror of m_lngGetOpDept with inpatientoroutpatient_int &lt;&gt; 0 instead, so
        /// departments flagged 0 are excluded and null values are excluded as there. A department
        /// flagged 1 appears only here, one flagged 0 only in m_lngGetOpDept, and one flagged 2 in
        /// both lists.
        /// </summary>
        [AutoComplete]
        public long m_lngGetZyDept(string p_strHjalririaID, out DataTable dtZyDept)
        {
            long lngRes = 0;
            dtZyDept = null;

            #region SQL
            String strSql = @"select a.deptid_chr    as deptid,
                                   a.deptname_vchr as deptname,
                                   a.code_vchr     as deptcode,
                                   a.pycode_chr    as pycode
                              from t_bse_deptdesc a
                             where inpatientoroutpatient_int <> 0
                               and a.attributeid = '0000002'
                               and a.hjalririaid_chr = ?
                             order by a.deptname_vchr";
            #endregion
            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtZyDept, objParams);
            }
            catch (Exception error)
            {
                String strError = error.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccessed = objLog.LogError(error);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;//connection pool;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists every department of one hjalriria with no type or attribute filter, ordered by
        /// code_vchr rather than by name. It uses the same aliases as the filtered department
        /// queries.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDeptZY(string p_strHjalririaID, out DataTable dtOpDept)
        {
            long lngRes = 0;
            dtOpDept = null;
            #region SQL
            String strSql = @"select   a.deptid_chr    as deptid,
                                       a.deptname_vchr as deptname,
                                       a.code_vchr     as deptcode,
                                       a.pycode_chr    as pycode
                                  from t_bse_deptdesc a
                                 where a.hjalririaid_chr = ?
                                 order by a.code_vchr ";
            #endregion
            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtOpDept, objParams);
            }
            catch (Exception error)
            {
                String strError = error.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccessed = objLog.LogError(error);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;//connection pool;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Lists one hjalriria's usage types with user, py and wb codes, unordered. Returns the
        /// query result, and p_dtbUsageType stays null if the query throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageType(string p_strHjalririaID, out DataTable p_dtbUsageType)
        {
            long lngRes = 0;
            p_dtbUsageType = null;
            #region SQL
            String strSql = @"select   a.usageid_chr,
                                       a.usagename_vchr,
                                       a.usercode_chr,
                                       a.pycode_vchr,
                                       a.wbcode_vchr
                                  from t_bse_usagetype a
                                 where a.hjalririaid_chr = ? ";
            #endregion
            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out p_dtbUsageType, objParams);
            }
            catch (Exception error)
            {
                String strError = error.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccessed = objLog.LogError(error);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;//connection pool;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取频次
        /// </summary>
        /// <param name="p_dtbFreq"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFreq(string p_strHjalririaID, out DataTable p_dtbFreq)
        {
            // Returns only id, name and user code for each frequency, without the search filter or
            // the execution details that m_lngGetRecipeFreq reads.
            long lngRes = 0;
            p_dtbFreq = null;
            string strSql = @"select a.freqid_chr, a.freqname_chr, a.usercode_chr
                                from t_aid_recipefreq a
                               where a.hjalririaid_chr = ? ";
            clsHRPTableService objService = null;
            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out p_dtbFreq, objParams);
            }
            catch (Exception error)
            {
                String strError = error.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccessed = objLog.LogError(error);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;//connection pool;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 业务设备(设备类型)及各自对应的申请单类型: modalityname_chr, comment_chr, checktype_chr(逗号分隔的类型ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetModalityData(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Returns every t_ris_modality row ordered by modalityname_chr. The return value and
            // the table come straight from clsParameterSqlTool.s_lngQuery, and the text has no ?
            // mark, so no values are passed.
            return clsParameterSqlTool.s_lngQuery("select modalityname_chr, comment_chr, checktype_chr from t_ris_modality order by modalityname_chr", out p_dtbResult);
        }

        /// <summary>
        /// 申请单类型: typeid, typetext, orderseq_int, 及由界面填写的 modalityname_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyList(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // deleted = 0 hides removed types and orderseq_int sets the order. The cast adds a
            // string-typed modalityname_chr column that holds only nulls. p_strHjalririaID is the
            // one value after the out table, matching the single ? mark.
            return clsParameterSqlTool.s_lngQuery(@"select to_char(typeid) as typeid, typetext, orderseq_int, cast(null as varchar(20)) as modalityname_chr
  from ar_apply_typelist
 where deleted = 0 and hjalririaid_chr = ?
 order by orderseq_int", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 诊疗项目的执行科室: deptid_chr, deptname_vchr, flag_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecdept(string p_strHjalririaID, string p_strOrderdicId, out DataTable p_dtbExecdept)
        {
            // The join matches both department id and hjalriria, so a name comes only from the
            // same hjalriria's department. Being an inner join, it drops execdept rows whose
            // department is missing. Rows sort by flag_int, then by department id. The two values
            // follow the ? marks in order: hjalriria id, then orderdic id.
            return clsParameterSqlTool.s_lngQuery(@"select c.deptid_chr, c.deptname_vchr, t.flag_int
  from t_bse_bih_orderdic_execdept t
  join t_bse_deptdesc c on c.deptid_chr = t.execdeptid_chr and c.hjalririaid_chr = t.hjalririaid_chr
 where t.hjalririaid_chr = ? and t.orderdicid_chr = ?
 order by t.flag_int, c.deptid_chr", out p_dtbExecdept, p_strHjalririaID, p_strOrderdicId);
        }

        /// <summary>
        /// 设备类别, 即业务设备(设备类型) t_ris_modality: device_category_id_chr, device_category_name_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeviceCategory(string p_strHjalririaID, out DataTable p_dtbDeviceType)
        {
            // Reads the same t_ris_modality rows as m_lngGetModalityData, but only name and
            // comment, renamed to device_category_id_chr and device_category_name_vchr. There is
            // no ? mark, so no values are passed.
            return clsParameterSqlTool.s_lngQuery(@"select modalityname_chr as device_category_id_chr, comment_chr as device_category_name_vchr
  from t_ris_modality order by modalityname_chr", out p_dtbDeviceType);
        }
    }
}
