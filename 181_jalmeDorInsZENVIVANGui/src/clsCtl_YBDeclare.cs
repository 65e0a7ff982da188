/*
 * Drives a monthly medical-insurance declaration form. It fills the function and insurance-type
 * combo boxes, then queries one month's settlement rows. It totals those rows per aab301 code into
 * a summary report and lists them one by one in a detail report. It then packs the same rows into
 * an SYDYB0521_vo and sends it through WebServiceHelper. The viewer comes from Set_GUI_Apperance,
 * so that must run before m_mthInit or any query, and querying hands its rows to declaring through
 * btnQuery.Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility.WaitForm;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ZENVIVAN.Gui.Models;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// <li>功能说明 医保申报主窗体事件</li>
    /// </summary>
    public class clsCtl_YBDeclare : clsController_Base
    {
        #region 窗体全局控件变量

        /// <summary>
        /// 嵌窗口的窗体指针
        /// </summary>
        private frmYBDeclare_SYDYB m_objViewer = null;

        /// <summary>
        /// 医保申报业务类
        /// </summary>
        private clsDcl_ZENVIVANDomain m_objDomain = null;
        /// <summary>
        /// 参保单位数据源
        /// </summary>
        private DataTable m_dtCBD = null;
        #endregion

        #region 窗体加载和关闭
        /// <summary>
        /// 设置窗口样式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体的指针</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Runs the base setup, then keeps the form cast to frmYBDeclare_SYDYB in m_objViewer,
            // which every other method reads controls through; a form of any other type makes the
            // cast throw.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            //Viewer
            m_objViewer = (frmYBDeclare_SYDYB)frmMDI_Child_Base_in;
        }
        #endregion

        #region 初始化UI

        /// <summary>
        /// Creates the domain object that serves the dictionary lookups, the settlement query and
        /// nothing else here; it exists before the viewer is attached.
        /// </summary>
        public clsCtl_YBDeclare()
        {
            m_objDomain = new clsDcl_ZENVIVANDomain();
        }
        /// <summary>
        /// 初始化UI
        /// </summary>
        public void m_mthInit()
        {
            // The combo shows the "name" column and its SelectedItemValue is the "code" column,
            // which m_mthGetData and m_mthDeclare compare against "0521".
            m_objViewer.cboFunctions.DataSource = clsPublic.GetYBDeclareFunctions();
            m_objViewer.cboFunctions.DisplayMember = "name";
            m_objViewer.cboFunctions.ValueMember = "code";





            DataTable dtXZLB = null;
            // When the XZLB dictionary comes back null or empty the combo is left without a data
            // source.
            m_objDomain.m_lngGetYBDicInfo("XZLB", out dtXZLB);
            if(!dtXZLB.isNullOrEmpty())
            {
                m_objViewer.cboXZLB.DataSource = dtXZLB;
                m_objViewer.cboXZLB.DisplayMember = "insdeptname_vchr";
                m_objViewer.cboXZLB.ValueMember = "insdeptcode_vchr";
            }
            // Both data windows load from the same report library, one with the per-code summary
            // object and one with the per-row detail object.
            m_objViewer.dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ins.report");
            m_objViewer.dwc.DataWindowObject = "d_ins_ydsbhz_fs";

            m_objViewer.dwcDetail.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ins.report");
            m_objViewer.dwcDetail.DataWindowObject = "d_ins_ydsbhz_detail_fs";
            // Selects the second tab, blocks the UI thread for 100 ms, then selects the first, so
            // the form ends with tabPage1 shown.
            m_objViewer.ucTabControlEx1.SelectedTab = m_objViewer.tabPage2;
            System.Threading.Thread.Sleep(100);
            m_objViewer.ucTabControlEx1.SelectedTab = m_objViewer.tabPage1;


        }

        #endregion
        #region 查询和申报

        /// <summary>
        /// 查询数据
        /// </summary>
        public void m_mthGetData()
        {
            // Any function value other than "0521" makes this a no-op.
            if (m_objViewer.cboFunctions.SelectedItemValue == "0521")
            {
                m_mthLoadData0521();
            }
        }
        /// <summary>
        /// 根据参保单位编码查询申报单位名称
        /// </summary>
        /// <param name="cbdcode"></param>
        /// <returns></returns>
        public string GetCBDName(string cbdcode)
        {
            string cbdName = string.Empty;
            // The YBCBD dictionary is loaded on the first lookup and cached in m_dtCBD; if the
            // load leaves it null, the next call tries again.
            if(m_dtCBD==null)
            {
                m_objDomain.m_lngGetYBDicInfo("YBCBD", out m_dtCBD);
            }
            if(!m_dtCBD.isNullOrEmpty())
            {
                // Matches the code exactly and returns the name from the first matching row, or an
                // empty string when nothing matches or the dictionary is empty.
                DataRow[] foundRows = m_dtCBD.Select("insdeptcode_vchr='" + cbdcode + "'");
                if(foundRows.Length>0)
                {
                    cbdName = foundRows[0]["insdeptname_vchr"].ToString();
                }
            }
            return cbdName;
        }
        /// <summary>
        /// 月度结算数据查询（新农合结算单），查询本月结算的数据
        /// </summary>
        public void m_mthLoadData0521()
        {
            // Both reports are cleared and stop redrawing until the end of the method, where both
            // branches turn redraw back on.
            m_objViewer.dwc.Reset();
            m_objViewer.dwc.SetRedrawOff();

            m_objViewer.dwcDetail.Reset();
            m_objViewer.dwcDetail.SetRedrawOff();

            // Cleared first so that a query returning no rows leaves nothing for m_mthDeclare to
            // upload.
            m_objViewer.btnQuery.Tag = null;
            DateTime dtmStartTime = DateTime.Now;
            DateTime dtmEntTime = DateTime.Now;

            dtmStartTime = m_objViewer.dtp0528.Value;
            // Start is the first day of the picked month and end its last day: picking the 15th of
            // a 30-day month gives AddDays(-14) to reach the 1st, AddMonths(1) to reach the next
            // 1st, then AddDays(-1) to land on the 30th. AddMonths keeps this right for February.
            dtmStartTime = dtmStartTime.AddDays(1 - m_objViewer.dtp0528.Value.Day);
            dtmEntTime = m_objViewer.dtp0528.Value;
            dtmEntTime = dtmEntTime.AddDays(1 - m_objViewer.dtp0528.Value.Day);
            dtmEntTime = dtmEntTime.AddMonths(1);
            dtmEntTime = dtmEntTime.AddDays(-1);

            string YBLX = m_objViewer.cboXZLB.SelectedItemValue;
            DataTable dtSD = null;
            string SFKS = string.Empty;
            string YBFWQ = string.Empty;
            YBFWQ = "0";
            if (YBFWQ == "0")
            {
                SFKS = "2";//门诊
            }
            else if(YBFWQ=="1")
            {
                SFKS = "3";//住院
            }
            // dtSD is read straight after this call, so the code relies on WaittingForWork
            // returning only once the query has filled it.
            WaittingUI.WaittingForWork(o =>
            {
                // The range runs from 00:00:00 on the first day to 23:59:59 on the last, so
                // settlements at any time of the last day are included.
                m_objDomain.m_lngBinRenJeiSuanDan(dtmStartTime.ToString("yyyy-MM-dd 00:00:00"), dtmEntTime.ToString("yyyy-MM-dd 23:59:59"),SFKS, YBLX, out dtSD);
            }, null, "", "正在查询数据，请稍候...");

            //设置抬头
            
            m_objViewer.dwc.Modify("t_sbjsrq.text = '" + dtmStartTime.ToString("yyyy-MM-dd") + " 至 " + dtmEntTime.ToString("yyyy-MM-dd") + "'");
            // Both reports get the same header: the settlement period, the hjalriria code and name
            // from HjalririaConfig, and a fixed city name.
            m_objViewer.dwc.Modify("t_yljgbm.text = '" + HjalririaConfig.akb026 + "'");
            m_objViewer.dwc.Modify("t_tbdw.text = '" + HjalririaConfig.akb021 + "'");
            m_objViewer.dwc.Modify("t_jysss.text = '佛山市'");

            m_objViewer.dwcDetail.Modify("t_sbjsrq.text = '" + dtmStartTime.ToString("yyyy-MM-dd") + " 至 " + dtmEntTime.ToString("yyyy-MM-dd") + "'");
            m_objViewer.dwcDetail.Modify("t_yljgbm.text = '" + HjalririaConfig.akb026 + "'");
            m_objViewer.dwcDetail.Modify("t_tbdw.text = '" + HjalririaConfig.akb021 + "'");
            m_objViewer.dwcDetail.Modify("t_jysss.text = '佛山市'");
            // Summary rows are built in dt0521 first and copied into the data window in a second
            // loop.
            if (!dtSD.isNullOrEmpty())
            {
                DataTable dt0521 = new DataTable();
                dt0521.Columns.Add("jyrs");
                dt0521.Columns.Add("jyrc");
                dt0521.Columns.Add("ylfyze");
                dt0521.Columns.Add("grzfje");
                dt0521.Columns.Add("jzje");
                dt0521.Columns.Add("dbbx");
                dt0521.Columns.Add("cbdname");
                // ToTable with distinct set to true yields one row per aab301 value, in order of
                // first appearance.
                DataTable dtCBD=dtSD.DefaultView.ToTable(true,new[]{"aab301"});//按照参数单位编码分组
                for (int i = 0; i < dtCBD.Rows.Count;i++ )
                {
                    DataRow newRow = dt0521.NewRow();
                    DataRow[] dataGroup=dtSD.Select("aab301='" + dtCBD.Rows[i]["aab301"].ToString() + "'");
                    // jyrs and jyrc both get the group's row count, so they are always equal here.
                    string jyrc=dataGroup.Length.ToString();
                    string jyrs=dataGroup.Length.ToString();
                    decimal ylfyze = 0;
                    decimal grzfje=0;
                    decimal jjzf = 0;
                    decimal dbbx = 0;
                    for (int j = 0; j < dataGroup.Length; j++)
                    {
                        // Example: two rows with AKC264 of 100 and 50 and YKC624 of 30 and 10 give
                        // ylfyze 150 and grzfje 40. dbbx adds YKC630 and YKC635 from each row.
                        ylfyze+=clsPublic.m_decConvertObjToDecimal(dataGroup[j]["AKC264"].ToString());
                        grzfje+=clsPublic.m_decConvertObjToDecimal(dataGroup[j]["YKC624"].ToString());
                        dbbx+=clsPublic.m_decConvertObjToDecimal( dataGroup[j]["YKC630"].ToString())+clsPublic.m_decConvertObjToDecimal( dataGroup[j]["YKC635"].ToString());
                    }
                    // The fund amount is derived rather than read: with the figures above it is
                    // 150 - 40 = 110.
                    jjzf = ylfyze - grzfje;
                    //jyrc,jyrs,ylfyze,grzfje,jzje,dbbx,cbdname
                    newRow["jyrs"] = jyrs;
                    newRow["jyrc"] = jyrc;
                    newRow["ylfyze"] = ylfyze;
                    newRow["grzfje"] = grzfje;
                    newRow["jzje"] = jjzf;
                    newRow["dbbx"] = dbbx;
                    // A code missing from the YBCBD dictionary leaves the name blank.
                    newRow["cbdname"] = GetCBDName(dtCBD.Rows[i]["aab301"].ToString());
                    dt0521.Rows.Add(newRow);
                }
                for (int i = 0; i < dt0521.Rows.Count; i++)
                {
                    DataRow dr = dt0521.Rows[i];
                    int row = m_objViewer.dwc.InsertRow();
                    // seq is numbered from 1 in group order, and the remark column bz is always
                    // blank.
                    m_objViewer.dwc.SetItemString(row, "seq", (i+1).ToString());
                    m_objViewer.dwc.SetItemString(row, "sbsss", dr["cbdname"].ToString());
                    m_objViewer.dwc.SetItemDecimal(row, "jyrs", clsPublic.m_decConvertObjToDecimal(dr["jyrs"]));
                    m_objViewer.dwc.SetItemDecimal(row, "jyrc", clsPublic.m_decConvertObjToDecimal(dr["jyrc"]));
                    m_objViewer.dwc.SetItemDecimal(row, "ylfyze", clsPublic.m_decConvertObjToDecimal(dr["ylfyze"]));
                    m_objViewer.dwc.SetItemDecimal(row, "grzfje", clsPublic.m_decConvertObjToDecimal(dr["grzfje"]));
                    m_objViewer.dwc.SetItemDecimal(row, "jzje", clsPublic.m_decConvertObjToDecimal(dr["jzje"]));
                    m_objViewer.dwc.SetItemDecimal(row, "dbbx", clsPublic.m_decConvertObjToDecimal(dr["dbbx"]));
                    m_objViewer.dwc.SetItemString(row, "bz", "");
                }
                // The detail report gets one row per settlement row in dtSD's order, with the
                // insured unit name looked up per row through the cached dictionary.
                for (int i = 0; i < dtSD.Rows.Count; i++)
                {
                    DataRow dr = dtSD.Rows[i];
                    int row = m_objViewer.dwcDetail.InsertRow();
                    m_objViewer.dwcDetail.SetItemString(row, "seq", (i+1).ToString());
                    m_objViewer.dwcDetail.SetItemString(row, "xm", dr["AAC003"].ToString());
                    m_objViewer.dwcDetail.SetItemString(row, "cbsss", GetCBDName(dr["aab301"].ToString()));
                    m_objViewer.dwcDetail.SetItemString(row, "sfzh", dr["aac044"].ToString());
                    m_objViewer.dwcDetail.SetItemString(row, "zyh", dr["inpatientid_chr"].ToString());
                    m_objViewer.dwcDetail.SetItemString(row, "rysj", dr["rysj"].ToString());
                    m_objViewer.dwcDetail.SetItemString(row, "cysj", dr["cysj"].ToString());
                    // A blank or unparsable AKC194 makes Convert.ToDateTime throw, which stops
                    // filling the detail report part way.
                    m_objViewer.dwcDetail.SetItemString(row, "jssj", System.Convert.ToDateTime(dr["AKC194"].ToString()).ToString("yyyy-MM-dd"));
                    m_objViewer.dwcDetail.SetItemString(row, "ryzd", dr["mzdiagnose_vchr"].ToString());
                    m_objViewer.dwcDetail.SetItemString(row, "cyzd", dr["OUTDIAGNOSE_VCHR"].ToString());
                    m_objViewer.dwcDetail.SetItemDecimal(row, "ylfyze", clsPublic.m_decConvertObjToDecimal(dr["AKC264"]));
                    m_objViewer.dwcDetail.SetItemDecimal(row, "grzfje", clsPublic.m_decConvertObjToDecimal(dr["YKC624"]));
                    m_objViewer.dwcDetail.SetItemDecimal(row, "jzje", clsPublic.m_decConvertObjToDecimal(dr["AKC264"]) - clsPublic.m_decConvertObjToDecimal(dr["YKC624"]));//基金金额=总金额-个人费用
                    m_objViewer.dwcDetail.SetItemDecimal(row, "dbbx", clsPublic.m_decConvertObjToDecimal(dtSD.Rows[i]["YKC630"].ToString()) + clsPublic.m_decConvertObjToDecimal(dtSD.Rows[i]["YKC635"].ToString()));//大病保险金额=重大疾病医疗救助+大额医疗救助
                }
                // The full query result, not the summary, is what m_mthDeclare later uploads.
                m_objViewer.btnQuery.Tag = dtSD;
            }
            else
            {
                // With no rows, both reports keep only their headers and the Tag stays null.
                clsPublic.ShowWarn("该期间无此类型病人！");
            }
            m_objViewer.dwc.SetRedrawOn();
            m_objViewer.dwc.Refresh();

            m_objViewer.dwcDetail.SetRedrawOn();
            m_objViewer.dwcDetail.Refresh();
        }

        /// <summary>
        /// 城镇居民医保申报（新型农合）
        /// </summary>
        public void m_mthDeclare()
        {
            // The rows come from the last query, while the period is recomputed from the picker's
            // current value using the same first-to-last-day steps as the query.
            if(m_objViewer.cboFunctions.SelectedItemValue=="0521")
            {
                //上报
                DataTable dt = m_objViewer.btnQuery.Tag as DataTable;
                DateTime dtmStartTime=m_objViewer.dtp0528.Value;
                dtmStartTime=dtmStartTime.AddDays(1 - m_objViewer.dtp0528.Value.Day);
                DateTime dtmEntTime = m_objViewer.dtp0528.Value;
                dtmEntTime = dtmEntTime.AddDays(1 - m_objViewer.dtp0528.Value.Day);
                dtmEntTime = dtmEntTime.AddMonths(1);
                dtmEntTime = dtmEntTime.AddDays(-1);
                // Nothing is sent when no query has run, or when the last one found no rows.
                if(!dt.isNullOrEmpty())
                {
                    m_mthUploadData0521(dt,m_objViewer.cboXZLB.SelectedItemValue,dtmStartTime,dtmEntTime);
                }
                else
                {
                    clsPublic.ShowWarningTips(m_objViewer, "没有待申报的数据");
                }
            }
        }


        /// <summary>
        /// 月度结算单数据上传
        /// </summary>
        /// <param name="dtDeclare"></param>
        /// <param name="xzlb"></param>
        private void m_mthUploadData0521(DataTable dtDeclare, string xzlb,DateTime dtmStartTime, DateTime dtmEntTime)
        {
            Decimal yzz064;
            String orderCode = "B440600" + dtmStartTime.ToString("yyMM") + dtmStartTime.ToString("HHmmss") + "0";

            SYDYB0521_vo vo0521 = new SYDYB0521_vo();
            vo0521.sign = "";
            vo0521.transid = "";
            vo0521.aab299 = HjalririaConfig.aab299;
            vo0521.akb026 = HjalririaConfig.akb026;
            vo0521.akb021 = HjalririaConfig.akb021;
            // Year and month come from the start date; yzz041 and yzz042 carry the first and last
            // day as yyyyMMdd.
            vo0521.yzz060 = dtmStartTime.ToString("yyyy");
            vo0521.yzz061 = dtmStartTime.ToString("MM");
            vo0521.yzz041 = dtmStartTime.ToString("yyyyMMdd");
            vo0521.yzz042 = dtmEntTime.ToString("yyyyMMdd");


            // Next's upper bound is exclusive, so randNo is 1000000 to 9999998 and always seven
            // digits.
            var randNo = new Random().Next(1000000, 9999999).ToString();
            // The batch number is "B", the hjalriria's aab299, the two-digit year, the two-digit
            // month, then the seven random digits.
            vo0521.yzz062 = "B" + HjalririaConfig.aab299 + dtmStartTime.ToString("yy") + dtmStartTime.ToString("MM") + randNo;
            vo0521.aae140 = xzlb;

            // The same JBRName fills all three fields.
            vo0521.yzz134 = HjalririaConfig.JBRName;
            vo0521.yzz135 = HjalririaConfig.JBRName;
            vo0521.yzz136 = HjalririaConfig.JBRName;
            vo0521.yzz138 = "12345";
            // yzz063 is the row count and yzz064 the sum of AKC264 over all rows: three rows of
            // 100, 50 and 25 send "3" and "125".
            vo0521.yzz063 = dtDeclare.Rows.Count.ToString();
            yzz064 = 0;
            dtDeclare.AsEnumerable().Cast<DataRow>().ToList().ForEach(p => { yzz064 += clsPublic.m_decConvertObjToDecimal(p["AKC264"].ToString()); });
            vo0521.yzz064 = yzz064.ToString();
            vo0521.detail = new List<SYDYB0521_detail_vo>();
            for (int i = 0; i < dtDeclare.Rows.Count; i++)
            {
                SYDYB0521_detail_vo detail = new SYDYB0521_detail_vo();
                // aac002 and aac044 are both filled from the aac044 column.
                detail.aac002 = dtDeclare.Rows[i]["aac044"].ToString();//身份证号
                detail.aac043 = "01";//证件类型写死为01
                detail.aac044 = dtDeclare.Rows[i]["aac044"].ToString();//身份证号
                detail.aac003 = dtDeclare.Rows[i]["AAC003"].ToString();//姓名
                detail.aab301 = dtDeclare.Rows[i]["aab301"].ToString();//行政区划
                detail.ykc700 = dtDeclare.Rows[i]["ykc700"].ToString();//医疗机构内证号
                detail.ykc618 = dtDeclare.Rows[i]["ykc618"].ToString();//床号
                detail.ykc701 = dtDeclare.Rows[i]["rysj"].ToString();//入院日期
                detail.ykc702 = dtDeclare.Rows[i]["cysj"].ToString();//出院日期
                // A stay of "0" days is sent as "1"; any other value, including blank, passes
                // through unchanged.
                detail.akb063 = dtDeclare.Rows[i]["indays"].ToString() == "0"?"1":dtDeclare.Rows[i]["indays"].ToString();//住院天数
                detail.akc194 = dtDeclare.Rows[i]["akc194"].ToString();//结算时间
                detail.akc050 = dtDeclare.Rows[i]["mzdiagnose_vchr"].ToString();//门诊诊断
                detail.akc185 = dtDeclare.Rows[i]["OUTDIAGNOSE_VCHR"].ToString();//出院诊断
                // Unlike the reports, the upload sends ykc630 alone and the raw YKC624 text as
                // yzz139, with no fund amount computed.
                detail.akc264 = dtDeclare.Rows[i]["akc264"].ToString();//发生医疗费
                detail.ykc630 = dtDeclare.Rows[i]["ykc630"].ToString();//大病支出
                detail.aka130 = dtDeclare.Rows[i]["aka130"].ToString();//就医类别
                detail.aae140 = dtDeclare.Rows[i]["aae140"].ToString();//医保类别
                detail.yzz139 = dtDeclare.Rows[i]["YKC624"].ToString();//本人公务员医疗补助资金
                detail.aae013 = "";//备注
                detail.akc190 = dtDeclare.Rows[i]["INPATIENTID_CHR"].ToString();
                vo0521.detail.Add(detail);
            }

            // The web call runs inside the wait dialog, and both result messages are routed
            // through RequireUIThread so they are shown on the form's UI thread.
            WaittingUI.WaittingForWork(o =>
            {
                OperateResult<DataTable> result = WebServiceHelper.Invoke(vo0521);
                if (result.IsSuccess)
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn("上传成功");
                    });

                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);

                    });
                }


            }, null, "", "正在上传月度结算数据，请稍候...");
        }


        #endregion
    }
}
