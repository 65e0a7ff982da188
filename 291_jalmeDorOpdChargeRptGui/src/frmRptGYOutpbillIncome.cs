/*
 * Runs a report form with four report choices. The host first calls m_mthShow or
 * m_mthShowByEmployee with "reportId#groupIds" pairs, which fill four slots, one per radio button.
 * Checking a radio button picks the DataWindow layout the base form loads. The query button checks
 * the dates, takes the checked button's slot, and passes the selected hospital value, show type,
 * report id, group list and time range to the clsContrlRptTotal_gy controller built in
 * CreateController. Until a show method fills them, every slot holds an empty string.
 */
using System;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Rpt.Gui;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmRptGYOutpbillIncome : frmDataWindowReportBase
    {
        private Transaction m_objTransation;
        public string m_strParam1152;  //是否使用中间库显示报表 0 否;1 是//	
        /// <summary>
        /// Slot 1 of 4; slot N is used when radBtn_N is checked in btnQuery_Click.
        /// </summary>
        private string m_strRptID1=string.Empty;//报表类型id
        private string m_strRptID2=string.Empty;//报表类型id
        private string m_strRptID3=string.Empty;//报表类型id
        private string m_strRptID4=string.Empty;//报表类型id

        private string str_parmval = "";
        /// <summary>
        /// Raw group text as passed in, with '*' separating ids.
        /// </summary>
        private string m_strgroupid1 = string.Empty;//统计分类1
        private string m_strgroupid2 = string.Empty;//统计分类2
        private string m_strgroupid3 = string.Empty;//统计分类3
        private string m_strgroupid4 = string.Empty;//统计分类4

        /// <summary>
        /// The same group text after '*' is replaced by "','"; these are what the controller
        /// receives.
        /// </summary>
        private string m_groupid1 = string.Empty;//统计分类1
        private string m_groupid2 = string.Empty;//统计分类2
        private string m_groupid3 = string.Empty;//统计分类3
        private string m_groupid4 = string.Empty;//统计分类4

        public frmRptGYOutpbillIncome()
        {
            m_strParam1152 = "0";
            InitializeComponent();
            // The setting is read for the current hospital id, so it overwrites the "0" set above;
            // BlpalyByWebBrowser is true only when the value is exactly "1".
            m_strParam1152 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            BlpalyByWebBrowser = (m_strParam1152 == "1");
        }

        #region 事件处理
        /// <summary>
        /// 点击查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //时间验证
            if (!clsOpdPublic.m_blnCheckDateRange(str_parmval, this.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd 00:00:00"), this.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd 00:00:00")))
            {
                // The first check compares date parts only (both times forced to midnight) and
                // also passes the raw menu parameter string.
                return;
            }
            // This call runs before the begin/end order check below, so it runs even when that
            // check later stops the query.
            clsRptGYOutpbillIncome m_objProxy = new clsRptGYOutpbillIncome();
            m_objProxy.m_mthShowChargeNoBalance(this.ctlHjalririaSelected1.SelectedValue.ToString(), m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd HH:mm:ss"), m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            string reportid = m_strRptID1;
            string strShowType= string.Empty; //显示类型
            string strgroup = string.Empty;//统计分类
            // If no button is checked, reportid stays slot 1 while strgroup and strShowType stay
            // empty.
            if (this.radBtn_1.Checked)
            {
                reportid = m_strRptID1;
                strgroup = m_groupid1;
                strShowType = "1";
            }
            else if (this.radBtn_2.Checked)
            {
                reportid = m_strRptID2;
                strgroup = m_groupid2;
                strShowType = "2";
            }
            else if (this.radBtn_3.Checked)
            {
                reportid = m_strRptID3;
                strgroup = m_groupid3;
                strShowType = "3";
            }
            else if (this.radBtn_4.Checked)
            {
                reportid = m_strRptID4;
                strgroup = m_groupid4;
                strShowType = "4";
            }
            string begin = m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string end = m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // The formatted strings are parsed back to DateTime, so the comparison uses whole
            // seconds; e.g. equal begin and end pass.
            if ((Convert.ToDateTime(begin)) > (Convert.ToDateTime(end)))
            {
                MessageBox.Show("开始日期不能大于结束日期。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ((clsContrlRptTotal_gy)objController).m_mthDepttotalQuery(this.ctlHjalririaSelected1.SelectedValue.ToString(), this.DataWindowControl, strShowType, reportid, strgroup, begin, end, m_objTransation);
        }
        #endregion

        #region 方法处理
        /// <summary>
        /// btnQuery_Click and m_mthShowByEmployee cast objController to clsContrlRptTotal_gy, so
        /// the type created here must stay in step with those casts.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsContrlRptTotal_gy();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 菜单打开执行的方法
        /// </summary>
        /// <param name="ParmVal"></param>
        public void m_mthShow(String ParmVal)
        {
            // Kept for the date-range check in btnQuery_Click.
            str_parmval = ParmVal;
            string[] strArray = ParmVal.Split(';');
            // Segments 0–3 map to slots 1–4, and each must contain '#'. With fewer than four
            // segments the slots keep their earlier values. Extra segments are ignored.
            if (strArray.Length >= 4)
            {
                m_strRptID1 = strArray[0].Split('#')[0];
                m_strgroupid1 = strArray[0].Split('#')[1];
                m_strRptID2 = strArray[1].Split('#')[0];
                m_strgroupid2 = strArray[1].Split('#')[1];
                m_strRptID3 = strArray[2].Split('#')[0];
                m_strgroupid3 = strArray[2].Split('#')[1];
                m_strRptID4 = strArray[3].Split('#')[0];
                m_strgroupid4 = strArray[3].Split('#')[1];
            }
            // Example: "01*02*05" becomes "01','02','05".
            m_groupid1 = m_strgroupid1.Replace("*", "','");
            m_groupid2 = m_strgroupid2.Replace("*", "','");
            m_groupid3 = m_strgroupid3.Replace("*", "','");
            m_groupid4 = m_strgroupid4.Replace("*", "','");
            this.Show();
        }
        

        /// <summary>
        /// Each argument is one "reportId#groupIds" pair for slots 1 to 4 in order. Unlike
        /// m_mthShow, this method does not set str_parmval.
        /// </summary>
        public void m_mthShowByEmployee(String parm1,String parm2,String parm3,String parm4)
        {
            string[] strArray = null;
            try
            {

                // If any step throws, slots filled before the failure keep their new values, later
                // slots keep their old ones, and the controller lookup is skipped.
                strArray = parm1.Split('#');
                m_strRptID1 = strArray[0];
                m_strgroupid1 = strArray[1];
                m_groupid1 = m_strgroupid1.Replace("*", "','");

                strArray = parm2.Split('#');
                m_strRptID2 = strArray[0];
                m_strgroupid2 = strArray[1];
                m_groupid2 = m_strgroupid2.Replace("*", "','");

                strArray = parm3.Split('#');
                m_strRptID3 = strArray[0];
                m_strgroupid3 = strArray[1];
                m_groupid3 = m_strgroupid3.Replace("*", "','");

                strArray = parm4.Split('#');
                m_strRptID4 = strArray[0];
                m_strgroupid4 = strArray[1];
                m_groupid4 = m_strgroupid4.Replace("*", "','");

                ((clsContrlRptTotal_gy)objController).m_mthGetDeptEmp(LoginInfo.m_strEmpID);
            }
            catch (Exception err)
            {
                // The form is still shown after the message, with whatever slots were filled.
                MessageBox.Show(err.Message + "\r\n\r\n参数格式不正确，请检查打开参数","系统提示");
            }
            this.Show();
        }
        #endregion

        /// <summary>
        /// The default layout matches radBtn_1, which the designer leaves checked, because no
        /// CheckedChanged event has run yet.
        /// </summary>
        private void frmRptGYOutpbillIncome_Load(object sender, EventArgs e)
        {
            this.ctlHjalririaSelected1.m_mthInit();
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = "d_chargedepttodept";
            // Begin is today at midnight and end is the current time. Both are built by formatting
            // to text and parsing back with Convert.ToDateTime.
            m_dateTimePickerBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒");
            m_dateTimePickerEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒"));
        }

        /// <summary>
        /// All four buttons share this handler. Switching fires it once for the button being
        /// unchecked and once for the one being checked, and the chain reads only the final Checked
        /// state.
        /// </summary>
        private void radBtn_CheckedChanged(object sender, EventArgs e)
        {
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            if (this.radBtn_1.Checked)
            {
                DataWindowObject = "d_chargedepttodept";
            }
            else if (this.radBtn_2.Checked)
            {
                // The _hy layout is used only when system parameter "1006" for the current
                // hospital, trimmed, equals "00002" exactly.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim().CompareTo("00002") == 0)
                { DataWindowObject = "d_chargedeptincome_hy"; }
                else
                    DataWindowObject = "d_chargedeptincome";
            }
            else if (this.radBtn_3.Checked)
            {
                 // Layouts 3 and 4 share d_chargedeptdocotr unless the hjalriria is ldel.
                 if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ldel)
                {
                    DataWindowObject = "d_chargedeptincome_sollavio";
                }
                else 
                {
                 DataWindowObject = "d_chargedeptdocotr";
             }
            }
            else if (this.radBtn_4.Checked)
            {
                 // Mirrors the radBtn_3 branch, with the _sollavio layout variant for the doctor
                 // report.
                 if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ldel)
                {
                    DataWindowObject = "d_chargedeptdocotr_sollavio";
                }
                 else
                 {
                     DataWindowObject = "d_chargedeptdocotr";
                 }
            }
        }

    
        }
}
