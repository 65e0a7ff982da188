/*
 * Holds read-only lookups for inpatient medicine returns and for settlement printing. Every public
 * method first calls m_lngCheckCallPrivilege and returns -1 when that result is negative. Most
 * methods then open a clsHRPTableService, bind positional ? parameters in the order they appear in
 * the SQL, run one query into a DataTable, dispose the service and reshape the rows into out
 * values. The try-wrapped methods log exceptions through clsLogText and return whatever lngRes
 * held last. Two methods hand the work to clsBIHSPM_Svc, and each SQL text here is filtered by the
 * hjalriria id passed in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 中医这里不用事物，两个细方法为了方便事物的方法里调用
    /// </summary>
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取病人停药后的药品（中药）
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>  
        /// <param name="objTmp">退药用实体</param>
        /// <param name="p_glsPutMedDetial">退药药品明细信息</param>
        /// <param name="intSendBackCount">退药药品数量</param>  
        /// <param name="dclSendBackCount"> 退药费用项数量</param>  
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetStopPutInfo(IPrincipal p_objPrincipal, clsCurrentPutMedBase_VO objTmp,
            out List<clsCurrentPutMed_VO> p_glsPutMedDetial, int intSendBackCount, ref decimal dclSendBackCount, string p_strHjalririaID)
        {

            // Both outputs are reset first, so an early return or a caught exception leaves the
            // caller with a null list and a zero count unless a later step assigns them.
            p_glsPutMedDetial = null;
            dclSendBackCount = 0;
            //key是药品的pchargeid值是药品
            Dictionary<string, clsCurrentPutMed_VO> p_DicPutMedDetial = null;
            long lngRes = -1;
            DataTable objDT = null;
            // These defaults are only used when neither date branch below runs, that is when
            // m_blnNewOrderFlag is false and m_intPutSpan is not 0, 1 or 2. The pubdate filter
            // then admits any date.
            DateTime datStart = DateTime.MinValue;
            DateTime datEnd = DateTime.MaxValue;

            // A negative privilege result returns -1 before any database work.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetStopPutInfo");

            if (lngRes < 0) return -1;
            try
            {
                clsHRPTableService objServ = null;
                IDataParameter[] objPar = null;
                // Only original charge rows are read (pchargeidorg_chr is null), for one order and
                // one hjalriria. The decode columns are null for non-drug rows (putmedicineflag_int
                // = 0), so isput, putid, putdate and dosage are null there.
                string strSQL = @"select   b.pchargeid_chr, b.amount_dec, b.orderexecid_chr, b.chargeactive_dat,
                                           b.chargeitemname_chr, b.putmedicineflag_int, b.chargeitemid_chr,
                                           decode(b.putmedicineflag_int, 1, ta.isput_int, 0, null) as isput,
                                           decode(b.putmedicineflag_int, 1, ta.putmeddetailid_chr, 0, null) as putid,
                                           decode(b.putmedicineflag_int, 1, ta.pubdate_dat, 0, null) as putdate,
                                           decode(b.putmedicineflag_int, 1, a.dosage_dec, 0, null) as dosage
                                      from t_opr_bih_patientcharge b, 
                                           t_bih_opr_putmeddetail ta,
                                           t_opr_bih_order a
                                     where b.orderexecid_chr(+) = ta.orderexecid_chr
                                       and b.orderid_chr = a.orderid_chr
                                       and b.pchargeidorg_chr is null
                                       and ta.isrecruit_int = 0
                                       and ta.repare_int = 0
                                       and ta.status_int = 1
                                       and (ta.pubdate_dat between ? and ?)
                                       and b.orderid_chr = ? and b.hjalririaid_chr(+)=? and ta.hjalririaid_chr=? and a.hjalririaid_chr=?";
                string strTemp = "";
                int intTemp = 0;
                clsCurrentPutMed_VO p_Tmp = null;
                objServ = new clsHRPTableService();
                objServ.CreateDatabaseParameter(6, out objPar);
                // Picks a one-day window for ta.pubdate_dat. A new order, or m_intPutSpan 1 or 2,
                // uses the day of m_dtmFinishDat, while span 0 uses the day before it. For
                // example, a finish time at 15:30 on day D gives D 00:00:00 to D 23:59:59 for a
                // new order, and D-1 00:00:00 to D-1 23:59:59 for span 0.
                if (objTmp.m_blnNewOrderFlag)
                {
                    // Formatting to "yyyy-MM-dd" and appending a fixed time drops the time of day
                    // from the finish date before it is parsed back.
                    datStart = DateTime.Parse(objTmp.m_dtmFinishDat.ToString("yyyy-MM-dd") + " " + "00:00:00");
                    datEnd = DateTime.Parse(datStart.ToString("yyyy-MM-dd") + " " + "23:59:59");
                }
                else
                {
                    if (objTmp.m_intPutSpan == 0)
                    {
                        datStart = DateTime.Parse(objTmp.m_dtmFinishDat.AddDays(-1).ToString("yyyy-MM-dd") + " " + "00:00:00");
                        datEnd = DateTime.Parse(datStart.ToString("yyyy-MM-dd") + " " + "23:59:59");
                    }
                    else if (objTmp.m_intPutSpan == 1 || objTmp.m_intPutSpan == 2)
                    {
                        datStart = DateTime.Parse(objTmp.m_dtmFinishDat.ToString("yyyy-MM-dd") + " " + "00:00:00");
                        datEnd = DateTime.Parse(datStart.ToString("yyyy-MM-dd") + " " + "23:59:59");
                    }
                }
                // The values follow the order of the ? marks: start, end, order id, then the
                // hjalriria id three times for tables b, ta and a.
                objPar[0].Value = datStart;
                objPar[1].Value = datEnd;
                objPar[2].Value = objTmp.m_strOrderID;
                objPar[0].DbType = DbType.DateTime;
                objPar[1].DbType = DbType.DateTime;
                objPar[2].Value = objTmp.m_strOrderID;
                objPar[3].Value = p_strHjalririaID;
                objPar[4].Value = p_strHjalririaID;
                objPar[5].Value = p_strHjalririaID;
                lngRes = objServ.lngGetDataTableWithParameters(strSQL, out objDT, objPar);
                objServ.Dispose();
                objServ = null;
                // Sorting by chargeactive_dat and then putmedicineflag_int descending puts drug
                // rows (flag 1) ahead of non-drug rows at the same time. ToTable is needed because
                // Rows[i] reads the table's own order and ignores the view.
                objDT.DefaultView.Sort = "chargeactive_dat, putmedicineflag_int desc";
                objDT = objDT.DefaultView.ToTable();
                intTemp = objDT.Rows.Count;
                StringBuilder sbfPchargeid = null;
                DataRow row = null;
                p_DicPutMedDetial = new Dictionary<string, clsCurrentPutMed_VO>();
                List<clsCurrentPutMed_VO> gLsPutMedDetial = new List<clsCurrentPutMed_VO>();

                DataTable objTb = null;
                // With no matching charges the list stays null and the query's own result code is
                // returned.
                if (intTemp < 1)
                {
                    p_glsPutMedDetial = null;
                    return lngRes;
                }
                sbfPchargeid = new StringBuilder((22 * intTemp));
                List<string> lstPchargeid = new List<string>(intTemp);
                // Each original charge row becomes one clsCurrentPutMed_VO. It copies the
                // order-level fields from objTmp and the charge fields from the row.
                for (int i = 0; i < intTemp; i++)
                {
                    p_Tmp = new clsCurrentPutMed_VO();
                    row = objDT.Rows[i];
                    p_Tmp.m_blnNewOrderFlag = objTmp.m_blnNewOrderFlag;
                    p_Tmp.m_dtmFinishDat = objTmp.m_dtmFinishDat;
                    p_Tmp.m_dtmStartDat = objTmp.m_dtmStartDat;
                    p_Tmp.m_intPutSpan = objTmp.m_intPutSpan;
                    p_Tmp.m_strOrderID = objTmp.m_strOrderID;
                    p_Tmp.m_dclAmount = decimal.Parse(row["amount_dec"].ToString());
                    p_Tmp.m_strPChargeID = row["pchargeid_chr"].ToString();
                    p_Tmp.m_strPutmeddetailID = row["putid"].ToString(); ;
                    // A null isput, which covers every row whose putmedicineflag_int is not 1, is
                    // stored as -2. This keeps it apart from real isput values.
                    if (row["isput"] == DBNull.Value)
                    {
                        p_Tmp.m_intIsPut = -2;
                    }
                    else
                    {
                        p_Tmp.m_intIsPut = int.Parse(row["isput"].ToString());
                    }
                    // Only a dispensed drug row reaches this branch, since isput is non-null only
                    // when the flag is 1. The count is intSendBackCount times the order dosage,
                    // divided by the charge item's dosage_dec, rounded up. For example, 3 × 10 / 4
                    // = 7.5 becomes 8. Each such row overwrites dclSendBackCount, so the value
                    // returned is the one from the last dispensed row in sorted order.
                    if (p_Tmp.m_intIsPut == 1)
                    {
                        //已经发药则计算返药数
                        strTemp = "select t.dosage_dec from t_bse_chargeitem t where t.itemid_chr = ?";
                        decimal dclPutAmount = Convert.ToDecimal(row["dosage"].ToString());
                        objServ = new clsHRPTableService();
                        objServ.CreateDatabaseParameter(1, out objPar);
                        objPar[0].Value = row["chargeitemid_chr"].ToString();
                        lngRes = objServ.lngGetDataTableWithParameters(strTemp, out objTb, objPar);
                        objServ.Dispose();
                        objServ = null;
                        // Only the first row of the charge-item lookup is read. A dosage_dec of
                        // zero makes the decimal division throw DivideByZeroException, which the
                        // outer catch logs.
                        decimal dclRefundDosage = Convert.ToDecimal(objTb.Rows[0]["dosage_dec"]);
                        dclSendBackCount = Convert.ToDecimal(System.Math.Ceiling(System.Convert.ToDouble((intSendBackCount * dclPutAmount / dclRefundDosage))));
                    }
                    // A dispensed time is rendered with a 24-hour pattern, and no dispense record
                    // gives an empty string.
                    if (row["putdate"] == DBNull.Value)
                    {
                        p_Tmp.m_strPutDate = "";
                    }
                    else
                    {
                        p_Tmp.m_strPutDate = Convert.ToDateTime(row["putdate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    p_Tmp.m_strChargeItem = row["chargeitemname_chr"].ToString();
                    p_Tmp.m_strExecOrderID = row["orderexecid_chr"].ToString();
                    p_Tmp.m_strChargeItemID = row["chargeitemid_chr"].ToString();
                    p_Tmp.m_intIsPutMed = int.Parse(row["putmedicineflag_int"].ToString());
                    // The dictionary is keyed by pchargeid_chr. A repeated id would make Add
                    // throw, which ends in the catch with the output list still null.
                    p_DicPutMedDetial.Add(row["pchargeid_chr"].ToString(), p_Tmp);
                    // The placeholder text and lstPchargeid grow together, one entry per row, so
                    // the parameter binding further down lines up with the placeholders.
                    sbfPchargeid.Append("?,");
                    lstPchargeid.Add(row["pchargeid_chr"].ToString());
                }
                // Finds active charge rows that point back to one of the originals through
                // pchargeidorg_chr. TrimEnd removes the last comma, so three rows give "?,?,?".
                strTemp = @"select  a.amount_dec, a.pchargeid_chr,a.orderid_chr,a.pchargeidorg_chr
                                         from t_opr_bih_patientcharge a
                                        where a.status_int = 1
                                          and a.pchargeidorg_chr in (" + sbfPchargeid.ToString().Trim().TrimEnd(',') + ") and a.hjalririaid_chr=?";
                objServ = new clsHRPTableService();
                // There is one parameter per charge id, in the same order as the placeholders, and
                // the hjalriria id goes last. That matches the order of ? in the text.
                objServ.CreateDatabaseParameter(lstPchargeid.Count + 1, out objPar);
                for (int j = 0; j < lstPchargeid.Count; j++)
                {
                    objPar[j].Value = lstPchargeid[j];
                }
                objPar[lstPchargeid.Count].Value = p_strHjalririaID;
                // objDT now holds the child rows, and the first result table is no longer
                // referenced.
                lngRes = objServ.lngGetDataTableWithParameters(strTemp, out objDT, objPar);
                objServ.Dispose();
                objServ = null;
                intTemp = objDT.Rows.Count;
                if (intTemp > 0)
                {
                    for (int i = 0; i < intTemp; i++)
                    {
                        row = objDT.Rows[i];
                        // Each child amount is added to m_dclPatchAmount of its original. Children
                        // of original P with amounts 2 and 1 add 3 to P's entry. A child whose
                        // parent id is not in the dictionary is skipped.
                        if (p_DicPutMedDetial.ContainsKey(row["pchargeidorg_chr"].ToString()))
                        {
                            p_DicPutMedDetial[row["pchargeidorg_chr"].ToString()].m_dclPatchAmount += decimal.Parse(row["amount_dec"].ToString());
                        }
                    }
                }
                // The list is built from the dictionary values, so its order follows Dictionary
                // enumeration, which the collection does not promise to match the sorted row
                // order.
                p_glsPutMedDetial = new List<clsCurrentPutMed_VO>(p_DicPutMedDetial.Values);
                p_DicPutMedDetial = null;
                objDT.Dispose();
                objDT = null;
            }
            catch (Exception obje)
            {
                // After a logged exception, lngRes still holds the result of the last query that
                // ran. p_glsPutMedDetial stays null because it is only assigned at the very end.
                string strTemp = obje.Message;

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(obje);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据医嘱执行ID检索对应的收费项目
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="DiagArr">医嘱执行ID</param>
        /// <param name="p_glsRefund">医嘱退药用实体集合</param>
        /// <param name="p_DicRefCharge">明细ID为key,值是退药总数的Map</param>
        /// <param name="p_DicRefPChargeID">明细ID集合为key,原始明细集合的ID为Map</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetFeeItemByExecID(IPrincipal p_objPrincipal, List<string> DiagArr,
            out List<clsRefundOrder_VO> p_glsRefund, out Dictionary<string, decimal> p_DicRefCharge, out Dictionary<string, List<string>> p_DicRefPChargeID, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_glsRefund = null;
            p_DicRefCharge = null;
            p_DicRefPChargeID = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemByExecID");

            if (lngRes < 0) return -1;
            // DiagArr must not be null, because this line runs before the try.
            int DiagArrCount = DiagArr.Count;

            StringBuilder sbfOrderExecID = new StringBuilder(14 * DiagArr.Count);
            int i = 0;
            // Builds one placeholder per execution id: n-1 copies of "?," and then a final "?".
            // Three ids give "?,?,?".
            for (i = 0; i < (DiagArrCount - 1); i++)
            {
                sbfOrderExecID.Append("?,");
            }
            sbfOrderExecID.Append("?");
            // Only active charge rows are read. The outer joins keep a charge whose item or
            // medicine row is missing. In that case itemcode_vchr and meddosage come back null,
            // while orderdosage always comes from the order row.
            string sSQL = @"select    a.pchargeid_chr, a.chargeitemid_chr, a.chargeitemname_chr,
                                     a.amount_dec, a.pchargeidorg_chr, a.unitprice_dec,
                                     a.putmedicineflag_int, a.create_dat, a.orderexecid_chr,a.clacarea_chr as execdeptid_chr,
                                     b.orderid_chr, d.itemcode_vchr, b.executetime_int,e.dosage_dec as orderdosage,e.recipeno2_int,f.dosage_dec as meddosage
                                from t_opr_bih_orderexecute b,
                                     t_opr_bih_patientcharge a,
                                     
                                     t_bse_chargeitem d,
                                     t_opr_bih_order  e,
                                     t_bse_medicine  f
                                   
                               where b.orderexecid_chr = a.orderexecid_chr
                                 and e.orderid_chr=b.orderid_chr
                                 and a.status_int=1
                                 and a.chargeitemid_chr = d.itemid_chr(+)
                                 and d.itemsrcid_vchr=f.medicineid_chr(+)
                                 and b.orderexecid_chr in (" + sbfOrderExecID.ToString().Trim() + @") and a.hjalririaid_chr=? 
 and b.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr=?
 and f.hjalririaid_chr(+)=?";
            try
            {
                DataTable p_table = null;
                IDataParameter[] objPar = null;
                clsHRPTableService p_Serv = new clsHRPTableService();
                // Execution ids fill the first DiagArrCount slots. The hjalriria id fills the last
                // five, for tables a, b, d, e and f in the order the ? appear.
                p_Serv.CreateDatabaseParameter(DiagArrCount + 5, out objPar);
                for (int k = 0; k < DiagArrCount; k++)
                {
                    // The ids are trimmed before binding, so surrounding spaces in the input don't
                    // stop a match.
                    objPar[k].Value = DiagArr[k].Trim();
                }
                for (int k = DiagArrCount; k < DiagArrCount + 5; k++)
                {
                    objPar[k].Value = p_strHjalririaID;
                }
                lngRes = p_Serv.lngGetDataTableWithParameters(sSQL, out p_table, objPar);
                p_Serv.Dispose();
                p_Serv = null;
                // On a query failure, and on an empty result below, all three outputs stay null.
                if (lngRes < 0)
                {
                    return lngRes;
                }
                if (p_table.Rows.Count < 1)
                {
                    return lngRes;
                }
                // Sorting by create_dat and then orderexecid_chr makes the rows, and therefore
                // p_glsRefund, follow creation order. ToTable copies the rows in that order so
                // Rows[l] sees it.
                p_table.DefaultView.Sort = "create_dat,orderexecid_chr";
                p_table = p_table.DefaultView.ToTable();
                DataRow row = null;
                List<string> tempArr = null;
                clsRefundOrder_VO VOTemp = null;
                // The list's capacity is the full row count, child rows included, which is why
                // TrimExcess runs after the loop.
                i = p_table.Rows.Count;
                p_glsRefund = new List<clsRefundOrder_VO>(i);
                p_DicRefPChargeID = new Dictionary<string, List<string>>();
                p_DicRefCharge = new Dictionary<string, decimal>();
                for (int l = 0; l < i; l++)
                {
                    row = p_table.Rows[l];
                    // A row with no pchargeidorg_chr is an original charge and becomes a
                    // clsRefundOrder_VO. Any other row is a child of that original and is
                    // aggregated into the two dictionaries instead.
                    if (row["pchargeidorg_chr"] == DBNull.Value)
                    {
                        //新的退药医嘱
                        VOTemp = new clsRefundOrder_VO();
                        VOTemp.m_dclAmount = decimal.Parse(row["amount_dec"].ToString());
                        VOTemp.m_dclUnitPrice = decimal.Parse(row["unitprice_dec"].ToString());
                        VOTemp.m_dtmCreateDate = DateTime.Parse(row["create_dat"].ToString());
                        VOTemp.m_intPutMedFlag = int.Parse(row["putmedicineflag_int"].ToString());
                        VOTemp.m_strChargeItemID = row["chargeitemid_chr"].ToString();
                        VOTemp.m_strChargeItemName = row["chargeitemname_chr"].ToString();
                        VOTemp.m_strItemCode = row["itemcode_vchr"].ToString();
                        VOTemp.m_strOrderExecID = row["orderexecid_chr"].ToString();
                        VOTemp.m_strOrderID = row["orderid_chr"].ToString();
                        VOTemp.m_strPChargeID = row["pchargeid_chr"].ToString();
                        VOTemp.m_intExecTimes = int.Parse(row["executetime_int"].ToString());
                        ///根据剂量计算次数
                        if (VOTemp.m_intPutMedFlag == 0)
                        {
                            ///非药品类费用等于0
                            VOTemp.m_dclDosAge = 0;
                        }
                        else
                        {
                            // An empty meddosage, meaning no medicine row matched, leaves
                            // m_dclDosAge at its default. Convert.ToInt32 on a decimal rounds half
                            // to even, so 3/2 = 1.5 gives 2 and 5/2 = 2.5 also gives 2.
                            if (row["meddosage"].ToString() != "")
                                VOTemp.m_dclDosAge = Convert.ToInt32(decimal.Parse(row["orderdosage"].ToString()) / decimal.Parse(row["meddosage"].ToString()));
                        }
                        // m_strInjection takes clacarea_chr, which the SQL aliases as
                        // execdeptid_chr.
                        VOTemp.m_strInjection = row["execdeptid_chr"].ToString();
                        VOTemp.m_strRecipeno2 = row["recipeno2_int"].ToString();
                        p_glsRefund.Add(VOTemp);
                    }
                    else
                    {
                        // The first child of an original creates both entries, and later children
                        // add to them. Children c1 (amount 2) and c2 (amount 3) of parent P give
                        // p_DicRefCharge[P] = 5 and p_DicRefPChargeID[P] = [c1, c2].
                        if (p_DicRefCharge.ContainsKey(row["pchargeidorg_chr"].ToString()))
                        {
                            p_DicRefCharge[row["pchargeidorg_chr"].ToString()] += decimal.Parse(row["amount_dec"].ToString());
                            p_DicRefPChargeID[row["pchargeidorg_chr"].ToString()].Add(row["pchargeid_chr"].ToString());
                        }
                        else
                        {
                            tempArr = new List<string>();
                            tempArr.Add(row["pchargeid_chr"].ToString());
                            p_DicRefPChargeID.Add(row["pchargeidorg_chr"].ToString(), tempArr);
                            p_DicRefCharge.Add(row["pchargeidorg_chr"].ToString(), decimal.Parse(row["amount_dec"].ToString()));
                        }
                    }
                }
                // Drops the spare capacity that was reserved for child rows, which were never
                // added to the list.
                p_glsRefund.TrimExcess();
                DiagArr = null;
                return lngRes;
            }
            catch (Exception obje)
            {
                // Because the dictionaries and the list are created before the loop, an exception
                // inside the loop can leave them partly filled when this path returns.
                string euu = obje.Message;
                clsLogText p_Log = new clsLogText();
                p_Log.LogError(obje);
            }
            return lngRes;
        }

        /// <summary>
        /// 查找注射科室
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strInjection">注射科室ID</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetParm(IPrincipal p_objPrincipal, out string p_strInjection, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strInjection = "";
            // Reads one system parameter by its code for the given hjalriria. Only active rows
            // count, and only the first returned row is used.
            string strSql = @"select t.parmvalue_vchr
  from t_bse_sysparm t
 where t.parmcode_chr = '3040'
   and t.status_int = 1 and t.hjalririaid_chr=?";
            clsHRPTableService p_objSrv = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetParm");

            if (lngRes < 0) return -1;
            try
            {
                DataTable p_table = null;
                IDataParameter[] objPar = null;
                p_objSrv = new clsHRPTableService();
                p_objSrv.CreateDatabaseParameter(1, out objPar);
                objPar[0].Value = p_strHjalririaID;
                lngRes = p_objSrv.lngGetDataTableWithParameters(strSql, out p_table, objPar);
                // With no parameter row the output stays an empty string.
                if (p_table.Rows.Count <= 0)
                {
                    p_strInjection = "";
                }
                else
                {
                    // The value is split on '*' and the first piece is kept after trimming, so
                    // "A*B" gives "A". A value with no '*' is returned whole.
                    string[] objTemp = p_table.Rows[0]["parmvalue_vchr"].ToString().Split('*');
                    p_strInjection = objTemp[0].ToString().Trim();
                    objTemp = null;
                }
            }
            catch (Exception obje)
            {
                string euu = obje.Message;
                clsLogText p_Log = new clsLogText();
                p_Log.LogError(obje);
            }
            finally
            {
                // The finally block disposes the service on every path, including after a logged
                // exception.
                if (p_objSrv != null)
                {
                    p_objSrv.Dispose();
                    p_objSrv = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Turns the order categories from clsBIHSPM_Svc into a dictionary keyed by
        /// m_strORDERCATEID_CHR. There is no try here, so a duplicate category id makes Add throw
        /// straight back to the caller.
        /// </summary>
        public long m_lngGetOrderCateVOArr(IPrincipal p_objPrincipal,
                                        out Dictionary<string, clsT_aid_bih_ordercate_VO> p_gDicVO, string p_strHjalririaID)
        {
            long lngRes = -1;

            p_gDicVO = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOrderCateVOArr");

            if (lngRes < 0) return -1;
            clsBIHSPM_Svc p_objSom = new clsBIHSPM_Svc();
            clsT_aid_bih_ordercate_VO[] gVOArr = null;
            lngRes = p_objSom.m_lngGetOrderCateVOArrBySPM(p_objPrincipal,null, 0, out gVOArr, p_strHjalririaID);
            // A negative result from the delegated call is returned unchanged, and p_gDicVO stays
            // null.
            if (lngRes < 0)
            {
                return lngRes;
            }
            p_objSom.Dispose();
            p_objSom = null;
            // The dictionary is sized to the returned array, which holds one entry per category.
            p_gDicVO = new Dictionary<string, clsT_aid_bih_ordercate_VO>(gVOArr.Length);
            foreach (clsT_aid_bih_ordercate_VO VO in gVOArr)
            {
                p_gDicVO.Add(VO.m_strORDERCATEID_CHR, VO);
            }
            gVOArr = null;
            return lngRes;
        }

        #region 结算打印相关服务
        /// <summary>
        /// 根据结算单号返回收费类别
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="p_strChargeNo">结算单号</param>
        /// <param name="p_strPayType">支付类型</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetPayTypeByChargeNo(IPrincipal p_objPrincipal, string p_strChargeNo,
            out string p_strPayType, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strPayType = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", 
                "m_lngGetPayTypeByChargeNo");

            if (lngRes < 0) return -1;
            try
            {
                clsHRPTableService p_objService = new clsHRPTableService();
                // Goes from the charge number to its register row through registerid_chr and reads
                // that register's pay type.
                string sSQL = @"select a.paytypeid_chr, a.registerid_chr
                                  from t_opr_bih_register a, t_opr_bih_charge b
                                 where a.registerid_chr = b.registerid_chr
                                   and b.chargeno_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? 
                                ";
                IDataParameter[] p_DataOperatorParameter = null;
                p_objService.CreateDatabaseParameter(3, out p_DataOperatorParameter);
                p_DataOperatorParameter[0].Value = p_strChargeNo;
                p_DataOperatorParameter[1].Value = p_strHjalririaID;
                p_DataOperatorParameter[2].Value = p_strHjalririaID;

                // The empty table is replaced by the one the query returns through the out
                // argument.
                DataTable p_table = new DataTable();
                lngRes = p_objService.lngGetDataTableWithParameters(sSQL, out p_table, p_DataOperatorParameter);
                p_objService.Dispose();
                p_objService = null;
                int i = p_table.Rows.Count;
                // Only the first matching row is used, and no match leaves p_strPayType empty.
                if (i > 0)
                {
                    p_strPayType = p_table.Rows[0]["paytypeid_chr"].ToString();
                }
            }
            catch (Exception obje)
            {
                string euu = obje.Message;
                clsLogText p_Log = new clsLogText();
                p_Log.LogError(obje);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据结算单号返回对应的发票号及发票金额
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="p_strChargeNo">结算单号</param>
        /// <param name="p_dtbInvoiceDate">发票号及其对应的发票金额</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetInvoiceByChargeNo(IPrincipal p_objPrincipal, string p_strChargeNo,
            out DataTable p_dtbInvoiceDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Setting an empty table before the privilege check means the caller gets a non-null
            // table even when -1 is returned.
            p_dtbInvoiceDate = new DataTable();

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                "m_lngGetInvoiceByChargeNo");

            if (lngRes < 0) return -1;
            try
            {
                clsHRPTableService p_objService = new clsHRPTableService();
                // Returns one row per invoice category and ismepay_int value, with the total and
                // account amounts summed for that charge number.
                string sSQL = @"select a.invcateid_chr as itemcatid_chr,
                                       a.ismepay_int,
                                       sum(a.totalmoney_dec) as totalsum_mny,
                                       sum(a.acctmoney_dec) as acctmoney_mny
                                  from t_opr_bih_bursarypatientcharge a
                                 where  a.chargeno_chr = ? and a.hjalririaid_chr=? 
                                 group by a.invcateid_chr, a.ismepay_int
                                ";
                IDataParameter[] p_DataOperatorParameter = null;
                p_objService.CreateDatabaseParameter(2, out p_DataOperatorParameter);
                p_DataOperatorParameter[0].Value = p_strChargeNo;
                p_DataOperatorParameter[1].Value = p_strHjalririaID;

                lngRes = p_objService.lngGetDataTableWithParameters(sSQL, out p_dtbInvoiceDate, p_DataOperatorParameter);
                p_objService.Dispose();
                p_objService = null;
            }
            catch (Exception obje)
            {
                string euu = obje.Message;
                clsLogText p_Log = new clsLogText();
                p_Log.LogError(obje);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据结算单号返回对应的发票号及发票金额-广西
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="p_strChargeNo">结算单号</param>
        /// <param name="p_dtbInvoiceDate">发票号及其对应的发票金额</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetInvoiceByChargeNo_tornevel(IPrincipal p_objPrincipal, string p_strChargeNo,
            out DataTable p_dtbInvoiceDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            // As in the method above, the out table starts empty so a privilege failure still
            // returns a non-null table.
            p_dtbInvoiceDate = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                "m_lngGetInvoiceByChargeNo_tornevel");

            if (lngRes < 0) return -1;
            try
            {
                clsHRPTableService p_objService = new clsHRPTableService();
                // Groups by invoice number and invoice category. totalsum_mny is the sum of the
                // six money columns, and acctsum_mny is a constant 0. The column set differs from
                // m_lngGetInvoiceByChargeNo, which returns ismepay_int and acctmoney_mny and has
                // no invoice number.
                string sSQL = @"select b.invoiceno_vchr,
                                       a.invcateid_chr as itemcatid_chr,
                                       sum(a.fivepercentmny_int + a.tenpercentmny_int +
                                           a.fifteentpercentmny_int + a.twentymny_int + a.overmny_int +
                                           a.overlevelmny_int) as totalsum_mny,
                                       0 as acctsum_mny
                                  from t_opr_bih_ybchargeinvoice_tornevel a, t_opr_bih_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and a.chargeno_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? 
                                 group by b.invoiceno_vchr, a.invcateid_chr";
                IDataParameter[] p_DataOperatorParameter = null;
                p_objService.CreateDatabaseParameter(3, out p_DataOperatorParameter);
                p_DataOperatorParameter[0].Value = p_strChargeNo;
                p_DataOperatorParameter[1].Value = p_strHjalririaID;
                p_DataOperatorParameter[2].Value = p_strHjalririaID;

                lngRes = p_objService.lngGetDataTableWithParameters(sSQL, out p_dtbInvoiceDate, p_DataOperatorParameter);
                p_objService.Dispose();
                p_objService = null;
            }
            catch (Exception obje)
            {
                string euu = obje.Message;
                clsLogText p_Log = new clsLogText();
                p_Log.LogError(obje);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据结算单号返回医保起付线
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="p_strChargeNo">结算单号</param>
        /// <param name="p_dtbFloor">医保起付线及自付金额</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetYBFloorLevel_tornevel(IPrincipal p_objPrincipal, string p_strChargeNo,
            out DataTable p_dtbFloor, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbFloor = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                "m_lngGetYBFloorLevel_tornevel");

            if (lngRes < 0) return -1;
            try
            {
                clsHRPTableService p_objService = new clsHRPTableService();
                // Returns the floor-level amount and, as submny, the sum of the three
                // oneselftmoney columns, with one result row per bill row for the charge number.
                string sSQL = @"select a.floorlevelmny_int,
                                       (a.oneselftmoney1_int + a.oneselftmoney2_int + a.oneselftmoney3_int) as submny
                                  from t_opr_bih_ybChargeBill_tornevel a
                                 where a.chargeno_chr = ? and a.hjalririaid_chr=? ";
                IDataParameter[] p_DataOperatorParameter = null;
                p_objService.CreateDatabaseParameter(2, out p_DataOperatorParameter);
                p_DataOperatorParameter[0].Value = p_strChargeNo;
                p_DataOperatorParameter[1].Value = p_strHjalririaID;

                lngRes = p_objService.lngGetDataTableWithParameters(sSQL, out p_dtbFloor, p_DataOperatorParameter);
                p_objService.Dispose();
                p_objService = null;
            }
            catch (Exception obje)
            {
                string euu = obje.Message;
                clsLogText p_Log = new clsLogText();
                p_Log.LogError(obje);
            }
            return lngRes;
        }

        #endregion

        /// <summary>
        /// 获取特殊医嘱类型
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="m_objSpecateVo">特殊医嘱类型</param>
        /// <param name="p_strHjalririaID">当前登录的医院代码</param>
        [AutoComplete]
        public long m_lngGetSpecorderCate(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID)
        {
            m_objSpecateVo = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                "m_lngGetSpecorderCate");

            if (lngRes < 0) return -1;
            // The service is disposed right after the delegated call. There is no try, so an
            // exception propagates to the caller and skips the Dispose.
            clsBIHSPM_Svc p_objService = new clsBIHSPM_Svc();
            lngRes = p_objService.m_strGetSpecordercateBySP(p_objPrincipal, out m_objSpecateVo, p_strHjalririaID);
            p_objService.Dispose();
            p_objService = null;
            return lngRes;
        }
    }
}
