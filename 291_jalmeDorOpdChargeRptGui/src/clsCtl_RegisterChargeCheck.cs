/*
 * Builds a registration-and-charge reconciliation report for a date range and hands it to a form.
 * Registration and charge rows are fetched in parallel from a service proxy, and their columns are
 * renamed to Chinese display names. Both sets are then merged through five replaceable row filters
 * into one detail table, and grouped into a summary of collections versus refunds with a
 * per-payment-method breakdown. The raw tables are kept as a cache keyed by start and end time, so
 * a repeat query over the same range only re-filters them. The final UI updates run on the
 * synchronization context captured when the query starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Threading.Tasks;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller behind frmRegisterChargeCheck. Set_GUI_Apperance must run before any query,
    /// because both query continuations write to m_objViewer.
    /// </summary>
    class clsCtl_RegisterChargeCheck : jalmeDor.Base.Gui.clsController_Base
    {
        //当前查询的起始时间与截至时间
        private string startTimeCache, endTimeCache;

        //保存的挂号数据表
        private DataTable dtRegSource;
        //保存的收费数据表
        private DataTable dtChargeCheck;
        /// <summary>
        /// Per-payment-method rows that come back with the charge data. FillTotalData looks them up
        /// by seqid_chr and paytypename to split orders paid with several methods.
        /// </summary>
        private DataTable dtp;

        //显示当前采集器界面对象
        private frmRegisterChargeCheck m_objViewer;

        //进度更新事件
        internal event EventHandler<QureyProgressChangedEventArgs> QureyProgressChanged;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other form type.
            this.m_objViewer = (frmRegisterChargeCheck)frmMDI_Child_Base_in;
        }

        //当操作进度更新时引发
        protected virtual void OnQureyProgressChange(int p)
        {
            // This is raised from thread-pool threads during fetching and filling, and from the UI
            // thread in the final continuations, so handlers must not assume a thread.
            if (QureyProgressChanged != null)
            {
                this.QureyProgressChanged(this, new QureyProgressChangedEventArgs(p));
            }
        }

        #region     填充数据方法
        #region 挂号数据填充
        /// <summary>
        /// Appends one detail row for each registration row that passes all five filters. The
        /// source row is mutated in place, so the cached dtRegSource keeps the normalized status
        /// for later cache queries.
        /// </summary>
        private void FillRegData(DataTable dt, DataTable reg)
        {
            reg.AsEnumerable()
                .Where(r => this.collectorFilter(r))
                .Where(r => this.patientFilter(r))
                .Where(r => this.doctorFilter(r))
                .Where(r => this.payTypeFilter(r))
                .ForEach(r =>
                    {
                        // The status is normalized before transactionFilter runs, so a filter for
                        // "已结账" matches registrations stored as "结帐".
                        if((string)r["过程状态"] == "结帐")
                        {
                            r["过程状态"] = "已结账";
                        }

                        if (this.transactionFilter(r))
                        {
                            DataRow row = dt.NewRow();
                            row["交易状态"] = r["过程状态"];
                            row["发票号"] = r["发票号"];
                            row["订单号"] = r["流水号"];
                            row["交易时间"] = r["记录日期"];
                            row["收费员"] = r["挂号人"];
                            row["患者"] = r["病人名称"];
                            row["医生"] = r["医生名称"];
                            // The amount is the sum of source columns 23, 26 and 29 by position;
                            // 26 and 29 are never renamed. Each is parsed from a string, with
                            // DBNull counted as 0. For example, "10", DBNull and "2.5" give 12.5.
                            row["订单金额"]
                                = decimal.Parse(r[23] is DBNull ? "0" : (string)r[23])
                                + decimal.Parse(r[26] is DBNull ? "0" : (string)r[26])
                                + decimal.Parse(r[29] is DBNull ? "0" : (string)r[29]);
                            // Registration rows carry no discount or insurance share, so the
                            // patient-paid and received amounts both equal the order amount.
                            row["优惠"] = row["医保记账"] = 0;
                            row["患者自付"] = row["实收金额"] = row["订单金额"];
                            row["交易方式"] = r["支付类型"];
                            
                            dt.Rows.Add(row);
                        }
                    });
        }
        #endregion
        #region 收费数据填充
        /// <summary>
        /// Appends one detail row for each charge row that passes all five filters. As with
        /// registrations, the normalized 缴费状态 is written back into the cached source table.
        /// </summary>
        private void FillChargeData(DataTable dt,DataTable charge)
        {
            charge.AsEnumerable()
                .Where(r => this.collectorFilter(r))
                .Where(r => this.patientFilter(r))
                .Where(r => this.doctorFilter(r))
                .Where(r => this.payTypeFilter(r))
                .ForEach(r =>
                    {
                        // The checks use Contains, so any status text holding "已结帐" or "未结帐" is
                        // rewritten to the exact forms the transaction filter compares against.
                        if (((string)r["缴费状态"]).Contains("已结帐"))
                        {
                            r["缴费状态"] = "已结账";
                        }
                        else if (((string)r["缴费状态"]).Contains("未结帐"))
                        {
                            r["缴费状态"] = "未结账";
                        }
                        if (this.transactionFilter(r))
                        {
                            DataRow row = dt.NewRow();
                            row["发票号"] = r["发票编号"];
                            row["订单号"] = r["流水号"];
                            row["交易时间"] = r["记录时间"];
                            row["收费员"] = r["收费员"];
                            row["患者"] = r["病人名称"];
                            row["医生"] = r["医生名称"];
                            row["优惠"] = r["优惠金额"];
                            row["医保记账"] = r.Field<decimal?>("记帐金额");
                            row["实收金额"] = r["合计金额"];
                            // The amounts are rebuilt from the received total. With 合计 80, 优惠 5
                            // and 记帐 15, 患者自付 is 85 and 订单金额 is 100.
                            row["患者自付"] = r.Field<decimal?>("合计金额") + r.Field<decimal?>("优惠金额");
                            row["订单金额"] = (decimal?)row["患者自付"] + r.Field<decimal?>("记帐金额");
                            // Any invoice whose status is not "正常" is shown as a refund, whatever
                            // its payment state. transactionFilter applies the same rule, so the
                            // filter and the displayed status agree.
                            row["交易状态"] = r.Field<string>("发票状态") == "正常" ? r.Field<string>("缴费状态") : "退费";
                            row["交易方式"] = r["支付类型"];

                            dt.Rows.Add(row);
                        }
                    });
        }

        #endregion
        #region 合计数据填充
        /// <summary>
        /// Fills the summary table from the detail table in three passes: one row per category,
        /// then split amounts for orders paid by several methods, then a grand-total row. This must
        /// run on the already-filtered detail table, not on the raw sources.
        /// </summary>
        private void FillTotalData(DataTable dt,DataTable dtsource)
        {
            var dtResult = dtsource.AsEnumerable()
                                    .Select(
                                         r =>
                                         {
                                             // Every detail row falls into exactly one of two
                                             // categories: refund, or collection for everything
                                             // else, including unsettled rows.
                                             string title = r.Field<string>("交易状态") == "退费" ? "退费" : "收款";
                                             decimal? ddje = r.Field<decimal?>("订单金额");
                                             decimal? yhzk = r.Field<decimal?>("优惠");
                                             decimal? ybjz = r.Field<decimal?>("医保记账");
                                             decimal? zfje = r.Field<decimal?>("患者自付");
                                             decimal? ssje = r.Field<decimal?>("实收金额");
                                             // Each method column gets the received amount only
                                             // when 交易方式 equals that single method name exactly.
                                             // Comma-joined multi-method rows contribute 0 here
                                             // and are distributed in the parallel pass below.
                                             decimal? xj = r.Field<string>("交易方式") == "现金" ? r.Field<decimal?>("实收金额") : 0;
                                             decimal? yhk = r.Field<string>("交易方式") == "银行卡" ? r.Field<decimal?>("实收金额") : 0;
                                             decimal? wx = r.Field<string>("交易方式") == "微信支付" ? r.Field<decimal?>("实收金额") : 0;
                                             decimal? zfb = r.Field<string>("交易方式") == "支付宝" ? r.Field<decimal?>("实收金额") : 0;
                                             decimal? ybk = r.Field<string>("交易方式") == "医保卡" ? r.Field<decimal?>("实收金额") : 0;
                                             decimal? czk = r.Field<string>("交易方式") == "充值卡" ? r.Field<decimal?>("实收金额") : 0;

                                             return new {
                                                 Title = title,
                                                 DDJE = ddje,
                                                 YHZK = yhzk,
                                                 YBJZ = ybjz,
                                                 ZFJE = zfje,
                                                 SSJE = ssje,
                                                 XJ = xj,
                                                 YHK = yhk,
                                                 WX = wx,
                                                 ZFB = zfb,
                                                 YBK = ybk,
                                                 CZK = czk
                                             };

                                         })
                                    .GroupBy(p=>p.Title)
                                    .OrderBy(p=>p.Key)
                                    .Select(n =>
                                        {
                                            DataRow total = dt.NewRow();
                                            total["分类"] = n.Key;
                                            total["订单数"] = n.Count();
                                            total["订单金额"] = n.Sum(r => r.DDJE);
                                            total["医保记账"] = n.Sum(r => r.YBJZ);
                                            total["优惠折扣"] = n.Sum(r => r.YHZK);
                                            total["自付金额"] = n.Sum(r => r.ZFJE);
                                            total["实收金额"] = n.Sum(r => r.SSJE);
                                            total["现金"] = n.Sum(r => r.XJ);
                                            total["银行卡"] = n.Sum(r => r.YHK);
                                            total["微信支付"] = n.Sum(r => r.WX);
                                            total["支付宝"] = n.Sum(r => r.ZFB);
                                            total["充值卡"] = n.Sum(r => r.CZK);
                                            total["医保卡"] = n.Sum(r => r.YBK);

                                            dt.Rows.Add(total);
                                            return total;
                                        })
                                    .ToList();
            
            // Returns the summary row for the given category. The order being distributed always
            // has a group of its own category, so a match exists for every order processed below.
            Func<bool,DataRow> GetRow = isBack => dtResult.FirstOrDefault(p => p.Field<string>("分类") == (isBack ? "退费" : "收款"));

            // For orders paid with several methods, such as "现金,微信支付", each method's net amount is
            // looked up in dtp and added to the column of the same name. With 现金 PAYSUM 30 and
            // 微信支付 PAYSUM 70, both with refusum 0, the collection row gains 30 cash and 70 WeChat.
            // A refund subtracts the amounts instead.
            dtsource.AsEnumerable()
                    .AsParallel()
                    .Where(p => !string.IsNullOrEmpty(p.Field<string>("交易方式")))
                    .Where(p => p.Field<string>("交易方式").Contains(','))
                    .Select(p => new { ID=p.Field<string>("订单号"),PayTypes=p.Field<string>("交易方式").Split(','),IsBack=p.Field<string>("交易状态") == "退费" })
                    .ForAll(p =>
                        {
                            DataRow row = GetRow(p.IsBack);
                            p.PayTypes.ForEach(n =>
                                {
                                    var value = dtp.AsEnumerable()
                                        .First(t => t.Field<string>("seqid_chr") == p.ID && t.Field<string>("paytypename") == n);
                                    // ForAll runs on several threads and DataTable is not safe for
                                    // concurrent writes, so every read-modify-write on the shared
                                    // summary table is serialized on the table.
                                    lock (row.Table)
                                    {
                                        // The absolute difference between paid and refunded
                                        // amounts is used, and its sign comes only from whether
                                        // the order is a refund.
                                        row[n] = (decimal)row[n] +  (p.IsBack ? 0 - Math.Abs(decimal.Parse(value["PAYSUM_MNY"].ToString()) - decimal.Parse(value["refusum_mny"].ToString()))
                                                                                  : Math.Abs(decimal.Parse(value["PAYSUM_MNY"].ToString()) - decimal.Parse(value["refusum_mny"].ToString())));
                                    }
                                });
                        });

            // The grand-total row adds up the category rows, so refunds already counted as
            // negatives in the method columns offset collections there. 支票 and 押金 are nonzero only
            // if a split payment named them.
            DataRow sumRow = dt.NewRow();
            sumRow["分类"] = "合计";
            // 订单数 is a decimal column, which is why it is read as decimal? here.
            sumRow["订单数"] = dtResult.Sum(r => r.Field<decimal?>("订单数"));
            sumRow["订单金额"] = dtResult.Sum(r => r.Field<decimal?>("订单金额"));
            sumRow["医保记账"] = dtResult.Sum(r => r.Field<decimal?>("医保记账"));
            sumRow["优惠折扣"] = dtResult.Sum(r => r.Field<decimal?>("优惠折扣"));
            sumRow["自付金额"] = dtResult.Sum(r => r.Field<decimal?>("自付金额"));
            sumRow["实收金额"] = dtResult.Sum(r => r.Field<decimal?>("实收金额"));
            sumRow["现金"] = dtResult.Sum(r => r.Field<decimal?>("现金"));
            sumRow["银行卡"] = dtResult.Sum(r => r.Field<decimal?>("银行卡"));
            sumRow["微信支付"] = dtResult.Sum(r => r.Field<decimal?>("微信支付"));
            sumRow["支付宝"] = dtResult.Sum(r => r.Field<decimal?>("支付宝"));
            sumRow["充值卡"] = dtResult.Sum(r => r.Field<decimal?>("充值卡"));
            sumRow["医保卡"] = dtResult.Sum(r => r.Field<decimal?>("医保卡"));
            sumRow["支票"] = dtResult.Sum(r => r.Field<decimal?>("支票"));
            sumRow["押金"] = dtResult.Sum(r => r.Field<decimal?>("押金"));
            dt.Rows.Add(sumRow);
        }

        #endregion
        #endregion
       
        //设置过滤器表达式
        internal void m_QureyExpressionBuilder(RegisterChargeCheckQureyExpresionType p_type, string p_arg)
        {
            // Replaces one of the five row filters. The change takes effect only on the next
            // query, which re-filters either the cache or freshly fetched data. An empty or null
            // argument resets that filter to accept every row.
            switch (p_type)
            {
                case RegisterChargeCheckQureyExpresionType.Collector:
                    if (string.IsNullOrEmpty(p_arg))
                    {
                        collectorFilter = (r) => { return true; };
                    }
                    else
                    {
                        // The same filter serves both sources. Registration rows carry the
                        // operator in 挂号人 and charge rows in 收费员, and matching is by substring.
                        collectorFilter = row => row.Table.Columns.Contains("挂号人") ? row.Field<string>("挂号人").Contains(p_arg) : row.Field<string>("收费员").Contains(p_arg);
                    }
                    break;
                case RegisterChargeCheckQureyExpresionType.Doctor:
                    if (string.IsNullOrEmpty(p_arg))
                    {
                        doctorFilter = (r) => { return true; };
                    }
                    else
                    {
                        // ToString is used here, so a DBNull doctor name becomes an empty string
                        // and matches no non-empty argument.
                        doctorFilter = row => row["医生名称"].ToString().Contains(p_arg);
                    }
                    break;
                case RegisterChargeCheckQureyExpresionType.Patient:
                    if (string.IsNullOrEmpty(p_arg))
                    {
                        patientFilter = (r) => { return true; };
                    }
                    else
                    {
                        patientFilter = row => row.Field<string>("病人名称").Contains(p_arg);
                    }
                    break;
                case RegisterChargeCheckQureyExpresionType.Transaction:
                    if (string.IsNullOrEmpty(p_arg))
                    {
                        transactionFilter = (r) => { return true; };
                    }
                    else
                    {
                        // Registration rows compare their process status exactly. A charge row
                        // with a normal invoice compares its payment status. Any other charge row
                        // matches only when the argument is "退费", the same value FillChargeData
                        // shows for it.
                        transactionFilter = row => row.Table.Columns.Contains("过程状态") ? row.Field<string>("过程状态") == p_arg
                                                                                      : row.Field<string>("发票状态") == "正常" ? row.Field<string>("缴费状态") == p_arg
                                                                                                                                : p_arg == "退费";
                    }
                    break;
                case RegisterChargeCheckQureyExpresionType.PayType:
                    if (string.IsNullOrEmpty(p_arg))
                    {
                        payTypeFilter = (r) => { return true; };
                    }
                    else
                    {
                        payTypeFilter = row => row.Field<string>("支付类型").Contains(p_arg);
                    }
                    break;
                default:
                    break;
            }
        }

        //记录采集对象筛选器
        private Func<DataRow, bool> collectorFilter = (r) => { return true; };
        //医生对象筛选器
        private Func<DataRow, bool> doctorFilter = (f) => { return true; };
        //病人对象筛选器
        private Func<DataRow, bool> patientFilter = (f) => { return true; };
        //交易状态筛选器
        private Func<DataRow, bool> transactionFilter = (r) => { return true; };
        //支付类型筛选器
        private Func<DataRow, bool> payTypeFilter = (r) => { return true; };

        #region 查询方法
        
        //查询入口
        internal Task m_QueryAsync(string p_startTime,string p_endTime,string p_empID)
        {
            // The cache is reused only when both tables are loaded with columns and the start and
            // end times equal those of the last database query. p_empID is not compared, so a
            // change in it alone reuses the cached tables.
            if (this.dtRegSource != null
                && this.dtChargeCheck != null
                && this.dtRegSource.Columns.Count > 0
                && this.dtChargeCheck.Columns.Count > 0
                && this.startTimeCache == p_startTime
                && p_endTime == this.endTimeCache)
            {
                return m_QueryFromCacheAsync();
            }
            else
            {
                return m_QueryFromDataBaseAsync(p_startTime, p_endTime, p_empID);
            }
        }

        //从数据库查询
        private Task m_QueryFromDataBaseAsync(string p_startTime, string p_endTime, string p_empID)
        {
            // The range is recorded before the fetches start, so it becomes the cache key even if
            // a fetch later fails.
            this.startTimeCache = p_startTime;
            this.endTimeCache = p_endTime;
          
            // Both fetches run concurrently. Each assigns its own field through an out parameter
            // and catches and logs its own exceptions, so ContinueWhenAll proceeds even after a
            // failure.
            var taskA = m_GetRegDataAsync(p_startTime, p_endTime, p_empID);
            var taskB = m_GetChargeDataAsync(p_startTime, p_endTime);
            
            return Task.Factory.ContinueWhenAll(new Task[] { taskA, taskB }, t =>
                   {
                       OnQureyProgressChange(50);
                       
                       DataTable dtDetails = DisplayDataTableBuilder();
                       DataTable dtGroup = TotalDataTableBuilder();
                       
                       FillRegData(dtDetails, this.dtRegSource);

                       OnQureyProgressChange(65);

                       FillChargeData(dtDetails, this.dtChargeCheck);

                       OnQureyProgressChange(75);

                       // Sorting is skipped for zero or one row. CopyToDataTable throws on an
                       // empty sequence, and a single row needs no ordering.
                       if (dtDetails.Rows.Count > 1)
                       {
                           // 交易时间 is a string column, so the newest-first order is by string
                           // comparison of the stored time text.
                           dtDetails = dtDetails.AsEnumerable().OrderByDescending(r => r.Field<string>("交易时间")).CopyToDataTable();
                       }
                       
                       // The summary is built from the filtered, sorted details, so its totals
                       // match exactly what the detail page shows.
                       FillTotalData(dtGroup, dtDetails);
                       
                       return new DataTable[] { dtGroup, dtDetails };
                   }
            ).ContinueWith(r =>
            {
                this.m_objViewer.m_setWebPage1(r.Result[0]);
                this.m_objViewer.m_setWebPage2(r.Result[1]);

                OnQureyProgressChange(85);

                List<DataRow> queryRows = r.Result[1].AsEnumerable().ToList();

                // Each suggestion list starts with a "全部" entry, followed by the distinct
                // non-empty names in the current details. Because the source is the filtered
                // detail table, the lists reflect the filters in force at database-query time.
                List<People> peopleList = new List<People>() { new People() { Name = "全部", Icon = "\uE2AF" } };
                peopleList.AddRange(queryRows.AsEnumerable()
                                .Select(p => p["收费员"].ToString())
                                .Where(p => !string.IsNullOrEmpty(p))
                                .Distinct()
                                .Select(p => new People() { Name = p, Icon = "\uE2AF" }));
                this.m_objViewer.m_suggestBox_Collector.ItemsSource = peopleList.ToObservableCollection();

                List<People> doctorList = new List<People>() { new People() { Name = "全部", Icon = "\uE2AF" } };
                doctorList.AddRange(queryRows.AsEnumerable()
                                .Select(p => p["医生"].ToString())
                                .Where(p => !string.IsNullOrEmpty(p))
                                .Distinct()
                                .Select(p => new People() { Name = p, Icon = "\uE2AF" }));
                this.m_objViewer.m_suggestBox_Doctor.ItemsSource = doctorList.ToObservableCollection();

                List<People> patientList = new List<People>() { new People() { Name = "全部", Icon = "\uE2AF" } };
                patientList.AddRange(queryRows.AsEnumerable()
                                .Select(p => p["患者"].ToString())
                                .Where(p => !string.IsNullOrEmpty(p))
                                .Distinct()
                                .Select(p => new People() { Name = p, Icon = "\uE2AF" }));
                this.m_objViewer.m_suggestBox_Patient.ItemsSource = patientList.ToObservableCollection();

                OnQureyProgressChange(100);

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        //从缓存数据查询
        private Task m_QueryFromCacheAsync()
        {
            // Re-runs the same filter, sort and summary steps on the cached tables without
            // contacting the service. The suggestion boxes are left as the last database query set
            // them.
            return Task.Factory.StartNew<DataTable[]>(() =>
                   {
                       OnQureyProgressChange(20);

                       DataTable dtDetails = DisplayDataTableBuilder();
                       DataTable dtGroup = TotalDataTableBuilder();

                       FillRegData(dtDetails, this.dtRegSource);

                       OnQureyProgressChange(50);

                       FillChargeData(dtDetails, this.dtChargeCheck);

                       OnQureyProgressChange(80);

                       if (dtDetails.Rows.Count > 1)
                       {
                           dtDetails = dtDetails.AsEnumerable().OrderByDescending(r => r.Field<string>("交易时间")).CopyToDataTable();
                       }

                       FillTotalData(dtGroup, dtDetails);

                       return new DataTable[] { dtGroup, dtDetails };
                   })
                   .ContinueWith(r =>
                   {
                       // The result pages are set on the UI context captured at call time, as in
                       // the database path.
                       this.m_objViewer.m_setWebPage1(r.Result[0]);
                       this.m_objViewer.m_setWebPage2(r.Result[1]);

                       OnQureyProgressChange(100);

                   }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        //异步获取退费收费数据
        private Task m_GetChargeDataAsync(string p_startTime, string p_endTime)
        {
            // Fetches charge rows plus the per-method payment table dtp. It then renames the
            // service's column names to the display names that the filters and FillChargeData
            // read.
            return Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            OnQureyProgressChange(15);

                            Inf_clsSvc_RegisterChargeCheck jnf = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterChargeCheck>();
                            // The out arguments write this.dtChargeCheck and this.dtp directly
                            // from the background thread. The continuation in
                            // m_QueryFromDataBaseAsync reads them only after this task completes.
                            jnf.m_lngGetChargeByDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_startTime, p_endTime, out this.dtChargeCheck,out this.dtp);

                            // Each rename looks up the source column by name, so a missing column
                            // throws and is caught below. In that case dtChargeCheck is left
                            // partly renamed.
                            this.dtChargeCheck.Columns["patientcardid_chr"].ColumnName = "诊疗卡号";
                            this.dtChargeCheck.Columns["invoiceno_vchr"].ColumnName = "发票编号";
                            this.dtChargeCheck.Columns["seqid_chr"].ColumnName = "流水号";
                            this.dtChargeCheck.Columns["paytypename_vchr"].ColumnName = "病人身份";
                            this.dtChargeCheck.Columns["patientname_chr"].ColumnName = "病人名称";
                            this.dtChargeCheck.Columns["sex_chr"].ColumnName = "性别";
                            this.dtChargeCheck.Columns["paytypename"].ColumnName = "支付类型";
                            this.dtChargeCheck.Columns["invdate_dat"].ColumnName = "发票日期";
                            this.dtChargeCheck.Columns["statusname"].ColumnName = "发票状态";
                            this.dtChargeCheck.Columns["deptname_chr"].ColumnName = "科室名称";
                            this.dtChargeCheck.Columns["doctorname_chr"].ColumnName = "医生名称";
                            this.dtChargeCheck.Columns["balancename"].ColumnName = "缴费状态";
                            this.dtChargeCheck.Columns["recorddate_dat"].ColumnName = "记录时间";
                            this.dtChargeCheck.Columns["opremp_chr"].ColumnName = "收费员";
                            this.dtChargeCheck.Columns["balanceemp_chr"].ColumnName = "结帐员";
                            this.dtChargeCheck.Columns["acctsum_mny"].ColumnName = "记帐金额";
                            this.dtChargeCheck.Columns["loveheartacctsum_mny"].ColumnName = "优惠金额";
                            this.dtChargeCheck.Columns["sbsum_mny"].ColumnName = "自付金额";
                            this.dtChargeCheck.Columns["totalsum_mny"].ColumnName = "合计金额";
                            this.dtChargeCheck.Columns["outpatrecipeid_chr"].ColumnName = "处方号";
                            this.dtChargeCheck.Columns["employer_vchr"].ColumnName = "工作单位";
                            this.dtChargeCheck.Columns["recno_vchr"].ColumnName = "小结号";
                            this.dtChargeCheck.Columns["invoicestype_chr"].ColumnName = "单据类型";
                            
                            //充值卡字段映射
                            this.dtChargeCheck.Columns["card_mny"].ColumnName = "充值卡";

                            //就诊记录号字段映射
                            if (this.dtChargeCheck.Columns.Contains("JZJLH"))
                            {
                                this.dtChargeCheck.Columns["JZJLH"].ColumnName = "就诊记录号";
                            }

                            OnQureyProgressChange(30);
                        }
                        catch (Exception ex)
                        {
                            // Failures are only logged, so the task completes normally and callers
                            // see no fault status.
                            clsLogText log = new clsLogText();
                            log.LogError("Opd.Charge.Rpt.Gui.clsCtl_RegisterChargeCheck.m_GetChargeDataAsync操作异常" + ex.Message);
                        }
                    });
        }

        //异步获取挂号数据
        private Task m_GetRegDataAsync(string p_startTime, string p_endTime, string p_empID)
        {
            // Fetches registration rows for the range and the employee ID and renames columns 0 to
            // 23 by position. Later code reads 过程状态, 挂号人 and 支付类型 by name, and the amount columns
            // 23, 26 and 29 by index.
            return Task.Factory.StartNew(() =>
                   {
                       try
                       {
                           OnQureyProgressChange(10);

                           Inf_clsSvc_RegisterChargeCheck jnf = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterChargeCheck>();
                           // The fifth argument is passed as the fixed string "0". The last two
                           // arguments come from the global hospital settings also used by the
                           // charge fetch.
                           jnf.m_lngGetRegByDateNew(out this.dtRegSource, p_startTime, p_endTime, p_empID, "0",
                                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                           // The renames are positional, so they depend on the service returning
                           // its columns in this exact order.
                           this.dtRegSource.Columns[0].ColumnName = "挂号ID";
                           this.dtRegSource.Columns[1].ColumnName = "诊疗卡号";
                           this.dtRegSource.Columns[2].ColumnName = "发票号";
                           this.dtRegSource.Columns[3].ColumnName = "流水号";
                           this.dtRegSource.Columns[4].ColumnName = "候诊号";
                           this.dtRegSource.Columns[5].ColumnName = "挂号类型";
                           this.dtRegSource.Columns[6].ColumnName = "病人名称";
                           this.dtRegSource.Columns[7].ColumnName = "病人性别";
                           this.dtRegSource.Columns[8].ColumnName = "病人年龄";
                           this.dtRegSource.Columns[9].ColumnName = "病人身份";
                           this.dtRegSource.Columns[10].ColumnName = "挂号日期";
                           this.dtRegSource.Columns[11].ColumnName = "挂号人";
                           this.dtRegSource.Columns[12].ColumnName = "科室名称";
                           this.dtRegSource.Columns[13].ColumnName = "医生名称";
                           this.dtRegSource.Columns[14].ColumnName = "过程状态";
                           this.dtRegSource.Columns[15].ColumnName = "挂号状态";
                           this.dtRegSource.Columns[16].ColumnName = "退号人工号";
                           this.dtRegSource.Columns[17].ColumnName = "退号日期";
                           this.dtRegSource.Columns[18].ColumnName = "记录日期";
                           this.dtRegSource.Columns[19].ColumnName = "支付类型";
                           this.dtRegSource.Columns[20].ColumnName = "就诊地址";
                           this.dtRegSource.Columns[21].ColumnName = "预约日期";
                           this.dtRegSource.Columns[22].ColumnName = "票据类型";
                           this.dtRegSource.Columns[23].ColumnName = "挂号来源";

                           OnQureyProgressChange(20);
                       }
                       catch (Exception ex)
                       {
                           // As with the charge fetch, errors are logged and swallowed, leaving
                           // dtRegSource as the service set it or unchanged.
                           clsLogText log = new clsLogText();
                           log.LogError("Opd.Charge.Rpt.Gui.clsCtl_RegisterChargeCheck.m_GetRegDataAsync操作异常" + ex.Message);
                       }
                   });
        }

        /// <summary>
        /// 生成明细表的结构
        /// </summary>
        /// <returns>生成的明细表</returns>
        private DataTable DisplayDataTableBuilder()
        {
            // This table is replaced immediately by the initializer below.
            DataTable dt = new DataTable();

            // Column names must match the keys FillRegData, FillChargeData and FillTotalData write
            // and read. Amount columns default to 0, so any amount left unset in a new row reads
            // as 0 rather than DBNull.
            dt = new DataTable
                    {
                        Columns = {
                                    {"发票号",typeof(string)},
                                    {"订单号", typeof(string)},
                                    {"交易时间", typeof(string)},
                                    {"收费员", typeof(string) },
                                    {"患者", typeof(string)},
                                    {"医生",typeof(string)},
                                    {new DataColumn("订单金额", typeof(decimal)){ DefaultValue = 0}},
                                    {new DataColumn("优惠",typeof(decimal)){DefaultValue = 0}},
                                    {new DataColumn("医保记账", typeof(decimal)){DefaultValue = 0}},
                                    {new DataColumn("患者自付",typeof(decimal)){DefaultValue=0}},
                                    {new DataColumn("实收金额",typeof(decimal)){DefaultValue=0}},
                                    {"交易状态",typeof(string)},
                                    {"交易方式",typeof(string) }
                                   }
                    };
            return dt;
        }


        /// <summary>
        /// 生成汇总表的结构
        /// </summary>
        /// <returns>生成的汇总表</returns>
        private DataTable TotalDataTableBuilder()
        {
            // This table is replaced immediately by the initializer below.
            DataTable dt = new DataTable();

            // The payment-method column names double as the method strings that FillTotalData
            // matches and indexes with split method names, so renaming one breaks that lookup.
            // Every numeric column defaults to 0, so unfilled methods add nothing to the sums.
            dt = new DataTable
                {
                    Columns = {
                                        {"分类",typeof(string)},
                                        {new DataColumn("订单数",typeof(decimal)){DefaultValue = 0}},
                                        {new DataColumn("订单金额", typeof(decimal)){DefaultValue = 0}},
                                        {new DataColumn("医保记账",typeof(decimal)){DefaultValue = 0}},
                                        {new DataColumn("优惠折扣", typeof(decimal)){DefaultValue = 0}},
                                        {new DataColumn("自付金额",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("实收金额",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("现金",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("银行卡",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("微信支付",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("支付宝",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("医保卡",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("押金",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("充值卡",typeof(decimal)){DefaultValue=0}},
                                        {new DataColumn("支票",typeof(decimal)){DefaultValue=0}}
                                   }
                };
            return dt;
        }
        #endregion
    }
}
