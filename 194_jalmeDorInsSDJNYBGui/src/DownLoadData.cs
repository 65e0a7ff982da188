/*
 * Downloads one of two hospital-item catalogues page by page through a YBProvider, shows it in the
 * grid, and can export it to Excel, save it through clsDcl_Common, or import a spreadsheet with
 * the same headers and save that. btnDownload_Click fills yyxm_info_list or yyxm_info_mz_list
 * through m_mthDownLoadNext, then binds a DataTable built from that list to the grid.
 * btnUpdate_Click reads rows back from the grid's DataTable, and btnExport_Click reads the lists,
 * so both depend on a download having run first. The cmbDZ index chooses the catalogue and the
 * date formats used in every handler. A one-second timer compares the clock with a saved time of
 * day and, when they match, starts a background run that downloads and saves both catalogues in
 * turn.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
// using jalmeDor.Ins.SDJNYB.Action; (no part of the tree holds this namespace)
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class DownLoadData : UserControlBase
    {
        /// <summary>
        /// Stays null until the Load lambda in the constructor builds it from ybEnum, which is not
        /// declared in this class. Every download goes through it, and btnDownload_Click changes
        /// its sbjgbh between page runs.
        /// </summary>
        YBProvider ybInterface;
        /// <summary>
        /// Created in the constructor and used for saving ratio rows and for reading and writing
        /// the auto-update time.
        /// </summary>
        clsDcl_Common objDomain = null;
        /// <summary>
        /// Both lists are replaced with empty ones at the start of each download, so they hold only
        /// the latest run. Export reads them directly, not the grid.
        /// </summary>
        private List<query_yyxm_info_by_torvavia_data> yyxm_info_list;
        private List<query_yyxm_info_mz_by_torvavia_data> yyxm_info_mz_list;

        /// <summary>
        /// Replaced with a new empty table at the start of each background auto-update run.
        /// </summary>
        DataTable dtTime = new DataTable();

        /// <summary>
        /// One dialog instance is reused, so the file name chosen last is still set when the dialog
        /// opens again.
        /// </summary>
        SaveFileDialog m_objSave = new SaveFileDialog();

        public DownLoadData()
        {
            InitializeComponent();
            objDomain = new clsDcl_Common();

            // AutoGenerateColumns is off, so only the designer columns appear. Each column binds
            // through its DataPropertyName, which must match a DataTable column name built in
            // btnDownload_Click.
            UtilHelper.DataGridViewStyle(this.dataGridView1);
            this.dataGridView1.AutoGenerateColumns = false;            

            // InitializeComponent subscribed DownLoadData_Load before this line, so that handler
            // runs first and this lambda runs second. ybInterface therefore does not exist yet
            // while DownLoadData_Load runs.
            Load += (s, e) =>
            {
                ybInterface = YBProvider.Build(ybEnum);
                // Only ShengFenvelioYiBao gets a starting sbjgbh here. Any other provider keeps
                // whatever Build gave it until the first download changes it.
                if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
                {
                    ybInterface.sbjgbh = "37990001";
                }

            };
        }

        /// <summary>
        /// Clears the grid and both lists, then downloads the catalogue chosen in cmbDZ twice, once
        /// with the current sbjgbh and once with a second fixed sbjgbh. Both results are appended
        /// to one list before the grid is rebound.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            this.dataGridView1.DataSource = null;
            this.yyxm_info_list = new List<query_yyxm_info_by_torvavia_data>();
            this.yyxm_info_mz_list = new List<query_yyxm_info_mz_by_torvavia_data>();
            // The download, the count text and the grid binding all run inside the callback passed
            // to WaittingUI.WaittingForWork, together with the waiting message.
            WaittingUI.WaittingForWork("正在下载数据，请稍候...", (o) =>
            {
                // Index 0 uses query type 1 and the yyxm_info_list shape. Every other index uses
                // type 2 and the mz shape.
                if (cmbDZ.SelectedIndex == 0)
                {
                    // "" and "0" both become p_torvavia "0" in m_mthDownLoadNext, so both runs
                    // start from the first record. The only difference between them is the sbjgbh
                    // set on the next line.
                    m_mthDownLoadNext(1, "");
                    ybInterface.sbjgbh = "37019L";
                    m_mthDownLoadNext(1, "0");
                    // After the download, sbjgbh is left empty rather than set back to the value
                    // the Load lambda gave it, and later downloads start from that empty value.
                    ybInterface.sbjgbh = "";
                    // The count covers the rows from both sbjgbh runs together. For example, 120
                    // rows from the first run and 30 from the second show 150.
                    this.textBox1.Text = "下载共" + this.yyxm_info_list.Count.ToString() + "条数据";

                    // Each column name here equals a DataPropertyName in the designer, which is
                    // how each value reaches its grid column. btnUpdate_Click later reads values
                    // back by these same names.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("torvavia");
                    dt.Columns.Add("yyxmbm");
                    dt.Columns.Add("yyxmmc");
                    dt.Columns.Add("mzjsxmbh");
                    dt.Columns.Add("zyjsxmbm");
                    dt.Columns.Add("zfbl");
                    dt.Columns.Add("sm");
                    dt.Columns.Add("ylxmbm");
                    dt.Columns.Add("gg");
                    dt.Columns.Add("dw");
                    dt.Columns.Add("ckj");
                    dt.Columns.Add("jxm");
                    dt.Columns.Add("scqy");
                    dt.Columns.Add("cfybz");
                    dt.Columns.Add("gmpbz");
                    dt.Columns.Add("zxgg");
                    dt.Columns.Add("bzsl");
                    dt.Columns.Add("gxsj");
                    dt.Columns.Add("qsrq");
                    dt.Columns.Add("zzrq");
                    dt.Columns.Add("spbz");
                    dt.Columns.Add("xzbz");
                    dt.Columns.Add("ypbz");
                    dt.Columns.Add("rqlb");
                    dt.Columns.Add("bzgg");
                    foreach (var p in yyxm_info_list)
                    {
                        DataRow row = dt.NewRow();
                        row["torvavia"] = p.torvavia;
                        row["yyxmbm"] = p.yyxmbm;
                        row["yyxmmc"] = p.yyxmmc;
                        row["mzjsxmbh"] = p.mzjsxmbh;
                        row["zyjsxmbm"] = p.zyjsxmbm;
                        row["zfbl"] = p.zfbl;
                        row["sm"] = p.sm;
                        row["ylxmbm"] = p.ylxmbm;
                        row["gg"] = p.gg;
                        row["dw"] = p.dw;
                        row["ckj"] = p.ckj;
                        row["jxm"] = p.jxm;
                        row["scqy"] = p.scqy;
                        row["cfybz"] = p.cfybz;
                        row["gmpbz"] = p.gmpbz;
                        row["zxgg"] = p.zxgg;
                        row["bzsl"] = p.bzsl;
                        row["gxsj"] = p.gxsj;
                        row["qsrq"] = p.qsrq;
                        row["zzrq"] = p.zzrq;
                        row["spbz"] = p.spbz;
                        row["xzbz"] = p.xzbz;
                        row["ypbz"] = p.ypbz;
                        row["rqlb"] = p.rqlb;
                        row["bzgg"] = p.bzgg;
                        dt.Rows.Add(row);
                    }
                    // The grid now owns this DataTable as its DataSource, and btnUpdate_Click
                    // casts DataSource back to DataTable to read it.
                    this.dataGridView1.DataSource = dt;
                }
                else
                {
                    // Same two-pass download as the index-0 branch, but it uses query type 2 and
                    // collects into yyxm_info_mz_list.
                    m_mthDownLoadNext(2, "");
                    ybInterface.sbjgbh = "37019L";
                    m_mthDownLoadNext(2, "0");
                    ybInterface.sbjgbh = "";
                    this.textBox1.Text = "下载共" + this.yyxm_info_mz_list.Count.ToString() + "条数据";

                    // This shape has no mzjsxmbh or zyjsxmbm, so those two grid columns stay
                    // empty. It also adds bcylbl and syrylb, which have no grid column and do not
                    // show in the grid, though export still writes them.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("torvavia");
                    dt.Columns.Add("yyxmbm");
                    dt.Columns.Add("yyxmmc");
                    dt.Columns.Add("zfbl");
                    dt.Columns.Add("sm");
                    dt.Columns.Add("ylxmbm");
                    dt.Columns.Add("gg");
                    dt.Columns.Add("dw");
                    dt.Columns.Add("ckj");
                    dt.Columns.Add("jxm");
                    dt.Columns.Add("scqy");
                    dt.Columns.Add("cfybz");
                    dt.Columns.Add("gmpbz");
                    dt.Columns.Add("zxgg");
                    dt.Columns.Add("bzsl");
                    dt.Columns.Add("gxsj");
                    dt.Columns.Add("qsrq");
                    dt.Columns.Add("zzrq");
                    dt.Columns.Add("spbz");
                    dt.Columns.Add("xzbz");
                    dt.Columns.Add("ypbz");
                    dt.Columns.Add("rqlb");
                    dt.Columns.Add("bcylbl");
                    dt.Columns.Add("syrylb");
                    dt.Columns.Add("bzgg");
                    foreach (var p in yyxm_info_mz_list)
                    {
                        DataRow row = dt.NewRow();
                        row["torvavia"] = p.torvavia;
                        row["yyxmbm"] = p.yyxmbm;
                        row["yyxmmc"] = p.yyxmmc;
                        row["zfbl"] = p.zfbl;
                        row["sm"] = p.sm;
                        row["ylxmbm"] = p.ylxmbm;
                        row["gg"] = p.gg;
                        row["dw"] = p.dw;
                        row["ckj"] = p.ckj;
                        row["jxm"] = p.jxm;
                        row["scqy"] = p.scqy;
                        row["cfybz"] = p.cfybz;
                        row["gmpbz"] = p.gmpbz;
                        row["zxgg"] = p.zxgg;
                        row["bzsl"] = p.bzsl;
                        row["gxsj"] = p.gxsj;
                        row["qsrq"] = p.qsrq;
                        row["zzrq"] = p.zzrq;
                        row["spbz"] = p.spbz;
                        row["xzbz"] = p.xzbz;
                        row["ypbz"] = p.ypbz;
                        row["rqlb"] = p.rqlb;
                        row["bcylbl"] = p.bcylbl;
                        row["syrylb"] = p.syrylb;
                        row["bzgg"] = p.bzgg;
                        dt.Rows.Add(row);
                    }
                    this.dataGridView1.DataSource = dt;
                }
            }, null);

        }

        /// <summary>
        /// Requests one page starting after strNo, appends its rows to the list for the given type,
        /// and recurses with the last row's torvavia while the reply's sfjxxz is "1". For example,
        /// a page ending at torvavia "500" with sfjxxz "1" leads to a call with "500". The
        /// recursion goes one level deeper per page. On a failed reply it shows a warning and
        /// stops, and the rows appended from earlier pages stay in the list.
        /// </summary>
        private bool m_mthDownLoadNext(int type, string strNo)
        {
            if (type == 1)
            {
                query_yyxm_info_by_torvavia_vo yyxmVO = new query_yyxm_info_by_torvavia_vo();
                yyxmVO.p_filetype = "json";
                // An empty or null start position becomes "0", which requests from the beginning.
                if (string.IsNullOrEmpty(strNo))
                    yyxmVO.p_torvavia = "0";
                else
                    yyxmVO.p_torvavia = strNo;
                var vErrMsg = string.Empty;
                // vErrMsg is filled by Excute. This type-1 branch does not read it; the type-2
                // branch below uses it.
                var yyxmRes = this.ybInterface.Excute<query_yyxm_info_by_torvavia_vo, query_yyxm_info_by_torvavia_res>(yyxmVO, out vErrMsg);
                // Any resultcode other than 0 counts as a failure. The message here comes from
                // resulttext on the response object itself.
                if (yyxmRes.resultcode != 0)
                {
                    UtilHelper.ShowWarn(yyxmVO.infno + "接口调用失败：" + yyxmRes.resulttext);
                    return false;
                }
                // The rows are appended, so the running list keeps the pages from earlier calls
                // and from the earlier sbjgbh run.
                this.yyxm_info_list.AddRange(yyxmRes.yyxm_ds);
                if (yyxmRes.sfjxxz == "1")
                {
                    // The last row's torvavia becomes the next start position, so each page must come
                    // back in torvavia order, and a page flagged sfjxxz "1" must hold at least one row,
                    // because Count - 1 would be -1.
                    strNo = yyxmRes.yyxm_ds[yyxmRes.yyxm_ds.Count - 1].torvavia;
                    m_mthDownLoadNext(1, strNo);
                }
                else
                {
                    return true;
                }
            }
            else
            {
                query_yyxm_info_mz_by_torvavia_vo yyxmVO = new query_yyxm_info_mz_by_torvavia_vo();
                yyxmVO.p_filetype = "json";
                if (string.IsNullOrEmpty(strNo))
                    yyxmVO.p_torvavia = "0";
                else
                    yyxmVO.p_torvavia = strNo;
                var vErrMsg = string.Empty;
                var yyxmRes = this.ybInterface.Excute<query_yyxm_info_mz_by_torvavia_vo, query_yyxm_info_mz_by_torvavia_res>(yyxmVO, out vErrMsg);
                if (yyxmRes.resultcode != 0)
                {
                    // Unlike type 1, this branch takes the error text from vErrMsg, parsed as JSON
                    // into ResponseError, and not from the response object.
                    var errResult = JsonHelper.DeserializeObject<ResponseError>(vErrMsg);
                    UtilHelper.ShowWarn(yyxmVO.infno + "接口调用失败：" + errResult.resulttext);
                    return false;
                }
                this.yyxm_info_mz_list.AddRange(yyxmRes.yyxm_ds);
                if (yyxmRes.sfjxxz == "1")
                {
                    // As in type 1, the next start is the last row's torvavia, which needs a
                    // non-empty yyxm_ds whenever sfjxxz is "1".
                    strNo = yyxmRes.yyxm_ds[yyxmRes.yyxm_ds.Count - 1].torvavia;
                    m_mthDownLoadNext(2, strNo);
                }
                else
                {
                    return true;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exports the current download list for the selected cmbDZ index to an .xls file with
        /// Chinese header names. The import handler looks up columns by these same names, so an
        /// exported file can be imported back.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The grid's row count is checked, but the rows written come from the lists. If cmbDZ
            // was switched after downloading, the export reads the other catalogue's list.
            if (this.dataGridView1.Rows.Count > 0)
            {

                m_objSave.DefaultExt = "xls";
                m_objSave.Filter = "Excel文件(*.xls)|*.xls";
                if (m_objSave.ShowDialog() == DialogResult.OK)
                {
                    clsExcelExporterNPOI excelExporter = new clsExcelExporterNPOI();

                    DataSet ds = new DataSet();
                    DataTable dt = new DataTable();
                    // The index-0 headers follow the grid's column headers in the same order. The
                    // other branch drops the two settlement-number columns and adds 补充医疗比例 and
                    // 使用人员类别.
                    if (cmbDZ.SelectedIndex == 0)
                    {
                        dt.Columns.Add("记录顺序号");
                        dt.Columns.Add("医院项目编码");
                        dt.Columns.Add("医院项目名称");
                        dt.Columns.Add("门诊结算项目编号");
                        dt.Columns.Add("住院结算项目编号");
                        dt.Columns.Add("自付比例");
                        dt.Columns.Add("自付比例说明");
                        dt.Columns.Add("医疗项目编码");
                        dt.Columns.Add("规格");
                        dt.Columns.Add("单位");
                        dt.Columns.Add("参考价");
                        dt.Columns.Add("剂型");
                        dt.Columns.Add("生产企业");
                        dt.Columns.Add("处方药标志");
                        dt.Columns.Add("GMP标志");
                        dt.Columns.Add("最小规格");
                        dt.Columns.Add("包含数量");
                        dt.Columns.Add("更新时间");
                        dt.Columns.Add("起始日期");
                        dt.Columns.Add("终止日期");
                        dt.Columns.Add("审批标志");
                        dt.Columns.Add("险种标志");
                        dt.Columns.Add("药品标志");
                        dt.Columns.Add("人群类别");
                        dt.Columns.Add("包装规格");
                        foreach (var p in this.yyxm_info_list)
                        {
                            DataRow row = dt.NewRow();
                            row["记录顺序号"] = p.torvavia;
                            row["医院项目编码"] = p.yyxmbm;
                            row["医院项目名称"] = p.yyxmmc;
                            row["门诊结算项目编号"] = p.mzjsxmbh;
                            row["住院结算项目编号"] = p.zyjsxmbm;
                            row["自付比例"] = p.zfbl;
                            row["自付比例说明"] = p.sm;
                            row["医疗项目编码"] = p.ylxmbm;
                            row["规格"] = p.gg;
                            row["单位"] = p.dw;
                            row["参考价"] = p.ckj;
                            row["剂型"] = p.jxm;
                            row["生产企业"] = p.scqy;
                            row["处方药标志"] = p.cfybz;
                            row["GMP标志"] = p.gmpbz;
                            row["最小规格"] = p.zxgg;
                            row["包含数量"] = p.bzsl;
                            row["更新时间"] = p.gxsj;
                            row["起始日期"] = p.qsrq;
                            row["终止日期"] = p.zzrq;
                            row["审批标志"] = p.spbz;
                            row["险种标志"] = p.xzbz;
                            row["药品标志"] = p.ypbz;
                            row["人群类别"] = p.rqlb;
                            row["包装规格"] = p.bzgg;
                            dt.Rows.Add(row);
                        }
                    }
                    else
                    {
                        dt.Columns.Add("记录顺序号");
                        dt.Columns.Add("医院项目编码");
                        dt.Columns.Add("医院项目名称");
                        dt.Columns.Add("自付比例");
                        dt.Columns.Add("自付比例说明");
                        dt.Columns.Add("医疗项目编码");
                        dt.Columns.Add("规格");
                        dt.Columns.Add("单位");
                        dt.Columns.Add("参考价");
                        dt.Columns.Add("剂型");
                        dt.Columns.Add("生产企业");
                        dt.Columns.Add("处方药标志");
                        dt.Columns.Add("GMP标志");
                        dt.Columns.Add("最小规格");
                        dt.Columns.Add("包含数量");
                        dt.Columns.Add("更新时间");
                        dt.Columns.Add("起始日期");
                        dt.Columns.Add("终止日期");
                        dt.Columns.Add("审批标志");
                        dt.Columns.Add("险种标志");
                        dt.Columns.Add("药品标志");
                        dt.Columns.Add("人群类别");
                        dt.Columns.Add("补充医疗比例");
                        dt.Columns.Add("使用人员类别");
                        dt.Columns.Add("包装规格");
                        foreach (var p in this.yyxm_info_mz_list)
                        {
                            DataRow row = dt.NewRow();
                            row["记录顺序号"] = p.torvavia;
                            row["医院项目编码"] = p.yyxmbm;
                            row["医院项目名称"] = p.yyxmmc;
                            row["自付比例"] = p.zfbl;
                            row["自付比例说明"] = p.sm;
                            row["医疗项目编码"] = p.ylxmbm;
                            row["规格"] = p.gg;
                            row["单位"] = p.dw;
                            row["参考价"] = p.ckj;
                            row["剂型"] = p.jxm;
                            row["生产企业"] = p.scqy;
                            row["处方药标志"] = p.cfybz;
                            row["GMP标志"] = p.gmpbz;
                            row["最小规格"] = p.zxgg;
                            row["包含数量"] = p.bzsl;
                            row["更新时间"] = p.gxsj;
                            row["起始日期"] = p.qsrq;
                            row["终止日期"] = p.zzrq;
                            row["审批标志"] = p.spbz;
                            row["险种标志"] = p.xzbz;
                            row["药品标志"] = p.ypbz;
                            row["人群类别"] = p.rqlb;

                            row["补充医疗比例"] = p.bcylbl;
                            row["使用人员类别"] = p.syrylb;
                            row["包装规格"] = p.bzgg;
                            dt.Rows.Add(row);
                        }
                    }
                    // The exporter takes a DataSet, so the single table is wrapped in one.
                    ds.Tables.Add(dt);

                    excelExporter.DataSource = ds;
                    // The success message appears only when m_mthExport returns true. A false
                    // result shows nothing.
                    if (excelExporter.m_mthExport(this.m_objSave.FileName))
                        UtilHelper.ShowOk("导出完成");
                }
            }
        }

        /// <summary>
        /// Turns each grid row into a clsSDSelfPaymentRatio_VO and saves them all in one
        /// m_lngSaveSDSelfPaymentRatio call. The date formats and the type code depend on the cmbDZ
        /// index at the time this runs, so it must match the catalogue that was downloaded.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                List<clsSDSelfPaymentRatio_VO> m_lstSDSelfPaymentRatioVO = new List<clsSDSelfPaymentRatio_VO>();
                // The cast works only while DataSource holds the DataTable set by
                // btnDownload_Click.
                DataTable dt = (DataTable)this.dataGridView1.DataSource;
                WaittingUI.WaittingForWork("正在更新数据，请稍候...", (o) =>
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        // Rows without an item code or name are skipped, not saved.
                        if (string.IsNullOrEmpty(row["yyxmbm"].ToString()) || string.IsNullOrEmpty(row["yyxmmc"].ToString()))
                            continue;
                        clsSDSelfPaymentRatio_VO paymentRatioVo = new clsSDSelfPaymentRatio_VO();
                        paymentRatioVo.yyxmbm = row["yyxmbm"].ToString();
                        paymentRatioVo.yyxmmc = row["yyxmmc"].ToString();
                        // An empty or non-numeric zfbl makes double.Parse throw, which ends the
                        // loop before anything is saved.
                        paymentRatioVo.SelfPayRatio = double.Parse(row["zfbl"].ToString());
                        paymentRatioVo.sm = row["sm"].ToString();
                        // A blank start date becomes DateTime.MinValue and a blank end date
                        // becomes DateTime.MaxValue, so the row counts as valid with no lower or
                        // upper bound.
                        if (string.IsNullOrWhiteSpace(row["qsrq"].ToString()))
                        {
                            paymentRatioVo.StartDate = DateTime.MinValue;
                        }
                        else
                        {
                            // The index-0 catalogue gives dates as eight digits with no separators
                            // (yyyyMMdd). The other catalogue uses dashes (yyyy-MM-dd). A date in
                            // the wrong format makes ParseExact throw.
                            if (cmbDZ.SelectedIndex == 0)
                                paymentRatioVo.StartDate = DateTime.ParseExact(row["qsrq"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                            else
                                paymentRatioVo.StartDate = DateTime.ParseExact(row["qsrq"].ToString(), "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
                        }
                        if (string.IsNullOrWhiteSpace(row["zzrq"].ToString()))
                        {
                            paymentRatioVo.EndDate = DateTime.MaxValue;
                        }
                        else
                        {
                            if (cmbDZ.SelectedIndex == 0)
                                paymentRatioVo.EndDate = DateTime.ParseExact(row["zzrq"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                            else
                                paymentRatioVo.EndDate = DateTime.ParseExact(row["zzrq"].ToString(), "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
                        }
                        paymentRatioVo.ylxmbm = row["ylxmbm"].ToString();
                        paymentRatioVo.gg = row["gg"].ToString();
                        paymentRatioVo.dw = row["dw"].ToString();
                        paymentRatioVo.ckj = row["ckj"].ToString();
                        paymentRatioVo.jxm = row["jxm"].ToString();
                        paymentRatioVo.scqy = row["scqy"].ToString();
                        paymentRatioVo.cfybz = row["cfybz"].ToString();
                        paymentRatioVo.gmpbz = row["gmpbz"].ToString();
                        paymentRatioVo.zxgg = row["zxgg"].ToString();
                        // When bzsl is not a number, TryParse stores 0 and the row is still saved.
                        double.TryParse(row["bzsl"].ToString(), out paymentRatioVo.bzsl);
                        // A blank update time becomes DateTime.MaxValue, the same as a blank end
                        // date. A non-blank one must match yyyy-MM-dd HH:mm:ss exactly.
                        if (string.IsNullOrWhiteSpace(row["gxsj"].ToString()))
                        {
                            paymentRatioVo.UpdateTime = DateTime.MaxValue;
                        }
                        else
                        {
                            paymentRatioVo.UpdateTime = DateTime.ParseExact(row["gxsj"].ToString(), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                        }
                        paymentRatioVo.ypbz = row["ypbz"].ToString();
                        paymentRatioVo.xzbz = row["xzbz"].ToString();
                        // Both sbjglx and syrylb take the rqlb value. The mz table's own syrylb
                        // column is not read here.
                        paymentRatioVo.sbjglx = row["rqlb"].ToString();
                        paymentRatioVo.syrylb = row["rqlb"].ToString();
                        // Type codes: ShengFenvelioYiBao gives "0" for catalogue 0 and "3" for the
                        // other; any other ybEnum gives "2" and "1".
                        if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
                        {
                            if (cmbDZ.SelectedIndex == 0)
                                paymentRatioVo.type = "0";
                            else
                                paymentRatioVo.type = "3";
                        }
                        else
                        {
                            if (cmbDZ.SelectedIndex == 0)
                                paymentRatioVo.type = "2";
                            else
                                paymentRatioVo.type = "1";
                        }
                        // Every saved row is stamped with the global m_strHJALRIRIAID_CHR value
                        // read from clsGlobalValueTool.
                        paymentRatioVo.hjalririaid_chr = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        m_lstSDSelfPaymentRatioVO.Add(paymentRatioVo);
                    }


                    // The whole list is saved in a single call. A negative result is reported as a
                    // failure, and any other value, zero included, as success.
                    var result = objDomain.m_lngSaveSDSelfPaymentRatio(m_lstSDSelfPaymentRatioVO);
                    if (result < 0)
                        UtilHelper.ShowWarn("更新失败");
                    else
                        UtilHelper.ShowOk("更新成功");
                }, null);
            }
        }

        /// <summary>
        /// Selects the first catalogue, loads the saved auto-update time into the picker, and
        /// starts the one-second timer.
        /// </summary>
        private void DownLoadData_Load(object sender, EventArgs e)
        {
            this.cmbDZ.SelectedIndex = 0;

            String strTime;
            // If the stored time is empty, the picker keeps its default value, which is the time
            // of day when the control was created.
            objDomain.m_lngGetAutoTime(out strTime);
            if (!String.IsNullOrEmpty(strTime))
                this.dateTimePicker1.Value = Convert.ToDateTime(strTime);

            // From here on, timer1_Tick checks the clock once per second for the rest of the
            // control's life.
            this.timer1.Start();
        }

        /// <summary>
        /// Reads the first sheet of a chosen Excel file, tidies the header and blank rows, and
        /// saves each row through the same VO mapping as btnUpdate_Click. Here columns are found by
        /// their Chinese header names.
        /// </summary>
        private void btnInport_Click(object sender, EventArgs e)
        {
            OpenFileDialog objopen = new OpenFileDialog();
            objopen.Filter = "Excel文件|*.xls;*.xlsx";
            if (objopen.ShowDialog() == DialogResult.OK)
            {
                string path = objopen.FileName;
                {
                    // HDR=Yes makes the sheet's first row the column names. A file that cannot be
                    // read throws out of this handler, because this call is outside the try below.
                    DataTable dtImport = ReadExcelToDataTable(path);
                    if (dtImport != null && dtImport.Rows.Count > 0)
                    {
                        try
                        {
                            // When the first data cell is "PHONE", row 0 holds the real headers.
                            // Its values become the column names and the row is removed.
                            if (dtImport.Rows[0][0].ToString() == "PHONE")
                            {
                                for (int i = 0; i < dtImport.Columns.Count; i++)
                                {
                                    dtImport.Columns[i].ColumnName = dtImport.Rows[0][i].ToString();
                                }
                                dtImport.Rows.RemoveAt(0);
                            }

                            // Loops backwards so removing a row does not shift rows still to be
                            // checked. It stops at index 1, so row 0 is kept even when its first
                            // three cells are blank.
                            for (int i = dtImport.Rows.Count - 1; i > 0; i--)
                            {
                                if (string.IsNullOrEmpty(dtImport.Rows[i][0].ToString()) && string.IsNullOrEmpty(dtImport.Rows[i][1].ToString()) && string.IsNullOrEmpty(dtImport.Rows[i][2].ToString()))
                                    dtImport.Rows.Remove(dtImport.Rows[i]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error while tidying the table is shown, but the import still goes
                            // on with the table as it is.
                            clsMessageBox.Show(ex.Message);
                        }
                        WaittingUI.WaittingForWork("正在导入数据，请稍候...", (o) =>
                        {
                            List<clsSDSelfPaymentRatio_VO> m_lstSDSelfPaymentRatioVO = new List<clsSDSelfPaymentRatio_VO>();
                            for (int i = 0; i < dtImport.Rows.Count; i++)
                            {
                                DataRow row = dtImport.Rows[i];
                                // A sheet that lacks one of these header names throws when the
                                // column is looked up.
                                if (string.IsNullOrEmpty(row["医院项目编码"].ToString()) || string.IsNullOrEmpty(row["医院项目名称"].ToString()))
                                    continue;
                                clsSDSelfPaymentRatio_VO paymentRatioVo = new clsSDSelfPaymentRatio_VO();
                                paymentRatioVo.yyxmbm = row["医院项目编码"].ToString();
                                paymentRatioVo.yyxmmc = row["医院项目名称"].ToString();
                                paymentRatioVo.SelfPayRatio = double.Parse(row["自付比例"].ToString());
                                paymentRatioVo.sm = row["自付比例说明"].ToString();
                                if (string.IsNullOrWhiteSpace(row["起始日期"].ToString()))
                                {
                                    paymentRatioVo.StartDate = DateTime.MinValue;
                                }
                                else
                                {
                                    // A dash anywhere after the first character selects
                                    // yyyy-MM-dd. Otherwise the text must be eight plain digits in
                                    // yyyyMMdd form.
                                    if (row["起始日期"].ToString().IndexOf("-") > 0)
                                        paymentRatioVo.StartDate = DateTime.ParseExact(row["起始日期"].ToString(), "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
                                    else
                                        paymentRatioVo.StartDate = DateTime.ParseExact(row["起始日期"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                                }
                                if (string.IsNullOrWhiteSpace(row["终止日期"].ToString()))
                                {
                                    paymentRatioVo.EndDate = DateTime.MaxValue;
                                }
                                else
                                {
                                    if (row["终止日期"].ToString().IndexOf("-") > 0)
                                        paymentRatioVo.EndDate = DateTime.ParseExact(row["终止日期"].ToString(), "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
                                    else
                                        paymentRatioVo.EndDate = DateTime.ParseExact(row["终止日期"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                                }
                                paymentRatioVo.ylxmbm = row["医疗项目编码"].ToString();
                                paymentRatioVo.gg = row["规格"].ToString();
                                paymentRatioVo.dw = row["单位"].ToString();
                                paymentRatioVo.ckj = row["参考价"].ToString();
                                paymentRatioVo.jxm = row["剂型"].ToString();
                                paymentRatioVo.scqy = row["生产企业"].ToString();
                                paymentRatioVo.cfybz = row["处方药标志"].ToString();
                                paymentRatioVo.gmpbz = row["GMP标志"].ToString();
                                paymentRatioVo.zxgg = row["最小规格"].ToString();
                                double.TryParse(row["包含数量"].ToString(), out paymentRatioVo.bzsl);
                                if (string.IsNullOrWhiteSpace(row["更新时间"].ToString()))
                                {
                                    paymentRatioVo.UpdateTime = DateTime.MaxValue;
                                }
                                else
                                {
                                    paymentRatioVo.UpdateTime = DateTime.ParseExact(row["更新时间"].ToString(), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                                }
                                // The type here depends only on the cmbDZ index, "2" for index 0
                                // and "1" otherwise, and ybEnum is not checked, unlike in
                                // btnUpdate_Click.
                                if (cmbDZ.SelectedIndex == 0)
                                    paymentRatioVo.type = "2";
                                else
                                    paymentRatioVo.type = "1";
                                paymentRatioVo.hjalririaid_chr = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                                m_lstSDSelfPaymentRatioVO.Add(paymentRatioVo);
                            }
                            // The save result is read the same way as in btnUpdate_Click: negative
                            // means failure.
                            var result = objDomain.m_lngSaveSDSelfPaymentRatio(m_lstSDSelfPaymentRatioVO);
                            if (result < 0)
                                UtilHelper.ShowWarn("更新失败");
                            else
                                UtilHelper.ShowOk("更新成功");
                        }, null);

                    }
                    else
                    {
                        // Shown when the sheet was read but had no data rows, or when nothing came
                        // back from ReadExcelToDataTable.
                        clsMessageBox.Show("请检查导入的文件格式是否符合要求");
                    }
                }
            }
        }

        /// <summary>
        /// 读取excelT
        /// </summary>
        /// <param name="ExcelPath">excel完整路径</param>
        /// <returns>DataTable</returns>
        public DataTable ReadExcelToDataTable(string ExcelPath)
        {
            // A null name, which comes back for a missing file or any error, makes the query below
            // read "SELECT * FROM []".
            string tableName = GetNameOfSheetToImport(ExcelPath);
            using (DataSet ds = new DataSet())
            {
                // With HDR=Yes the first row supplies column names. IMEX=1 asks the Jet provider
                // to read columns of mixed types as text.
                String oleDBConn = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data source={0};Excel 8.0;HDR=Yes;IMEX=1", ExcelPath);
                String strExcel = " SELECT * FROM [" + tableName + "]";
                using (OleDbConnection dbcon = new OleDbConnection(oleDBConn))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter(strExcel, dbcon))
                    {
                        dbcon.Open();
                        da.Fill(ds);
                    }
                }

                // Fill creates at least one table when the query succeeds, so null is returned
                // only if no table was added.
                if (ds != null && ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the name of the first table that the Jet provider's schema lists for the
        /// workbook, or null if the file does not exist or any step throws.
        /// </summary>
        private string GetNameOfSheetToImport(string path)
        {
            try
            {
                if (System.IO.File.Exists(path))
                {
                    OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0\";Data Source=" + path);
                    conn.Open();
                    // Passing null restrictions lists every table in the workbook, and the first
                    // row is taken next.
                    DataTable schemaTable = conn.GetOleDbSchemaTable(
                    OleDbSchemaGuid.Tables, null);
                    conn.Close();

                    // Throws if the schema lists no tables. The catch below then turns that into
                    // null.
                    return schemaTable.Rows[0]["TABLE_NAME"].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the picker's value as the auto-update time. timer1_Tick compares only the hour,
        /// minute and second, so the saved date part has no effect on when the update runs.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // A result greater than 0 counts as saved. Zero or a negative value shows the failure
            // warning.
            long l = objDomain.m_lngSaveAutoTime(this.dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            if (l > 0)
                UtilHelper.ShowOk("保存成功");
            else
                UtilHelper.ShowWarn("保存失败");
        }

        //自动更新
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the full manual sequence for both catalogues: select index 0, download, save,
            // then select index 1, download, save. Each save reads the grid and cmbDZ state left
            // by the download just before it.
            dtTime = new DataTable();
            this.cmbDZ.SelectedIndex = 0;
            btnDownload_Click(null, null);
            btnUpdate_Click(null, null);
            this.cmbDZ.SelectedIndex = 1;
            btnDownload_Click(null, null);
            btnUpdate_Click(null, null);
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // btnSet is disabled while a progress report is being handled and enabled again when
            // the run completes.
            btnSet.Enabled = false;
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnSet.Enabled = true;
        }

        /// <summary>
        /// Starts the background auto-update when the current hour, minute and second all equal the
        /// picker's. At a one-second interval, at most one tick per second can match, so a tick
        /// that skips that second misses the run for that day.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime timeUp = DateTime.Now;
            if (this.dateTimePicker1.Value.Hour == timeUp.Hour && this.dateTimePicker1.Value.Minute == timeUp.Minute && this.dateTimePicker1.Value.Second == timeUp.Second)//时间到
            {
                // IsBusy stops a second run from starting while an earlier one is still working.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
        }
    }
}
