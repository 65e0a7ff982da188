/*
 * Runs an appointment query form: the date range, period, expert, patient card and status filters
 * feed btnQuery_Click, which calls objDomain.m_lngQryReserve and fills the list view with one item
 * per returned row, each tagged with its DataRow. Load sets the per-hjalriria flags (time limits,
 * card reader, new platform) that Shown, the query and the actions later read, and Shown runs the
 * first query. In register mode, a double-click or Enter on a row checks its status and time
 * window, builds an clsAppointment_VO and closes the form with OK. Cancelling, import, export and
 * the serial card reader (a BackgroundWorker that marshals back with Invoke) all work on the same
 * list and its tagged rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    public partial class frmAppointmentQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// True only for MitaVel, set in Load. It limits the query by time and switches on the
        /// time-window check when a number is taken.
        /// </summary>
        private bool m_blnIsLimitReserveTime = false;

        /// <summary>
        /// Write-only entry point for a caller to preset the card box. A null or empty value is
        /// ignored, so the box keeps its previous text. Any other value is normalised by
        /// clsPatientCardTool.m_strGetPatientCard before it is shown. Setting Text raises
        /// TextChanged, so once the normalised text reaches MaxLength a query runs right away.
        /// </summary>
        public string PatientCard
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    txtPatientCard.Text = clsPatientCardTool.m_strGetPatientCard(value);
                }
            }
        }
        /// <summary>
        /// Every query passes this to m_lngQryReserve as the ID-card filter. The form never assigns
        /// it, so whatever the caller sets stays in force for every query.
        /// </summary>
        public string PatientIDCard = string.Empty;
        /// <summary>
        /// Used only when a number is taken for a new-platform row whose card id is "0". When it is
        /// non-empty it is used as the patient identifier, and the domain lookup by the row's ID
        /// card is skipped.
        /// </summary>
        public string PatientIDforReturn = string.Empty;

        private DataTable dtbReserveAll = null;
        //时间段是否默认为全部，在destops中点击首页预约时默认为全部
        private bool m_blnPeriodDefaultAll = false;

        /// <summary>
        /// Stored for Shown, which reads it only when IsReserveRegister has been set.
        /// </summary>
        public bool PeriodDefaultAll
        {
            set
            {
                m_blnPeriodDefaultAll = value;
            }
        }

        //是否启用读加身证，读诊疗卡的功能
        private bool m_blnIsEnableReadCard = false;

       
        //ReserveIsEnabled是否启用门户入口下预约功
        public bool ReserveEnabled
        {
            // Which value the reserve button ends up with depends on m_blnUseNewPlanReserve, which
            // Load sets. The setter must therefore run after Load, as Shown does. On the new
            // platform, only QuaneTix without the Zalranex derive version follows the requested
            // value, and every other site hides the button. Without the new platform, the button
            // follows the value directly.
            set
            {
                //启用预约入口并且使用新预约平台功能
                if (m_blnUseNewPlanReserve)
                {
                    //指定院区特殊化
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.QuaneTix &&
                         !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Zalranex))
                    {
                        btnReserve.Visible = value;
                    }
                    else
                    {
                        btnReserve.Visible = false;
                    }
                }
                else
                {
                    btnReserve.Visible = value;
                }

                // The context-menu item always mirrors the toolbar button, so both reserve entry
                // points appear or vanish together.
                tlsMiReserve.Visible = btnReserve.Visible;
                if (!(btnReserve.Visible))
                {
                    // The cancel button slides into the reserve button's place and the panel
                    // narrows. With the initial layout, reserve Left 7 and cancel Left 95 give i1
                    // = 88, so cancel moves to 7 and the width becomes 219 - 7 - 88 = 124.
                    int i1 = this.btnCancelReserve.Left - this.btnReserve.Left;
                    this.btnCancelReserve.Left = this.btnReserve.Left;
                    this.pnlTop_Middle_Reserve.Width = pnlTop_Middle_Reserve.Width - this.btnReserve.Left - i1;
                }
            }
        }

        // 是否显示导入导出按钮
        public bool ReserveIOEnabled
        {
            // Shown calls this first and then sets the panel's visibility again by hjalriria, so
            // that later check is the one that holds.
            set
            {
                pnlTop_Middle_Export.Visible = value;
            }
        }

        //是否登记预约挂号，该参数为真时，窗体为选择预约号显示，隐藏预约、取消预约
        private bool m_blnIsReserveRegister = false;

        /// <summary>
        /// Must be set before the form is shown. When it is true, double-click and Enter take a
        /// number and return it through AppointmentInfo, and Shown hides the reserve and
        /// import/export controls. When it is false, double-click does nothing.
        /// </summary>
        public bool IsReserveRegister
        {
            set
            {
                m_blnIsReserveRegister = value;
            }
        }

        //新的预约平台（菜单「门户」-「预约挂号」-「预约查询」）是否启用 "预约"、"取消预约" 按钮
        internal bool m_blnUseNewPlanReserve = false;

        /// <summary>
        /// The single domain object, created in the constructor and used by every query, lookup,
        /// import and export call in this form.
        /// </summary>
        private clsDcl_Appointment objDomain = null;

        public frmAppointmentQuery()
        {
            InitializeComponent();
            // objDomain is created after InitializeComponent and before any event can fire, so
            // handlers can use it without a null check.
            objDomain = new clsDcl_Appointment();
        }
        //得到时间与星期几
        private void WeekandPeriod(out DateTime p_dtDate, out string period)
        {
            // Returns the start picker's value and the raw period text. "全部" is not translated to
            // empty here, unlike in btnQuery_Click, so the expert day-plan lookup receives it as
            // written.
            p_dtDate = dteYYDate.Value;
            period = cmbPeriod.Text.Trim();
        }

        /// <summary>
        /// Guard for txtPatientCard_TextChanged. btnQuery_Click sets it to false while it rewrites
        /// the card text itself, so that rewrite cannot start a nested query through TextChanged.
        /// </summary>
        private bool blnTextChangeHandle = true;
        /// <summary>
        /// 按指定日期查询预约号信息
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The list is cleared before the query, so a query that returns no rows leaves it
            // empty.
            m_lsvReserve.Items.Clear();
            string period = cmbPeriod.Text.Trim();
            DataTable dtbReserve = null;
            DataTable dtResultStartTime = null;
            List<ListViewItem> lisLsvItem = new List<ListViewItem>();

            // The "全部" item is passed as an empty period. Any other item's text is passed
            // unchanged.
            if (cmbPeriod.Text == "全部")
            {
                period = string.Empty;
            }
            string strExpert = string.Empty;
            // SelectedValue comes from the empid_chr column that ctbisExpert_Enter sets as
            // ValueMember. It is an empty string when no expert has been picked.
            strExpert = ctbisExpert.SelectedValue;

            // 查询病人卡号
            blnTextChangeHandle = false;
            // The card text is normalised in place unless setting "1711" is "1" and the card
            // checkbox is unchecked. In that one case the typed text is queried as it stands.
            if (txtPatientCard.Text.Trim().Length > 0)
            {
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1711") == "1" && !chkPatientCard.Checked)
                {
                    //诊疗卡启用并且诊疗卡复选框没有勾选时
                }
                else
                {
                    txtPatientCard.Text = clsPatientCardTool.m_strGetPatientCard(txtPatientCard.Text.Trim());
                }
            }
            // The TextChanged auto-query is re-armed only after the rewrite, so the normalised
            // text does not set off a second query.
            blnTextChangeHandle = true;

            string p_strType = string.Empty;
            // Maps the status combo position to a status code: 1 to "0", 2 to "5", 3 to "2" and 4
            // to "1". Position 0 ("全部") or -1 leaves the code empty.
            if (ucComboBoxEx1.SelectedIndex == 1) p_strType = "0";//预约
            else if(ucComboBoxEx1.SelectedIndex == 2) p_strType = "5";//已取号
            else if(ucComboBoxEx1.SelectedIndex == 3) p_strType = "2";//取消
            else if(ucComboBoxEx1.SelectedIndex == 4) p_strType = "1";//已就诊

            // Both the start and end pickers are passed, so the date range includes their time
            // parts. With time limits on, dtResultStartTime also returns the per-reservation start
            // and end times used below.
            objDomain.m_lngQryReserve(dteYYDate.Value, dtpDateEnd.Value, txtPatientCard.Text.Trim(), PatientIDCard, period, strExpert, p_strType, out dtbReserve, m_blnIsLimitReserveTime, out dtResultStartTime);// dtbReserve

            if (dtbReserve != null && dtbReserve.Rows.Count > 0)
            {
                // The loop builds every item first and the list gets them in one AddRange
                // afterwards.
                int intReserveCount = dtbReserve.Rows.Count;
                int intNormalCount = 0;
                int intCancelCount = 0;
                string strReserveTypeName = string.Empty;
                for (int intRow = 0; intRow < intReserveCount; intRow++)
                {
                    DataRow D = dtbReserve.Rows[intRow];
                    ListViewItem lsvItem = new ListViewItem();
                    // When both BEGIN_DAT and END_DAT are present, the date cell reads as date,
                    // period and range, for example "yyyy-MM-dd 上午 08:00~11:59". Otherwise it
                    // shows only the yyyy-MM-dd date.
                    if (!string.IsNullOrEmpty(D["BEGIN_DAT"].ToString().Trim()) && !string.IsNullOrEmpty(D["END_DAT"].ToString().Trim()))
                    {
                        // A new ListViewItem already holds one sub-item, so index 0 (colDate) is
                        // set rather than added. Every later cell is appended in the order of the
                        // columns added in InitializeComponent. That order must hold, because
                        // other methods read cells back by colStartTime, colEndTime, colPeriod,
                        // colYyNo and colStatus index.
                        lsvItem.SubItems[colDate.Index].Text = DateTime.Parse(D["reservedate"].ToString().Trim()).Date.ToString("yyyy-MM-dd").Trim()
                                                             + " " + D["reserveperiod"].ToString()
                                                             + " " + D["BEGIN_DAT"].ToString().Trim() + "~" + D["END_DAT"].ToString().Trim();
                    }
                    else
                    {
                        lsvItem.SubItems[colDate.Index].Text = DateTime.Parse(D["reservedate"].ToString().Trim()).Date.ToString("yyyy-MM-dd").Trim();
                    }

                    lsvItem.SubItems.Add(D["lastname_vchr"].ToString().Trim());//专家姓名
                    lsvItem.SubItems.Add(D["reserveno_chr"].ToString().Trim());//预约号
                    lsvItem.SubItems.Add(D["ykyhorder_chr"].ToString().Trim());//壹康优护预约号
                    lsvItem.SubItems.Add(D["patientname"].ToString().Trim());//病人姓名
                    lsvItem.SubItems.Add(D["patientcardid_chr"].ToString().Trim());//病人门诊号
                    // Sex codes are folded into two labels: "0", "M" and "男" become 男, "1", "F"
                    // and "女" become 女, and any other value, including empty, becomes 不详.
                    string sex = D["patientsex"].ToString().Trim();
                    switch (sex)
                    {
                        case "0":
                        case "M":
                        case "男":
                            sex = "男";
                            break;
                        case "1":
                        case "F":
                        case "女":
                            sex = "女";
                            break;
                        default:
                            sex = "不详";
                            break;
                    }
                    lsvItem.SubItems.Add(sex);//性别
                    lsvItem.SubItems.Add(D["connectphone"].ToString().Trim());//电话
                    lsvItem.SubItems.Add(D["email"].ToString().Trim());//网上预约号
                    // The operator column shows djuser for rows without a ykyhorder_chr value, and
                    // YKYHUSERNAME_CHR for rows that have one.
                    if (string.IsNullOrEmpty(D["ykyhorder_chr"].ToString().Trim()))
                    {
                        lsvItem.SubItems.Add(D["djuser"].ToString().Trim());//预约操作员
                    }
                    else
                    {
                        lsvItem.SubItems.Add(D["YKYHUSERNAME_CHR"].ToString());//预约操作员
                    }

                    // Status decides the label, the colour and which counter is raised. "0", "1",
                    // "4" and "5" count as normal, and "2", "3" and "9" count as cancelled. For
                    // example, rows with statuses 0, 2 and 5 give a total of 3 and a cancelled
                    // count of 1.
                    if (D["status"].ToString().Trim() == "0")
                    {
                        lsvItem.SubItems.Add("预约");
                        lsvItem.ForeColor = Color.Blue;
                        intNormalCount++;
                    }
                    else if (D["status"].ToString().Trim() == "1")
                    {
                        lsvItem.SubItems.Add("收费");
                        intNormalCount++;
                    }
                    else if (D["status"].ToString().Trim() == "2")
                    {
                        lsvItem.SubItems.Add("取消");
                        lsvItem.ForeColor = Color.Red;
                        intCancelCount++;
                    }
                    else if (D["status"].ToString().Trim() == "3")
                    {
                        lsvItem.SubItems.Add("退号");
                        lsvItem.ForeColor = Color.DarkRed;
                        intCancelCount++;
                    }
                    else if (D["status"].ToString().Trim() == "4")
                    {
                        lsvItem.SubItems.Add("预约平台收费未挂号");
                        intNormalCount++;
                    }
                    else if (D["status"].ToString().Trim() == "5")
                    {
                        // Status "5" splits on pstatus_int. A value of "2" or "4" shows 已就诊 in
                        // black, and anything else shows 预约平台已取号 in green. Both count as normal.
                        if (D["pstatus_int"].ToString().Trim() == "2" || D["pstatus_int"].ToString().Trim() == "4")
                        {
                            lsvItem.SubItems.Add("已就诊");
                            lsvItem.ForeColor = Color.Black;
                        }
                        else
                        {
                            lsvItem.SubItems.Add("预约平台已取号");
                            lsvItem.ForeColor = Color.Green;
                        }
                        intNormalCount++;
                    }
                    else if (D["status"].ToString().Trim() == "9")
                    {
                        lsvItem.SubItems.Add("预约平台已退费");
                        lsvItem.ForeColor = Color.DarkGreen;
                        intCancelCount++;
                    }
                    lsvItem.SubItems.Add(D["canceldate"].ToString().Trim());//取消时间
                    lsvItem.SubItems.Add(D["canceluser"].ToString().Trim());//取消操作员
                    lsvItem.SubItems.Add(D["reserveexpert"].ToString().Trim());//专家工号
                    lsvItem.SubItems.Add(D["expertid_chr"].ToString().Trim());//专家ID
                    lsvItem.SubItems.Add(D["patientidentity"].ToString().Trim());//身份证号
                    // strReserveTypeName is declared outside the loop, but every case, including
                    // default, assigns it, so no label carries over from the previous row.
                    switch (D["reservetype"].ToString().Trim())
                    {
                        case "0":
                            strReserveTypeName = "市网络";
                            break;
                        case "1":
                            strReserveTypeName = "12580";
                            // For reserve type "1" the shown label depends on the hjalriria.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.MitaVel)
                            {
                                strReserveTypeName = "12320";
                            }
                            break;
                        case "2":
                            strReserveTypeName = "114";
                            break;
                        case "3":
                            strReserveTypeName = "自助终端";
                            break;
                        case "4":
                            strReserveTypeName = "电话";
                            break;
                        case "5":
                            strReserveTypeName = "网站";
                            break;
                        case "6":
                            strReserveTypeName = "现场一站服务台";
                            break;
                        case "7":
                            strReserveTypeName = "体检";
                            break;
                        case "8":
                            strReserveTypeName = "短信";
                            break;
                        default:
                            strReserveTypeName = "其他";
                            break;
                    }

                    lsvItem.SubItems.Add(strReserveTypeName);//预约类型
                    lsvItem.SubItems.Add(D["extendid_vchr"].ToString().Trim());//预约订单号

                    string st_StartTime;
                    string st_EndTime;
                    st_StartTime = "";
                    st_EndTime = "";

                    // The start and end cells stay empty unless time limits are on, which is set
                    // in Load for MitaVel only.
                    if (m_blnIsLimitReserveTime)
                    {
                        // The time table is matched to this row by reserveid, and only the first
                        // matching row is used.
                        if (dtResultStartTime != null)
                        {
                            DataRow[] dtrResultStartTime = dtResultStartTime.Select("reserveid='" + D["reserveid"].ToString().Trim() + "'");
                            if (dtrResultStartTime != null && dtrResultStartTime.Length > 0)
                            {
                                st_StartTime = dtrResultStartTime[0]["starttime_chr"].ToString().Trim();
                                st_EndTime = dtrResultStartTime[0]["endtime_chr"].ToString().Trim();
                            }
                        }
                        //专科专病预约时间查询，如果是限制预约时间的医院预约挂号并且 
                        //门诊查询中预约查询节点的开始时间无值，则开始时间/结束时间取值规则为：
                        //按照挂号的号段取值
                        //（上午——08:00-11:59，中午——12:00-13:59，下午—14:00-17:59，晚上——18:00-23:59）
                        if (st_StartTime == "" || st_EndTime == "")
                        {
                            // The default case covers any other period, including empty, with the
                            // whole-day window 08:00 to 23:59. These cells must stay in HH:mm
                            // form, because m_blnReserveIsOutTime appends ":00" and parses them.
                            switch (D["reserveperiod"].ToString().Trim())
                            {
                                case "上午":
                                    st_StartTime = "08:00";
                                    st_EndTime = "11:59";
                                    break;
                                case "中午":
                                    st_StartTime = "12:00";
                                    st_EndTime = "13:59";
                                    break;
                                case "下午":
                                    st_StartTime = "14:00";
                                    st_EndTime = "17:59";
                                    break;
                                case "晚上":
                                    st_StartTime = "18:00";
                                    st_EndTime = "23:59";
                                    break;
                                default:
                                    st_StartTime = "08:00";
                                    st_EndTime = "23:59";
                                    break;
                            }

                        }
                    }

                    // When time limits are off, these two cells stay empty, and their columns keep
                    // the zero width set in InitializeComponent.
                    lsvItem.SubItems.Add(st_StartTime); //开始时间
                    lsvItem.SubItems.Add(st_EndTime);   //结束时间 

                    // The cells from here on fill colReserveid, colPayMny, colPeriod and
                    // colRemark, in that column order.
                    lsvItem.SubItems.Add(D["reserveid"].ToString());//预约流水号
                    // The "元" suffix is for display only. The cancel and take-number paths read
                    // the fees from the DataRow, never from this cell.
                    lsvItem.SubItems.Add(D["ghfee_dec"].ToString() + "元");//预约支付金额 
                    lsvItem.SubItems.Add(D["reserveperiod"].ToString().Trim());//预约时间段
                    lsvItem.SubItems.Add(D["remark_vchr"].ToString().Trim());//备注

                    // The DataRow in Tag is what later actions work from. Double-click, cancel and
                    // export read it, and a successful cancel changes its status in place.
                    lsvItem.Tag = D;
                    lisLsvItem.Add(lsvItem);
                }
                // The total is normal plus cancelled rows, so a row whose status matches none of
                // the branches above counts in neither.
                this.m_lblNumber.Text = Convert.ToString(intNormalCount + intCancelCount);
                this.m_lblCancelNumber.Text = Convert.ToString(intCancelCount);
                m_lsvReserve.Items.AddRange(lisLsvItem.ToArray());
                // Selecting the first item gives Enter, double-click and cancel a target as soon
                // as the query finishes.
                m_lsvReserve.Items[0].Selected = true;
                m_lsvReserve.Focus();
                m_lsvReserve.Select();
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close is also reached through Escape in frmListReserve_KeyDown.
            this.Close();
        }

        /// <summary>
        /// 点击右键菜单中的取消预约按钮,执行的一样
        /// </summary>
        private void tlsMiCancelReserve_Click(object sender, EventArgs e)
        {
            // The menu item shares every check and prompt of the toolbar button by calling its
            // handler with null arguments, which the handler never reads.
            btnCancelReserve_Click(null, null);
        }

        /// <summary>
        /// Set to false each time a number is taken, and exposed read-only through IsNewCard.
        /// </summary>
        private bool _blnIsNewCard = false;
        public bool IsNewCard
        {
            get
            {
                return _blnIsNewCard;
            }
        }

        /// <summary>
        /// Stays null until a number is taken in register mode. A new object is created for each
        /// confirmed pick, and the caller reads it after DialogResult becomes OK.
        /// </summary>
        private clsAppointment_VO _objAppointmentInfo = null;
        public clsAppointment_VO AppointmentInfo
        {
            get
            {
                return _objAppointmentInfo;
            }
        }

        /// <summary>
        /// Also called from m_lsvReserve_KeyDown with null arguments on Enter, so it works on the
        /// selected item and never on the mouse position. Outside register mode it does nothing.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_blnIsReserveRegister)
            {
                if (m_lsvReserve.SelectedItems.Count > 0 && m_lsvReserve.SelectedItems[0].Tag != null)
                {
                    DataRow dtrReserveRecord = m_lsvReserve.SelectedItems[0].Tag as DataRow;

                    // Statuses "1", "2", "3", "5" and "9" are each turned away with their own
                    // message. "0", "4" and any other value go on to the next checks.
                    if (dtrReserveRecord["status"].ToString().Trim() == "1")
                    {
                        MessageBox.Show("该号已经收费！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (dtrReserveRecord["status"].ToString().Trim() == "2")
                    {
                        MessageBox.Show("该号已经取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (dtrReserveRecord["status"].ToString().Trim() == "3")
                    {
                        MessageBox.Show("该号已经退号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (dtrReserveRecord["status"].ToString().Trim() == "5")
                    {
                        MessageBox.Show("该号预约平台已取号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (dtrReserveRecord["status"].ToString().Trim() == "9")
                    {
                        MessageBox.Show("该号预约平台已退费！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Only when time limits are on, that is on MitaVel. The start and end come
                    // from the list cells filled by the query, including the period fallback, so a
                    // 下午 row without explicit times is checked against 14:00 to 17:59.
                    if (m_blnIsLimitReserveTime)
                    {
                        string DATE_DATE = dtrReserveRecord["reservedate"].ToString().Trim();
                        string BEGIN_DAT = m_lsvReserve.SelectedItems[0].SubItems[colStartTime.Index].Text.Trim();
                        string END_DAT = m_lsvReserve.SelectedItems[0].SubItems[colEndTime.Index].Text.Trim();

                        if (m_blnReserveIsOutTime(DATE_DATE, BEGIN_DAT, END_DAT, true))
                        { return; }
                    }



                    // A card id of "0" on the new platform means the row carries no card. The
                    // patient is then found through PatientIDforReturn or the row's ID card, and
                    // blnIsPatientCrad marks that identifier as used without normalisation.
                    string strPatId = dtrReserveRecord["patientcardid_chr"].ToString().Trim();//病人卡号
                    bool blnIsPatientCrad = false;
                    if (strPatId == "0" && m_blnUseNewPlanReserve)
                    {
                        if (PatientIDforReturn.Length > 0)
                        {
                            //新预约平台页面弹出查询界面修改以身份证获取的患者标识
                            strPatId = PatientIDforReturn;
                        }
                        else
                        {
                            objDomain.m_lngGetPatientIdByCardID(dtrReserveRecord["patientidentity"].ToString(), out strPatId);
                        }
                        blnIsPatientCrad = true;
                    }

                    string strPatientId = string.Empty;
                    string strPatientCard = string.Empty;
                    string PatientName = string.Empty;
                    string sex = string.Empty;
                    string birth = string.Empty;
                    string Address = string.Empty;
                    var blnIsZlk = true;
                    //自动取号,将病人信息传出
                    if (strPatId != string.Empty)
                    {
                        if (!blnIsPatientCrad)
                        {
                            strPatientCard = clsPatientCardTool.m_strGetPatientCard(strPatId);
                        }
                        else
                        {
                            strPatientCard = strPatId;
                        }
                        long lngRes = objDomain.m_lngGetPatByCardID(strPatientCard, out strPatientId, out PatientName, out sex, out birth, out Address, out blnIsZlk);
                    }
                    else
                    {
                        MessageBox.Show("该预约挂号没有诊疗卡号，不能取号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Nothing is written to AppointmentInfo until the user confirms. Cancel leaves
                    // the previous pick, or null, in place.
                    if (MessageBox.Show("该预约挂号确定取号?", "操作询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        _blnIsNewCard = false;
                        _objAppointmentInfo = new clsAppointment_VO();
                        _objAppointmentInfo.m_strPatientId = strPatientId;
                        _objAppointmentInfo.m_strPatientCard = strPatientCard;
                        _objAppointmentInfo.m_strPatientName = PatientName;
                        _objAppointmentInfo.m_strSex = sex;
                        // Birth, reserve date and reserve time fall back to DateTime.MinValue when
                        // their text does not parse, so one bad value does not stop the pick.
                        try
                        {
                            _objAppointmentInfo.m_dtBirth = Convert.ToDateTime(birth);
                        }
                        catch
                        {
                            _objAppointmentInfo.m_dtBirth = DateTime.MinValue;
                        }
                        _objAppointmentInfo.m_strAddress = Address;
                        _objAppointmentInfo.m_strReserveRegTypeId = dtrReserveRecord["registertype"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveRegTypeName = dtrReserveRecord["registertypename_vchr"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveDeptId = dtrReserveRecord["docindept_chr"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveDeptName = dtrReserveRecord["deptname_vchr"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveDocId = dtrReserveRecord["expertid_chr"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveDocName = dtrReserveRecord["lastname_vchr"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveNo = dtrReserveRecord["reserveno_chr"].ToString().Trim();
                        _objAppointmentInfo.m_strReserveId = dtrReserveRecord["reserveid"].ToString().Trim();
                        _objAppointmentInfo.m_strReservePeriod = dtrReserveRecord["reserveperiod"].ToString().Trim();
                        try
                        {
                            _objAppointmentInfo.m_dtReserveDate = Convert.ToDateTime(dtrReserveRecord["reservedate"].ToString().Trim());
                        }
                        catch
                        {
                            _objAppointmentInfo.m_dtReserveDate = DateTime.MinValue;
                        }
                        try
                        {
                            _objAppointmentInfo.m_dtReserveTime = Convert.ToDateTime(dtrReserveRecord["reservetime"].ToString().Trim());
                        }
                        catch
                        {
                            _objAppointmentInfo.m_dtReserveTime = DateTime.MinValue;
                        }

                        // Decimal.TryParse sets the field to 0 when the text does not parse, so a
                        // missing fee reads as zero.
                        Decimal.TryParse(dtrReserveRecord["ghfee_dec"].ToString().Trim(), out _objAppointmentInfo.m_decGhfee);
                        Decimal.TryParse(dtrReserveRecord["zlfee_dec"].ToString().Trim(), out _objAppointmentInfo.m_decZlfee);
                        Decimal.TryParse(dtrReserveRecord["gbfee_dec"].ToString().Trim(), out _objAppointmentInfo.m_decGbfee);

                        // The diagnosis address is looked up from the picked row's date (as
                        // yyyy-MM-dd), period, register type, department and doctor ids.
                        _objAppointmentInfo.m_strDiagAddress = objDomain.m_strGetDiagAddress(_objAppointmentInfo.m_dtReserveDate.ToString("yyyy-MM-dd"), _objAppointmentInfo.m_strReservePeriod, _objAppointmentInfo.m_strReserveRegTypeId, _objAppointmentInfo.m_strReserveDeptId, _objAppointmentInfo.m_strReserveDocId);
                        // When the patient lookup gave no sex, the row's raw patientsex code is
                        // stored as it is, without the 男/女 folding used in the list.
                        if (_objAppointmentInfo.m_strSex == string.Empty)
                        {
                            _objAppointmentInfo.m_strSex = dtrReserveRecord["patientsex"].ToString().Trim();
                        }
                        _objAppointmentInfo.m_strExtendId = dtrReserveRecord["extendid_vchr"].ToString().Trim();
                        _objAppointmentInfo.m_blnIsZlk = blnIsZlk;
                        // Setting DialogResult on a modal form closes it and returns OK to the
                        // caller, which then reads AppointmentInfo.
                        this.DialogResult = DialogResult.OK;
                    }

                }
            }
        }

        /// <summary>
        /// 快捷键设置
        /// </summary>
        private void frmListReserve_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to the form and to most filter controls, so Escape closes and F3 prepares a
            // card read from any of them. Escape does not return early, so an F3 test still
            // follows.
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                txtPatientCard.Text = "";
                txtPatientCard.Focus();
                txtPatientCard.Select();
                // F3 always clears and focuses the card box, but reads a card only on the hjalriria
                // where the reader is enabled.
                if (m_blnIsEnableReadCard)
                {
                    m_mthReadyReadCard();
                }
            }
        }

        private void frmListReserve_Shown(object sender, EventArgs e)
        {

            // Shown runs after Load, so the dates, the status combo and m_blnUseNewPlanReserve are
            // already set when the setters below and the first query run.
            if (m_blnIsReserveRegister)
            {
                //预约挂号时
                if (m_blnPeriodDefaultAll)
                {
                    cmbPeriod.SelectedIndex = 0;
                }
                else
                {
                    cmbPeriod.SelectedIndex = 0;
                }
                //预约看病界面取号时不需要显示导入，导出
                this.ReserveIOEnabled = false;
                // In register mode the reserve button is requested hidden, which also slides the
                // cancel button left through the ReserveEnabled setter.
                this.ReserveEnabled = false;
            }
            else
            {
                this.ReserveIOEnabled = true;
                this.ReserveEnabled = true;
            }

            // This runs after the ReserveIOEnabled calls above. The hjalriria check here decides
            // the final visibility of the import/export panel.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.QuaneTix
               && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Zalranex))
            {
                pnlTop_Middle_Export.Visible = true;
            }
            else
            {
                pnlTop_Middle_Export.Visible = false;
            }


            // The first query runs here with the values Load prepared.
            btnQuery_Click(null, null);
            if (!m_blnIsReserveRegister)
            {
                // In register mode focus is left where the query put it, on the list, so Enter
                // takes a number at once. Otherwise focus goes to the card box for typing or F3.
                txtPatientCard.Focus();
            }
        }

        /// <summary>
        /// The query runs as soon as the trimmed text is as long as MaxLength. For example, with
        /// MaxLength 16, set when the card checkbox is cleared, the 16th character starts a query
        /// without Enter.
        /// </summary>
        private void txtPatientCard_TextChanged(object sender, EventArgs e)
        {
            if (blnTextChangeHandle)
            {
                if (txtPatientCard.Text.Trim().Length == this.txtPatientCard.MaxLength)
                {
                    btnQuery_Click(null, null);
                }
            }
        }

        private void frmListReserve_Load(object sender, EventArgs e)
        {
            // DisplayIndex 8 moves the remark column on screen only. Its Index stays last, so the
            // positional cell appends in btnQuery_Click still line up.
            colRemark.DisplayIndex = 8;
            // Time limits apply only to the MitaVel hjalriria. Their columns are 0 wide in the
            // designer and are widened here.
            m_blnIsLimitReserveTime = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.MitaVel;
            // Widening these columns is what makes the start and end cells filled by the query
            // visible.
            if (m_blnIsLimitReserveTime)
            {
                colStartTime.Width = 100;
                colEndTime.Width = 100;
            }

            // The card reader panel and worker are set up only for the QuaneTix hjalriria.
            m_blnIsEnableReadCard = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.QuaneTix;
            if (m_blnIsEnableReadCard)
            {
                // Cancellation support lets m_mthStopReadCard call CancelAsync. The handlers are
                // attached once here, so the worker runs m_mthReadCard on each RunWorkerAsync.
                bwCard.WorkerSupportsCancellation = true;
                bwCard.DoWork += new System.ComponentModel.DoWorkEventHandler(bwCard_DoWork);
                bwCard.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwCard_RunWorkerCompleted);

                // The reader is switched on only when the saved workstation name matches this
                // host, which is the value btnSaveCardParm_Click writes. The COM and track values
                // default to "1" when their keys are empty.
                string strWorkStationName = clsXmlReader.m_mthNodeKeyValue("Main.register.SJECardWorkStationName", "value", XmlConfig.OpdConfig, true);
                if (strWorkStationName != string.Empty)
                {
                    if (strWorkStationName == clsOpdPublic.m_strGetHostName())
                    {
                        this.chkUseRWDevice.Checked = true;

                        string strReadCardCom = clsXmlReader.m_mthNodeKeyValue("Main.register.SJECardCom", "value", XmlConfig.OpdConfig, true);
                        if (strReadCardCom != string.Empty)
                        {
                            txtCom.Text = strReadCardCom;
                        }
                        else
                        {
                            txtCom.Text = "1";
                        }

                        string strReadCardTrack = clsXmlReader.m_mthNodeKeyValue("Main.register.SJECardTrack", "value", XmlConfig.OpdConfig, true);
                        if (strReadCardTrack != string.Empty)
                        {
                            txtTrack.Text = strReadCardTrack;
                        }
                        else
                        {
                            txtTrack.Text = "1";
                        }
                    }
                }
                panel2.Visible = true;
                // Selecting period index 0 raises SelectedValueChanged, which runs a query with
                // the picker values as they stand before the dates below are set.
                this.cmbPeriod.SelectedIndex = 0;
            }
            // When setting "1711" is "1", the card checkbox is shown and checked. Checking it
            // raises CheckedChanged, which already applies the card tool's maximum length.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1711") == "1")
            {
                this.chkPatientCard.Visible = true;
                this.chkPatientCard.Checked = true;
            }

            // Runs for every site, so MaxLength always starts at the card tool's length, whatever
            // the checkbox state.
            this.txtPatientCard.MaxLength = clsPatientCardTool.m_intGetMaxLength();

            //预约平台使用新的预约平台时启用“预约”和“取消预约”按钮
            m_blnUseNewPlanReserve = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1207") == "1" ? true : false;
            // The default range runs from today 00:00:00 to today 23:59:59. Each date change
            // raises ValueChanged, which re-runs the query.
            this.dteYYDate.Value = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtpDateEnd.Value = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " 23:59:59");
            // Selecting index 0 ("全部") runs the status handler, which queries again with no status
            // filter.
            ucComboBoxEx1.SelectedIndex = 0;
        }

        /// <summary>
        /// Created with the form but given handlers only in Load on QuaneTix. Elsewhere it is never
        /// started, because F3 reads a card only when m_blnIsEnableReadCard is true.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bwCard = new System.ComponentModel.BackgroundWorker();

        //开启读卡线程
        public void bwCard_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so m_mthReadCard reaches controls only through Invoke.
            m_mthReadCard();
        }

        private void bwCard_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // An exception thrown inside DoWork arrives here as e.Error. It is shown only while
            // the form still exists, so a read that finishes after the form is disposed shows
            // nothing.
            if (e.Error != null && !this.IsDisposed)
            {
                MessageBox.Show(this, e.Error.Message, "读卡错误提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void m_mthReadCard()
        {
            try
            {
                //初始化设置串口
                string str = "";
                string strCom = string.Empty;
                string strTrack = string.Empty;
                // The COM and track text are read on the UI thread through Invoke, because the
                // worker thread must not touch controls directly.
                this.Invoke(new MethodInvoker(delegate { strCom = txtCom.Text.Trim(); strTrack = txtTrack.Text; }));
                // The port string appends fixed line settings to the COM number, so a COM value of
                // "1" gives "1,9600,N,8,1".
                int result = clsJinCardOperator.Init_com(strCom + ",9600,N,8,1");
                switch (result)
                {
                    case -3:
                        str = "串口设置错误。";
                        break;
                    case -1:
                        str = "串口打开错误。";
                        break;
                    case 0:
                        str = "通信失败。";
                        break;
                    case 1:
                        str = "初始化正确。";
                        break;
                    default:
                        str = "未知信息。";
                        break;
                }
                // Any result other than 1 is reported and ends the read. The finally block below
                // still closes the port and hides the wait label.
                if (result != 1)
                {
                    this.Invoke(new MethodInvoker(delegate { MessageBox.Show(this, str, "初始化串口提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
                    return;
                }

                // The card data is read into a 30-character buffer. int.Parse throws on an empty
                // or non-numeric track, and that exception passes through finally to
                // RunWorkerCompleted as e.Error.
                StringBuilder returnbuf = new StringBuilder(30);
                result = clsJinCardOperator.Rcard(returnbuf, int.Parse(strTrack));
                //返回读卡信息
                switch (result)
                {
                    case 1:
                        str = "读卡正确";
                        break;
                    case -1:
                        str = "所选串行口打不开";
                        break;
                    case -2:
                        str = "与磁卡读写机通信失败(磁卡机没有与主机连接或连接不正确)";
                        break;
                    case -3:
                        str = "串口设置错误";
                        break;
                    case -4:
                        str = "读卡错误";
                        break;
                    case -41:
                        str = "第一磁道读卡失败";
                        break;
                    case -42:
                        str = "第二磁道读卡失败";
                        break;
                    case -43:
                        str = "第三磁道读卡失败";
                        break;
                    case -5:
                        str = "用户 ESC 退出当前操作";
                        break;
                    case -6:
                        str = "读卡操作超时，现退出当前操作";
                        break;
                    case -8:
                        str = "通信失败";
                        break;
                    default:
                        str = "未知信息";
                        break;
                }
                //从数据库获取病人详细信息进行初始化病人信息
                if (result == 1)
                {
                    // A successful read sets the card text on the UI thread. Its TextChanged
                    // handler may then run a query by itself once the length reaches MaxLength.
                    this.Invoke(new MethodInvoker(delegate { txtPatientCard.Text = clsPatientCardTool.m_strGetPatientCard(returnbuf.ToString()); }));
                }
                else
                {
                    //在其他窗体查询界面,当其他窗口开启时,读卡给出提示信息
                    if (result != -6)
                    {
                        // Code -6 (timeout) is the only failure that shows no message.
                        this.Invoke(new MethodInvoker(delegate { MessageBox.Show(this, str, "读卡错误提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
                    }
                }
            }
            finally
            {
                // The wait label is hidden and the port closed whether the read succeeded, failed
                // or threw.
                //挂断串口
                clsJinCardOperator.close_com();
                this.Invoke(new MethodInvoker(delegate { this.lblWaitReadCard.Visible = false; }));
            }
        }

        #region 读卡
        /// <summary>
        /// Does nothing unless the reader checkbox is ticked. The wait label is shown before the
        /// worker starts, and the worker's finally hides it.
        /// </summary>
        public void m_mthReadyReadCard()
        {
            if (this.chkUseRWDevice.Checked)
            {
                txtPatientCard.Focus();
                this.lblWaitReadCard.Visible = true;
                try
                {
                    // RunWorkerAsync throws while a read is still running, and the empty catch
                    // drops that, so pressing F3 again during a read does not start a second one.
                    bwCard.RunWorkerAsync();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// CancelAsync only raises the worker's CancellationPending flag. Hiding the label here
        /// clears the wait hint at once, and the worker's finally hides it again when the read
        /// returns.
        /// </summary>
        public void m_mthStopReadCard()
        {
            if (this.chkUseRWDevice.Checked)
            {
                bwCard.CancelAsync();
                this.lblWaitReadCard.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Enter in the card box queries directly. Every other key goes to the shared form handler,
        /// so Escape and F3 still work here.
        /// </summary>
        private void txtPatientCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnQuery_Click(null, null);
            }
            else
            {
                frmListReserve_KeyDown(sender, e);
            }
        }

        private void tlsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The list is re-queried after the modal appointment window closes, so a reservation added
        /// there shows up at once.
        /// </summary>
        private void btnReserve_Click(object sender, EventArgs e)
        {
            frmAppointment p = new frmAppointment();
            p.ShowDialog();
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// Disables both cancel entry points and both reserve entry points together.
        /// btnCancelReserve_Click calls it with false at the start and with true on every exit, so
        /// a second click cannot start a parallel cancel.
        /// </summary>
        private void m_mthSetReserveEnable(bool p_blnEnabled)
        {
            this.tlsMiReserve.Enabled = p_blnEnabled;
            this.tlsMiCancelReserve.Enabled = p_blnEnabled;
            this.btnReserve.Enabled = p_blnEnabled;
            this.btnCancelReserve.Enabled = p_blnEnabled;
        }

        private void btnCancelReserve_Click(object sender, EventArgs e)
        {
            m_mthSetReserveEnable(false);

            // With no selected item, or one without a tagged row, the controls are re-enabled and
            // nothing else happens.
            if (m_lsvReserve.SelectedItems.Count == 0 || m_lsvReserve.SelectedItems[0].Tag == null)
            {
                m_mthSetReserveEnable(true);
                return;
            }

            DataRow dtrReserveRecord = m_lsvReserve.SelectedItems[0].Tag as DataRow;

            string strReserveState = dtrReserveRecord["status"].ToString().Trim();

            // Status "0" passes through this chain. Statuses "1", "2", "3", "5" and "9" are
            // refused, and "4" or any other value reaches the confirmation.
            if (strReserveState == "0") //预约状态
            {

            }
            else if (strReserveState == "1") //收费状态, 缴费就不能取消
            {
                MessageBox.Show("该号已经缴费，不能取消！", "确认信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_mthSetReserveEnable(true);
                return;
            }
            else if (strReserveState == "2") //取消状态, 已经取消掉的号,不需再取消
            {
                MessageBox.Show("该号已经取消，不能再取消！", "确认信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_mthSetReserveEnable(true);
                return;
            }
            else if (strReserveState == "3") //退号状态, 已经退号的不能再取消
            {
                MessageBox.Show("该号已经退号，不能取消！", "确认信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_mthSetReserveEnable(true);
                return;
            }
            //新预约平台 取号状态:已取号
            else if (strReserveState == "5")
            {
                MessageBox.Show("该号预约平台已取号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_mthSetReserveEnable(true);
                return;
            }
            //新预约平台 退费状态:已退费
            else if (strReserveState == "9")
            {
                MessageBox.Show("该号预约平台已退费！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_mthSetReserveEnable(true);
                return;
            }

            DialogResult R;
            // Status "4" gets refund wording in the prompt. Every other status that gets this far
            // is asked about a plain cancellation.
            if (strReserveState == "4")//预约平台收费未挂号
            {
                R = MessageBox.Show("该号预约平台收费未挂号，是否确认退费?", "确认信息", MessageBoxButtons.OKCancel);
            }
            else
            {
                R = MessageBox.Show("是否确认取消此次预约信息?", "确认信息", MessageBoxButtons.OKCancel);
            }
            if (R == DialogResult.Cancel)
            {
                m_mthSetReserveEnable(true);
                return;
            }


            string strReserveRegisterTypeId = dtrReserveRecord["registertype"].ToString().Trim(); //号类编码
            string strReserveExpertId = dtrReserveRecord["expertid_chr"].ToString().Trim(); //专家ID
            string strResrveDate = m_lsvReserve.SelectedItems[0].SubItems[colDate.Index].Text.ToString().Trim(); //预约日期
            string strReservePeriod = m_lsvReserve.SelectedItems[0].SubItems[colPeriod.Index].Text.ToString().Trim(); //预约时间段
            string strReserverNo = m_lsvReserve.SelectedItems[0].SubItems[colYyNo.Index].Text.ToString().Trim(); //预约号码
            string strReserveId = dtrReserveRecord["reserveid"].ToString().Trim(); //预约号ID
            string strPatientCardId = dtrReserveRecord["patientcardid_chr"].ToString();
            // The local clock time is taken as the cancel time and passed to
            // m_blnRegCancelReserve.
            DateTime dtmCancelTime = System.DateTime.Now; //取消时间

            //新预约平台 号池预约 取消预约或收费未登记退费
            if (m_blnUseNewPlanReserve && strPatientCardId == "0")
            {

                try
                {
                    clsInf_Appointment objInf = new clsInf_Appointment();
                    string ReturnOravalue = string.Empty;

                    //接口号
                    if (strReserveState == "4")
                    {
                        string extendorder = dtrReserveRecord["extendid_vchr"].ToString();
                        // The refund is the register fee plus the treatment fee. With ghfee 10 and
                        // zlfee 5, INParam becomes order + "|2|15". A DBNull fee makes
                        // Convert.ToDecimal throw, and the catch below reports it.
                        decimal refundamount = Convert.ToDecimal(dtrReserveRecord["ghfee_dec"]) + Convert.ToDecimal(dtrReserveRecord["zlfee_dec"]);
                        string amount = Convert.ToString(refundamount);
                        string INParam = extendorder + "|" + "2" + "|" + amount;
                        string Outparam = "";
                        if (!objInf.m_blnNewPlanReserve_Interface("refundPay", INParam, out Outparam))
                        {
                            clsMessageBox.Show(Outparam);
                            m_mthSetReserveEnable(true);
                            return;
                        }
                    }
                    //新平台 预约取消信息
                    else if (strReserveState == "0")
                    {
                        string extendorder = dtrReserveRecord["extendid_vchr"].ToString();
                        string reason = "";
                        // The cancel call is sent with an empty reason, so INParam is the order
                        // number followed by a bare "|".
                        string INParam = extendorder + "|" + reason;
                        string Outparam = "";
                        if (!objInf.m_blnNewPlanReserve_Interface("cancelOrderbyHis", INParam, out Outparam))
                        {
                            clsMessageBox.Show(Outparam);
                            m_mthSetReserveEnable(true);
                            return;
                        }
                    }

                    MessageBox.Show("取消预约号成功！");

                    // After either interface call, the row is marked "9" both in its cell and in
                    // its DataRow. The list is not re-queried, so the total labels keep their
                    // earlier values.
                    m_lsvReserve.SelectedItems[0].SubItems[colStatus.Index].Text = "预约平台已退费";
                    m_lsvReserve.SelectedItems[0].ForeColor = Color.Red;
                    dtrReserveRecord["status"] = "9";//预约平台已退费
                    m_lsvReserve.SelectedItems[0].Tag = dtrReserveRecord;
                    m_mthSetReserveEnable(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("取消预约失败" + "\n\n" + "参考信息:" + "\n" + ex.Message);
                    m_mthSetReserveEnable(true);
                }
            }
            else
            {
                clsInf_Appointment objInf = new clsInf_Appointment();
                // The cancel is recorded under the logged-in employee's id and name, with the time
                // taken above.
                bool blnRet = objInf.m_blnRegCancelReserve(strReserveId, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, dtmCancelTime);
                objInf = null;

                if (blnRet)
                {
                    MessageBox.Show("取消预约号成功！");
                    // Only the selected item and its row change. The cell shows the employee name,
                    // while the row's canceluser holds the employee id.
                    m_lsvReserve.SelectedItems[0].SubItems[colCanceldate.Index].Text = System.DateTime.Now.ToString().Trim();
                    m_lsvReserve.SelectedItems[0].SubItems[colCanceluser.Index].Text = base.LoginInfo.m_strEmpName;
                    m_lsvReserve.SelectedItems[0].SubItems[colStatus.Index].Text = "取消";
                    m_lsvReserve.SelectedItems[0].ForeColor = Color.Red;
                    dtrReserveRecord["canceldate"] = System.DateTime.Now;
                    dtrReserveRecord["canceluser"] = base.LoginInfo.m_strEmpID;
                    dtrReserveRecord["status"] = "2";//取消
                    m_lsvReserve.SelectedItems[0].Tag = dtrReserveRecord;

                }
                else
                {
                    MessageBox.Show("取消预约号失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                m_mthSetReserveEnable(true);
            }

        }

        #region 导入导出
        private void tlsMiReserve_Click(object sender, EventArgs e)
        {
            btnReserve_Click(null, null);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The file name is cleared so the dialog opens without a previous choice. The
            // confirmation defaults to Cancel.
            m_objFD.FileName = "";
            if (m_objFD.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            if (MessageBox.Show("确认导入数据?", "操作询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            bool blnResult = false;

            // The progress window is hidden in the finally block below on every path, including
            // the early returns inside the try.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("数据导入", "正在导入数据，请稍候...");
            try
            {
                List<clsAppointment_VO> lstAppointment = new List<clsAppointment_VO>();

                try
                {
                    string strFile = m_objFD.FileName.Trim();
                    DataTable dtbReserve = null;
                    // The file's extension picks the reader. Any other extension leaves the table
                    // null, which gives an empty list and then the failure message.
                    if (strFile.ToLower().EndsWith("xml"))
                    {
                        dtbReserve = clsXmlConverter.XmlFileToDataTable(strFile);
                    }
                    else if (strFile.ToLower().EndsWith("xls"))
                    {
                        dtbReserve = clsExcelConverter.ExcelFileToDataTable(strFile);
                    }

                    lstAppointment = DataTableToVO_ForImport(dtbReserve);
                }
                catch (Exception ex)
                {
                    // Read errors are caught here, including a missing column raised by the
                    // DataRow indexer in DataTableToVO_ForImport. This return skips the final
                    // success or failure message.
                    MessageBox.Show("导入失败" + "\r\n" + "可能原因：xml文件格式不正确!" + "\r\n" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (lstAppointment.Count > 0)
                {
                    bool blnExistNU = false;
                    List<string> orderList = new List<string>();
                    foreach (clsAppointment_VO voApApp in lstAppointment)
                    {
                        // One empty order number anywhere in the file aborts the whole import
                        // before anything is saved.
                        if (string.IsNullOrEmpty(voApApp.m_strExtendId))
                        {
                            blnExistNU = true;
                        }
                        orderList.Add(voApApp.m_strExtendId);
                    }

                    if (blnExistNU)
                    {
                        MessageBox.Show("数据导入常，导入文件中存在订单号为空的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // When any order number is already known, the user must agree explicitly. The
                    // prompt defaults to No.
                    if (objDomain.m_blnQryByOrderNo(orderList))
                    {
                        if (MessageBox.Show("提示要导入的数据中至少存在一个订单号跟目前系统的冲突，是否导入?", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    List<clsAppointment_VO> lstAppointment_Result = new List<clsAppointment_VO>();
                    // The list is saved in batches of 50, rounded up. For example, 120 records
                    // give 2 full pages and a remainder of 20, so 3 batches: 0–49, 50–99 and
                    // 100–119.
                    int reservecount = lstAppointment.Count;
                    int pages = reservecount / 50;
                    int moding = reservecount % 50;
                    if (moding > 0)
                    {
                        pages += 1;
                    }
                    long ret = 0;
                    for (int n = 0; n < pages; n++)
                    {
                        ret = 0;
                        lstAppointment_Result = null;
                        lstAppointment_Result = new List<clsAppointment_VO>();
                        for (int j = n * 50; j < ((n + 1) * 50); j++)
                        {
                            if (j < reservecount)
                            {
                                lstAppointment_Result.Add(lstAppointment[j]);
                            }
                            else
                            {
                                break;
                            }
                        }

                        ret = objDomain.m_lngSaveReserveInfoByImport(lstAppointment_Result);
                        // The first batch that returns 0 or less stops the loop, so ret reflects
                        // the last batch tried.
                        if (ret <= 0)
                        {
                            break;
                        }
                    }

                    if (ret > 0)
                    {
                        blnResult = true;
                    }
                    else
                    {
                        // On failure, the whole imported list, not only the failed batch, is
                        // passed to m_lngDeleteReserveInfoByImport to remove what was saved.
                        lstAppointment_Result = null;
                        lstAppointment_Result = new List<clsAppointment_VO>();
                        for (int n = 0; n < lstAppointment.Count; n++)
                        {
                            lstAppointment_Result.Add(lstAppointment[n]);
                        }
                        objDomain.m_lngDeleteReserveInfoByImport(lstAppointment_Result);//保存数据失败后,将当前批次数据进行删除
                    }
                }
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }

            if (blnResult)
            {
                MessageBox.Show("导入成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("导入失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Maps imported rows to VOs for saving. The order-number prefix is looked up once from the
        /// first row's companyid_chr, and an empty prefix returns an empty list. A row is skipped
        /// when it has no card id, or when reservedate or djdate does not parse.
        /// </summary>
        private List<clsAppointment_VO> DataTableToVO_ForImport(DataTable p_dtbReserve)
        {
            List<clsAppointment_VO> lstAppointment = new List<clsAppointment_VO>();

            if (p_dtbReserve != null && p_dtbReserve.Rows.Count > 0)
            {
                string OrderNoFlag = "";
                string CompanyID = p_dtbReserve.Rows[0]["companyid_chr"].ToString().Trim();
                objDomain.m_lngGetOrderNoFlagByCompanyId(CompanyID, out OrderNoFlag);
                if (string.IsNullOrEmpty(OrderNoFlag))
                {
                    return lstAppointment;
                }
                foreach (DataRow D in p_dtbReserve.Rows)
                {
                    clsAppointment_VO voApAppointment = new clsAppointment_VO();
                    if (D["patientcardid_chr"].ToString().Trim() == string.Empty)//没有诊疗卡号的忽略
                    {
                        continue;
                    }
                    else
                    {
                        try
                        {
                            string ddd = D["reservedate"].ToString().Trim();
                            Convert.ToDateTime(D["reservedate"].ToString().Trim());
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    try
                    {
                        Convert.ToDateTime(D["djdate"].ToString().Trim());
                    }
                    catch
                    {
                        continue;
                    }
                    // Card numbers are normalised the same way as typed cards, so imported rows
                    // match queries by card.
                    voApAppointment.m_strPatientCard = clsPatientCardTool.m_strGetPatientCard(D["patientcardid_chr"].ToString().Trim());//诊疗卡号
                    try
                    {
                        voApAppointment.m_dtReserveDate = Convert.ToDateTime(D["reservedate"].ToString().Trim());//预约日期
                    }
                    catch
                    {
                        voApAppointment.m_dtReserveDate = DateTime.MinValue;
                    }
                    voApAppointment.m_strReservePeriod = D["reserveperiod"].ToString().Trim();//预约时段
                    // m_strReserveDocId is assigned again from expertid_chr further down, and that
                    // later value is the one the VO keeps.
                    voApAppointment.m_strReserveDocId = D["reserveexpert"].ToString().Trim();//专家工号——>预约专家ID
                    voApAppointment.m_strReserveNo = D["reserveno_chr"].ToString().Trim();//预约号码
                    // Every imported record gets reserve type "5", status 0, no operator and zero
                    // fees, whatever the file holds for those fields.
                    voApAppointment.m_strReserveType = "5";//预约方式
                    try
                    {
                        voApAppointment.m_dtOpDate = Convert.ToDateTime(D["djdate"].ToString().Trim());//操作日期
                    }
                    catch
                    {
                        voApAppointment.m_dtOpDate = DateTime.MinValue;
                    }
                    voApAppointment.m_strOpEmpId = string.Empty;//操作人
                    voApAppointment.m_intStatus = 0;//状态0 
                    voApAppointment.m_strSpecialDeptId = string.Empty;//特殊号ID
                    voApAppointment.m_strSpecialDiseaseId = string.Empty;//特殊号（疾病ID）
                    voApAppointment.m_strPhone = D["connectphone"].ToString().Trim();//手机号码
                    voApAppointment.m_strPatientName = D["patientname"].ToString().Trim();//患者名
                    voApAppointment.m_strSex = D["patientsex"].ToString().Trim();//患者性别
                    try
                    {
                        voApAppointment.m_dtBirth = Convert.ToDateTime(D["patientbirth"].ToString().Trim());//病人出生年月
                    }
                    catch
                    {
                        voApAppointment.m_dtBirth = DateTime.MinValue;
                    }
                    voApAppointment.m_strIdCardNo = D["patientidentity"].ToString().Trim();//身份证号码
                    voApAppointment.m_strEmail = D["email"].ToString().Trim();//电子邮件
                    voApAppointment.m_strAddress = D["patientaddress"].ToString().Trim();//病人地址
                    voApAppointment.m_strReserveDeptId = D["docindept_chr"].ToString().Trim();//科室ID
                    voApAppointment.m_strReserveRegTypeId = D["registertype"].ToString().Trim();//号类
                    voApAppointment.m_strReserveDocId = D["expertid_chr"].ToString().Trim();//专家ID
                    try
                    {
                        // The reserve time joins the reserve date with the clock time of djdate. A
                        // djdate time of 14:30:05 gives the reserve day at 14:30:05.
                        voApAppointment.m_dtReserveTime = Convert.ToDateTime(voApAppointment.m_dtReserveDate.ToString("yyyy-MM-dd") + " " + voApAppointment.m_dtOpDate.ToString("HH:mm:ss")); //预约时间
                    }
                    catch
                    {
                        voApAppointment.m_dtReserveTime = DateTime.MinValue;
                    }
                    voApAppointment.m_decGhfee = 0;
                    voApAppointment.m_decZlfee = 0;
                    voApAppointment.m_decGbfee = 0;
                    // The looked-up prefix is put in front of each file order number, so imported
                    // orders carry the company's prefix.
                    voApAppointment.m_strExtendId = OrderNoFlag + D["extendid_vchr"].ToString().Trim();//预约订单号
                    voApAppointment.m_strCompanyId = D["companyid_chr"].ToString().Trim();//配置文件中的机构ID

                    lstAppointment.Add(voApAppointment);
                }

            }
            return lstAppointment;
        }

        //导出数据至excel文件
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The file name is cleared so the dialog opens without a previous choice. The chosen
            // extension then decides the output format.
            m_objSD.FileName = "";
            if (m_objSD.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            bool blnResult = false;

            //执行时间比较长客户会感觉假死就出现这个窗口
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("数据导出", "正在导出数据，请稍候...");

            try
            {
                List<string> lstreserveid = new List<string>();

                // Every listed row is exported, not only the selected ones, and items without a
                // tagged row are skipped.
                foreach (ListViewItem lsv in m_lsvReserve.Items)
                {
                    if (lsv.Tag == null)
                        continue;

                    DataRow dtrReserveRecord = lsv.Tag as DataRow;

                    lstreserveid.Add(dtrReserveRecord["reserveid"].ToString().TrimEnd());
                }

                DataTable dtbReserve = null;

                if (lstreserveid.Count > 0)
                {
                    // The export data is fetched again by reserve id, so the file holds the
                    // domain's export columns, not the list cells.
                    objDomain.m_lngQryExportReserve(lstreserveid, out dtbReserve);
                }

                // An empty list or an empty result skips writing, and blnResult stays false, so
                // the failure message is shown.
                if (dtbReserve != null && dtbReserve.Rows.Count > 0)
                {
                    string strFile = m_objSD.FileName;

                    if (strFile.ToLower().EndsWith("xml"))
                    {
                        if (clsXmlConverter.DataTableToXmlFile(dtbReserve, strFile))
                        {
                            blnResult = true;
                        }
                    }
                    else if (strFile.ToLower().EndsWith("xls"))
                    {
                        if (clsExcelConverter.DataTableToExcelFile(dtbReserve, strFile))
                        {
                            blnResult = true;
                        }
                    }
                }
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }

            if (blnResult)
            {
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("导出失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        private void cmbPeriod_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the period re-runs the query at once.
            btnQuery_Click(null, null);
        }

        private void dteYYDate_ValueChanged(object sender, EventArgs e)
        {
            // Changing the start date re-runs the query at once.
            btnQuery_Click(null, null);
        }

        private void m_lsvReserve_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the list takes the selected number, the same as a double-click, and only
            // does so in register mode.
            if (e.KeyCode == Keys.Enter)
            {
                listView1_MouseDoubleClick(null, null);
            }
            else
            {
                frmListReserve_KeyDown(sender, e);
            }

            // Ctrl+C copies every cell of every selected row, each cell prefixed by a tab and with
            // no line break between rows. Two rows with cells A, B and C, D give "\tA\tB\tC\tD".
            if ((ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.C)
            {
                ListView.SelectedListViewItemCollection CurRowSelected = m_lsvReserve.SelectedItems;
                if (CurRowSelected == null)
                {
                    return;
                }
                string sValue = "";
                foreach (ListViewItem rs in CurRowSelected)
                {
                    for (int i = 0; i < rs.SubItems.Count; i++)
                    {
                        ListViewItem.ListViewSubItem p = rs.SubItems[i];
                        if (p != null)
                        {
                            sValue += "\t" + p.Text;
                        }
                    }
                }
                try
                {
                    if (!string.IsNullOrEmpty(sValue))
                    {
                        // Empty text is never placed on the clipboard. A clipboard failure is
                        // shown instead of being thrown.
                        Clipboard.SetDataObject(sValue);
                    }
                }
                catch (Exception se)
                {
                    MessageBox.Show(se.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void txtPatientCard_Leave(object sender, EventArgs e)
        {
            // Leaving the card box stops waiting for a card, and the wait label is cleared.
            m_mthStopReadCard();
        }

        private void btnSaveCardParm_Click(object sender, EventArgs e)
        {
            // When the box is ticked, this host becomes the reader workstation and an empty COM or
            // track is saved as "1". When it is not ticked, the workstation name is cleared and
            // both values reset to "1". Load reads these same keys on the next start.
            if (this.chkUseRWDevice.Checked)
            {
                clsXmlReader.m_mthModdfyKeyValue("Main.register.SJECardWorkStationName", "value", XmlConfig.OpdConfig, true, jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHostName());
                string strComNum = txtCom.Text.Trim();
                if (strComNum == string.Empty)
                {
                    strComNum = "1";
                }
                clsXmlReader.m_mthModdfyKeyValue("Main.register.SJECardCom", "value", XmlConfig.OpdConfig, true, strComNum);
                string strTrackIndex = txtTrack.Text.Trim();
                if (strTrackIndex == string.Empty)
                {
                    strTrackIndex = "1";
                }
                clsXmlReader.m_mthModdfyKeyValue("Main.register.SJECardTrack", "value", XmlConfig.OpdConfig, true, strTrackIndex);
            }
            else
            {
                clsXmlReader.m_mthModdfyKeyValue("Main.register.SJECardWorkStationName", "value", XmlConfig.OpdConfig, true, "");
                clsXmlReader.m_mthModdfyKeyValue("Main.register.SJECardCom", "value", XmlConfig.OpdConfig, true, "1");
                clsXmlReader.m_mthModdfyKeyValue("Main.register.SJECardTrack", "value", XmlConfig.OpdConfig, true, "1");
            }
        }

        private void ctbisExpert_Enter(object sender, EventArgs e)
        {
            DateTime dtmServerTime = DateTime.MinValue;
            string period = string.Empty;
            string previous = string.Empty;
            // The expert list is reloaded each time the box gets focus, for the start date and the
            // current period text.
            WeekandPeriod(out dtmServerTime, out period);

            DataTable dtbExpertDayPlan = null;
            objDomain.m_lngGetExpertDayPlan(dtmServerTime, period, out dtbExpertDayPlan);
            if (dtbExpertDayPlan != null)
            {
                ctbisExpert.Columns.Clear();
                // The id, pinyin and wubi columns are zero width, so they are hidden but still
                // available for filtering. ValueMember empid_chr is the value btnQuery_Click
                // passes as the expert filter.
                ctbisExpert.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0));
                ctbisExpert.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "医生工号", 80));
                ctbisExpert.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生姓名", 120));
                ctbisExpert.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0));
                ctbisExpert.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 0));

                ctbisExpert.ValueMember = "empid_chr";
                ctbisExpert.DisplayMember = "lastname_vchr";
                ctbisExpert.DataSource = dtbExpertDayPlan;
            }
            else
            {
                // When no day plan comes back, the picker is emptied, so no earlier expert list
                // remains selectable.
                ctbisExpert.Columns.Clear();
                ctbisExpert.ValueMember = "";
                ctbisExpert.DisplayMember = "";
                ctbisExpert.DataSource = null;
            }
        }

        private void ctbisExpert_ItemSelectedChanged(object sender, jalmeDor.Base.Control.clsItemDataEventArg e)
        {
            // Picking an expert re-runs the query with the new expert filter.
            btnQuery_Click(null, null);
        }

        private void chkPatientCard_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing while the checkbox is hidden. Checked gives the card tool's length, and
            // unchecked allows 16 characters, which also changes when TextChanged fires its
            // auto-query.
            if (this.chkPatientCard.Visible && this.chkPatientCard.Checked)
            {
                this.txtPatientCard.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else if (this.chkPatientCard.Visible && !this.chkPatientCard.Checked)
            {
                this.txtPatientCard.MaxLength = 16;
            }
        }

        /// <summary>
        /// Returns true when the number may not be taken: the reserve date differs from today, or
        /// the current minute is past the window end. For example, an end of "11:59" fails from
        /// 12:00 but not at 11:59. The start time is not compared.
        /// </summary>
        private bool m_blnReserveIsOutTime(string p_strReserveDate, string p_strStartTime, string p_strEndTime, bool p_blnIsShowMessage)
        {
            try
            {
                DateTime dtmReserveDate = Convert.ToDateTime(p_strReserveDate);

                // The current time is cut to the minute, so seconds never push it past an end time
                // that itself ends in :00.
                DateTime dtmCurrentStartTime = Convert.ToDateTime(clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:00"));

                if (dtmReserveDate.Date != dtmCurrentStartTime.Date)
                {
                    if (p_blnIsShowMessage)
                    {
                        MessageBox.Show("该号不能取号。" + "\r\n" + "原因：当前取号的日期[" + dtmCurrentStartTime.ToString("yyyy-MM-dd") + "]与该号的预约就诊日期[" + dtmReserveDate.ToString("yyyy-MM-dd") + "]不一致。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return true;
                }

                p_strReserveDate = dtmReserveDate.ToString("yyyy-MM-dd");

                DateTime dtmReserveStartTime = Convert.ToDateTime(p_strReserveDate + " " + p_strStartTime + ":00");
                DateTime dtmReserveEndTime = Convert.ToDateTime(p_strReserveDate + " " + p_strEndTime + ":00");

                if (dtmCurrentStartTime > dtmReserveEndTime)
                {
                    if (p_blnIsShowMessage)
                    {
                        MessageBox.Show("该号不能取号。" + "\r\n" + "原因：当前取号的时间[" + dtmCurrentStartTime.ToString("yyyy-MM-dd HH:mm") + "]超出该号的预约就诊时间段最大时间[" + dtmReserveEndTime.ToString("yyyy-MM-dd HH:mm") + "]。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        private void dtpDateEnd_ValueChanged(object sender, EventArgs e)
        {
            // Changing the end date re-runs the query at once.
            btnQuery_Click(null, null);
        }


        /// <summary>
        /// Position of the last right-click on the list. tlsCopy_Click uses it to find the cell
        /// under the cursor when the menu was opened.
        /// </summary>
        private int X = 0;
        private int Y = 0;

        private void m_lsvReserve_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks update the position, so a left-click does not move the target of
            // "复制单元格内容".
            if (e.Button == MouseButtons.Right)
            {
                X = e.X;
                Y = e.Y;
            }
        }

        private void tlsCopy_Click(object sender, EventArgs e)
        {
            // No item at the stored position, for example after a right-click on empty space, ends
            // the copy silently.
            ListViewItem lstItem = m_lsvReserve.GetItemAt(X, Y);
            if (lstItem == null)
                return;

            // Only the single cell under the stored position is copied. Empty text is skipped, and
            // clipboard errors are shown in a message box.
            ListViewItem.ListViewSubItem lstSubItem = lstItem.GetSubItemAt(X, Y);

            string strTemp = "";
            if (lstSubItem != null)
            {
                strTemp = lstSubItem.Text;
            }
            try
            {
                if (!string.IsNullOrEmpty(strTemp))
                {
                    Clipboard.SetDataObject(strTemp);
                }
            }
            catch (Exception se)
            {
                MessageBox.Show(se.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void ucComboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 is skipped, so clearing the selection does not set off a query.
            if (ucComboBoxEx1.SelectedIndex != -1)
                btnQuery_Click(null, null);
        }

    }
}
