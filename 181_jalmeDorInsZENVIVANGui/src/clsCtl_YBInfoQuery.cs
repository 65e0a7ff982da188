/*
 * Drives an insurance information query form. The user picks a function code in cboFunctions,
 * m_mthSelectFunction lays out the panels and grid columns for that code, and m_mthQueryData runs
 * the matching query. Many queries first read local records for the inpatient number in txtInpNo
 * through clsDcl_ZENVIVANDomain. They then build a request from each record's columns plus
 * HjalririaConfig values, send it with WebServiceHelper.Invoke and merge the returned tables into
 * dgvResult. Functions 0708, 0709, 0712 and 0528 work in two steps: a listing fills dgvHISData,
 * then m_mthQueryData(DataRow) queries one chosen row. Set_GUI_Apperance must run before anything
 * else, because every method reaches the form through m_objViewer.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ins.ZENVIVAN.Gui.Models;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Controller for frmYBInfoQuery_SYDYB. Between calls it keeps only the typed form, the domain
    /// object and two lazily loaded dictionary tables; every query result lives in locals and grid
    /// bindings.
    /// </summary>
    public class clsCtl_YBInfoQuery : jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// Stores the form as the concrete frmYBInfoQuery_SYDYB after the base class has handled
        /// it. The cast throws InvalidCastException for any other form type. Until this runs,
        /// m_objViewer is null and every other method here would fail on its first control access.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYBInfoQuery_SYDYB)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Typed form reference. Every method reads its inputs (function code, inpatient number,
        /// insured place, month picker) from this form's controls and writes its results back to
        /// them.
        /// </summary>
        private frmYBInfoQuery_SYDYB m_objViewer = null;
        /// <summary>
        /// Data access for local records and dictionaries. It is created once in the constructor
        /// and shared by every query and both dictionary lookups.
        /// </summary>
        private clsDcl_ZENVIVANDomain m_objDomain = null;
        /// <summary>
        /// Cache of the JSXMFL dictionary read by m_mthConvert_YKA111. It is loaded on first use
        /// and reloaded on later calls for as long as it stays empty.
        /// </summary>
        private DataTable m_YBYKA111 = null;
        //查询字典
        private DataTable m_dtZJLX = null;

        public clsCtl_YBInfoQuery()
        {
            this.m_objDomain = new clsDcl_ZENVIVANDomain();
        }
        /// <summary>
        /// Fills the function list and the insured-place list. Call it after Set_GUI_Apperance,
        /// since both steps write to m_objViewer controls.
        /// </summary>
        public void m_mthInit()
        {
            // The combo binds to the table from clsPublic.GetYBFunctions, showing its name column
            // and returning its code column. SelectedItemValue therefore yields the code string
            // that every branch in m_mthSelectFunction, m_mthQueryData and m_mthQueryData(DataRow)
            // compares against.
            this.m_objViewer.cboFunctions.DataSource = clsPublic.GetYBFunctions();
            this.m_objViewer.cboFunctions.DisplayMember = "name";
            this.m_objViewer.cboFunctions.ValueMember = "code";
            // Selecting index 0 and then calling m_mthSelectFunction directly makes the panels and
            // columns match the first function before the user changes anything. A list with no
            // rows would make SelectedIndex = 0 throw.
            this.m_objViewer.cboFunctions.SelectedIndex = 0;
            this.m_mthSelectFunction();
            DataTable p_dtResult = new DataTable();
            // The out argument replaces the empty table created above with the rows of the YBCBD
            // dictionary.
            m_objDomain.m_lngGetYBDicInfo("YBCBD", out p_dtResult);
           
            // When the dictionary comes back null or empty, cboCBD stays unbound. Its selected
            // value is what m_mthGetData_0711 sends as aab301.
            if (!p_dtResult.isNullOrEmpty())
            {
                this.m_objViewer.cboCBD.DataSource = p_dtResult;
                this.m_objViewer.cboCBD.DisplayMember = "insdeptname_vchr";
                this.m_objViewer.cboCBD.ValueMember = "insdeptcode_vchr";
            }
        }
        /// <summary>
        /// Resets both grids and the HTML view, shows the input panels the selected function needs
        /// and builds empty grid columns from a clsPublic column table. Results from the previous
        /// function are dropped here, so old rows never sit under new headers after a switch.
        /// </summary>
        public void m_mthSelectFunction()
        {
            // Unbinding first and then clearing the columns leaves each grid empty, ready for the
            // column set built below.
            this.m_objViewer.dgvResult.DataSource = null;
            this.m_objViewer.dgvResult.Columns.Clear();
            this.m_objViewer.dgvHISData.DataSource = null;
            this.m_objViewer.dgvHISData.Columns.Clear();
            this.m_objViewer.webData.DocumentText = "";
            // Stays null in branches that choose no column table for dgvResult. It is handed to
            // m_mthCreateDataGridViewColumns at the shared tail.
            DataTable p_dtColumns = null;
            // All branches set the same six visibility flags. plInpNo is shown for the functions
            // keyed by inpatient number, plCbd only for 0704 and 0711, and plLeft with splitter1
            // only for 0708, 0709, 0712 and 0528. Those last four are the functions that also have
            // a row-level query in m_mthQueryData(DataRow).
            if (this.m_objViewer.cboFunctions.SelectedItemValue == "0701")//参保人员数据信息下载【2.2.1】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0701();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0702")// 参保人员结算清单信息下载【2.3.1】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0702();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0703")//参保人员入院登记信息查询
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0703();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0704")//参保人员出院登记信息查询【2.3.3】
            {
                // 0704 shows plCbd in place of plInpNo, so the inpatient number box is hidden for
                // this function.
                this.m_objViewer.plCbd.Visible = true;
                this.m_objViewer.plInpNo.Visible = false;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0704();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0705")//参保人员90/180天住院信息查询【2.3.4】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0705();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0706")//参保人员二次返院信息查询【2.3.5】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0706();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0707")//参保人员转诊信息查询【2.3.6】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0708")//收费项目费用汇总信息查询【2.3.7】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                // 0708 prepares both grids. dgvResult gets the 0708 summary columns at the shared
                // tail, while dgvHISData gets the 0709 column table. That is the same layout 0709
                // uses for dgvHISData, and for both codes m_mthQueryData fills that grid through
                // m_mthGetHISYBCharegeRecords.
                this.m_objViewer.plLeft.Visible = true;
                this.m_objViewer.splitter1.Visible = true;
                p_dtColumns = clsPublic.GetColumns_0708();
                DataTable dtHisCharge = clsPublic.GetColumns_0709();
                clsPublic.m_mthCreateDataGridViewColumns(this.m_objViewer.dgvHISData, dtHisCharge);
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0709")//个人收费项目明细查询【2.3.8】
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                // 0709 shows the HTML panel because its row-level result is rendered into webData
                // as a page rather than bound to a grid.
                this.m_objViewer.plWebBroswer.Visible = true;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = true;
                this.m_objViewer.splitter1.Visible = true;
                DataTable dtHisCharge = clsPublic.GetColumns_0709();
                clsPublic.m_mthCreateDataGridViewColumns(this.m_objViewer.dgvHISData, dtHisCharge);
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0711")//参保地定点机构信息查询（2.3.11）
            {
                this.m_objViewer.plCbd.Visible = true;
                this.m_objViewer.plInpNo.Visible = false;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                this.m_objViewer.plLeft.Visible = false;
                this.m_objViewer.splitter1.Visible = false;
                p_dtColumns = clsPublic.GetColumns_0711();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0712")//长期异地就医人员情况备案（2.3.12）
            {
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = false;
                this.m_objViewer.plMouth.Visible = false;
                // 0712 shows the left panel but builds no columns for dgvHISData here. That grid
                // is bound later by m_mthGetHISRecords.
                this.m_objViewer.plLeft.Visible = true;
                this.m_objViewer.splitter1.Visible = true;
                p_dtColumns = clsPublic.GetColumns_0712();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0528")//月度结算申报处理结果提取【2.2.12】
            {
                // 0528 is the only function that shows the month panel. dtp0528 supplies the year
                // and month for both the listing request and the later audit note request.
                this.m_objViewer.plCbd.Visible = false;
                this.m_objViewer.plInpNo.Visible = true;
                this.m_objViewer.plWebBroswer.Visible = true;
                this.m_objViewer.plMouth.Visible = true;
                this.m_objViewer.plLeft.Visible = true;
                this.m_objViewer.splitter1.Visible = true;
                p_dtColumns = clsPublic.GetColumns_0528();
                this.m_objViewer.txtInpNo.Focus();
                // The 0528 listing is bound to dgvHISData, so its columns are built there and not
                // in dgvResult.
                clsPublic.m_mthCreateDataGridViewColumns(this.m_objViewer.dgvHISData, p_dtColumns);
                // The left panel takes 60 percent of the form width, for example 600 pixels on a
                // 1000-pixel form. The int cast drops any fraction, so a 1005-pixel form gives
                // 603.
                this.m_objViewer.plLeft.Width = (int)(this.m_objViewer.Width * 0.6);
                // Puts a prompt into the HTML view asking the user to double-click a listed record
                // to fetch its monthly audit note.
                this.m_objViewer.webData.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "双击左侧某条记录，提取该记录月度申报审核说明");
                // Returning here skips the shared tail, so dgvResult gets no columns for 0528.
                return;
            }
            // Shared tail for every branch except 0528: focus moves to the inpatient number box,
            // and dgvResult gets the chosen column table.
            this.m_objViewer.txtInpNo.Focus();
            clsPublic.m_mthCreateDataGridViewColumns(this.m_objViewer.dgvResult, p_dtColumns);
        }
        /// <summary>
        /// 查询本地服务器的处方记录
        /// </summary>
        public void m_mthGetHISRecords()
        {
            // A blank or whitespace-only inpatient number stops here with a warning, before any
            // lookup or waiting form starts.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            // The text is copied into a local before the work lambda starts, so the lambda never
            // reads the text box itself.
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable p_dtResult = null;
                // Uses the same local lookup as m_mthGetData_0701: records for this inpatient
                // number and the configured aab299 value.
                m_objDomain.m_lngGet0701ByInpatientId(inpatNo, HjalririaConfig.aab299, out p_dtResult);
                // When nothing is found, no message is shown and dgvHISData is not rebound.
                if (!p_dtResult.isNullOrEmpty())
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        foreach (DataRow dr in p_dtResult.Rows)
                        {
                            this.m_objViewer.dgvHISData.DataSource = p_dtResult;
                        }
                    });
                    
                }
            }, null, "", "系统处理中，请稍候...");
            
        }
        /// <summary>
        /// 查询本地服务器的结算记录
        /// </summary>
        public void m_mthGetHISYBCharegeRecords()
        {
            // Same flow as m_mthGetHISRecords, but it reads the local insurance settlement
            // records. m_mthQueryData uses it for 0708 and 0709.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable p_dtResult = null;
                m_objDomain.m_lngGetYBCharegRecordByInpatientId(inpatNo, out p_dtResult);
                if (!p_dtResult.isNullOrEmpty())
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.dgvHISData.DataSource = p_dtResult;
                    });
                    
                }
            }, null, "", "系统处理中，请稍候...");
        }


        /// <summary>
        /// Main query entry. It clears dgvResult, dgvHISData and the HTML view, then dispatches on
        /// the selected function code. 0707 has no branch here, so for that code the call only
        /// clears the views.
        /// </summary>
        public void m_mthQueryData()
        {
            this.m_objViewer.dgvResult.DataSource = null;
            this.m_objViewer.dgvHISData.DataSource = null;
            this.m_objViewer.webData.DocumentText = "";
            if (this.m_objViewer.cboFunctions.SelectedItemValue == "0701")//参保人员数据信息下载【2.2.1】
            {
                m_mthGetData_0701();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0702")// 参保人员结算清单信息下载【2.3.1】
            {
                m_mthGetData_0702();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0703")//参保人员入院登记信息查询
            {
                m_mthGetData_0703();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0704")//参保人员出院登记信息查询【2.3.3】
            {
                m_mthGetData_0704();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0705")//参保人员90/180天住院信息查询【2.3.4】
            {
                m_mthGetData_0705();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0706")//参保人员二次返院信息查询【2.3.5】
            {
                m_mthGetData_0706();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0708")//参保人员收费项目费用汇总信息查询【2.3.7】
            {
                m_mthGetHISYBCharegeRecords();//查本地服务其记录
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0709")//个人收费项目明细查询【2.3.8】
            {
                m_mthGetHISYBCharegeRecords();//查本地服务其记录
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0711")//参保地定点机构信息查询（2.3.11）
            {
                m_mthGetData_0711();
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0712")//长期异地就医人员情况备案（2.3.12）
            {
                m_mthGetHISRecords();//查本地服务其记录
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0528")//月度结算申报处理结果提取【2.2.12】
            {
                m_mthGetData_0528();
            }
        }
        /// <summary>
        /// Row-level query for the two-step functions. dr is a record chosen from the first step's
        /// listing. Only dgvResult and the HTML view are reset, so dgvHISData keeps the listing the
        /// row came from. A code without a branch gets only the reset.
        /// </summary>
        public void m_mthQueryData(DataRow dr)
        {
            this.m_objViewer.dgvResult.DataSource = null;
            this.m_objViewer.webData.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "");
            if (this.m_objViewer.cboFunctions.SelectedItemValue == "0708")//收费项目费用汇总信息查询【2.3.7】
            {
                m_mthGetData_0708(dr);
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0709")//个人收费项目明细查询【2.3.8】
            {
                m_mthGetData_0709(dr);
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0712")//长期异地就医人员情况备案【2.3.12】
            {
                m_mthGetData_0712(dr);
            }
            else if (this.m_objViewer.cboFunctions.SelectedItemValue == "0528")//月度结算申报处理结果提取【2.2.12】
            {
                // A 0528 row is answered by the 0529 request, which fetches the audit note for
                // that settlement.
                m_mthGetData_0529(dr);
            }
        }
        #region 查询参保人数据信息 【2.2.1】
        public void m_mthGetData_0701()
        {
            // Sends one service request per local record of the inpatient number and shows all
            // answers together in dgvResult.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtData = null;
                DataTable p_dtResult = null;
                // Each local row supplies the identity fields of one request, and HjalririaConfig
                // supplies aab299 and akb026. Two local records for the same inpatient number mean
                // two service calls.
                m_objDomain.m_lngGet0701ByInpatientId(inpatNo, HjalririaConfig.aab299, out p_dtResult);
                if (!p_dtResult.isNullOrEmpty())
                {
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        DataRow dr = p_dtResult.Rows[i];
                        SYDYB0701_vo vo0701 = new SYDYB0701_vo();
                        vo0701.sign = "";
                        vo0701.transid = "";//交易(时间)流水号
                        // startrow is fixed at "0", so each call asks only from the first row of
                        // its answer.
                        vo0701.startrow ="0";
                        vo0701.aab299 = HjalririaConfig.aab299;
                        vo0701.yab600 = "";
                        vo0701.akb026 = HjalririaConfig.akb026;
                        vo0701.aab301 = dr["aab301"].ToString();
                        vo0701.aac002 = dr["aac002"].ToString();
                        vo0701.aac043 = dr["aac043"].ToString();
                        vo0701.aac044 = dr["aac044"].ToString();
                        vo0701.ykc700 = dr["ykc700"].ToString();
                        o.UpdateMessage("正在调用接口获取个人就医信息，请稍候...");
                        var result = WebServiceHelper.Invoke(vo0701, "detail");
                        if (result.IsSuccess)
                        {
                            // dtData starts null, so the first answer is taken as is and later
                            // ones are merged in. Merge on tables without a primary key appends
                            // their rows and adds any columns the target lacks.
                            if (dtData.isNullOrEmpty())
                                dtData = result.Content;
                            else
                                dtData.Merge(result.Content);
                        }
                        else
                        {
                            this.m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn(result.ErrorMessage);
                            });
                            // A failed call shows its error and ends the loop, but rows already
                            // collected are still bound below. With three records and a failure on
                            // the second, the grid shows only the first record's rows.
                            break;
                        }

                    }
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.dgvResult.DataSource = dtData;
                    });
                   
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        // Reached when the local lookup finds no record for this inpatient number,
                        // so no service call is made.
                        clsPublic.ShowWarningTips(this.m_objViewer, "该住院号没有做过医保登记结算");
                    });
                }
            }, null, "", "系统处理中，请稍候...");
        }
        #endregion
        #region 参保人员结算清单信息下载【2.3.1】
        public void m_mthGetData_0702()
        {
            // Same per-record loop as m_mthGetData_0701 with the 0702 request. Empty answers are
            // skipped, and the AAC043 column is translated before display.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtData = null;
                DataTable p_dtResult = null;
                m_objDomain.m_lngGet0701ByInpatientId(inpatNo, HjalririaConfig.aab299, out p_dtResult);
                if (!p_dtResult.isNullOrEmpty())
                {
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        DataRow dr = p_dtResult.Rows[i];
                        SYDYB0702_vo vo0702 = new SYDYB0702_vo();
                        vo0702.sign = "";
                        vo0702.transid = "";//交易(时间)流水号
                        vo0702.aab299 = HjalririaConfig.aab299;
                        vo0702.yab600 = "";
                        vo0702.akb026 = HjalririaConfig.akb026;
                        vo0702.aab301 = dr["aab301"].ToString();
                        vo0702.aac002 = dr["aac002"].ToString();
                        vo0702.aac043 = dr["aac043"].ToString();
                        vo0702.aac044 = dr["aac044"].ToString();
                        vo0702.ykc700 = dr["ykc700"].ToString();
                        vo0702.startrow = "0";

                        o.UpdateMessage("正在调用接口获取个人就医信息，请稍候...");
                        var result = WebServiceHelper.Invoke(vo0702, "detail");
                        if (result.IsSuccess)
                        {
                            // An empty answer is skipped with continue, so it neither becomes
                            // dtData nor stops the remaining records.
                            if (result.Content.isNullOrEmpty())
                            {//返回没有结果
                                continue;
                            }
                            if (dtData.isNullOrEmpty())
                                dtData = result.Content;
                            else
                                dtData.Merge(result.Content);
                        }
                        else
                        {
                            this.m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn(result.ErrorMessage);
                            });
                            break;
                        }

                    }
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        // Runs inside the UI callback, so the ZJLX dictionary may be loaded here
                        // on first use. Each AAC043 value is replaced by m_mthConvert_ZJLX's
                        // result.
                        if (!dtData.isNullOrEmpty())
                        {
                            foreach (DataRow drc in dtData.Rows)
                            {
                                // A code found in the ZJLX table shows that row's
                                // insdeptname_vchr. A code not found, or an empty dictionary,
                                // leaves an empty string in the cell.
                                drc["AAC043"] = m_mthConvert_ZJLX(drc["AAC043"].ToString());
                            }
                        }
                        this.m_objViewer.dgvResult.DataSource = dtData;
                    });

                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowOkTips(this.m_objViewer, "该住院号没有做过医保登记结算");
                    });
                }
            }, null, "", "系统处理中，请稍候...");
            
        }
        #endregion
        #region 参保人员入院登记信息查询【2.2.1】
        public void m_mthGetData_0703()
        {
            // Unlike 0701, the local source is the settlement record lookup. Its rows also carry
            // ykc618, which each 0703 request sends.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o=> {
                DataTable dtData = null;
                DataTable p_dtResult = null;
                m_objDomain.m_lngGetYBCharegRecordByInpatientId(inpatNo , out p_dtResult);
                if (!p_dtResult.isNullOrEmpty())
                {
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        DataRow dr = p_dtResult.Rows[i];
                        SYDYB0703_vo vo0703 = new SYDYB0703_vo();
                        vo0703.sign = "";
                        vo0703.transid = "";//交易(时间)流水号
                        vo0703.aab299 = HjalririaConfig.aab299;
                        vo0703.yab600 = "";
                        vo0703.akb026 = HjalririaConfig.akb026;
                        vo0703.aab301 = dr["aab301"].ToString();
                        vo0703.aac002 = dr["aac002"].ToString();
                        vo0703.aac043 = dr["aac043"].ToString();
                        vo0703.aac044 = dr["aac044"].ToString();
                        vo0703.ykc700 = dr["ykc700"].ToString();
                        vo0703.ykc618 = dr["ykc618"].ToString();
                        o.UpdateMessage("正在调用接口查询参保病人结算信息，请稍候...");
                        // Unlike the other per-record loops, this call passes no part name to
                        // Invoke.
                        var result = WebServiceHelper.Invoke(vo0703);
                        if (result.IsSuccess)
                        {
                            if (dtData.isNullOrEmpty())
                                dtData = result.Content;
                            else
                                dtData.Merge(result.Content);
                        }
                        else
                        {
                            this.m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn(result.ErrorMessage);
                            });
                            break;
                        }

                    }
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.dgvResult.DataSource = dtData;
                    });
                   
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowOkTips(this.m_objViewer, "该住院号没有做过医保登记结算");
                    });
                }
            }, null, "", "系统处理中，请稍候...");
            
        }
        #endregion
        #region 参保人员出院登记信息查询【2.2.1】
        public void m_mthGetData_0704()
        {
            // There is no inpatient number check here. The request carries only HjalririaConfig
            // values, so one call returns the whole answer.
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtData = null;
                // The request is built from hjalriria settings only, with empty region and startrow
                // values.
                SYDYB0704_vo vo0704 = new SYDYB0704_vo();
                vo0704.sign = "";
                vo0704.transid = "";//交易(时间)流水号
                vo0704.aab299 = HjalririaConfig.aab299;
                vo0704.yab600 = "";
                vo0704.akb026 = HjalririaConfig.akb026;
                vo0704.aab301 = "";
                vo0704.startrow = "";
                o.UpdateMessage("正在调用接口查询病人90/180天住院信息，请稍候...");
                var result = WebServiceHelper.Invoke(vo0704, "detail");
                if (result.IsSuccess)
                {
                    // Only one call is made, so the answer is taken as dtData directly.
                    if (dtData.isNullOrEmpty())
                        dtData = result.Content;
                    else
                        dtData.Merge(result.Content);
                }
                else
                {
                    // On failure the error is shown and dgvResult is still rebound below, with
                    // null, which leaves it empty.
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                   
                }

                this.m_objViewer.RequireUIThread(() =>
                {
                    this.m_objViewer.dgvResult.DataSource = dtData;
                });

            }, null, "", "系统处理中，请稍候...");
            

        }
        #endregion
        #region 参保人员90/180天住院信息查询【2.3.4】
        public void m_mthGetData_0705()
        {
            // Same per-record loop as m_mthGetData_0701, sending a 0705 request with each local
            // record's identity fields and startrow "0".
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtData = null;
                DataTable p_dtResult = null;
                m_objDomain.m_lngGet0701ByInpatientId(inpatNo, HjalririaConfig.aab299, out p_dtResult);
                if (!p_dtResult.isNullOrEmpty())
                {
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        DataRow dr = p_dtResult.Rows[i];
                        SYDYB0705_vo vo0705 = new SYDYB0705_vo();
                        vo0705.sign = "";
                        vo0705.transid = "";//交易(时间)流水号
                        vo0705.aab299 = HjalririaConfig.aab299;
                        vo0705.yab600 = "";
                        vo0705.akb026 = HjalririaConfig.akb026;
                        vo0705.aab301 = dr["aab301"].ToString();
                        vo0705.ykc700 = dr["ykc700"].ToString();
                        vo0705.aac002 = dr["aac002"].ToString();
                        vo0705.aac043 = dr["aac043"].ToString();
                        vo0705.aac044 = dr["aac044"].ToString();
                        vo0705.startrow = "0";
                        o.UpdateMessage("正在调用接口获取病人二次返院信息，请稍候...");
                        var result = WebServiceHelper.Invoke(vo0705, "detail");
                        if (result.IsSuccess)
                        {
                            if (dtData.isNullOrEmpty())
                                dtData = result.Content;
                            else
                                dtData.Merge(result.Content);
                        }
                        else
                        {
                            this.m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn(result.ErrorMessage);
                            });
                            break;
                        }

                    }
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.dgvResult.DataSource = dtData;
                    });
                    
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarningTips(this.m_objViewer, "该住院号没有做过医保登记结算");
                    });
                   
                }
            }, null, "", "系统处理中，请稍候...");
            
        }
        #endregion
        #region 参保人员二次返院信息查询【2.3.5】
        public void m_mthGetData_0706()
        {
            // Same per-record loop as m_mthGetData_0701, sending a 0706 request for each local
            // record. A failure stops the loop and keeps the rows gathered so far.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtInpNo.Text))
            {
                clsPublic.ShowWarningTips(this.m_objViewer, "住院号不能为空");
                return;
            }
            var inpatNo = this.m_objViewer.txtInpNo.Text;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtData = null;
                DataTable p_dtResult = null;
                m_objDomain.m_lngGet0701ByInpatientId(inpatNo, HjalririaConfig.aab299, out p_dtResult);
                if (!p_dtResult.isNullOrEmpty())
                {
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        DataRow dr = p_dtResult.Rows[i];
                        SYDYB0706_vo vo0706 = new SYDYB0706_vo();
                        vo0706.sign = "";
                        vo0706.transid = "";//交易(时间)流水号
                        vo0706.aab299 = HjalririaConfig.aab299;
                        vo0706.yab600 = "";
                        vo0706.akb026 = HjalririaConfig.akb026;
                        vo0706.aab301 = dr["aab301"].ToString();
                        vo0706.ykc700 = dr["ykc700"].ToString();
                        vo0706.aac002 = dr["aac002"].ToString();
                        vo0706.aac043 = dr["aac043"].ToString();
                        vo0706.aac044 = dr["aac044"].ToString();
                        vo0706.startrow = "0";
                        o.UpdateMessage("正在调用接口获取病人转诊转院信息，请稍候...");
                        var result = WebServiceHelper.Invoke(vo0706, "detail");
                        if (result.IsSuccess)
                        {
                            if (dtData.isNullOrEmpty())
                                dtData = result.Content;
                            else
                                dtData.Merge(result.Content);
                        }
                        else
                        {
                            this.m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn(result.ErrorMessage);
                            });
                            break;
                        }

                    }
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.dgvResult.DataSource = dtData;
                    });
                    
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarningTips(this.m_objViewer, "该住院号没有做过医保登记结算");
                    });
                }
            }, null, "", "系统处理中，请稍候...");
        }
        #endregion
        #region 收费项目费用汇总信息查询【2.3.7】
        public void m_mthGetData_0708(DataRow dr)
        {
            // Sends one summary request built from the selected row. The row must carry aab301,
            // aac002, aac043, aac044, ykc700 and ykc618, since reading a missing column from a
            // DataRow throws ArgumentException.
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtData = null;
                SYDYB0708_vo vo0708 = new SYDYB0708_vo();
                vo0708.sign = "";
                vo0708.transid = "";
                vo0708.aab299 = HjalririaConfig.aab299;
                vo0708.yab600 = "";
                vo0708.akb026 = HjalririaConfig.akb026;
                vo0708.aab301 = dr["aab301"].ToString();
                vo0708.aac002 = dr["aac002"].ToString();
                vo0708.aac043 = dr["aac043"].ToString();
                vo0708.aac044 = dr["aac044"].ToString();
                vo0708.ykc700 = dr["ykc700"].ToString();
                vo0708.ykc618 = dr["ykc618"].ToString();
                o.UpdateMessage("正在调用接口获取收费项目费用汇总信息，请稍候...");
                var result = WebServiceHelper.Invoke(vo0708, "detail");
                if (result.IsSuccess)
                {
                    if (dtData.isNullOrEmpty())
                        dtData = result.Content;
                    else
                        dtData.Merge(result.Content);
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                   
                }

                this.m_objViewer.RequireUIThread(() =>
                {
                    // The answer replaces whatever dgvResult held; after a failure the grid is
                    // bound to null.
                    this.m_objViewer.dgvResult.DataSource = dtData;
                });

            }, null, "", "系统处理中，请稍候...");
           
        }
        #endregion
        #region 个人收费项目明细查询 【2.3.8】
        public void m_mthGetData_0709(DataRow dr)
        {
            // Fetches one settlement, with its item details, for the selected row and renders both
            // as a single master-detail HTML page in webData.
            WaittingUI.WaittingForWork(o =>
            {
                SYDYB0709_vo vo0709 = new SYDYB0709_vo();
                vo0709.sign = ""; ;
                vo0709.transid = "";//交易(时间)流水号
                vo0709.aab301 = dr["aab301"].ToString();
                vo0709.yab060 = "";
                vo0709.aac002 = dr["aac002"].ToString();
                vo0709.aac043 = dr["aac043"].ToString();
                vo0709.aac044 = dr["aac044"].ToString();
                vo0709.aab299 = HjalririaConfig.aab299;
                vo0709.yab600 = "";
                vo0709.akb026 = HjalririaConfig.akb026;
                // This request also sends akb021 from HjalririaConfig and yzz021 from the row,
                // which the other per-row requests do not.
                vo0709.akb021 = HjalririaConfig.akb021;
                // akc194 is parsed with Convert.ToDateTime and sent as an eight-digit yyyyMMdd
                // string. An empty or unparsable value throws FormatException before any call is
                // made.
                vo0709.akc194 = Convert.ToDateTime(dr["akc194"].ToString()).ToString("yyyyMMdd");
                vo0709.yzz021 = dr["yzz021"].ToString();
                vo0709.startrow = "0";
                o.UpdateMessage("正在调用接口获取结算信息，请稍候...");
                // Two part names are passed, and the answer is read from Content1 as the
                // settlement header and Content2 as the item rows.
                var result = WebServiceHelper.Invoke(vo0709, "output", "detail");
                if (result.IsSuccess)
                {
                    // Only the first row of Content1 is used as the settlement header.
                    DataRow drYB = result.Content1.Rows[0];
                    // NameValueCollection keeps keys in insertion order, so the labels appear on
                    // the page in the order added below.
                    NameValueCollection nameValue = new NameValueCollection();
                    nameValue.Add("结算业务号", drYB["ykc618"].ToString());
                    nameValue.Add("主要费用结算方式", drYB["aka105"].ToString());
                    nameValue.Add("结算类型", drYB["ykc675"].ToString());
                    nameValue.Add("医疗费总额", drYB["akc264"].ToString());
                    nameValue.Add("本次就诊政策范围外个人自费金额", drYB["akc253"].ToString());
                    nameValue.Add("本次就诊政策范围内个人自付金额", drYB["akc254"].ToString());
                    nameValue.Add("允许报销部分", drYB["yka319"].ToString());
                    nameValue.Add("个人支付金额", drYB["ykc624"].ToString());
                    nameValue.Add("本次就诊基本医疗保险统筹基金起付标准额", drYB["aka151"].ToString());
                    nameValue.Add("个人帐户支付金额合计", drYB["akb066"].ToString());
                    nameValue.Add("超报销限额自付金额", drYB["ykc631"].ToString());
                    nameValue.Add("统筹支付金额合计", drYB["akb068"].ToString());
                    nameValue.Add("基本医疗保险统筹基金支付金额", drYB["ake039"].ToString());
                    nameValue.Add("基本医疗统筹自付部分", drYB["ykc627"].ToString());
                    nameValue.Add("大病医疗统筹支付部分", drYB["ykc630"].ToString());
                    nameValue.Add("大病医疗统筹自付部分", drYB["ykc629"].ToString());
                    nameValue.Add("公务员医疗补助基金支付金额", drYB["ake035"].ToString());
                    nameValue.Add("公务员大病医疗补助部分", drYB["ykc635"].ToString());
                    nameValue.Add("公务员超限补助部分", drYB["ykc636"].ToString());
                    nameValue.Add("补充/补助保险等支付部分", drYB["ykc637"].ToString());
                    nameValue.Add("其他支付", drYB["ykc639"].ToString());
                    nameValue.Add("住院天数", drYB["akb063"].ToString());
                    nameValue.Add("自费原因", drYB["ykc666"].ToString());
                    nameValue.Add("统筹累计已支付", drYB["yka430"].ToString());
                    nameValue.Add("补充/补助医疗累计已支付", drYB["yka431"].ToString());
                    nameValue.Add("公务员补助累计已支付", drYB["yka432"].ToString());
                    nameValue.Add("重大疾病/大病保险累计支付", drYB["yka433"].ToString());
                    nameValue.Add("其他累计支付", drYB["yka434"].ToString());
                    //处理明细
                    DataSet dataSource = new DataSet();
                    // Item rows are relabelled by ConvertResultDataTable_0709 and wrapped in a
                    // DataSet, the form the HTML helper takes.
                    dataSource.Tables.Add(ConvertResultDataTable_0709(result.Content2));
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.webData.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(nameValue, 4, dataSource);
                    });
                   
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        // On failure a no-data page replaces the view before the error is shown,
                        // so an earlier settlement never stays on screen.
                        this.m_objViewer.webData.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "无数据");
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                    
                }
            }, null, "", "系统处理中，请稍候...");
            
        }
        //处理0709的数据
        private DataTable ConvertResultDataTable_0709(DataTable dtSource)
        {
            // Builds a new table of 15 columns with display headers. Columns added by name alone
            // are typed as string, so every service value is kept as text.
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("顺序号");
            dtResult.Columns.Add("医院费用序列号");
            dtResult.Columns.Add("大类名称");
            dtResult.Columns.Add("监控使用标志");
            dtResult.Columns.Add("医疗机构三个目录编码");
            dtResult.Columns.Add("医疗机构三个目录名称");
            dtResult.Columns.Add("医疗费总额");
            dtResult.Columns.Add("自付比例");
            dtResult.Columns.Add("自付金额");
            dtResult.Columns.Add("本次就诊政策范围外个人自费金额");
            dtResult.Columns.Add("本次就诊政策范围内个人自付金额");
            dtResult.Columns.Add("允许报销部分");
            dtResult.Columns.Add("收费项目等级");
            dtResult.Columns.Add("数量");
            dtResult.Columns.Add("单价");
            // A null or empty source gives a table with all 15 headers and no rows.
            if (!dtSource.isNullOrEmpty())
            {
                foreach (DataRow dr in dtSource.Rows)
                {
                    DataRow drItem = dtResult.NewRow();
                    drItem["顺序号"] = dr["seqno"].ToString();
                    drItem["医院费用序列号"] = dr["ykc610"].ToString();
                    drItem["大类名称"] = dr["yka112"].ToString();
                    // aka185 "0" shows as 否 and "1" as 是. Any other value, including an empty one,
                    // is copied unchanged.
                    if (dr["aka185"].ToString() == "0")
                        drItem["监控使用标志"] ="否";
                    else if(dr["aka185"].ToString()=="1")
                        drItem["监控使用标志"] = "是";
                    else
                        drItem["监控使用标志"] = dr["aka185"].ToString();
                    drItem["医疗机构三个目录编码"] = dr["ake005"].ToString();
                    drItem["医疗机构三个目录名称"] = dr["ake006"].ToString();
                    drItem["医疗费总额"] = dr["akc264"].ToString();
                    drItem["自付比例"] = dr["aka069"].ToString();
                    drItem["自付金额"] = dr["akc228"].ToString();
                    drItem["本次就诊政策范围外个人自费金额"] = dr["akc253"].ToString();
                    drItem["本次就诊政策范围内个人自付金额"] = dr["akc254"].ToString();
                    drItem["允许报销部分"] = dr["yka319"].ToString();
                    drItem["收费项目等级"] = dr["aka065"].ToString();
                    drItem["数量"] = dr["akc226"].ToString();
                    drItem["单价"] = dr["akc225"].ToString();
                    dtResult.Rows.Add(drItem);
                }
            }
            return dtResult;
        }
        #endregion
        #region 医保帮助类

        /// <summary>
        /// Translates a code through the JSXMFL dictionary matched for the current hjalriria. The
        /// table is fetched on first use and cached in m_YBYKA111.
        /// </summary>
        private string m_mthConvert_YKA111(string p_strCode)
        {
            if (this.m_YBYKA111.isNullOrEmpty())
            {
                // The value of system parameter "1000" for the logged-in hjalriria id is what the
                // dictionary match is keyed on.
                String strHjalririaID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                //清单费用类别
                m_objDomain.m_lngMatchedYBDic(strHjalririaID, "JSXMFL", out this.m_YBYKA111);
                // An empty load returns "" and leaves the cache empty, so the next call tries the
                // load again.
                if (this.m_YBYKA111.isNullOrEmpty())
                {
                    return "";
                }
            }
            DataRow[] foundRows;
            // Single quotes are doubled for DataTable.Select filter syntax, so a code such as a'b
            // becomes a''b and matches literally instead of breaking the expression. A null code
            // is treated as empty.
            foundRows = this.m_YBYKA111.Select("ybcode='" + (p_strCode ?? "").Replace("'", "''") + "'");
            if (foundRows != null && foundRows.Length > 0)
            {
                // When several rows match, the first one's ybname is returned. No match returns an
                // empty string.
                return foundRows[0]["ybname"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Same lazy lookup over the ZJLX dictionary, cached in m_dtZJLX. It matches on
        /// insdeptcode_vchr and returns insdeptname_vchr, or "" when the load is empty or nothing
        /// matches.
        /// </summary>
        private string m_mthConvert_ZJLX(string p_strCode)
        {
            if (this.m_dtZJLX.isNullOrEmpty())
            {
                this.m_objDomain.m_lngGetYBDicInfo("ZJLX", out this.m_dtZJLX);
                if (m_dtZJLX.isNullOrEmpty())
                {
                    return "";
                }
            }
            DataRow[] foundRows;
            // Quotes are doubled and null is treated as empty, as in m_mthConvert_YKA111.
            foundRows = this.m_dtZJLX.Select("insdeptcode_vchr='" + (p_strCode ?? "").Replace("'", "''") + "'");
            if (foundRows != null && foundRows.Length > 0)
            {
                return foundRows[0]["insdeptname_vchr"].ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion
        #region 参保地定点机构信息查询【2.3.11】
        public void m_mthGetData_0711()
        {
            // Pages through the institution listing for the insured place chosen in cboCBD. The
            // request is built before the waiting form starts.
            SYDYB0711_vo vo0711 = new SYDYB0711_vo();
            vo0711.sign = ""; 
            vo0711.transid = "";
            vo0711.aab299 = HjalririaConfig.aab299;
            // The insured place is read from cboCBD here, on the calling thread, before the work
            // lambda runs.
            vo0711.aab301 = this.m_objViewer.cboCBD.SelectedItemValue;
            vo0711.startrow = "0";
            // intSumRow and dtResult are captured by the lambda. intSumRow starts at 0, so the
            // loop runs at least once, and its bound widens after the first answer's totalrow is
            // read.
            int intSumRow = 0;
            DataTable dtResult = null;
            WaittingUI.WaittingForWork(o =>
            {
                // Each pass asks for the rows after those already held. With a totalrow of 250 and
                // pages of 100, the passes send startrow 0, 100 and 200 and stop once 250 rows are
                // held. The bound i <= intSumRow caps the calls at totalrow plus one.
                for (int i = 0; i <= intSumRow; i++)
                {
                    vo0711.startrow = dtResult.isNullOrEmpty() ? "0" : dtResult.Rows.Count.ToString();
                    var result = WebServiceHelper.Invoke(vo0711, "output", "detail");
                    if (result.IsSuccess)
                    {
                        // totalrow is read again from every answer's first header row, so the
                        // latest value decides when paging ends.
                        intSumRow = clsPublic.m_decConvertObjToInt(result.Content1.Rows[0]["totalrow"].ToString());
                        if (dtResult.isNullOrEmpty())
                            dtResult = result.Content2;
                        else
                            dtResult.Merge(result.Content2);
                        // Paging stops on an empty page, or once the merged count reaches or
                        // passes totalrow.
                        if (result.Content2.isNullOrEmpty() || dtResult.Rows.Count >= intSumRow)
                            break;
                    }
                    else
                    {
                        this.m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn(result.ErrorMessage);
                        });
                        // On error the loop ends, and the rows gathered so far are still bound
                        // below.
                        break;
                    }

                }
                this.m_objViewer.RequireUIThread(() =>
                {
                    this.m_objViewer.dgvResult.DataSource = dtResult;
                });
            }, null,"", "正在调用接口查询参保地定点情况信息，请稍候...");
            
        }
        #endregion
        #region 长期异地就医人员情况备案【2.3.12】
        public void m_mthGetData_0712(DataRow dr)
        {
            // Same paging loop as m_mthGetData_0711, but the request is built from the selected
            // row, which must carry aab301, aac002, aac043 and aac044.
            SYDYB0712_vo vo0712 = new SYDYB0712_vo();
            vo0712.sign = "";
            vo0712.transid = "";//交易(时间)流水号
            vo0712.aab299 = HjalririaConfig.aab299;
            vo0712.aab301 = dr["aab301"].ToString();
            vo0712.aac002 = dr["aac002"].ToString();
            vo0712.aac043 = dr["aac043"].ToString();
            vo0712.aac044 = dr["aac044"].ToString();
            vo0712.startrow = "0";
            int intSumRow = 0;
            DataTable dtResult = null;
            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i <= intSumRow; i++)
                {
                    // startrow is the count of rows already merged: "0" before the first page,
                    // then 100 after a first page of 100 rows.
                    vo0712.startrow = dtResult.isNullOrEmpty() ? "0" : dtResult.Rows.Count.ToString();
                    var result = WebServiceHelper.Invoke(vo0712, "output", "detail");
                    if (result.IsSuccess)
                    {
                        intSumRow = clsPublic.m_decConvertObjToInt(result.Content1.Rows[0]["totalrow"].ToString());
                        if (dtResult.isNullOrEmpty())
                            dtResult = result.Content2;
                        else
                            dtResult.Merge(result.Content2);
                        if (result.Content2.isNullOrEmpty() || dtResult.Rows.Count >= intSumRow)
                            break;
                    }
                    else
                    {
                        this.m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn(result.ErrorMessage);
                        });
                        break;
                    }

                }
                this.m_objViewer.RequireUIThread(() =>
                {
                    // Partial results are bound even when a later page fails.
                    this.m_objViewer.dgvResult.DataSource = dtResult;
                });
            },null, "", "正在调用接口查询长期异地就医备案情况信息，请稍候...");
           
        }
        #endregion
        #region 月度结算申报处理结果提取【2.2.1】
        /// <summary>
        /// The listing goes into dgvHISData. The audit note for a listed row is fetched separately
        /// and shown as HTML.
        /// </summary>
        public void m_mthGetData_0528()
        {
            // The listing request is built once and reused for every page. Only startrow changes
            // from page to page.
            SYDYB0528_vo vo0528 = new SYDYB0528_vo();
            vo0528.sign = "";
            vo0528.transid = "";//交易(时间)流水号 
            vo0528.aab299 = HjalririaConfig.aab299;
            vo0528.akb026 = HjalririaConfig.akb026;
            vo0528.akb021 = HjalririaConfig.akb021;
            // yzz060 gets the four-digit year from dtp0528. The "MM" format gives a two-digit
            // month, so March is sent as "03" in yzz061.
            vo0528.yzz060 = this.m_objViewer.dtp0528.Value.ToString("yyyy");
            vo0528.yzz061 = this.m_objViewer.dtp0528.Value.ToString("MM");
            vo0528.startrow = "0";
            int intSumRow = 0;
            DataTable dtResult = null;
            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i <= intSumRow; i++)
                {
                    // Same paging rule as m_mthGetData_0711: startrow is the number of rows merged
                    // so far, and the loop ends on an empty page or when totalrow is reached.
                    vo0528.startrow = dtResult.isNullOrEmpty() ? "0" : dtResult.Rows.Count.ToString();
                    var result = WebServiceHelper.Invoke(vo0528, "output", "detail");
                    if (result.IsSuccess)
                    {
                        intSumRow = clsPublic.m_decConvertObjToInt(result.Content1.Rows[0]["totalrow"].ToString());
                        if (dtResult.isNullOrEmpty())
                            dtResult = result.Content2;
                        else
                            dtResult.Merge(result.Content2);
                        if (result.Content2.isNullOrEmpty() || dtResult.Rows.Count >= intSumRow)
                            break;
                    }
                    else
                    {
                        this.m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn(result.ErrorMessage);
                        });
                        break;
                    }

                }
                this.m_objViewer.RequireUIThread(() =>
                {
                    // The listing goes to dgvHISData so its rows can be chosen for
                    // m_mthGetData_0529 through m_mthQueryData(DataRow).
                    this.m_objViewer.dgvHISData.DataSource = dtResult;
                });
            }, null, "", "正在调用接口提取月度结算申报处理结果，请稍候...");
            
            
        }
        #endregion
        #region 提取审核说明信息【2.2.1】
        public void m_mthGetData_0529(DataRow dr)
        {
            // Fetches the audit note for one row of the 0528 listing. The answer's header becomes
            // name-value pairs and its detail rows become a table, rendered together into webData.
            SYDYB0529_vo vo0529 = new SYDYB0529_vo();
            vo0529.sign = "";
            vo0529.transid = "";//交易(时间)流水号 
            vo0529.aab299 = HjalririaConfig.aab299;
            vo0529.akb026 = HjalririaConfig.akb026;
            vo0529.akb021 = HjalririaConfig.akb021;
            // Year and month are read again from dtp0528, so the picker must still hold the
            // listing's period when a row is queried.
            vo0529.yzz060 = this.m_objViewer.dtp0528.Value.ToString("yyyy");
            vo0529.yzz061 = this.m_objViewer.dtp0528.Value.ToString("MM"); ;
            // The row must carry aac002, aac043, aac044 and ykc618, which identify the settlement.
            vo0529.aac002 = dr["aac002"].ToString();
            vo0529.aac043 = dr["aac043"].ToString();
            vo0529.aac044 = dr["aac044"].ToString();
            vo0529.ykc618 = dr["ykc618"].ToString();
            vo0529.startrow = "0";
            int intSumRow = 0;
            DataTable dtResult = null;
            // Holds the header row of the latest successful answer. It stays null until a call
            // succeeds.
            DataRow m_drPayInfo = null;
            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i <= intSumRow; i++)
                {
                    vo0529.startrow = dtResult.isNullOrEmpty() ? "0" : dtResult.Rows.Count.ToString();
                    var result = WebServiceHelper.Invoke(vo0529, "output", "detail");
                    if (result.IsSuccess)
                    {
                        // Each page overwrites m_drPayInfo, so the header shown comes from the
                        // last page fetched.
                        m_drPayInfo = result.Content1.Rows[0];
                        intSumRow = clsPublic.m_decConvertObjToInt(m_drPayInfo["totalrow"].ToString());
                        if (dtResult.isNullOrEmpty())
                            dtResult = result.Content2;
                        else
                            dtResult.Merge(result.Content2);
                        if (result.Content2.isNullOrEmpty() || dtResult.Rows.Count >= intSumRow)
                            break;
                    }
                    else
                    {
                        this.m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn(result.ErrorMessage);
                        });
                        // This uses return rather than break: the rendering step below reads
                        // m_drPayInfo, which is still null if the first call fails. After a
                        // failure on a later page, nothing is rendered either.
                        return;
                    }

                }
                this.m_objViewer.RequireUIThread(() =>
                {
                    // Header fields appear in insertion order. dtResult goes into the DataSet as
                    // returned, with no relabelling like ConvertResultDataTable_0709 applies for
                    // 0709.
                    NameValueCollection nameValue = new NameValueCollection();
                    nameValue.Add("行政区划代码（参保地）", m_drPayInfo["aab301"].ToString());
                    nameValue.Add("就诊登记号", m_drPayInfo["ykc700"].ToString());
                    nameValue.Add("主要费用结算方式", m_drPayInfo["aka105"].ToString());
                    nameValue.Add("审核结果", m_drPayInfo["yzz022"].ToString());
                    nameValue.Add("对医疗机构审核扣款金额", m_drPayInfo["akc265"].ToString());
                    nameValue.Add("审核意见", m_drPayInfo["yzz024"].ToString());
                    nameValue.Add("责任认定", m_drPayInfo["yzz080"].ToString());
                    nameValue.Add("审核支付结果明细笔数", m_drPayInfo["yzz027"].ToString());
                    DataSet dataSource = new DataSet();
                    dataSource.Tables.Add(dtResult);
                    this.m_objViewer.webData.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(nameValue, 2, dataSource);
                });

            }, null, "", "正在调用接口提取审核说明信息，请稍候...");
            
        }
        #endregion
    }
}
