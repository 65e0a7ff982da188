/*
 * Reads bed, nurse-unit, department and charge-item dictionary data for inpatient bed setup. Each
 * public method runs one parameterised query and returns either the raw DataTable or value objects
 * built from its rows. Every method follows the same order: it checks the caller's privilege
 * through the base class and returns -1 on a negative result, then builds the SQL, binds
 * positional parameters on a new clsHRPTableService, runs the query and disposes the service.
 * p_strHjalririaID is bound against every table in each query, so rows carrying a different value
 * of that column are never returned. Exceptions are logged and swallowed, so each method returns
 * whatever its lngRes variable last held.
 */
using System;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using System.Security.Principal;
using System.EnterpriseServices;

namespace jalmeDor.Ipd.Bed.Dict.Svc
{
    /// <summary>
    /// Pooled COM+ component with Supported transactions: a call joins the caller's transaction
    /// when there is one and runs without one otherwise. An instance may be handed out again from
    /// the pool, but no method keeps state in fields; each creates its own database service and
    /// tables as locals.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsHisNurseUnitBedSearchSvc : clsMiddleTierBase 
    {
        /// <summary>
        /// Nothing is set up here, so a pooled instance needs no resetting between calls.
        /// </summary>
        public clsHisNurseUnitBedSearchSvc()
        {
            
        }

        /// <summary>
        /// 获得床位信息
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllBeds(IPrincipal p_objPrincipal, out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // Holds the privilege-check result first and the query's return code after that. If an
            // exception is thrown between the two, the method returns the check's value.
            long lngRes = 0;
            // Created before the privilege check, so the out parameter is an empty, non-null table
            // even when the method returns -1.
            p_dtbResult = new DataTable();
            // The base class checks the principal against a class and method name. Any negative
            // result ends the call before the database is touched.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetAllBeds");
            if (lngRes < 0)
            {
                return -1;
            }

            // b is an inner join, so a bed is listed only if its nurse unit has a department row
            // with the same scoping id and the attributeid given here. The (+) markers make c, d
            // and e Oracle outer joins, so a bed with no bed charge item, air charge item or
            // default department still appears, with nulls in those columns. The scoping-id tests
            // on c, d and e also carry (+); without it, an unmatched bed would be filtered out.
            // areaid_chr in this result is the nurse unit id taken from b.
            string strSql = @"select a.bedid_chr,
                                   b.deptid_chr areaid_chr,
                                   a.code_chr,
                                   a.status_int,
                                   a.rate_mny,
                                   a.sex_int,
                                   a.category_int,
                                   a.airrate_mny,
                                   a.chargeitemid_chr,
                                   a.airchargeflg_int,
                                   a.airchargeitemid_chr,
                                   a.extendid_vchr,
                                   a.bihregisterid_chr,
                                   a.creatorid_chr,
                                   a.creat_dat,
                                   a.cancelerid_chr,
                                   a.cancel_dat,
                                   a.bed_no,
                                   a.nurseunitid_vchr,
                                   b.deptname_vchr,
                                   b.stdbed_count_int,
                                   c.itemname_vchr bed_charge_name,
                                   c.itemprice_mny rate,
                                   d.itemname_vchr air_chanrge_name,
                                   d.itemprice_mny airrate,
                                   e.deptname_vchr as defaultdeptname
                              from t_bse_bed        a,
                                   t_bse_deptdesc   b,
                                   t_bse_chargeitem c,
                                   t_bse_chargeitem d,  
                                   t_bse_deptdesc e
                             where a.nurseunitid_vchr = b.deptid_chr
                               and a.chargeitemid_chr = c.itemid_chr(+)
                               and a.airchargeitemid_chr = d.itemid_chr(+)
                               and a.status_int <> 5
                               and a.defaultdeptid_vchr = e.deptid_chr(+)
                               and a.hjalririaid_chr=? 
                               and b.hjalririaid_chr=? 
                               and c.hjalririaid_chr(+)=? 
                               and d.hjalririaid_chr(+)=? 
                               and e.hjalririaid_chr(+)=? 
                               and b.attributeid='0000003'
                             order by a.bed_no, a.code_chr";

            try
            {
                // Left null on purpose; CreateDatabaseParameter allocates the array through the
                // ref argument.
                IDataParameter[] objParams=null;

                clsHRPTableService objSvc = new clsHRPTableService();
                // Five positional parameters match the five ? markers in order of appearance, one
                // per table in the join, and all hold the same id. Any change to the number of
                // markers in the SQL needs the same change to this count and to the assignments
                // below.
                objSvc.CreateDatabaseParameter(5, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;

                // Fills p_dtbResult in place through ref. The service's return code becomes the
                // method's result; the methods here that map rows treat only a value above 0 as
                // success.
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);

                // Each call owns its own service instance and releases it here, once the table has
                // been filled.
                objSvc.Dispose();
                objSvc = null;
            }
            catch(Exception objEx)
            {
                string strTmp = objEx.Message;
                // The exception is logged and not rethrown, so AutoComplete sees a normal return
                // and the caller learns of the failure only through the returned code.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            // After a successful query this is the service's return code. After an exception it is
            // the privilege-check value, or the query code if the failure came after the query.
            return lngRes;

        }

        /// <summary>
        /// 通过病区ID获得床位信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaId"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBedsByAreaId(IPrincipal p_objPrincipal, string p_strAreaId, out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // Same return-code rules as m_lngGetAllBeds: the check result, then the query result.
            long lngRes = 0;
            // Non-null empty table for the out parameter, even on the early -1 return.
            p_dtbResult = new DataTable();
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetBedsByAreaId");
            if (lngRes < 0)
            {
                return -1;
            }          
            try
            {     
                // Same bed query as m_lngGetAllBeds, with three differences: areaid_chr and
                // defaultdeptid_vchr come from the bed row itself, b supplies only the department
                // name, and the sixth marker narrows the result to one nurse unit. b is still an
                // inner join, so a nurse unit id with no department row for this scoping id
                // returns no rows at all.
                string strSql = @"select a.bedid_chr,
                                       a.areaid_chr,
                                       a.code_chr,
                                       a.status_int,
                                       a.rate_mny,
                                       a.sex_int,
                                       a.category_int,
                                       a.airrate_mny,
                                       a.chargeitemid_chr,
                                       a.airchargeflg_int,
                                       a.airchargeitemid_chr,
                                       a.extendid_vchr,
                                       a.bihregisterid_chr,
                                       a.creatorid_chr,
                                       a.creat_dat,
                                       a.cancelerid_chr,
                                       a.cancel_dat,
                                       a.bed_no,
                                       a.defaultdeptid_vchr,
                                       a.nurseunitid_vchr,
                                       b.deptname_vchr,
                                       c.itemname_vchr bed_charge_name,
                                       c.itemprice_mny rate,
                                       d.itemname_vchr air_chanrge_name,
                                       d.itemprice_mny airrate,
                                       e.deptname_vchr as defaultdeptname
                                  from t_bse_bed        a,
                                       t_bse_deptdesc   b,
                                       t_bse_chargeitem c,
                                       t_bse_chargeitem d,
                                       t_bse_deptdesc e 
                                 where a.nurseunitid_vchr = b.deptid_chr
                                   and a.chargeitemid_chr = c.itemid_chr(+)
                                   and a.airchargeitemid_chr = d.itemid_chr(+)
                                   and a.defaultdeptid_vchr=e.deptid_chr(+)
                                   and a.status_int <> 5
                                   and a.hjalririaid_chr=? 
                                   and b.hjalririaid_chr=? 
                                   and c.hjalririaid_chr(+)=? 
                                   and d.hjalririaid_chr(+)=? 
                                   and e.hjalririaid_chr(+)=? 
                                   and a.nurseunitid_vchr = ?
                                   order by a.bed_no,a.code_chr";

                IDataParameter[] objParams = null;

                clsHRPTableService objSvc = new clsHRPTableService();
                // Six parameters: five copies of the scoping id for a to e, in the order the ?
                // markers appear, then p_strAreaId for a.nurseunitid_vchr. For example, id H1 and
                // area N01 bind as H1, H1, H1, H1, H1, N01; swapping the last two would compare
                // the area id against a scoping-id column.
                objSvc.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strAreaId;

                // The table goes to the caller without row mapping, so the column names are
                // exactly the select-list aliases, for example bed_charge_name, rate and airrate.
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
               

                objSvc.Dispose();
                objSvc = null;


            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            // Returns the query code, or the privilege-check value if an exception came first.
            return lngRes;


        }

        /// <summary>
        /// 通过ID获得床位奉献信息
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="p_strItemId">床位奉献ID，即收费项目ID</param>
        /// <param name="p_dtbResult">该床位奉献的信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeItemById(IPrincipal p_objPrincipal, string p_strItemId,
                                           out clsChargeItem_VO p_objchargeItemVO,string p_strHjalririaID)
        {
            // The VO is created first so the out value is never null. When no row matches, it
            // keeps its default fields while the return code still reflects the query.
            p_objchargeItemVO = new clsChargeItem_VO();
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.ChargeItemDAL", "GetChargeItemById");
            // A negative check returns -1 with the empty VO already assigned.
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // Selects the full charge-item row, but only the name and price are copied below.
                // The two markers are the item id first, then the scoping id.
                string strSql = @"select itemid_chr,
                                                           itemname_vchr,
                                                           itemcode_vchr,
                                                           itempycode_chr,
                                                           itemwbcode_chr,
                                                           itemsrcid_vchr,
                                                           itemsrctype_int,
                                                           itemspec_vchr,
                                                           itemprice_mny,
                                                           itemunit_chr,
                                                           itemopunit_chr,
                                                           itemipunit_chr,
                                                           itemopcalctype_chr,
                                                           itemipcalctype_chr,
                                                           itemopinvtype_chr,
                                                           itemipinvtype_chr,
                                                           dosage_dec,
                                                           dosageunit_chr,
                                                           isgroupitem_int,
                                                           itemcatid_chr,
                                                           usageid_chr,
                                                           itemopcode_chr,
                                                           insuranceid_chr,
                                                           selfdefine_int,
                                                           packqty_dec,
                                                           tradeprice_mny,
                                                           poflag_int,
                                                           isrich_int,
                                                           opchargeflg_int,
                                                           itemsrcname_vchr,
                                                           itemsrctypename_vchr,
                                                           itemengname_vchr,
                                                           ifstop_int,
                                                           pdcarea_vchr,
                                                           ipchargeflg_int,
                                                           insurancetype_vchr,
                                                           apply_type_int,
                                                           itembihctype_chr,
                                                           defaultpart_vchr,
                                                           itemchecktype_chr,
                                                           itemcommname_vchr,
                                                           ordercateid_chr,
                                                           freqid_chr,
                                                           inpinsurancetype_vchr,
                                                           ordercateid1_chr,
                                                           isselfpay_chr,
                                                           itemprice_mny_old,
                                                           itemprice_mny_new,
                                                           keepuse_int,
                                                           itemspec_vchr1 FROM T_BSE_CHARGEITEM WHERE ITEMID_CHR = ? and hjalririaid_chr=? ";
                IDataParameter[] objParams = null;
                clsHRPTableService objSvc = new clsHRPTableService();
                objSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strItemId;
                objParams[1].Value = p_strHjalririaID;
                // A local table; only its first row is read, so any further matching rows are
                // ignored.
                DataTable tbl = new DataTable();
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref tbl,objParams);

                // Mapping needs both a positive service code and at least one row; otherwise the
                // VO keeps its defaults.
                if (lngRes > 0 && tbl.Rows.Count > 0)
                {
                    // The id is copied from the argument rather than read from the row.
                    p_objchargeItemVO.m_strItemID = p_strItemId;
                    p_objchargeItemVO.m_strItemName = tbl.Rows[0]["ITEMNAME_VCHR"].ToString();

                    // The price goes through its string form. A null price gives an empty string,
                    // float.Parse throws, and the outer catch logs the error after the ID and name
                    // have already been set.
                    p_objchargeItemVO.m_fltItemPrice = float.Parse(tbl.Rows[0]["ITEMPRICE_MNY"].ToString());
                }
                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过ID获得床位的信息
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="p_strBedId">指定床位ID</param>
        /// <param name="p_objBedInfoVo">该床位的信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBedInfoById(IPrincipal p_objPrincipal, string p_strBedId, out clsT_Bse_Bed_VO p_objBedInfoVo,string p_strHjalririaID)
        {
            // The out VO is assigned before anything else, so callers always receive an object,
            // even on the -1 return.
            p_objBedInfoVo = new clsT_Bse_Bed_VO();
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.BseBedDAL", "GetBedsByAreaId");
            if (lngRes < 0)
            {
                return -1;
            }
            
            try
            {

                // f is an outer join that supplies nurseunitname, so a bed whose nurse unit has no
                // department row is still returned, with that name empty. No table is
                // inner-joined, so the bed row alone decides whether there is a result. Bed status
                // 5 is excluded here, as in the list queries.
                string strSql = @"select a.bedid_chr,
                                       a.areaid_chr,
                                       a.code_chr,
                                       a.status_int,
                                       a.rate_mny,
                                       a.sex_int,
                                       a.category_int,
                                       a.airrate_mny,
                                       a.chargeitemid_chr,
                                       a.airchargeflg_int,
                                       a.airchargeitemid_chr,
                                       a.extendid_vchr,
                                       a.bihregisterid_chr,
                                       a.creatorid_chr,
                                       a.creat_dat,
                                       a.cancelerid_chr,
                                       a.cancel_dat,
                                       a.bed_no,
                                       a.defaultdeptid_vchr,
                                       a.nurseunitid_vchr,
                                       c.itemname_vchr bed_charge_name,
                                       c.itemprice_mny rate,
                                       d.itemname_vchr air_chanrge_name,
                                       d.itemprice_mny airrate,
                                       e.deptname_vchr as defaultdeptname,
                                       f.deptname_vchr as nurseunitname
                                  from t_bse_bed        a,
                                       t_bse_chargeitem c,
                                       t_bse_chargeitem d,
                                       t_bse_deptdesc e,
                                       t_bse_deptdesc f
                                 where a.chargeitemid_chr = c.itemid_chr(+)
                                   and a.airchargeitemid_chr = d.itemid_chr(+)
                                   and a.defaultdeptid_vchr=e.deptid_chr(+)
                                   and a.nurseunitid_vchr = f.deptid_chr(+)
                                   and a.status_int <> 5
                                   and a.hjalririaid_chr=? 
                                   and c.hjalririaid_chr(+)=? 
                                   and d.hjalririaid_chr(+)=? 
                                   and e.hjalririaid_chr(+)=? 
                                   and f.hjalririaid_chr(+)=? 
                                   and a.bedid_chr = ?";

                IDataParameter[] objParams = null;
                clsHRPTableService objSvc = new clsHRPTableService();

                // Bind order follows the markers: the scoping id for a, c, d, e and f, then the
                // bed id last.
                objSvc.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strBedId;

                DataTable tbl = new DataTable();
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref tbl, objParams);

                // Only the first row is mapped into the VO, and only when the service code is
                // positive.
                if (lngRes > 0 && tbl.Rows.Count > 0)
                {
                 
                    // ToString on a null column gives an empty string, so these unguarded reads
                    // produce "" rather than throwing; Trim removes any surrounding spaces the
                    // column holds.
                    p_objBedInfoVo.m_strBEDID_CHR = tbl.Rows[0]["BEDID_CHR"].ToString().Trim();
                    p_objBedInfoVo.m_strCODE_CHR = tbl.Rows[0]["CODE_CHR"].ToString().Trim();

                    // The nurse unit id comes from the bed row and the name from the f outer join,
                    // so the name can be empty while the id is set.
                    p_objBedInfoVo.m_strNurseunitID = tbl.Rows[0]["nurseunitid_vchr"].ToString().Trim();
                    p_objBedInfoVo.m_strNurseunitName = tbl.Rows[0]["nurseunitname"].ToString().Trim();

                    // Each guarded block turns a missing column or an unparsable value into a
                    // default, so one bad field does not abort the rest of the mapping: strings
                    // fall back to "" and numbers to 0.
                    try
                    {
                        p_objBedInfoVo.m_strAREAID_CHR = tbl.Rows[0]["AREAID_CHR"].ToString().Trim();
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_strAREAID_CHR = "";
                    }
                    
                    try
                    {
                        p_objBedInfoVo.m_strAreaName = tbl.Rows[0]["DEPTNAME_VCHR"].ToString().Trim();
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_strAreaName = "";
                    }

                    try
                    {
                        // Worked case: a null BED_NO reads as "" through ToString, int.Parse("")
                        // throws a FormatException, and the catch sets m_intBED_NO to 0.
                        p_objBedInfoVo.m_intBED_NO = int.Parse(tbl.Rows[0]["BED_NO"].ToString().Trim());
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_intBED_NO = 0;
                    }

                    try
                    {
                        p_objBedInfoVo.m_intSTATUS_INT = int.Parse(tbl.Rows[0]["STATUS_INT"].ToString().Trim());
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_intSTATUS_INT = 0;
                    }

                    try
                    {
                        p_objBedInfoVo.m_intCATEGORY_INT = int.Parse(tbl.Rows[0]["CATEGORY_INT"].ToString().Trim());
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_intCATEGORY_INT = 0;
                    }

                    try
                    {
                        p_objBedInfoVo.m_intAIRCHARGEFLG = int.Parse(tbl.Rows[0]["AIRCHARGEFLG_INT"].ToString().Trim());
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_intAIRCHARGEFLG = 0;
                    }

                    // Both ids are in the select list, so these reads need no guard; a null value
                    // becomes "".
                    p_objBedInfoVo.m_strCHARGEITEMID_CHR = tbl.Rows[0]["CHARGEITEMID_CHR"].ToString().Trim();
                    p_objBedInfoVo.m_str_AIRCHARGEITEMID_CHR = tbl.Rows[0]["AIRCHARGEITEMID_CHR"].ToString().Trim();

                    try
                    {
                        p_objBedInfoVo.m_intSEX_INT = int.Parse(tbl.Rows[0]["SEX_INT"].ToString().Trim());
                    }
                    catch 
                    {
                        // A missing or non-numeric SEX_INT falls back to 4 rather than 0, unlike
                        // the other integer fields.
                        p_objBedInfoVo.m_intSEX_INT = 4;
                    }

                    try
                    {
                        p_objBedInfoVo.m_strDefaultDeptID = tbl.Rows[0]["defaultdeptid_vchr"].ToString().Trim();
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_strDefaultDeptID = "";
                    }

                    try
                    {
                        p_objBedInfoVo.m_strDefaultDeptName = tbl.Rows[0]["defaultdeptname"].ToString().Trim();
                    }
                    catch 
                    {
                        p_objBedInfoVo.m_strDefaultDeptName = "";
                    }
                }
                // Disposed only on the normal path, after the mapping has finished.
                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过ID获得床位对应的附加信息
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="p_strBedId">指定的床位ID</param>
        /// <param name="p_dtbResult">该床位所对应的附加信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAttachByBedId(IPrincipal p_objPrincipal, string p_strBedId, out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // Same start as the other table-returning methods: an empty out table, then the
            // privilege check.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetAttachByBedId");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // Lists attachment rows for one bed whose ifstop_int is 0, each inner-joined to
                // its charge item for code, name and price. An attachment whose item has no
                // charge-item row for this scoping id is dropped, not returned with nulls.
                string strSql = @"select a.seq_int,
                                       a.bedid_chr,
                                       a.itemid_chr,
                                       a.chargeflag_int,
                                       a.ifstop_int,
                                       a.createby_chr,
                                       a.createdate_dat,
                                       a.modifyby_chr,
                                       a.modifydate_dat,
                                       b.itemcode_vchr,
                                       b.itemname_vchr,
                                       b.itemprice_mny
                                  from t_bse_bed_attach a, t_bse_chargeitem b
                                 where a.itemid_chr = b.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.hjalririaid_chr=? 
                                   and b.hjalririaid_chr=? 
                                   and a.bedid_chr = ?";

                IDataParameter[] objParams = null;
                clsHRPTableService objSvc = new clsHRPTableService();
                // Three markers in order: the scoping id for a, the scoping id for b, then the bed
                // id.
                objSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strBedId;

                // The raw table is returned unmapped; its columns are the select list, including
                // seq_int and chargeflag_int.
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 获得指定条件的床费项目
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="p_strCondition">已经构造好的条件语句</param>
        /// <param name="p_objChargeItemVoArr">床费项目对象数组</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeItemByCondition(IPrincipal p_objPrincipal, string p_strCondition,
                                                  out clsChargeItem_VO[] p_objChargeItemVoArr,string p_strHjalririaID)
        {
            // Starts as an empty array, not null, so callers can loop over it after any failure
            // without a null check.
            p_objChargeItemVoArr = new clsChargeItem_VO[0];
            // Declared before the privilege check but used only inside the try.
            DataTable tbl = new DataTable();
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.ChargeItemDAL", "GetChargeItemByCondition");
            if (lngRes < 0)
            {
                return -1;
            }
          
            try
            {
                string strSql = @"SELECT itemid_chr,
                                                   itemname_vchr,
                                                   itemcode_vchr,
                                                   itempycode_chr,
                                                   itemwbcode_chr,
                                                   itemsrcid_vchr,
                                                   itemsrctype_int,
                                                   itemspec_vchr,
                                                   itemprice_mny,
                                                   itemunit_chr,
                                                   itemopunit_chr,
                                                   itemipunit_chr,
                                                   itemopcalctype_chr,
                                                   itemipcalctype_chr,
                                                   itemopinvtype_chr,
                                                   itemipinvtype_chr,
                                                   dosage_dec,
                                                   dosageunit_chr,
                                                   isgroupitem_int,
                                                   itemcatid_chr,
                                                   usageid_chr,
                                                   itemopcode_chr,
                                                   insuranceid_chr,
                                                   selfdefine_int,
                                                   packqty_dec,
                                                   tradeprice_mny,
                                                   poflag_int,
                                                   isrich_int,
                                                   opchargeflg_int,
                                                   itemsrcname_vchr,
                                                   itemsrctypename_vchr,
                                                   itemengname_vchr,
                                                   ifstop_int,
                                                   pdcarea_vchr,
                                                   ipchargeflg_int,
                                                   insurancetype_vchr,
                                                   apply_type_int,
                                                   itembihctype_chr,
                                                   defaultpart_vchr,
                                                   itemchecktype_chr,
                                                   itemcommname_vchr,
                                                   ordercateid_chr,
                                                   freqid_chr,
                                                   inpinsurancetype_vchr,
                                                   ordercateid1_chr,
                                                   isselfpay_chr,
                                                   itemprice_mny_old,
                                                   itemprice_mny_new,
                                                   keepuse_int,
                                                   itemspec_vchr1 FROM T_BSE_CHARGEITEM";

                // strSql ends straight after the table name with no trailing space, and this
                // suffix begins with "and", so p_strCondition must supply a leading space, a WHERE
                // clause and a trailing space. For example, " where itemcatid_chr = 'X' " produces
                // "... FROM T_BSE_CHARGEITEM where itemcatid_chr = 'X' and hjalririaid_chr = ?
                // order by ITEMCODE_VCHR".
                string strSql2 = "and hjalririaid_chr =  ? order by ITEMCODE_VCHR";
                IDataParameter[] objParams = null;
                clsHRPTableService objSvc = new clsHRPTableService();
                // Only the scoping id is bound as a parameter. The text of p_strCondition becomes
                // part of the SQL exactly as passed, so any ? marker inside it would need a
                // parameter of its own.
                objSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objSvc.lngGetDataTableWithParameters(strSql + p_strCondition + strSql2, ref tbl, objParams);

                if (lngRes > 0 && tbl.Rows.Count > 0)
                {
                    // The array is sized from the row count and holds one VO per row, in
                    // ITEMCODE_VCHR order.
                    p_objChargeItemVoArr = new clsChargeItem_VO[tbl.Rows.Count];
                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        p_objChargeItemVoArr[i] = new clsChargeItem_VO();
                        p_objChargeItemVoArr[i].m_strItemID = tbl.Rows[i]["itemid_chr"].ToString();
                        p_objChargeItemVoArr[i].m_strItemCode = tbl.Rows[i]["itemcode_vchr"].ToString();
                        p_objChargeItemVoArr[i].m_strItemName = tbl.Rows[i]["itemname_vchr"].ToString();
                        // The pinyin and wubi codes are trimmed, while the id, code and name are
                        // copied untrimmed.
                        p_objChargeItemVoArr[i].m_strItemPYCode = tbl.Rows[i]["itempycode_chr"].ToString().Trim();
                        p_objChargeItemVoArr[i].m_strItemWBCode = tbl.Rows[i]["itemwbcode_chr"].ToString().Trim();

                        // A bad price affects only its own row: that row's price becomes 0 and the
                        // loop continues.
                        try
                        {
                            p_objChargeItemVoArr[i].m_fltItemPrice = float.Parse(tbl.Rows[i]["itemprice_mny"].ToString());
                        }
                        catch
                        {
                            p_objChargeItemVoArr[i].m_fltItemPrice = 0;
                        }
                    }
                }

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 判断床号是否存在
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strNurseunitID"></param>
        /// <param name="p_strBedID"></param>
        /// <param name="p_strBedCode"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckBedCode(IPrincipal p_objPrincipal, string p_strNurseunitID, string p_strBedID, string p_strBedCode,string p_strHjalririaID)
        {
            // Receives the single aggregate row of the count query.
            DataTable objDataTable = new DataTable();
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngCheckBedCode");
            if (lngRes < 0)
            {
                return -1;
            }
            // Doubles single quotes in the code before it is bound as a parameter.
            p_strBedCode = p_strBedCode.Replace("'", "''");

            // Counts active beds in the nurse unit that already use this code, not counting the
            // bed being edited. The count itself is the return value, so 0 means the code is
            // unused there and -1 means the privilege check failed.
            string strSql = @"select count (t1.bedid_chr) bednum
                              from t_bse_bed t1
                             where  t1.status_int <> 5 and t1.nurseunitid_vchr = ? and t1.bedid_chr <> ? and t1.code_chr = ? and t1.hjalririaid_chr =  ? ";

            // An empty or null id becomes "*". With null, "bedid_chr <> ?" would be unknown for
            // every row and the count would always be 0; with "*", every bed whose id is not "*"
            // is counted.
            if (p_strBedID == null || p_strBedID == "")
            {
                p_strBedID = "*";
            }

            try
            {
                IDataParameter[] objParams = null;

                clsHRPTableService objSvc = new clsHRPTableService();
                // Four markers in order: the nurse unit, the bed id to exclude, the code, then the
                // scoping id.
                objSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strNurseunitID;
                objParams[1].Value = p_strBedID;
                objParams[2].Value = p_strBedCode;
                objParams[3].Value = p_strHjalririaID;

                // The service's return code is not kept; lngRes becomes the count read from the
                // single aggregate row.
                objSvc.lngGetDataTableWithParameters(strSql, ref objDataTable, objParams);
                // Example: nurse unit N01 has two active beds coded 12, and the bed being edited
                // is neither of them, so the method returns 2 and the code counts as taken.
                lngRes = System.Convert.ToInt16(objDataTable.Rows[0]["bednum"]);

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            // The count, or -1 from the check, or 0 if an exception was thrown before the count
            // was read.
            return lngRes;
        }

        /// <summary>
        /// 获得病区信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFilter"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAreaInfo(IPrincipal p_objPrincipal, string p_strFilter,
                                     out clsT_BSE_DEPTDESC_VO[] p_objResultArr,string p_strHjalririaID)
        {
            // Empty array rather than null, so a failure still yields something callers can
            // iterate.
            p_objResultArr = new clsT_BSE_DEPTDESC_VO[0];
            long lngRes = 0;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetAreaInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select deptid_chr, modify_dat, deptname_vchr, category_int,
                                   inpatientoroutpatient_int, operatorid_chr, address_vchr, pycode_chr,
                                   attributeid, parentid, createdate_dat, status_int, deactivate_dat,
                                   wbcode_chr, code_vchr, extendid_vchr, shortno_chr, stdbed_count_int,
                                   putmed_int
                              from t_bse_deptdesc ";

            // p_strFilter follows "from t_bse_deptdesc " directly and is followed by an "and"
            // clause, so it must be a WHERE clause with at least one condition. For example,
            // "where status_int = 1" gives "... from t_bse_deptdesc where status_int = 1 and
            // hjalririaid_chr =  ?  order by code_vchr".
            strSql = strSql + p_strFilter + " and hjalririaid_chr =  ?  order by code_vchr";

            try
            {
                DataTable tbl = new DataTable();
                IDataParameter[] objParams = null;
                clsHRPTableService objSvc = new clsHRPTableService();
                objSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // Reset so that lngRes reflects only the query, not the earlier privilege check.
                lngRes = 0;
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref tbl, objParams);

                // The service is released before mapping because all rows are already held in tbl.
                objSvc.Dispose();
                objSvc = null;

                int intCount = tbl.Rows.Count;
                // Rows are mapped only when the service code is positive; otherwise the empty
                // array stays.
                if (lngRes > 0 && intCount > 0)
                {
                    p_objResultArr = new clsT_BSE_DEPTDESC_VO[intCount];

                    DataRow tbl_row = null;
                    for (int i = 0; i < intCount; i++)
                    {
                        tbl_row = tbl.Rows[i];
                        p_objResultArr[i] = new clsT_BSE_DEPTDESC_VO();
                        p_objResultArr[i].m_strDEPTID_CHR = tbl_row["deptid_chr"].ToString().Trim();
                        // Nullable columns are compared with DBNull first, so a null leaves the VO
                        // field at its default instead of making Convert throw. Dates become text
                        // in the fixed "yyyy-MM-dd HH:mm:ss" pattern.
                        if (tbl_row["modify_dat"] != System.DBNull.Value)
                        {
                            p_objResultArr[i].m_strMODIFY_DAT = Convert.ToDateTime(tbl_row["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        p_objResultArr[i].m_strDEPTNAME_VCHR = tbl_row["deptname_vchr"].ToString().Trim();
                        if (tbl_row["category_int"] != System.DBNull.Value)
                        {
                            // The number is converted through its trimmed string form, so a stored
                            // 3 becomes "3" and then 3.
                            p_objResultArr[i].m_intCATEGORY_INT = Convert.ToInt32(tbl_row["category_int"].ToString().Trim());
                        }
                        if (tbl_row["inpatientoroutpatient_int"] != System.DBNull.Value)
                        {
                            p_objResultArr[i].m_intINPATIENTOROUTPATIENT_INT = Convert.ToInt32(tbl_row["inpatientoroutpatient_int"].ToString().Trim());
                        }
                        // Plain text columns use ToString, which gives "" for nulls, so they need
                        // no DBNull test.
                        p_objResultArr[i].m_strOPERATORID_CHR = tbl_row["operatorid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strADDRESS_VCHR = tbl_row["address_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSHORTNO_CHR = tbl_row["shortno_chr"].ToString().Trim();
                        p_objResultArr[i].m_strPYCODE_CHR = tbl_row["pycode_chr"].ToString().Trim();
                        p_objResultArr[i].m_strATTRIBUTEID = tbl_row["attributeid"].ToString().Trim();
                        p_objResultArr[i].m_strPARENTID = tbl_row["parentid"].ToString().Trim();
                        if (tbl_row["createdate_dat"] != System.DBNull.Value)
                        {
                            p_objResultArr[i].m_strCREATEDATE_DAT = Convert.ToDateTime(tbl_row["createdate_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        if (tbl_row["status_int"] != System.DBNull.Value)
                        {
                            p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(tbl_row["status_int"].ToString().Trim());
                        }
                        if (tbl_row["deactivate_dat"] != System.DBNull.Value)
                        {
                            p_objResultArr[i].m_strDEACTIVATE_DAT = Convert.ToDateTime(tbl_row["deactivate_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        p_objResultArr[i].m_strWBCODE_CHR = tbl_row["wbcode_chr"].ToString().Trim();
                        // Not every selected column is copied into the VO; only the fields set in
                        // this loop reach callers.
                        p_objResultArr[i].m_strCODE_VCHR = tbl_row["code_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 通过病区ID获得该病区对用的科室
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="p_strNurseUnitID">病区ID</param>
        /// <param name="p_objDeptInfoArr">该病区所对应的科室</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptArrByNurseUnitID(IPrincipal p_objPrincipal, string p_strNurseUnitID,
                                                 out clsT_BSE_DEPTDESC_VO[] p_objDeptInfoArr,string p_strHjalririaID)
        {
            long lngRes = 0;
            // Starts null, unlike the other array outputs here. A failed check, a failed query and
            // no matching rows all leave it null, so callers must test for null rather than for
            // length 0.
            p_objDeptInfoArr = null;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetDeptArrByNurseUnitID");
            if (lngRes < 0)
            {
                return -1;
            }
           
            try
            {
                // Departments linked to the nurse unit through t_bse_nurseunit_dept_ref, limited
                // to rows with status_int '1'. There is no ORDER BY, so rows arrive in whatever
                // order the database returns them.
                string strSql = @"select a.deptid_chr,a.deptname_vchr 
                                        from t_bse_deptdesc a,t_bse_nurseunit_dept_ref b
                                        where b.nurseunitid_chr=?
                                            and b.deptid_chr=a.deptid_chr
                                            and a.status_int='1' 
                                            and a.hjalririaid_chr =  ?
                                            and b.hjalririaid_chr =  ? ";
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Three markers in order: the nurse unit id, then the scoping id for a, then for
                // b.
                objSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strNurseUnitID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
               
                DataTable tbl= new DataTable();
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref tbl, objParams);

                // Disposed straight after the query, before the rows are copied.
                objSvc.Dispose();
                objSvc = null;

                if (lngRes > 0 && tbl.Rows.Count > 0)
                {
                    DataRow row = null;
                    int iCount = tbl.Rows.Count;
                    // Allocated only when there are rows, which keeps the null result for the
                    // empty case.
                    p_objDeptInfoArr = new clsT_BSE_DEPTDESC_VO[iCount];
                    for (int i = 0; i < iCount; i++)
                    {
                        row = tbl.Rows[i];

                        p_objDeptInfoArr[i] = new clsT_BSE_DEPTDESC_VO();
                        // Only the id and name are filled, and neither is trimmed.
                        p_objDeptInfoArr[i].m_strDEPTID_CHR = row["deptid_chr"].ToString();
                        p_objDeptInfoArr[i].m_strDEPTNAME_VCHR = row["deptname_vchr"].ToString();
                    }
                    // Releases the local table once its rows have been copied into the VOs.
                    tbl.Dispose();
                    tbl = null;
                }
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 获得所有的床位奉献
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="dtResult">床位奉献</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllBedCharge(IPrincipal p_objPrincipal, out DataTable dtResult,string p_strHjalririaID)
        {
            // Starts null and is filled through ref. If the check fails or the query throws before
            // filling it, callers receive null rather than an empty table.
            dtResult = null;
            // Starts at -1, but the privilege check overwrites it straight away.
            long lngRes = -1;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetAllBedCharge");
            if (lngRes < 0)
            {
                return -1;
            }

            // A bed charge item is one whose itemipinvtype_chr equals a bedchargecate value in
            // t_bse_bih_specordercate and whose ifstop_int is 0. If several t2 rows share a
            // category, each item appears once per such row. The display column joins the trimmed
            // name, a space, the price and a currency suffix; for example, name "Bed A " with
            // price 80 gives "Bed A 80(元)".
            string strSql = @"select t1.itemid_chr,
                                       t1.itemname_vchr,
                                       t1.itemprice_mny,
                                       t1.itempycode_chr,
                                       t1.itemwbcode_chr,
                                       t1.itemcode_vchr,
                                       trim(t1.itemname_vchr) || ' ' || t1.itemprice_mny || '(元)' as charename
                                  from t_bse_chargeitem t1, t_bse_bih_specordercate t2
                                 where t1.itemipinvtype_chr = t2.bedchargecate
                                   and t1.hjalririaid_chr =  ?
                                   and t2.hjalririaid_chr =  ?
                                   and t1.ifstop_int = 0";//床位

            try
            {
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two markers: the scoping id for t1, then for t2.
                objSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;

                // The table is returned exactly as the service filled it, with no row mapping.
                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 获得所有的空调费用
        /// </summary>
        /// <param name="p_objPrincipal">检查权利</param>
        /// <param name="dtResult">空调费用</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAirCondistionMoney(IPrincipal p_objPrincipal, out DataTable dtResult,string p_strHjalririaID)
        {
            // Same null-until-filled rule as m_lngGetAllBedCharge.
            dtResult = null;
            long lngRes = -1;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetAirCondistionMoney");
            if (lngRes < 0)
            {
                return -1;
            }

            // Items are chosen by name: an active item qualifies if its name contains either of
            // the two keywords. There is no category join, so renaming an item changes whether it
            // is listed. The same charename display column as the bed charge query is built.
            string strSql = @"select t1.itemid_chr,
                                       t1.itemname_vchr,
                                       t1.itemprice_mny,
                                       t1.itempycode_chr,
                                       t1.itemwbcode_chr,
                                       t1.itemcode_vchr,
                                       trim(t1.itemname_vchr) || ' ' || t1.itemprice_mny || '(元)' as charename
                                  from t_bse_chargeitem t1
                                 where t1.ifstop_int = 0
                                   and (itemname_vchr like '%空调%' or itemname_vchr like '%取暖%')
                                   and t1.hjalririaid_chr =  ?";//空调费

            try
            {
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One marker, the scoping id for t1.
                objSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objParams);

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                string strTmp = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary>
        /// 取本院在用床位总数 (停用的床位 status_int = 5 不计)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedTotalNum(IPrincipal p_objPrincipal, string p_strHjalririaID, out string strBedTotalNum)
        {
            long lngRes = 0;
            // Stays an empty string, not "0", when no count is read, so callers can tell a failure
            // apart from a real zero.
            strBedTotalNum = string.Empty;
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc", "m_lngGetBedTotalNum");
            if (lngRes < 0)
            {
                return -1;
            }

            // Counts beds for the scoping id across all nurse units. For example, 40 bed rows of
            // which 3 have status 5 give "37".
            string strSql = @"select count(a.bedid_chr) as bedtotal
                                from t_bse_bed a
                               where a.status_int <> 5
                                 and a.hjalririaid_chr = ?";
            try
            {
                // Passed in as null; the null test below covers the case where the service leaves
                // it unset.
                DataTable dtbResult = null;
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                // Reads the count only after a positive code and a non-empty table; otherwise the
                // out string stays empty.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // The count is returned as the string form of the aggregate value.
                    strBedTotalNum = dtbResult.Rows[0]["bedtotal"].ToString();
                }

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception objEx)
            {
                // Logged and swallowed like the other methods, so the return value is the last
                // code set and strBedTotalNum may still be empty.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }
    }

}
