/*
 * Drives a month-end payment form: each public method reads the form's controls, calls a numbered
 * clsYBPublic routine inside Waitting.WaittingForWork with a please-wait message, and on a
 * positive return code binds the result to a grid or text box. Shared state lives on the form.
 * m_thMonthPay fills m_txtYS with a business number, which the undo, confirm, list and status
 * methods send back. m_thChargList stores a summed value in the form's strFZ, which m_thHISQuery
 * later writes into its first row. m_thYueComfirm sends whatever table the HIS grid currently
 * holds.
 */
using System;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 月结付款对象
    /// </summary>
    public class clsCtl_MonthPayment : clsController_Base
    {
        #region Private Members
        
        /// <summary>
        /// The only object used for the HIS-side query in m_thHISQuery; every other call goes
        /// through the static clsYBPublic.
        /// </summary>
        private clsDcl_YB objDomain;//接口处理类
        /// <summary>
        /// Replaced by a copy of the summary query result before its columns are renamed, so it
        /// keeps the raw column names.
        /// </summary>
        private DataTable dtHISTotal = new DataTable();//汇总数据
        private frmMonthPayment m_objViewer;

        #endregion

        #region 构造方法

        public clsCtl_MonthPayment()
        {
            // Created here, so it exists before the form is attached.
            objDomain = new clsDcl_YB();
        }


        /// <summary>
        /// 设置"窗体"和"窗体控制器"关联:
        /// 1.将"窗体"赋值给"窗口控制器"; 
        /// 2."窗口控制器"对"窗体"的事件处理; 
        /// 3."窗体"对应的"业务域"
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other form type; every method below
            // depends on m_objViewer being set here.
            this.m_objViewer = (frmMonthPayment)frmMDI_Child_Base_in;
        }
        #endregion 
   
        #region 公共方法


        /// <summary>
        /// 加载
        /// </summary>
        public void m_thLoad()
        {
            // Initialization runs before any other clsYBPublic call made from this form.
            clsYBPublic.m_lngInitialize();
            this.m_objViewer.cboDetailType.SelectedIndex = 0;
            // Moves the start date to the first day of timeRQ's month; for the 15th, AddDays(1 -
            // 15) steps back 14 days to the 1st.
            this.m_objViewer.timeRQ_S.Value = this.m_objViewer.timeRQ.Value.AddDays(
                1 - this.m_objViewer.timeRQ.Value.Day);
        }

        /// <summary>
        /// 明细查询
        /// </summary>
        public void m_thQueryDetail()
        {
            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                DataTable dt = new DataTable();
                // The category code is the text before the first "-" in the combo item, so "A-B"
                // yields "A".
                int intIndex = m_objViewer.cboDetailType.Text.IndexOf("-");
                string strLB = m_objViewer.cboDetailType.Text.Substring(0, intIndex);
                // The bounds are yyyyMMddHHmmss strings that cover whole days, from 000000 on the
                // start day to 235959 on the stop day. A non-positive return leaves the grid
                // unchanged.
                if (clsYBPublic.m_lngFun4020(m_objViewer.m_timeStart.Value.ToString("yyyyMMdd") + "000000", m_objViewer.m_timeStop.Value.ToString("yyyyMMdd") + "235959",
                    strLB, out dt) > 0)
                {
                    m_objViewer.m_gridDetail.DataSource = dt;
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }

        /// <summary>
        /// HIS数据查询(月结算完成数据查询)注意;
        /// </summary>
        public void m_thHISQuery(bool IsDetail = false)
        {
            //1、交接类别
            Int32 lb = this.m_objViewer.cmbTJLB.SelectedIndex;

            //3、查询日期
            DateTime dtTo = this.m_objViewer.timeRQ.Value;

            DataTable dtHISDetail = new DataTable();

            // Passes the combo's SelectedIndex as the category, not a code parsed from its text as
            // the other methods do.
            this.objDomain.m_lngGetChargeTotal(
                this.m_objViewer.timeRQ_S.Value, dtTo, lb, IsDetail, out dtHISDetail);
            // An empty result returns early, leaving the grid and dtHISTotal as they were.
            if (dtHISDetail.Rows.Count == 0)
            {
                return;
            }

            #region 汇总

            if (!IsDetail)
            {
                dtHISTotal = new DataTable();
                if (dtHISDetail.Rows.Count > 0)
                {
                    // For a summary query, the first row's DEJSFZ is overwritten with the value
                    // m_thChargList left in strFZ. An empty strFZ goes through
                    // clsCommon.ConvertObjToDecimal.
                    dtHISDetail.Rows[0]["DEJSFZ"] = clsCommon.ConvertObjToDecimal(this.m_objViewer.strFZ);
                }

                // The copy is taken before the renames below, so dtHISTotal still has the source
                // column names.
                dtHISTotal = dtHISDetail.Copy();//汇总数据
            }
            #endregion

            // These four columns are renamed only when the query returns them, which depends on
            // the detail or summary mode.
            if (dtHISDetail.Columns.Contains("lastname_vchr")) { dtHISDetail.Columns["lastname_vchr"].ColumnName = "姓名"; }
            if (dtHISDetail.Columns.Contains("jsywh")) { dtHISDetail.Columns["jsywh"].ColumnName = "结算业务号"; }
            if (dtHISDetail.Columns.Contains("jzjlh")) { dtHISDetail.Columns["jzjlh"].ColumnName = "就诊记录号";}
            if (dtHISDetail.Columns.Contains("operatime_dat")) { dtHISDetail.Columns["operatime_dat"].ColumnName = "结算时间"; }
            // These ten renames have no Contains guard, so the query result must include every one
            // of these columns.
            dtHISDetail.Columns["YLFYZE"].ColumnName = "医疗费用总额";
            dtHISDetail.Columns["GRZHZFJE"].ColumnName = "个帐";
            dtHISDetail.Columns["GRZFJE"].ColumnName = "个人自付";
            dtHISDetail.Columns["ZFEIJE"].ColumnName = "个人自费";
            dtHISDetail.Columns["TCZFJE"].ColumnName = "统筹支付";
            dtHISDetail.Columns["BCYLTCZF"].ColumnName = "补充医疗统筹支付";
            dtHISDetail.Columns["GWYTCJE"].ColumnName = "公务员补助";
            dtHISDetail.Columns["DBTCZF"].ColumnName = "大病统筹支付";
            dtHISDetail.Columns["ZYTS"].ColumnName = "住院天数";
            dtHISDetail.Columns["DEJSFZ"].ColumnName = "定额结算分值";

            // The grid now holds the renamed table, and m_thYueComfirm later reads it back from
            // DataSource.
            this.m_objViewer.m_gridHisInfo.DataSource = dtHISDetail;
        }

        /// <summary>
        /// 月结交易
        /// </summary>
        public void m_thMonthPay()
        {
            //1, 交接类别
            int intIndex = this.m_objViewer.cmbTJLB.Text.IndexOf("-");
            // Unlike m_thHISQuery, the category here is the code before "-" in the combo text.
            string strLB = this.m_objViewer.cmbTJLB.Text.Substring(0, intIndex);

            //2、日期时间
            string strRQ = this.m_objViewer.timeRQ.Value.ToString("yyyyMMdd");

            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                string strYS = string.Empty;
                // On success the returned business number goes into m_txtYS, which the undo,
                // confirm, list and status methods then read.
                if (clsYBPublic.m_lngFun2201(strLB, strRQ, out strYS) > 0)
                {
                    UtilTools.ShowWarn("查询完成");
                    this.m_objViewer.m_txtYS.Text = strYS;
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }

        /// <summary>
        /// 月结交易取消
        /// </summary>
        public void m_thUndoMonthPay()
        {
            // The business number must be present, so m_thMonthPay or manual entry comes first.
            if (string.IsNullOrEmpty(this.m_objViewer.m_txtYS.Text))
            {
                UtilTools.ShowWarn("交接业务号为空");
                return;
            }

            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                if (clsYBPublic.m_lngFun2204(this.m_objViewer.m_txtYS.Text) > 0)
                {
                    UtilTools.ShowWarn("取消成功");
                    // Clearing the box blocks the other business-number methods until a new number
                    // is entered or fetched.
                    this.m_objViewer.m_txtYS.Text = "";
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }


        /// <summary>
        /// 月结交易确认
        /// </summary>
        public void m_thYueComfirm() 
        {
            // The table is read from the grid before the wait call, so it is whatever m_thHISQuery
            // or another binding last set, with its display column names.
            DataTable dt = (DataTable)this.m_objViewer.m_gridHisInfo.DataSource;
            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                // A missing or empty table shows a warning and makes no interface call. The
                // business number is not checked here.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    UtilTools.ShowWarn("未查到对应的HIS数据");
                    return;
                }

                // The business number and the grid table are sent together.
                if (clsYBPublic.m_lngFun2205(this.m_objViewer.m_txtYS.Text, dt) > 0)
                {
                    UtilTools.ShowWarn("月结确认成功");
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }

        /// <summary>
        /// 月结交易确认取消
        /// </summary>
        public void m_thYueComfirmUndo()
        {
            if (string.IsNullOrEmpty(this.m_objViewer.m_txtYS.Text))
            {
                UtilTools.ShowWarn("交接业务号为空");
                return;
            }
            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                // Unlike m_thUndoMonthPay, a successful call leaves m_txtYS in place.
                if (clsYBPublic.m_lngFun2208(this.m_objViewer.m_txtYS.Text) > 0)
                {
                    UtilTools.ShowWarn("月结确认取消成功");
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }

        /// <summary>
        /// 明细
        /// </summary>
        public void m_thChargList()
        {
            if (string.IsNullOrEmpty(this.m_objViewer.m_txtYS.Text))
            {
                UtilTools.ShowWarn("交接业务号为空");
                return;
            }

            // The category code is taken from the combo text, as in m_thMonthPay.
            int intIndex = this.m_objViewer.cmbTJLB.Text.IndexOf("-");
            string strLB = this.m_objViewer.cmbTJLB.Text.Substring(0, intIndex);

            DataTable dtChargeList = new DataTable();
            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                long res = clsYBPublic.m_lngFun2202(this.m_objViewer.m_txtYS.Text, strLB, out dtChargeList);
                // strFZ is cleared before the result is checked, so a failed call leaves it empty
                // for the next m_thHISQuery.
                m_objViewer.strFZ = string.Empty;
                if (res > 0)
                {
                    object objFZ = null;
                    this.m_objViewer.m_gridChargeInfo.DataSource = dtChargeList;
                    if (dtChargeList.Rows.Count > 0 && dtChargeList.Columns.Contains("定额结算分值"))
                    {
                        // Compute sums the column over all rows; values 1.5 and 2 give 3.5, which
                        // is stored as text in strFZ.
                        objFZ = dtChargeList.Compute("sum(定额结算分值)", null);
                        m_objViewer.strFZ = objFZ.ToString();
                    }
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }

        /// <summary>
        /// 月结交易状态查询
        /// </summary>
        public void m_thYueStatus()
        {
            if (string.IsNullOrEmpty(this.m_objViewer.m_txtYS.Text))
            {
                UtilTools.ShowWarn("交接业务号为空");
                return;
            }

            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                string strStatus = string.Empty;
                if (clsYBPublic.m_lngFun2207(this.m_objViewer.m_txtYS.Text, out strStatus) > 0)
                {
                    string strMessage = string.Empty;
                    // Codes "1" to "4" map to messages. Any other code leaves strMessage empty,
                    // which clears txtStatus.
                    switch (strStatus)
                    {
                        case "1":
                            strMessage = "医院未数据确认";
                            break;
                        case "2":
                            strMessage = "医院已数据确认，社保未审核";
                            break;
                        case "3":
                            strMessage = "社保已审核";
                            break;
                        case "4":
                            strMessage = "社保已制拨款报表";
                            break;
                    }
                    this.m_objViewer.txtStatus.Text = strMessage;
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }

        /// <summary>
        /// 月结交易备案但三方对账查询
        /// </summary>
        public void m_thYeWuNoQuery()
        {
            DataTable dt = new DataTable();
            Waitting.WaittingForWork((System.Action<Waitting.WaittingForWorkObject>)delegate(Waitting.WaittingForWorkObject o)
            {
                // Uses the same month range as m_thHISQuery, from timeRQ_S to timeRQ, passed as
                // DateTime values.
                if (clsYBPublic.m_lngFun4007(this.m_objViewer.timeRQ_S.Value, this.m_objViewer.timeRQ.Value, out dt) > 0)
                {
                    // Binds to m_gridChargeInfo, replacing any list that m_thChargList bound
                    // there.
                    this.m_objViewer.m_gridChargeInfo.DataSource = dt;
                }
            }, null, "正在调用接口，请稍后...", this.m_objViewer);
        }
    }
    #endregion 公共方法

}
