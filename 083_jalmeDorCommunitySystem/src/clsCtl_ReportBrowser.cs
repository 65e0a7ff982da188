/*
 * Builds the statistical reports shown in the report-browser form and handles its toolbar actions
 * (zoom, save as Excel, save before printing). Raw tables come from the clsDcl_ReportBroswer
 * domain object; the builder methods count and group their rows with DataTable.Compute and Select
 * into display tables, and those tables are bound to the Sybase DataWindow control on the form.
 * m_mthReportMake is the entry point: it optionally asks for arguments, then dispatches on the
 * report type to one m_mthReportInit* method. Each of those calls its builder, sets
 * DataWindowObject, fills header texts with Modify, calls Retrieve and switches to print preview.
 * Two monthly reports are editable and round-trip: a stored record is loaded or recomputed, shown,
 * then read back from the control and saved by m_mthPrePrintReport. All methods share m_objView,
 * which Set_GUI_Apperance must assign before anything else runs, and m_objDomain, which the
 * constructor creates.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 报表浏览窗体Controller类。
    /// </summary>
    public class clsCtl_ReportBrowser : clsController_Base
    {
        //报表浏览窗体
        private frmReportBrowser m_objView;
        //报表浏览Domain层
        private clsDcl_ReportBroswer m_objDomain;
        private string[] m_strOculate3_1_2;//接种疫苗
        /// <summary>
        /// The domain object is created here, but the view stays null until Set_GUI_Apperance runs,
        /// so no report or toolbar method may be called before that.
        /// </summary>
        public clsCtl_ReportBrowser()
        {
            m_objDomain = new clsDcl_ReportBroswer();
        }

        /// <summary>
        /// 将MDI子窗体实例传递给Controller.
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">MDI子窗体实例。</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // A hard cast: any form that is not a frmReportBrowser throws InvalidCastException
            // here. Every other method in this class reaches the DataWindow, toolbar and login
            // info through this field.
            m_objView = (frmReportBrowser)frmMDI_Child_Base_in;
        }

        ///查看报表初始化窗台.
        internal void m_mtnInitView()
        {
            //指定报表路径
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DraleTixTwo)
                m_objView.m_dwView.LibraryList = Application.StartupPath + @"\Print_Docs\Common" + @"\pb_cs.pbl";
            else
                m_objView.m_dwView.LibraryList = Application.StartupPath + @"\" + "pb_cs.pbl";
        }

        #region 报表统计

        /// <summary>
        /// 预览5岁以下儿童保健工作情况
        /// </summary>
        /// <param name="p_dwView">DataWindow控件</param>
        internal void m_mthReportInitChildHealthCare(ref DataWindowControl p_dwView)
        {
            // The out parameters are matched by position, not by name. values receives the
            // builder's 13-entry p_dblSubtotalArr, which holds one running sum per counted
            // measure. subTotalValues receives its 4-entry p_dblAlltotalArr, which holds the
            // denominators summed over all hospitals.
            double[] values, subTotalValues;
            DataTable dtShow = this.m_dtbGetChildHealthCare(out values, out subTotalValues);
            // Every return path of m_dtbGetChildHealthCare yields a non-null table, so this guard
            // never fires. When loading fails, the report opens with no rows and all totals at
            // zero.
            if (dtShow == null) { return; };
            // The DataWindow object has to be chosen before Reset and Modify, because the text
            // objects named below (t_unit, t_year, t_count0N) exist only in this layout.
            p_dwView.DataWindowObject = "p_cs_childhealthcare";
            p_dwView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
            p_dwView.Reset();

            // Modify takes a DataWindow property expression, so the hospital name goes inside
            // single quotes as a literal text value.
            p_dwView.Modify("t_unit.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            p_dwView.Modify("t_year.text = '" + DateTime.Now.Year.ToString() + "'");

            //设置数据
            //面7岁以下儿童以及发病率
            int index = 0;
            // The first three header cells, t_count01 to t_count03, show the plain sums
            // values[0..2] (all children, under five, under three) with no rate beside them. index
            // goes on to 3 for the loop below.
            for (int i = 1; i < 4; i++)
            {
                p_dwView.Modify("t_count0" + i.ToString() + ".text = '" + values[index].ToString() + "'");
                index++;
            }
            //比率
            double denominator = 0;
            // dtShow has 24 columns, so i runs 4, 6, ... 22, which is ten passes. Each pass writes
            // a count cell t_count0{i} and a rate cell t_count0{i+1}, and index advances from 3 to
            // 12. With the three cells above, all 13 entries of values are used.
            for (int i = 4; i < dtShow.Columns.Count; i = i + 2)
            {
                // Picks the denominator for each header rate. For example, at i = 4 the count is
                // values[3] (birth weight under 2500) and the denominator is subTotalValues[0],
                // the summed row count of dtbChildRecord[1]. At i = 20 and i = 22 the denominators
                // are the under-three sum and the all-children sum from values.
                switch (i)
                {
                    case 4: { denominator = subTotalValues[0]; } break;
                    case 6: { denominator = subTotalValues[0]; } break;
                    case 8: { denominator = subTotalValues[1]; } break;
                    case 10: { denominator = subTotalValues[1]; } break;
                    case 12: { denominator = subTotalValues[1]; } break;
                    case 14: { denominator = subTotalValues[1]; } break;
                    case 16: { denominator = subTotalValues[2]; } break;
                    case 18: { denominator = subTotalValues[3]; } break;
                    case 20: { denominator = values[2]; } break;
                    case 22: { denominator = values[0]; } break;
                }
                p_dwView.Modify("t_count0" + i.ToString() + ".text = '" + values[index].ToString() + "'");
                // Passes count, denominator, the multiplier 1000 and the argument 5 to
                // clsCtl_Public.m_strGetPermillage. The returned string is written as-is into the
                // rate cell.
                p_dwView.Modify("t_count0" + (i + 1).ToString() + ".text = '" + clsCtl_Public.m_strGetPermillage(values[index], denominator, 1000, 5) + "'");
                index++;
            }
            // Redraw is switched off around Retrieve so the control does not repaint for each
            // loaded row. It must be switched back on before Refresh, or the preview stays blank.
            p_dwView.SetRedrawOff();
            p_dwView.Retrieve(dtShow);
            p_dwView.SetRedrawOn();
            p_dwView.Refresh();
            // The preview is read-only, so nothing typed into it changes the statistics. Only the
            // two monthly reports set ReadOnly = No.
            p_dwView.Modify("DataWindow.ReadOnly = Yes");
            p_dwView.PrintProperties.Preview = true;
            p_dwView.ScrollBars = DataWindowScrollBars.Both;
        }
        /// <summary>
        /// 获取儿童保健工作情况
        /// </summary>
        /// <param name="p_dtShow">show数据表</param>
        /// <returns></returns>
        private DataTable m_dtbGetChildHealthCare(out double[] p_dblSubtotalArr, out double[] p_dblAlltotalArr)
        {
            // Four denominators summed over hospitals: [0] all rows of table 1, [1] table 2, [2]
            // table 5, [3] table 0 without an age limit. They are filled further down in the
            // per-hospital loop.
            p_dblAlltotalArr = new double[4];
            // Thirteen numerator sums, one per count column, in the same order the caller reads
            // them.
            p_dblSubtotalArr = new double[13];
            DataTable dtShow = new DataTable();
            // Column 0 holds the abbreviated hospital name. Columns 1 to 23 are named t_count11 to
            // t_count123 (the prefix "t_count1" followed by 1..23), and these names must match the
            // DataWindow object p_cs_childhealthcare.
            DataColumn[] dcShowArr = new DataColumn[24];
            dcShowArr[0] = new DataColumn("t_csname");
            for (int i = 0; i < 23; i++)
            {
                dcShowArr[i + 1] = new DataColumn("t_count1" + (i + 1).ToString());
            }
            dtShow.Columns.AddRange(dcShowArr);

            DataTable dtCommunity;
            // A non-positive return, a null table or zero rows ends the build early. The caller
            // still gets the empty table with all sums at zero.
            long l = m_objDomain.m_lngGetCSCodeAndName(out dtCommunity);
            if (l <= 0 || dtCommunity == null || dtCommunity.Rows.Count == 0) { return dtShow; }
            // Only communities whose parent code is '101' become report rows. Their own child
            // communities are folded in through the filter built inside the loop.
            DataRow[] drHjalririas = dtCommunity.Select("parentcommunity_chr = '101'");//医院
            if (drHjalririas == null || drHjalririas.Length == 0) { return dtShow; }

            DataTable[] dtbChildRecord;
            // The domain fills an array of tables. This method reads indexes 0 to 5, and the
            // length check below does not guarantee that all six exist.
            m_objDomain.m_lngStatChildLessThanSeven(out dtbChildRecord); //所有7岁以下儿童
            if (dtbChildRecord == null || dtbChildRecord.Length == 0) { return dtShow; };

            // Every measure is a row count over communitycode_chr. The filter string decides which
            // rows are counted.
            string strExpressCount = "count(communitycode_chr)";
            string strExpressWhere = "";
            string strExpressWhere1 = "";
            object objTotal = null;
            object objValue = null;
            DataRow drNew = null;
            foreach (DataRow drHjalriria in drHjalririas)
            {
                drNew = dtShow.NewRow();
                string strCSCode = drHjalriria["communitycode_chr"].ToString();
                string strCSName = drHjalriria["communityname_vchr"].ToString();

                // Matches rows that belong to the hospital itself or to any community directly
                // under it. For example, code 'X' counts rows with communitycode_chr = 'X' or
                // parentcommunity_chr = 'X'.
                strExpressWhere = "(communitycode_chr = '" + strCSCode + "' or parentcommunity_chr = '" + strCSCode + "')";
                objTotal = strCSName;
                // Names longer than two characters are cut to their first two characters to fit
                // the name column. Shorter names are kept whole.
                drNew["t_csname"] = objTotal.ToString().Length <= 2 ? objTotal.ToString() : objTotal.ToString().Substring(0, 2);

                // The age limit is written as a date literal made with DateTime.ToString() in the
                // current culture, so DataTable's expression parser must read that same format
                // back. Children born after now minus 7 years are counted.
                strExpressWhere1 = strExpressWhere + " and birthdate_dat > '" + DateTime.Now.AddYears(-7).ToString() + "'";
                objTotal = dtbChildRecord[0].Compute(strExpressCount, strExpressWhere1); //全部儿童
                drNew["t_count11"] = objTotal.ToString();
                // Compute yields DBNull when it has nothing to aggregate. DBNull.ToString() is
                // empty, so that case adds 0 instead of letting Convert.ToInt64 throw. The same
                // guard follows every count below.
                p_dblSubtotalArr[0] = p_dblSubtotalArr[0] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));

                objValue = objTotal;
                // Table 4 is counted with the same filter as the all-children count. The rate cell
                // next to it uses that count (kept in objValue) as denominator, with multiplier
                // 1000.
                objTotal = dtbChildRecord[4].Compute(strExpressCount, strExpressWhere1);	 //全部儿童死亡数
                drNew["t_count122"] = objTotal.ToString();
                p_dblSubtotalArr[12] = p_dblSubtotalArr[12] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count123"] = objTotal.ToString();

                // Same pattern as the 7-year count, but with a 5-year cut-off. The result goes
                // into sum slot 1, which the caller later uses as a denominator.
                strExpressWhere1 = strExpressWhere + " and birthdate_dat > '" + DateTime.Now.AddYears(-5).ToString() + "'";
                objTotal = dtbChildRecord[0].Compute(strExpressCount, strExpressWhere1); //5岁以下儿童
                drNew["t_count12"] = objTotal.ToString();
                p_dblSubtotalArr[1] = p_dblSubtotalArr[1] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));

                strExpressWhere1 = strExpressWhere + " and birthdate_dat > '" + DateTime.Now.AddYears(-3).ToString() + "'";
                objTotal = dtbChildRecord[0].Compute(strExpressCount, strExpressWhere1); //3岁以下儿童
                drNew["t_count13"] = objTotal.ToString();
                p_dblSubtotalArr[2] = p_dblSubtotalArr[2] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));

                // The under-three count is kept in objValue so the table 4 count below can be set
                // against it.
                objValue = objTotal;
                objTotal = dtbChildRecord[4].Compute(strExpressCount, strExpressWhere1); //3岁以下儿童死亡数
                drNew["t_count120"] = objTotal.ToString();
                p_dblSubtotalArr[11] = p_dblSubtotalArr[11] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count121"] = objTotal.ToString();

                strExpressWhere1 = strExpressWhere;
                // Total of table 0 for this hospital, with no birth-date limit. It is added to
                // denominator slot 3 and used for the next rate.
                objValue = dtbChildRecord[0].Compute(strExpressCount, strExpressWhere);
                p_dblAlltotalArr[3] += (objValue.ToString() == "" ? 0 : Convert.ToInt64(objValue));

                objTotal = dtbChildRecord[4].Compute(strExpressCount, strExpressWhere1); //全部儿童死亡数
                drNew["t_count118"] = objTotal.ToString();
                p_dblSubtotalArr[10] = p_dblSubtotalArr[10] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count119"] = objTotal.ToString();

                // Row count of table 1 for this hospital. It is the denominator for the two rates
                // that follow and is also added to denominator slot 0.
                objValue = dtbChildRecord[1].Compute(strExpressCount, strExpressWhere);
                p_dblAlltotalArr[0] += (objValue.ToString() == "" ? 0 : Convert.ToInt64(objValue));

                // Counts table 1 rows with bodyweight_int under 2500. A row with weight exactly
                // 2500 is not counted.
                strExpressWhere1 = strExpressWhere + " and bodyweight_int < 2500";
                objTotal = dtbChildRecord[1].Compute(strExpressCount, strExpressWhere1); //出生体重小于2500g
                drNew["t_count14"] = objTotal.ToString();
                p_dblSubtotalArr[3] = p_dblSubtotalArr[3] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count15"] = objTotal.ToString();

                // Counts table 1 rows whose survivalstate_vchr equals the text '1', against the
                // same table 1 total.
                strExpressWhere1 = strExpressWhere + " and survivalstate_vchr = '1'";
                objTotal = dtbChildRecord[1].Compute(strExpressCount, strExpressWhere1);  //脑瘫
                drNew["t_count16"] = objTotal.ToString();
                p_dblSubtotalArr[4] = p_dblSubtotalArr[4] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count17"] = objTotal.ToString();

                // Row count of table 2 for this hospital. It is the shared denominator for the
                // four table 2 rates below and goes into denominator slot 1.
                objValue = dtbChildRecord[2].Compute(strExpressCount, strExpressWhere);
                p_dblAlltotalArr[1] += (objValue.ToString() == "" ? 0 : Convert.ToInt64(objValue));

                // Counts table 2 rows born on or before now minus 7 days.
                strExpressWhere1 = strExpressWhere + " and birthdate_dat <= '" + DateTime.Now.AddDays(-7).ToString() + "'";
                objTotal = dtbChildRecord[2].Compute(strExpressCount, strExpressWhere1); //生后不足7天访视人数
                drNew["t_count18"] = objTotal.ToString();
                p_dblSubtotalArr[5] = p_dblSubtotalArr[5] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count19"] = objTotal.ToString();

                // Counts table 2 rows born after now minus 42 days.
                strExpressWhere1 = strExpressWhere + " and birthdate_dat > '" + DateTime.Now.AddDays(-42).ToString() + "'";
                objTotal = dtbChildRecord[2].Compute(strExpressCount, strExpressWhere1); //生后42天访视人数
                drNew["t_count110"] = objTotal.ToString();
                p_dblSubtotalArr[6] = p_dblSubtotalArr[6] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count111"] = objTotal.ToString();

                // Counts table 2 rows born within the last year up to now, both ends written with
                // the same culture-formatted dates.
                strExpressWhere1 = strExpressWhere + " and birthdate_dat <= '" + DateTime.Now.ToString() + "' and birthdate_dat > '" + DateTime.Now.AddYears(-1).ToString() + "'";
                objTotal = dtbChildRecord[2].Compute(strExpressCount, strExpressWhere1); //第一个月访视人数
                drNew["t_count112"] = objTotal.ToString();
                p_dblSubtotalArr[7] = p_dblSubtotalArr[7] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count113"] = objTotal.ToString();

                // Counts table 2 rows born between 4 years ago and 1 year ago, with both ends
                // included.
                strExpressWhere1 = strExpressWhere + " and birthdate_dat <= '" + DateTime.Now.AddYears(-1).ToString() + "' and birthdate_dat >= '" + DateTime.Now.AddYears(-4).ToString() + "'";
                objTotal = dtbChildRecord[2].Compute(strExpressCount, strExpressWhere1); //生后一年以内访视人次
                drNew["t_count114"] = objTotal.ToString();
                p_dblSubtotalArr[8] = p_dblSubtotalArr[8] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count115"] = objTotal.ToString();

                strExpressWhere1 = strExpressWhere;
                // Table 5 gives this hospital's denominator for the last rate (added to slot 2),
                // while the numerator is counted from table 3 with the same filter.
                objValue = dtbChildRecord[5].Compute(strExpressCount, strExpressWhere1);
                p_dblAlltotalArr[2] += (objValue.ToString() == "" ? 0 : Convert.ToInt64(objValue));
                objTotal = dtbChildRecord[3].Compute(strExpressCount, strExpressWhere1); //生后一年以内访视次数
                drNew["t_count116"] = objTotal.ToString();
                p_dblSubtotalArr[9] = p_dblSubtotalArr[9] + (objTotal.ToString() == "" ? 0 : Convert.ToInt64(objTotal));
                objTotal = clsCtl_Public.m_strGetPermillage(objTotal, objValue, 1000, 5);
                drNew["t_count117"] = objTotal.ToString();

                // EndEdit closes the edit on the new row before it is added. AcceptChanges after
                // the loop marks every row unchanged, so the DataWindow receives plain rows.
                drNew.EndEdit();
                dtShow.Rows.Add(drNew);
            }
            dtShow.AcceptChanges();
            return dtShow;
        }


        /// <summary>
        /// 预览3岁以下儿童生长发育评价
        /// </summary>
        /// <param name="p_dwView">DataWindow控件</param>
        /// <param name="p_strSex">性别</param>
        internal void m_mthReportInitChildAppraise(ref DataWindowControl p_dwView, string p_strSex)
        {
            // p_strSex is used as an exact match against dictname_vchr, so the caller's text must
            // equal the stored dictionary name.
            DataTable dtxValue = m_dtbGetGrowthAppraise(p_strSex);
            // The builder returns null when the domain call fails or returns no rows, and the
            // control then keeps whatever report it showed before.
            if (dtxValue == null) { return; };
            p_dwView.DataWindowObject = "p_cs_childappraise";
            p_dwView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
            p_dwView.Reset();

            // The sex text and the year appear only in the report header. Filtering by sex happens
            // inside the builder.
            p_dwView.Modify("t_sex.text='" + p_strSex + "'");
            p_dwView.Modify("t_year.text='" + DateTime.Now.Year.ToString() + " 年'");
            p_dwView.Modify("t_hjalriria.text = '单位: " + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");

            p_dwView.SetRedrawOff();
            p_dwView.Retrieve(dtxValue);
            p_dwView.SetRedrawOn();
            p_dwView.Refresh();
            p_dwView.Modify("DataWindow.ReadOnly = Yes");
            p_dwView.PrintProperties.Preview = true;
            p_dwView.ScrollBars = DataWindowScrollBars.Both;
        }
        /// <summary>
        /// 获取儿童生长发育统计原始数据
        /// </summary>
        /// <param name="p_strSex">儿童性别</param>
        /// <returns>数据表</returns>
        private DataTable m_dtbGetGrowthAppraise(string p_strSex)
        {
            DataTable dtFrom = null;
            DataTable dtrxValue = null;
            // A non-positive return, a null table or zero rows leaves dtrxValue null, which the
            // caller takes as "nothing to show".
            long ret = m_objDomain.m_lngGetGrowthAppraise(out dtFrom);
            if (ret <= 0 || dtFrom == null || dtFrom.Rows.Count == 0)
                return dtrxValue;

            //过滤非相应性别的记录
            dtFrom.DefaultView.RowFilter = "dictname_vchr='" + p_strSex + "'";
            // ToTable copies only the filtered rows into a new table. The added bmi column and all
            // later counts then work on that copy only.
            dtFrom = dtFrom.DefaultView.ToTable();

            // The bmi column is typed float so that the numeric comparisons bmi<14.8 and bmi>=28
            // below compare numbers, not strings.
            dtFrom.Columns.Add("bmi", typeof(float));
            int count = dtFrom.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // A null weight or height is read as 0.
                float f体重a = dtFrom.Rows[i]["avoirdupois_int"] == DBNull.Value ? 0 : Convert.ToSingle(dtFrom.Rows[i]["avoirdupois_int"]);
                float f身高 = dtFrom.Rows[i]["stature_int"] == DBNull.Value ? 0 : Convert.ToSingle(dtFrom.Rows[i]["stature_int"]);
                // Height 0 (missing) gives bmi 0 instead of a division by zero. Such rows then
                // fall into the bmi<14.8 count.
                if (f身高 != 0)
                    dtFrom.Rows[i]["bmi"] = f体重a / (f身高 * f身高);
                else
                    dtFrom.Rows[i]["bmi"] = 0;
            }

            //构造报表表结构
            dtrxValue = new DataTable();
            // Sixteen text columns. Their names must match the columns of the DataWindow object
            // p_cs_childappraise.
            DataColumn[] cnsValue = new DataColumn[16];
            // Each name ending in _w counts one avoirdupoisgraded value, each ending in _h one
            // staturegraded value. bulang and fei hold the two BMI counts.
            string[] strCnsNameArr = new string[] { "number", "age", "zshang_w", "shang_w", "zxia_w", "xia_w", "shang_h", "zshang_h", "zxia_h", "xia_h", "bulang", "fei", "zhong_w", "zhong_h", "zhongadd_w", "zhongadd_h" };
            for (int i = 0; i < 16; i++)
                cnsValue[i] = new DataColumn(strCnsNameArr[i]);

            dtrxValue.Columns.AddRange(cnsValue);

            // Seventeen fixed age rows, always produced even when every count is zero.
            DataRow[] drowValues = new DataRow[17];
            for (int i = 0; i < 17; i++)
            {
                drowValues[i] = dtrxValue.NewRow();
                string ageName = "";
                DateTime birthDate2 = DateTime.Now;
                DateTime birthDate1 = DateTime.Now;
                // Each case sets a birth-date window: birthDate2 is the older bound, birthDate1
                // the newer one. Row 1, for example, counts children born after now minus 6 months
                // and on or before now minus 3 months, which means aged 3 to under 6 months.
                switch (i)
                {
                    case 0:
                        ageName = "1月～";
                        birthDate2 = DateTime.Now.AddMonths(-3);
                        birthDate1 = DateTime.Now;
                        break;
                    case 1:
                        ageName = "3月～";
                        birthDate2 = DateTime.Now.AddMonths(-6);
                        birthDate1 = DateTime.Now.AddMonths(-3);
                        break;
                    case 2:
                        ageName = "6月～";
                        birthDate2 = DateTime.Now.AddMonths(-9);
                        birthDate1 = DateTime.Now.AddMonths(-6);
                        break;
                    case 3:
                        ageName = "9月～";
                        birthDate2 = DateTime.Now.AddMonths(-12);
                        birthDate1 = DateTime.Now.AddMonths(-9);
                        break;
                    case 4:
                        ageName = "12月～";
                        birthDate2 = DateTime.Now.AddMonths(-18);
                        birthDate1 = DateTime.Now.AddMonths(-12);
                        break;
                    case 5:
                        ageName = "18月～";
                        birthDate2 = DateTime.Now.AddMonths(-24);
                        birthDate1 = DateTime.Now.AddMonths(-18);
                        break;
                    case 6:
                        ageName = "24月～";
                        birthDate2 = DateTime.Now.AddMonths(-30);
                        birthDate1 = DateTime.Now.AddMonths(-24);
                        break;
                    case 7:
                        ageName = "2岁半～";
                        birthDate2 = DateTime.Now.AddMonths(-36);
                        birthDate1 = DateTime.Now.AddMonths(-30);
                        break;
                    case 8:
                        ageName = "3岁～";
                        birthDate2 = DateTime.Now.AddMonths(-42);
                        birthDate1 = DateTime.Now.AddMonths(-36);
                        break;
                    case 9:
                        ageName = "3岁半～";
                        birthDate2 = DateTime.Now.AddMonths(-48);
                        birthDate1 = DateTime.Now.AddMonths(-42);
                        break;
                    case 10:
                        ageName = "4岁～";
                        birthDate2 = DateTime.Now.AddMonths(-54);
                        birthDate1 = DateTime.Now.AddMonths(-48);
                        break;
                    case 11:
                        ageName = "4岁半～";
                        birthDate2 = DateTime.Now.AddMonths(-60);
                        birthDate1 = DateTime.Now.AddMonths(-54);
                        break;
                    case 12:
                        ageName = "5岁以下～";
                        // This row overlaps rows 0 to 11, because it counts everyone aged 0 to 60
                        // months rather than one band.
                        birthDate2 = DateTime.Now.AddMonths(-60);
                        birthDate1 = DateTime.Now;
                        break;
                    case 13:
                        ageName = "5岁～";
                        birthDate2 = DateTime.Now.AddMonths(-66);
                        birthDate1 = DateTime.Now.AddMonths(-60);
                        break;
                    case 14:
                        ageName = "5岁半～";
                        birthDate2 = DateTime.Now.AddMonths(-72);
                        birthDate1 = DateTime.Now.AddMonths(-66);
                        break;
                    case 15:
                        ageName = "6岁～岁末";
                        birthDate2 = DateTime.Now.AddMonths(-84);
                        birthDate1 = DateTime.Now.AddMonths(-72);
                        break;
                    case 16:
                        ageName = "合计";
                        // The total row spans 0 to 84 months, the same span as all bands from row
                        // 0 through row 15 put together.
                        birthDate2 = DateTime.Now.AddMonths(-84);
                        birthDate1 = DateTime.Now;
                        break;
                }
                drowValues[i]["age"] = ageName;

                // The lower bound is exclusive and the upper bound inclusive, so a child whose
                // birthday falls exactly on a band edge is counted in the older band only.
                string expressValue = "birthdate_dat>'" + birthDate2.ToString()
                    + "' and birthdate_dat<='" + birthDate1.ToString() + "'";

                // The first count uses the window alone. Every later count adds one grade
                // condition to the same window.
                object objValue = dtFrom.Compute("Count(inhabitantcode_chr)", expressValue);
                drowValues[i]["number"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and avoirdupoisgraded='上'";

                // The grade strings are compared exactly, so a grade stored under any other
                // spelling is not counted in any column.
                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["shang_w"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and avoirdupoisgraded='中上'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zshang_w"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and avoirdupoisgraded='中+'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zhongadd_w"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and avoirdupoisgraded='中-'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zhong_w"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                + "' and birthdate_dat<='" + birthDate1.ToString() + "' and avoirdupoisgraded='中下'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zxia_w"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and avoirdupoisgraded='下'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["xia_w"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                  + "' and birthdate_dat<='" + birthDate1.ToString() + "' and staturegraded='上'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["shang_h"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                     + "' and birthdate_dat<='" + birthDate1.ToString() + "' and staturegraded='中上'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zshang_h"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                     + "' and birthdate_dat<='" + birthDate1.ToString() + "' and staturegraded='中+'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zhongadd_h"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                    + "' and birthdate_dat<='" + birthDate1.ToString() + "' and staturegraded='中-'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zhong_h"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                    + "' and birthdate_dat<='" + birthDate1.ToString() + "' and staturegraded='中下'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["zxia_h"] = objValue.ToString();

                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and staturegraded='下'";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["xia_h"] = objValue.ToString();

                // A BMI under 14.8, including the 0 given to rows with no height, lands in bulang.
                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and bmi<14.8";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["bulang"] = objValue.ToString();

                // A BMI of 28 or more lands in fei. Values from 14.8 up to 28 are counted in
                // neither column.
                expressValue = "birthdate_dat>'" + birthDate2.ToString()
                 + "' and birthdate_dat<='" + birthDate1.ToString() + "' and bmi>=28";

                objValue = dtFrom.Compute("count(inhabitantcode_chr)", expressValue);
                drowValues[i]["fei"] = objValue.ToString();
                // Each row is added as soon as it is filled, so the row order in the table matches
                // the age order of the switch.
                dtrxValue.Rows.Add(drowValues[i]);
            }
            return dtrxValue;
        }

        /// <summary>
        /// 预览妇女孕检登记表
        /// </summary>
        /// <param name="p_dwView">DataWindow控件</param>
        /// <param name="p_dtStart">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        internal void m_mthReportInitWomanCheckRegister(ref DataWindowControl p_dwView, DateTime p_dtStart, DateTime p_dtEnd)
        {
            // Null from the builder means no records in the date range, and the report is then
            // left unchanged.
            DataTable dtValues = m_dtbGetWomanCheckRegister(p_dtStart, p_dtEnd);
            if (dtValues == null) { return; };
            p_dwView.DataWindowObject = "p_cs_womencheckregister";
            p_dwView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
            p_dwView.Reset();

            p_dwView.Modify("t_unit.text = '检查单位：" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            // Both dates are printed as two-digit year, month and day, with a tilde between them.
            p_dwView.Modify("t_year.text = '检查时间：" + p_dtStart.ToString("yy.MM.dd") + " ～ " + p_dtEnd.ToString("yy.MM.dd") + "'");

            p_dwView.SetRedrawOff();
            p_dwView.Retrieve(dtValues);
            p_dwView.SetRedrawOn();
            p_dwView.Refresh();
            // The tallies below are read back from the control after Retrieve, so they count
            // exactly the rows the DataWindow holds.
            p_dwView.Modify("DataWindow.ReadOnly = Yes");

            string prefix = "count";
            int rowCount = p_dwView.RowCount;
            int columnCount = p_dwView.ColumnCount;
            // For each column from the third onward, counts the rows whose cell is "√" and writes
            // the number into the text object count{col}, for example count3. Columns 1 and 2 hold
            // name and age, which are not tick marks.
            int m = 0;
            // DataWindow rows and columns are numbered from 1, so both loops start at 1 or above
            // and run up to and including the count.
            for (short col = 3; col <= columnCount; col++)
            {
                m = 0;
                for (int row = 1; row <= rowCount; row++)
                {
                    if (p_dwView.GetItemString(row, col) == "√")
                    {
                        m++;
                    }
                }
                p_dwView.Modify(prefix + col.ToString() + ".text = '" + m.ToString() + "'");
            }

            p_dwView.PrintProperties.Preview = true;
            p_dwView.ScrollBars = DataWindowScrollBars.Both;
        }

        /// <summary>
        /// 获取妇女孕检登记的数据
        /// </summary>
        /// <param name="p_dtStart">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <returns></returns>
        private DataTable m_dtbGetWomanCheckRegister(DateTime p_dtStart, DateTime p_dtEnd)
        {
            DataTable dtrxValue = null;
            DataTable dtSource = null;
            // No rows, a null table or a failed call returns null.
            long ret = m_objDomain.m_lngGetWomanCheckRegister(p_dtStart, p_dtEnd, out dtSource);
            if (ret <= 0 || dtSource == null || dtSource.Rows.Count == 0)
                return dtrxValue;

            dtrxValue = new DataTable();
            // Thirty-two text columns named name_1 to name_32, matching the DataWindow object
            // p_cs_womencheckregister.
            DataColumn[] dctrxCollection = new DataColumn[32];
            for (int i = 0; i < dctrxCollection.Length; i++)
            {
                dctrxCollection[i] = new DataColumn("name_" + (i + 1).ToString());
            }
            dtrxValue.Columns.AddRange(dctrxCollection);

            string chkReuslt;
            string remark;
            foreach (DataRow drInput in dtSource.Rows)
            {
                DataRow drIsDone = dtrxValue.NewRow();
                drIsDone["name_1"] = drInput["inhabitantname_vchr"].ToString();
                // The age column is derived from the birth date through clsCtl_Public.m_strAge.
                drIsDone["name_2"] = clsCtl_Public.m_strAge(drInput["birthdate_dat"].ToString());

                // Each check field is a string of characters. A cell gets "√" when the character
                // '1' stands at any listed position. For example, pudendumstatus_chr "0001" gives
                // name_3 a tick through position 3, and "0100" gives it one through position 1.
                chkReuslt = drInput["pudendumstatus_chr"].ToString();
                drIsDone["name_3"] = this.m_blnIsExistChar('1', chkReuslt, 1, 3) ? "√" : "";
                drIsDone["name_4"] = this.m_blnIsExistChar('1', chkReuslt, 5) ? "√" : "";
                drIsDone["name_5"] = this.m_blnIsExistChar('1', chkReuslt, 4) ? "√" : "";
                drIsDone["name_6"] = this.m_blnIsExistChar('1', chkReuslt, 8) ? "√" : "";

                chkReuslt = drInput["cuntfacade_chr"].ToString();
                drIsDone["name_7"] = this.m_blnIsExistChar('1', chkReuslt, 1) ? "√" : "";
                drIsDone["name_8"] = this.m_blnIsExistChar('1', chkReuslt, 2) ? "√" : "";

                chkReuslt = drInput["cervicesstatus_chr"].ToString();
                drIsDone["name_9"] = this.m_blnIsExistChar('1', chkReuslt, 0) ? "√" : "";
                // name_10 is ticked when any of positions 3, 4, 5 or 6 holds '1'.
                drIsDone["name_10"] = this.m_blnIsExistChar('1', chkReuslt, 3, 4, 5, 6) ? "√" : "";
                drIsDone["name_11"] = this.m_blnIsExistChar('1', chkReuslt, 2) ? "√" : "";
                drIsDone["name_12"] = this.m_blnIsExistChar('1', chkReuslt, 7) ? "√" : "";

                chkReuslt = drInput["b_ultrasonic_chr"].ToString();
                remark = drInput["b_ultrasonicremark_vchr"].ToString();
                drIsDone["name_13"] = this.m_blnIsExistChar('1', chkReuslt, 0) ? "√" : "";
                // Needs '2' at position 0 and the remark text to contain the given word. Either
                // condition alone leaves the cell empty.
                drIsDone["name_14"] = this.m_blnIsExistChar('2', chkReuslt, 0) && remark.Contains("肌瘤") ? "√" : "";

                chkReuslt = drInput["uterussizecode"].ToString();
                remark = drInput["uterusfacadecode"].ToString();
                // Ticked only when both codes match the exact pair compared here.
                drIsDone["name_15"] = chkReuslt == "HIDB" && remark == "HIEA" ? "√" : "";

                chkReuslt = drInput["uteruspressachecode"].ToString();
                // An empty code counts as "not examined" and stays blank. Any other code than the
                // one compared here gets a tick.
                drIsDone["name_16"] = chkReuslt != "" && chkReuslt != "HIFA" ? "√" : "";

                chkReuslt = drInput["uterussizecode"].ToString();
                drIsDone["name_17"] = chkReuslt != "" && chkReuslt != "HIDB" ? "√" : "";

                chkReuslt = drInput["accessoriesleft_chr"].ToString();
                remark = drInput["accessoriesright_chr"].ToString();
                // The adnexa columns need a '1' at the same position on both the left and the
                // right field.
                drIsDone["name_18"] = this.m_blnIsExistChar('1', chkReuslt, 0) && this.m_blnIsExistChar('1', remark, 0) ? "√" : "";
                drIsDone["name_19"] = this.m_blnIsExistChar('1', chkReuslt, 3) && this.m_blnIsExistChar('1', remark, 3) ? "√" : "";
                drIsDone["name_20"] = this.m_blnIsExistChar('1', chkReuslt, 1, 2) && this.m_blnIsExistChar('1', remark, 1, 2) ? "√" : "";
                drIsDone["name_21"] = this.m_blnIsExistChar('1', chkReuslt, 4) && this.m_blnIsExistChar('1', remark, 4) ? "√" : "";

                chkReuslt = drInput["cervicesstatus_chr"].ToString();
                drIsDone["name_22"] = this.m_blnIsExistChar('1', chkReuslt, 8) ? "√" : "";

                chkReuslt = drInput["Galactophorecheckresult_Int"].ToString();
                remark = drInput["Galcheckresultremark_Vchr"].ToString();
                drIsDone["name_24"] = this.m_blnIsExistChar('1', chkReuslt, 0) ? "√" : "";
                drIsDone["name_25"] = this.m_blnIsExistChar('2', chkReuslt, 0) && remark.Contains("增生") ? "√" : "";
                drIsDone["name_26"] = this.m_blnIsExistChar('2', chkReuslt, 0) && remark.Contains("纤维瘤") ? "√" : "";
                drIsDone["name_27"] = this.m_blnIsExistChar('2', chkReuslt, 0) && remark.Contains("癌变") ? "√" : "";

                chkReuslt = drInput["assayresultcode"].ToString();
                // All four assay cells are cleared first. Exactly one of them is ticked when the
                // code matches a case, and none when it does not.
                drIsDone["name_23"] = "";
                drIsDone["name_28"] = "";
                drIsDone["name_29"] = "";
                drIsDone["name_30"] = "";
                switch (chkReuslt)
                {
                    case "HKF":
                        drIsDone["name_23"] = "√";
                        break;
                    case "HKC":
                        drIsDone["name_28"] = "√";
                        break;
                    case "HKB":
                        drIsDone["name_29"] = "√";
                        break;
                    case "HKH":
                        drIsDone["name_30"] = "√";
                        break;
                }

                // Positions 1 and 3 of contraception_chr feed the last two columns.
                chkReuslt = drInput["contraception_chr"].ToString();
                drIsDone["name_31"] = this.m_blnIsExistChar('1', chkReuslt, 1) ? "√" : "";
                drIsDone["name_32"] = this.m_blnIsExistChar('1', chkReuslt, 3) ? "√" : "";
                drIsDone.EndEdit();
                dtrxValue.Rows.Add(drIsDone);
            }
            // AcceptChanges marks all built rows unchanged before the table is handed to Retrieve.
            dtrxValue.AcceptChanges();
            return dtrxValue;
        }

        /// <summary>
        /// 报表预览生成量，对应工具栏中的预览按钮
        /// </summary>
        internal void m_mthReportMake()
        {
            // A local copy of the control is passed by ref to the report methods and written back
            // to the view afterwards.
            DataWindowControl dwView = m_objView.m_dwView;
            DialogResult ret = DialogResult.OK;
            Object[] arr = null;
            // Report types that need parameters open frmReportCondition. Cancelling returns before
            // the progress animation starts.
            if (m_objView._m_blnArgumentIsNeeded)
            {
                var frm = new frmReportCondition(m_objView.m_objReportType);
                ret = frm.ShowDialog();
                if (ret != DialogResult.OK) { return; };
                // m_objArgument holds the values entered in the dialog. Each case below checks the
                // count it expects.
                arr = frm.m_objArgument;
                frm = null;
            }
            // The animation is closed in the outer finally, so it also closes when a case returns
            // early or an exception is caught.
            clsCommon.PlayAvi("正在统计报表，请稍候...");
            try
            {
                try
                {
                    // Same library selection as m_mthInitView. It is repeated here so every report
                    // is loaded from the right PBL file, even if the form changed it.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DraleTixTwo)
                        dwView.LibraryList = Application.StartupPath + @"\Print_Docs\Common" + @"\pb_cs.pbl";
                    else
                        dwView.LibraryList = Application.StartupPath + @"\" + "pb_cs.pbl";
                    // Report types that have no case here leave the control as it was, but the
                    // window title is still updated below.
                    switch (m_objView._m_objReportType)
                    {
                        case ReportType.ChildHealthCare: m_mthReportInitChildHealthCare(ref dwView); break;
                        case ReportType.ChildAppraise1: m_mthReportInitChildAppraise(ref dwView, "男"); break;
                        case ReportType.ChildAppraise2: m_mthReportInitChildAppraise(ref dwView, "女"); break;
                        // Needs exactly two arguments. A value that does not parse leaves
                        // DateTime.MinValue, and the domain query then runs from or to that value.
                        case ReportType.WomanCheckRegister: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 2)) { return; };
                            DateTime thStart, thEnd;
                            DateTime.TryParse(arr[0].ToString(), out thStart);
                            DateTime.TryParse(arr[1].ToString(), out thEnd);
                            this.m_mthReportInitWomanCheckRegister(ref dwView, thStart, thEnd); break;
                        case ReportType.FeedbackStatistics: this.m_mthReportInitFeedSituation(ref dwView); break;
                        case ReportType.SystemManageStatistics: this.m_mthReportInitSystemManageStatistics(ref dwView); break;
                        // One argument, the year. A value that does not parse gives 0, and the
                        // builder rejects years below 1900, so nothing is shown.
                        case ReportType.WomenHealthManage: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 1)) { return; };
                            int intYear;
                            int.TryParse(arr[0].ToString(), out intYear);
                            m_mthReportInitWomanHealthManage(ref dwView, intYear); break;
                        // Start and end year. A reversed range makes the builder return null.
                        case ReportType.ChildHealthWork: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 2)) { return; };
                            int intyearstart; int intyearend;
                            int.TryParse(arr[0].ToString(), out intyearstart);
                            int.TryParse(arr[1].ToString(), out intyearend);
                            m_mthReportInitChildHealthWork(ref dwView, intyearstart, intyearend); break;
                        // The single argument is the month string that the monthly report loads or
                        // recomputes.
                        case ReportType.ChildWorkByMonth: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 1)) { return; }; m_mthReportInitChildWorkByMonth(ref dwView, arr[0].ToString()); break;
                        case ReportType.PageMentChecked: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 1)) { return; }; m_mthReportInitPageCheckedStatics(ref dwView, arr[0].ToString()); break;
                        case ReportType.ChronicNeedVisit: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 2)) { return; }; m_mthReportInitChronicNeedVisit(ref dwView, arr[0].ToString(), arr[1].ToString()); break;
                        case ReportType.ChronicManageRace: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 2)) { return; }; m_mthReportInitChronicManageRace(ref dwView, arr[0].ToString(), arr[1].ToString()); break;
                        // Four arguments are required, but only arr[1] (the month) and arr[2] and
                        // arr[3] (two head counts) are used. A count that does not parse stays 0
                        // and its header cell is then left as designed.
                        case ReportType.Oculate3_1_2: if (!(m_objView._m_blnArgumentIsNeeded && arr != null && arr.Length == 4)) { return; };
                            int iTotalMan = 0, iBirthMan = 0;
                            int.TryParse(arr[2].ToString(), out iTotalMan);
                            int.TryParse(arr[3].ToString(), out iBirthMan);
                            m_mthReportInit3_1_2(ref dwView, arr[1].ToString(), iTotalMan, iBirthMan); break;
                    }

                    m_objView.m_dwView = dwView;
                    // The window title copies the current text of the report-type combo box on the
                    // toolbar.
                    m_objView.Text = this.m_objView.tlsToolBar.Items["tlsCboReportType"].Text;
                }
                catch (Exception ex)
                {
                    // Any failure while building a report is reported with its message and stack
                    // trace. The form stays open with its previous content.
                    MessageBox.Show("报表统计失败！" + "\r\n" + "原因：" + ex.Message + "\r\n" + ex.StackTrace, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                clsCommon.CloseAvi();
            }
        }

        #endregion 报表统计

        #region 工具栏操作

        /// <summary>
        /// 预览报表的缩放功能
        /// <param name="p_intMultiple">视窗放大、缩小的倍数</param>
        /// </summary>
        internal void m_mthReportZoom(int p_intMultiple)
        {
            //检查报表是否有效
            if (!m_blnIsDataWindowAllowed(m_objView.m_dwView)) { return; };

            // The zoom value goes straight into the print preview zoom property, so 100 shows the
            // preview at full size.
            m_objView.m_dwView.Modify("datawindow.print.preview.zoom = " + p_intMultiple.ToString());
        }

        /// <summary>
        /// 另存为功能
        /// </summary>
        internal void m_mthReportSave()
        {
            //检查报表是否有效
            if (!m_blnIsDataWindowAllowed(m_objView.m_dwView)) { return; };

            //指向存储位置
            m_objView.m_dlgSave.FileName = m_objView.Text + ".xls";
            // The suggested file name is the window title plus ".xls".
            if (m_objView.m_dlgSave.ShowDialog() == DialogResult.OK)
            {
                string strFilePath = m_objView.m_dlgSave.FileName;
                // Guards against an empty name from the dialog before SaveAs is called.
                if (String.IsNullOrEmpty(strFilePath))
                {
                    MessageBox.Show("请输入文件名", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Exports the current DataWindow content in the DataWindow's Excel format.
                m_objView.m_dwView.SaveAs(strFilePath, FileSaveAsType.Excel);
            }
        }

        /// <summary>
        /// 对需要先打印数据前先保存数据
        /// </summary>
        /// <param name="p_dwcView">报表控件</param>
        internal void m_mthPrePrintReport(DataWindowControl p_dwcView)
        {
            // Only the two editable monthly reports are saved before printing. Every other report
            // type passes through with no action.
            switch (this.m_objView._m_objReportType)
            {
                case ReportType.ChildWorkByMonth:
                    // AcceptText moves a value still being typed in the edit control into the row
                    // buffer. Without it, the last change would be missing from the saved record.
                    p_dwcView.AcceptText();
                    clsChildReportByMonth_VO objRecord;
                    m_strGetDateByDataWindow(p_dwcView, out objRecord);
                    // A null record means the control had no data rows, and nothing is saved then.
                    if (objRecord != null)
                        m_objDomain.m_lngSaveChildReportByMonth(objRecord);
                    break;
                case ReportType.PageMentChecked:
                    p_dwcView.AcceptText();
                    clsPagementCheckedStatic_VO objPageMentRecord;
                    m_strGetDateByDataWindow(p_dwcView, out objPageMentRecord);
                    if (objPageMentRecord != null)
                        m_objDomain.m_lngSavePageMentCheckedStatic(objPageMentRecord);
                    break;
            }
        }
        #endregion 工具栏操作

        #region 数据效验

        /// <summary>
        /// 报表控件数据能有效
        /// </summary>
        /// <param name="p_dwView">report</param>
        /// <returns>true有效</returns>
        internal bool m_blnIsDataWindowAllowed(DataWindowControl p_dwView)
        {
            // A control counts as usable only when it exists and has a DataWindow object set,
            // which happens once any report has been built.
            bool isValidTemp = true;
            if (p_dwView == null || String.IsNullOrEmpty(p_dwView.DataWindowObject))
            {
                isValidTemp = false;
            }

            return isValidTemp;
        }

        #endregion 数据效验

        #region 其他方法封装

        /// <summary>
        /// Returns true when p_chrDest appears at any of the given positions. Positions below 0 or
        /// past the end are skipped, so an empty source or an empty position list returns false.
        /// Example: ('1', "0010", 1, 2) returns true through position 2. Callers pass ToString()
        /// results, so the source is never null.
        /// </summary>
        private bool m_blnIsExistChar(char p_chrDest, string p_strSource, params int[] p_intIndex)
        {
            bool result = false;
            foreach (int index in p_intIndex)
            {
                if (index > -1 && index < p_strSource.Length)
                {
                    if (p_strSource[index] == p_chrDest)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// 预览材料人群喂养状况统计表
        /// </summary>
        /// <param name="p_dwcView">dw控件</param>

        internal void m_mthReportInitFeedSituation(ref DataWindowControl p_dwcView)
        {
            // Null from the builder means the domain returned nothing, and the current report is
            // then left in place.
            DataTable dtbValue = this.m_dtbGetFeedSituation();
            if (dtbValue == null) return;
            p_dwcView.DataWindowObject = "p_cs_feedsituationstatistics";
            // This report prints in portrait, unlike most of the others.
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Portrait;
            p_dwcView.Reset();

            p_dwcView.Modify("t_year.text='" + DateTime.Now.Year.ToString() + "'");

            p_dwcView.SetRedrawOff();
            p_dwcView.Retrieve(dtbValue);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.Modify("DataWindow.ReadOnly = Yes");
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;

        }
        private DataTable m_dtbGetFeedSituation()
        {
            DataTable dtbSource = null;
            DataTable dtbValue = null;
            // A failed call or an empty table returns null.
            long ret = m_objDomain.m_lngGetFeedSituation(out dtbSource);
            if (ret <= 0 || dtbSource == null || dtbSource.Rows.Count == 0)
                return dtbValue;
            dtbValue = new DataTable();
            string[] strNameArr = new string[] { "name_1", "name_2", "name_3", "name_4", "name_5", "name_6", "name_7", "name_8" };
            int length = strNameArr.Length;
            DataColumn[] dcValue = new DataColumn[length];
            for (int i = 0; i < length; i++)
                dcValue[i] = new DataColumn(strNameArr[i]);
            dtbValue.Columns.AddRange(dcValue);

            // The distinct pairs of community code and name give one output row per community
            // present in the source data.
            DataTable dtbSource1 = dtbSource.DefaultView.ToTable(true, new string[] { "communitycode_chr", "communityname_vchr" });

            int count = dtbSource1.Rows.Count;
            if (dtbSource1 != null)
            {
                for (int i = 0; i < count; i++)
                {
                    DataRow dtRow = dtbValue.NewRow();
                    object objValue = null;
                    object objSubValue = null;
                    float FValue = 0;
                    string strExpression = "";
                    string strTemp = dtbSource1.Rows[i]["communityname_vchr"].ToString();
                    string strCSCode = dtbSource1.Rows[i]["communitycode_chr"].ToString();
                    dtRow["name_1"] = strTemp.Trim();

                    //婴儿总数
                    strExpression = "communitycode_chr = '" + strCSCode + "'";
                    // Total number of infants recorded for this community.
                    objValue = dtbSource.Compute("count(inhabitantcode_chr)", strExpression);
                    // A zero count skips the divisions and writes zeros, so no rate divides by
                    // zero.
                    if (objValue != null && objValue.ToString() != "0")
                    {
                        dtRow["name_2"] = objValue.ToString();
                        //纯母乳喂养人数
                        strExpression = "communitycode_chr = '" + strCSCode + "' and feed_chr='TFF'";
                        objSubValue = dtbSource.Compute("count(inhabitantcode_chr)", strExpression);
                        dtRow["name_3"] = objSubValue.ToString();

                        // Rate = sub-count / total * 100, formatted "00.00". For example, 3 of 12
                        // gives 25.00%, and 1 of 20 gives 05.00% because of the two-digit integer
                        // pattern.
                        FValue = Convert.ToSingle(objSubValue) / Convert.ToSingle(objValue) * 100;
                        dtRow["name_4"] = FValue.ToString("00.00") + "%";

                        //6月内混合喂养
                        strExpression = "communitycode_chr = '" + strCSCode + "' and (feed_chr='TTT' or feed_chr='TTF' or feed_chr='TFT' or feed_chr='TFF')";
                        objSubValue = dtbSource.Compute("count(inhabitantcode_chr)", strExpression);
                        dtRow["name_5"] = objSubValue.ToString();

                        FValue = Convert.ToSingle(objSubValue) / Convert.ToSingle(objValue) * 100;
                        dtRow["name_6"] = FValue.ToString("00.00") + "%";

                        //1岁内人均辅食添加
                        strExpression = "communitycode_chr = '" + strCSCode + "' and (feed_chr='TTT' or feed_chr='TFT' or feed_chr='FTT' or feed_chr='FFT')";
                        objSubValue = dtbSource.Compute("count(inhabitantcode_chr)", strExpression);
                        dtRow["name_7"] = objSubValue.ToString();

                        FValue = Convert.ToSingle(objSubValue) / Convert.ToSingle(objValue) * 100;
                        dtRow["name_8"] = FValue.ToString("00.00") + "%";
                    }
                    else
                    {
                        // Communities with no infants still get a row, with zero counts and 00.00%
                        // rates.
                        dtRow["name_2"] = "0";
                        dtRow["name_3"] = "0";
                        dtRow["name_4"] = "00.00%";
                        dtRow["name_5"] = "0";
                        dtRow["name_6"] = "00.00%";
                        dtRow["name_7"] = "0";
                        dtRow["name_8"] = "00.00%";
                    }

                    dtbValue.Rows.Add(dtRow);
                }
            }
            return dtbValue;
        }

        /// <summary>
        /// 预览系统管理人群保健统计表
        /// </summary>
        /// <param name="p_dwcView">dw控件</param>

        internal void m_mthReportInitSystemManageStatistics(ref DataWindowControl p_dwcView)
        {
            DataTable dtbValue = this.m_dtbGetSystemManageStatistics();
            if (dtbValue == null) return;
            p_dwcView.DataWindowObject = "p_cs_systemmanagestatistics";
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Portrait;
            p_dwcView.Reset();

            p_dwcView.Modify("t_year.text='" + DateTime.Now.Year.ToString() + "'");
            // Header cells are filled with the year, the hospital name and a fixed place text.
            p_dwcView.Modify("t_unit.text='单位: " + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            p_dwcView.Modify("t_place.text='顺德'");

            p_dwcView.SetRedrawOff();
            p_dwcView.Retrieve(dtbValue);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.Modify("DataWindow.ReadOnly = Yes");
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
        }
        private DataTable m_dtbGetSystemManageStatistics()
        {
            DataTable dtbValue = null;
            DataTable dtbSource = null;
            // A failed call or an empty table returns null.
            long ret = m_objDomain.m_lngGetSystemManageStatistics(out dtbSource);
            if (ret <= 0 || dtbSource == null || dtbSource.Rows.Count == 0)
                return dtbValue;
            dtbValue = new DataTable();
            string[] strNameArr = new string[] { "name_1", "name_2", "name_3", "name_4", "name_5", "name_6",
                "name_7", "name_8", "name_9", "name_10", "name_11", "name_12" };
            int length = strNameArr.Length;
            DataColumn[] dcValue = new DataColumn[length];
            for (int i = 0; i < length; i++)
                dcValue[i] = new DataColumn(strNameArr[i]);
            dtbValue.Columns.AddRange(dcValue);
            int count = dtbSource.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Rows with a null or empty community code are skipped, so they never become
                // report rows.
                if (dtbSource.Rows[i]["communitycode"] != DBNull.Value && dtbSource.Rows[i]["communitycode"].ToString() != "")
                {
                    DataRow dtRow = dtbValue.NewRow();
                    dtRow["name_1"] = dtbSource.Rows[i]["communityname_vchr"].ToString().Trim();
                    // The source columns count1, count3, count5 and count2 are copied as they are,
                    // in that order, into name_2 to name_5.
                    dtRow["name_2"] = dtbSource.Rows[i]["count1"];
                    dtRow["name_3"] = dtbSource.Rows[i]["count3"];
                    dtRow["name_4"] = dtbSource.Rows[i]["count5"];
                    dtRow["name_5"] = dtbSource.Rows[i]["count2"];
                    if (dtRow["name_2"].ToString() != null && dtRow["name_2"].ToString() != "0")
                    {
                        // name_6 = count2 / count1 * 100, formatted "00.00". For example, 45 of 60
                        // gives 75.00%. It is left empty when count1 is 0.
                        float FValue = Convert.ToSingle(dtRow["name_5"]) / Convert.ToSingle(dtRow["name_2"]) * 100;
                        dtRow["name_6"] = FValue.ToString("00.00") + "%";
                    }
                    dtRow["name_7"] = "";
                    dtRow["name_8"] = "";
                    dtRow["name_9"] = dtbSource.Rows[i]["count6"];
                    dtRow["name_10"] = "";
                    // name_11 = count2 - count6, or 0 when either value is null. For example, 45
                    // and 40 give 5.
                    int iValue = 0;
                    if (dtRow["name_5"] != DBNull.Value && dtRow["name_9"] != DBNull.Value)
                        iValue = Convert.ToInt32(dtRow["name_5"]) - Convert.ToInt32(dtRow["name_9"]);
                    // The difference is stored as text, like every other column in this table.
                    dtRow["name_11"] = iValue.ToString();
                    dtRow["name_12"] = "";
                    dtbValue.Rows.Add(dtRow);
                }
            }
            return dtbValue;
        }

        /// <summary>
        /// 预览孕产妇保健工作统计表
        /// </summary>
        /// <param name="p_dwcView">dw控件</param>

        internal void m_mthReportInitWomanHealthManage(ref DataWindowControl p_dwcView, int p_intYear)
        {
            double[] dblSubtotalArr;
            DataTable dtbValue = this.m_dtbGetWomanHealthManage(p_intYear, out dblSubtotalArr);
            // Both the table and the subtotal array must be present. The builder returns null for
            // both on every early exit.
            if (dtbValue == null || dblSubtotalArr == null) return;
            p_dwcView.DataWindowObject = "p_cs_womanhealthmanage";
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
            p_dwcView.Reset();

            p_dwcView.Modify("unit.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            p_dwcView.Modify("year.text='" + p_intYear.ToString() + "'");

            // Each header cell ending in 0 shows a sum over all hospitals. The percent cells set
            // the matching pair of subtotal slots against each other.
            p_dwcView.Modify("blivebirth0.text = '" + dblSubtotalArr[0].ToString() + "'");

            p_dwcView.Modify("wmanage0.text = '" + dblSubtotalArr[1].ToString() + "'");
            // Rates are built from numerator slot n and denominator slot n+1. The two-slot layout
            // follows the builder's order: [1]/[2], [3]/[4], [6]/[7] and so on.
            p_dwcView.Modify("wmanagepercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[1], dblSubtotalArr[2], 100, 5) + "'");

            p_dwcView.Modify("wparturition0.text = '" + dblSubtotalArr[3].ToString() + "'");
            p_dwcView.Modify("wparturitionpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[3], dblSubtotalArr[4], 100, 5) + "'");

            p_dwcView.Modify("cmanage0.text = '" + dblSubtotalArr[5].ToString() + "'");
            p_dwcView.Modify("chealth0.text = '" + dblSubtotalArr[6].ToString() + "'");
            p_dwcView.Modify("chealthpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[6], dblSubtotalArr[7], 100, 5) + "'");


            p_dwcView.Modify("wdeath0.text = '" + dblSubtotalArr[8].ToString() + "'");
            // Death rates are passed the multiplier 1000 and the argument 6. The other rates are
            // passed 100 and 5.
            p_dwcView.Modify("wdeathpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[8], dblSubtotalArr[9], 1000, 6) + "'");

            p_dwcView.Modify("bdeath0.text = '" + dblSubtotalArr[10].ToString() + "'");
            p_dwcView.Modify("bdeathpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[10], dblSubtotalArr[11], 1000, 6) + "'");

            p_dwcView.Modify("cdeath0.text = '" + dblSubtotalArr[12].ToString() + "'");
            p_dwcView.Modify("cdeathpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[12], dblSubtotalArr[13], 1000, 6) + "'");

            p_dwcView.Modify("ccheck0.text = '" + dblSubtotalArr[14].ToString() + "'");

            p_dwcView.Modify("clowweight0.text = '" + dblSubtotalArr[15].ToString() + "'");
            p_dwcView.Modify("clowweightpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[15], dblSubtotalArr[16], 100, 5) + "'");

            p_dwcView.Modify("clowheight0.text = '" + dblSubtotalArr[17].ToString() + "'");
            p_dwcView.Modify("clategrowthpercent0.text = '" + clsCtl_Public.m_strGetPermillage(dblSubtotalArr[17], dblSubtotalArr[18], 100, 5) + "'");


            p_dwcView.SetRedrawOff();
            p_dwcView.Retrieve(dtbValue);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.Modify("DataWindow.ReadOnly = Yes");
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
        }
        private DataTable m_dtbGetWomanHealthManage(int p_intYear, out double[] p_dblSubTotalArr)
        {
            DataTable dtbValue = null;
            p_dblSubTotalArr = null;
            // Years before 1900 return null with no database call, which also catches a year
            // argument that did not parse.
            if (p_intYear < 1900) { return dtbValue; }

            DataTable dtbSource;
            long ret = m_objDomain.m_lngGetWomanHealthManage(p_intYear, out dtbSource);
            // Unlike the other builders, an empty source table is accepted here and produces rows
            // of zero counts.
            if (ret <= 0 || dtbSource == null) { return dtbValue; }

            DataTable dtCommunity;
            ret = m_objDomain.m_lngGetCSCodeAndName(out dtCommunity);
            if (ret <= 0 || dtCommunity == null || dtCommunity.Rows.Count == 0)
            {
                return dtbValue;
            }
            // One row per community whose parent code is '101', as in the child health care
            // report.
            DataRow[] drHjalririas = dtCommunity.Select("parentcommunity_chr = '101'");//医院
            if (drHjalririas == null || drHjalririas.Length == 0)
            {
                return dtbValue;
            }

            // Twenty columns. Their names must match the DataWindow object p_cs_womanhealthmanage.
            string[] strNameArr = new string[] { "csname", "blivebirth", "wmanage", "wmanagepercent", "wparturition", "wparturitionpercent", "cmanage", "chealth", "chealthpercent","wdeath", "wdeathpercent", "bdeath", "bdeathpercent", "cdeath", "cdeathpercent", "ccheck", "clowweight", "clowweightpercent", "clowheight", "clategrowthpercent" };
            DataColumn[] dcValue = new DataColumn[20];
            for (int i = 0; i < dcValue.Length; i++)
            {
                dcValue[i] = new DataColumn(strNameArr[i]);
            }
            dtbValue = new DataTable();
            dtbValue.Columns.AddRange(dcValue);

            // Nineteen running sums: even-numbered rates read numerator and denominator from
            // adjacent slots, and the caller reads them by fixed index.
            p_dblSubTotalArr = new double[19];
            string strExpress1 = "count(communitycode_chr)";
            string strExpress2 = "";
            string strExpress3 = "";
            object objValue = null;
            object objSubValue = null;
            DataRow drValue = null;

            foreach (DataRow drHjalriria in drHjalririas)
            {
                drValue = dtbValue.NewRow();
                string strCSCode = drHjalriria["communitycode_chr"].ToString();
                string strCSName = drHjalriria["communityname_vchr"].ToString();
                drValue["csname"] = strCSName.Length <= 2 ? strCSName : strCSName.Substring(0, 2);

                // Matches the hospital or any community directly under it. Each later condition is
                // appended right after the closing parenthesis.
                strExpress2 = "(communitycode_chr = '" + strCSCode + "' or parentcommunity_chr = '" + strCSCode + "')";

                strExpress3 = strExpress2 + "and type_int = 'neonatal'";
                // type_int selects which kind of source row is counted, here 'neonatal'.
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//活产数
                drValue["blivebirth"] = objValue;
                double tempUpdatevalue;
                // TryParse turns an empty DBNull result into 0 instead of throwing.
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[0] = p_dblSubTotalArr[0] + tempUpdatevalue;

                strExpress3 = strExpress2 + "and type_int = 'womenmanage'";
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//孕产妇访视个案数
                drValue["wmanage"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[1] = p_dblSubTotalArr[1] + tempUpdatevalue;
                objSubValue = objValue;
                objSubValue = 0d;
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 100, 5);
                drValue["wmanagepercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[2] = p_dblSubTotalArr[2] + tempUpdatevalue;

                strExpress3 = strExpress2 + "and type_int = 'parturition'";
                // Parturitions are set against the 'womenmanage' count for the percent column, and
                // that count goes into slot 4.
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//分娩总数
                drValue["wparturition"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[3] = p_dblSubTotalArr[3] + tempUpdatevalue;
                strExpress3 = strExpress2 + "and type_int = 'womenmanage'";
                objSubValue = dtbSource.Compute(strExpress1, strExpress3);	//孕产妇访视个案总数
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 100, 5);
                drValue["wparturitionpercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[4] = p_dblSubTotalArr[4] + tempUpdatevalue;

                strExpress3 = strExpress2 + "and type_int = 'inhabitant'";
                // The 'inhabitant' count is kept in objSubValue as the denominator for the
                // child-check rate that follows.
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//儿童总数
                drValue["cmanage"] = objValue;
                objSubValue = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[5] = p_dblSubTotalArr[5] + tempUpdatevalue;
                strExpress3 = strExpress2 + "and type_int = 'childcheck'";
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//接受儿童保健总数
                drValue["chealth"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[6] = p_dblSubTotalArr[6] + tempUpdatevalue;
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 100, 5);
                drValue["chealthpercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[7] = p_dblSubTotalArr[7] + tempUpdatevalue;

                strExpress3 = strExpress2 + "and type_int = 'lywmdeath'";
                // Deaths are set against the 'womenmanage' count, with multiplier 1000 and
                // argument 6.
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//孕产妇死亡数
                drValue["wdeath"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[8] = p_dblSubTotalArr[8] + tempUpdatevalue;
                strExpress3 = strExpress2 + "and type_int = 'womenmanage'";	//孕产妇访视个案总数
                objSubValue = dtbSource.Compute(strExpress1, strExpress3);
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 1000, 6);
                drValue["wdeathpercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[9] = p_dblSubTotalArr[9] + tempUpdatevalue;

                // The 'childdeath' count and its 'inhabitant' denominator both only include birth
                // dates within the last 42 months.
                strExpress3 = strExpress2 + "and type_int = 'childdeath' and birthdate_dat >= '" + DateTime.Now.AddMonths(-42).ToString("yyyy-MM-dd hh:mm:ss") + "'";
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//婴儿死亡数
                drValue["bdeath"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[10] = p_dblSubTotalArr[10] + tempUpdatevalue;
                strExpress3 = strExpress2 + "and type_int = 'inhabitant' and birthdate_dat >= '" + DateTime.Now.AddMonths(-42).ToString("yyyy-MM-dd hh:mm:ss") + "'";		//活产数
                objSubValue = dtbSource.Compute(strExpress1, strExpress3);
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 1000, 6);
                drValue["bdeathpercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[11] = p_dblSubTotalArr[11] + tempUpdatevalue;


                strExpress3 = strExpress2 + "and type_int = 'childdeath'";
                // The second child-death measure has no date limit, but its 'inhabitant'
                // denominator is limited to the last 5 years.
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//儿童死亡数
                drValue["cdeath"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[12] = p_dblSubTotalArr[12] + tempUpdatevalue;
                strExpress3 = strExpress2 + "and type_int = 'inhabitant' and birthdate_dat >= '" + DateTime.Now.AddYears(-5).ToString("yyyy-MM-dd hh:mm:ss") + "'";		//活产数
                objSubValue = dtbSource.Compute(strExpress1, strExpress3);
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 1000, 6);
                drValue["cdeathpercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[13] = p_dblSubTotalArr[13] + tempUpdatevalue;


                strExpress3 = strExpress2 + " and type_int = 'childcheck'";
                // The 'childcheck' count is the denominator for both the low-weight and the
                // low-height rates below.
                objValue = dtbSource.Compute(strExpress1, strExpress3);		//儿童保健数
                objSubValue = objValue;
                drValue["ccheck"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[14] = p_dblSubTotalArr[14] + tempUpdatevalue;
                // Low weight means a lowweight grade of exactly '中下' or '下'. The next block checks
                // lowheight the same way.
                strExpress3 = strExpress2 + " and type_int = 'childcheck' and (lowweight = '中下' or lowweight = '下')"; //低体重数
                objValue = dtbSource.Compute(strExpress1, strExpress3);
                drValue["clowweight"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[15] = p_dblSubTotalArr[15] + tempUpdatevalue;
                objValue = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 100, 5);
                drValue["clowweightpercent"] = objValue;
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[16] = p_dblSubTotalArr[16] + tempUpdatevalue;

                strExpress3 = strExpress2 + " and type_int = 'childcheck' and (lowheight = '中下' or lowheight = '下')"; //低生长水平
                objValue = dtbSource.Compute(strExpress1, strExpress3);
                drValue["clowheight"] = objValue;
                double.TryParse(objValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[17] = p_dblSubTotalArr[17] + tempUpdatevalue;
                drValue["clategrowthpercent"] = clsCtl_Public.m_strGetPermillage(objValue, objSubValue, 100, 5);//百分比
                double.TryParse(objSubValue.ToString(), out tempUpdatevalue);
                p_dblSubTotalArr[18] = p_dblSubTotalArr[18] + tempUpdatevalue;

                // AcceptChanges after the loop leaves all rows unchanged for Retrieve.
                drValue.EndEdit();
                dtbValue.Rows.Add(drValue);
            }

            dtbValue.AcceptChanges();
            return dtbValue;
        }


        /// <summary>
        /// 5岁以下儿童健康管理
        /// </summary>
        /// <param name="p_dwcView">报表控件</param>
        /// <param name="p_intYearStart">开始年</param>
        /// <param name="p_intYearEnd">结束年</param>
        internal void m_mthReportInitChildHealthWork(ref DataWindowControl p_dwcView, int p_intYearStart, int p_intYearEnd)
        {
            DataTable dtbValue = this.m_dtbGetChildHealthWork(p_intYearStart, p_intYearEnd);
            if (dtbValue == null) return;
            // This DataWindow object name includes a hyphen and must match the library entry
            // exactly.
            p_dwcView.DataWindowObject = "p_cs_childhealthwork1-6";
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
            p_dwcView.Reset();

            p_dwcView.Modify("unit.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");

            p_dwcView.SetRedrawOff();
            p_dwcView.Retrieve(dtbValue);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.Modify("DataWindow.ReadOnly = Yes");
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
        }
        private DataTable m_dtbGetChildHealthWork(int p_intYearStart, int p_intYearEnd)
        {
            DataTable dtValue = null;
            // A reversed year range returns null, and the report is then not switched.
            if (p_intYearEnd < p_intYearStart)
            {
                return dtValue;
            }
            // An end year in the future is clamped to the current year, so no row describes a year
            // that has not started.
            if (p_intYearEnd > DateTime.Now.Year)
            {
                p_intYearEnd = DateTime.Now.Year;
            }

            // 从7年前开始查询
            DataTable dtSource;
            // The source starts 7 years before the first requested year, because each row's widest
            // window reaches 7 years back. It ends at the start of the year after the last one.
            // For start year S and end year E, it covers January 1 of S-7 up to January 1 of E+1.
            long result = m_objDomain.m_lngGetChildHealthWork(Convert.ToDateTime((p_intYearStart - 7).ToString() + "-01-01 00:00:00"), Convert.ToDateTime((p_intYearEnd + 1).ToString() + "-01-01 00:00:00"), out dtSource);
            if (result <= 0 || dtSource == null) { return dtValue; }

            // The sort applies only to the DefaultView. Compute below scans the table itself, so
            // this order does not affect the counts.
            dtSource.DefaultView.Sort = "type_vchr, survival, avoirdupoisgraded, birthdate_dat desc";
            dtValue = new DataTable();
            // Nineteen columns. Their names must match the DataWindow object
            // p_cs_childhealthwork1-6.
            string[] strArr = new string[] { "year", "cmanageall", "cmanage0", "cmanage1", "cmanage2", "cmanage3", "cmanage4", "cmanage5", "cmanage6", "blivebirth", "chealthlow7", "cmanagelow7", "cmanagelow3", "cchecklow5", "clowweight", "bindeath", "ndeath", "bdeath", "cdeathlow5" };
            int length = strArr.Length;
            DataColumn[] cnsValue = new DataColumn[length];
            for (int i = 0; i < length; i++)
            {
                cnsValue[i] = new DataColumn(strArr[i]);
            }
            dtValue.Columns.AddRange(cnsValue);

            string strISDATE = "yyyy-MM-dd hh:mm:ss";
            string strExp1 = "count(birthdate_dat)";
            DateTime dtFrom;
            DateTime dtTo;
            string strtmp;
            // Rows are built newest year first, so the report lists years in descending order.
            for (int i = p_intYearEnd; i >= p_intYearStart; i--)
            {
                dtTo = Convert.ToDateTime((i + 1).ToString() + "-01-01 00:00:00");
                // The current year ends now. Each earlier year ends at the start of the following
                // year.
                if (i == DateTime.Now.Year)
                {
                    dtTo = DateTime.Now;
                }
                // dtEnd keeps the year's end point, because the age-band loop below moves dtTo
                // backwards.
                DateTime dtEnd = dtTo;

                DataRow drNew = dtValue.NewRow();
                drNew["year"] = i;

                // Children managed with a birth date in the 7 years before the year's end, the
                // upper bound included.
                dtFrom = dtTo.AddYears(-7);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanageall"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                // The age bands step back one year at a time: cmanage0 covers births in the last
                // year, cmanage1 the year before, and so on to cmanage6. For a past year Y,
                // cmanage0 covers births in Y and cmanage1 births in Y-1.
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage0"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                // Each step uses the previous lower bound as the new upper bound.
                dtTo = dtFrom;
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage1"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                dtTo = dtFrom;
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage2"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                dtTo = dtFrom;
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage3"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                dtTo = dtFrom;
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage4"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                dtTo = dtFrom;
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage5"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                dtTo = dtFrom;
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanage6"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);

                // Resets to the year's end for the remaining counts, which all measure back from
                // that same point.
                dtTo = dtEnd;
                dtFrom = dtTo.AddYears(-7);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat < '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanagelow7"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                // Uses the same 7-year window as cmanagelow7, but counts 'childcheck' rows with
                // the upper bound included.
                drNew["chealthlow7"] = dtSource.Compute(strExp1, "type_vchr = 'childcheck' and " + strtmp);
                dtFrom = dtTo.AddYears(-3);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["cmanagelow3"] = dtSource.Compute(strExp1, "type_vchr = 'cmanage' and " + strtmp);
                dtFrom = dtTo.AddYears(-5);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["cchecklow5"] = dtSource.Compute(strExp1, "type_vchr = 'childcheck' and " + strtmp);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                // Low weight among children checked in the last 5 years means an avoirdupoisgraded
                // of exactly '中下' or '下'.
                drNew["clowweight"] = dtSource.Compute(strExp1, "type_vchr = 'childcheck' and (avoirdupoisgraded = '中下' or avoirdupoisgraded = '下') and " + strtmp);
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                // Live births and the matching deaths are told apart by survival '0' and '1' on
                // 'neonatal' rows in the last year.
                drNew["blivebirth"] = dtSource.Compute(strExp1, "type_vchr = 'neonatal' and survival = '0' and " + strtmp);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["bindeath"] = dtSource.Compute(strExp1, "type_vchr = 'neonatal' and survival = '1' and " + strtmp);
                // This window is 42 days back and includes both ends.
                dtFrom = dtTo.AddDays(-42);
                strtmp = "birthdate_dat >= '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["ndeath"] = dtSource.Compute(strExp1, "type_vchr = 'childdeath' and " + strtmp);
                dtFrom = dtTo.AddYears(-1);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["bdeath"] = dtSource.Compute(strExp1, "type_vchr = 'childdeath' and " + strtmp);
                dtFrom = dtTo.AddYears(-5);
                strtmp = "birthdate_dat > '" + dtFrom.ToString(strISDATE) + "' and birthdate_dat <= '" + dtTo.ToString(strISDATE) + "'";
                drNew["cdeathlow5"] = dtSource.Compute(strExp1, "type_vchr = 'childdeath' and " + strtmp);

                drNew.EndEdit();
                dtValue.Rows.Add(drNew);
            }

            // AcceptChanges leaves all rows unchanged before Retrieve.
            dtValue.AcceptChanges();
            return dtValue;
        }

        internal void m_mthReportInitChildWorkByMonth(ref DataWindowControl p_dwcView, string p_strSaticMonth)
        {
            clsChildReportByMonth_VO objRecord = null;
            // Looks up a stored report for the month first. The two branches below decide between
            // the stored values and a fresh computation.
            long lngRes = this.m_objDomain.m_lngGetChildReportByMonth(p_strSaticMonth, out objRecord);
            if (lngRes > 0)
            {
                if (objRecord == null)
                {
                    // The call succeeded but found no stored record, so the report is computed
                    // from scratch.
                    this.m_mthGetChildWorkByMonth(p_strSaticMonth, out objRecord);
                }
                else
                {
                    // Both stored values are strings. A value that cannot be parsed throws here,
                    // and m_mthReportMake's catch reports it.
                    DateTime dtStartDate = Convert.ToDateTime(objRecord.m_strRECORDDAT);
                    DateTime dtAlreadyDate = Convert.ToDateTime(objRecord.m_strREPORTMONTHDat);

                    // Recomputes when the record was saved in or before the report month. For
                    // report month M, a record saved during M is recomputed, while one saved in a
                    // later month keeps its stored, possibly edited, values.
                    if ((dtStartDate.Year == dtAlreadyDate.Year && dtStartDate.Month <= dtAlreadyDate.Month) || dtStartDate.Year < dtAlreadyDate.Year)
                    {
                        this.m_mthGetChildWorkByMonth(p_strSaticMonth, out objRecord);
                    }
                }
            }
            else
            {
                // A failed lookup also falls back to computing the report.
                this.m_mthGetChildWorkByMonth(p_strSaticMonth, out objRecord);
            }
            // Null here means the computation failed, and it has already shown its own message.
            if (objRecord == null) return;
            p_dwcView.DataWindowObject = "p_cs_childcheckedbymonth";
            p_dwcView.Reset();
            p_dwcView.SetRedrawOff();
            // Fills the header texts and inserts the single data row that the user edits.
            this.m_mthSetDataWindowDate(p_strSaticMonth, objRecord, ref p_dwcView);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            // This report is left editable so the user can correct counts before printing.
            // m_mthPrePrintReport reads the edited row back.
            p_dwcView.Modify("DataWindow.ReadOnly = No");
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
        }

        /// <summary>
        /// 根据统计日期读取数据统计儿童保健工作月报表
        /// </summary>
        /// <param name="p_strStaticDat">统计日期</param>
        /// <param name="p_objResult">统计结果</param>        
        internal void m_mthGetChildWorkByMonth(string p_strStaticDat, out clsChildReportByMonth_VO p_objResult)
        {
            p_objResult = null;
            // An empty month leaves the result null with no message.
            if (String.IsNullOrEmpty(p_strStaticDat)) return;
            string strEndDat;
            DateTime dtDate = Convert.ToDateTime(p_strStaticDat);
            // The end is the last second of the month: start plus one month minus one second. For
            // a month starting on day 1 at 00:00:00, it is the last day of that month at 23:59:59.
            dtDate = dtDate.AddMonths(1);
            dtDate = dtDate.AddSeconds(-1);
            strEndDat = dtDate.ToString();

            dtDate = Convert.ToDateTime(p_strStaticDat);
            // The start is normalised through DateTime so that both bounds reach the domain in the
            // same ToString() format.
            p_strStaticDat = dtDate.ToString();
            long lngRes = m_objDomain.m_mthGetChildReportByMonth(p_strStaticDat, strEndDat, out p_objResult);
            if (lngRes <= 0 || p_objResult == null)
            {
                // On failure the result is forced to null so the caller does not show a
                // half-filled record.
                p_objResult = null;
                MessageBox.Show("统计儿童保健工作月报表失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="p_strStaticDat">统计日期</param>
        /// <param name="p_objRecord">统计记录</param>
        /// <param name="p_dwcView">数据控件</param>
        internal void m_mthSetDataWindowDate(string p_strStaticDat, clsChildReportByMonth_VO p_objRecord, ref DataWindowControl p_dwcView)
        {
            //绑定日期
            p_dwcView.Modify("t_hjalririaname.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            // t_month receives the requested month string as typed, and m_strGetDateByDataWindow
            // later reads this same text back as the report month.
            p_dwcView.Modify("t_month.text = '" + p_strStaticDat + "'");
            p_dwcView.Modify("t_reportdat.text = '" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
            // The reporter shown is the employee name from the form's login info.
            p_dwcView.Modify("t_reporter.text = '" + m_objView.LoginInfo.m_strEmpName + "'");
            // InsertRow(0) appends one empty row. Its number is used for every SetItemString
            // below.
            int iNew = p_dwcView.InsertRow(0);

            // With no record, the header and the empty row stay visible so the user can fill them
            // in by hand.
            if (p_objRecord == null) return;
            // Zero values are written as empty cells through m_strLongToString. Reading an empty
            // cell back gives 0 again, so zero survives the round trip.
            p_dwcView.SetItemString(iNew, "col_livercount", this.m_strLongToString(p_objRecord.m_lngLIVERCOUNT));
            p_dwcView.SetItemString(iNew, "col_death0_6", this.m_strLongToString(p_objRecord.m_lngDEATH0_6));
            p_dwcView.SetItemString(iNew, "col_babydeathcount", this.m_strLongToString(p_objRecord.m_lngBABYDEATHCOUNT));
            p_dwcView.SetItemString(iNew, "col_babydeath_7", this.m_strLongToString(p_objRecord.m_lngBABYDEATH_7));
            p_dwcView.SetItemString(iNew, "col_babydeath_28", this.m_strLongToString(p_objRecord.m_lngBABYDEATH_28));
            p_dwcView.SetItemString(iNew, "col_death1_4", this.m_strLongToString(p_objRecord.m_lngDEATH1_4));
            p_dwcView.SetItemString(iNew, "col_death5_6", this.m_strLongToString(p_objRecord.m_lngDEATH5_6));
            p_dwcView.SetItemString(iNew, "col_builder_42", this.m_strLongToString(p_objRecord.m_lngBUILDER_42));
            p_dwcView.SetItemString(iNew, "col_recheckedcount", this.m_strLongToString(p_objRecord.m_lngRECHECKEDCOUNT));
            p_dwcView.SetItemString(iNew, "col_weith_up", this.m_strLongToString(p_objRecord.m_lngWEITH_UP));
            p_dwcView.SetItemString(iNew, "col_weith_paralleled", this.m_strLongToString(p_objRecord.m_lngWEITH_PARALLELED));
            p_dwcView.SetItemString(iNew, "col_weith_down", this.m_strLongToString(p_objRecord.m_lngWEITH_DOWN));
            p_dwcView.SetItemString(iNew, "col_weith_flat", this.m_strLongToString(p_objRecord.m_lngWEITH_FLAT));
            p_dwcView.SetItemString(iNew, "col_weith_fals", this.m_strLongToString(p_objRecord.m_lngWEITH_FALS));
            p_dwcView.SetItemString(iNew, "col_vi_count", this.m_strLongToString(p_objRecord.m_lngVI_COUNT));
            p_dwcView.SetItemString(iNew, "col_inhosfeed_count", this.m_strLongToString(p_objRecord.m_lngINHOSFEED_COUNT));
            p_dwcView.SetItemString(iNew, "col_disease_filter", this.m_strLongToString(p_objRecord.m_lngDISEASE_FILTER));
            p_dwcView.SetItemString(iNew, "col_listen_filter", this.m_strLongToString(p_objRecord.m_lngLISTEN_FILTER));
            p_dwcView.SetItemString(iNew, "col_light_filter", this.m_strLongToString(p_objRecord.m_lngLIGHT_FILTER));
            p_dwcView.SetItemString(iNew, "col_fa_filter", this.m_strLongToString(p_objRecord.m_lngFA_FILTER));
            p_dwcView.SetItemString(iNew, "col_bone_count", this.m_strLongToString(p_objRecord.m_lngBONE_COUNT));
            p_dwcView.SetItemString(iNew, "col_bone_negative", this.m_strLongToString(p_objRecord.m_lngBONE_NEGATIVE));
            p_dwcView.SetItemString(iNew, "col_vl_count", this.m_strLongToString(p_objRecord.m_lngVL_COUNT));
            p_dwcView.SetItemString(iNew, "col_vl_less", this.m_strLongToString(p_objRecord.m_lngVL_LESS));
            p_dwcView.SetItemString(iNew, "col_nd_count", this.m_strLongToString(p_objRecord.m_lngND_COUNT));
            p_dwcView.SetItemString(iNew, "col_nd_negative", this.m_strLongToString(p_objRecord.m_lngND_NEGATIVE));
            p_dwcView.SetItemString(iNew, "col_total_count", this.m_strLongToString(p_objRecord.m_lngTOTAL_COUNT));
        }
        /// <summary>
        /// 从DataWindow中读取数据到对象
        /// </summary>
        /// <param name="p_dwcView">数据控件</param>
        /// <param name="p_objRecord">记录对象</param>
        internal void m_strGetDateByDataWindow(DataWindowControl p_dwcView, out clsChildReportByMonth_VO p_objRecord)
        {
            // The record stays null when the control is missing, has no library list or holds no
            // rows. The caller then saves nothing.
            p_objRecord = null;

            if (p_dwcView == null || String.IsNullOrEmpty(p_dwcView.LibraryList)) { return; };
            //Data属性会获取Buffer属性指定过滤条件的、并放入报表数据窗口缓存（一个嵌套的DataWindow属性单元）的所有行。
            //.Primary.Deleted ＝ Never, Primary.Filtered ＝ Never, Primary.Current
            //Primary属性会获取报表数据窗口缓存中与控件属性指定的缓冲区匹配的所有行。

            Data datInfo = p_dwcView.PrimaryData;
            if (datInfo == null || datInfo.Rows == null || datInfo.Rows.Length == 0) { return; };

            p_objRecord = new clsChildReportByMonth_VO();
            DataWindowRow drValue = datInfo.GetRow(1);

            // Each cell goes through m_lngObjToLong, so an empty or non-numeric entry is saved as
            // 0 and never throws.
            p_objRecord.m_lngLIVERCOUNT = this.m_lngObjToLong(drValue["col_livercount"]);
            p_objRecord.m_lngDEATH0_6 = this.m_lngObjToLong(drValue["col_death0_6"]);
            p_objRecord.m_lngBABYDEATHCOUNT = this.m_lngObjToLong(drValue["col_babydeathcount"]);
            p_objRecord.m_lngBABYDEATH_7 = this.m_lngObjToLong(drValue["col_babydeath_7"]);
            p_objRecord.m_lngBABYDEATH_28 = this.m_lngObjToLong(drValue["col_babydeath_28"]);
            p_objRecord.m_lngDEATH1_4 = this.m_lngObjToLong(drValue["col_death1_4"]);
            p_objRecord.m_lngDEATH5_6 = this.m_lngObjToLong(drValue["col_death5_6"]);
            p_objRecord.m_lngBUILDER_42 = this.m_lngObjToLong(drValue["col_builder_42"]);
            p_objRecord.m_lngRECHECKEDCOUNT = this.m_lngObjToLong(drValue["col_recheckedcount"]);
            p_objRecord.m_lngWEITH_UP = this.m_lngObjToLong(drValue["col_weith_up"]);
            p_objRecord.m_lngWEITH_PARALLELED = this.m_lngObjToLong(drValue["col_weith_paralleled"]);
            p_objRecord.m_lngWEITH_DOWN = this.m_lngObjToLong(drValue["col_weith_down"]);
            p_objRecord.m_lngWEITH_FLAT = this.m_lngObjToLong(drValue["col_weith_flat"]);
            p_objRecord.m_lngWEITH_FALS = this.m_lngObjToLong(drValue["col_weith_fals"]);
            p_objRecord.m_lngVI_COUNT = this.m_lngObjToLong(drValue["col_vi_count"]);
            p_objRecord.m_lngINHOSFEED_COUNT = this.m_lngObjToLong(drValue["col_inhosfeed_count"]);
            p_objRecord.m_lngDISEASE_FILTER = this.m_lngObjToLong(drValue["col_disease_filter"]);
            p_objRecord.m_lngLISTEN_FILTER = this.m_lngObjToLong(drValue["col_listen_filter"]);
            p_objRecord.m_lngLIGHT_FILTER = this.m_lngObjToLong(drValue["col_light_filter"]);
            p_objRecord.m_lngFA_FILTER = this.m_lngObjToLong(drValue["col_fa_filter"]);
            p_objRecord.m_lngBONE_COUNT = this.m_lngObjToLong(drValue["col_bone_count"]);
            p_objRecord.m_lngBONE_NEGATIVE = this.m_lngObjToLong(drValue["col_bone_negative"]);
            p_objRecord.m_lngVL_COUNT = this.m_lngObjToLong(drValue["col_vl_count"]);
            p_objRecord.m_lngVL_LESS = this.m_lngObjToLong(drValue["col_vl_less"]);
            p_objRecord.m_lngND_COUNT = this.m_lngObjToLong(drValue["col_nd_count"]);
            p_objRecord.m_lngND_NEGATIVE = this.m_lngObjToLong(drValue["col_nd_negative"]);
            p_objRecord.m_lngTOTAL_COUNT = this.m_lngObjToLong(drValue["col_total_count"]);
            // The report month is taken from the header text object, not from a row column.
            p_objRecord.m_strREPORTMONTHDat = p_dwcView.Get_dwObject("t_month").GetAttribute("t_month.text").ToString();
            // Status is set to 1 and the record date to now. That record date is what
            // m_mthReportInitChildWorkByMonth later compares with the report month.
            p_objRecord.m_intStatus = 1;
            p_objRecord.m_strRECORDDAT = DateTime.Now.ToString();
        }

        /// <summary>
        /// 页表统计月报表
        /// </summary>
        /// <param name="p_strSaticMonth"></param>
        internal void m_mthReportInitPageCheckedStatics(ref DataWindowControl p_dwcView, string p_strSaticMonth)
        {
            // Unlike the child monthly report, an empty month returns here before any query.
            if (String.IsNullOrEmpty(p_strSaticMonth)) return;
            clsPagementCheckedStatic_VO objRecord = null;
            string strStartDat;
            string strEnd;
            // Start is the parsed month and end is the last second of that month, as in
            // m_mthGetChildWorkByMonth. An unparseable month throws into m_mthReportMake's catch.
            DateTime dtDate = Convert.ToDateTime(p_strSaticMonth);
            strStartDat = dtDate.ToString();
            dtDate = Convert.ToDateTime(p_strSaticMonth);
            dtDate = dtDate.AddMonths(1);
            dtDate = dtDate.AddSeconds(-1);
            strEnd = dtDate.ToString();

            // Same decision as the child monthly report: compute when no stored record exists,
            // when the call fails, or when the stored one was saved in or before the report month.
            long lngRes = this.m_objDomain.m_lngGetPageMentCheckedStatic(strStartDat, strEnd, out objRecord);
            if (lngRes > 0)
            {
                if (objRecord == null)
                {
                    this.m_mthGetPageCheckedStatics(strStartDat, strEnd, out objRecord);
                }
                else
                {
                    DateTime dtStartDat = Convert.ToDateTime(objRecord.m_strRECORDDATE_DAT);
                    DateTime dtReportMonth = Convert.ToDateTime(objRecord.m_strREPORTMONTH);
                    if ((dtStartDat.Year == dtReportMonth.Year && dtStartDat.Month <= dtReportMonth.Month)
                        || dtStartDat.Year < dtReportMonth.Year)
                    {
                        this.m_mthGetPageCheckedStatics(strStartDat, strEnd, out objRecord);
                    }
                }
            }
            else
            {
                this.m_mthGetPageCheckedStatics(strStartDat, strEnd, out objRecord);
            }
            if (objRecord == null) return;
            p_dwcView.DataWindowObject = "p_cs_pagementchecked";
            p_dwcView.Reset();
            p_dwcView.SetRedrawOff();
            // Picks the m_mthSetDataWindowDate overload by the record type, so this report fills
            // the page-check layout.
            this.m_mthSetDataWindowDate(p_strSaticMonth, objRecord, ref p_dwcView);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            // Editable for the same reason as the child monthly report. The printout's saved
            // values are read back from this row.
            p_dwcView.Modify("DataWindow.ReadOnly = No");
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
            // This report prints in portrait, while the child monthly report uses landscape.
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Portrait;
        }
        /// <summary>
        /// 根据统计日期，获取孕产妇围产期表回收的统计表
        /// </summary>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_objResult">表回收的统计表</param>
        internal void m_mthGetPageCheckedStatics(string p_strStartDat, string p_strEndDat, out clsPagementCheckedStatic_VO p_objResult)
        {
            p_objResult = null;
            // Both bounds are required. Either one empty leaves the result null with no message.
            if (String.IsNullOrEmpty(p_strStartDat) || String.IsNullOrEmpty(p_strEndDat)) return;
            long lngRes = m_objDomain.m_lngPageMentCheckedStatic(p_strStartDat, p_strEndDat, out p_objResult);
            if (lngRes <= 0 || p_objResult == null)
            {
                // A failed or empty result becomes null and a message is shown, so the caller only
                // has to check for null.
                p_objResult = null;

                MessageBox.Show("获取孕产妇围产期表回收统计表失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="p_strStaticDat">统计日期</param>
        /// <param name="p_objRecord">统计记录</param>
        /// <param name="p_dwcView">数据控件</param>
        internal void m_mthSetDataWindowDate(string p_strStaticDat, clsPagementCheckedStatic_VO p_objRecord, ref DataWindowControl p_dwcView)
        {
            //绑定日期
            p_dwcView.Modify("t_unit.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            // t_time gets the month string that m_strGetDateByDataWindow reads back as the report
            // month.
            p_dwcView.Modify("t_time.text = '" + p_strStaticDat + "'");
            p_dwcView.Modify("t_reporttime.text = '" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
            p_dwcView.Modify("t_reporter.text = '" + m_objView.LoginInfo.m_strEmpName + "'");
            // Appends the one editable data row that all cells below are written into.
            int iNew = p_dwcView.InsertRow(0);

            if (p_objRecord == null) return;

            // Zero counts are shown as empty cells through m_strNumberToString and read back as 0.
            p_dwcView.SetItemString(iNew, "pagecount", this.m_strNumberToString(p_objRecord.m_intPAGECOUNT));
            p_dwcView.SetItemString(iNew, "outcount", this.m_strNumberToString(p_objRecord.m_intOUTCOUNT));
            p_dwcView.SetItemString(iNew, "returncount", this.m_strNumberToString(p_objRecord.m_intRETURNCOUNT));
            p_dwcView.SetItemString(iNew, "checkedcount", this.m_strNumberToString(p_objRecord.m_intCHECKEDCOUNT));
            p_dwcView.SetItemString(iNew, "earlychecked", this.m_strNumberToString(p_objRecord.m_intEARLYCHECKED));
            p_dwcView.SetItemString(iNew, "checkedfive", this.m_strNumberToString(p_objRecord.m_intCHECKEDFIVE));
            p_dwcView.SetItemString(iNew, "checkedeight", this.m_strNumberToString(p_objRecord.m_intCHECKEDEIGHT));

            p_dwcView.SetItemString(iNew, "pageteach", this.m_strNumberToString(p_objRecord.m_intPAGETEACH));
            p_dwcView.SetItemString(iNew, "highdanger", this.m_strNumberToString(p_objRecord.m_intHIGHDANGER));
            p_dwcView.SetItemString(iNew, "highdangercure", this.m_strNumberToString(p_objRecord.m_intHIGHDANGERCURE));

            p_dwcView.SetItemString(iNew, "birth_1", this.m_strNumberToString(p_objRecord.m_intBIRTH_1));
            p_dwcView.SetItemString(iNew, "birth_2", this.m_strNumberToString(p_objRecord.m_intBIRTH_2));
            p_dwcView.SetItemString(iNew, "birth_3", this.m_strNumberToString(p_objRecord.m_intBIRTH_3));
            p_dwcView.SetItemString(iNew, "birth_4", this.m_strNumberToString(p_objRecord.m_intBIRTH_4));
            p_dwcView.SetItemString(iNew, "birth_5", this.m_strNumberToString(p_objRecord.m_intBIRTH_5));
            p_dwcView.SetItemString(iNew, "birth_zy", this.m_strNumberToString(p_objRecord.m_intBIRTH_ZY));
            p_dwcView.SetItemString(iNew, "birth_fy", this.m_strNumberToString(p_objRecord.m_intBIRTH_FY));
            p_dwcView.SetItemString(iNew, "birth_home", this.m_strNumberToString(p_objRecord.m_intBIRTH_HOME));
            p_dwcView.SetItemString(iNew, "womanvisit_3", this.m_strNumberToString(p_objRecord.m_intWOMANVISIT_3));
            p_dwcView.SetItemString(iNew, "childvisit_3", this.m_strNumberToString(p_objRecord.m_intCHILDVISIT_3));
            p_dwcView.SetItemString(iNew, "womanvisit_42", this.m_strNumberToString(p_objRecord.m_intWOMANVISIT_42));
            p_dwcView.SetItemString(iNew, "childvisit_42", this.m_strNumberToString(p_objRecord.m_intCHILDVISIT_42));
            p_dwcView.SetItemString(iNew, "birthchecked_5", this.m_strNumberToString(p_objRecord.m_intBIRTHCHECKED_5));
            p_dwcView.SetItemString(iNew, "birthchecked_8", this.m_strNumberToString(p_objRecord.m_intBIRTHCHECKED_8));

            p_dwcView.SetItemString(iNew, "early_xss_count", this.m_strNumberToString(p_objRecord.m_intEARLY_XSS_COUNT));
            p_dwcView.SetItemString(iNew, "eraly_xss", this.m_strNumberToString(p_objRecord.m_intERALY_XSS));
            p_dwcView.SetItemString(iNew, "middle_xss_count", this.m_strNumberToString(p_objRecord.m_intMIDDLE_XSS_COUNT));
            p_dwcView.SetItemString(iNew, "middle_xss", this.m_strNumberToString(p_objRecord.m_intMIDDLE_XSS));
            p_dwcView.SetItemString(iNew, "last_xss_count", this.m_strNumberToString(p_objRecord.m_intLAST_XSS_COUNT));
            p_dwcView.SetItemString(iNew, "last_xss", this.m_strNumberToString(p_objRecord.m_intLAST_XSS));
            p_dwcView.SetItemString(iNew, "xss_42_count", this.m_strNumberToString(p_objRecord.m_intXSS_42_COUNT));
            p_dwcView.SetItemString(iNew, "xss_42", this.m_strNumberToString(p_objRecord.m_intXSS_42));
        }
        internal void m_strGetDateByDataWindow(DataWindowControl p_dwcView, out clsPagementCheckedStatic_VO p_objRecord)
        {
            p_objRecord = null;

            // Same preconditions as the child report reader: a usable control and at least one row
            // in the primary buffer.
            if (p_dwcView == null || String.IsNullOrEmpty(p_dwcView.LibraryList)) { return; };
            //Data属性会获取Buffer属性指定过滤条件的、并放入报表数据窗口缓存（一个嵌套的DataWindow属性单元）的所有行。
            //.Primary.Deleted ＝ Never, Primary.Filtered ＝ Never, Primary.Current
            //Primary属性会获取报表数据窗口缓存中与控件属性指定的缓冲区匹配的所有行。

            Data datInfo = p_dwcView.PrimaryData;
            if (datInfo == null || datInfo.Rows == null || datInfo.Rows.Length == 0) { return; };

            p_objRecord = new clsPagementCheckedStatic_VO();

            DataWindowRow drValue = datInfo.GetRow(1);
            // m_intObjToNumber turns empty or non-numeric cells into 0.
            p_objRecord.m_intPAGECOUNT = this.m_intObjToNumber(drValue["pagecount"]);
            p_objRecord.m_intOUTCOUNT = this.m_intObjToNumber(drValue["outcount"]);
            p_objRecord.m_intRETURNCOUNT = this.m_intObjToNumber(drValue["returncount"]);
            p_objRecord.m_intCHECKEDCOUNT = this.m_intObjToNumber(drValue["checkedcount"]);
            p_objRecord.m_intEARLYCHECKED = this.m_intObjToNumber(drValue["earlychecked"]);
            p_objRecord.m_intCHECKEDFIVE = this.m_intObjToNumber(drValue["checkedfive"]);
            p_objRecord.m_intCHECKEDEIGHT = this.m_intObjToNumber(drValue["checkedeight"]);
            p_objRecord.m_intPAGETEACH = this.m_intObjToNumber(drValue["pageteach"]);
            p_objRecord.m_intHIGHDANGER = this.m_intObjToNumber(drValue["highdanger"]);
            p_objRecord.m_intHIGHDANGERCURE = this.m_intObjToNumber(drValue["highdangercure"]);
            p_objRecord.m_intBIRTH_1 = this.m_intObjToNumber(drValue["birth_1"]);
            p_objRecord.m_intBIRTH_2 = this.m_intObjToNumber(drValue["birth_2"]);
            p_objRecord.m_intBIRTH_3 = this.m_intObjToNumber(drValue["birth_3"]);
            p_objRecord.m_intBIRTH_4 = this.m_intObjToNumber(drValue["birth_4"]);
            p_objRecord.m_intBIRTH_5 = this.m_intObjToNumber(drValue["birth_5"]);
            p_objRecord.m_intBIRTH_ZY = this.m_intObjToNumber(drValue["birth_zy"]);
            p_objRecord.m_intBIRTH_FY = this.m_intObjToNumber(drValue["birth_fy"]);
            p_objRecord.m_intBIRTH_HOME = this.m_intObjToNumber(drValue["birth_home"]);
            p_objRecord.m_intWOMANVISIT_3 = this.m_intObjToNumber(drValue["womanvisit_3"]);
            p_objRecord.m_intCHILDVISIT_3 = this.m_intObjToNumber(drValue["childvisit_3"]);
            p_objRecord.m_intWOMANVISIT_42 = this.m_intObjToNumber(drValue["womanvisit_42"]);
            p_objRecord.m_intCHILDVISIT_42 = this.m_intObjToNumber(drValue["childvisit_42"]);
            p_objRecord.m_intBIRTHCHECKED_5 = this.m_intObjToNumber(drValue["birthchecked_5"]);
            p_objRecord.m_intBIRTHCHECKED_8 = this.m_intObjToNumber(drValue["birthchecked_8"]);
            p_objRecord.m_intEARLY_XSS_COUNT = this.m_intObjToNumber(drValue["early_xss_count"]);
            p_objRecord.m_intERALY_XSS = this.m_intObjToNumber(drValue["eraly_xss"]);
            p_objRecord.m_intMIDDLE_XSS_COUNT = this.m_intObjToNumber(drValue["middle_xss_count"]);
            p_objRecord.m_intMIDDLE_XSS = this.m_intObjToNumber(drValue["middle_xss"]);
            p_objRecord.m_intLAST_XSS_COUNT = this.m_intObjToNumber(drValue["last_xss_count"]);
            p_objRecord.m_intLAST_XSS = this.m_intObjToNumber(drValue["last_xss"]);
            p_objRecord.m_intXSS_42_COUNT = this.m_intObjToNumber(drValue["xss_42_count"]);
            p_objRecord.m_intXSS_42 = this.m_intObjToNumber(drValue["xss_42"]);

            p_objRecord.m_strREPORTMONTH = p_dwcView.Get_dwObject("t_time").GetAttribute("t_time.text").ToString();
            // Status 1 and the current time as record date, which the next load compares with the
            // report month.
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strRECORDDATE_DAT = DateTime.Now.ToString();
        }


        /// <summary>
        /// 打印慢性病需要到社区访视的人群
        /// </summary>
        /// <param name="p_dwcView"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthReportInitChronicNeedVisit(ref DataWindowControl p_dwcView, string p_strStartDat, string p_strEndDat)
        {
            // Both dates are required. The header later shows their first ten characters, so each
            // string must be at least ten characters long.
            if (String.IsNullOrEmpty(p_strStartDat) || String.IsNullOrEmpty(p_strEndDat)) return;
            DataTable dtbRecord = null;
            long lngRes = m_objDomain.m_lngQueryChronicNeedVisits(p_strStartDat, p_strEndDat, out dtbRecord);
            if (lngRes <= 0) return;
            // ToTable(false, ...) keeps only these seven columns, with duplicate rows kept, in the
            // order the DataWindow object expects.
            DataTable dtbRecord1 = dtbRecord.DefaultView.ToTable(false,
                new String[] { "inhabitantid_chr", "inhabitantname_vchr", "sexname", "birthdate_dat", "chronicdisease", "fixphone_vchr", "linkaddress_vchr" });

            p_dwcView.DataWindowObject = "p_cs_chronicneedvisits";
            p_dwcView.Reset();
            p_dwcView.SetRedrawOff();
            p_dwcView.Modify("t_startdat.text = '" + p_strStartDat.Substring(0, 10) + "'");
            p_dwcView.Modify("t_enddat.text = '" + p_strEndDat.Substring(0, 10) + "'");
            p_dwcView.Retrieve(dtbRecord1);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
        }

        /// <summary>
        /// 打印慢性病管理率统计
        /// </summary>
        /// <param name="p_dwcView"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthReportInitChronicManageRace(ref DataWindowControl p_dwcView, string p_strStartDat, string p_strEndDat)
        {
            // Both dates are required, and the header uses their first seven characters.
            if (String.IsNullOrEmpty(p_strStartDat) || String.IsNullOrEmpty(p_strEndDat)) return;
            string[] strArrCommunty = null;
            // The community list decides which rows the report has. An empty list stops with a
            // message before the two counting queries run.
            m_objDomain.m_lngGetAllCommunity(out strArrCommunty);
            if (strArrCommunty == null || strArrCommunty.Length == 0)
            {
                MessageBox.Show("获取村居失败！");
                return;
            }
            DataTable dtbTotal = null;
            // The total uses only the end date, while the managed count uses the full range.
            long lngRes = m_objDomain.m_lngQueryChronicsByArea(p_strEndDat, out dtbTotal);
            if (lngRes <= 0) return;
            DataTable dtbManage = null;
            lngRes = m_objDomain.m_lngQueryHasChrinicsByArea(p_strStartDat, p_strEndDat, out dtbManage);
            if (lngRes <= 0) return;
            DataTable dtbSource = null;
            // The builder returns one row per community plus a final total row.
            dtbSource = this.m_dtBuilderDataTable(strArrCommunty, dtbTotal, dtbManage);

            p_dwcView.DataWindowObject = "p_cs_chronicemanagerace";
            p_dwcView.Reset();
            p_dwcView.SetRedrawOff();
            p_dwcView.Modify("t_starttime.text = '" + p_strStartDat.Substring(0, 7) + "'");
            p_dwcView.Modify("t_endtime.text = '" + p_strEndDat.Substring(0, 7) + "'");
            p_dwcView.Retrieve(dtbSource);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
        }

        /// <summary>
        /// 根据社区获取社区的管理人数
        /// </summary>
        /// <param name="p_strCommunityArr"></param>
        /// <param name="p_dtTotal"></param>
        /// <param name="p_dtManage"></param>
        /// <returns></returns>
        internal DataTable m_dtBuilderDataTable(string[] p_strCommunityArr, DataTable p_dtTotal, DataTable p_dtManage)
        {
            // Returns null for a missing or empty community list. Otherwise the result always has
            // one row per community plus a "合计" total row.
            if (p_strCommunityArr == null || p_strCommunityArr.Length == 0)
            {
                return null;
            }
            DataColumn[] dcArr = new DataColumn[] { new DataColumn("community", typeof(System.String)), 
                                                            new DataColumn("highblood", typeof(System.String)), 
                                                            new DataColumn("diadesease", typeof(System.String)),
                                                            new DataColumn("cerebrovascular",typeof(System.String)),
                                                            new DataColumn("tumour", typeof(System.String)),
                                                            new DataColumn("malignancy1",typeof(System.String)),
                                                            new DataColumn("malignancy2",typeof(System.String)),
                                                            new DataColumn("malignancy3",typeof(System.String))};
            DataTable dtResult = new DataTable();
            dtResult.Columns.AddRange(dcArr);
            DataRow drNew = null;
            double total = 0;
            double manage = 0;
            // One builder is reused for every filter, and it is cleared before each new
            // expression.
            System.Text.StringBuilder sbTemp = new StringBuilder(128);

            // The totals and managed counts are summed per disease over all communities so the
            // total row can compute its own rate.
            double[] allTotal = new double[7];//作为合计行数据
            double[] allManage = new double[7];//作为合计行数据
            for (int i = 0; i < p_strCommunityArr.Length; i++)
            {
                drNew = dtResult.NewRow();
                drNew["community"] = p_strCommunityArr[i];
                //高血压病患病率
                sbTemp.Remove(0, sbTemp.Length);
                // Community match is a substring LIKE, so a name that appears inside another
                // community's name also matches that community's rows.
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("高血压%'");
                // Counts rows in the total table for this community whose disease name contains
                // the given text. Parse failure leaves 0.
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[0] += total;
                // The managed count is only looked up when there are patients at all, which keeps
                // the division below from dividing by zero.
                if (total > 0)
                {
                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("高血压%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[0] += manage;
                    // A rate is only written when at least one patient is managed, so both no
                    // patients and no managed patients leave the cell empty.
                    if (manage > 0)
                    {
                        // Rate = managed * 100 / total, rounded to two decimals. For example, 7
                        // managed of 9 gives 77.78.
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["highblood"] = manage.ToString();
                    }
                }


                //糖尿病患病率统计
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("糖尿病%'");
                // Same pattern as the hypertension block, with the disease text changed. Each of
                // the seven blocks writes its own column.
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[1] += total;
                if (total > 0)
                {

                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("糖尿病%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[1] += manage;
                    if (manage > 0)
                    {
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["diadesease"] = manage.ToString();
                    }

                }

                //脑血管病患病率统计
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("脑血管%'");
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[2] += total;
                if (total > 0)
                {

                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("脑血管%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[2] += manage;
                    if (manage > 0)
                    {
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["cerebrovascular"] = manage.ToString();
                    }

                }

                //肿瘤患病率统计
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("肿瘤%'");
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[3] += total;
                if (total > 0)
                {

                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("肿瘤%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[3] += manage;
                    if (manage > 0)
                    {
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["tumour"] = manage.ToString();
                    }

                }

                //慢性阻塞性肺气肿病统计
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("阻塞性肺气肿%'");
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[4] += total;
                if (total > 0)
                {
                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("阻塞性肺气肿%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[4] += manage;
                    if (manage > 0)
                    {
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["malignancy1"] = manage.ToString();
                    }

                }

                //慢性支气管炎统计
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("支气管炎%'");
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[5] += total;
                if (total > 0)
                {

                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("支气管炎%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[5] += manage;
                    if (manage > 0)
                    {
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["malignancy2"] = manage.ToString();
                    }

                }

                //支气管哮喘病统计
                sbTemp.Remove(0, sbTemp.Length);
                sbTemp.Append("communityname_vchr like '%");
                sbTemp.Append(p_strCommunityArr[i]);
                sbTemp.Append("%' and chronicsname like '%");
                sbTemp.Append("支气管哮喘%'");
                Double.TryParse(p_dtTotal.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out total);
                allTotal[6] += total;
                if (total > 0)
                {
                    sbTemp.Remove(0, sbTemp.Length);
                    sbTemp.Append("communityname_vchr like '%");
                    sbTemp.Append(p_strCommunityArr[i]);
                    sbTemp.Append("%' and chronicsname like '%");
                    sbTemp.Append("支气管哮喘%'");
                    Double.TryParse(p_dtManage.Compute("Count(seqid_int)", sbTemp.ToString()).ToString(), out manage);
                    allManage[6] += manage;
                    if (manage > 0)
                    {
                        manage = manage * 100 / total;
                        manage = Math.Round(manage, 2);
                        drNew["malignancy3"] = manage.ToString();
                    }

                }

                dtResult.Rows.Add(drNew);
            }
            //作为合计行数据
            drNew = dtResult.NewRow();
            drNew["community"] = "合计";
            // Total rates come from the summed counts, not from averaging the community rates. For
            // example, 7 of 9 and 1 of 1 give 80, not the mean of 77.78 and 100.
            if (allTotal[0] > 0) drNew["highblood"] = Math.Round(allManage[0] * 100 / allTotal[0], 2);
            if (allTotal[1] > 0) drNew["diadesease"] = Math.Round(allManage[1] * 100 / allTotal[1], 2);
            if (allTotal[2] > 0) drNew["cerebrovascular"] = Math.Round(allManage[2] * 100 / allTotal[2], 2);
            if (allTotal[3] > 0) drNew["tumour"] = Math.Round(allManage[3] * 100 / allTotal[3], 2);
            if (allTotal[4] > 0) drNew["malignancy1"] = Math.Round(allManage[4] * 100 / allTotal[4], 2);
            if (allTotal[5] > 0) drNew["malignancy2"] = Math.Round(allManage[5] * 100 / allTotal[5], 2);
            if (allTotal[6] > 0) drNew["malignancy3"] = Math.Round(allManage[6] * 100 / allTotal[6], 2);
            // The total row is added last, so it prints after all communities.
            dtResult.Rows.Add(drNew);
            dtResult.AcceptChanges();

            return dtResult;
        }

        internal void m_mthReportInit3_1_2(ref DataWindowControl p_dwcView, string p_strStaticDat, int p_intTotalMan, int p_intBirthMan)
        {
            // The month string is required. It marks the start of the period, which ends at the
            // last second of that month.
            if (string.IsNullOrEmpty(p_strStaticDat)) return;

            DataTable dtbSource7YearsNow = null;
            DataTable dtbOculateData = null;
            DateTime dtStart = Convert.ToDateTime(p_strStaticDat);
            DateTime dtEnd = dtStart.AddMonths(1).AddSeconds(-1);
            // Children are loaded from seven years before the period start up to its end. The
            // result is checked through the table, not the return code.
            m_objDomain.m_lngGetStaticsChild(dtStart.AddYears(-7).ToString(), dtEnd.ToString(), out dtbSource7YearsNow);
            if (dtbSource7YearsNow == null || !(dtbSource7YearsNow.Rows.Count > 0))
            {
                MessageBox.Show("获取儿童接种信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string[] strOculateArr = new string[] { "A", "B", "C", "D", "E", "F" };
            // Loads the vaccine plan for the six letters given. Each of its rows gives one
            // required dose with its birthspacing in days.
            m_objDomain.m_lngGetOculateRecord("A", strOculateArr, out dtbOculateData);
            if (dtbOculateData == null || dtbOculateData.Rows.Count == 0)
            {
                MessageBox.Show("获取疫苗信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //统计
            DataTable dtbResult = null;
            // Produces one result row per child and required dose, as described in
            // m_mthGetNeedOculate.
            this.m_mthStatics3_1_2(dtbSource7YearsNow, dtbOculateData, dtStart, dtEnd, out dtbResult);
            if (dtbResult == null && !(dtbResult.Rows.Count > 0)) return;
            //获取托幼机构
            DataTable dtbReportUnit = null;
            // The reporting units are the rows per unit in the printout. Without them nothing is
            // shown, after a message from m_mthGetStaticUnit.
            this.m_mthGetStaticUnit(out dtbReportUnit);
            if (dtbReportUnit == null || !(dtbReportUnit.Rows.Count > 0)) return;

            DataTable dtShow = null;
            this.m_mthBuildShowTable(dtbReportUnit, dtbResult, out dtShow);
            p_dwcView.DataWindowObject = "p_cs_ocunormal312";
            p_dwcView.Reset();
            p_dwcView.SetRedrawOff();

            p_dwcView.Modify("t_year.text = '" + dtStart.ToString("yyyy年MM月") + "'");
            p_dwcView.Modify("t_unit.text = '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            // The header cells t_should, t_actual and t_rate get fixed literal texts, not computed
            // values.
            p_dwcView.Modify("t_should.text = '1'");
            p_dwcView.Modify("t_actual.text = '1'");
            p_dwcView.Modify("t_rate.text = '100%'");
            // The two head counts from the dialog are written only when positive. Otherwise the
            // layout's own default text stays.
            if (p_intTotalMan > 0) p_dwcView.Modify("t_totalman.text = '" + p_intTotalMan.ToString() + "'");
            if (p_intBirthMan > 0) p_dwcView.Modify("t_birthman.text = '" + p_intBirthMan.ToString() + "'");
            p_dwcView.Modify("t_recorder.text = '" + m_objView.LoginInfo.m_strEmpName + "'");
            p_dwcView.Modify("t_recorddate.text = '" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
            // dtShow holds one row per unit, then an empty row, then the total row, in that order.
            p_dwcView.Retrieve(dtShow);
            p_dwcView.SetRedrawOn();
            p_dwcView.Refresh();
            p_dwcView.PrintProperties.Preview = true;
            p_dwcView.ScrollBars = DataWindowScrollBars.Both;
            p_dwcView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;
            return;
        }

        /// <param name="p_dtReportUnit">上报单位</param>
        /// <param name="p_dtdtStaticResult">统计结果</param>
        /// <param name="p_dtShowTable">打印表格</param>
        internal void m_mthBuildShowTable(DataTable p_dtReportUnit, DataTable p_dtdtStaticResult, out DataTable p_dtShowTable)
        {
            p_dtShowTable = null;
            DataColumn[] dctmp = new DataColumn[]{
                 new DataColumn("name_1", typeof(System.String))
                ,new DataColumn("name_2", typeof(System.String))
                ,new DataColumn("name_3", typeof(System.String))
                ,new DataColumn("name_4", typeof(System.String))
                ,new DataColumn("name_5", typeof(System.String))
                ,new DataColumn("name_6", typeof(System.String))
                ,new DataColumn("name_7", typeof(System.String))
                ,new DataColumn("name_8", typeof(System.String))
                ,new DataColumn("name_9", typeof(System.String))
                ,new DataColumn("name_10", typeof(System.String))
                ,new DataColumn("name_11", typeof(System.String))
                ,new DataColumn("name_12", typeof(System.String))
                ,new DataColumn("name_13", typeof(System.String))
                ,new DataColumn("name_14", typeof(System.String))
                ,new DataColumn("name_15", typeof(System.String))
                ,new DataColumn("name_16", typeof(System.String))
                ,new DataColumn("name_17", typeof(System.String))
                ,new DataColumn("name_18", typeof(System.String))
                ,new DataColumn("name_19", typeof(System.String))
                ,new DataColumn("name_20", typeof(System.String))
                ,new DataColumn("name_21", typeof(System.String))
                ,new DataColumn("name_22", typeof(System.String))
                ,new DataColumn("name_23", typeof(System.String))
                ,new DataColumn("name_24", typeof(System.String))
                ,new DataColumn("name_25", typeof(System.String))
                ,new DataColumn("name_26", typeof(System.String))
                ,new DataColumn("name_27", typeof(System.String))
                ,new DataColumn("name_28", typeof(System.String))
                ,new DataColumn("name_29", typeof(System.String))
                ,new DataColumn("name_30", typeof(System.String))
                ,new DataColumn("name_31", typeof(System.String))
                ,new DataColumn("name_32", typeof(System.String))
                ,new DataColumn("name_33", typeof(System.String))
                ,new DataColumn("name_34", typeof(System.String))
                ,new DataColumn("name_35", typeof(System.String))
                ,new DataColumn("name_36", typeof(System.String))
            };
            p_dtShowTable = new DataTable();
            p_dtShowTable.Columns.AddRange(dctmp);
            DataRow drTemp = null;
            int iNeed1AndHas1 = 0;
            int iNeed2AndHas1 = 0;
            int iTempValue = 0;

            // One output row per reporting unit. Each unit name is matched exactly against the
            // ReportUnit values written from communityname_vchr.
            for (int i = 0; i < p_dtReportUnit.Rows.Count; i++)
            {
                String strReportUnit = (p_dtReportUnit.Rows[i]["communityname_vchr"]).ToString().Trim();
                drTemp = p_dtShowTable.NewRow();

                drTemp["name_1"] = strReportUnit;
                drTemp["name_2"] = p_dtReportUnit.Rows[i]["dividecode_vchr"];
                // name_3 is always "1" for every unit row, and name_4 and name_5 are left empty.
                drTemp["name_3"] = "1";

                // name_6 to name_17 count required doses per code for this unit. name_18 to
                // name_30 count the doses given within the period. name_27 is the in-time count
                // for F1.
                drTemp["name_6"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'A1'");
                drTemp["name_7"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'B1'");
                drTemp["name_8"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'B2'");
                drTemp["name_9"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'B3'");
                drTemp["name_10"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'C1'");
                drTemp["name_11"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'C2'");
                drTemp["name_12"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'C3'");
                drTemp["name_13"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'E1'");
                drTemp["name_14"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'F1'");
                drTemp["name_15"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'F2'");
                drTemp["name_16"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'F3'");
                drTemp["name_17"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and NeedOculate = 'D1'");

                drTemp["name_18"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'A1'");
                drTemp["name_19"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'B1'");
                drTemp["name_20"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'B2'");
                drTemp["name_21"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'B3'");
                drTemp["name_22"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'C1'");
                drTemp["name_23"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'C2'");
                drTemp["name_24"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'C3'");
                drTemp["name_25"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'E1'");
                drTemp["name_26"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'F1'");
                drTemp["name_27"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasIntime = 'F1'");
                drTemp["name_28"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'F2'");
                drTemp["name_29"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'F3'");
                drTemp["name_30"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "ReportUnit = '" + strReportUnit + "' and hasOculate = 'D1'");

                // Coverage for single-dose codes compares required and given counts in the same
                // code. For example, 8 required and 6 given gives "75.0".
                drTemp["name_31"] = this.m_strStaticOculateRace(drTemp["name_6"].ToString(), drTemp["name_18"].ToString());

                // For the three-dose codes, B1 to B3 required are summed and set against B1 to B3
                // given. With 4+3+3 required and 4+3+2 given, the rate is 90.0.
                int.TryParse(drTemp["name_7"].ToString(), out iTempValue);
                iNeed1AndHas1 = iTempValue;
                int.TryParse(drTemp["name_8"].ToString(), out iTempValue);
                iNeed1AndHas1 += iTempValue;
                int.TryParse(drTemp["name_9"].ToString(), out iTempValue);
                iNeed1AndHas1 += iTempValue;
                int.TryParse(drTemp["name_19"].ToString(), out iTempValue);
                iNeed2AndHas1 = iTempValue;
                int.TryParse(drTemp["name_20"].ToString(), out iTempValue);
                iNeed2AndHas1 += iTempValue;
                int.TryParse(drTemp["name_21"].ToString(), out iTempValue);
                iNeed2AndHas1 += iTempValue;
                drTemp["name_32"] = this.m_strStaticOculateRace(iNeed1AndHas1, iNeed2AndHas1);

                int.TryParse(drTemp["name_10"].ToString(), out iTempValue);
                iNeed1AndHas1 = iTempValue;
                int.TryParse(drTemp["name_11"].ToString(), out iTempValue);
                iNeed1AndHas1 += iTempValue;
                int.TryParse(drTemp["name_12"].ToString(), out iTempValue);
                iNeed1AndHas1 += iTempValue;
                int.TryParse(drTemp["name_22"].ToString(), out iTempValue);
                iNeed2AndHas1 = iTempValue;
                int.TryParse(drTemp["name_23"].ToString(), out iTempValue);
                iNeed2AndHas1 += iTempValue;
                int.TryParse(drTemp["name_24"].ToString(), out iTempValue);
                iNeed2AndHas1 += iTempValue;
                drTemp["name_33"] = this.m_strStaticOculateRace(iNeed1AndHas1, iNeed2AndHas1);

                drTemp["name_34"] = this.m_strStaticOculateRace(drTemp["name_13"].ToString(), drTemp["name_25"].ToString());

                // For F, the given sum uses F1, F2 and F3 and skips name_27, which is the in-time
                // subset of F1.
                int.TryParse(drTemp["name_14"].ToString(), out iTempValue);
                iNeed1AndHas1 = iTempValue;
                int.TryParse(drTemp["name_15"].ToString(), out iTempValue);
                iNeed1AndHas1 += iTempValue;
                int.TryParse(drTemp["name_16"].ToString(), out iTempValue);
                iNeed1AndHas1 += iTempValue;
                int.TryParse(drTemp["name_26"].ToString(), out iTempValue);
                iNeed2AndHas1 = iTempValue;
                int.TryParse(drTemp["name_28"].ToString(), out iTempValue);
                iNeed2AndHas1 += iTempValue;
                int.TryParse(drTemp["name_29"].ToString(), out iTempValue);
                iNeed2AndHas1 += iTempValue;
                drTemp["name_35"] = this.m_strStaticOculateRace(iNeed1AndHas1, iNeed2AndHas1);

                drTemp["name_36"] = this.m_strStaticOculateRace(drTemp["name_17"].ToString(), drTemp["name_30"].ToString());

                p_dtShowTable.Rows.Add(drTemp);
            }
            // An empty row separates the unit rows from the total row in the printout.
            drTemp = p_dtShowTable.NewRow();	//空行
            p_dtShowTable.Rows.Add(drTemp);

            drTemp = p_dtShowTable.NewRow();
            drTemp["name_1"] = "合计";

            // The total row counts over the whole result table without a unit filter, so it also
            // includes children whose community is not one of the listed units.
            drTemp["name_6"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'A1'");
            drTemp["name_7"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'B1'");
            drTemp["name_8"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'B2'");
            drTemp["name_9"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'B3'");
            drTemp["name_10"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'C1'");
            drTemp["name_11"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'C2'");
            drTemp["name_12"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'C3'");
            drTemp["name_13"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'E1'");
            drTemp["name_14"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'F1'");
            drTemp["name_15"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'F2'");
            drTemp["name_16"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'F3'");
            drTemp["name_17"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "NeedOculate = 'D1'");

            drTemp["name_18"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'A1'");
            drTemp["name_19"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'B1'");
            drTemp["name_20"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'B2'");
            drTemp["name_21"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'B3'");
            drTemp["name_22"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'C1'");
            drTemp["name_23"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'C2'");
            drTemp["name_24"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'C3'");
            drTemp["name_25"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'E1'");
            drTemp["name_26"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'F1'");
            drTemp["name_27"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasIntime = 'F1'");
            drTemp["name_28"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'F2'");
            drTemp["name_29"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'F3'");
            drTemp["name_30"] = p_dtdtStaticResult.Compute("Count(ChildInnerCode)", "hasOculate = 'D1'");

            drTemp["name_31"] = this.m_strStaticOculateRace(drTemp["name_6"].ToString(), drTemp["name_18"].ToString());

            int.TryParse(drTemp["name_7"].ToString(), out iTempValue);
            iNeed1AndHas1 = iTempValue;
            int.TryParse(drTemp["name_8"].ToString(), out iTempValue);
            iNeed1AndHas1 += iTempValue;
            int.TryParse(drTemp["name_9"].ToString(), out iTempValue);
            iNeed1AndHas1 += iTempValue;
            int.TryParse(drTemp["name_19"].ToString(), out iTempValue);
            iNeed2AndHas1 = iTempValue;
            int.TryParse(drTemp["name_20"].ToString(), out iTempValue);
            iNeed2AndHas1 += iTempValue;
            int.TryParse(drTemp["name_21"].ToString(), out iTempValue);
            iNeed2AndHas1 += iTempValue;
            drTemp["name_32"] = this.m_strStaticOculateRace(iNeed1AndHas1, iNeed2AndHas1);

            int.TryParse(drTemp["name_10"].ToString(), out iTempValue);
            iNeed1AndHas1 = iTempValue;
            int.TryParse(drTemp["name_11"].ToString(), out iTempValue);
            iNeed1AndHas1 += iTempValue;
            int.TryParse(drTemp["name_12"].ToString(), out iTempValue);
            iNeed1AndHas1 += iTempValue;
            int.TryParse(drTemp["name_22"].ToString(), out iTempValue);
            iNeed2AndHas1 = iTempValue;
            int.TryParse(drTemp["name_23"].ToString(), out iTempValue);
            iNeed2AndHas1 += iTempValue;
            int.TryParse(drTemp["name_24"].ToString(), out iTempValue);
            iNeed2AndHas1 += iTempValue;
            drTemp["name_33"] = this.m_strStaticOculateRace(iNeed1AndHas1, iNeed2AndHas1);

            drTemp["name_34"] = this.m_strStaticOculateRace(drTemp["name_13"].ToString(), drTemp["name_25"].ToString());

            int.TryParse(drTemp["name_14"].ToString(), out iTempValue);
            iNeed1AndHas1 = iTempValue;
            int.TryParse(drTemp["name_15"].ToString(), out iTempValue);
            iNeed1AndHas1 += iTempValue;
            int.TryParse(drTemp["name_16"].ToString(), out iTempValue);
            iNeed1AndHas1 += iTempValue;
            int.TryParse(drTemp["name_26"].ToString(), out iTempValue);
            iNeed2AndHas1 = iTempValue;
            int.TryParse(drTemp["name_28"].ToString(), out iTempValue);
            iNeed2AndHas1 += iTempValue;
            int.TryParse(drTemp["name_29"].ToString(), out iTempValue);
            iNeed2AndHas1 += iTempValue;
            drTemp["name_35"] = this.m_strStaticOculateRace(iNeed1AndHas1, iNeed2AndHas1);

            drTemp["name_36"] = this.m_strStaticOculateRace(drTemp["name_17"].ToString(), drTemp["name_30"].ToString());
            p_dtShowTable.Rows.Add(drTemp);
            p_dtShowTable.AcceptChanges();
        }

        /// <param name="p_dtOculateChild">需要统计的儿童</param>
        /// <param name="p_dtOculate">传入参数1</param>
        /// <param name="p_dtStaEndDat">统计结束日期</param>
        internal void m_mthStatics3_1_2(DataTable p_dtOculateChild, DataTable p_dtOculate, DateTime p_dtStaStartDat, DateTime p_dtStaEndDat, out DataTable p_dtStaticResult)
        {
            // Stays null when either input table is missing or empty, and the caller then stops.
            p_dtStaticResult = null;

            if (p_dtOculateChild == null || !(p_dtOculateChild.Rows.Count > 0)
                || p_dtOculate == null || !(p_dtOculate.Rows.Count > 0)) return;
            //应该接种疫苗统计结构
            DataColumn[] dctmp = new DataColumn[]{
                 new DataColumn("ReportUnit", typeof(System.String))
                ,new DataColumn("ChildInnerCode", typeof(System.String))
                ,new DataColumn("NeedOculate", typeof(System.String))			//需要接种的疫苗
                ,new DataColumn("hasOculate", typeof(System.String))			//已经接种的疫苗
                ,new DataColumn("hasIntime", typeof(System.String))			//及时接种的疫苗
            };
            p_dtStaticResult = new DataTable();
            p_dtStaticResult.Columns.AddRange(dctmp);
            p_dtStaticResult.AcceptChanges();

            DataRow drTemp = null;
            //遍历儿童
            int rows = p_dtOculateChild.Rows.Count;
            // Each child adds its own rows to the shared result table through the ref parameter.
            for (int i = 0; i < rows; i++)
            {
                drTemp = p_dtOculateChild.Rows[i];
                this.m_mthGetNeedOculate(drTemp, p_dtOculate, p_dtStaStartDat, p_dtStaEndDat, ref p_dtStaticResult);
            }
        }
        /// <summary>
        /// 统计报表
        /// </summary>
        /// <param name="p_drChildRecord">儿童</param>
        /// <param name="p_dtOculate">接种疫苗</param>
        /// <param name="p_dtStaEndDat">统计结束日期</param>
        /// <param name="p_dtStaticsResult">统计结果</param>
        internal void m_mthGetNeedOculate(DataRow p_drChildRecord, DataTable p_dtOculate, DateTime p_dtStaStartDat, DateTime p_dtStaEndDat, ref DataTable p_dtStaticsResult)
        {
            //遍历接种免疫的次数，计算covarage_3_1_2
            TimeSpan tsTemp = p_dtStaEndDat - Convert.ToDateTime(p_drChildRecord["birthday_dat"]);
            // The child's age in days at the end of the period decides which doses are required,
            // for example 200 days selects every plan row with birthspacing of 200 or less.
            string strOculateNeed = this.m_strGetOuclateByBirthDat(tsTemp.Days, p_dtOculate); //根据年龄的得到的应该接种疫苗集合
            // Children too young for any dose add no rows.
            if (String.IsNullOrEmpty(strOculateNeed)) return;
            string strOculatebYetDone = p_drChildRecord["oculatebacterin_vchr"].ToString().Trim();//按照疫苗id及其接种次数拼凑起来的字符串
            string strOclateDate = p_drChildRecord["oculatetime1_vchr"].ToString().Trim();//公元年月日拼凑起来的八位字符串，如19880913代表1988年9月13日
            string strNeedOculateId = null;
            int iIndex = -1;
            string strDate = null;
            DataRow drNewNeed = null;
            DateTime dtValue = DateTime.MinValue;
            // The required string is read in two-character pairs, code then dose number, for
            // example "A1" and then "B2".
            for (int i = 0; i < strOculateNeed.Length; i += 2)
            {
                dtValue = DateTime.MinValue;
                strDate = null;
                iIndex = -1;
                strNeedOculateId = strOculateNeed.Substring(i, 2);
                if (strOculatebYetDone.Contains(strNeedOculateId))
                {
                    // Dose dates are stored four characters each in the same order as the
                    // two-character codes, so the code's offset is halved and multiplied by 4. For
                    // example, "B2" at offset 4 in "A1B1B2" maps to characters 8 to 11.
                    iIndex = strOculatebYetDone.IndexOf(strNeedOculateId);
                    iIndex = iIndex / 2 * 4;
                    // A date slot past the end of the string yields no date, and the dose then
                    // adds no row.
                    if (iIndex + 4 <= strOclateDate.Length)
                        strDate = m_strGetDateByString(strOclateDate.Substring(iIndex, 4));
                    if (!String.IsNullOrEmpty(strDate))
                    {
                        dtValue = Convert.ToDateTime(strDate);
                        // Only doses given strictly inside the period count as given. The start
                        // and end instants themselves do not count.
                        if (dtValue > p_dtStaStartDat && dtValue < p_dtStaEndDat)
                        {
                            drNewNeed = p_dtStaticsResult.NewRow();
                            drNewNeed["ReportUnit"] = p_drChildRecord["communityname_vchr"];
                            drNewNeed["ChildInnerCode"] = p_drChildRecord["childinnercode_vchr"];
                            drNewNeed["NeedOculate"] = strNeedOculateId;
                            drNewNeed["hasOculate"] = strNeedOculateId;
                            switch (strNeedOculateId)//接种疫苗类别
                            {
                                // For F1 the dose counts as in time when it was given within 30
                                // days of birth, for example on day 30 but not on day 31.
                                case "F1": tsTemp = dtValue - Convert.ToDateTime(p_drChildRecord["birthday_dat"]);
                                    if (tsTemp.Days <= 30) drNewNeed["hasIntime"] = strNeedOculateId;
                                    break;
                            }
                            p_dtStaticsResult.Rows.Add(drNewNeed);
                        }
                        else if (dtValue > p_dtStaEndDat)
                        {
                            drNewNeed = p_dtStaticsResult.NewRow();
                            drNewNeed["ReportUnit"] = p_drChildRecord["communityname_vchr"];
                            drNewNeed["ChildInnerCode"] = p_drChildRecord["childinnercode_vchr"];
                            drNewNeed["NeedOculate"] = strNeedOculateId;
                            p_dtStaticsResult.Rows.Add(drNewNeed);
                        }
                    }
                }
                else
                {
                    // A required dose that does not appear in the done string is counted as
                    // required and not given.
                    drNewNeed = p_dtStaticsResult.NewRow();
                    drNewNeed["ReportUnit"] = p_drChildRecord["communityname_vchr"];
                    drNewNeed["ChildInnerCode"] = p_drChildRecord["childinnercode_vchr"];
                    drNewNeed["NeedOculate"] = strNeedOculateId;
                    p_dtStaticsResult.Rows.Add(drNewNeed);
                }
            }
            p_dtStaticsResult.AcceptChanges();
        }
        /// <summary>
        /// Turns a four-character code into a date string: two year digits, one month character and
        /// one day character. Month 1–9 stays a digit and A–C mean 10–12. Day 1–9 stays a digit and
        /// A–V mean 10–31. For example, "08C5" becomes "08-12-5", which Convert.ToDateTime then
        /// parses under the current culture.
        /// </summary>
        public static string m_strGetDateByString(string p_strDate)
        {
            string strValue = null;
            // Any input that is not exactly four characters gives null, and the caller then treats
            // the dose as having no date.
            if (String.IsNullOrEmpty(p_strDate) || p_strDate.Length != 4) return strValue;

            strValue = p_strDate.Substring(0, 2);
            string strMonth = p_strDate.Substring(2, 1);
            string strDay = p_strDate.Substring(3, 1);

            switch (strMonth)
            {
                case "A": strMonth = "10"; break;
                case "B": strMonth = "11"; break;
                case "C": strMonth = "12"; break;
            }
            switch (strDay)
            {
                case "A": strDay = "10"; break;
                case "B": strDay = "11"; break;
                case "C": strDay = "12"; break;
                case "D": strDay = "13"; break;
                case "E": strDay = "14"; break;
                case "F": strDay = "15"; break;
                case "G": strDay = "16"; break;
                case "H": strDay = "17"; break;
                case "I": strDay = "18"; break;
                case "J": strDay = "19"; break;
                case "K": strDay = "20"; break;
                case "L": strDay = "21"; break;
                case "M": strDay = "22"; break;
                case "N": strDay = "23"; break;
                case "O": strDay = "24"; break;
                case "P": strDay = "25"; break;
                case "Q": strDay = "26"; break;
                case "R": strDay = "27"; break;
                case "S": strDay = "28"; break;
                case "T": strDay = "29"; break;
                case "U": strDay = "30"; break;
                case "V": strDay = "31"; break;
            }
            strValue = strValue + "-" + strMonth + "-" + strDay;
            // A combination that is not a valid date, or an unknown month or day character, makes
            // Convert.ToDateTime throw. The exception reaches m_mthReportMake's catch.
            strValue = Convert.ToDateTime(strValue).ToString("yyyy-MM-dd");
            return strValue;
        }
        /// <summary>
        /// 根据生日间隔的得到应该接种疫苗
        /// </summary>
        /// <param name="p_intBirthSpacing">生日间隔</param>
        /// <returns>接种疫苗的结果</returns>
        internal string m_strGetOuclateByBirthDat(int p_intBirthSpacing, DataTable p_dtOculate)
        {
            // Selects every plan row whose birthspacing is at most the child's age in days.
            DataRow[] drArr = p_dtOculate.Select("birthspacing <= " + p_intBirthSpacing.ToString());
            if (drArr == null || drArr.Length == 0) return "";
            System.Text.StringBuilder sbTemp = new StringBuilder(64);

            for (int i = 0; i < drArr.Length; i++)
            {
                // Each row adds its code followed by its dose count, for example code "B" and
                // count 2 giving "B2".
                sbTemp.Append(drArr[i]["bacterincodes_chr"].ToString()).Append(drArr[i]["acuscount_int"].ToString());
            }
            // Spaces are removed so that each code-and-count entry stays two characters wide for
            // the pairwise reading in m_mthGetNeedOculate.
            sbTemp.Replace(" ", "");
            return sbTemp.ToString();
        }
        /// <summary>
        /// 获取托幼机构
        /// </summary>
        /// <param name="p_dtResult">托幼机构</param>
        internal void m_mthGetStaticUnit(out DataTable p_dtResult)
        {
            // The table stays null or empty on failure, after a message, and the caller checks for
            // that.
            p_dtResult = null;
            m_objDomain.m_lngGetStaticsUnit(out p_dtResult);
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0))
            {
                MessageBox.Show("获取接种单位失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //删除非托幼机构的数据
            DataRow[] drArr = p_dtResult.Select("dividecode_vchr = '002' or dividecode_vchr = '003' or dividecode_vchr = '004'");
            if (drArr != null && drArr.Length != 0)
            {
                for (int i = 0; i < drArr.Length; i++)
                {
                    drArr[i].Delete();
                }
            }
            // The sort is set on the DefaultView only. AcceptChanges then removes the deleted rows
            // from the Rows collection.
            p_dtResult.DefaultView.Sort = "dividecode_vchr asc";
            p_dtResult.AcceptChanges();
        }

        internal string m_strStaticOculateRace(string p_strNeedOculate, string p_strHasOculate)
        {
            double rx = 0;
            int iNeedOculate = 0;
            int iHasOculate = 0;
            int.TryParse(p_strNeedOculate, out iNeedOculate);
            int.TryParse(p_strHasOculate, out iHasOculate);
            // A required count of zero or one that does not parse gives an empty cell instead of a
            // division by zero.
            if (iNeedOculate <= 0) return string.Empty;

            // Rate = given * 100 / required with one decimal. For example, 3 of 4 gives "75.0".
            rx = iHasOculate * 100.0 / iNeedOculate; ;
            // A zero rate is also shown as an empty cell, so no doses given looks the same as no
            // doses required.
            if (rx == 0) return string.Empty;
            else return rx.ToString("0.0");
        }
        /// <summary>
        /// Integer overload used for the summed three-dose codes, with the same empty-cell rules.
        /// </summary>
        internal string m_strStaticOculateRace(int p_iNeedOculate, int p_iHasOculate)
        {
            double rx = 0;
            if (p_iNeedOculate <= 0) return string.Empty;

            rx = p_iHasOculate * 100.0 / p_iNeedOculate; ;
            if (rx == 0) return string.Empty;
            else return rx.ToString("0.0");
        }

        #region 类型转换

        internal string m_strLongToString(long p_lngDate)
        {
            // Zero becomes an empty string so unfilled counts show as blank cells in the editable
            // reports.
            return p_lngDate == 0 ? string.Empty : p_lngDate.ToString();
        }
        internal string m_strNumberToString(int p_Date)
        {
            return p_Date == 0 ? string.Empty : p_Date.ToString();
        }
        internal long m_lngObjToLong(object p_objDate)
        {
            long lngValue = 0;
            // Null and any text that does not parse both give 0, the reverse of m_strLongToString.
            if (p_objDate == null) return lngValue;
            long.TryParse(p_objDate.ToString(), out lngValue);
            return lngValue;
        }

        internal int m_intObjToNumber(object p_objDate)
        {
            int intValue = 0;
            // Same as m_lngObjToLong for int fields: null or text that does not parse gives 0.
            if (p_objDate == null) return intValue;
            int.TryParse(p_objDate.ToString(), out intValue);
            return intValue;
        }
        #endregion

        /// <summary>
        /// 根据查看报表的父窗体传来的类型显示。
        /// </summary>
        internal void m_mthSetToolBarReportType()
        {
            string strClassName = this.m_objView._m_strReportClassName;
            string strOperName = this.m_objView._m_strReportOperName;
            List<string[]> listNameList;
            // Loads the report names for this form's class and operation names. Each entry is a
            // string array of at least three elements.
            long lngRes = m_objDomain.m_lngGetReportsNameList(strClassName, strOperName, out listNameList);

            // A failed call or an empty list leaves the combo box unchanged.
            if (lngRes <= 0 || listNameList == null)
            {
                return;
            }

            int count = listNameList.Count;
            if (count == 0)
            {
                return;
            }

            //每个报表名称与一个子菜单相对应
            ToolStripMenuItem[] items = new ToolStripMenuItem[count];
            // The combo box is looked up by its toolbar item name "tlsCboReportType", the same
            // item whose text m_mthReportMake copies into the window title.
            ToolStripComboBox objCbo = this.m_objView.tlsToolBar.Items["tlsCboReportType"] as ToolStripComboBox;

            string[] strNameArr = null;
            for (int i = 0; i < count; i++)
            {
                strNameArr = listNameList[i];
                // Element [0] is the display name added to the list, and element [2] is added to
                // the auto-complete source.
                objCbo.Items.Add(strNameArr[0]);
                objCbo.AutoCompleteCustomSource.Add(strNameArr[2]);
                //当前所选报表类型符合要求
                if (strNameArr[1] == strClassName && strNameArr[2] == strOperName)
                {
                    objCbo.SelectedIndex = i;
                }
            }
        }
    }
}
