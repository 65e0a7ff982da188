/*
 * Produces outpatient charge report tables for a pooled COM+ middle-tier class: totals by
 * collector, by fee group, by district and pay type, invoice and item lists, repeat-visit
 * patients, and health-centre workload counts. Most methods build Oracle SQL text, splice optional
 * filters and '?' placeholder lists into it with string.Format, bind positional values in the
 * exact order the '?' marks appear, and run it through clsHRPTableService. Several then fold the
 * rows into a new in-memory table, routing amounts into columns by pay-type code lists read from
 * system parameters 0038 and 9109. Each method catches and logs its own exceptions and returns a
 * long result code.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Data;
using System.Linq;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Opd_Charge_Rpt_Middle 的摘要说明
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_RptOpChargePayInStat_Sollavio : Base.MiddleTier.clsMiddleTierBase
    {

        #region 银行卡门诊收款员汇总
        /// <summary>
        /// 银行卡门诊收款员汇总
        /// </summary>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargePayIn_Sfzz_Sollavio(DateTime p_dtDate_begin, DateTime p_dtDate_end, string BALANCEEMP, out DataTable p_dtbPayIn)
        {

            // The output table is created before the try block, so the caller always receives this
            // schema, even when a query or the processing loop fails. sfyno, sfyid and sfyname
            // identify one collector; every other column is a decimal counter or amount that
            // starts at zero and is added to below.
            p_dtbPayIn = new DataTable("payin");
            p_dtbPayIn.Columns.Add("sfyno", typeof(string));
            p_dtbPayIn.Columns.Add("sfyid", typeof(string));
            p_dtbPayIn.Columns.Add("sfyname", typeof(string));
            p_dtbPayIn.Columns.Add("fps", typeof(decimal));
            p_dtbPayIn.Columns.Add("jzs", typeof(decimal));
            p_dtbPayIn.Columns.Add("cfs", typeof(decimal));
            p_dtbPayIn.Columns.Add("xj", typeof(decimal));
            p_dtbPayIn.Columns.Add("zp", typeof(decimal));
            p_dtbPayIn.Columns.Add("xyk", typeof(decimal));
            p_dtbPayIn.Columns.Add("qt", typeof(decimal));
            p_dtbPayIn.Columns.Add("jz", typeof(decimal));
            p_dtbPayIn.Columns.Add("tc", typeof(decimal));
            p_dtbPayIn.Columns.Add("gy", typeof(decimal));

            // m_lngRes holds the result code of the most recent lngGetDataTableWithParameters
            // call. Nothing after the second query changes it, so on success the method returns
            // the recipe-count query's code, not anything about the loop.
            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // The first query returns one row for each joined charge and payment pair of
                // charges with recflag_int = 1 and status_int = 1 in the receive-date range.
                // decode folds type_int 3 into 1 and 4 into 2, so the loop only has to test for
                // "2". A null collector becomes '0000000'. Rows are sorted by collector and then
                // charge number, which keeps every row of one charge adjacent; the first-row check
                // in the loop depends on that order.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select d.chargeno_chr,
                               d.paytypeid_chr,
                               d.acctsum_mny,
                               d.loveheartacctsum_mny,
                               decode(d.type_int, 3, 1, 4, 2, d.type_int) as type_int,
                               nvl(d.recemp_chr, '0000000') as recempid,
                               c.paytype_int,
                               (c.paysum_mny - c.refusum_mny) as sbmoney,
                               nvl(e.empno_chr, '') as recempno,
                               nvl(e.lastname_vchr, '未知') as recempname
                          from t_opr_charge d, t_bse_patientpaytype b, t_opr_payment c, t_bse_employee e
                         where d.paytypeid_chr = b.paytypeid_chr(+)
                           and d.chargeno_chr = c.chargeno_vchr  and d.hjalririaid_chr=b.hjalririaid_chr and d.hjalririaid_chr=c.hjalririaid_chr and d.hjalririaid_chr=e.hjalririaid_chr 
                           and d.recemp_chr = e.empid_chr(+)
                           and d.recflag_int = 1
                           and d.status_int = 1
                           and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                              {0}
                         order by d.recemp_chr, d.chargeno_chr";
                //参数
                List<string> m_lstParam = new List<string>();
                // Values are added in the same order as the '?' marks in the final SQL text: begin
                // date, end date, then the optional collector. The .NET pattern 'yyyy-MM-dd
                // HH:mm:ss' writes text in the layout the Oracle mask 'yyyy-mm-dd hh24:mi:ss'
                // reads, with a 24-hour clock on both sides.
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                string m_strWhere = string.Empty;
                // A null or empty collector means every collector: the {0} slot then receives an
                // empty string and only the two date values are bound.
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strWhere = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                // The same m_strWhere is formatted into the second query as well, so both queries
                // see identical filters and can share one list of parameter values.
                m_strSQL = string.Format(m_strSQL, m_strWhere);
                //参数
                int m_intLength = m_lstParam.Count;
                // The array is sized from the list count, so the filter branch and the value list
                // must stay in step; adding a '?' to the text without adding a value, or the
                // reverse, shifts every later binding by one position.
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //SQL
                DataTable m_dtbResult1 = null;
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult1, m_objIDataParameter);

              
                //SQL
                m_strSQL = @"select nvl(d.recemp_chr, '0000000') as recempid,
                           sum(decode(d.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as recipenum
                      from t_opr_reciperelation t, t_opr_charge d
                     where t.chargeno_chr = d.chargeno_chr
                       and d.recflag_int = 1
                       and d.status_int = 1
                       and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                           {0} 
                       group by d.recemp_chr";
                // The recipe-count query has the same '?' layout as the first one (two dates and
                // the optional collector), which is why m_lstParam and m_intLength are simply
                // bound again. Per collector it sums +1 for each recipe link of a type 1 or 3
                // charge and -1 for type 2 or 4; three links on type-1 charges and one on a type-2
                // charge give recipenum 2.
                m_strSQL = string.Format(m_strSQL, m_strWhere);
                //参数
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //SQL
                DataTable m_dtbResult2 = null;
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult2, m_objIDataParameter);

                m_service.Dispose();

                // When the first query returns nothing no output rows are built, and the caller
                // receives the empty schema created at the top of the method.
                if (m_dtbResult1 != null && m_dtbResult1.Rows.Count > 0)
                {
                    // System parameter 0038 is read as a ';'-separated list of pay-type codes;
                    // RemoveEmptyEntries drops blank entries, so a value of "A;;B;" yields the two
                    // codes A and B. In the loop, charges whose paytypeid_chr appears in this list
                    // put their account amount into tc.
                    string m_strCreditCardName = m_service.m_strGetSysParaValue("0038", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    List<string> m_lstCreditCardName = m_strCreditCardName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    // System parameter 9109 is split the same way. Its list is tested before the
                    // 0038 list in the loop, so a code present in both sends the account amount to
                    // gy, never to tc.
                    string m_strGYYHCode = m_service.m_strGetSysParaValue("9109", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    List<string> m_lstGYYH = m_strGYYHCode.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    // The default view of the output table serves as a lookup: its RowFilter is
                    // set to one collector for each input row and the first match is edited in
                    // place, because a DataRowView's Row is the table's own row, not a copy.
                    DataView m_dvwPayIn = p_dtbPayIn.DefaultView;
                    // m_lstEmp records the collector ids that already own an output row, so each
                    // trimmed collector id gets exactly one row however many input rows it has.
                    List<string> m_lstEmp = new List<string>();
                    // m_strChargeNo holds the charge number of the previous input row; comparing
                    // it with the current one tells whether the current row is the first row of
                    // its charge.
                    string m_strChargeNo = string.Empty;
                    foreach (DataRow m_dtrResult1 in m_dtbResult1.Rows)
                    {
                        // A collector row is created the first time its id appears; the number and
                        // name come from that first input row and every counter starts at zero.
                        if (!m_lstEmp.Contains(m_dtrResult1["recempid"].ToString().Trim()))
                        {
                            DataRow m_dtrPayIn = p_dtbPayIn.NewRow();
                            m_dtrPayIn.EndEdit();
                            m_dtrPayIn["sfyid"] = m_dtrResult1["recempid"].ToString().Trim();
                            m_dtrPayIn["sfyno"] = m_dtrResult1["recempno"].ToString().Trim();
                            m_dtrPayIn["sfyname"] = m_dtrResult1["recempname"].ToString().Trim();
                            m_dtrPayIn["fps"] = 0;
                            m_dtrPayIn["jzs"] = 0;
                            m_dtrPayIn["cfs"] = 0;
                            // The recipe count is set only once per collector, when its row is
                            // created, by filtering the grouped second result on recempid and
                            // adding every matching recipenum; if the second query returned
                            // nothing, cfs stays zero.
                            if (m_dtbResult2 != null && m_dtbResult2.Rows.Count > 0)
                            {
                                // The id is wrapped in single quotes in the filter expression, and
                                // DefaultView.ToTable copies only the rows that pass the filter
                                // into a new table.
                                m_dtbResult2.DefaultView.RowFilter = "recempid = '" + m_dtrResult1["recempid"].ToString().Trim() + "'";
                                DataTable m_dtbRecipe = m_dtbResult2.DefaultView.ToTable();
                                foreach (DataRow m_dtrRecipe in m_dtbRecipe.Rows)
                                {
                                    m_dtrPayIn["cfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["cfs"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrRecipe["recipenum"].ToString().Trim());
                                }
                            }
                            m_dtrPayIn["xj"] = 0;
                            m_dtrPayIn["zp"] = 0;
                            m_dtrPayIn["xyk"] = 0;
                            m_dtrPayIn["qt"] = 0;
                            m_dtrPayIn["tc"] = 0;
                            m_dtrPayIn["jz"] = 0;
                            m_dtrPayIn["gy"] = 0;
                            p_dtbPayIn.Rows.Add(m_dtrPayIn);
                            m_lstEmp.Add(m_dtrResult1["recempid"].ToString().Trim());
                        }
                        // Every input row, including the one that just created the collector row,
                        // finds that row again through the filtered view before adding amounts to
                        // it.
                        m_dvwPayIn.RowFilter = "sfyid = '" + m_dtrResult1["recempid"].ToString().Trim() + "'";
                        if (m_dvwPayIn.Count > 0)
                        {
                            DataRow m_dtrPayIn = m_dvwPayIn[0].Row;

                            // The payment amount sbmoney (paid minus refunded) goes to one column
                            // chosen by the payment's paytype_int: 0 to xj, 1 to xyk, 2 to zp, and
                            // any other value, a null one included, to qt. This runs for every
                            // input row, so a charge paid in two parts adds both parts.
                            switch (m_dtrResult1["paytype_int"].ToString().Trim())
                            {
                                case "0":
                                    m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["xj"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                case "1":
                                    m_dtrPayIn["xyk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["xyk"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                case "2":
                                    m_dtrPayIn["zp"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["zp"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                default:
                                    m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["qt"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                            }

                            //处理充值金额一行记录，跳过刷卡一行记录
                            bool m_blnFlag = m_strChargeNo == string.Empty || m_strChargeNo != m_dtrResult1["chargeno_chr"].ToString().Trim();
                            // m_blnFlag is true only on the first row of each charge number.
                            // Account amounts, account counts and invoice counts inside this block
                            // are added once per charge even when the payment join repeats the
                            // charge over several rows: with rows C1, C1, C2 the block runs for
                            // the first C1 and for C2.
                            if (m_blnFlag)
                            {
                                //增加处理公医消费记录不计入记账卡
                                if (m_lstGYYH.Contains(m_dtrResult1["paytypeid_chr"].ToString().Trim()))
                                {
                                    // A charge whose pay type is in the 9109 list adds its
                                    // acctsum_mny to gy; it still moves the jzs count, but adds
                                    // nothing to jz or tc.
                                    m_dtrPayIn["gy"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["gy"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());

                                    decimal m_decAccsum = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());
                                    // jzs counts charges that carry a non-zero account amount: it
                                    // drops by one for type "2" (after the decode, original types
                                    // 2 and 4) and rises by one otherwise. A zero amount leaves it
                                    // unchanged.
                                    if (m_decAccsum != 0)
                                    {
                                        if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) - 1;
                                        }
                                        else
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) + 1;
                                        }
                                    }
                                }
                                else if (m_lstCreditCardName.Contains(m_dtrResult1["paytypeid_chr"].ToString().Trim()))
                                {
                                    //统筹金额处理
                                    m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["tc"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());


                                }
                                else
                                {
                                    //记账卡总金额
                                    decimal m_decAccsum = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());
                                    // Pay types in neither list add their account amount to jz and
                                    // move jzs as above; the 0038 branch only adds to tc and never
                                    // changes jzs.
                                    m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jz"].ToString().Trim())
                                        + m_decAccsum;
                                    if (m_decAccsum != 0)
                                    {
                                        if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) - 1;
                                        }
                                        else
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) + 1;
                                        }
                                    }
                                }

                                //发票数处理
                                if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                {
                                    // fps moves by one per charge, down for type "2" and up for
                                    // every other type, so one type-1 charge and one type-2 charge
                                    // in the same range net to zero.
                                    m_dtrPayIn["fps"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["fps"].ToString().Trim()) - 1;
                                }
                                else
                                {
                                    m_dtrPayIn["fps"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["fps"].ToString().Trim()) + 1;
                                }
                            }
                            //特殊逻辑，优惠金额都记入其他处理
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["qt"].ToString().Trim())
                                + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["loveheartacctsum_mny"].ToString().Trim());
                        }
                        // The loveheartacctsum_mny amount above is added to qt on every input row,
                        // outside the first-row check; only after all additions is the marker set
                        // to this row's charge number for the next comparison.
                        m_strChargeNo = m_dtrResult1["chargeno_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any exception is logged and not rethrown; the method returns the last stored
                // result code and whatever rows the output table had gained so far. Because
                // nothing escapes, the [AutoComplete] method always returns normally to COM+.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                // Only the reference is cleared here; Dispose is called inside the try block.
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 银行卡门诊收费类别汇总
        /// <summary>
        /// 银行卡门诊收费类别汇总
        /// </summary>
        /// <param name="p_strRptId">报表ID</param>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargePayIn_Sfc_Sollavio(string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end, string BALANCEEMP, out DataTable p_dtbPayIn)
        {
            // This method hands the query's table straight to the caller, so p_dtbPayIn stays null
            // unless the query call fills it.
            p_dtbPayIn = null;

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // The query sums fee lines per item category (x), joins account totals per
                // category from t_opr_chargecat_plus (y), and maps categories to report groups of
                // p_strRptId (s). Categories without a group fall into '未定义', and rows with tolfee
                // 0 are dropped. zf is what remains after gffee, ybfee, yhfee and gyfee: tolfee
                // 200, gffee 50, ybfee 30, yhfee 10 and gyfee 0 give zf 110.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select  nvl(s.groupname_chr, '未定义') as fpflname,
                                   sum(nvl(t.tolfee, 0) - nvl(t.gffee, 0) - nvl(t.ybfee, 0) - nvl(t.yhfee, 0) - nvl(t.gyfee, 0)) as zf,
                                   sum(nvl(t.gffee, 0)) as jz,
                                   sum(nvl(t.ybfee, 0)) as tc,
                                   sum(nvl(t.yhfee, 0)) as qt,
                                   sum(nvl(t.gyfee, 0)) as gy
                              from (select x.itemcatid_chr,
                                           x.tolfee,
                                           x.tolfee - y.gffee - x.ybfee - x.yhfee-x.gyfee as sbfee,
                                           y.gffee,
                                           x.ybfee,
                                           x.yhfee,
                                           x.gyfee
                                      from (select x1.itemcatid_chr,
                                                   sum(x1.tolfee) as tolfee,
                                                   sum(x1.sbfee) as sbfee,
                                                   sum(x1.ybfee) as ybfee,
                                                   sum(x1.yhfee) as yhfee,
                                                   sum(x1.gyfee) as gyfee
                                              from (select f.itemcatid_chr,
                                                           sum(f.tolfee_mny) as tolfee,
                                                           sum(f.sbsum_mny) as sbfee,
                                                           sum(case
                                                                 when d.paytypeid_chr in ({0}) then
                                                                  f.tolfee_mny - f.sbsum_mny -
                                                                  f.loveheartacctsum_mny
                                                                 else
                                                                  0
                                                               end) as ybfee,
                                                           sum(case
                                                                 when d.paytypeid_chr in ({3}) then
                                                                  f.tolfee_mny - f.sbsum_mny -
                                                                  f.loveheartacctsum_mny
                                                                 else
                                                                  0
                                                               end) as gyfee,
                                                           sum(nvl(f.loveheartacctsum_mny, 0)) as yhfee
                                                      from t_opr_charge d, t_opr_outpatientrecipesumde f
                                                     where d.chargeno_chr = f.chargeno_chr
                                                       and d.recflag_int = 1
                                                       and d.recdate_dat between
                                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                    {1}
                                                     group by d.paytypeid_chr, f.itemcatid_chr) x1
                                             group by x1.itemcatid_chr) x,
                                           (select g.itemcatid_chr, sum(g.acctsum_mny) as gffee
                                              from t_opr_charge d, t_opr_chargecat_plus g
                                             where d.chargeno_chr = g.chargeno_chr
                                               and d.recflag_int = 1
                                               and d.status_int = 1
                                               and d.recdate_dat between
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                                                    {2}
                                             group by g.itemcatid_chr) y
                                     where x.itemcatid_chr = y.itemcatid_chr(+)) t,
                               (select a.groupid_chr, a.groupname_chr, b.typeid_chr
                                  from t_aid_rpt_gop_def a, t_aid_rpt_gop_rla b
                                 where a.rptid_chr = b.rptid_chr(+)
                                   and a.groupid_chr = b.groupid_chr(+)
                                   and a.rptid_chr = ?) s
                             where t.itemcatid_chr = s.typeid_chr(+)
                               and tolfee <> 0
                             group by s.groupid_chr, s.groupname_chr
                             order by s.groupid_chr";
                //参数
                List<string> m_lstParam = new List<string>();
                // These four strings fill the slots {0} to {3}. {1} and {2} are separate because
                // the collector filter appears in both the x1 and the y subquery, and each
                // occurrence needs its own bound value.
                string m_strPayTypeCode = string.Empty;
                string m_strWhere1 = string.Empty;
                string m_strWhere2 = string.Empty;
                string m_strWhere3 = string.Empty;
                string m_strWhere4 = string.Empty;
                //医保收费方式
                string m_strCreditCardName = m_service.m_strGetSysParaValue("0038", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                List<string> m_lstCreditCardName = m_strCreditCardName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                //公医收费方式
                string m_strGYYHCode = m_service.m_strGetSysParaValue("9109", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                List<string> m_lstGYYH = m_strGYYHCode.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                // Each code appends " ?, " and one value. For two codes the text is " ?,  ?, ";
                // Trim gives "?,  ?," and TrimEnd(',') gives "?,  ?", a valid in-list body.
                foreach (string m_strCreditCardCode in m_lstCreditCardName)
                {
                    m_strPayTypeCode = m_strCreditCardCode;
                    m_strWhere1 += " ?, ";
                    m_lstParam.Add(m_strPayTypeCode);
                }
                string m_strTemp1 = m_strWhere1.Trim();
                m_strWhere1 = m_strTemp1.TrimEnd(new char[] { ',' });
                // With no codes the slot becomes '' so "in ('')" is still valid SQL, and no value
                // is added to the list.
                if (m_strWhere1 == string.Empty)
                {
                    m_strWhere1 = "''";
                }
                // The 9109 codes are appended right after the 0038 codes because in the SQL text
                // the {3} list (gyfee) comes after the {0} list (ybfee) and before the first date
                // pair.
                foreach (string m_strGYYH in m_lstGYYH)
                {
                    m_strPayTypeCode = m_strGYYH;
                    m_strWhere4 += " ?, ";
                    m_lstParam.Add(m_strPayTypeCode);
                }
                string m_strTemp2 = m_strWhere4.Trim();
                m_strWhere4 = m_strTemp2.TrimEnd(new char[] { ',' });
                if (m_strWhere4 == string.Empty)
                {
                    m_strWhere4 = "''";
                }
                // The remaining values follow the '?' order in the text: x1 dates and optional
                // collector, y dates and optional collector, then the report id used by subquery
                // s. The complete order is 0038 codes, 9109 codes, date, date, [collector], date,
                // date, [collector], report id.
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strWhere2 = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strWhere3 = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                m_lstParam.Add(p_strRptId);
                // Format argument order here is {0} = 0038 list, {1} = x1 filter, {2} = y filter,
                // {3} = 9109 list, which differs from the order values were added; only the
                // position of each '?' in the finished text decides which value it receives.
                m_strSQL = string.Format(m_strSQL, m_strWhere1, m_strWhere2, m_strWhere3, m_strWhere4);
                //参数
                int m_intLength = m_lstParam.Count;
                // With n codes in 0038, m codes in 9109 and a collector given, the array holds n +
                // m + 7 values; without a collector it holds n + m + 5.
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref p_dtbPayIn, m_objIDataParameter);

                // The query's table is returned unchanged; no totals rows are added in this
                // report.
                m_service.Dispose();
            }
            catch (Exception objEx)
            {
                // As elsewhere, the exception is logged and m_lngRes keeps the value it had before
                // the failure.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 银行卡门诊挂费类别汇总
        /// <summary>
        /// 银行卡门诊挂费类别汇总
        /// </summary>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="strDistrict">区域</param>
        /// <param name="p_lstGfPayType">收费方式列表</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargePayIn_Gf_Sollavio(DateTime p_dtDate_begin, DateTime p_dtDate_end, string BALANCEEMP, string strDistrict, List<string> p_lstGfPayType, out DataTable p_dtbPayIn)
        {

            // Rows in this report are keyed by the district and pay-type name text (dddd) rather
            // than by collector; sfid stores the pay-type id of the first input row seen for each
            // key.
            p_dtbPayIn = new DataTable("payin_gf");
            p_dtbPayIn.Columns.Add("sfid", typeof(string));
            p_dtbPayIn.Columns.Add("sfname", typeof(string));
            p_dtbPayIn.Columns.Add("fps", typeof(decimal));
            p_dtbPayIn.Columns.Add("jzs", typeof(decimal));
            p_dtbPayIn.Columns.Add("cfs", typeof(decimal));
            p_dtbPayIn.Columns.Add("xj", typeof(decimal));
            p_dtbPayIn.Columns.Add("zp", typeof(decimal));
            p_dtbPayIn.Columns.Add("xyk", typeof(decimal));
            p_dtbPayIn.Columns.Add("qt", typeof(decimal));
            p_dtbPayIn.Columns.Add("jz", typeof(decimal));
            p_dtbPayIn.Columns.Add("tc", typeof(decimal));

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // The first query joins charge, pay type, payment, employee and patient, filters
                // on operdate_dat rather than recdate_dat, and keeps only pay types in
                // p_lstGfPayType. dddd joins the patient's district to the pay-type name; Oracle's
                // || treats a null side as empty, so a missing district leaves just the name. A
                // null pay-type id becomes '0000'.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select d.chargeno_chr,
                               nvl(d.paytypeid_chr, '0000') as paytypeid_chr,f.district_vchr||b.paytypename_vchr as dddd,
                               d.acctsum_mny,
                               d.loveheartacctsum_mny,
                               decode(d.type_int, 3, 1, 4, 2, d.type_int) as type_int,
                               c.paytype_int,
                               (c.paysum_mny - c.refusum_mny) as sbmoney,
                               nvl(b.paytypename_vchr, '未知') as paytypename_vchr
                          from t_opr_charge d, t_bse_patientpaytype b, t_opr_payment c, t_bse_employee e,t_bse_patient f
                         where d.paytypeid_chr = b.paytypeid_chr(+)
                           and d.chargeno_chr = c.chargeno_vchr
                           and d.patientid_chr = f.patientid_chr
                           and d.recemp_chr = e.empid_chr(+)
                           and d.recflag_int = 1
                           and d.status_int = 1
                           and d.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and d.paytypeid_chr in ({0})
                              {1}
                              {2}
                         order by d.recemp_chr, d.chargeno_chr";
                //参数
                List<string> m_lstParam = new List<string>();
                // Values follow the '?' order of the first query: the two dates, the pay-type
                // codes, the optional collector, then the optional district.
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                string m_strTemp1 = string.Empty;
                string m_strTemp2 = string.Empty;
                string m_strTemp3 = string.Empty;
                // p_lstGfPayType is read without a null check, so callers must pass a list; an
                // empty list produces "in ('')" and binds no codes.
                if (p_lstGfPayType.Count > 0)
                {
                    foreach (string p_strPayType in p_lstGfPayType)
                    {
                        m_strTemp1 += " ?, ";
                        m_lstParam.Add(p_strPayType);
                    }
                    m_strTemp1 = m_strTemp1.Trim().TrimEnd(new char[] { ',' });
                }
                else
                {
                    m_strTemp1 = "''";
                }
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strTemp2 = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                // m_blnIsUsed records that the district value was added last to m_lstParam, so the
                // second query can leave it out.
                bool m_blnIsUsed = false;
                if (!string.IsNullOrEmpty(strDistrict))
                {
                    m_blnIsUsed = true;
                    m_strTemp3 = " and f.district_vchr = ? ";
                    m_lstParam.Add(strDistrict);
                }
                // Only the first query has the {2} district slot; the second query's text has just
                // {0} and {1}.
                m_strSQL = string.Format(m_strSQL, m_strTemp1, m_strTemp2, m_strTemp3);
                //参数
                int m_intLength = m_lstParam.Count;
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //SQL
                DataTable m_dtbResult1 = null;
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult1, m_objIDataParameter);

                //SQL
                m_strSQL = @"select d.chargeno_chr,
                           sum(decode(d.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as recipenum
                      from t_opr_reciperelation t, t_opr_charge d
                     where t.chargeno_chr = d.chargeno_chr
                       and d.recflag_int = 1
                       and d.status_int = 1
                       and d.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                           and d.paytypeid_chr in ({0})
                           {1} 
                       group by d.chargeno_chr";
                // This recipe query groups counts by charge number, not by collector, so the loop
                // below adds them charge by charge.
                m_strSQL = string.Format(m_strSQL, m_strTemp1, m_strTemp2);
                // The second query has the dates, the pay-type list and the collector in the same
                // positions as the first but no district filter. The district value is the last
                // entry of m_lstParam, so lowering the count by one binds exactly the leading
                // values: with three codes, a collector and a district the first query binds 7
                // values and this one 6.
                if (m_blnIsUsed)
                {
                    m_intLength -= 1;
                }
                //参数
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //SQL
                DataTable m_dtbResult2 = null;
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult2, m_objIDataParameter);

                m_service.Dispose();

                // The processing mirrors the collector report but groups by dddd and reads only
                // the 0038 list; this report has no gy column and no 9109 routing.
                if (m_dtbResult1 != null && m_dtbResult1.Rows.Count > 0)
                {
                    string m_strCreditCardName = m_service.m_strGetSysParaValue("0038", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    List<string> m_lstCreditCardName = m_strCreditCardName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    DataView m_dvwPayIn = p_dtbPayIn.DefaultView;
                    List<string> m_lstEmp = new List<string>();
                    string m_strChargeNo = string.Empty;
                    foreach (DataRow m_dtrResult1 in m_dtbResult1.Rows)
                    {
                        // A new output row is created for each distinct trimmed dddd value, with
                        // every counter starting at zero.
                        if (!m_lstEmp.Contains(m_dtrResult1["dddd"].ToString().Trim()))
                        {
                            DataRow m_dtrPayIn = p_dtbPayIn.NewRow();
                            m_dtrPayIn.EndEdit();
                            m_dtrPayIn["sfid"] = m_dtrResult1["paytypeid_chr"].ToString().Trim();
                            m_dtrPayIn["sfname"] = m_dtrResult1["dddd"].ToString().Trim();
                            m_dtrPayIn["fps"] = 0;
                            m_dtrPayIn["jzs"] = 0;
                            m_dtrPayIn["cfs"] = 0;
                            m_dtrPayIn["xj"] = 0;
                            m_dtrPayIn["zp"] = 0;
                            m_dtrPayIn["xyk"] = 0;
                            m_dtrPayIn["qt"] = 0;
                            m_dtrPayIn["tc"] = 0;
                            m_dtrPayIn["jz"] = 0;
                            p_dtbPayIn.Rows.Add(m_dtrPayIn);
                            m_lstEmp.Add(m_dtrResult1["dddd"].ToString().Trim());
                        }
                        // The key text goes inside single quotes in the filter expression, so the
                        // lookup matches the trimmed dddd text exactly.
                        m_dvwPayIn.RowFilter = "sfname = '" + m_dtrResult1["dddd"].ToString().Trim() + "'";
                        if (m_dvwPayIn.Count > 0)
                        {
                            DataRow m_dtrPayIn = m_dvwPayIn[0].Row;

                            // Payment amounts are routed by paytype_int exactly as in the
                            // collector report and are added on every row of a charge.
                            switch (m_dtrResult1["paytype_int"].ToString().Trim())
                            {
                                case "0":
                                    m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["xj"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                case "1":
                                    m_dtrPayIn["xyk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["xyk"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                case "2":
                                    m_dtrPayIn["zp"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["zp"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                default:
                                    m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["qt"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                            }

                            //处理充值金额一行记录，跳过刷卡一行记录
                            bool m_blnFlag = m_strChargeNo == string.Empty || m_strChargeNo != m_dtrResult1["chargeno_chr"].ToString().Trim();
                            // On the first row of a charge its account amount is added once, to tc
                            // for 0038 pay types or to jz otherwise, together with one invoice
                            // step and the charge's recipe count.
                            if (m_blnFlag)
                            {
                                //统筹金额处理
                                if (m_lstCreditCardName.Contains(m_dtrResult1["paytypeid_chr"].ToString().Trim()))
                                {
                                    m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["tc"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());
                                }
                                else
                                {
                                    //记账卡总金额
                                    decimal m_decAccsum = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());
                                    m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jz"].ToString().Trim())
                                        + m_decAccsum;
                                    if (m_decAccsum != 0)
                                    {
                                        if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) - 1;
                                        }
                                        else
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) + 1;
                                        }
                                    }
                                }

                                //发票数处理
                                if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                {
                                    m_dtrPayIn["fps"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["fps"].ToString().Trim()) - 1;
                                }
                                else
                                {
                                    m_dtrPayIn["fps"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["fps"].ToString().Trim()) + 1;
                                }
                                // The recipe count is looked up by this charge number in the
                                // grouped second result and added only on the charge's first row,
                                // so a charge spread over several payment rows is counted once.
                                if (m_dtbResult2 != null && m_dtbResult2.Rows.Count > 0)
                                {
                                    m_dtbResult2.DefaultView.RowFilter = "chargeno_chr = '" + m_dtrResult1["chargeno_chr"].ToString().Trim() + "'";
                                    foreach (DataRowView m_dtrvRecipe in m_dtbResult2.DefaultView)
                                    {
                                        m_dtrPayIn["cfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["cfs"].ToString().Trim())
                                            + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrvRecipe["recipenum"].ToString().Trim());
                                    }
                                }
                            }
                            //特殊逻辑，优惠金额都记入其他处理
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["qt"].ToString().Trim())
                                + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["loveheartacctsum_mny"].ToString().Trim());
                        }
                        // The marker compares charge numbers along the whole sorted result; since
                        // rows are ordered by collector and then charge, all rows of one charge
                        // arrive together regardless of which dddd group they belong to.
                        m_strChargeNo = m_dtrResult1["chargeno_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed; the caller may receive a partly filled table
                // together with the last result code.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 银行卡门诊收费员收入汇总
        /// <summary>
        /// 银行卡门诊收费员收入汇总
        /// </summary>
        /// <param name="p_strRptId">报表ID</param>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargePayIn_Sfy_Sollavio(string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end, string BALANCEEMP, out DataTable p_dtbPayIn)
        {

            // The output has one row per report group plus four total rows. zf, jz, tc and qt
            // split the fees; xj, yhk and qtfs split the paid amount by payment type.
            p_dtbPayIn = new DataTable("payin_sfy");
            p_dtbPayIn.Columns.Add("fpflname", typeof(string));
            p_dtbPayIn.Columns.Add("zf", typeof(decimal));
            p_dtbPayIn.Columns.Add("jz", typeof(decimal));
            p_dtbPayIn.Columns.Add("tc", typeof(decimal));
            p_dtbPayIn.Columns.Add("qt", typeof(decimal));
            p_dtbPayIn.Columns.Add("xj", typeof(decimal));
            p_dtbPayIn.Columns.Add("yhk", typeof(decimal));
            p_dtbPayIn.Columns.Add("qtfs", typeof(decimal));

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // The query keeps the raw charge type_int (no decode), so types 3 and 4 stay
                // distinct for the totals below. In x, jz is what remains of tolfee after sbfee,
                // ybfee and yhfee, and zf removes jz, ybfee and yhfee from tolfee, which equals
                // sbfee: tolfee 100, sbfee 60, ybfee 30 and yhfee 5 give jz 5 and zf 60. xj, yhk
                // and qt split sbsum_mny by payment type 0, 1 and any other value.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select nvl(s.groupid_chr, 'null') fpflid,
                               nvl(s.groupname_chr, '未定义') as fpflname,
                               x.type_int,
                               sum(nvl(x.tolfee, 0) - nvl(x.jz, 0) - nvl(x.ybfee, 0) -
                                   nvl(x.yhfee, 0)) as zf,
                               sum(nvl(x.jz, 0)) as jz,
                               sum(nvl(x.ybfee, 0)) as tc,
                               sum(nvl(x.xj, 0)) as xj,
                               sum(nvl(x.yhk, 0)) as yhk,
                               sum(nvl(x.qt, 0)) as qtfs,
                               sum(nvl(x.yhfee, 0)) as qt
                          from (select x1.itemcatid_chr,
                                               x1.type_int,
                                               sum(x1.tolfee) as tolfee,
                                               sum(x1.sbfee) as sbfee,
                                               sum(x1.xj) as xj,
                                               sum(x1.yhk) as yhk,
                                               sum(x1.qt) as qt,
                                               sum(x1.ybfee) as ybfee,
                                               sum(x1.yhfee) as yhfee,(sum(x1.tolfee)-sum(x1.sbfee)-sum(x1.ybfee)-sum(x1.yhfee)) as jz
                                          from (select f.itemcatid_chr,
                                                       d.type_int,
                                                       sum(f.tolfee_mny) as tolfee,
                                                       sum(f.sbsum_mny) as sbfee,
                                                       sum(decode(k.paytype_int,0,f.sbsum_mny,0)) as xj,
                                                       sum(decode(k.paytype_int,1,f.sbsum_mny,0)) as yhk,
                                                       sum(decode(k.paytype_int,0,0,1,0,f.sbsum_mny)) as qt,
                                                       sum(case
                                                             when d.paytypeid_chr in ({0}) then
                                                              f.tolfee_mny - f.sbsum_mny -
                                                              f.loveheartacctsum_mny
                                                             else
                                                              0
                                                           end) as ybfee,
                                                       sum(nvl(f.loveheartacctsum_mny, 0)) as yhfee
                                                  from t_opr_charge d, t_opr_outpatientrecipesumde f,t_opr_payment k
                                                 where d.chargeno_chr = f.chargeno_chr
                                                   and d.chargeno_chr = k.chargeno_vchr
                                                   and d.recflag_int = 1
                                                   and d.recdate_dat between
                                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                                                        {1}
                                                 group by d.paytypeid_chr, f.itemcatid_chr, d.type_int) x1
                                         group by x1.itemcatid_chr, x1.type_int) x,
                               (select a.groupid_chr, a.groupname_chr, b.typeid_chr
                                  from t_aid_rpt_gop_def a, t_aid_rpt_gop_rla b
                                 where a.rptid_chr = b.rptid_chr(+)
                                   and a.groupid_chr = b.groupid_chr(+)
                                   and a.rptid_chr = ?) s
                         where x.itemcatid_chr = s.typeid_chr(+)
                           and tolfee <> 0
                         group by s.groupid_chr, s.groupname_chr, x.type_int
                         order by s.groupid_chr";
                //参数
                List<string> m_lstParam = new List<string>();
                // m_strTemp1 fills the pay-type in-list slot {0} and m_strTemp2 the optional
                // collector slot {1}.
                string m_strTemp1 = string.Empty;
                string m_strTemp2 = string.Empty;
                string m_strCreditCardName = string.Empty;
                //医保收费方式
                m_strCreditCardName = m_service.m_strGetSysParaValue("0038", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                List<string> m_lstCreditCardName = m_strCreditCardName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                // The '?' order in the text is the 0038 codes in the ybfee case, the two dates,
                // the optional collector, and finally the report id in subquery s, which is why
                // the report id is added last.
                foreach (string m_strCreditCardCode in m_lstCreditCardName)
                {
                    m_strTemp1 += " ?, ";
                    m_lstParam.Add(m_strCreditCardCode);
                }
                string m_strTemp0 = m_strTemp1.Trim();
                m_strTemp1 = m_strTemp0.TrimEnd(new char[] { ',' });
                if (m_strTemp1 == string.Empty)
                {
                    m_strTemp1 = "''";
                }
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strTemp2 = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                m_lstParam.Add(p_strRptId);
                m_strSQL = string.Format(m_strSQL, m_strTemp1, m_strTemp2);

                //参数
                int m_intLength = m_lstParam.Count;
                // With n codes the array holds n + 3 values, or n + 4 when a collector is given.
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //数据库查询
                DataTable m_dtbResult = null;
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult, m_objIDataParameter);

                m_service.Dispose();

                //数据处理
                if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    // Dictionary keys are unique, so each group id produces a single output row
                    // however many type_int rows it has. The four fixed keys are added first and
                    // select totals below instead of a group filter.
                    Dictionary<string, string> m_dicFPName = new Dictionary<string, string>();
                    m_dicFPName.Add("tphj", "退费合计");
                    m_dicFPName.Add("zfhj", "作废合计");
                    m_dicFPName.Add("sfhj", "合  计");
                    m_dicFPName.Add("sshj", "实  收");
                    foreach (DataRow m_dtrResult in m_dtbResult.Rows)
                    {
                        if (!m_dicFPName.ContainsKey(m_dtrResult["fpflid"].ToString().Trim()))
                        {
                            m_dicFPName.Add(m_dtrResult["fpflid"].ToString().Trim(), m_dtrResult["fpflname"].ToString().Trim());
                        }
                    }
                    // Each key yields one output row computed with DataTable.Compute over the
                    // query result: tphj sums rows of type_int 2, zfhj type_int 4, sfhj all other
                    // types, sshj every row, and any other key the rows of that group id. Group
                    // rows with zf 100 (type 1) and zf 20 (type 2) give the group 120, tphj 20,
                    // sfhj 100 and sshj 120.
                    foreach (string m_strKeyName in m_dicFPName.Keys)
                    {
                        //insert data
                        DataRow m_dtrPayIn = p_dtbPayIn.NewRow();

                        m_dtrPayIn["fpflname"] = m_dicFPName[m_strKeyName];
                        if (m_strKeyName == "tphj")
                        {
                            // Compute returns DBNull when no row passes the filter, and that value
                            // goes through ConvertObjToDecimal before it is stored.
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(zf)", "type_int=2"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(jz)", "type_int=2"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(tc)", "type_int=2"));
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qt)", "type_int=2"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(xj)", "type_int=2"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(yhk)", "type_int=2"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qtfs)", "type_int=2"));
                        }
                        else if (m_strKeyName == "zfhj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(zf)", "type_int=4"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(jz)", "type_int=4"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(tc)", "type_int=4"));
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qt)", "type_int=4"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(xj)", "type_int=4"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(yhk)", "type_int=4"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qtfs)", "type_int=4"));
                        }
                        else if (m_strKeyName == "sfhj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(zf)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(jz)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(tc)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qt)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(xj)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(yhk)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qtfs)", "type_int<>2 and type_int<>4"));
                        }
                        else if (m_strKeyName == "sshj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(zf)", ""));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(jz)", ""));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(tc)", ""));
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qt)", ""));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(xj)", ""));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(yhk)", ""));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qtfs)", ""));
                        }
                        else
                        {
                            // Group rows are matched on the fpflid text, including the literal id
                            // 'null' that the query gives to categories without a report group.
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(zf)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(jz)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(tc)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qt)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(xj)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(yhk)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbResult.Compute("sum(qtfs)", "fpflid = '" + m_strKeyName + "'"));
                            
                        }
                        m_dtrPayIn.EndEdit();
                        p_dtbPayIn.Rows.Add(m_dtrPayIn);
                    }
                    // AcceptChanges marks every added row as unchanged, so the caller receives a
                    // table without pending row states.
                    p_dtbPayIn.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged; if it happened during the totals loop the caller still
                // receives the rows added before it.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 银行卡门诊收费员收入汇总增加计价单位系数
        /// <summary>
        /// 银行卡门诊收费员收入汇总(增加计价单位系数)
        /// </summary>
        /// <param name="p_strRptId">报表ID</param>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargePayIn_Sfy_Sollavio2(string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end, string BALANCEEMP, out DataTable p_dtbPayIn)
        {

            // Same layout as the previous report, except that the discount column is named yh and
            // the amounts are spread over fee lines by price ratio before any totals are taken.
            p_dtbPayIn = new DataTable("payin_sfy");
            p_dtbPayIn.Columns.Add("fpflname", typeof(string));
            p_dtbPayIn.Columns.Add("zf", typeof(decimal));
            p_dtbPayIn.Columns.Add("jz", typeof(decimal));
            p_dtbPayIn.Columns.Add("tc", typeof(decimal));
            p_dtbPayIn.Columns.Add("yh", typeof(decimal));
            p_dtbPayIn.Columns.Add("xj", typeof(decimal));
            p_dtbPayIn.Columns.Add("yhk", typeof(decimal));
            p_dtbPayIn.Columns.Add("qtfs", typeof(decimal));

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // Unlike the previous report this query is not aggregated: it returns one row per
                // fee line, carrying the charge-level totals (totalsum_mny, sbsum_mny, account and
                // discount amounts) and the payment split beside each line's tolfee_mny. ybfee is
                // the account amount for 0038 pay types and jzfee the account amount for pay types
                // outside that list. The payment join is outer, so charges without payment rows
                // are still listed.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select nvl(s.groupid_chr, 'null') as fpflid,
                       nvl(s.groupname_chr, '未定义') as fpflname,
                       d.type_int,
                       f.tolfee_mny,       
                       d.chargeno_chr,
                       d.totalsum_mny,
                       d.sbsum_mny,       
                       (case
                         when d.paytypeid_chr in ({0}) then
                          d.acctsum_mny
                         else
                          0
                       end) as ybfee,
                       (case
                         when d.paytypeid_chr not in ({1}) then
                          d.acctsum_mny
                         else
                          0
                       end) as jzfee,
                       d.loveheartacctsum_mny as yhfee,
                       decode(k.paytype_int, 0, k.paysum_mny - k.refusum_mny, 0) as xj,
                       decode(k.paytype_int, 1, k.paysum_mny - k.refusum_mny, 0) as yhk,
                       decode(k.paytype_int, 0, 0, 1, 0, k.paysum_mny - k.refusum_mny) as qtfs
                  from t_opr_charge d,
                       t_opr_outpatientrecipesumde f,
                       t_opr_payment k,
                       (select a.groupid_chr, a.groupname_chr, b.typeid_chr
                          from t_aid_rpt_gop_def a, t_aid_rpt_gop_rla b
                         where a.rptid_chr = b.rptid_chr(+)
                           and a.groupid_chr = b.groupid_chr(+)
                           and a.rptid_chr = ? ) s
                 where d.chargeno_chr = f.chargeno_chr
                   and d.chargeno_chr = k.chargeno_vchr(+)
                   and f.itemcatid_chr = s.typeid_chr(+)
                   and d.recflag_int = 1
                   and d.recdate_dat between
                       to_date( ? , 'yyyy-mm-dd hh24:mi:ss') and
                       to_date( ? , 'yyyy-mm-dd hh24:mi:ss')
                    {2} ";
                //参数
                List<string> m_lstParam = new List<string>();
                // m_strTemp1 fills {0}, m_strTemp3 fills {1} and m_strTemp2 fills {2}; the
                // string.Format call below passes them in that slot order.
                string m_strTemp1 = string.Empty;
                string m_strTemp2 = string.Empty;
                string m_strTemp3 = string.Empty;
                string m_strPayTypeCode = string.Empty;
                //医保收费方式
                string m_strCreditCardName = m_service.m_strGetSysParaValue("0038", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                List<string> m_lstCreditCardName = m_strCreditCardName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                foreach (string m_strCreditCardCode in m_lstCreditCardName)
                {
                    m_strPayTypeCode = m_strCreditCardCode;
                    m_strTemp1 += " ?, ";
                    m_lstParam.Add(m_strPayTypeCode);
                }
                string m_strTemp0 = m_strTemp1.Trim();
                m_strTemp1 = m_strTemp0.TrimEnd(new char[] { ',' });
                if (m_strTemp1 == string.Empty)
                {
                    m_strTemp1 = "''";
                }

                // The same 0038 codes are bound a second time because the list appears twice in
                // the text, once with "in" for ybfee and once with "not in" for jzfee, and each
                // '?' needs its own value.
                foreach (string m_strCreditCardCode in m_lstCreditCardName)
                {
                    m_strPayTypeCode = m_strCreditCardCode;
                    m_strTemp3 += " ?, ";
                    m_lstParam.Add(m_strPayTypeCode);
                }
                string m_strTemp4 = m_strTemp3.Trim();
                m_strTemp3 = m_strTemp4.TrimEnd(new char[] { ',' });
                if (m_strTemp3 == string.Empty)
                {
                    m_strTemp3 = "''";
                }
                // After both code lists come the report id (subquery s sits before the date filter
                // in the text), the two dates and the optional collector: with n codes that is 2n
                // + 3 values, or 2n + 4 with a collector.
                m_lstParam.Add(p_strRptId);
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strTemp2 = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                m_strSQL = string.Format(m_strSQL, m_strTemp1, m_strTemp3, m_strTemp2);

                //参数
                int m_intLength = m_lstParam.Count;
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //数据库查询
                DataTable m_dtbResult = null;
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult, m_objIDataParameter);

                m_service.Dispose();

                #region 按比例计算导致总金额统计有差异
                // m_dtbPayIn gathers one row per fee line with the amounts already spread; it
                // carries the extra fpflid and type_int columns that the totals step filters on.
                DataTable m_dtbPayIn = new DataTable();
                m_dtbPayIn.Columns.Add("fpflid", typeof(string));
                m_dtbPayIn.Columns.Add("fpflname", typeof(string));
                m_dtbPayIn.Columns.Add("type_int", typeof(string));
                m_dtbPayIn.Columns.Add("zf", typeof(decimal));
                m_dtbPayIn.Columns.Add("jz", typeof(decimal));
                m_dtbPayIn.Columns.Add("tc", typeof(decimal));
                m_dtbPayIn.Columns.Add("yh", typeof(decimal));
                m_dtbPayIn.Columns.Add("xj", typeof(decimal));
                m_dtbPayIn.Columns.Add("yhk", typeof(decimal));
                m_dtbPayIn.Columns.Add("qtfs", typeof(decimal));
                if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    // Distinct charge numbers are collected first, and each charge is then
                    // processed on its own so that its rounding difference is corrected within
                    // that charge.
                    List<string> m_lstChargeNo = new List<string>();
                    foreach (DataRowView drpPayIn in m_dtbResult.DefaultView)
                    {
                        string m_strItemChargeNo = drpPayIn["chargeno_chr"].ToString().Trim();
                        if (!m_lstChargeNo.Contains(m_strItemChargeNo))
                        {
                            m_lstChargeNo.Add(m_strItemChargeNo);
                        }
                    }
                    foreach (string m_strChargeNo in m_lstChargeNo)
                    {
                        // Filtering the default view and copying it with ToTable gives a snapshot
                        // of this charge's lines that does not change when the filter moves to the
                        // next charge.
                        m_dtbResult.DefaultView.RowFilter = "chargeno_chr = '" + m_strChargeNo + "'";
                        DataView m_dtvPayIn = new DataView(m_dtbResult.DefaultView.ToTable());
                        // Clone copies only the schema, so each charge starts from an empty
                        // temporary table with the intermediate columns.
                        DataTable m_dtbPayInTemp = m_dtbPayIn.Clone();

                        #region 原始总金额
                        //现金原始金额
                        decimal m_decXJ = 0;
                        //银行卡原始金额
                        decimal m_decYHK = 0;
                        //其他原始金额
                        decimal m_decQTFS = 0;
                        //记账原始金额
                        decimal m_decJZFEE = 0;
                        //医保原始金额
                        decimal m_decYBFEE = 0;
                        //优惠原始金额
                        decimal m_decYHFEE = 0;
                        #endregion
                        // For every line the charge-level amounts are read again; after the loop
                        // the six variables hold the values of the charge's last line, and those
                        // are the targets for the correction step.
                        foreach (DataRowView drpPayIn in m_dtvPayIn)
                        {
                            #region 收费项目总金额
                            //收费项目总金额
                            decimal m_decTolFee = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["tolfee_mny"].ToString().Trim());
                            #endregion

                            //现金
                            m_decXJ = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["xj"].ToString().Trim());
                            //银行卡
                            m_decYHK = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["yhk"].ToString().Trim());
                            //其他
                            m_decQTFS = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["qtfs"].ToString().Trim());
                            //记账卡
                            m_decJZFEE = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["jzfee"].ToString().Trim());
                            //医保
                            m_decYBFEE = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["ybfee"].ToString().Trim());
                            //优惠
                            m_decYHFEE = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["yhfee"].ToString().Trim());

                            //实收处方总金额
                            decimal m_decSBSumMny = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["sbsum_mny"].ToString().Trim());
                            //为防止0做分母
                            if (m_decSBSumMny == 0) m_decSBSumMny = 1;
                            //收费处方总金额(优惠之前的总金额)
                            decimal m_decTotalSumMny = Pub.Utility.clsCommon.ConvertObjToDecimal(drpPayIn["totalsum_mny"].ToString().Trim());
                            //为防止0做分母
                            if (m_decTotalSumMny == 0) m_decTotalSumMny = 1;
                            //计价比例
                            decimal m_decBL = m_decTolFee / m_decTotalSumMny;

                            // Each line's share is tolfee_mny divided by the charge's
                            // totalsum_mny, with a zero total replaced by 1. For a charge of 100
                            // paid 80 in cash with 20 on account, a line of 30 gets ratio 0.3, xj
                            // 24 and jz 6, while zf keeps the line's own fee; every value is
                            // rounded to four decimals.
                            DataRow m_drpPayIn = m_dtbPayInTemp.NewRow();
                            m_drpPayIn["fpflid"] = drpPayIn["fpflid"].ToString().Trim();
                            m_drpPayIn["fpflname"] = drpPayIn["fpflname"].ToString().Trim();
                            m_drpPayIn["type_int"] = drpPayIn["type_int"].ToString().Trim();
                            m_drpPayIn["zf"] = Pub.Utility.clsCommon.Round(m_decTolFee,4);
                            //现金
                            m_drpPayIn["xj"] = Pub.Utility.clsCommon.Round((m_decXJ * m_decBL), 4);
                            //银行卡
                            m_drpPayIn["yhk"] = Pub.Utility.clsCommon.Round((m_decYHK * m_decBL), 4);
                            //其他
                            m_drpPayIn["qtfs"] = Pub.Utility.clsCommon.Round((m_decQTFS * m_decBL), 4);
                            //记账
                            m_drpPayIn["jz"] = Pub.Utility.clsCommon.Round((m_decJZFEE * m_decBL), 4);
                            //医保
                            m_drpPayIn["tc"] = Pub.Utility.clsCommon.Round((m_decYBFEE * m_decBL), 4);
                            //优惠
                            m_drpPayIn["yh"] = Pub.Utility.clsCommon.Round((m_decYHFEE * m_decBL), 4);
                            m_dtbPayInTemp.Rows.Add(m_drpPayIn);
                        }
                        #region 容错处理-有差异累加到金额最大的一行上
                        // Rounding each share to four decimals can leave a column's sum above or
                        // below the charge amount. For xj 10 spread over three lines of 1 in a
                        // total of 3, each share is 3.3333 and the sum 9.9999; the difference
                        // 0.0001 is added to the line with the largest zf. All six amount columns
                        // are checked and corrected the same way.
                        if (m_dtbPayInTemp.Rows.Count > 0)
                        {
                            // '1=1' as the Compute filter selects every row of the temporary
                            // table.
                            decimal m_decTemp1 = Pub.Utility.clsCommon.ConvertObjToDecimal(m_decXJ - Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayInTemp.Compute("sum(xj)", "1=1")));
                            if (m_decTemp1 != 0)
                            {
                                // Select with an always-true filter and the sort 'zf desc' puts
                                // the line with the largest fee first; EndEdit then ends any
                                // pending edit on that row.
                                DataRow[] m_drpPayInTemp = m_dtbPayInTemp.Select("1=1", "zf desc");
                                m_drpPayInTemp[0]["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_drpPayInTemp[0]["xj"]) + m_decTemp1;
                                m_drpPayInTemp[0].EndEdit();
                            }
                            decimal m_decTemp2 = Pub.Utility.clsCommon.ConvertObjToDecimal(m_decYHK - Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayInTemp.Compute("sum(yhk)", "1=1")));
                            if (m_decTemp2 != 0)
                            {
                                DataRow[] m_drpPayInTemp = m_dtbPayInTemp.Select("1=1", "zf desc");
                                m_drpPayInTemp[0]["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_drpPayInTemp[0]["yhk"]) + m_decTemp2;
                                m_drpPayInTemp[0].EndEdit();
                            }
                            decimal m_decTemp3 = Pub.Utility.clsCommon.ConvertObjToDecimal(m_decQTFS - Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayInTemp.Compute("sum(qtfs)", "1=1")));
                            if (m_decTemp3 != 0)
                            {
                                DataRow[] m_drpPayInTemp = m_dtbPayInTemp.Select("1=1", "zf desc");
                                m_drpPayInTemp[0]["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_drpPayInTemp[0]["qtfs"]) + m_decTemp3;
                                m_drpPayInTemp[0].EndEdit();
                            }
                            decimal m_decTemp4 = Pub.Utility.clsCommon.ConvertObjToDecimal(m_decJZFEE - Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayInTemp.Compute("sum(jz)", "1=1")));
                            if (m_decTemp4 != 0)
                            {
                                DataRow[] m_drpPayInTemp = m_dtbPayInTemp.Select("1=1", "zf desc");
                                m_drpPayInTemp[0]["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_drpPayInTemp[0]["jz"]) + m_decTemp4;
                                m_drpPayInTemp[0].EndEdit();
                            }
                            decimal m_decTemp5 = Pub.Utility.clsCommon.ConvertObjToDecimal(m_decYBFEE - Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayInTemp.Compute("sum(tc)", "1=1")));
                            if (m_decTemp5 != 0)
                            {
                                DataRow[] m_drpPayInTemp = m_dtbPayInTemp.Select("1=1", "zf desc");
                                m_drpPayInTemp[0]["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_drpPayInTemp[0]["tc"]) + m_decTemp5;
                                m_drpPayInTemp[0].EndEdit();
                            }
                            decimal m_decTemp6 = Pub.Utility.clsCommon.ConvertObjToDecimal(m_decYHFEE - Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayInTemp.Compute("sum(yh)", "1=1")));
                            if (m_decTemp6 != 0)
                            {
                                DataRow[] m_drpPayInTemp = m_dtbPayInTemp.Select("1=1", "zf desc");
                                m_drpPayInTemp[0]["yh"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_drpPayInTemp[0]["yh"]) + m_decTemp6;
                                m_drpPayInTemp[0].EndEdit();
                            } 
                        }
                        #endregion
                        // Merge appends this charge's corrected lines to the intermediate table;
                        // both share one schema because each temporary table is a Clone of it.
                        m_dtbPayIn.Merge(m_dtbPayInTemp);
                    }
                }
                #endregion

                //数据处理
                if (m_dtbPayIn != null && m_dtbPayIn.Rows.Count > 0)
                {
                    // From here the totals work as in the previous report, but over the spread
                    // lines in m_dtbPayIn, and the fifth amount column is yh instead of qt.
                    Dictionary<string, string> m_dicFPName = new Dictionary<string, string>();
                    m_dicFPName.Add("tphj", "退费合计");
                    m_dicFPName.Add("zfhj", "作废合计");
                    m_dicFPName.Add("sfhj", "合  计");
                    m_dicFPName.Add("sshj", "实  收");
                    foreach (DataRow m_dtrResult in m_dtbPayIn.Rows)
                    {
                        if (!m_dicFPName.ContainsKey(m_dtrResult["fpflid"].ToString().Trim()))
                        {
                            m_dicFPName.Add(m_dtrResult["fpflid"].ToString().Trim(), m_dtrResult["fpflname"].ToString().Trim());
                        }
                    }
                    foreach (string m_strKeyName in m_dicFPName.Keys)
                    {
                        //insert data
                        DataRow m_dtrPayIn = p_dtbPayIn.NewRow();

                        m_dtrPayIn["fpflname"] = m_dicFPName[m_strKeyName];
                        // tphj takes rows whose type_int is 2; the query here keeps the raw charge
                        // type, so original type 4 goes to zfhj and types 1 and 3 fall under sfhj.
                        if (m_strKeyName == "tphj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(zf)", "type_int=2"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(jz)", "type_int=2"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(tc)", "type_int=2"));
                            m_dtrPayIn["yh"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yh)", "type_int=2"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(xj)", "type_int=2"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yhk)", "type_int=2"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(qtfs)", "type_int=2"));
                        }
                        else if (m_strKeyName == "zfhj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(zf)", "type_int=4"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(jz)", "type_int=4"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(tc)", "type_int=4"));
                            m_dtrPayIn["yh"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yh)", "type_int=4"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(xj)", "type_int=4"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yhk)", "type_int=4"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(qtfs)", "type_int=4"));
                        }
                        else if (m_strKeyName == "sfhj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(zf)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(jz)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(tc)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["yh"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yh)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(xj)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yhk)", "type_int<>2 and type_int<>4"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(qtfs)", "type_int<>2 and type_int<>4"));
                        }
                        else if (m_strKeyName == "sshj")
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(zf)", ""));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(jz)", ""));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(tc)", ""));
                            m_dtrPayIn["yh"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yh)", ""));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(xj)", ""));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yhk)", ""));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(qtfs)", ""));
                        }
                        else
                        {
                            m_dtrPayIn["zf"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(zf)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(jz)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(tc)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["yh"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yh)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(xj)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["yhk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(yhk)", "fpflid = '" + m_strKeyName + "'"));
                            m_dtrPayIn["qtfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtbPayIn.Compute("sum(qtfs)", "fpflid = '" + m_strKeyName + "'"));
                        }
                        m_dtrPayIn.EndEdit();
                        p_dtbPayIn.Rows.Add(m_dtrPayIn);
                    }
                    // AcceptChanges leaves the returned rows in the Unchanged state, as in the
                    // previous report.
                    p_dtbPayIn.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and not rethrown; on failure the caller can receive an empty
                // or partly filled output table.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 银行卡门诊收款员汇总 同时显示收款员应上缴发票
        /// <summary>
        /// 银行卡门诊收款员汇总 同时显示收款员应上缴发票
        /// </summary>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <param name="dtInvoice">发票数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
       public long m_lngGetOpChargePayIn_SFYJK_Sollavio(DateTime p_dtDate_begin, DateTime p_dtDate_end, string BALANCEEMP, out DataTable p_dtbPayIn,out DataTable  dtInvoice)
        {

            // The collector table has the same columns as the first report minus gy; the second
            // out table returns the invoice list for the collector.
            p_dtbPayIn = new DataTable("payin");
            p_dtbPayIn.Columns.Add("sfyno", typeof(string));
            p_dtbPayIn.Columns.Add("sfyid", typeof(string));
            p_dtbPayIn.Columns.Add("sfyname", typeof(string));
            p_dtbPayIn.Columns.Add("fps", typeof(decimal));
            p_dtbPayIn.Columns.Add("jzs", typeof(decimal));
            p_dtbPayIn.Columns.Add("cfs", typeof(decimal));
            p_dtbPayIn.Columns.Add("xj", typeof(decimal));
            p_dtbPayIn.Columns.Add("zp", typeof(decimal));
            p_dtbPayIn.Columns.Add("xyk", typeof(decimal));
            p_dtbPayIn.Columns.Add("qt", typeof(decimal));
            p_dtbPayIn.Columns.Add("jz", typeof(decimal));
            p_dtbPayIn.Columns.Add("tc", typeof(decimal));
            
            long m_lngRes = 0;
            // dtInvoice starts as an empty table so callers get a non-null value even when the
            // invoice query is never reached.
            dtInvoice = new DataTable();
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // The first query is the collector query of the first report without the
                // hjalririaid_chr joins; rows stay ordered by collector and charge for the
                // first-row check.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select d.chargeno_chr,
                               d.paytypeid_chr,
                               d.acctsum_mny,
                               d.loveheartacctsum_mny,
                               decode(d.type_int, 3, 1, 4, 2, d.type_int) as type_int,
                               nvl(d.recemp_chr, '0000000') as recempid,
                               c.paytype_int,
                               (c.paysum_mny - c.refusum_mny) as sbmoney,
                               nvl(e.empno_chr, '') as recempno,
                               nvl(e.lastname_vchr, '未知') as recempname
                          from t_opr_charge d, t_bse_patientpaytype b, t_opr_payment c, t_bse_employee e
                         where d.paytypeid_chr = b.paytypeid_chr(+)
                           and d.chargeno_chr = c.chargeno_vchr
                           and d.recemp_chr = e.empid_chr(+)
                           and d.recflag_int = 1
                           and d.status_int = 1
                           and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                              {0}
                         order by d.recemp_chr, d.chargeno_chr";
                //参数
                List<string> m_lstParam = new List<string>();
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                string m_strWhere = string.Empty;
                if (!string.IsNullOrEmpty(BALANCEEMP))
                {
                    m_strWhere = " and d.recemp_chr = ? ";
                    m_lstParam.Add(BALANCEEMP);
                }
                m_strSQL = string.Format(m_strSQL, m_strWhere);
                //参数
                int m_intLength = m_lstParam.Count;
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //SQL
                DataTable m_dtbResult1 = null;
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult1, m_objIDataParameter);


                //SQL
                m_strSQL = @"select d.chargeno_chr,
                           sum(decode(d.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as recipenum
                      from t_opr_reciperelation t, t_opr_charge d
                     where t.chargeno_chr = d.chargeno_chr
                       and d.recflag_int = 1
                       and d.status_int = 1
                       and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                           {0} 
                       group by d.chargeno_chr";
                // Here recipe counts are grouped by charge number and added on each charge's first
                // row, as in the pay-type report, rather than once per collector.
                m_strSQL = string.Format(m_strSQL, m_strWhere);
                //参数
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //SQL
                DataTable m_dtbResult2 = null;
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult2, m_objIDataParameter);


                // The accumulation loop follows the first report except that there is no 9109
                // branch: 0038 pay types add to tc, all other types to jz and jzs.
                if (m_dtbResult1 != null && m_dtbResult1.Rows.Count > 0)
                {
                    string m_strCreditCardName = m_service.m_strGetSysParaValue("0038", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    List<string> m_lstCreditCardName = m_strCreditCardName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    DataView m_dvwPayIn = p_dtbPayIn.DefaultView;
                    List<string> m_lstEmp = new List<string>();
                    string m_strChargeNo = string.Empty;
                    foreach (DataRow m_dtrResult1 in m_dtbResult1.Rows)
                    {
                        if (!m_lstEmp.Contains(m_dtrResult1["recempid"].ToString().Trim()))
                        {
                            DataRow m_dtrPayIn = p_dtbPayIn.NewRow();
                            m_dtrPayIn.EndEdit();
                            m_dtrPayIn["sfyid"] = m_dtrResult1["recempid"].ToString().Trim();
                            m_dtrPayIn["sfyno"] = m_dtrResult1["recempno"].ToString().Trim();
                            m_dtrPayIn["sfyname"] = m_dtrResult1["recempname"].ToString().Trim();
                            m_dtrPayIn["fps"] = 0;
                            m_dtrPayIn["jzs"] = 0;
                            m_dtrPayIn["cfs"] = 0;
                            m_dtrPayIn["xj"] = 0;
                            m_dtrPayIn["zp"] = 0;
                            m_dtrPayIn["xyk"] = 0;
                            m_dtrPayIn["qt"] = 0;
                            m_dtrPayIn["tc"] = 0;
                            m_dtrPayIn["jz"] = 0;
                            p_dtbPayIn.Rows.Add(m_dtrPayIn);
                            m_lstEmp.Add(m_dtrResult1["recempid"].ToString().Trim());
                        }
                        m_dvwPayIn.RowFilter = "sfyid = '" + m_dtrResult1["recempid"].ToString().Trim() + "'";
                        if (m_dvwPayIn.Count > 0)
                        {
                            DataRow m_dtrPayIn = m_dvwPayIn[0].Row;

                            switch (m_dtrResult1["paytype_int"].ToString().Trim())
                            {
                                case "0":
                                    m_dtrPayIn["xj"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["xj"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                case "1":
                                    m_dtrPayIn["xyk"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["xyk"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                case "2":
                                    m_dtrPayIn["zp"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["zp"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                                default:
                                    m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["qt"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["sbmoney"].ToString().Trim());
                                    break;
                            }

                            //处理充值金额一行记录，跳过刷卡一行记录
                            bool m_blnFlag = m_strChargeNo == string.Empty || m_strChargeNo != m_dtrResult1["chargeno_chr"].ToString().Trim();
                            if (m_blnFlag)
                            {
                                //统筹金额处理
                                if (m_lstCreditCardName.Contains(m_dtrResult1["paytypeid_chr"].ToString().Trim()))
                                {
                                    m_dtrPayIn["tc"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["tc"].ToString().Trim())
                                        + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());
                                }
                                else
                                {
                                    //记账卡总金额
                                    decimal m_decAccsum = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["acctsum_mny"].ToString().Trim());
                                    m_dtrPayIn["jz"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jz"].ToString().Trim())
                                        + m_decAccsum;
                                    if (m_decAccsum != 0)
                                    {
                                        if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) - 1;
                                        }
                                        else
                                        {
                                            m_dtrPayIn["jzs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["jzs"].ToString().Trim()) + 1;
                                        }
                                    }
                                }

                                //发票数处理
                                if (m_dtrResult1["type_int"].ToString().Trim() == "2")
                                {
                                    m_dtrPayIn["fps"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["fps"].ToString().Trim()) - 1;
                                }
                                else
                                {
                                    m_dtrPayIn["fps"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["fps"].ToString().Trim()) + 1;
                                }
                                if (m_dtbResult2 != null && m_dtbResult2.Rows.Count > 0)
                                {
                                    m_dtbResult2.DefaultView.RowFilter = "chargeno_chr = '" + m_dtrResult1["chargeno_chr"].ToString().Trim() + "'";
                                    foreach (DataRowView m_dtrvRecipe in m_dtbResult2.DefaultView)
                                    {
                                        m_dtrPayIn["cfs"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["cfs"].ToString().Trim())
                                            + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrvRecipe["recipenum"].ToString().Trim());
                                    }
                                }
                            }
                            //特殊逻辑，优惠金额都记入其他处理
                            m_dtrPayIn["qt"] = Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrPayIn["qt"].ToString().Trim())
                                + Pub.Utility.clsCommon.ConvertObjToDecimal(m_dtrResult1["loveheartacctsum_mny"].ToString().Trim());
                        }
                        m_strChargeNo = m_dtrResult1["chargeno_chr"].ToString().Trim();
                    }
                }

                // The invoice query unions four selects: invoices of charges with type_int 1, 2
                // and 4 (flag equals that type) and reprint records from t_opr_invoicerepeatprint
                // with type_chr '1' (flag 999, the source invoice in orginvono). The charge
                // selects filter on recemp_chr but return operemp_chr as empid; the reprint select
                // filters on and returns printemp_chr. recdate_dat comes back as 'yyyy-mm-dd'
                // text.
                string invssql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono,to_char(a.recdate_dat,'yyyy-mm-dd') as recdate_dat
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 1
                               and a.recemp_chr = ?  
                               and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono,to_char(a.recdate_dat,'yyyy-mm-dd') as recdate_dat
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr   
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 2
                               and a.recemp_chr = ? 
                               and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss')                      
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono,to_char(a.recdate_dat,'yyyy-mm-dd') as recdate_dat
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr 
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 4
                               and a.recemp_chr = ?  
                               and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss')

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono,to_char(a.recdate_dat,'yyyy-mm-dd') as recdate_dat
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              and a.printemp_chr = ? 
                              and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";

                // Twelve values bind the four (collector, begin, end) triples in union order.
                // BALANCEEMP is bound here as given, without the empty-value branch used for the
                // collector query.
                m_service.CreateDatabaseParameter(12, out m_objIDataParameter);
                //sql参数赋值
                m_objIDataParameter[0].Value = BALANCEEMP;
                m_objIDataParameter[1].Value = p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss");
                m_objIDataParameter[2].Value = p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss");
                m_objIDataParameter[3].Value = BALANCEEMP;
                m_objIDataParameter[4].Value = p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss");
                m_objIDataParameter[5].Value = p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss");

                m_objIDataParameter[6].Value = BALANCEEMP;
                m_objIDataParameter[7].Value = p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss");
                m_objIDataParameter[8].Value = p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss");
                m_objIDataParameter[9].Value = BALANCEEMP;
                m_objIDataParameter[10].Value = p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss");
                m_objIDataParameter[11].Value = p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss");
               // m_lngRes ends up as the invoice query's result code, replacing the codes of the
               // two earlier queries.
               m_lngRes=m_service.lngGetDataTableWithParameters(invssql, ref dtInvoice, m_objIDataParameter);
            }
            catch (Exception objEx)
            {
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                // Disposal sits in finally, after the invoice query, which is the last use of the
                // service in this method.
                m_service.Dispose ();
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 获取区域
        /// <summary>
        /// 获取区域
        /// </summary>
        /// <param name="p_dtDistrict">区域数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetDistrict(out DataTable p_dtDistrict)
        {
            // The code starts at -1 but is set to 0 before the try, so a failure returns 0 or the
            // query's own code, never -1.
            long m_lngRes = -1;
            p_dtDistrict = new DataTable();
           
       
            m_lngRes = 0;
            try
            {
                string m_strSQL = @"select a.pcqcode_vchr, a.pcqname_vchr
                                        from t_aid_prochargesquota a
                                       where a.flag_int = 1 and a.status_int = 1";
                Base.HRPService.clsHRPTableService m_Service = new Base.HRPService.clsHRPTableService();
                // The leading row is added only when the query's result code is positive;
                // otherwise the table is returned as the query left it.
                m_lngRes = m_Service.lngGetDataTableWithoutParameters(m_strSQL, ref p_dtDistrict);
                m_Service.Dispose();
                if (m_lngRes > 0 && p_dtDistrict != null)
                {
                    // The ItemArray values match the two selected columns (pcqcode_vchr,
                    // pcqname_vchr); the row is inserted at index 0 so it comes first, and
                    // AcceptChanges clears its Added state.
                    DataRow m_dr = p_dtDistrict.NewRow();
                    m_dr.ItemArray = new object[] { "0000", "全部" };
                    p_dtDistrict.Rows.InsertAt(m_dr, 0);
                    p_dtDistrict.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged; the caller receives whatever table and result code
                // existed at that point.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);

            }
            return m_lngRes;
        }
        #endregion

        #region 财务组自购药取实收列表
        /// <summary>
        /// 财务组自购药取实收列表
        /// </summary>
        /// <param name="p_dtDate_begin">开始日期</param>
        /// <param name="p_dtDate_end">结束日期</param>
        /// <param name="p_lstGfPayType">收费方式列表</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargeZGRS(DateTime p_dtDate_begin, DateTime p_dtDate_end, List<string> p_lstGfPayType, out DataTable p_dtbPayIn)
        {
            // The table is created empty up front and passed by ref to the query call, which fills
            // it or replaces it.
            p_dtbPayIn = new DataTable();

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";

            try
            {
                // The query lists invoices with patient, card, pay type, operator, amounts rounded
                // to two places, a status label (1, 2 and 3 get text, other values null) and a
                // payment label for paytype_int 0 to 6. It filters on balance_dat, not the charge
                // date. distinct removes identical rows produced by the joins, but an invoice paid
                // by two methods still yields two rows.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select distinct a.patientname_chr,
       d.patientcardid_chr,
       a.invoiceno_vchr,
       to_char(a.invdate_dat, 'yyyy-mm-dd hh24:mi:ss') invdate_dat,
       c.paytypename_vchr,
       case
         when a.status_int = 1 then
          '正常'
         when a.status_int = 2 then
          '退票'
         when a.status_int = 3 then
          '恢复'
       end as statusname,
       e.lastname_vchr as opremp_chr,
       
       round(a.totalsum_mny, 2) as totalsum_mny,
       round(a.acctsum_mny, 2) as acctsum_mny,
       round(a.sbsum_mny, 2) as sbsum_mny,
       round(a.loveheartacctsum_mny, 2) as loveheartacctsum_mny,
       case
         when k.paytype_int = 0 then
          '现金'
         when k.paytype_int = 1 then
          '银行卡'
         when k.paytype_int = 2 then
          '支票'
         when k.paytype_int = 3 then
          'IC卡'
         when k.paytype_int = 4 then
          '银行汇款单'
         when k.paytype_int = 5 then
          '其他'
         when k.paytype_int = 6 then
          '预存款'
       end as paytypename
  from t_opr_outpatientrecipeinv a,
       t_bse_patient             b,
       t_bse_patientpaytype      c,
       t_bse_patientcard         d,
       t_bse_employee            e,
       t_opr_chargedefinv        i,
       t_opr_charge              j,
       t_opr_payment             k
 where a.patientid_chr = b.patientid_chr
   and a.paytypeid_chr = c.paytypeid_chr
   and a.patientid_chr = d.patientid_chr
   and a.opremp_chr = e.empid_chr
   and a.invoiceno_vchr = i.invoiceno_vchr
   and i.chargeno_chr = j.chargeno_chr
   and j.chargeno_chr = k.chargeno_vchr
   and c.paytypeid_chr in ({0})
   and a.balance_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                //参数
                List<string> m_lstParam = new List<string>();
                string m_strTemp1 = string.Empty;
                // p_lstGfPayType must be non-null; an empty list binds no codes and the in-list
                // then matches no pay type, leaving only the two date values bound.
                if (p_lstGfPayType.Count > 0)
                {
                    foreach (string p_strPayType in p_lstGfPayType)
                    {
                        m_strTemp1 += " ?, ";
                        m_lstParam.Add(p_strPayType);
                    }
                    m_strTemp1 = m_strTemp1.Trim().TrimEnd(new char[] { ',' });
                }
                else
                {
                    m_strTemp1 = "''";
                }
                // The codes come first because the in-list precedes the date range in the SQL
                // text.
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));

                m_strSQL = string.Format(m_strSQL, m_strTemp1);
                //参数
                int m_intLength = m_lstParam.Count;
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref p_dtbPayIn, m_objIDataParameter);
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed; the caller gets the result code and whatever
                // table existed at that point.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 财务组自购药取实收列表(明细)
        /// </summary>
        /// <param name="p_dtDate_begin">开始日期</param>
        /// <param name="p_dtDate_end">结束日期</param>
        /// <param name="p_lstGfPayType">收费方式列表</param>
        /// <param name="p_dtbPayIn">查询数据</param>
        /// <returns>查询结果</returns>
        [AutoComplete]
        public long m_lngGetOpChargeZGRS_Detail(DateTime p_dtDate_begin, DateTime p_dtDate_end, List<string> p_lstGfPayType, out DataTable p_dtbPayIn)
        {
            p_dtbPayIn = new DataTable();

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";

            try
            {
                // The detail query lists every charged item line behind the invoices: codes,
                // names, spec, quantity, unit and prices. Quantity and unit price are multiplied
                // by 1 for invoice status 1 or 3 and by -1 otherwise, so an item with quantity 2
                // on a status-2 invoice shows -2; tolprice_mny is returned as stored.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select f.patientname_chr,
       to_char(f.invdate_dat, 'yyyy-mm-dd hh24:mi:ss') invdate_dat,
       d.invoiceno_vchr,
       b.itemcode_vchr,
       b.itemopcode_chr,
       b.insuranceid_chr,
       b.itemname_vchr,
       b.itemspec_vchr,
       (a.qty_dec*decode(f.status_int,1,1,3,1,-1)) as qty_dec,
       a.unitid_chr,
        round((a.price_mny*decode(f.status_int,1,1,3,1,-1)), 4) as price_mny,
       a.tolprice_mny,
       case
         when f.status_int = 1 then
          '正常'
         when f.status_int = 2 then
          '退票'
         when f.status_int = 3 then
          '恢复'
       end as statusname

  from t_opr_oprecipeitemde      a,
       t_bse_chargeitem          b,
       t_opr_reciperelation      e,
       t_opr_charge              t,
       t_opr_chargedefinv        d,
       t_opr_outpatientrecipeinv f
 where a.itemid_chr = b.itemid_chr
   and a.outpatrecipeid_chr = e.outpatrecipeid_chr
   and e.chargeno_chr = t.chargeno_chr
   and t.chargeno_chr = d.chargeno_chr
   and d.invoiceno_vchr = f.invoiceno_vchr
   and f.paytypeid_chr in ( {0} )
   and f.balance_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                //参数
                List<string> m_lstParam = new List<string>();
                string m_strTemp1 = string.Empty;
                // The in-list is built as in the summary method: three codes give "?,  ?,  ?" and
                // three values bound ahead of the two dates.
                if (p_lstGfPayType.Count > 0)
                {
                    foreach (string p_strPayType in p_lstGfPayType)
                    {
                        m_strTemp1 += " ?, ";
                        m_lstParam.Add(p_strPayType);
                    }
                    m_strTemp1 = m_strTemp1.Trim().TrimEnd(new char[] { ',' });
                }
                else
                {
                    m_strTemp1 = "''";
                }
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));

                m_strSQL = string.Format(m_strSQL, m_strTemp1);
                //参数
                int m_intLength = m_lstParam.Count;
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref p_dtbPayIn, m_objIDataParameter);
            }
            catch (Exception objEx)
            {
                // Logged and swallowed like the other report methods.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 医保 统筹 大于等于
        /// <summary>
        /// 医保统筹 门诊次数大于等于指定次数的人员汇总
        /// </summary>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="p_lstGfPayType">收费方式列表</param>
        /// <param name="p_intCount">门诊次数</param>
        /// <param name="p_dtbPayIn">返回</param>
        /// <returns>返回-1未成功，大于等于成功</returns>
        [AutoComplete]
        public long m_lngGetOpChargeYBTC_Count(DateTime p_dtDate_begin, DateTime p_dtDate_end, List<string> p_lstGfPayType, int p_intCount, out DataTable p_dtbPayIn)
        {
            p_dtbPayIn = new DataTable();

            long m_lngRes = 0;
            Base.HRPService.clsHRPTableService m_service = null;
            IDataParameter[] m_objIDataParameter = null;
            string m_strSQL = "";
            try
            {
                // t1 nets charge types per patient: +1 for type 1 or 3, -1 for type 2 or 4, 0 for
                // others. A patient with three type-1 charges and one type-2 charge has cfs 2, so
                // with p_intCount 3 none of their rows appear. t2 lists each charge with invoice,
                // doctor and amounts, but drops an invoice when any charge on it has type 2 or 4.
                m_service = new Base.HRPService.clsHRPTableService();
                //SQL
                m_strSQL = @"select t2.patinetname,
       t2.patientcardid_chr,
       to_char(t2.operdate_dat, 'yyyy-mm-dd hh24:mi:ss')as operdate_dat,
       t2.invoiceno_vchr,
       t2.doctorname,
       t2.sbsum_mny,
       t2.acctsum_mny,
       t2.totalsum_mny
  from (select a.patientid_chr,
               sum(decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0)) as cfs
          from t_opr_charge a
         where a.paytypeid_chr in ({0})
           and a.recdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by a.patientid_chr) t1,
       (select a.patientid_chr,
               c.lastname_vchr     patinetname,
               d.patientcardid_chr,
               a1.invoiceno_vchr,
               a.operdate_dat,
               b.lastname_vchr     doctorname,
               a.sbsum_mny,
               a.acctsum_mny,
               a.totalsum_mny
          from t_opr_charge       a,
               t_opr_chargedefinv a1,
               t_bse_employee     b,
               t_bse_patient      c,
               t_bse_patientcard  d
         where a.chargeno_chr = a1.chargeno_chr
           and a.patientid_chr = c.patientid_chr
           and a.patientid_chr = d.patientid_chr
           and a.doctorid_chr = b.empid_chr
           and a.paytypeid_chr in ({0})
           and a.recdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         and not exists
         (select 1
                  from t_opr_charge a2, t_opr_chargedefinv a3
                 where a2.chargeno_chr = a3.chargeno_chr
                   and a1.invoiceno_vchr = a3.invoiceno_vchr
                   and a2.type_int in (2, 4))) t2
 where t1.patientid_chr = t2.patientid_chr
   and t1.cfs >= {1}";
                //参数
                string m_strPayType = string.Empty;
                // The placeholder text and its values are built once; string.Format writes the
                // same text into both {0} positions, so the values have to be bound twice.
                List<string> m_lstPayTypeParam = new List<string>();
                if (p_lstGfPayType.Count > 0)
                {
                    foreach (string p_strPayType in p_lstGfPayType)
                    {
                        m_strPayType += " ?, ";
                        m_lstPayTypeParam.Add(p_strPayType);
                    }
                    m_strPayType = m_strPayType.Trim().TrimEnd(new char[] { ',' });
                }
                else
                {
                    m_strPayType = "''";
                }

                // p_intCount is written into the text as a number rather than bound; being an int
                // it always yields digits, with a minus sign for negative values.
                m_strSQL = string.Format(m_strSQL, m_strPayType, p_intCount);

                // Binding follows the text: t1's codes and dates, then t2's codes and dates. With
                // two codes that makes 2 + 2 + 2 + 2 = 8 values.
                List<string> m_lstParam = new List<string>();
                m_lstParam.AddRange(m_lstPayTypeParam);
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.AddRange(m_lstPayTypeParam);
                m_lstParam.Add(p_dtDate_begin.ToString("yyyy-MM-dd HH:mm:ss"));
                m_lstParam.Add(p_dtDate_end.ToString("yyyy-MM-dd HH:mm:ss"));

                //参数
                int m_intLength = m_lstParam.Count;
                m_service.CreateDatabaseParameter(m_intLength, out m_objIDataParameter);
                for (int i = 0; i < m_intLength; i++)
                {
                    m_objIDataParameter[i].Value = m_lstParam[i];
                }
                //数据库查询
                m_lngRes = m_service.lngGetDataTableWithParameters(m_strSQL, ref p_dtbPayIn, m_objIDataParameter);
            }
            catch (Exception objEx)
            {
                // The exception is logged; the caller still receives the table created at the
                // start.
                string m_strEx = objEx.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                m_service = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 查询卫生服务分中心业务量
        /// <summary>
        /// 查询卫生服务分中心业务量
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strAcute">急诊处方类型</param>
        /// <param name="p_strChargeItemRecipetypeId">收费项目处方类型ID</param>
        /// <param name="p_dtbResult">返回</param>
        /// <returns>返回-1未成功，大于等于成功</returns>
        [AutoComplete]
        public long m_mthGetHealthCenterWoekloadData(string p_strBeginDate, string p_strEndDate, string p_strAcute, string p_strChargeItemRecipetypeId, out DataTable p_dtbResult)
        {
            // The code starts at -1 and is overwritten by each of the five queries, so on success
            // it reports only the last one.
            long m_lngRes = -1;
            p_dtbResult = null;
            // A null or empty value defaults to the string "2", which is bound to the recipe
            // type_int test in the last four queries.
            if (string.IsNullOrEmpty(p_strAcute))
            {
                p_strAcute = "2";
            }
            // Each of the five queries counts charges net, +1 for type 1 or 3 and -1 for any other
            // type, within the operdate_dat range, which is checked twice with the same strings,
            // once through to_date and once through to_timestamp. This first one counts charges
            // with at least one item whose recipe type id equals p_strChargeItemRecipetypeId.
            string m_strSQL =
                //外来处方及项目
                @"select sum(decode(a.type_int, 1, 1, 3, 1, -1)) outsiderecipesum
                                          from t_opr_charge a
                                         where exists
                                         (select 1
                                                  from t_opr_reciperelation b, t_opr_oprecipeitemde d
                                                 where a.chargeno_chr = b.chargeno_chr
                                                   and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                                   and exists (select 1
                                                          from t_opr_chargeitemrecipetype e
                                                         where d.itemid_chr = e.chargeitemid_chr
                                                               and e.chargeitemrecipetypeid_chr = ?))
                                           and a.operdate_dat between
                                               to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                               to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                           and a.operdate_dat between to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') and
                                              to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss')";
            //急诊及住院会诊
            string m_strSQL_1 =
                        @"select sum(decode(a.type_int, 1, 1, 3, 1, -1)) acuterecipesum
                                  from t_opr_charge a
                                 where exists (select 1
                                          from t_opr_reciperelation b, t_opr_outpatientrecipe c
                                         where a.chargeno_chr = b.chargeno_chr
                                           and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                           and c.type_int = ?)
                                   and not exists
                                 (select 1
                                          from t_opr_reciperelation b, t_opr_oprecipeitemde d
                                         where a.chargeno_chr = b.chargeno_chr
                                           and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                           and exists (select 1
                                                  from t_opr_chargeitemrecipetype e
                                                 where d.itemid_chr = e.chargeitemid_chr
                                                       and e.chargeitemrecipetypeid_chr = ?))
                                   and a.operdate_dat between
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                       and a.operdate_dat between to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') and
                                          to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss')";
            //正常处方
            string m_strSQL_2 =
            @"select sum(decode(a.type_int, 1, 1, 3, 1, -1)) oprecipesum
                                      from t_opr_charge a
                                     where not exists (select 1
                                              from t_opr_reciperelation       b,
                                                   t_opr_outpatientrecipe     c,
                                                   t_opr_oprecipeitemde       d,
                                                   t_opr_chargeitemrecipetype e
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                               and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                               and d.itemid_chr = e.chargeitemid_chr(+)
                                               and (c.type_int = ? or (e.chargeitemid_chr is not null and 
                                                    e.chargeitemrecipetypeid_chr = ?)))
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                       and a.operdate_dat between to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss')";
            //西药处方
            string m_strSQL_3 =
            @"select sum(decode(a.type_int, 1, 1, 3, 1, -1)) wmrecipesum
                              from t_opr_charge a
                             where exists (select 1
                                      from t_opr_reciperelation b,
                                           t_opr_oprecipeitemde d,
                                           t_bse_chargeitem     e,
                                           t_bse_medicine       f
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                       and d.itemid_chr = e.itemid_chr
                                       and e.itemsrcid_vchr = f.medicineid_chr
                                       and (f.medicnetype_int = 1 or f.medicnetype_int = 4))
                                       and not exists
                                     (select 1
                                              from t_opr_reciperelation       b,
                                                   t_opr_outpatientrecipe     c,
                                                   t_opr_oprecipeitemde       d,
                                                   t_opr_chargeitemrecipetype e
                                             where a.chargeno_chr = b.chargeno_chr
                                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                               and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                               and d.itemid_chr = e.chargeitemid_chr(+)
                                               and (c.type_int = ? or (e.chargeitemid_chr is not null and 
                                                    e.chargeitemrecipetypeid_chr = ?)))
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                       and a.operdate_dat between to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') and
                                             to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss')";
            //中药处方
            string m_strSQL_4 =
           @"select sum(decode(a.type_int, 1, 1, 3, 1, -1)) cmrecipesum
                              from t_opr_charge a
                             where exists (select 1
                                      from t_opr_reciperelation b,
                                           t_opr_oprecipeitemde d,
                                           t_bse_chargeitem     e,
                                           t_bse_medicine       f
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                       and d.itemid_chr = e.itemid_chr
                                       and e.itemsrcid_vchr = f.medicineid_chr
                                       and f.medicnetype_int = 2)
                               and not exists
                             (select 1
                                      from t_opr_reciperelation       b,
                                           t_opr_outpatientrecipe     c,
                                           t_opr_oprecipeitemde       d,
                                           t_opr_chargeitemrecipetype e
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and b.outpatrecipeid_chr = d.outpatrecipeid_chr
                                       and d.itemid_chr = e.chargeitemid_chr(+)
                                       and (c.type_int = ? or (e.chargeitemid_chr is not null and 
                                            e.chargeitemrecipetypeid_chr = ?)))
                               and a.operdate_dat between
                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                               and a.operdate_dat between to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') and
                                    to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss')";

            // m_dtTmp receives each query's result in turn and is cleared after use so every call
            // starts from a null ref argument.
            DataTable m_dtTmp = null;
            IDataParameter[] m_objIDataParameter = null;
            Base.HRPService.clsHRPTableService m_Service = null;
            try
            {
            
                // The single result row has one Int32 column per query; it joins the table only
                // after all five queries have run, so an exception leaves the columns with no row.
                p_dtbResult = new DataTable();
                p_dtbResult.Columns.Add(new DataColumn("outsiderecipesum", Type.GetType("System.Int32")));
                p_dtbResult.Columns.Add(new DataColumn("acuterecipesum", Type.GetType("System.Int32")));
                p_dtbResult.Columns.Add(new DataColumn("oprecipesum", Type.GetType("System.Int32")));
                p_dtbResult.Columns.Add(new DataColumn("wmrecipesum", Type.GetType("System.Int32")));
                p_dtbResult.Columns.Add(new DataColumn("cmrecipesum", Type.GetType("System.Int32")));
                DataRow m_drNew = p_dtbResult.NewRow();
                int m_intFlag = 0;
                m_Service = new Base.HRPService.clsHRPTableService();
                // The date strings are bound as the caller passed them, so they must already fit
                // 'yyyy-MM-dd hh24:mi:ss'; the same begin and end go to both range tests.
                m_Service.CreateDatabaseParameter(5, out m_objIDataParameter);
                m_objIDataParameter[0].Value = p_strChargeItemRecipetypeId;
                m_objIDataParameter[1].Value = p_strBeginDate;
                m_objIDataParameter[2].Value = p_strEndDate;
                m_objIDataParameter[3].Value = p_strBeginDate;
                m_objIDataParameter[4].Value = p_strEndDate;
                m_lngRes = m_Service.lngGetDataTableWithParameters(m_strSQL, ref m_dtTmp, m_objIDataParameter);
                if (m_dtTmp != null && m_dtTmp.Rows.Count > 0)
                {
                    // An aggregate without grouping returns one row even when no charge matches;
                    // its sum is then null, ToString gives "", TryParse fails and sets m_intFlag
                    // to 0, so the column gets 0 instead of the previous query's value.
                    int.TryParse(m_dtTmp.Rows[0]["outsiderecipesum"].ToString(), out m_intFlag);
                    m_drNew["outsiderecipesum"] = m_intFlag;
                    // The temporary table is disposed and set to null so the next query call is
                    // handed a null table.
                    m_dtTmp.Dispose();
                    m_dtTmp = null;
                }
                else
                {
                    // This branch covers a null or empty result table, storing 0.
                    m_drNew["outsiderecipesum"] = 0;
                }
                // acuterecipesum counts charges that have a recipe of type_int p_strAcute and no
                // item of the given recipe type; its six values are acute type, recipe type id,
                // then the dates twice.
                m_Service.CreateDatabaseParameter(6, out m_objIDataParameter);
                m_objIDataParameter[0].Value = p_strAcute;
                m_objIDataParameter[1].Value = p_strChargeItemRecipetypeId;
                m_objIDataParameter[2].Value = p_strBeginDate;
                m_objIDataParameter[3].Value = p_strEndDate;
                m_objIDataParameter[4].Value = p_strBeginDate;
                m_objIDataParameter[5].Value = p_strEndDate;
                m_lngRes = m_Service.lngGetDataTableWithParameters(m_strSQL_1, ref m_dtTmp, m_objIDataParameter);
                if (m_dtTmp != null && m_dtTmp.Rows.Count > 0)
                {
                    int.TryParse(m_dtTmp.Rows[0]["acuterecipesum"].ToString(), out m_intFlag);
                    m_drNew["acuterecipesum"] = m_intFlag;
                    m_dtTmp.Dispose();
                    m_dtTmp = null;
                }
                else
                {
                    m_drNew["acuterecipesum"] = 0;
                }
                // oprecipesum counts charges having neither an acute recipe nor an item of the
                // given recipe type; the outer join to t_opr_chargeitemrecipetype lets items
                // without a type row still be tested against the acute condition.
                m_Service.CreateDatabaseParameter(6, out m_objIDataParameter);
                m_objIDataParameter[0].Value = p_strAcute;
                m_objIDataParameter[1].Value = p_strChargeItemRecipetypeId;
                m_objIDataParameter[2].Value = p_strBeginDate;
                m_objIDataParameter[3].Value = p_strEndDate;
                m_objIDataParameter[4].Value = p_strBeginDate;
                m_objIDataParameter[5].Value = p_strEndDate;
                m_lngRes = m_Service.lngGetDataTableWithParameters(m_strSQL_2, ref m_dtTmp, m_objIDataParameter);
                if (m_dtTmp != null && m_dtTmp.Rows.Count > 0)
                {
                    int.TryParse(m_dtTmp.Rows[0]["oprecipesum"].ToString(), out m_intFlag);
                    m_drNew["oprecipesum"] = m_intFlag;
                    m_dtTmp.Dispose();
                    m_dtTmp = null;
                }
                else
                {
                    m_drNew["oprecipesum"] = 0;
                }
                // wmrecipesum counts charges containing a medicine with medicnetype_int 1 or 4,
                // excluding charges with an acute recipe or a typed item, as in the previous
                // query.
                m_Service.CreateDatabaseParameter(6, out m_objIDataParameter);
                m_objIDataParameter[0].Value = p_strAcute;
                m_objIDataParameter[1].Value = p_strChargeItemRecipetypeId;
                m_objIDataParameter[2].Value = p_strBeginDate;
                m_objIDataParameter[3].Value = p_strEndDate;
                m_objIDataParameter[4].Value = p_strBeginDate;
                m_objIDataParameter[5].Value = p_strEndDate;
                m_lngRes = m_Service.lngGetDataTableWithParameters(m_strSQL_3, ref m_dtTmp, m_objIDataParameter);
                if (m_dtTmp != null && m_dtTmp.Rows.Count > 0)
                {
                    int.TryParse(m_dtTmp.Rows[0]["wmrecipesum"].ToString(), out m_intFlag);
                    m_drNew["wmrecipesum"] = m_intFlag;
                    m_dtTmp.Dispose();
                    m_dtTmp = null;
                }
                else
                {
                    m_drNew["wmrecipesum"] = 0;
                }
                // cmrecipesum uses the same exclusions for medicnetype_int 2; a charge holding
                // medicines of both kinds counts in both this and the previous column.
                m_Service.CreateDatabaseParameter(6, out m_objIDataParameter);
                m_objIDataParameter[0].Value = p_strAcute;
                m_objIDataParameter[1].Value = p_strChargeItemRecipetypeId;
                m_objIDataParameter[2].Value = p_strBeginDate;
                m_objIDataParameter[3].Value = p_strEndDate;
                m_objIDataParameter[4].Value = p_strBeginDate;
                m_objIDataParameter[5].Value = p_strEndDate;
                m_lngRes = m_Service.lngGetDataTableWithParameters(m_strSQL_4, ref m_dtTmp, m_objIDataParameter);
                if (m_dtTmp != null && m_dtTmp.Rows.Count > 0)
                {
                    int.TryParse(m_dtTmp.Rows[0]["cmrecipesum"].ToString(), out m_intFlag);
                    m_drNew["cmrecipesum"] = m_intFlag;
                    m_dtTmp.Dispose();
                    m_dtTmp = null;
                }
                else
                {
                    m_drNew["cmrecipesum"] = 0;
                }

                // The row is added only here, after all five columns have a value.
                p_dtbResult.Rows.Add(m_drNew);
            }
            catch (Exception ex)
            {
                // The error is logged; the result code holds the value of the last query that
                // completed.
                string m_strEx = ex.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                // The null check covers an exception raised before the service was created.
                if (m_Service != null)
                {
                    m_Service.Dispose();
                }
            }
            return m_lngRes;
        }
        #endregion

        #region 查询卫生服务分中心全科医师服务包
        /// <summary>
        /// 查询卫生服务分中心全科医师服务包
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strEmpTypeCode">人员类型</param>
        /// <param name="p_strTypeCode">收费项目处方类型</param>
        /// <param name="p_blnIsInHjalriria">是否住院</param>
        /// <param name="p_dtbResult">返回</param>
        /// <returns>返回-1未成功，大于等于成功</returns>
        [AutoComplete]
        public long m_lngGetFamilyPracticeServiceData(string p_strBeginDate, string p_strEndDate, string p_strEmpTypeCode, string p_strTypeCode, bool p_blnIsInHjalriria, out DataTable p_dtbResult)
        {
            long m_lngRes = -1;
            p_dtbResult = null;
 
            string m_strSQL = string.Empty;
            // The outpatient branch aggregates per charge the patient details, the earliest recipe
            // date and a count of joined item rows for items of type p_strTypeCode and employee
            // type p_strEmpTypeCode on charges with status_int 1. It then rejoins the recipes
            // dated at that earliest date to fetch their diagnosis, so two recipes sharing that
            // date give two rows.
            if (!p_blnIsInHjalriria)
            {
                m_strSQL = @"select aa.chargeno_chr,
                                   cc.outpatrecipeid_chr,
                                   aa.lastname_vchr,
                                   aa.idcard_chr,
                                   aa.idcarauthororg_chr,
                                   aa.recipeorgdate_dat,
                                   aa.homephone_vchr,
                                   aa.invoiceno_vchr,
                                   aa.outsidetimes,
                                   dd.diag_vchr
                              from (select a.chargeno_chr,
                                           g.lastname_vchr,
                                           g.idcard_chr,
                                           g.idcarauthororg_chr,
                                           min(e.recipeorgdate_dat) as recipeorgdate_dat,
                                           g.homephone_vchr,
                                           i.invoiceno_vchr,
                                           count(e.outpatrecipeid_chr) as outsidetimes
                                      from t_opr_charge               a,
                                           t_opr_reciperelation       b,
                                           t_opr_oprecipeitemde       c,
                                           t_opr_chargeitemrecipetype d,
                                           t_opr_outpatientrecipe     e,
                                           t_bse_patient              g,
                                           t_opr_chargedefinv         i
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and c.itemid_chr = d.chargeitemid_chr
                                       and b.outpatrecipeid_chr = e.outpatrecipeid_chr
                                       and a.patientid_chr = g.patientid_chr
                                       and a.chargeno_chr = i.chargeno_chr
                                       and d.chargeitemrecipetypeid_chr = ? -- 出诊或者巡诊
                                       and d.employeetype_int = ? -- 医生获取护士
                                       and a.status_int = 1
                                       and a.operdate_dat between
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                     group by a.chargeno_chr,
                                              g.lastname_vchr,
                                              g.idcard_chr,
                                              g.idcarauthororg_chr,
                                              g.homephone_vchr,
                                              i.invoiceno_vchr) aa,
                                   t_opr_reciperelation bb,
                                   t_opr_outpatientrecipe cc,
                                   t_opr_outpatientcasehis dd
                             where aa.chargeno_chr = bb.chargeno_chr
                               and bb.outpatrecipeid_chr = cc.outpatrecipeid_chr
                               and cc.casehisid_chr = dd.casehisid_chr
                               and cc.recipeorgdate_dat = aa.recipeorgdate_dat";
            }
            else
            {
                // The inpatient branch counts matching charge item entries per charge and item
                // (patroltimes) from the inpatient charge tables, with the admission date and
                // diagnosis taken from the register; it has no status filter.
                m_strSQL = @"select a.chargeno_chr,
                                   b.chargeitemid_chr,
                                   e.lastname_vchr,
                                   e.homephone_vchr,
                                   e.idcard_chr,
                                   e.idcarauthororg_chr,
                                   h.invoiceno_vchr,
                                   d.inareadate_dat,
                                   d.diagnose_vchr,
                                   count(1) patroltimes
                              from t_opr_bih_charge           a,
                                   t_opr_bih_chargeitementry  b,
                                   t_opr_chargeitemrecipetype c,
                                   t_opr_bih_register         d,
                                   t_bse_patient              e,
                                   t_opr_bih_chargedefinv     h
                             where a.chargeno_chr = b.chargeno_chr
                               and b.chargeitemid_chr = c.chargeitemid_chr
                               and a.registerid_chr = d.registerid_chr
                               and d.patientid_chr = e.patientid_chr
                               and a.chargeno_chr = h.chargeno_chr
                               and c.chargeitemrecipetypeid_chr = ?
                               and c.employeetype_int = ?
                               and a.operdate_dat between
                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                             group by a.chargeno_chr,
                                      b.chargeitemid_chr,
                                      e.lastname_vchr,
                                      e.homephone_vchr,
                                      e.idcard_chr,
                                      e.idcarauthororg_chr,
                                      h.invoiceno_vchr,
                                      d.inareadate_dat,
                                      d.diagnose_vchr";
            }
            Base.HRPService.clsHRPTableService m_Service = null;
            IDataParameter[] m_objIDataParameter = null;
            try
            {
                m_Service = new Base.HRPService.clsHRPTableService();
                // Both SQL texts have four '?' in the same order (recipe type, employee type,
                // begin date, end date), so one binding serves either branch.
                m_Service.CreateDatabaseParameter(4, out m_objIDataParameter);
                m_objIDataParameter[0].Value = p_strTypeCode;
                m_objIDataParameter[1].Value = p_strEmpTypeCode;
                m_objIDataParameter[2].Value = p_strBeginDate;
                m_objIDataParameter[3].Value = p_strEndDate;
                m_lngRes = m_Service.lngGetDataTableWithParameters(m_strSQL, ref p_dtbResult, m_objIDataParameter);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    // Sorting on chargeno_chr through the default view and ToTable replaces the
                    // output with a sorted copy; a null or empty result is returned as the query
                    // left it.
                    p_dtbResult.DefaultView.Sort = "chargeno_chr";
                    p_dtbResult = p_dtbResult.DefaultView.ToTable();
                }
            }
            catch (Exception ex)
            {
                // The error is logged; the caller receives whatever the query call left in
                // p_dtbResult.
                string m_strEx = ex.Message;

                //错误日志记录
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                bool m_blnRes = objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                if (m_Service != null)
                {
                    m_Service.Dispose();
                }
            }
            return m_lngRes;
        }
        #endregion
    
    }
}
