/*
 * Reads outpatient-charge data: invoice issue records, charge items of one usage type,
 * charge-category map rows, extended charge-item types, a patient's birth date and card number,
 * predeposit records for a card, and an account unit's name. Every query follows one pattern:
 * build SQL with positional ? placeholders, get an IDataParameter array from clsHRPTableService,
 * fill it in the same order the placeholders appear, run lngGetDataTableWithParameters, then
 * either map the rows into value objects or return the DataTable as is. Nearly every table is
 * scoped by p_strHjalririaID, and the methods that take a principal first call
 * m_lngCheckCallPrivilege and return -1 when it is negative. Exceptions are logged through
 * clsLogText and not rethrown, so callers see only the returned code and whatever output was
 * filled before the failure. Because of that, methods marked AutoComplete normally return rather
 * than throw, and Enterprise Services completes the transaction on a normal return.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data.SqlClient;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 获取门诊发票领用记录
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="p_strStartapply_dat">开始时间</param>
        /// <param name="p_strEndapply_dat">结束时间</param>
        /// <param name="p_strAppuserid_chr">领用者</param>
        /// <param name="p_objResultArr">p_objResultArr</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal,
                                         string p_strStartapply_dat,           //开始时间
                                         string p_strEndapply_dat,             //结束时间
                                         string p_strAppuserid_chr,            //领用者
                                         string p_strHjalririaID,
                                         out clsT_opr_opinvoiceman_VO[] p_objResultArr)
        {
            // Each filter adds its own leading AND, so the finished fragment can be appended
            // straight after the hjalririaid_chr condition in the overload below. When all three
            // inputs are blank, strWhere stays empty and only the hjalririaid_chr scope applies.
            string strWhere = "";
            // Trim is called on every filter outside any try block, so a null argument throws to
            // the caller instead of being logged.
            if (p_strStartapply_dat.Trim() != "")
            {
                // The start day is widened to its first second, and single quotes are doubled so
                // the value stays inside the SQL literal; for example a'b becomes a''b. The text
                // must be in year-month-day form to fit the TO_DATE mask.
                strWhere = strWhere + " AND Apply_dat >=TO_DATE('" + p_strStartapply_dat.Trim().Replace("'", "''") + " 00:00:00','yyyy-mm-dd hh24:mi:ss') ";

            }
            if (p_strEndapply_dat.Trim() != "")
            {
                // The end day is widened to 23:59:59, so records from the whole final day are
                // included. Together with the start bound, the range is inclusive at both ends.
                strWhere = strWhere + " AND Apply_dat <=TO_DATE('" + p_strEndapply_dat.Trim().Replace("'", "''") + " 23:59:59','yyyy-mm-dd hh24:mi:ss') ";
            }
            if (p_strAppuserid_chr.Trim() != "")
            {
                // Matches the applicant ID exactly, after the same trimming and quote doubling.
                strWhere = strWhere + " AND Appuserid_chr = '" + p_strAppuserid_chr.Trim().Replace("'", "''") + "' ";
            }

            // Hands the built fragment to the condition-string overload, where it is concatenated
            // into the SQL text. p_strHjalririaID still travels as a bound parameter.
            return this.m_lngGetApplyInvoice(p_objPrincipal, strWhere, p_strHjalririaID, out p_objResultArr);
        }

        /// <summary>
        /// 获取门诊发票领用记录
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="p_strQueryCondition">整合查询条件</param>
        /// <param name="p_objResultArr">p_objResultArr</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal,
                                         string p_strQueryCondition,           //查询条件
                                         string p_strHjalririaID,
                                         out clsT_opr_opinvoiceman_VO[] p_objResultArr)
        {
            // Setting the out array to empty first means every exit leaves callers with a non-null
            // array. This covers the early privilege return and any exception raised before
            // mapping.
            p_objResultArr = new clsT_opr_opinvoiceman_VO[0];
            long lngRes = 0;

            //权限检验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetApplyInvoice");
            // A negative privilege result ends the call with -1 before any database work. A
            // non-negative result stays in lngRes, and that value is returned if an exception
            // occurs before the query assigns lngRes.
            if (lngRes < 0) return -1;
            //SQL
            string strSQL = @"SELECT   appid_chr,
                                       invoicenofrom_vchr,
                                       invoicenoto_vchr,
                                       apply_dat,
                                       appuserid_chr,
                                       (select LastName_vchr
                                          FROM T_BSE_EMPLOYEE
                                         WHERE EMPID_CHR = t_opr_opinvoiceman.appuserid_chr
                                         and hjalririaid_chr = ?) appusername_chr,
                                       operatorid_chr,
                                       (select LastName_vchr
                                          FROM T_BSE_EMPLOYEE
                                         WHERE EMPID_CHR = t_opr_opinvoiceman.operatorid_chr
                                         and hjalririaid_chr = ?) operatorname_chr,
                                       canceluserid_chr,
                                       (select LastName_vchr
                                          FROM T_BSE_EMPLOYEE
                                         WHERE EMPID_CHR = t_opr_opinvoiceman.canceluserid_chr
                                         and hjalririaid_chr = ?) cancelusername_chr,
                                       cancel_dat,
                                       status_int
                                  FROM t_opr_opinvoiceman
                                 WHERE hjalririaid_chr = ?
                                " + p_strQueryCondition + "";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                DataTable dtbTemp = new DataTable();
                //构造参数                
                IDataParameter[] parms = null;
                // The four parameters match the four ? placeholders in order: the three
                // subqueries, then the outer WHERE. All four are bound to the same hjalririaid_chr
                // value.
                objHRPTableService.CreateDatabaseParameter(4, ref parms);
                parms[0].Value = p_strHjalririaID;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_strHjalririaID;
                parms[3].Value = p_strHjalririaID;


                //执行SQL
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbTemp, parms);
                //结果处理
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    //实例化VO数组
                    p_objResultArr = new clsT_opr_opinvoiceman_VO[dtbTemp.Rows.Count];
                    //依次取出DataTable中的结果
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        // Rows are mapped only when the data call returned a positive code and at
                        // least one row; otherwise the empty array from the start is kept. The
                        // array is sized to the row count before filling, so an exception partway
                        // through leaves later entries null while lngRes stays positive.
                        p_objResultArr[i] = new clsT_opr_opinvoiceman_VO();
                        p_objResultArr[i].m_strAPPID_CHR = dtbTemp.Rows[i]["APPID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strINVOICENOFROM_VCHR = dtbTemp.Rows[i]["INVOICENOFROM_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strINVOICENOTO_VCHR = dtbTemp.Rows[i]["INVOICENOTO_VCHR"].ToString().Trim();
                        // A NULL apply date converts to empty text and is stored as an empty
                        // string. Any other value is reformatted on a 24-hour clock, so a time of
                        // 2:05 PM comes out as 14:05:00.
                        if (dtbTemp.Rows[i]["APPLY_DAT"] != null && dtbTemp.Rows[i]["APPLY_DAT"].ToString().Trim() != "")
                        {
                            p_objResultArr[i].m_strAPPLY_DAT = Convert.ToDateTime(dtbTemp.Rows[i]["APPLY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        else
                        {
                            p_objResultArr[i].m_strAPPLY_DAT = "";
                        }
                        p_objResultArr[i].m_strAPPUSERID_CHR = dtbTemp.Rows[i]["APPUSERID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strAPPUSERNAME_CHR = dtbTemp.Rows[i]["appusername_chr"].ToString().Trim();
                        p_objResultArr[i].m_strOPERATORID_CHR = dtbTemp.Rows[i]["OPERATORID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strOPERATORNAME_CHR = dtbTemp.Rows[i]["operatorname_chr"].ToString().Trim();
                        p_objResultArr[i].m_strCANCELUSERID_CHR = dtbTemp.Rows[i]["CANCELUSERID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strCANCELUSERNAME_CHR = dtbTemp.Rows[i]["cancelusername_chr"].ToString().Trim();
                        // STATUS_INT must not be NULL: its empty text makes Convert.ToInt32 throw,
                        // which jumps to the catch and stops mapping at this row.
                        p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(dtbTemp.Rows[i]["STATUS_INT"].ToString().Trim());
                        // Cancel dates follow the same rule as apply dates, giving an empty string
                        // when CANCEL_DAT is NULL.
                        if (dtbTemp.Rows[i]["CANCEL_DAT"] != null && dtbTemp.Rows[i]["CANCEL_DAT"].ToString().Trim() != "")
                        {
                            p_objResultArr[i].m_strCANCEL_DAT = Convert.ToDateTime(dtbTemp.Rows[i]["CANCEL_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        else
                        {
                            p_objResultArr[i].m_strCANCEL_DAT = "";
                        }
                    }
                }

            }
            catch (Exception objEx)
            {
                string strTest = objEx.Message;
                clsLogText objLogText = new clsLogText();
                // The exception is logged and not rethrown, so the method returns whatever lngRes
                // held when the failure happened.
                objLogText.LogError(objEx);
            }//捕捉异常
            finally
            {
                // The service is created just before the try, so disposal in finally runs on both
                // the success and the exception path.
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据收费类型获取收费项目
        /// </summary>
        /// <param name="p_objPrincipal">权限验证信息</param>
        /// <param name="strUsageID">收费类型） ="V","Z","3"药品，</param>
        /// <param name="objResult">收费项目信息集合</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetItemByUsageID(IPrincipal p_objPrincipal, string strUsageID, string p_strHjalririaID, out clsChargeItem_VO[] objResult)
        {
            DataTable dtbTemp = new DataTable();
            long lngRes;
            // The empty output is assigned first, so the -1 privilege return and any failed query
            // still hand back a non-null array.
            objResult = new clsChargeItem_VO[0];
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsChargeItemSvc", "m_GetItemByUsageID");
            // A negative privilege result returns -1 before the database is touched.
            if (lngRes < 0) return -1;

            //构造SQL
            string strSQL = @"select decode(b.opchargeflg_int, 0, itemopunit_chr, 1, itemipunit_chr) as itemopunit_chr,
                                       decode(b.opchargeflg_int,
                                              0,
                                              b.itemprice_mny,
                                              1,
                                              round(b.itemprice_mny / b.packqty_dec, 4)) as itemprice_mny,
                                       a.rowno_chr,
                                       a.usageid_chr,
                                       a.itemid_chr,
                                       a.qty_dec,
                                       a.clinictype_int,
                                       a.bihqty_dec,
                                       a.bihtype_int,
                                       a.continueusetype_int,
                                       a.bihexecdeptflag_int,
                                       a.bihexecdeptid_chr,
                                       a.bihchargeflag_int,
                                       b.itemid_chr,
                                       b.itemname_vchr,
                                       b.itemcode_vchr,
                                       b.itempycode_chr,
                                       b.itemwbcode_chr,
                                       b.itemsrcid_vchr,
                                       b.itemsrctype_int,
                                       b.itemspec_vchr,
                                       b.itemprice_mny,
                                       b.itemunit_chr,
                                       b.itemopunit_chr,
                                       b.itemipunit_chr,
                                       b.itemopcalctype_chr,
                                       b.itemipcalctype_chr,
                                       b.itemopinvtype_chr,
                                       b.itemipinvtype_chr,
                                       b.dosage_dec,
                                       b.dosageunit_chr,
                                       b.isgroupitem_int,
                                       b.itemcatid_chr,
                                       b.usageid_chr,
                                       b.itemopcode_chr,
                                       b.insuranceid_chr,
                                       b.selfdefine_int,
                                       b.packqty_dec,
                                       b.tradeprice_mny,
                                       b.poflag_int,
                                       b.isrich_int,
                                       b.opchargeflg_int,
                                       b.itemsrcname_vchr,
                                       b.itemsrctypename_vchr,
                                       b.itemengname_vchr,
                                       b.ifstop_int,
                                       b.pdcarea_vchr,
                                       b.ipchargeflg_int,
                                       b.insurancetype_vchr,
                                       b.apply_type_int,
                                       b.itembihctype_chr,
                                       b.defaultpart_vchr,
                                       b.itemchecktype_chr,
                                       b.itemcommname_vchr,
                                       b.ordercateid_chr,
                                       b.freqid_chr,
                                       b.inpinsurancetype_vchr,
                                       b.ordercateid1_chr,
                                       b.isselfpay_chr,
                                       b.itemprice_mny_old,
                                       b.itemprice_mny_new,
                                       b.keepuse_int,
                                       b.itemspec_vchr1,
                                       b.lastchange_dat,
                                       c.noqtyflag_int,
                                       d.usageid_chr as usageid_chr1,
                                       d.usagename_vchr as usagename_vchr1,
                                       e.usagename_vchr,
                                       a.execdeptid_chr,
                                       a.execdeptname_vchr,
                                       f.deptname_vchr,
                                       a.mztimesflag_int
                                  from t_bse_chargeitemusagegroup a
                                  left join t_bse_usagetype e
                                    on a.usageid_chr = e.usageid_chr
                                   and e.hjalririaid_chr = ?
                                  left join t_bse_deptdesc f
                                    on a.bihexecdeptid_chr = f.deptid_chr
                                   and f.hjalririaid_chr = ?, t_bse_chargeitem b
                                  left join t_bse_usagetype d
                                    on b.usageid_chr = d.usageid_chr
                                   and d.hjalririaid_chr = ?
                                  left join t_bse_medicine c
                                    on b.itemsrcid_vchr = c.medicineid_chr
                                   and c.hjalririaid_chr = ?
                                 where a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and a.usageid_chr = ?
                                   and a.itemid_chr = b.itemid_chr";
            // The SQL pairs each usage-group row a with its charge item b through a.itemid_chr =
            // b.itemid_chr, which is an inner match. Usage types e and d, department f and
            // medicine c are left joins, so a missing lookup gives NULL columns instead of
            // dropping the item. Only group rows whose usage ID equals strUsageID are returned.
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] parms = null;
                // Seven parameters follow the placeholder order in the SQL: the e, f, d and c join
                // conditions, then the a and b scopes, and finally the usage ID.
                objHRPTableService.CreateDatabaseParameter(7, ref parms);
                parms[0].Value = p_strHjalririaID;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_strHjalririaID;
                parms[3].Value = p_strHjalririaID;
                parms[4].Value = p_strHjalririaID;
                parms[5].Value = p_strHjalririaID;
                parms[6].Value = strUsageID;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbTemp, parms);

                // Each row becomes one clsChargeItem_VO, but only when the code is positive and
                // rows came back.
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    //实例化VO数组
                    objResult = new clsChargeItem_VO[dtbTemp.Rows.Count];
                    //依次取出DataTable中的结果
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clsChargeItem_VO();
                        #region
                        // IFSTOP_INT is parsed without a guard, so a NULL value throws; the outer
                        // catch then ends mapping and leaves the remaining entries null.
                        objResult[i].m_intIFSTOP_INT = int.Parse(dtbTemp.Rows[i]["IFSTOP_INT"].ToString());
                        // NOQTYFLAG_INT comes from the medicine left join. Items whose source ID
                        // matches no medicine get NULL here, which becomes a stop flag of 0.
                        if (dtbTemp.Rows[i]["NOQTYFLAG_INT"] != System.DBNull.Value)
                        {
                            objResult[i].m_intStopFlag = int.Parse(dtbTemp.Rows[i]["NOQTYFLAG_INT"].ToString());
                        }
                        else
                        {
                            objResult[i].m_intStopFlag = 0;
                        }
                        objResult[i].m_strItemID = dtbTemp.Rows[i]["ITEMID_CHR"].ToString().Trim();
                        objResult[i].m_strItemName = dtbTemp.Rows[i]["ITEMNAME_VCHR"].ToString().Trim();
                        objResult[i].m_strItemCode = dtbTemp.Rows[i]["ITEMCODE_VCHR"].ToString().Trim();
                        objResult[i].m_strItemPYCode = dtbTemp.Rows[i]["ITEMPYCODE_CHR"].ToString().Trim();
                        objResult[i].m_strItemWBCode = dtbTemp.Rows[i]["ITEMWBCODE_CHR"].ToString().Trim();

                        objResult[i].m_strItemSrcID = dtbTemp.Rows[i]["ITEMSRCID_VCHR"].ToString().Trim();
                        // Numeric fields with empty text are skipped and keep the VO's default
                        // value instead of failing the parse.
                        if (dtbTemp.Rows[i]["ITEMSRCTYPE_INT"].ToString().Trim() != "")
                        {
                            objResult[i].m_intItemSrcType = Convert.ToInt32(dtbTemp.Rows[i]["ITEMSRCTYPE_INT"].ToString().Trim());
                        }
                        objResult[i].m_strItemSpec = dtbTemp.Rows[i]["ITEMSPEC_VCHR"].ToString().Trim();
                        // The price is converted to a float. It is also the base for the total
                        // computed further down from qty_dec.
                        if (dtbTemp.Rows[i]["ITEMPRICE_MNY"].ToString().Trim() != "")
                        {
                            objResult[i].m_fltItemPrice = Convert.ToSingle(dtbTemp.Rows[i]["ITEMPRICE_MNY"].ToString().Trim());
                        }
                        // The unit, calc-type and invoice-type objects are created for every row
                        // even when the ID text is empty, so callers can dereference them without
                        // null checks.
                        objResult[i].m_ItemUnit = new clsUnit_VO();
                        objResult[i].m_ItemUnit.m_strUnitID = dtbTemp.Rows[i]["ITEMUNIT_CHR"].ToString().Trim();
                        if (dtbTemp.Columns.IndexOf("unitname_chr") > 0)
                        {
                            objResult[i].m_ItemUnit.m_strUnitName = dtbTemp.Rows[i]["unitname_chr"].ToString().Trim();
                        }
                        objResult[i].m_ItemOPUnit = new clsUnit_VO();
                        objResult[i].m_ItemOPUnit.m_strUnitID = dtbTemp.Rows[i]["ITEMOPUNIT_CHR"].ToString().Trim();

                        objResult[i].m_ItemIPUnit = new clsUnit_VO();
                        objResult[i].m_ItemIPUnit.m_strUnitID = dtbTemp.Rows[i]["ITEMIPUNIT_CHR"].ToString().Trim();
                        objResult[i].m_ItemOPCalcType = new clsChargeItemEXType_VO();
                        objResult[i].m_ItemOPCalcType.m_strTypeID = dtbTemp.Rows[i]["ITEMOPCALCTYPE_CHR"].ToString().Trim();
                        objResult[i].m_ItemIPCalcType = new clsChargeItemEXType_VO();
                        objResult[i].m_ItemIPCalcType.m_strTypeID = dtbTemp.Rows[i]["ITEMIPCALCTYPE_CHR"].ToString().Trim();
                        objResult[i].m_ItemOPInvType = new clsChargeItemEXType_VO();
                        objResult[i].m_ItemOPInvType.m_strTypeID = dtbTemp.Rows[i]["ITEMOPINVTYPE_CHR"].ToString().Trim();
                        objResult[i].m_ItemIPInvType = new clsChargeItemEXType_VO();
                        objResult[i].m_ItemIPInvType.m_strTypeID = dtbTemp.Rows[i]["ROWNO_CHR"].ToString().Trim();
                        if (dtbTemp.Rows[i]["DOSAGE_DEC"].ToString().Trim() != "")
                        {
                            objResult[i].m_strDosage = Convert.ToSingle(dtbTemp.Rows[i]["DOSAGE_DEC"].ToString().Trim());
                        }
                        objResult[i].m_DosageUnit = new clsUnit_VO();
                        objResult[i].m_DosageUnit.m_strUnitID = dtbTemp.Rows[i]["DOSAGEUNIT_CHR"].ToString().Trim();
                        if (dtbTemp.Rows[i]["ISGROUPITEM_INT"].ToString().Trim() != "")
                        {
                            objResult[i].m_intIsGroupItem = Convert.ToInt32(dtbTemp.Rows[i]["ISGROUPITEM_INT"].ToString().Trim());
                        }
                        objResult[i].m_ItemCat = new clsCharegeItemCat_VO();
                        objResult[i].m_ItemCat.m_strItemCatID = dtbTemp.Rows[i]["ITEMCATID_CHR"].ToString().Trim();
                        objResult[i].m_Usage = new clsUsageType_VO();
                        // The usage type joined through the group row (e) is used when it has a
                        // name. Otherwise the item's own usage type from the d join is used, read
                        // through its aliased columns.
                        if (dtbTemp.Rows[i]["USAGENAME_VCHR"].ToString().Trim() != "")
                        {
                            objResult[i].m_Usage.m_strUsageID = dtbTemp.Rows[i]["USAGEID_CHR"].ToString().Trim();
                            objResult[i].m_Usage.m_strUsageName = dtbTemp.Rows[i]["USAGENAME_VCHR"].ToString().Trim();
                        }
                        else
                        {

                            objResult[i].m_Usage.m_strUsageID = dtbTemp.Rows[i]["USAGEID_CHR1"].ToString().Trim();
                            objResult[i].m_Usage.m_strUsageName = dtbTemp.Rows[i]["USAGENAME_VCHR1"].ToString().Trim();
                        }
                        objResult[i].m_strITEMOPCODE_CHR = dtbTemp.Rows[i]["ITEMOPCODE_CHR"].ToString();
                        objResult[i].m_strINSURANCEID_CHR = dtbTemp.Rows[i]["INSURANCEID_CHR"].ToString();


                        float fltRealPrcie;
                        //数量（数量1）
                        if (dtbTemp.Rows[i]["qty_dec"] != Convert.DBNull)
                        {
                            // The quantity text is stored in m_strUNITPRICE and multiplied by the
                            // item price; price 2.5 with quantity 3 gives a total text of 7.5. A
                            // parse failure is swallowed and leaves m_strTOTALPRICE unset, and a
                            // NULL quantity skips both fields.
                            objResult[i].m_strUNITPRICE = dtbTemp.Rows[i]["qty_dec"].ToString();
                            try
                            {
                                fltRealPrcie = objResult[i].m_fltItemPrice * float.Parse(objResult[i].m_strUNITPRICE);
                                objResult[i].m_strTOTALPRICE = fltRealPrcie.ToString();
                            }
                            catch { }
                        }
                        // Pack quantity is set only when present. decimal.Parse reads it using the
                        // current culture.
                        if (dtbTemp.Rows[i]["PACKQTY_DEC"] != Convert.DBNull)
                            objResult[i].m_decPACKQTY_DEC = decimal.Parse(dtbTemp.Rows[i]["PACKQTY_DEC"].ToString());

                        // Each optional integer below is parsed in its own empty catch, so a NULL
                        // or bad value leaves only that field at its default and mapping
                        // continues.
                        try
                        {
                            objResult[i].m_intCLINICTYPE_INT = int.Parse(dtbTemp.Rows[i]["CLINICTYPE_INT"].ToString());
                        }
                        catch { }
                        try
                        {
                            objResult[i].m_dblBIHQTY_DEC = double.Parse(dtbTemp.Rows[i]["BIHQTY_DEC"].ToString());
                        }
                        catch { }
                        try
                        {
                            objResult[i].m_intBIHTYPE_INT = int.Parse(dtbTemp.Rows[i]["BIHTYPE_INT"].ToString());
                        }
                        catch { }
                        try
                        {
                            objResult[i].m_intOPCHARGEFLG_INT = int.Parse(dtbTemp.Rows[i]["OPCHARGEFLG_INT"].ToString());
                        }
                        catch { }
                        try
                        {
                            objResult[i].m_intIPCHARGEFLG_INT = int.Parse(dtbTemp.Rows[i]["IPCHARGEFLG_INT"].ToString());
                        }
                        catch { }
                        try
                        {
                            objResult[i].m_intCONTINUEUSETYPE_INT = int.Parse(dtbTemp.Rows[i]["CONTINUEUSETYPE_INT"].ToString());
                        }
                        catch { }
                        objResult[i].m_strOPExecDeptID = dtbTemp.Rows[i]["EXECDEPTID_CHR"].ToString();
                        objResult[i].m_strOPExecDeptName = dtbTemp.Rows[i]["EXECDEPTNAME_VCHR"].ToString();
                        // A NULL flag is mapped to -1; otherwise the stored number is converted.
                        objResult[i].m_intBihExecDeptflag = (dtbTemp.Rows[i]["BIHEXECDEPTFLAG_INT"] == DBNull.Value) ? -1 : Convert.ToInt32(dtbTemp.Rows[i]["BIHEXECDEPTFLAG_INT"]);
                        objResult[i].m_strBihExecDeptID = dtbTemp.Rows[i]["BIHEXECDEPTID_CHR"].ToString();
                        // The BIH department name comes from the f join on bihexecdeptid_chr. The
                        // outpatient department ID and name are read directly from the group row.
                        objResult[i].m_strBihExecDeptName = dtbTemp.Rows[i]["DEPTNAME_VCHR"].ToString();
                        // BIHCHARGEFLAG_INT has no guard, so a NULL throws and ends mapping
                        // through the outer catch.
                        objResult[i].m_intBihChargeFlag = int.Parse(dtbTemp.Rows[i]["BIHCHARGEFLAG_INT"].ToString());
                        DateTime dtLastchangeTime = DateTime.Now;
                        // A NULL last-change date converts to empty text, TryParse fails, and the
                        // fixed year-1900 value is stored instead. The DateTime.Now initial value
                        // never reaches the VO, because both branches assign.
                        if (DateTime.TryParse(dtbTemp.Rows[i]["lastchange_dat"].ToString(), out dtLastchangeTime))
                        {
                            objResult[i].m_datLastChangeTime = dtLastchangeTime;
                        }
                        else
                        {
                            objResult[i].m_datLastChangeTime = new DateTime(1900, 1, 1);
                        }

                        try
                        {
                            // A NULL or unparsable mztimesflag_int falls back to 1.
                            objResult[i].m_intMZTimeFlag = Convert.ToInt32(dtbTemp.Rows[i]["mztimesflag_int"].ToString());
                        }
                        catch
                        {
                            objResult[i].m_intMZTimeFlag = 1;
                        }

                        #endregion
                    }
                }
            }
            catch (Exception objEx)			//捕捉异常
            {
                clsLogText objLogText = new clsLogText();
                // The exception is logged and swallowed, and lngRes is returned as it stood. A
                // positive code can therefore come back with a partly filled array.
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取费用关系列表信息
        /// </summary>
        /// <param name="dt">返回处理结果</param>
        /// <returns>数据库受影响的行数</returns>
        [AutoComplete]
        public long m_mthRelationInfo(string p_strHjalririaID, out DataTable dt)
        {
            // This method takes no principal and runs no privilege check. The caller receives the
            // raw DataTable with the four map columns.
            dt = new DataTable();
            long lRes = 0;
            // Only rows whose internalflag_int equals 1 within the given hjalririaid_chr are
            // returned.
            string strSQL = @"select a.mapid_chr, a.groupid_chr, a.catid_chr, a.internalflag_int
                              from t_bse_chargecatmap a
                              where a.internalflag_int = 1
                              and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] parms = null;
                objHRPTableService.CreateDatabaseParameter(1, ref parms);
                parms[0].Value = p_strHjalririaID;
                // The out table itself is filled by ref. On an exception dt is still a non-null
                // table and lRes keeps 0.
                lRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dt, parms);
            }
            catch (Exception objEx)				//捕捉异常
            {
                string strTest = objEx.Message;
                
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lRes;
        }

        /// <summary>
        /// 通过收费项目类型标志flag取得收费类型表流水号(usageid)、收费类型名称(usagename)
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="intFlag">类型标记</param>
        /// <param name="objResult">objResult</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngFindChargeItemEXTypeListByFlag(IPrincipal p_objPrincipal, string intFlag, string p_strHjalririaID, out clsChargeItemEXType_VO[] objResult)
        {
            long lngRes = 0;
            objResult = new clsChargeItemEXType_VO[0];
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsChargeItemSvc", "m_lngFindChargeItemEXTypeListByFlag");
            // A negative privilege result returns -1 and leaves the empty array.
            if (lngRes < 0) return -1;
            //构建SQL
            string strSQL = @"SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,
                                       sortcode_int, govtopcharge_mny, emrcat_vchr
                                  FROM t_bse_chargeitemextype
                                  where hjalririaid_chr = ? ";
            // A non-empty flag adds the flag_int filter and orders by SORTCODE_INT. An empty flag
            // returns every type in the hjalririaid_chr with no ORDER BY, so row order is left to
            // the database.
            if (intFlag != "")
            {
                strSQL = strSQL + " and flag_int= ? order by SORTCODE_INT";
            }
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] parms = null;
                // The parameter count uses the same flag test as the SQL so that bound values
                // always match the ? placeholders: 2 with a flag, 1 without.
                objHRPTableService.CreateDatabaseParameter(intFlag != "" ? 2 : 1, ref parms);
                parms[0].Value = p_strHjalririaID;
                if (intFlag != "")
                {
                    parms[1].Value = intFlag;
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbResult, parms);

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {

                    //实例化VO数组
                    objResult = new clsChargeItemEXType_VO[dtbResult.Rows.Count];

                    //依次取出DataTable中的结果
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clsChargeItemEXType_VO();
                        objResult[i].m_strTypeID = dtbResult.Rows[i]["typeid_chr"].ToString().Trim();
                        objResult[i].m_strTypeName = dtbResult.Rows[i]["typename_vchr"].ToString().Trim();
                        // Empty numeric text is skipped so the VO keeps its default. The decimal
                        // parse for GOVTOPCHARGE_MNY also follows the current culture.
                        if (dtbResult.Rows[i]["flag_int"].ToString().Trim() != "")
                        {
                            objResult[i].m_intFlag = int.Parse(dtbResult.Rows[i]["flag_int"].ToString().Trim());
                        }
                        objResult[i].m_strUSERCODE_CHR = dtbResult.Rows[i]["USERCODE_CHR"].ToString().Trim();
                        if (dtbResult.Rows[i]["SORTCODE_INT"].ToString().Trim() != "")
                        {
                            objResult[i].m_intSORTCODE_INT = int.Parse(dtbResult.Rows[i]["SORTCODE_INT"].ToString().Trim());
                        }
                        if (dtbResult.Rows[i]["GOVTOPCHARGE_MNY"].ToString().Trim() != "")
                        {
                            objResult[i].m_decGOVTOPCHARGE_MNY = decimal.Parse(dtbResult.Rows[i]["GOVTOPCHARGE_MNY"].ToString().Trim());
                        }
                    }
                }
                else
                {
                    // The array is reset to empty when the code is not positive or no rows came
                    // back.
                    objResult = new clsChargeItemEXType_VO[0];
                }

            }
            catch (Exception objEx)				//捕捉异常
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取患者出生日期、患者卡号
        /// </summary>
        /// <param name="p_strRecipeID">处方号</param>
        /// <param name="p_objPatientInfo">返回患者信息</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngFindPatientInfo(string p_strRecipeID, string p_strHjalririaID, out clsPatient_VO p_objPatientInfo)
        {
            // lngRes starts at -1, so a null or empty recipe ID returns -1 with a null patient
            // object and no database call.
            long lngRes = -1;
            p_objPatientInfo = null;
            if (string.IsNullOrEmpty(p_strRecipeID))
                return lngRes;

            // Joins recipe to patient and patient to card inside one hjalririaid_chr, so a patient
            // with several cards yields several rows.
            string strSQL = @"select b.birth_dat, c.patientcardid_chr
                              from t_opr_outpatientrecipe a, t_bse_patient b, t_bse_patientcard c
                             where a.patientid_chr = b.patientid_chr
                               and c.patientid_chr = b.patientid_chr
                               and a.outpatrecipeid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?";
            DataTable dtbPatientInfo = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] parms = null;
                objHRPTableService.CreateDatabaseParameter(4, ref parms);
                parms[0].Value = p_strRecipeID;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_strHjalririaID;
                parms[3].Value = p_strHjalririaID;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtbPatientInfo, parms);
                // Rows are checked whatever code the query returned, and only the first row is
                // used. With several cards and no ORDER BY, which card comes first is up to the
                // database.
                if (dtbPatientInfo != null && dtbPatientInfo.Rows.Count > 0)
                {
                    p_objPatientInfo = new clsPatient_VO();
                    // When no row matches, p_objPatientInfo stays null, so callers must check it
                    // as well as the code.
                    p_objPatientInfo.m_strPatientCardID = dtbPatientInfo.Rows[0]["patientcardid_chr"].ToString();
                    p_objPatientInfo.m_strAge = dtbPatientInfo.Rows[0]["birth_dat"].ToString();
                }
            }
            catch (Exception objEx)				//捕捉异常
            {
                string strTest = objEx.Message;
                
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取卡号对应的预交金收费记录
        /// </summary>
        /// <param name="p_strCardNo">卡号</param>
        /// <param name="p_dtRecord">查询结果</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetPredepositRecordByCardNo(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtRecord)
        {
            long lngRes = 0;
            p_dtRecord = new DataTable();
            // Records are matched through the patient who owns the card. The result therefore
            // holds every predeposit record of that patient, not only those whose cardno_vchr
            // equals the given number.
            string strSQL = @"select  a.patientid_chr,
                                   a.dealno_chr,
                                   a.cardno_vchr,
                                   a.regno_vchr,
                                   a.dealmoney_dec,
                                   a.dealdate_date,
                                   a.chargeno_chr,
                                   a.type_int,
                                   a.operid_chr,
                                   a.operdate_date,
                                   a.comment_vchr
                              from t_opr_predeposit a, t_bse_patientcard b
                             where a.patientid_chr = b.patientid_chr
                               and b.patientcardid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] parms = null;
                objHRPTableService.CreateDatabaseParameter(3, ref parms);
                // Parameter order follows the placeholders: card number first, then the predeposit
                // scope, then the card scope.
                parms[0].Value = p_strCardNo;
                parms[1].Value = p_strHjalririaID;
                parms[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dtRecord, parms);
            }
            catch (Exception objEx)
            {
                string strTest = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据核算单元编码获取核算单元名称
        /// </summary>
        /// <param name="p_strAcctUnitCode">核算单元编码</param>
        /// <param name="p_strAcctUnintName">核算单元名称</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetAcctUnitName(string p_strAcctUnitCode, string p_strHjalririaID, ref string p_strAcctUnintName)
        {
            long lngRes = 0;
            // Only units with status_int equal to 1 are searched.
            string strSQL = @" select t.unitname_vchr
                              from t_bse_acctunits t
                             where t.status_int = 1
                               and t.unitcode_vchr = ?
                               and t.hjalririaid_chr = ?";
            // The ref name is cleared before querying, so a caller's earlier value never survives.
            // It stays empty when no active unit matches or the query fails.
            p_strAcctUnintName = string.Empty;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                DataTable p_dtTemp = new DataTable();
                //构造参数
                IDataParameter[] parms = null;
                objHRPTableService.CreateDatabaseParameter(2, ref parms);
                parms[0].Value = p_strAcctUnitCode;
                parms[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dtTemp, parms);
                if (lngRes > 0 && p_dtTemp.Rows.Count > 0)
                {
                    // Only the first matching row's name is taken.
                    p_strAcctUnintName = p_dtTemp.Rows[0]["unitname_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }

            return lngRes;
        }

    }
}
