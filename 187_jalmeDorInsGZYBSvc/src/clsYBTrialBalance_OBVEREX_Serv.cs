/*
 * Works out a trial split of an inpatient's charges between social insurance funds and the
 * patient, and tells whether a registration's pay type counts as insured. Each public method
 * creates a clsHRPTableService and runs parameterized queries whose ? placeholders are filled by
 * position. The two m_lngTrialBalanceByPatientRegID overloads run the same calculation, the second
 * limiting charges to one current area. Both call m_lngQueryYBSettingByPatientRegID for the
 * patient's year setting and band rows, then divide the amount across self-paid parts, the floor
 * line, the pooled fund and the bands. Exceptions are logged and swallowed, so callers learn of
 * failure only through the return code and through which outputs were filled.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB.Svc
{
    /// <summary>
    /// 社保试算服务
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
    public class clsYBTrialBalance_OBVEREX_Serv : clsMiddleTierBase
    {
        #region 是否是医保病人
        /// <summary>
        /// 是否是医保病人
        /// </summary>
        /// <param name="p_strRegesterID"></param>
        /// <param name="p_strFlag"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngJudgementISYBPatient(string p_strRegesterID, string p_strHjalririaID, out string p_strFlag)
        {
            // The flag is cleared before the guard, so it has a value on every exit. It stays null
            // when the registration row is not found or an error occurs. It becomes "0" or "1"
            // only after the registration row is read.
            p_strFlag = null;
            long lngRes = 0;
            // An empty registration ID returns 0 at once, without opening a table service or
            // querying.
            if (string.IsNullOrEmpty(p_strRegesterID))
            {
                return lngRes;
            }
            clsHRPTableService obj = null;
            try
            {
                // Reads the single system parameter value for this hjalriria. Its text is matched
                // against the registration's pay type further down.
                string strSql = "select parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr=?";
                IDataParameter[] objParams = null;

                obj = new clsHRPTableService();

                obj.CreateDatabaseParameter(2, out objParams);
                // The parameter code is fixed. Only the hjalriria ID changes between calls.
                objParams[0].Value = "0038";
                objParams[1].Value = p_strHjalririaID;
                DataTable dtb = null;

                // The result of the second query overwrites lngRes, so this query's code never
                // reaches the caller. A missing parameter row just leaves strParm as "".
                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                string strParm = "";
                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    strParm = dtb.Rows[0][0].ToString().Trim();
                }

                strSql = @"select a.registerid_chr, a.paytypeid_chr
  from t_opr_bih_register a
 where a.registerid_chr = ? and a.hjalririaid_chr=?";

                obj.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegesterID;
                objParams[1].Value = p_strHjalririaID;

                dtb = null;
                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);

                // When the registration is not found, p_strFlag stays null, while lngRes still
                // carries the query's own result code.
                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    string strYBInfo = dtb.Rows[0]["paytypeid_chr"].ToString().Trim();

                    // With no configured parameter text, no pay type counts as insured.
                    if (string.IsNullOrEmpty(strParm))
                    {
                        p_strFlag = "0";
                    }
                    else
                    {
                        // This is a substring test on the whole parameter text, not a comparison
                        // against a split list. With parameter "A1;B2", pay type "B2" gives "1",
                        // and so does "A", because it occurs inside "A1".
                        if (strParm.Contains(strYBInfo))
                        {
                            p_strFlag = "1";
                        }
                        else
                        {
                            p_strFlag = "0";
                        }
                    }
                }

            }

            catch (Exception objEx)
            {
                // The error is logged and not rethrown. The method then returns whatever lngRes
                // held when the exception occurred.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                obj = null;
                p_strRegesterID = null;
            }

            return lngRes;
        }
        #endregion

        #region 社保试算
        /// <summary>
        /// 社保试算
        /// </summary>
        /// <param name="p_strRegesterID">病人主索引流水号</param>
        /// <param name="p_objYBChargeInfo">输出亏VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID, string p_strHjalririaID, out clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            // The output stays null until the fee-category parameter has been read. From the
            // creation step onward the caller receives a VO even when a later step returns 0,
            // holding whatever amounts were filled up to that point.
            p_objYBChargeInfo = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRegesterID))
            {
                return lngRes;
            }
            clsHRPTableService obj = null;
            try
            {
                // Reads the parameter whose text is a semicolon-separated list of invoice category
                // IDs. Charges in those categories make up the self-paid amount
                // m_decSelfCoseSureMoney.
                string strSql = "select parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr=?";
                IDataParameter[] objParams = null;

                obj = new clsHRPTableService();

                obj.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = "3037";
                objParams[1].Value = p_strHjalririaID;
                DataTable dtb = null;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                string[] strFeeInFrmingFeeCate = null;
                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    string strParm = dtb.Rows[0][0].ToString().Trim();

                    if (!string.IsNullOrEmpty(strParm))
                    {
                        // Empty pieces are dropped, so "C1;;C2;" becomes ["C1","C2"]. An empty
                        // list leaves strFeeInFrmingFeeCate null, and the self-paid amount stays
                        // 0.
                        strFeeInFrmingFeeCate = strParm.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }

                p_objYBChargeInfo = new clsYBPatientChargeInfo_VO();

                // Totals the charge lines per invoice category, counting only rows with status_int
                // 1 and pstatus_int not 0, for this registration and hjalriria.
                strSql = @"select sum(a.totalmoney_dec) totalmoney, a.invcateid_chr
  from t_opr_bih_patientcharge a
 where a.status_int = 1
   and a.pstatus_int != 0
   and a.registerid_chr = ?
   and a.hjalririaid_chr = ?
 group by a.invcateid_chr";

                obj.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegesterID;
                objParams[1].Value = p_strHjalririaID;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                // With no charge rows the method returns 0. The caller still gets the VO created
                // above, with all amounts at zero.
                if (lngRes <= 0 || dtb == null || dtb.Rows.Count <= 0)
                {
                    lngRes = 0;
                    return lngRes;
                }

                // An empty filter sums every category total. If Compute returns DBNull, ToString
                // gives "", TryParse fails, and the out field is set to 0.
                decimal.TryParse(dtb.Compute("sum(totalmoney)", "").ToString(), out p_objYBChargeInfo.m_decTotalMoney);
                if (strFeeInFrmingFeeCate != null && strFeeInFrmingFeeCate.Length > 0)
                {
                    // Builds an OR chain of equality tests. For example ["C1","C2"] gives
                    // "invcateid_chr = 'C1' or invcateid_chr = 'C2'", with each ID placed inside
                    // quotes exactly as it appears in the parameter text.
                    string strRowFilter = "invcateid_chr = '" + strFeeInFrmingFeeCate[0] + "'";
                    for (int i = 1; i < strFeeInFrmingFeeCate.Length; i++)
                    {
                        strRowFilter += " or invcateid_chr = '" + strFeeInFrmingFeeCate[i] + "'";
                    }
                    // Listed categories that have no charges add nothing. If none match, the sum
                    // is DBNull and the self-paid amount is set to 0.
                    decimal.TryParse(dtb.Compute("sum(totalmoney)", strRowFilter).ToString(), out p_objYBChargeInfo.m_decSelfCoseSureMoney);
                }

                // Returns one row per charge line, carrying the item's self-pay scale and, through
                // the left join, its itemcharge_int cap. The cap is null when the item has no
                // chargeset row.
                strSql = @" select a.totalmoney_dec, b.ybself_scale self_scale, e.itemcharge_int
   from t_opr_bih_patientcharge a
  inner join t_bse_chargeitem b on a.chargeitemid_chr = b.itemid_chr and b.hjalririaid_chr=?
   left outer join t_aid_yb_chargeset e on b.itemid_chr = e.itemid_chr and e.hjalririaid_chr=?
  where a.status_int = 1
    and a.pstatus_int != 0
    and a.registerid_chr = ?
    and a.hjalririaid_chr=?";

                // Placeholders are positional: two hjalriria IDs for the joins, then registration,
                // then hjalriria. Values must follow the order of the ? marks in the text.
                obj.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strRegesterID;
                objParams[3].Value = p_strHjalririaID;

                // This overwrites lngRes and replaces dtb with the per-line rows that the
                // expression columns below work on.
                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);

                DataColumn dc1 = new DataColumn("ybmoney", typeof(decimal));
                // ybmoney limits the size of each line to itemcharge_int and keeps the line's
                // sign. For a cap of 100: a total of 150 gives 100; -150 gives -100, since -1 *
                // -150 = 150 > 100 leads to -1 * 100; 80 stays 80.
                dc1.Expression = "iif(iif(totalmoney_dec > 0, 1, -1) * totalmoney_dec > itemcharge_int, iif(totalmoney_dec > 0, 1, -1) * itemcharge_int, totalmoney_dec)";
                DataColumn dc2 = new DataColumn("cbzmoney", typeof(decimal));
                // cbzmoney is the part of a line above the cap. With a cap of 100, 150 gives 50
                // and -150 gives -50.
                dc2.Expression = "totalmoney_dec - ybmoney";
                DataColumn dc3 = new DataColumn("ablzfmoney", typeof(decimal));
                // ablzfmoney is the capped amount times the item's self-pay scale, so 100 * 0.1 =
                // 10.
                dc3.Expression = "ybmoney * self_scale";

                // The columns must be added in this order. cbzmoney and ablzfmoney refer to
                // ybmoney, and an expression column cannot name a column the table does not have
                // yet.
                dtb.Columns.Add(dc1);
                dtb.Columns.Add(dc2);
                dtb.Columns.Add(dc3);

                // Sums the self-pay portions of all lines, and the next step subtracts the
                // self-paid category total. For example, 600 in portions less 100 in self-paid
                // categories leaves a first-pay amount of 500.
                decimal.TryParse(dtb.Compute("sum(ablzfmoney)", "").ToString(), out p_objYBChargeInfo.m_decPersonalFirstMoney);
                p_objYBChargeInfo.m_decPersonalFirstMoney = p_objYBChargeInfo.m_decPersonalFirstMoney - p_objYBChargeInfo.m_decSelfCoseSureMoney;
                // The sum of amounts above the caps goes into m_decPersonalBedMoney.
                decimal.TryParse(dtb.Compute("sum(cbzmoney)", "").ToString(), out p_objYBChargeInfo.m_decPersonalBedMoney);
                // The patient's own share is the self-paid category total plus the amounts above
                // the caps. For example, 100 + 900 = 1000.
                p_objYBChargeInfo.m_decPersonalMoney = p_objYBChargeInfo.m_decSelfCoseSureMoney + p_objYBChargeInfo.m_decPersonalBedMoney;

                clsYBPatientSettingInfo_VO objYBPatientSetVO = null;
                clsYBZDJBSetting[] objYBZDSetVOArr = null;
                
                //查询医保费用设置
                lngRes = m_lngQueryYBSettingByPatientRegID(p_strRegesterID, p_strHjalririaID, out objYBPatientSetVO, out objYBZDSetVOArr);
                // If the year setting cannot be found, the method returns 0. The VO keeps its
                // charge totals but has no dates and no fund split.
                if (lngRes <= 0 || objYBPatientSetVO == null)
                {
                    lngRes = 0;
                    return lngRes;
                }

                // The dates arrive already formatted as yyyy-MM-dd by the settings query.
                p_objYBChargeInfo.m_strInHjalririaDate = objYBPatientSetVO.m_strInHjalririaDate;
                p_objYBChargeInfo.m_strOutHjalririaDate = objYBPatientSetVO.m_strOutHjalririaDate;

                // A stay of more than 90 days doubles the floor line, so 1000 becomes 2000. Only
                // the local settings object is changed.
                if (objYBPatientSetVO.m_intInHjalririaDays > 90)
                {
                    objYBPatientSetVO.m_decFloorLevel_INT = objYBPatientSetVO.m_decFloorLevel_INT * 2;
                }

                //应当社保统筹金 （医药总费用-个人能自付费用）
                p_objYBChargeInfo.m_decCanSocalMoney = p_objYBChargeInfo.m_decTotalMoney - p_objYBChargeInfo.m_decPersonalMoney;
                // If what is left for the fund is at or below the floor line, the fund pays
                // nothing. With total 2500, own share 1000 and floor 2000, 1500 ≤ 2000, so the
                // first-pay amount becomes 1500 and the personal total becomes 2500.
                if (p_objYBChargeInfo.m_decCanSocalMoney <= objYBPatientSetVO.m_decFloorLevel_INT)
                {
                    p_objYBChargeInfo.m_decPersonalFirstMoney = p_objYBChargeInfo.m_decTotalMoney - p_objYBChargeInfo.m_decPersonalMoney;
                    p_objYBChargeInfo.m_decPersonalTotalMoney = p_objYBChargeInfo.m_decTotalMoney;
                }
                else
                {
                    // The floor line is copied to the output only in this branch, so it stays 0 in
                    // the branch above.
                    p_objYBChargeInfo.m_decFloorLevel_INT = objYBPatientSetVO.m_decFloorLevel_INT;
                    // Example: total 10000, own share 1000, first-pay 500, floor 2000. The
                    // fund-eligible amount is 9000, and the pooled amount is 9000 - 2000 - 500 =
                    // 6500. At a rate of 0.8 the fund pays 5200 and the patient 1300.
                    decimal decTmp = p_objYBChargeInfo.m_decCanSocalMoney - p_objYBChargeInfo.m_decFloorLevel_INT - p_objYBChargeInfo.m_decPersonalFirstMoney; //统筹金总额
                    p_objYBChargeInfo.m_decSocializeMoney = decTmp * objYBPatientSetVO.m_decGeneralfundRate_INT;
                    p_objYBChargeInfo.m_decIndividualMoney = decTmp - p_objYBChargeInfo.m_decSocializeMoney;

                    //计算个人总共支付  自理费用+起付线+个人应当统核金+个人门诊大病自理
                    decTmp = objYBPatientSetVO.m_decUpperLimit_INT - objYBPatientSetVO.m_decHasSocial_INT;
                    // The room left under the yearly cap is the upper limit minus the amount
                    // already paid by insurance. With upper limit 4000 and 0 already paid, the
                    // fund share of 5200 exceeds the room of 4000. It is cut to 4000, and the
                    // excess of 1200 goes to the bands. Without band rows the fund share is left
                    // as computed.
                    if (p_objYBChargeInfo.m_decSocializeMoney > decTmp && objYBZDSetVOArr != null && objYBZDSetVOArr.Length > 0)
                    {
                        decimal decYuStateValue = p_objYBChargeInfo.m_decSocializeMoney;//超出上限的医药费用
                        p_objYBChargeInfo.m_decSocializeMoney = decTmp;//在统筹范围内费用

                        decTmp = decYuStateValue - decTmp;
                        decimal decMax = 0;
                        clsYBZDJBSetting objMaxVO = null;
                        bool blnFound = false;

                        // Walks the bands in array order. It remembers the band with the largest
                        // upper limit and stops at the first band whose range holds the excess.
                        foreach (clsYBZDJBSetting objTemp in objYBZDSetVOArr)
                        {
                            // Because the loop breaks on a match, blnFound is true after the loop
                            // only when some band matched.
                            blnFound = false;
                            if (decMax < objTemp.m_decUpdateLimit_INT)
                            {
                                decMax = objTemp.m_decUpdateLimit_INT;
                                objMaxVO = objTemp;
                            }
                            //如果超过上限的金额在某个区间之间
                            if (objTemp.m_decLowerLimit_INT < decTmp && objTemp.m_decUpdateLimit_INT >= decTmp)
                            {
                                // A match requires lower < excess ≤ upper. An excess of 1200 in
                                // band (1000, 5000] at rate 0.9 gives 1080 from the band fund and
                                // 120 for the patient.
                                blnFound = true;
                                p_objYBChargeInfo.m_decZDJBSocializeMoney = decTmp * objTemp.m_decGeneralfundRate_INT;
                                p_objYBChargeInfo.m_decZDJBIndividualMoney = decTmp - p_objYBChargeInfo.m_decZDJBSocializeMoney;
                                break;
                            }
                        }

                        // When no band holds the excess, the band with the largest upper limit is
                        // used. The fund pays that limit times its rate, and the rest above the
                        // limit goes to the patient's own share. An excess of 12000 with a top
                        // band of 10000 at 0.9 gives fund 9000, individual 1000, and adds 2000 to
                        // the own share.
                        if (!blnFound)
                        {
                            p_objYBChargeInfo.m_decZDJBSocializeMoney = objMaxVO.m_decUpdateLimit_INT * objMaxVO.m_decGeneralfundRate_INT;
                            p_objYBChargeInfo.m_decZDJBIndividualMoney = objMaxVO.m_decUpdateLimit_INT - p_objYBChargeInfo.m_decZDJBSocializeMoney;
                            p_objYBChargeInfo.m_decPersonalMoney += decTmp - objMaxVO.m_decUpdateLimit_INT;
                        }
                    }

                    // Continuing the example: own share 1000 + first-pay 500 + floor 2000 +
                    // individual 1300 + band individual 120 = 4920.
                    p_objYBChargeInfo.m_decPersonalTotalMoney = p_objYBChargeInfo.m_decPersonalMoney
                        + p_objYBChargeInfo.m_decPersonalFirstMoney
                        + p_objYBChargeInfo.m_decFloorLevel_INT
                        + p_objYBChargeInfo.m_decIndividualMoney
                        + p_objYBChargeInfo.m_decZDJBIndividualMoney;
                }


            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed. The caller gets the last lngRes and a VO that
                // may be only partly filled.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                obj = null;
                p_strRegesterID = null;
            }

            return lngRes;
        }
        #endregion

        #region 社保试算
        /// <summary>
        /// 社保试算
        /// </summary>
        /// <param name="p_strRegesterID">病人主索引流水号</param>
        /// <param name="p_strDeptID">科id</param>
        /// <param name="p_objYBChargeInfo">输出亏VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID, string p_strDeptID, string p_strHjalririaID, out clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            // Follows the same steps as the other overload, except that both charge queries are
            // limited to curareaid_chr = p_strDeptID. The insurance settings are still looked up
            // by registration alone.
            p_objYBChargeInfo = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRegesterID))
            {
                return lngRes;
            }
            clsHRPTableService obj = null;
            try
            {
                string strSql = "select parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr=?";
                IDataParameter[] objParams = null;

                obj = new clsHRPTableService();

                obj.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = "3037";
                objParams[1].Value = p_strHjalririaID;
                DataTable dtb = null;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                string[] strFeeInFrmingFeeCate = null;
                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    string strParm = dtb.Rows[0][0].ToString().Trim();

                    if (!string.IsNullOrEmpty(strParm))
                    {
                        strFeeInFrmingFeeCate = strParm.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }

                p_objYBChargeInfo = new clsYBPatientChargeInfo_VO();

                // Only charges whose current area matches p_strDeptID are totalled, so the split
                // covers just that area's share of the stay.
                strSql = @"select sum(a.totalmoney_dec) totalmoney, a.invcateid_chr
  from t_opr_bih_patientcharge a
 where a.status_int = 1
   and a.pstatus_int != 0
   and a.curareaid_chr = ?
   and a.registerid_chr = ?
   and a.hjalririaid_chr=?
 group by a.invcateid_chr";

                // Parameter order follows the ? marks: area, registration, hjalriria.
                obj.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strDeptID;
                objParams[1].Value = p_strRegesterID;
                objParams[2].Value = p_strHjalririaID;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                // An area with no qualifying charges returns 0, even when the registration has
                // charges elsewhere.
                if (lngRes <= 0 || dtb == null || dtb.Rows.Count <= 0)
                {
                    lngRes = 0;
                    return lngRes;
                }

                decimal.TryParse(dtb.Compute("sum(totalmoney)", "").ToString(), out p_objYBChargeInfo.m_decTotalMoney);
                if (strFeeInFrmingFeeCate != null && strFeeInFrmingFeeCate.Length > 0)
                {
                    string strRowFilter = "invcateid_chr = '" + strFeeInFrmingFeeCate[0] + "'";
                    for (int i = 1; i < strFeeInFrmingFeeCate.Length; i++)
                    {
                        strRowFilter += " or invcateid_chr = '" + strFeeInFrmingFeeCate[i] + "'";
                    }
                    decimal.TryParse(dtb.Compute("sum(totalmoney)", strRowFilter).ToString(), out p_objYBChargeInfo.m_decSelfCoseSureMoney);
                }

                // Same per-line query as the other overload, with the extra area condition placed
                // before the registration condition. That position sets where the area value goes
                // in the parameter array.
                strSql = @" select a.totalmoney_dec, b.ybself_scale self_scale, e.itemcharge_int
   from t_opr_bih_patientcharge a
  inner join t_bse_chargeitem b on a.chargeitemid_chr = b.itemid_chr and b.hjalririaid_chr=?
   left outer join t_aid_yb_chargeset e on b.itemid_chr = e.itemid_chr and e.hjalririaid_chr=?
  where a.status_int = 1
    and a.pstatus_int != 0
   and a.curareaid_chr = ?
    and a.registerid_chr = ?
    and a.hjalririaid_chr=?";

                // Five positional values: two hjalriria IDs for the joins, then area, registration,
                // hjalriria.
                obj.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strDeptID;
                objParams[3].Value = p_strRegesterID;
                objParams[4].Value = p_strHjalririaID;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);

                DataColumn dc1 = new DataColumn("ybmoney", typeof(decimal));
                dc1.Expression = "iif(iif(totalmoney_dec > 0, 1, -1) * totalmoney_dec > itemcharge_int, iif(totalmoney_dec > 0, 1, -1) * itemcharge_int, totalmoney_dec)";
                DataColumn dc2 = new DataColumn("cbzmoney", typeof(decimal));
                dc2.Expression = "totalmoney_dec - ybmoney";
                DataColumn dc3 = new DataColumn("ablzfmoney", typeof(decimal));
                dc3.Expression = "ybmoney * self_scale";

                dtb.Columns.Add(dc1);
                dtb.Columns.Add(dc2);
                dtb.Columns.Add(dc3);

                // The same cap and self-pay columns as the other overload are applied here, but
                // only to this area's lines.
                decimal.TryParse(dtb.Compute("sum(ablzfmoney)", "").ToString(), out p_objYBChargeInfo.m_decPersonalFirstMoney);
                p_objYBChargeInfo.m_decPersonalFirstMoney = p_objYBChargeInfo.m_decPersonalFirstMoney - p_objYBChargeInfo.m_decSelfCoseSureMoney;
                decimal.TryParse(dtb.Compute("sum(cbzmoney)", "").ToString(), out p_objYBChargeInfo.m_decPersonalBedMoney);
                p_objYBChargeInfo.m_decPersonalMoney = p_objYBChargeInfo.m_decSelfCoseSureMoney + p_objYBChargeInfo.m_decPersonalBedMoney;

                clsYBPatientSettingInfo_VO objYBPatientSetVO = null;
                clsYBZDJBSetting[] objYBZDSetVOArr = null;

                //查询医保费用设置
                lngRes = m_lngQueryYBSettingByPatientRegID(p_strRegesterID, p_strHjalririaID, out objYBPatientSetVO, out objYBZDSetVOArr);
                if (lngRes <= 0 || objYBPatientSetVO == null)
                {
                    lngRes = 0;
                    return lngRes;
                }

                p_objYBChargeInfo.m_strInHjalririaDate = objYBPatientSetVO.m_strInHjalririaDate;
                p_objYBChargeInfo.m_strOutHjalririaDate = objYBPatientSetVO.m_strOutHjalririaDate;
                // Days in hospital come from the whole registration, not the area, so the floor
                // line doubles the same way here.
                if (objYBPatientSetVO.m_intInHjalririaDays > 90)
                {
                    objYBPatientSetVO.m_decFloorLevel_INT = objYBPatientSetVO.m_decFloorLevel_INT * 2;
                }
                //应当社保统筹金 （医药总费用-个人能自付费用）
                p_objYBChargeInfo.m_decCanSocalMoney = p_objYBChargeInfo.m_decTotalMoney - p_objYBChargeInfo.m_decPersonalMoney;
                if (p_objYBChargeInfo.m_decCanSocalMoney <= objYBPatientSetVO.m_decFloorLevel_INT)
                {
                    p_objYBChargeInfo.m_decPersonalFirstMoney = p_objYBChargeInfo.m_decTotalMoney - p_objYBChargeInfo.m_decPersonalMoney;
                    p_objYBChargeInfo.m_decPersonalTotalMoney = p_objYBChargeInfo.m_decTotalMoney;
                }
                else
                {
                    p_objYBChargeInfo.m_decFloorLevel_INT = objYBPatientSetVO.m_decFloorLevel_INT;
                    decimal decTmp = p_objYBChargeInfo.m_decCanSocalMoney - p_objYBChargeInfo.m_decFloorLevel_INT - p_objYBChargeInfo.m_decPersonalFirstMoney; //统筹金总额
                    p_objYBChargeInfo.m_decSocializeMoney = decTmp * objYBPatientSetVO.m_decGeneralfundRate_INT;
                    p_objYBChargeInfo.m_decIndividualMoney = decTmp - p_objYBChargeInfo.m_decSocializeMoney;

                    //计算个人总共支付  自理费用+起付线+个人应当统核金+个人门诊大病自理
                    decTmp = objYBPatientSetVO.m_decUpperLimit_INT - objYBPatientSetVO.m_decHasSocial_INT;
                    // The amount already paid by insurance is taken for the whole registration,
                    // while the fund share comes from this area's charges only.
                    if (p_objYBChargeInfo.m_decSocializeMoney > decTmp && objYBZDSetVOArr != null && objYBZDSetVOArr.Length > 0)
                    {
                        decimal decYuStateValue = p_objYBChargeInfo.m_decSocializeMoney;//超出上限的医药费用
                        p_objYBChargeInfo.m_decSocializeMoney = decTmp;//在统筹范围内费用

                        decTmp = decYuStateValue - decTmp;
                        decimal decMax = 0;
                        clsYBZDJBSetting objMaxVO = null;
                        bool blnFound = false;

                        foreach (clsYBZDJBSetting objTemp in objYBZDSetVOArr)
                        {
                            blnFound = false;
                            if (decMax < objTemp.m_decUpdateLimit_INT)
                            {
                                decMax = objTemp.m_decUpdateLimit_INT;
                                objMaxVO = objTemp;
                            }
                            //如果超过上限的金额在某个区间之间
                            if (objTemp.m_decLowerLimit_INT < decTmp && objTemp.m_decUpdateLimit_INT >= decTmp)
                            {
                                blnFound = true;
                                p_objYBChargeInfo.m_decZDJBSocializeMoney = decTmp * objTemp.m_decGeneralfundRate_INT;
                                p_objYBChargeInfo.m_decZDJBIndividualMoney = decTmp - p_objYBChargeInfo.m_decZDJBSocializeMoney;
                                break;
                            }
                        }

                        if (!blnFound)
                        {
                            // The same top-band fallback as the other overload applies, adding the
                            // part above the largest upper limit to the own share.
                            p_objYBChargeInfo.m_decZDJBSocializeMoney = objMaxVO.m_decUpdateLimit_INT * objMaxVO.m_decGeneralfundRate_INT;
                            p_objYBChargeInfo.m_decZDJBIndividualMoney = objMaxVO.m_decUpdateLimit_INT - p_objYBChargeInfo.m_decZDJBSocializeMoney;
                            p_objYBChargeInfo.m_decPersonalMoney += decTmp - objMaxVO.m_decUpdateLimit_INT;
                        }
                    }

                    p_objYBChargeInfo.m_decPersonalTotalMoney = p_objYBChargeInfo.m_decPersonalMoney
                        + p_objYBChargeInfo.m_decPersonalFirstMoney
                        + p_objYBChargeInfo.m_decFloorLevel_INT
                        + p_objYBChargeInfo.m_decIndividualMoney
                        + p_objYBChargeInfo.m_decZDJBIndividualMoney;
                }


            }
            catch (Exception objEx)
            {
                // The error is logged and not rethrown, as in the other overload.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                obj = null;
                p_strRegesterID = null;
            }

            return lngRes;
        }
        #endregion

        #region 查询病人的医保起付比例
        /// <summary>
        /// 查询病人的医保起付比例
        /// </summary>
        /// <param name="p_strRegesterID">病人主索引号</param>
        /// <param name="p_objYBPatSetVO">输出医保设置VO</param>
        /// <param name="p_objYBZDSetVOArr">输出大病设置VO数组</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryYBSettingByPatientRegID(string p_strRegesterID, string p_strHjalririaID, out clsYBPatientSettingInfo_VO p_objYBPatSetVO, out clsYBZDJBSetting[] p_objYBZDSetVOArr)
        {
            // Both outputs stay null until rows are found. The band array stays null when there
            // are no band rows, even if the setting row was read.
            p_objYBPatSetVO = null;
            p_objYBZDSetVOArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRegesterID))
            {
                return lngRes;
            }
            clsHRPTableService obj = null;
            try
            {


                // Returns the registration joined to its detail row (the amount already paid by
                // insurance), the active year setting for its insurance type, and an optional
                // active leave record. The reference date is the leave date when pstatus_int is 3
                // and sysdate otherwise. The year setting must satisfy startdate ≤ reference <
                // enddate.
                string strSql = @"select a.registerid_chr,
       a.inpatient_dat,
       a.paytypeid_chr,
       a.ybtype_chr,
       b.insuredpaymoney_mny,
       d.floorlevel_int,
       d.generalfundrate_int,
       d.individualrate_int,
       d.upperlimit_int,
       decode(a.pstatus_int, 3, e.outhjalriria_dat, sysdate) as outpatientdate
  from t_opr_bih_register a
 inner join t_opr_bih_registerdetail b on b.registerid_chr =
                                          a.registerid_chr and b.hjalririaid_chr=?
 inner join t_aid_ybyear_setting d on d.ybtype_chr = a.ybtype_chr
                                  and d.status_int = 1 and d.hjalririaid_chr=?
  left outer join t_opr_bih_leave e on e.registerid_chr = a.registerid_chr
                                   and e.status_int = 1 and e.hjalririaid_chr=?
 where d.startdate <= decode(a.pstatus_int, 3, e.outhjalriria_dat, sysdate)
   and d.enddate > decode(a.pstatus_int, 3, e.outhjalriria_dat, sysdate)
   and a.registerid_chr = ?
   and a.hjalririaid_chr=?";

                IDataParameter[] objParams = null;

                obj = new clsHRPTableService();

                // Five values by position: three hjalriria IDs for the joins, then the
                // registration, then the hjalriria.
                obj.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strRegesterID;
                objParams[4].Value = p_strHjalririaID;
                DataTable dtb = null;
                DataRow objRow = null;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);


                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    // Only the first row is read. If several year settings match, the one chosen
                    // depends on the row order the database returns.
                    objRow = dtb.Rows[0];
                    p_objYBPatSetVO = new clsYBPatientSettingInfo_VO();

                    p_objYBPatSetVO.p_strRegisterID = objRow["registerid_chr"].ToString().Trim();

                    decimal.TryParse(objRow["insuredpaymoney_mny"].ToString(), out p_objYBPatSetVO.m_decHasSocial_INT);
                    // The VO's m_strYBType_CHR is filled from paytypeid_chr, not from the
                    // ybtype_chr column that the join uses.
                    p_objYBPatSetVO.m_strYBType_CHR = objRow["paytypeid_chr"].ToString().Trim();
                    decimal.TryParse(objRow["floorlevel_int"].ToString(), out p_objYBPatSetVO.m_decFloorLevel_INT);
                    decimal.TryParse(objRow["generalfundrate_int"].ToString(), out p_objYBPatSetVO.m_decGeneralfundRate_INT);
                    decimal.TryParse(objRow["individualrate_int"].ToString(), out p_objYBPatSetVO.m_decIndividualRate_INT);
                    decimal.TryParse(objRow["upperlimit_int"].ToString(), out p_objYBPatSetVO.m_decUpperLimit_INT);

                    DateTime inDate = Convert.ToDateTime(objRow["inpatient_dat"]);
                    DateTime outDate = Convert.ToDateTime(objRow["outpatientdate"]);

                    // TimeSpan.Days counts whole days and drops the rest. Admission at 02:00 on
                    // day 1 and discharge at 10:00 on day 4 gives 3. The trial balance compares
                    // this with 90.
                    TimeSpan ts = outDate - inDate;

                    p_objYBPatSetVO.m_intInHjalririaDays = ts.Days;
                    p_objYBPatSetVO.m_strInHjalririaDate = inDate.ToString("yyyy-MM-dd");
                    p_objYBPatSetVO.m_strOutHjalririaDate = outDate.ToString("yyyy-MM-dd");
                }
                else
                {
                    // No matching row returns -1 rather than 0. Both trial-balance overloads treat
                    // any value ≤ 0 as failure.
                    return -1;
                }

                // Reads every band row for the hjalriria with no ORDER BY. Array order follows the
                // returned row order, which decides the first match in the trial-balance loop.
                strSql = "select seqid,\r\n       lowerlimit_int,\r\n       updatelimit_int,\r\n       generalfundrate_int,\r\n       individualrate_int\r\n  from t_aid_ybzdjb_setting where hjalririaid_chr=?";

                obj.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = obj.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                // With no band rows the array stays null while lngRes carries this query's code.
                // The trial balance then skips the band split.
                if (lngRes > 0 && dtb != null && dtb.Rows.Count > 0)
                {
                    int intTmp = dtb.Rows.Count;
                    p_objYBZDSetVOArr = new clsYBZDJBSetting[intTmp];
                    clsYBZDJBSetting objZDVO = null;
                    for (int i = 0; i < intTmp; i++)
                    {
                        objZDVO = new clsYBZDJBSetting();
                        objRow = dtb.Rows[i];

                        objZDVO.m_strSEQID = objRow["seqid"].ToString().Trim();
                        decimal.TryParse(objRow["lowerlimit_int"].ToString(), out objZDVO.m_decLowerLimit_INT);
                        decimal.TryParse(objRow["updatelimit_int"].ToString(), out objZDVO.m_decUpdateLimit_INT);
                        decimal.TryParse(objRow["generalfundrate_int"].ToString(), out objZDVO.m_decGeneralfundRate_INT);
                        decimal.TryParse(objRow["individualrate_int"].ToString(), out objZDVO.m_decIndividualRate_INT);
                        p_objYBZDSetVOArr[i] = objZDVO;
                    }
                }

            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed. Outputs already assigned, such as the setting
                // VO, stay in place for the caller.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            finally
            {
                obj = null;
                p_strRegesterID = null;
            }

            return lngRes;
        }
        #endregion

    }
}
