/*
 * Shows a DataWindow report of card-number changes for one cashier, either still open or already
 * settled at day end, and carries out that settlement. m_mthInitView sets up the report; unless
 * MonitorFlag is set, it fixes the cashier to the logged-in user, and otherwise m_blnGetEmpIDName
 * turns the typed code into EmpID and EmpName. m_mthShowReport fills the report through
 * m_mthEmpDayReckoning, which also stores the change count in m_intCharCount, and enables btnReck
 * from that count. m_mthModCardReck compares that count with a fresh one, asks for confirmation,
 * settles through clsDcl_RptCardModifyReck, then reloads the history and the report.
 * Set_GUI_Apperance must run first, because every method uses the viewer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    /// 结帐模块控制器
    /// </summary>
    public class clsCtl_RptCardModifyReck : clsController_Base
    {
        public DateTime dteNoBegin;
        /// <summary>
        /// Set by Set_GUI_Apperance; every business method dereferences it, so that call must come
        /// first.
        /// </summary>
        frmRptCardModifyReck m_objViewer = null;
        clsDcl_RptCardModifyReck m_objDomain = null;
        private string _HjalririaName = "";
        /// <summary>
        /// m_mthInitView reads this flag to decide whether the operator code is locked, so it must
        /// be set before that call.
        /// </summary>
        internal bool MonitorFlag = false; //是否是监督员监控其他收款员的日结信息
        private string EmpID = "";
        private string EmpName = "";
        private string EmpCode = "";
        /// <summary>
        /// 检查修改其他收款员的日结信息时
        /// 检查日帐报表当前数据和已发生变化了的数据
        /// 如果发生变化了，则获取最新数据
        ///	1） 用全域变量来存储日帐报表当前数据的条数
        ///	2） 检查此时未结数据的数量
        ///	3） 如果此时未结数据的数量大于全域变量中参数，则提示用户，否则不做任何修改
        /// </summary>
        public int m_intCharCount = 0;
        public List<string> arrInvoNo = new List<string>();
        /// <summary>
        /// Starts true; m_mthModCardReck sets it false after a successful settlement, and later
        /// calls then skip the changed-count prompt.
        /// </summary>
        internal bool blnAllflag = true;

        public clsCtl_RptCardModifyReck()
        {
            m_objDomain = new clsDcl_RptCardModifyReck();
            // m_mthInitView builds the report title from this value, so a different name must be
            // assigned through HjalririaName before that call.
            _HjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmRptCardModifyReck)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

        }

        #region 属性
        /// <summary>
        /// 医院名
        /// </summary>
        public string HjalririaName
        {
            get { return _HjalririaName; }
            set { _HjalririaName = value; }
        }
        #endregion

        #region Business Method




        internal bool m_blnGetEmpIDName()
        {
            // Without monitoring, the EmpID and EmpName set in m_mthInitView are used unchanged
            // and the method returns true.
            if (MonitorFlag)
            {
                if (m_objViewer.txtOperCode.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请输入收款员工号。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    m_objViewer.txtOperCode.Focus();
                    return false;
                }
                // EmpCode holds the last code sent to the lookup, so an unchanged code reuses the
                // EmpID and EmpName already fetched and skips the service call.
                if (EmpCode != m_objViewer.txtOperCode.Text.Trim())
                {
                    EmpCode = m_objViewer.txtOperCode.Text.Trim();
                    long ret = m_objDomain.m_lngGetEmployee(EmpCode, out EmpID, out EmpName);
                    // A result of zero or less stops the caller without a message here; this
                    // includes the 0 returned when the service call throws.
                    if (ret <= 0)
                        return false;
                }
            }
            return true;

        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        internal void m_mthInitView()
        {
            m_objViewer.ExportButtonEnabled = false;
            m_objViewer.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.register");
            m_objViewer.DataWindowObject = "d_op_cardmodifyreck";

            DataWindowControl dwRep = m_objViewer.DataWindowControl;
            if (dwRep != null)
            {
                dwRep.InsertRow(0);
                dwRep.Modify("t_title.text = '" + HjalririaName + "卡号修改日结报表'");
                if (!MonitorFlag) //如果无监控功能,则不能输入其他需要监控的账户，默认为本人
                {
                    // The operator code box is locked to the login's employee number, and the ID
                    // and name come from the login, so m_blnGetEmpIDName never looks them up in
                    // this mode.
                    m_objViewer.txtOperCode.Enabled = false;
                    m_objViewer.txtOperCode.Text = m_objViewer.LoginInfo.m_strEmpNo;
                    EmpID = m_objViewer.LoginInfo.m_strEmpID;
                    EmpName = m_objViewer.LoginInfo.m_strEmpName;
                }
            }
        }
        /// <summary>
        /// 显示收款员日结信息
        /// </summary>
        /// <param name="EmpID">工号</param>
        /// <param name="dwRep">报表控件</param>
        public void m_mthEmpDayReckoning(string EmpID, string EmpName, bool IsRec, List<string> RecTimeArr, DataWindowControl dwRep)
        {
            DataTable dt = null;
            // All header texts and the count are cleared first, so a failed or empty query leaves
            // a blank report and m_intCharCount at 0, which makes m_mthShowReport disable btnReck.
            dwRep.Modify("t_customtime.text = ''");
            dwRep.Modify("modempname.text = ''");
            dwRep.Modify("modnum.text = ''");
            dwRep.Modify("recempname.text = ''");
            dwRep.Modify("recdate.text = ''");
            m_intCharCount = 0;
            try
            {
                long lngRec = m_objDomain.m_lngGetModCardDayReckoning(m_objViewer.LoginInfo.m_strHjalririaId, EmpID, IsRec, RecTimeArr, out dt);
                if (lngRec > 0 && dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    dwRep.Modify("modempname.text = '" + row["modempname"].ToString().Trim() + "'");
                    dwRep.Modify("modnum.text = '" + row["modnum"].ToString().Trim() + "'");
                    dwRep.Modify("recempname.text = '" + row["recempname"].ToString().Trim() + "'");
                    if (IsRec)
                    {
                        // For a settled view, RecTimeArr must hold at least one time of ten or
                        // more characters; with the yyyy-MM-dd HH:mm:ss text built in
                        // m_mthModCardReck, the first ten characters are the date part.
                        dwRep.Modify("recdate.text = '" + RecTimeArr[0].ToString().Substring(0, 10) + "'");
                    }
                    // TryParse leaves the count at 0 when modnum is not a whole number;
                    // m_mthModCardReck later compares fresh counts against this value.
                    int.TryParse(row["modnum"].ToString().Trim(), out m_intCharCount);
                    //为了不显示空表
                    dwRep.SetRedrawOff();
                    dwRep.Reset();
                    dwRep.SetRedrawOn();
                    dwRep.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Redraw is switched back on here because an exception between SetRedrawOff and
                // SetRedrawOn would otherwise leave the control with redraw off.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                System.Windows.Forms.MessageBox.Show(ex.Message, "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 刷新历史记录
        /// </summary>
        internal void m_mthRefresh()
        {
            // The range runs from one second past midnight of the start date to 23:59:59 of the
            // end date, and it is passed to the service as text.
            string strBeginDate = m_objViewer.dteBegin.Value.ToString("yyyy-MM-dd") + " 00:00:01";
            string strEndDate = m_objViewer.dteEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            if (!m_blnGetEmpIDName())
                return;
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            DataTable dt = null;

            long lngRes = m_objDomain.m_lngGetModCardDayReckTime(m_objViewer.LoginInfo.m_strHjalririaId, EmpID, strBeginDate, strEndDate, out dt);
            if (lngRes > 0)
            {
                // Old rows are cleared only on success, so a failed call leaves the previous
                // history list showing.
                m_objViewer.dtHistory.Rows.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row gets a 1-based sequence number and the settlement time reformatted;
                    // for example, the third record is numbered "3".
                    object[] temp = { Convert.ToString(i + 1), Convert.ToDateTime(dt.Rows[i]["recdate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") };
                    m_objViewer.dtHistory.Rows.Add(temp);
                }
            }
            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
            // The no-records message needs a non-null empty table; when the call fails, dt may be
            // null and no message appears.
            if (dt != null && dt.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("在指定的时间段内，该收款员没有日帐记录。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
            }
        }


        internal void m_mthModCardReck()
        {
            int CharCount = 0;
            // CharCount is the current count from the service, while m_intCharCount is the count
            // from the last time the report was shown; for example, 3 shown and 5 now triggers the
            // prompt.
            long lng = m_objDomain.m_lngGetModCardReckCount(m_objViewer.LoginInfo.m_strHjalririaId, EmpID, out CharCount);
            if (lng > 0)
            {
                // 如果发生变化了，则获取最新数据   人数大于全局变量
                if (blnAllflag && CharCount > m_intCharCount)
                {
                    if (System.Windows.Forms.MessageBox.Show("(" + m_intCharCount.ToString() + ":" + CharCount.ToString() + ")未结数据已发生变化,是否获取最新数据?", "iCare提示", System.Windows.Forms.MessageBoxButtons.YesNo,
                     System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        blnAllflag = true;
                        // Answering Yes reloads the open report, which updates m_intCharCount and
                        // btnReck; either answer then falls through to the confirmation below, as
                        // does a failed count call.
                        m_mthShowReport(false, null);
                    }
                }
            }
            if (System.Windows.Forms.MessageBox.Show("日结数据将不能修改，请再次确认是否日结?", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                DataWindowControl rpControl = m_objViewer.DataWindowControl;
                if (rpControl == null)
                    return;
                // A time already in t_customtime becomes the settlement time and also moves
                // dteBegin to it; otherwise the current time from clsOpdPublic is formatted as
                // yyyy-MM-dd HH:mm:ss. Convert.ToDateTime throws on text it cannot parse.
                string CustomTime = rpControl.Describe("t_customtime.text");
                if (CustomTime.Trim() == "")
                {
                    CustomTime = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    m_objViewer.dteBegin.Value = Convert.ToDateTime(CustomTime);
                }
                long lngRes = m_objDomain.m_lngModCardDayReckoning(m_objViewer.LoginInfo.m_strHjalririaId, EmpID, CustomTime);
                if (lngRes > 0)
                {
                    // After a successful settlement the history is reloaded first, then the report
                    // is shown as settled at CustomTime; with IsRec true this leaves btnReck
                    // disabled.
                    m_mthRefresh();
                    List<string> strTime = new List<string>();
                    strTime.Add(CustomTime);
                    blnAllflag = false;
                    m_mthShowReport(true, strTime);
                    // recdate is set here whether or not the settled query returned rows, since
                    // m_mthEmpDayReckoning sets it only when it finds data.
                    rpControl.Modify("recdate.text = '" + CustomTime.Substring(0, 10) + "'");
                    m_objViewer.btnReck.Enabled = false;//不能重复日结
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("日结失败。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        internal void m_mthShowReport(bool IsRec, List<string> RecTimeArr)
        {
            // When the cashier code cannot be resolved, nothing is shown and btnReck keeps its
            // state.
            if (!m_blnGetEmpIDName())
                return;
            try
            {
                // The finally block hides the progress bar on every exit, including the
                // null-control return that happens before the bar is shown.
                DataWindowControl rpControl = m_objViewer.DataWindowControl;
                if (rpControl == null)
                    return;
                //打开进度条
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("信息查询进度", "正在统计费用信息，请稍候...");
                //构造日帐单据
                m_mthEmpDayReckoning(EmpID, EmpName, IsRec, RecTimeArr, rpControl);
                // Here CustomTime holds the count text, which is non-empty only for an open view
                // with a positive count; for example, IsRec false and modnum 4 give "4" and enable
                // btnReck, while any settled view gives "" and disables it.
                string CustomTime = (!IsRec && m_intCharCount > 0) ? m_intCharCount.ToString() : "";
                if (CustomTime == "")
                {
                    m_objViewer.btnReck.Enabled = false;//不能重复日结
                }
                else
                {
                    m_objViewer.btnReck.Enabled = true;
                }
            }
            finally
            {
                //关闭进度条
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
        #endregion

    }
}
