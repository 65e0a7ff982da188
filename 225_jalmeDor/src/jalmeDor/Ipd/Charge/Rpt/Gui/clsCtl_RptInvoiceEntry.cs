/*
 * Builds inpatient charge lists and settlement invoice reports on Sybase DataWindow objects,
 * filling report rows by hand rather than retrieving them. A host form passes itself in through
 * Set_GUI_Apperance. Each public method then gets rows either from the domain object made in the
 * constructor or from a grid. It writes header texts with Modify and merges rows that share an
 * item key, so one report line carries the summed quantity and amount. Finished DataStores go to a
 * print dialog or to an Excel export, while two methods fill a DataWindowControl supplied by the
 * caller. System parameters read once in the constructor pick the invoice layout mode and the
 * department that detail rows are compared against.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using Base.Gui;
    using PinkieControls;
    using Ipd.Patient.Gui;
    using Ins.Interface;
    using jalmeDor;
    using Pub.Utility;
    using Base.Global.Data;
    using Pub.PrintPreview;
    using Base.Rpt.Gui;

    /// <summary>
    /// Keeps only the host form, the domain object, the header name and two system-parameter values
    /// between calls; each report method builds its own DataStore or resets the control it is
    /// given.
    /// </summary>
    public class clsCtl_RptInvoiceEntry : clsController_Base
    {
        #region "Fields"
        /// <summary>
        /// The host form, cast from the base MDI child type in Set_GUI_Apperance.
        /// </summary>
        private frmRptInvoiceEntry m_objViewer;
        /// <summary>
        /// Created in the constructor and used for all data access here: charge detail by register
        /// id, invoice detail rows, patient header values and invoice info by invoice number.
        /// </summary>
        private clsDcl_RptInvoiceEntry m_objDomain;
        /// <summary>
        /// This defaults to the global hjalriria name in the constructor and is printed in every
        /// report header. Setting it changes the headers of later reports only.
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }

        /// <summary>
        /// 长宁医保
        /// </summary>
        private string YBCity = "001";
        //科室报表默认科室
        private string m_strDeptID = "";
        /// <summary>
        /// Backing field for HjalririaName; it starts empty and the constructor fills it from the
        /// global hjalriria record.
        /// </summary>
        private string hospname = "";
        #endregion

        #region "Methods"
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_RptInvoiceEntry()
        {
            //实例化业务对象
            m_objDomain = new clsDcl_RptInvoiceEntry();
            hospname = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Read once here, replacing the "001" initializer; only the value "008" changes
            // behaviour, sending the invoice print method to the composite head/list layout.
            YBCity = jalmeDor.clsPublic.m_strGetSysparm("1000");
            // Department id compared with each detail row's clacarea_chr in the "008" invoice
            // layout; because it is read once, a changed parameter takes effect only in a new
            // controller.
            m_strDeptID = jalmeDor.clsPublic.m_strGetSysparm("4002");
            
        }
        /// <summary>
        /// 方法：设置Guip界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Direct cast, so a form of any other type throws InvalidCastException here.
            m_objViewer = (frmRptInvoiceEntry)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 清单打印
        /// </summary>
        /// <param name="DGV"></param>
        /// <param name="DeptName"></param>
        /// <param name="Zyh"></param>
        /// <param name="Name"></param>
        /// <param name="PayType"></param>
        /// <param name="Type">1 打印 2 导出 3 预览</param>
        /// <param name="DateScop"></param>
        public void m_mthRptChargeDet(DataGridView DGV, string DeptName, string Zyh, string Name, string PayType, int Type,string DateScop,string LsBedNo)
        {
            // A fresh DataStore per call; nothing is retrieved through it, every row is inserted
            // by hand below.
            DataStore m_dsCurrent = new DataStore();
            m_dsCurrent.LibraryList = clsPublic.PBLPath;
            // Parameter "1006" picks the data source: with "00001" the rows are re-read from the
            // domain by register id and the "_cp" layouts are used, otherwise the rows already
            // shown in DGV are merged directly.
            if (jalmeDor.clsPublic.m_strGetSysparm("1006") == "00001")
            {
                // Setting "1128" for the current hjalriria id chooses between the two layouts of
                // each pair; any value other than "1" selects the "2" variant.
                if (Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1128", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() == "1")
                {
                    m_dsCurrent.DataWindowObject = "d_bih_chargedet_cp";
                }
                else
                {
                   m_dsCurrent.DataWindowObject = "d_bih_chargedet2_cp";
                }

                // Header values are written into the layout's text objects, each value wrapped in
                // single quotes inside the Modify expression.
                m_dsCurrent.Modify("t_hjalririaname.text= '" + HjalririaName + "'");
                m_dsCurrent.Modify("t_ksmc.text = '" + DeptName + "'");
                m_dsCurrent.Modify("t_zyh.text = '" + Zyh + "'");
                m_dsCurrent.Modify("t_xm.text = '" + Name + "'");
                m_dsCurrent.Modify("t_date.text='" + DateScop + "'");
                m_dsCurrent.Modify("t_fylb.text='" + PayType + "'");
                m_dsCurrent.Modify("t_lsbedno.text='" + LsBedNo + "'");

                // DGV must be bound to a DataView holding at least one row; only the first row's
                // registerid_chr is used, and an empty view throws at Rows[0].
                DataView dv = (DataView)DGV.DataSource;
                string p_strRegisterId = dv.ToTable().Rows[0]["registerid_chr"].ToString();
                DataTable dtTemp = null;
                // dtTemp receives the full charge detail for that register id; the grid's rows are
                // not read further on this path.
                m_objDomain.m_lngGetChargeDetail_cp(p_strRegisterId, out dtTemp);
                DataView dvDetail = dtTemp.DefaultView;
                // Sorting through the view and copying back into a table fixes the row order by
                // sortcode_int, so report lines follow that order; the merge itself does not
                // depend on it.
                dvDetail.Sort = "sortcode_int asc";
                dtTemp = dvDetail.ToTable();
                // Holds indexes of rows already folded into an earlier row, so the outer loop
                // skips them; IndexOf returns -1 for an index not yet added.
                ArrayList arlTemp = new ArrayList();
                DataRow drTemp = null;
                decimal dcCount = 0;    //数量
                decimal dcAmount = 0;   //金额
                
                // Each row not yet merged starts a group keyed on the trimmed text of
                // chargeitemid_chr, unitprice_dec, precent_dec and spec_vchr; area, date, doctor,
                // remark and item name come from this first row only.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    if (arlTemp.IndexOf(i) < 0)
                    {
                        drTemp = dtTemp.Rows[i];
                        string col_Kdbq = drTemp["createarea_chr"].ToString(); //开单科室
                        //开单日期
                        string col_rq = drTemp["create_dat"].ToString();
                        //项目代码
                        string col_xmdm = drTemp["chargeitemid_chr"].ToString().Trim();
                        //opcode
                        string col_opcode = drTemp["itemopcode_chr"].ToString().Trim();

                        //单价
                        string col_dj = drTemp["unitprice_dec"].ToString().Trim();
                        //录入医生
                        string col_LR = drTemp["chargedoctor_vchr"].ToString().Trim();
                        //数量
                        dcCount = clsPublic.ConvertObjToDecimal(drTemp["amount_dec"].ToString());
                        //金额
                        dcAmount = clsCommon.Round(clsPublic.ConvertObjToDecimal(col_dj) * dcCount, 2);
                        //规格
                        string col_Gg = drTemp["spec_vchr"].ToString().Trim();
                        //医保比率
                        string col_Ybbl = drTemp["precent_dec"].ToString().Trim();
                        //价格类型
                        string colPriceType = "";
                        //备注
                        string col_Remark = drTemp["beizhu"].ToString();
                        string colUnit = "";
                        // Only later rows are scanned, so each matching row joins the first row of
                        // its key and never starts a group of its own.
                        for (int j = i + 1; j < dtTemp.Rows.Count; j++)
                        {
                            if (dtTemp.Rows[j]["chargeitemid_chr"].ToString().Trim() == col_xmdm
                                && dtTemp.Rows[j]["unitprice_dec"].ToString().Trim() == col_dj
                                && dtTemp.Rows[j]["precent_dec"].ToString().Trim() == col_Ybbl
                                && dtTemp.Rows[j]["spec_vchr"].ToString().Trim() == col_Gg
                                )
                            {
                                // Quantities add, and amounts add as price times quantity rounded
                                // per row; for example two rows at price 2.5 with amounts 2 and 3
                                // give count 5 and amount 5.00 + 7.50 = 12.50.
                                dcCount += clsPublic.ConvertObjToDecimal(dtTemp.Rows[j]["amount_dec"].ToString());
                                dcAmount += clsCommon.Round(clsPublic.ConvertObjToDecimal(dtTemp.Rows[j]["unitprice_dec"].ToString()) * clsPublic.ConvertObjToDecimal(dtTemp.Rows[j]["amount_dec"].ToString()), 2);
                                arlTemp.Add(j);
                            }
                        }
                        // A key whose quantities net to zero, such as a charge of 2 and a return
                        // of -2, prints no line.
                        if (dcCount != 0)
                        {
                            // InsertRow(0) appends after the last row, so report lines keep the
                            // sorted order of their first rows.
                            int newRow = m_dsCurrent.InsertRow(0);
                            m_dsCurrent.SetItemString(newRow, "colxmdm", col_xmdm);
                            m_dsCurrent.SetItemString(newRow, "colitemopcode_chr", col_opcode);
                            m_dsCurrent.SetItemString(newRow, "colkdbq", col_Kdbq);
                            m_dsCurrent.SetItemString(newRow, "colrq", col_rq);
                            m_dsCurrent.SetItemString(newRow, "colxmmc", drTemp["chargeitemname_chr"].ToString());
                            m_dsCurrent.SetItemString(newRow, "colfpfl", drTemp["ipinvoname"].ToString());

                            m_dsCurrent.SetItemDecimal(newRow, "coldj", clsPublic.ConvertObjToDecimal(col_dj));
                            m_dsCurrent.SetItemDecimal(newRow, "colsl", dcCount);
                            m_dsCurrent.SetItemDecimal(newRow, "colje", dcAmount);

                            m_dsCurrent.SetItemString(newRow, "collr", col_LR);
                            m_dsCurrent.SetItemString(newRow, "colgg", col_Gg);
                            m_dsCurrent.SetItemString(newRow, "colybbl", col_Ybbl);
                            m_dsCurrent.SetItemString(newRow, "colbz", col_Remark);
                        }
                    }
                }
                // Recomputes group breaks and group values over the rows inserted by hand above,
                // before output.
                m_dsCurrent.CalculateGroups();
                // Type 1 opens the print dialog on the filled DataStore and Type 2 exports it to
                // Excel.
                if (Type == 1)  //打印
                {
                    frmPrintDialog fpdTemp = new frmPrintDialog(m_dsCurrent);
                    fpdTemp.ShowDialog();
                }
                else if ((Type == 2))  //导出
                {
                    clsExcelExporter.m_mthExportPtDwToExcel(m_dsCurrent);
                    return;
                }
            }
            else
            {
                // The same "1128" choice, here between the layouts without the "_cp" suffix.
                if (Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1128", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() == "1")
                {
                    m_dsCurrent.DataWindowObject = "d_bih_chargedet";
                }
                else
                {
                    m_dsCurrent.DataWindowObject = "d_bih_chargedet2";
                }
                m_dsCurrent.Modify("t_hjalririaname.text= '" + HjalririaName + "'");
                m_dsCurrent.Modify("t_ksmc.text = '" + DeptName + "'");
                m_dsCurrent.Modify("t_zyh.text = '" + Zyh + "'");
                m_dsCurrent.Modify("t_xm.text = '" + Name + "'");
                m_dsCurrent.Modify("t_date.text='" + DateScop + "'");
                m_dsCurrent.Modify("t_fylb.text='" + PayType + "'");
                m_dsCurrent.Modify("t_lsbedno.text='" + LsBedNo + "'");
                ArrayList arlTemp = new ArrayList();
                // Sorts the caller's grid in place by its sortcode column, so the visible grid
                // order changes; the row indexes below refer to this sorted order.
                DGV.Sort(DGV.Columns["sortcode"], ListSortDirection.Ascending);
                // The same merge as the "00001" branch, but over grid cells keyed on colxmdm,
                // coldj, scale and colgg text; every cell read here needs a non-null Value, since
                // ToString is called on it.
                for (int i = 0; i < DGV.Rows.Count; i++)
                {
                    if (arlTemp.IndexOf(i) < 0)
                    {
                        string col_Kdbq = DGV.Rows[i].Cells["colKdbq"].Value.ToString(); //开单科室
                        //开单日期
                        string col_rq = DGV.Rows[i].Cells["colrq"].Value.ToString();
                        //项目代码
                        string col_xmdm = DGV.Rows[i].Cells["colxmdm"].Value.ToString().Trim();
                        //单价
                        string col_dj = DGV.Rows[i].Cells["coldj"].Value.ToString().Trim();
                        //录入医生
                        string col_LR = DGV.Rows[i].Cells["collr"].Value.ToString().Trim();
                        //数量
                        decimal col_Sl = clsPublic.ConvertObjToDecimal(DGV.Rows[i].Cells["colsl"].Value);
                        //金额
                        decimal col_Jz = clsCommon.Round(clsPublic.ConvertObjToDecimal(col_dj) * col_Sl, 2);
                        //规格
                        string col_Gg = DGV.Rows[i].Cells["colgg"].Value.ToString().Trim();
                        //医保比率
                        string col_Ybbl = DGV.Rows[i].Cells["scale"].Value.ToString().Trim();
                        //备注
                        string col_Remark = DGV.Rows[i].Cells["colbz"].Value.ToString().Trim();
                        //科室排序码
                        string col_sortCode = DGV.Rows[i].Cells["sortcode"].Value.ToString().Trim();
                        for (int j = i + 1; j < DGV.Rows.Count; j++)
                        {
                            if (DGV.Rows[j].Cells["colxmdm"].Value.ToString().Trim() == col_xmdm
                                && DGV.Rows[j].Cells["coldj"].Value.ToString().Trim() == col_dj
                                && DGV.Rows[j].Cells["scale"].Value.ToString().Trim() == col_Ybbl
                                && DGV.Rows[j].Cells["colgg"].Value.ToString().Trim() == col_Gg
                                )
                            {
                                // Example: two rows with coldj 4 and colsl 1 and 3 give quantity 4
                                // and amount 4.00 + 12.00 = 16.00.
                                col_Sl += clsPublic.ConvertObjToDecimal(DGV.Rows[j].Cells["colsl"].Value);
                                col_Jz += clsCommon.Round(clsPublic.ConvertObjToDecimal(DGV.Rows[j].Cells["coldj"].Value) * clsPublic.ConvertObjToDecimal(DGV.Rows[j].Cells["colsl"].Value), 2);
                                arlTemp.Add(j);
                            }
                        }
                        // A zero net quantity drops the line, as in the "00001" branch.
                        if (col_Sl != 0)
                        {
                            int newRow = m_dsCurrent.InsertRow(0);
                            m_dsCurrent.SetItemString(newRow, "colxmdm", col_xmdm);
                            m_dsCurrent.SetItemString(newRow, "colkdbq", col_Kdbq);
                            m_dsCurrent.SetItemString(newRow, "colrq", col_rq);
                            m_dsCurrent.SetItemString(newRow, "colxmmc", DGV.Rows[i].Cells["colxmmc"].Value.ToString());
                            m_dsCurrent.SetItemString(newRow, "colfpfl", DGV.Rows[i].Cells["colfpfl"].Value.ToString());
                            m_dsCurrent.SetItemDecimal(newRow, "coldj", clsPublic.ConvertObjToDecimal(col_dj));
                            m_dsCurrent.SetItemDecimal(newRow, "colsl", col_Sl);
                            // This branch also fills the unit and sort-code columns, which the
                            // "_cp" branch does not set; that branch sets the op code instead.
                            m_dsCurrent.SetItemString(newRow, "coldw", DGV.Rows[i].Cells["coldw"].Value.ToString());
                            m_dsCurrent.SetItemDecimal(newRow, "colje", col_Jz);
                            m_dsCurrent.SetItemString(newRow, "collr", col_LR);
                            m_dsCurrent.SetItemString(newRow, "colgg", col_Gg);
                            m_dsCurrent.SetItemString(newRow, "colbz", col_Remark);
                            m_dsCurrent.SetItemString(newRow, "colsortcode", col_sortCode);
                        }
                    }
                }
                // Group values are recomputed once all grid-based rows are inserted.
                m_dsCurrent.CalculateGroups();
                if (Type == 1)  //打印
                {
                    frmPrintDialog fpdTemp = new frmPrintDialog(m_dsCurrent);
                    fpdTemp.ShowDialog();
                }
                else if ((Type == 2))  //导出
                {
                    clsExcelExporter.m_mthExportPtDwToExcel(m_dsCurrent);
                    return;
                }
            }
        }
        /// <summary>
        /// 打印结算发票
        /// </summary>
        /// <param name="p_strRptName">报表名称</param>
        public void m_mthRptInvoiceEntry(string DeptName, string Zyh, string Name, string PayType, string InvoiceNO,string p_strRptName,
            decimal p_decBalanceMoney,decimal p_decPrepayMoney,decimal p_decWaitChargeFee)
        {
            DataTable dtTemp;
            // The invoice number is upper-cased for the lookup; the report is built and shown only
            // when the result is positive and a table came back.
            long lngRes = m_objDomain.m_lngRptInvoiceEntry(InvoiceNO.ToUpper(), out dtTemp);

            if (lngRes > 0)
            {
                if (dtTemp != null)
                {
                    DataStore ds = new DataStore();
                    ds.LibraryList = clsPublic.PBLPath;

#region 长宁模式
                    // With "008" the report is composite: header texts and category totals go into
                    // the head child and merged items into the list child; any other value fills
                    // the top-level DataWindow.
                    if (YBCity=="008")
                    {
                        ds.DataWindowObject = p_strRptName;
                        // p_strRptName, chosen by the caller, must contain a child with exactly
                        // this name for GetChild to return it.
                        DataWindowChild child = ds.GetChild("d_bih_invoice_entrynew_head_tornevel");
                        child.Modify("t_hjalririaname.text= '" + HjalririaName + "'");
                        child.Modify("t_ksmc.text = '" + DeptName + "'");
                        child.Modify("t_zyh.text = '" + Zyh + "'");
                        child.Modify("t_xm.text = '" + Name + "'");
                        child.Modify("t_invoiceno.text='" + InvoiceNO + "'");
                        child.Modify("t_fylb.text='" + PayType + "'");
                        ArrayList arlTemp = new ArrayList();
                        int count = 0;
                        DataRow drTemp = null;

                        // Dates come from the first detail row only; an empty startdate leaves
                        // both date texts unset.
                        count = dtTemp.Rows.Count;
                        if (count > 0)
                        {
                            drTemp = dtTemp.Rows[0];
                            if (drTemp["startdate"].ToString() != "")
                            {
                                // Start and end dates go into separate texts, each followed by "～"
                                // and a fixed day-start or day-end time.
                                child.Modify("t_date.text='" + System.Convert.ToDateTime(drTemp["startdate"]).ToShortDateString() + "～00:00:00'");
                                child.Modify("t_enddate.text='" + System.Convert.ToDateTime(drTemp["enddate"]).ToShortDateString() + "～23:59:59'");
                            }
                        }

                        
                        //排序
                        DataRow[] drs = dtTemp.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");
                        DataTable dtInvcate = new DataTable();
                        string[] strArr ={"invcateid_chr","typename_vchr"};
                        // Distinct pairs of invcateid_chr and typename_vchr give one summary row
                        // per invoice category, taken in dtTemp's unsorted order.
                        dtInvcate = dtTemp.DefaultView.ToTable(true, strArr);
                        count = dtInvcate.Rows.Count;
                        int iNewRow = 0;

                        //填充发票分类费用统计
                        if (lngRes > 0 && count > 0)
                        {
                            // Each category adds one head-child row with its name and summed
                            // totalmoney; single quotes in the id are doubled so the filter stays
                            // valid, e.g. O'K becomes O''K.
                            for (int i = 0; i < count; i++)
                            {
                                iNewRow = child.InsertRow(0);
                                drTemp = dtInvcate.Rows[i];
                                decimal decTotalFee = 0;
                                // This sums totalmoney over all detail rows of the category before
                                // any merging.
                                decTotalFee = clsPublic.ConvertObjToDecimal(dtTemp.Compute("Sum(totalmoney)", "invcateid_chr = '" + drTemp["invcateid_chr"].ToString().Replace("'", "''") + "'"));

                                child.SetItemString(iNewRow, "typename", drTemp["typename_vchr"].ToString());
                                child.SetItemDecimal(iNewRow, "invoicemny", decTotalFee);
                            }

                            //计算总金额，医保自付金额，医保报销金额
                            decimal decTotalFee2 = clsPublic.ConvertObjToDecimal(dtTemp.Rows[0]["sbsum_mny"].ToString())+ clsPublic.ConvertObjToDecimal(dtTemp.Rows[0]["acctsum_mny"].ToString());
                            // sbsum_mny and acctsum_mny come from the first row and are shown as
                            // stored; their sum is formatted with ###,##0.00, so 1234.5 plus 100
                            // prints "1,334.50".
                            child.Modify("t_submny.text='" + dtTemp.Rows[0]["sbsum_mny"].ToString() + "'");
                            child.Modify("t_acctmny.text='" + dtTemp.Rows[0]["acctsum_mny"].ToString() + "'");
                            // The three caller-supplied amounts below use the same number format.
                            child.Modify("t_totalmny.text='" + decTotalFee2.ToString("###,##0.00") + "'");
                            //计算未记账金额
                            child.Modify("t_nocharge.text='" + p_decWaitChargeFee.ToString("###,##0.00") + "'");
                            //计算预交金额
                            child.Modify("t_prepay.text='" + p_decPrepayMoney.ToString("###,##0.00") + "'");
                            //计算医保超支金额
                            child.Modify("t_blancemny.text='" + p_decBalanceMoney.ToString("###,##0.00") + "'");
                        }
                        // count held the category count during the summary loop and is set back to
                        // the detail row count here.
                        count = dtTemp.Rows.Count;
                        // Merged item lines go to this list child, not to the head child.
                        DataWindowChild child1 = ds.GetChild("d_bih_invoice_entrynew_list_tornevel");
                        //费用发票明细打印
                        for (int i = 0; i < count; i++)
                        {
                            // Indexes here refer to drs, the sorted copy, so arlTemp marks sorted
                            // positions rather than dtTemp positions.
                            if (arlTemp.IndexOf(i) < 0)
                            {
                                drTemp = drs[i];
                                //开单日期 
                                string col_rq = "";
                                //项目代码
                                string col_xmdm = drTemp["itemcode_vchr"].ToString().Trim();
                                //单价
                                string col_dj = drTemp["unitprice_dec"].ToString().Trim();
                                string col_xmmc = drTemp["chargeitemname_chr"].ToString().Trim();
                                //数量
                                decimal col_Sl = clsPublic.ConvertObjToDecimal(drTemp["amount_dec"]);
                                //金额
                                decimal col_Jz = clsPublic.ConvertObjToDecimal(drTemp["totalmoney"]);
                                //规格
                                string col_Gg = drTemp["itemspec_vchr"].ToString().Trim();
                                //单位
                                string col_Unit = string.Empty;
                                //自付比例
                                decimal col_Zfbl = clsPublic.ConvertObjToDecimal(drTemp["precent_dec"].ToString());
                                string col_Ybmc = drTemp["ybtypename"].ToString().Trim();
                                // Maps executetype_int to a bracket tag: 0 to [加], 1 and 3 to [长],
                                // 2 and 4 to [临], 7, 8 and 9 to [疗]; any other code keeps its
                                // digit text.
                                string col_Jglb = drTemp["executetype_int"].ToString().Trim();//执行类型
                                if (col_Jglb == "0")
                                {
                                    col_Jglb = "[加]";
                                }
                                else if (col_Jglb == "1")
                                {
                                    col_Jglb = "[长]";
                                }
                                else if (col_Jglb == "2")
                                {
                                    col_Jglb = "[临]";
                                }
                                else if (col_Jglb == "3")
                                {
                                    col_Jglb = "[长]";
                                }
                                else if (col_Jglb == "4")
                                {
                                    col_Jglb = "[临]";
                                }
                                else if (col_Jglb == "7")
                                {
                                    col_Jglb = "[疗]";
                                }
                                else if (col_Jglb == "8")
                                {
                                    col_Jglb = "[疗]";
                                }
                                else if (col_Jglb == "9")
                                {
                                    col_Jglb = "[疗]";
                                }

                                // A row whose clacarea_chr equals the department from parameter
                                // "4002" gets [术], whatever its execute type.
                                if (drTemp["clacarea_chr"].ToString() == m_strDeptID)
                                {
                                    col_Jglb = "[术]";
                                }


                                // A DBNull unit leaves the unit as an empty string.
                                if (drTemp["unit_vchr"] != DBNull.Value)
                                {
                                    col_Unit = drTemp["unit_vchr"].ToString();
                                }
                                string col_Ybbl = drTemp["precent_dec"].ToString().Trim();
                                //备注
                                string col_Remark = "";

                                // This key is item code, unit price, percent and item name; spec
                                // is not part of it, so rows that differ only in spec combine and
                                // the first row's spec and unit are printed.
                                for (int j = i + 1; j < count; j++)
                                {
                                    if (drs[j]["itemcode_vchr"].ToString().Trim() == col_xmdm
                                        && drs[j]["unitprice_dec"].ToString().Trim() == col_dj
                                        && drs[j]["precent_dec"].ToString().Trim() == col_Ybbl
                                        && drs[j]["chargeitemname_chr"].ToString().Trim() == col_xmmc
                                        )
                                    {
                                        col_Sl += clsPublic.ConvertObjToDecimal(drs[j]["amount_dec"]);
                                        // Amounts here sum the stored totalmoney values instead of
                                        // recomputing price times quantity.
                                        col_Jz += clsPublic.ConvertObjToDecimal(drs[j]["totalmoney"]);
                                        arlTemp.Add(j);
                                    }
                                }
                                // Zero net quantity skips the line; colzfbl takes the first row's
                                // precent_dec for the whole merged line.
                                if (col_Sl != 0)
                                {
                                    int newRow = child1.InsertRow(0);
                                    child1.SetItemString(newRow, "colxmdm", col_xmdm);
                                    child1.SetItemString(newRow, "colrq", col_rq);
                                    child1.SetItemString(newRow, "colxmmc", drTemp["chargeitemname_chr"].ToString());

                                    child1.SetItemString(newRow, "colfpfl", drTemp["typename_vchr"].ToString());
                                    child1.SetItemDecimal(newRow, "coldj", clsPublic.ConvertObjToDecimal(col_dj));
                                    child1.SetItemDecimal(newRow, "colsl", col_Sl);
                                    child1.SetItemDecimal(newRow, "colzfbl", col_Zfbl);
                                    child1.SetItemDecimal(newRow, "colje", col_Jz);

                                    child1.SetItemString(newRow, "colgg", col_Gg);
                                    child1.SetItemString(newRow, "coldw", col_Unit);
                                    child1.SetItemString(newRow, "colbz", col_Remark);
                                    child1.SetItemString(newRow, "ybtypename", col_Ybmc);
                                }
                            }
                        }
                        // Group values of the list child are recomputed after all item rows are
                        // inserted.
                        child1.CalculateGroups();
                    }
#endregion
                    else
                    {
                        // Outside "008" the header texts and item rows go directly on the
                        // DataStore.
                        ds.DataWindowObject = p_strRptName;
                        ds.Modify("t_hjalririaname.text= '" + HjalririaName + "'");
                        ds.Modify("t_ksmc.text = '" + DeptName + "'");
                        ds.Modify("t_zyh.text = '" + Zyh + "'");
                        ds.Modify("t_xm.text = '" + Name + "'");
                        ds.Modify("t_invoiceno.text='" + InvoiceNO + "'");
                        ds.Modify("t_fylb.text='" + PayType + "'");
                        ArrayList arlTemp = new ArrayList();
                        int count = 0;
                        DataRow drTemp = null;

                        count = dtTemp.Rows.Count;
                        if (count > 0)
                        {
                            drTemp = dtTemp.Rows[0];
                            if (drTemp["startdate"].ToString() != "")
                            {
                                // Start and end dates share one text joined by " 至"; once
                                // startdate is set, enddate is converted as well and must hold a
                                // date.
                                ds.Modify("t_date.text='" + System.Convert.ToDateTime(drTemp["startdate"]).ToShortDateString() + " 至" + System.Convert.ToDateTime(drTemp["enddate"]).ToShortDateString() + "'");
                            }
                        }

                        // count is read again before the detail loop, which walks the sorted drs
                        // by index.
                        count = dtTemp.Rows.Count;
                        //排序
                        DataRow[] drs = dtTemp.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");

                        //费用发票明细打印
                        for (int i = 0; i < count; i++)
                        {
                            if (arlTemp.IndexOf(i) < 0)
                            {
                                drTemp = drs[i];
                                //开单日期 
                                string col_rq = "";
                                //项目代码
                                string col_xmdm = drTemp["itemcode_vchr"].ToString().Trim();
                                //单价
                                string col_dj = drTemp["unitprice_dec"].ToString().Trim();
                                string col_xmmc = drTemp["chargeitemname_chr"].ToString().Trim();
                                //数量
                                decimal col_Sl = clsPublic.ConvertObjToDecimal(drTemp["amount_dec"]);
                                //金额
                                decimal col_Jz = clsPublic.ConvertObjToDecimal(drTemp["totalmoney"]);
                                //规格
                                string col_Gg = drTemp["itemspec_vchr"].ToString().Trim();
                                //单位
                                string col_Unit = string.Empty;
                                string col_Ybmc = drTemp["ybtypename"].ToString().Trim();

                                if (drTemp["unit_vchr"] != DBNull.Value)
                                {
                                    col_Unit = drTemp["unit_vchr"].ToString();
                                }
                                string col_Ybbl = drTemp["precent_dec"].ToString().Trim();
                                //备注
                                string col_Remark = "";

                                // Unlike the "008" path, itemspec_vchr is part of this key, so
                                // rows with different specs stay on separate lines.
                                for (int j = i + 1; j < count; j++)
                                {
                                    if (drs[j]["itemcode_vchr"].ToString().Trim() == col_xmdm
                                        && drs[j]["unitprice_dec"].ToString().Trim() == col_dj
                                        && drs[j]["precent_dec"].ToString().Trim() == col_Ybbl
                                        && drs[j]["itemspec_vchr"].ToString().Trim() == col_Gg
                                        && drs[j]["chargeitemname_chr"].ToString().Trim() == col_xmmc
                                        )
                                    {
                                        col_Sl += clsPublic.ConvertObjToDecimal(drs[j]["amount_dec"]);
                                        col_Jz += clsPublic.ConvertObjToDecimal(drs[j]["totalmoney"]);
                                        arlTemp.Add(j);
                                    }
                                }
                                // A zero net quantity drops the line; otherwise one DataStore row
                                // is appended with the summed quantity and totalmoney.
                                if (col_Sl != 0)
                                {
                                    int newRow = ds.InsertRow(0);
                                    ds.SetItemString(newRow, "colxmdm", col_xmdm);
                                    ds.SetItemString(newRow, "colrq", col_rq);
                                    ds.SetItemString(newRow, "colxmmc", drTemp["chargeitemname_chr"].ToString());
                                    ds.SetItemString(newRow, "colfpfl", drTemp["typename_vchr"].ToString());
                                    ds.SetItemDecimal(newRow, "coldj", clsPublic.ConvertObjToDecimal(col_dj));
                                    ds.SetItemDecimal(newRow, "colsl", col_Sl);
                                    ds.SetItemDecimal(newRow, "colje", col_Jz);

                                    ds.SetItemString(newRow, "colgg", col_Gg);
                                    ds.SetItemString(newRow, "coldw", col_Unit);
                                    ds.SetItemString(newRow, "colbz", col_Remark);
                                    ds.SetItemString(newRow, "ybtypename", col_Ybmc);
                                }
                            }
                        }
                        // Group values are recomputed before the DataStore is handed to the print
                        // dialog.
                        ds.CalculateGroups();
                    }
                    
                    // The print dialog receives whichever layout was filled above.
                    frmPrintDialog fpdTemp = new frmPrintDialog(ds);
                    fpdTemp.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 关闭汇总模式打印
        /// </summary>
        /// <param name="InvoiceNO"></param>
        /// <param name="dwRep"></param>
        public void m_mthRptInvoiceEntry(string InvoiceNO, DataWindowControl dwRep)
        {
            DataTable dtTemp = null;
            // Fills the caller's control instead of a new DataStore; nothing on the control
            // changes unless the query is positive and returns a table.
            long lngRes = m_objDomain.m_lngRptInvoiceEntry(InvoiceNO.ToUpper(), out dtTemp);
            if (lngRes > 0 && dtTemp != null)
            {
                string strDeptName = string.Empty;
                string strZyh = string.Empty;
                string strPatName = string.Empty;
                string strPayType = string.Empty;
                // Header values come from the domain by the upper-cased invoice number rather than
                // from the caller.
                m_objDomain.m_lngGetPatientInfoByInvonoNO(InvoiceNO.ToUpper(), out strZyh, out strPatName, out strPayType, out strDeptName);

                // The layout is fixed to "d_bih_invoice_entrynew", and Reset removes rows left by
                // any earlier call before filling.
                dwRep.LibraryList = clsPublic.PBLPath;
                dwRep.DataWindowObject = "d_bih_invoice_entrynew";
                dwRep.Reset();
                // Layout and redraw stay suspended while rows are inserted and are restored at the
                // end, so the control repaints once after filling.
                dwRep.SuspendLayout();
                dwRep.SetRedrawOff();

                dwRep.PrintProperties.ShowPreviewRulers = true;

                dwRep.Modify("t_hjalririaname.text= '" + HjalririaName + "'");
                dwRep.Modify("t_ksmc.text = '" + strDeptName + "'");
                dwRep.Modify("t_zyh.text = '" + strZyh + "'");
                dwRep.Modify("t_xm.text = '" + strPatName + "'");
                // The upper-cased number is printed here, while the print method prints InvoiceNO
                // as given.
                dwRep.Modify("t_invoiceno.text='" + InvoiceNO.ToUpper() + "'");
                dwRep.Modify("t_fylb.text='" + strPayType + "'");
                ArrayList arlTemp = new ArrayList();
                DataRow drTemp = null;
                int count = 0;

                count = dtTemp.Rows.Count;
                if (count > 0)
                {
                    drTemp = dtTemp.Rows[0];
                    // As in the print path, the date range is printed only when startdate is
                    // non-empty. When it is set, enddate must also convert to a date.
                    if (drTemp["startdate"].ToString() != "")
                    {
                        dwRep.Modify("t_date.text='" + System.Convert.ToDateTime(drTemp["startdate"]).ToShortDateString() + " 至" + System.Convert.ToDateTime(drTemp["enddate"]).ToShortDateString() + "'");
                    }
                }

                // Count and the sorted drs feed the same merge as the non-"008" print path, keyed
                // on code, price, percent, spec and name.
                count = dtTemp.Rows.Count;
                //排序
                DataRow[] drs = dtTemp.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");
                for (int i = 0; i < count; i++)
                {
                    if (arlTemp.IndexOf(i) < 0)
                    {
                        drTemp = drs[i];
                        //开单日期 
                        string col_rq = "";
                        //项目代码
                        string col_xmdm = drTemp["itemcode_vchr"].ToString().Trim();
                        //单价
                        string col_dj = drTemp["unitprice_dec"].ToString().Trim();
                        string col_xmmc = drTemp["chargeitemname_chr"].ToString().Trim();
                        //数量
                        decimal col_Sl = clsPublic.ConvertObjToDecimal(drTemp["amount_dec"]);
                        //金额
                        decimal col_Jz = clsPublic.ConvertObjToDecimal(drTemp["totalmoney"]);
                        //规格
                        string col_Gg = drTemp["itemspec_vchr"].ToString().Trim();
                        //单位
                        string col_Unit = string.Empty;
                        if (drTemp["unit_vchr"] != DBNull.Value)
                        {
                            col_Unit = drTemp["unit_vchr"].ToString();
                        }
                        string col_Ybbl = drTemp["precent_dec"].ToString().Trim();
                        //备注
                        string col_Remark = "";

                        // Later matching rows add their amount_dec and totalmoney to the first row
                        // and are marked so the outer loop skips them.
                        for (int j = i + 1; j < count; j++)
                        {
                            if (drs[j]["itemcode_vchr"].ToString().Trim() == col_xmdm
                                && drs[j]["unitprice_dec"].ToString().Trim() == col_dj
                                && drs[j]["precent_dec"].ToString().Trim() == col_Ybbl
                                && drs[j]["itemspec_vchr"].ToString().Trim() == col_Gg
                                && drs[j]["chargeitemname_chr"].ToString().Trim() == col_xmmc
                                )
                            {
                                col_Sl += clsPublic.ConvertObjToDecimal(drs[j]["amount_dec"]);
                                col_Jz += clsPublic.ConvertObjToDecimal(drs[j]["totalmoney"]);
                                arlTemp.Add(j);
                            }
                        }
                        // Zero net quantity skips the line; no Medicare type column is written in
                        // this layout.
                        if (col_Sl != 0)
                        {
                            int newRow = dwRep.InsertRow(0);
                            dwRep.SetItemString(newRow, "colxmdm", col_xmdm);
                            dwRep.SetItemString(newRow, "colrq", col_rq);
                            dwRep.SetItemString(newRow, "colxmmc", drTemp["chargeitemname_chr"].ToString());
                            dwRep.SetItemString(newRow, "colfpfl", drTemp["typename_vchr"].ToString());
                            dwRep.SetItemDecimal(newRow, "coldj", clsPublic.ConvertObjToDecimal(col_dj));
                            dwRep.SetItemDecimal(newRow, "colsl", col_Sl);
                            dwRep.SetItemDecimal(newRow, "colje", col_Jz);

                            dwRep.SetItemString(newRow, "colgg", col_Gg);
                            dwRep.SetItemString(newRow, "coldw", col_Unit);
                            dwRep.SetItemString(newRow, "colbz", col_Remark);
                        }
                    }
                }
                // Group values are recomputed before redraw is turned back on.
                dwRep.CalculateGroups();

                dwRep.SetRedrawOn();
                dwRep.ResumeLayout();
                // Repaints the control with the new rows once redraw and layout are restored.
                dwRep.Refresh();
            }
        }

        /// <summary>
        /// 显示住院发票明细
        /// </summary>
        /// <param name="p_strInvonoNO"></param>
        /// <param name="p_dwc"></param>
        public void m_mthShowInvoDet(string p_strInvonoNO, DataWindowControl p_dwc)
        {
            // The library comes from the global lookup for "ipd.invoice", not from
            // clsPublic.PBLPath as in the other methods.
            p_dwc.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.invoice");
            // Parameter "3047" is split into lines, and only the first token names the DataWindow
            // object; with no tokens the control keeps its current object.
            List<string> p_strListInvoiceDecRepair = jalmeDor.clsPublic.m_lstGettoken(jalmeDor.clsPublic.m_strGetSysparm("3047"), Environment.NewLine);
            if (p_strListInvoiceDecRepair.Count > 0)
            {
                p_dwc.DataWindowObject = p_strListInvoiceDecRepair[0];
            }
            // Old content is cleared, then one empty row is inserted and preview is switched off
            // before the invoice is looked up.
            p_dwc.Reset();
            p_dwc.SetRedrawOff();

            p_dwc.InsertRow(0);

            p_dwc.PrintProperties.Preview = false;

            DataTable p_dtbInvoiceInfo;
            // Only a positive result with at least one row leads to the preview call; otherwise
            // the control keeps just the blank row.
            long lngRes = m_objDomain.m_lngGetInvoiceInfoByInvonoNO(p_strInvonoNO, out p_dtbInvoiceInfo);
            if (lngRes > 0 && p_dtbInvoiceInfo.Rows.Count > 0)
            {
                // When several rows come back, only the last one is used.
                DataRow drTemp = p_dtbInvoiceInfo.Rows[(p_dtbInvoiceInfo.Rows.Count - 1)];
                string p_strChargeNO = string.Empty;
                string p_strInviono = string.Empty;

                p_strInviono = "";
                p_strChargeNO = drTemp["chargeno"].ToString();
                // The invoice number is passed on only when status is "999"; otherwise an empty
                // number goes with the charge number.
                if (drTemp["status"].ToString() == "999")
                {
                    p_strInviono = drTemp["invono"].ToString();
                }

                string stateMZ = "";
                string stateYB = "";
                // Hands the charge number, invoice number, control, mode value 2 and header name
                // to the preview chooser, which fills p_dwc.
                jalmeDor.Ipd.Print.Invoice.Gui.clsInviocePrintChoose.m_mthPreviewInvoiceBillChoose(p_strChargeNO, p_strInviono, p_dwc, 2, HjalririaName, ref stateMZ, ref stateYB);
                 

            }
            // Redraw is turned back on whether or not an invoice was found.
            p_dwc.SetRedrawOn();
            p_dwc.Refresh();
        }
        #endregion
    }
}
