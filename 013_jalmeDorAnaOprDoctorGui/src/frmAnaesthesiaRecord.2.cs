/*
 * Sets up and drives the anaesthesia record screen. On load it binds the employee, department,
 * operating-room and monitor pickers to shared lookup tables, wires the chart control's events and
 * picks a layout from the configured hjalriria. The operation list is rebuilt by querying
 * requisitions for the chosen day and room through a service proxy and turning each clsOperation
 * into a list-view row. Starting a record suspends chart drawing, resets the tracking hashtables
 * and reloads drugs and events from the database. It then either saves a new record or restores
 * the GUI from stored content. The plane dialogs add, edit or delete plane events through a modify
 * service, and the chart is changed only when that call returns a positive result.
 */
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    using jalmeDor.Ana.Base.CommonInfo;
    using jalmeDor.Ana.Base.Gui;
    using jalmeDor.Ana.Base.Interface;
    using jalmeDor.Ana.Base.Utility;
    using jalmeDor.Ana.Control.Common;
    using jalmeDor.Ana.Control.Gui;
    using jalmeDor.Ana.Control.Trend;
    using jalmeDor.Ana.Opr.Scheduling.Gui;
    using jalmeDor.Ana.Print.Tool;
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using ctlTextBoxItemSelected = jalmeDor.Base.Control.ctlTextBoxItemSelected;

    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        /// <summary>
        /// Recreates the nine tracking hashtables so no entries survive from a previous record. It
        /// then anchors the chart timeline to the settings' creation date, or to the current time
        /// when there are no settings. m_mthStartRecord calls this after clearing the chart, so the
        /// chart and these tables start empty together.
        /// </summary>
        public void m_mthInitFormOnStructor()
        {
            this.m_hasAddEvent = new Hashtable();
            this.m_hasAddEventAppliance = new Hashtable();
            this.m_hasAddVeinPress = new Hashtable();
            this.m_hasAddMedicines = new Hashtable();
            this.m_hasAddLiquid = new Hashtable();
            this.m_hasAddParams = new Hashtable();
            this.m_hasAddParamsValue = new Hashtable();
            this.m_hasAddMedicines_Desc = new Hashtable();
            this.m_hasAddLiquid_Desc = new Hashtable();
            // Both update calls get the same date, which keeps the start time and the hour spacing
            // on one base.
            if (this.m_objSetting != null)
            {
                this.UpdateStartDateTime(this.m_objSetting.m_dtmCreateDate);
                this.UpdateSpaceBetweenStartHour(this.m_objSetting.m_dtmCreateDate);
            }
            else
            {
                this.UpdateStartDateTime(DateTime.Now);
                this.UpdateSpaceBetweenStartHour(DateTime.Now);
            }
            this.m_hasAddParams.Clear();
        }

        /// <summary>
        /// Fetches the diagnosis and operation-name tables from the ICD domain singleton and binds
        /// them to six text boxes, each showing column 1. The two fetches run outside the try. A
        /// failure there reaches the caller, which is the load handler's catch, while failures
        /// during binding are swallowed.
        /// </summary>
        private void m_mthInitICDCode()
        {
            clsICDCodeDomain anaesthesiaRecordInstance = clsICDCodeDomain.GetInstance();
            DataTable tb = null;
            DataTable table = null;
            tb = anaesthesiaRecordInstance.m_objGetDiagnose();
            table = anaesthesiaRecordInstance.m_objGetOperationName();
            try
            {
                // The in-hospital diagnosis box and the in-diagnosis box share tb. The
                // pre-operation and in-operation name boxes share table.
                this.m_txtInHjalririaDiagnose.DataSource = tb;
                this.m_txtInHjalririaDiagnose.TextColumnIndex = 1;
                this.m_txtInDiagnose.DataSource = tb;
                this.m_txtInDiagnose.TextColumnIndex = 1;
                this.m_txtPreOperationName.DataSource = table;
                this.m_txtPreOperationName.TextColumnIndex = 1;
                this.m_txtInOperationName.DataSource = table;
                this.m_txtInOperationName.TextColumnIndex = 1;
                // The after-diagnosis and operation-name boxes are bound to fresh calls to the
                // domain rather than to tb and table.
                this.m_txtAfterDiagnose.DataSource = anaesthesiaRecordInstance.m_objGetDiagnose();
                this.m_txtAfterDiagnose.TextColumnIndex = 1;
                this.m_txtOperationName.DataSource = anaesthesiaRecordInstance.m_objGetOperationName();
                this.m_txtOperationName.TextColumnIndex = 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on clsDBConnectionManager.DbReconnected, which the load handler subscribes. Local
        /// content is stored first and then uploaded, so the upload sees what was just stored.
        /// </summary>
        private void m_mthDbReconnect(object sender, EventArgs e)
        {
            this.m_mthStore();
            this.m_mthUploadStoreContent();
        }

        //麻醉记录单窗体
        private void frmAnaesthesiaRecord_Load(object sender, EventArgs e)
        {
            // Both card inputs take their maximum length from the card tool, which keeps typed
            // numbers within its limit.
            this.m_txtPateintQueryCard.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            this.m_txtPatientCard.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            this.m_dtpParamsTime.ShowUpDown = true;
            this.m_dgAnaApplInfo.AutoGenerateColumns = false;
            this.m_cmdStart.Tag = 3;

            // Each filter column gives a field, a header and a width. The ID column has width 0
            // and is the ValueMember, while the name column is what the box displays.
            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "员工ID", 0), new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工工号", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "员工姓名", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 80) };
            this.m_txtAppDoct.Columns.AddRange(columns);
            this.m_txtAppDoct.ValueMember = "empid_chr";
            this.m_txtAppDoct.DisplayMember = "lastname_vchr";
            // The two employee pickers bind to the same static employee table, and the two
            // department pickers bind to the same static department table.
            this.m_txtAppDoct.DataSource = clsAneEmployeeManager.M_dtEmployee;

            ctlTextBoxItemSelected.TextBoxFilterColumn[] filterColumnArray2 = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0), new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门名称", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr", "五笔码", 80) };
            this.m_txtAppDept.Columns.AddRange(filterColumnArray2);
            this.m_txtAppDept.ValueMember = "deptid_chr";
            this.m_txtAppDept.DisplayMember = "deptname_vchr";
            this.m_txtAppDept.DataSource = clsDepartmentManager.M_dtDeptInfo;

            ctlTextBoxItemSelected.TextBoxFilterColumn[] filterColumnArray3 = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "员工ID", 0), new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工工号", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "员工姓名", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 80) };
            this.m_ctlAnaDoctor.Columns.AddRange(filterColumnArray3);
            this.m_ctlAnaDoctor.ValueMember = "empid_chr";
            this.m_ctlAnaDoctor.DisplayMember = "lastname_vchr";
            this.m_ctlAnaDoctor.DataSource = clsAneEmployeeManager.M_dtEmployee;

            ctlTextBoxItemSelected.TextBoxFilterColumn[] filterColumnArray4 = new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0), new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门名称", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80), new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr", "五笔码", 80) };
            this.m_ctlQueryAppDept.Columns.AddRange(filterColumnArray4);
            this.m_ctlQueryAppDept.ValueMember = "deptid_chr";
            this.m_ctlQueryAppDept.DisplayMember = "deptname_vchr";
            this.m_ctlQueryAppDept.DataSource = clsDepartmentManager.M_dtDeptInfo;

            // The query combo works on a copy. The blank row inserted here then stays out of
            // m_cboOperRoom, which binds to the original table. When the source table has no rows,
            // no blank row is added.
            DataTable table = clsOperatingRoomDomain.M_dtOperationRoom.Copy();
            if (table.Rows.Count > 0)
            {
                DataRow row = table.NewRow();
                row["roomid_chr"] = "";
                row["roomname_chr"] = "";
                row.EndEdit();
                table.Rows.InsertAt(row, 0);
            }
            this.m_cboOperRoom_Query.ValueMember = "roomid_chr";
            this.m_cboOperRoom_Query.DisplayMember = "roomname_chr";
            this.m_cboOperRoom_Query.DataSource = table;
            // Selecting the empty value picks the inserted blank row, which leaves the query
            // unfiltered by room.
            this.m_cboOperRoom_Query.SelectedValue = "";
            this.m_cboOperRoom_Query.Text = "";

            this.m_cboOperRoom.ValueMember = "roomid_chr";
            this.m_cboOperRoom.DisplayMember = "roomname_chr";
            // The handler is detached while DataSource and SelectedValue are set, so binding does
            // not run the room-change logic. It is reattached once the combo is settled.
            this.m_cboOperRoom.SelectedIndexChanged -= new EventHandler(this.m_cboOperRoom_SelectedIndexChanged);
            this.m_cboOperRoom.DataSource = clsOperatingRoomDomain.M_dtOperationRoom;
            this.m_cboOperRoom.SelectedValue = "";
            this.m_cboOperRoom.Text = "";
            this.m_cboOperRoom.SelectedIndexChanged += new EventHandler(this.m_cboOperRoom_SelectedIndexChanged);

            this.m_cboMonitor.ValueMember = "deviceid_chr";
            this.m_cboMonitor.DisplayMember = "number_chr";
            // Both monitor combos use the same detach, bind and reattach pattern for the same
            // reason.
            this.m_cboMonitor.SelectedIndexChanged -= new EventHandler(this.m_cboMonitor_SelectedIndexChanged);
            this.m_cboMonitor.DataSource = clsAnaDeviceManager.M_dtAnaDevice;
            this.m_cboMonitor.SelectedIndexChanged += new EventHandler(this.m_cboMonitor_SelectedIndexChanged);

            this.m_cboSelectMonitor.ValueMember = "deviceid_chr";
            this.m_cboSelectMonitor.DisplayMember = "number_chr";
            this.m_cboSelectMonitor.SelectedIndexChanged -= new EventHandler(this.m_cboSelectMonitor_SelectedIndexChanged);
            this.m_cboSelectMonitor.DataSource = clsAnaDeviceManager.M_dtAnaDevice;
            this.m_cboSelectMonitor.SelectedIndexChanged += new EventHandler(this.m_cboSelectMonitor_SelectedIndexChanged);

            this.m_mthGetXml();
            // The device name is read after m_mthGetXml runs and after the monitor combo is bound,
            // so it reflects the combo's text at that point.
            this.m_strDeviceName = this.m_cboSelectMonitor.Text;
            this.m_lblMonitorStatus.Text = "麻醉监护记录尚未启动！";
            clsDBConnectionManager.DbReconnected += new EventHandler(this.m_mthDbReconnect);
            // Without a database connection the start button is disabled, so no record can begin
            // until the connection returns.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                this.m_cmdStart.Enabled = false;
            }
            // Any exception in the remaining setup shows one generic message and is logged. The
            // form then stays open with whatever setup finished before the failure.
            try
            {
                //清除急救标志
                m_mthCloseEmergencyMode();
                //初始化 诊断和手术名称
                this.m_mthInitICDCode();
                this.m_mthInitAllEquipmentParam();
                this.m_mthInitParCollPriod();
                this.m_trvRecordDate.BringToFront();
                this.m_ctlAreaPatientSelection.Enabled = true;
                this.m_mthWireEvent();
                this.m_mthOperationReadXML();

                clsEquipmentparameter info = new clsEquipmentparameter();
                this.m_dgSelectParm.AutoGenerateColumns = false;
                this.m_dgSelectParm.DataSource = info.M_dtParmInfo;

                // Layout depends on the configured hjalriria. The derive-version check runs only
                // when neither of the two hjalririas matches.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.sysalor)
                {
                    // For sysalor, panel9 and groupBox2 are shown, groupBox5 is hidden and
                    // groupBox7 is retitled. The evlerex branch does the reverse for groupBox2 and
                    // groupBox5.
                    this.panel9.Visible = true;
                    this.groupBox2.Visible = true;
                    this.groupBox5.Visible = false;
                    this.groupBox7.Text = "特殊情况";
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.evlerex)
                {
                    this.groupBox2.Visible = false;
                    this.groupBox5.Visible = true;
                }
                else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.技成))
                {
                    // The extra button appears only when neither hjalriria matched and the
                    // derive-version check passes.
                    this.m_cmdCreatyiZhu.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载麻醉记录窗体时出错");
                clsLogText text = new clsLogText();
                text.LogDetailError(ex, false);
            }
        }

        private void frmAnaesthesiaRecord_Closing(object sender, CancelEventArgs e)
        {
            // The monitor is stopped first. After a 250 ms pause on the UI thread, the watchdog is
            // stopped.
            this.m_mthStopMonitor();
            Thread.Sleep(250);
            this.m_mthStopWatchDog();
        }

        private void m_mthRefreshOperation()
        {
            // When the database is unavailable nothing happens, and the list keeps its previous
            // rows.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                List<clsOperation> p_lstOperation = null;
                // The where clause uses positional ? placeholders. The values in
                // p_arrDbParameterForWhereConditionPart must be added in the same order as the
                // placeholders: begin date, end date, then the optional room ID.
                StringBuilder p_strSqlWhereCondition = new StringBuilder();
                List<object> p_arrDbParameterForWhereConditionPart = new List<object>();

                //操作状态
                p_strSqlWhereCondition.Append("and t1.status_int>=5 ");
                p_strSqlWhereCondition.Append("and [operationdate] between ? and ?");
                
                // The range covers the selected day from 00:00:00 to 23:59:59, the end time being
                // given as hex 0x17, 0x3b, 0x3b.
                DateTime dtmBeginDate = new DateTime(this.m_dtpOperationDate.Value.Year, this.m_dtpOperationDate.Value.Month, this.m_dtpOperationDate.Value.Day, 0, 0, 0);
                DateTime dtmEndDate = new DateTime(this.m_dtpOperationDate.Value.Year, this.m_dtpOperationDate.Value.Month, this.m_dtpOperationDate.Value.Day, 0x17, 0x3b, 0x3b);
                p_arrDbParameterForWhereConditionPart.Add(dtmBeginDate);
                p_arrDbParameterForWhereConditionPart.Add(dtmEndDate);

                // Index 0 means all rooms. The combo's Tag array is offset by one, so
                // SelectedIndex 3 reads element 2.
                if (this.m_cboOperationRoom.SelectedIndex > 0)
                {
                    p_strSqlWhereCondition.Append(" and t4.roomid_chr = ? ");
                    p_arrDbParameterForWhereConditionPart.Add(((clsOperationRoom[])this.m_cboOperationRoom.Tag)[this.m_cboOperationRoom.SelectedIndex - 1].m_strRoomID);
                }

                Inf_clsRequisitionSvc remoteObject = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();
                // If no proxy is created, p_lstOperation stays null and the list ends up cleared.
                if (remoteObject != null)
                {
                    long num = remoteObject.m_lngGetRequisitionList(out p_lstOperation, p_strSqlWhereCondition.ToString(), p_arrDbParameterForWhereConditionPart, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                // A null result is passed through as null, and m_mthFillList treats it as an empty
                // list after clearing.
                this.m_mthInitOperation(p_lstOperation != null ? p_lstOperation.ToArray() : null);
            }
        }

        //填充待手术信息
        public void m_mthInitOperation(clsOperation[] p_lstOperation)
        {
            // Only delegates to m_mthFillList.
            this.m_mthFillList(p_lstOperation);
        }

        /// <summary>
        /// 填充待手术信息
        /// </summary>
        /// <param name="objOperationPatientArr"></param>
        private void m_mthFillList(clsOperation[] objOperationPatientArr)
        {
            //清空
            this.m_lsvOperation.Items.Clear();

            //判空
            if (objOperationPatientArr == null)
            {
                // The list is cleared before this check, so a null array leaves it empty.
                return;
            }

            // Each clsOperation becomes one row in this column order: time, room, sequence,
            // anaesthesia mode, anaesthetist, scrub nurse, circulating nurse, department, bed,
            // name, sex, age, inpatient ID, diagnosis, operation name, surgeon, assistants. The
            // row's Tag holds the clsOperation.
            ListViewItem item;
            string str = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            string str5 = string.Empty;
            string str6 = string.Empty;
            string str7 = string.Empty;
            string str8 = string.Empty;
            string str9 = string.Empty;
            clsOperation request = null;
            string str10 = string.Empty;

            // BeginUpdate defers redrawing until the EndUpdate after the loop, so the rows are
            // painted once.
            this.m_lsvOperation.BeginUpdate();
            //循环显示每一手术
            for (int i = 0; i < objOperationPatientArr.Length; i++)
            {
                request = objOperationPatientArr[i];
                // The text fields are reset for every request, so no value carries over from the
                // previous row.
                str = string.Empty;
                str2 = string.Empty;
                str3 = string.Empty;
                str4 = string.Empty;
                str5 = string.Empty;
                str6 = string.Empty;
                str7 = string.Empty;
                str8 = string.Empty;
                str9 = string.Empty;
                item = new ListViewItem();

                //手术日期和编号
                DateTime operationDate = request.m_objRequisition.m_dtmOperationDate;
                // A continued operation, flagged 1, shows the pending-notice text instead of a
                // "MM-dd HH:mm" time. The same text appears in the tooltip.
                if (request.m_objRequisition.m_intIsContinuedOperation == 1)
                {
                    str2 = "待通知";
                }
                else
                {
                    str2 = operationDate.ToString("MM-dd HH:mm");
                }
                item.Text = str2;
                item.SubItems.Add(request.m_objRoom.m_strRoomName);//手术间
                //隔离或放射，序号附带图标
                if (request.m_objRequisition.m_strIsOlationIndicator == "隔离" || request.m_objRequisition.m_strIsOlationIndicator == "放射")
                {
                    item.SubItems.Add("★" + request.m_objRequisition.m_strSequence);
                    item.SubItems[item.SubItems.Count - 1].ForeColor = Color.Green;
                }
                else
                {
                    item.SubItems.Add(request.m_objRequisition.m_strSequence);
                }

                //手术人员
                request.m_objPatient.m_datInPatientDate = request.m_objRequisition.m_dtmInPatientDate;
                item.SubItems.Add(request.m_objRequisition.m_strAnaMode);
                clsSignHelper helper = new clsSignHelper(request.m_objRequisition.objSignerArr);
                str8 = helper.m_strGetSignName("一助");
                str9 = helper.m_strGetSignName("二助");
                str10 = helper.m_strGetSignName("三助");
                // Assistants are joined with commas, and an empty second or third assistant is
                // skipped. With first "A", second empty and third "C" the result is "A,C". With an
                // empty first and "B" second it is ",B", because the first name is taken as is.
                str7 = str8;
                if (!string.IsNullOrEmpty(str9))
                {
                    str7 = str7 + "," + str9;
                }
                if (!string.IsNullOrEmpty(str10))
                {
                    str7 = str7 + "," + str10;
                }
                item.SubItems.Add(helper.m_strGetSignName("麻醉医师"));
                item.SubItems.Add(helper.m_strGetSignName("洗手护士"));
                item.SubItems.Add(helper.m_strGetSignName("巡回护士"));

                //患者信息
                item.SubItems.Add(request.m_objPatient.m_strDaptName);
                item.SubItems.Add(request.m_objPatient.m_strBedName);
                item.SubItems.Add(request.m_objPatient.m_strName);
                item.SubItems.Add(request.m_objPatient.m_strSex);
                item.SubItems.Add(request.m_objPatient.m_strAge);
                item.SubItems.Add(request.m_objRequisition.m_strInPatientID);

                //手术信息
                item.SubItems.Add(request.m_objRequisition.m_strDiagnose);
                item.SubItems.Add(request.m_objRequisition.m_strOperationName);

                //手术人员
                str = helper.m_strGetSignName("主刀医师");
                item.SubItems.Add(str);
                item.SubItems.Add(str7);

                item.Tag = request;
                // "女" selects image 1; every other value, including empty, selects image 4.
                if (request.m_objPatient.m_strSex == "女")
                    item.ImageIndex = 1;
                else
                    item.ImageIndex = 4;

                //手术概要
                item.ToolTipText = " 姓　　名：" + request.m_objPatient.m_strName + "\r\n" +
                    " 性　　别：" + request.m_objPatient.m_strSex + "\r\n" +
                    " 床　　号：" + request.m_objPatient.m_strBedName + "\r\n" +
                    " 住  院  号：" + request.m_objRequisition.m_strInPatientID + "\r\n" +
                    " 科    室：" + request.m_objPatient.m_strDaptName + "\r\n" +
                    " 手术时间：" + str2 + "\r\n" +
                    " 手 术 间：" + request.m_objRoom.m_strRoomName + "\r\n" +
                    " 台    次：" + request.m_objRequisition.m_strSequence + "\r\n" +
                    " 手术内容：" + request.m_objRequisition.m_strOperationName + "\r\n" +
                    " 手术医生：" + str + "\r\n" +
                    " 手术助手：" + str7 + "\r\n" +
                    " 麻醉方法：" + request.m_objRequisition.m_strAnaMode + "\r\n" +
                    " 麻醉医生：" + helper.m_strGetSignName("麻醉医师") + "\r\n ";

                this.m_lsvOperation.Items.Add(item);
            }

            this.m_lsvOperation.EndUpdate();
        }

        //麻醉记录开始
        private void m_mthStartRecord()
        {
            try
            {
                // The start and set-room buttons are disabled here and are not re-enabled in this
                // method.
                this.m_cmdStart.Enabled = false;
                this.m_cmdSetOperationRoom.Enabled = false;
                // Chart drawing is suspended while the chart is cleared and refilled, and turned
                // back on only after events and drugs are loaded. The default parameters need
                // m_objCurrentRoom to be set. If it is null, the exception lands in the catch
                // below.
                this.m_ArdAnaesthesiaRecord.EnableUpdate(false);
                this.m_ArdAnaesthesiaRecord.m_mthClearAll();
                this.m_mthInitFormOnStructor();
                //当前默认参数
                this.m_mthSetDefaultSelectedParams(this.m_objCurrentRoom.m_strRoomID);

                // The drug and event arrays are nulled before the database load. Arrays from a
                // previous record can then not be drawn if the load leaves them unset.
                this.m_objSingleDrug = null;
                this.m_objContinueDrug = null;
                this.m_objLiquidDrug = null;
                this.m_objAnaEventArr = null;
                //从数据库初始化
                this.m_mthInitFromDataBase();
                // The default RR check runs after the database load and before events and drugs
                // are drawn.
                this.m_mthCheckDefaultRR();

                this.m_mthInitAnaEventImage(this.m_objAnaEventArr);
                this.m_mthInitAnaDrug(this.m_objSingleDrug, this.m_objContinueDrug, this.m_objLiquidDrug);

                this.m_ArdAnaesthesiaRecord.EnableUpdate(true);
                this.m_mthLoadUrineItems();
                this.InitEndCollectionDate();

                //麻药为空，记录麻醉诱导药物
                if (this.m_objSingleDrug == null || this.m_objSingleDrug.Length == 0)
                {
                    // When no single-dose drugs were loaded, drugs are built from the induction
                    // entry. Any failure there is ignored, so the start goes on without them.
                    try
                    {
                        this.m_mthCreateDrugFromInducemnet();
                    }
                    catch (Exception)
                    {
                    }
                }

                //从数据库中获取显示部分的内容
                this.m_mthLoadAerateItems();
                this.m_mthLoadBloodGas();
                this.m_mthLoadExtendMonitor();
                // Calling the text-changed handler with null arguments runs its logic once for the
                // loaded induction text.
                this.m_txtInducementDrug_TextChanged(null, null);
                // The period handlers are attached only after the data is loaded. Setting up the
                // periods before this point therefore does not trigger reloads.
                this.m_cboShowPeriod.SelectedIndexChanged += new EventHandler(this.m_cboShowPeriod_SelectedIndexChanged);
                this.m_cboCollectionPeriod.SelectedIndexChanged += new EventHandler(this.m_cboCollectionPeriod_SelectedIndexChanged);

                // A new record is saved once and the flag is cleared. An existing record instead
                // has its GUI filled from m_objCollection, when that is not null.
                if (this.m_BlnIsAddNew)
                {
                    //是新建，保存
                    this.Save();
                    this.m_BlnIsAddNew = false;
                }
                else
                {
                    //不是新建，从内容显示出来
                    if (this.m_objCollection != null)
                        this.m_mthSetGUIFromContent(this.m_objCollection);
                }

                // Complete is enabled only for a recovered record whose collection end date does
                // not count as completed. This line reads m_objCollection without a null check.
                if (this.m_blnIsRecover && !m_blnIsCollectionCompleted(this.m_objCollection.m_dtmCollectionEndDate))
                {
                    m_cmdComplete.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure during start shows one message and is logged, and the start and
                // set-room buttons stay disabled.
                MessageBox.Show("开始麻醉记录时出错");
                clsLogText text = new clsLogText();
                text.LogDetailError(ex, false);
            }
        }

        private void m_mthWireEvent()
        {
            // Connects each click, move and save event of the chart control to its handler on this
            // form. The load handler calls this once.
            this.m_ArdAnaesthesiaRecord.e_ClickOnExtendMonitorTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnExtendMonitorTitle);
            this.m_ArdAnaesthesiaRecord.e_ClickOnBloodGasTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnBloodGasTitle);
            this.m_ArdAnaesthesiaRecord.e_ClickOnAerateTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_ClickOnAerateTitle);
            this.m_ArdAnaesthesiaRecord.e_ClickOnAerateItem += new EventHandler(this.m_ArdAnaesthesiaRecord_ClickOnAerateItem);
            this.m_ArdAnaesthesiaRecord.e_DrugMoveOverOnParamValue += new EventHandler(this.m_ArdAnaesthesiaRecord_e_DrugMoveOverParamValue);
            this.m_ArdAnaesthesiaRecord.e_ClickOnSupplyLiquidTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnSupplyLiquidTitle);
            this.m_ArdAnaesthesiaRecord.e_ClickOnGoods += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnGoods);
            this.m_ArdAnaesthesiaRecord.e_ClickOnSingleDrugTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnSingleDrugTitle);
            this.m_ArdAnaesthesiaRecord.e_ClickOnUrine += new EventHandler(this.m_evtCtlRecord_ClickOnUrine);
            this.m_ArdAnaesthesiaRecord.e_ClickOnParamValue += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnParamValue);
            this.m_ArdAnaesthesiaRecord.e_ClickOnUrineTitle += new EventHandler(this.m_lblAddUrine_Click);
            this.m_ArdAnaesthesiaRecord.e_ClickOnContinuesDrugTitleArea += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnContinuesDrugTitleArea);//输液
            this.m_ArdAnaesthesiaRecord.e_ClickOnEvent += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnEvent);
            this.m_ArdAnaesthesiaRecord.e_MoveOnEvent += new EventHandler(this.m_ArdAnaesthesiaRecord_e_MoveOnEvent);
            this.m_ArdAnaesthesiaRecord.e_ClickOnOperationTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnOperationTitle);
            this.m_ArdAnaesthesiaRecord.e_DoubleClickOnParamValue += new EventHandler(this.m_ArdAnaesthesiaRecord_e_DoubleClickOnParamValue);
            this.m_ArdAnaesthesiaRecord.e_ClickOnDateTime += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnDateTime);
            this.m_ArdAnaesthesiaRecord.e_ClickOnSampleParamsList += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnSampleParamsList);
            this.m_ArdAnaesthesiaRecord.e_ClickOnTimeTitle += new EventHandler(this.m_ArdAnaesthesiaRecord_e_ClickOnTimeTitle);
            this.m_ArdAnaesthesiaRecord.e_ClickOnBloodOut += new EventHandler(this.m_ArdAnaesthesiaRecord_ClickOnBloodOut);
            m_ArdAnaesthesiaRecord.e_SaveParm += new EventSaveHandl(m_ArdAnaesthesiaRecord_e_SaveParm);
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="e"></param>
        private void m_ArdAnaesthesiaRecord_e_SaveParm(clsEventSave e)
        {
            // Nothing is saved until a parameter type has been selected.
            if (m_objSelectParmType == null)
                return;
            var info = new clsAna_CollectionEqpParamValue();
            // The patient ID and admission date are filled only when a current patient exists.
            // Otherwise they keep the new object's defaults.
            if (m_objCurrentPatient != null)
            {
                info.m_strInPatientID = m_objCurrentPatient.m_strInPatientID;
                info.m_dtmInPatientDate = m_objCurrentPatient.m_datInPatientDate;
            }

            info.m_dtmOpenDate = this.m_dtmOpenDate;
            info.m_dtmModifyDate = DateTime.Now;
            info.m_dtmOperateDate = DateTime.Now;
            // The parameter time and value come from the chart's save event, and the value is
            // stored as the float's string form.
            info.m_dtmParamDate = e.m_objParmValueInfo.m_dtmParamTime;
            info.m_intAnaesthesiaID = this.m_intAnaesthesiaID;
            info.m_strParamChineseDesc = m_objSelectParmType.m_strName_chs;
            info.m_strParamEnglishDesc = m_objSelectParmType.m_strName_eng;
            info.m_strParamID = m_objSelectParmType.m_strParamID;
            info.m_strParamValue = e.m_objParmValueInfo.m_fltValue.ToString();
            info.m_strShortDesc = m_objSelectParmType.m_strShortDesc;
            // The status is "0", and the monitor and modifier IDs are empty strings, which
            // separates these entries from values a monitor collects.
            info.m_strStatus = "0";
            info.m_strMonitorID = "";
            info.m_strModifyUserID = "";

            ((clsAnaesthesiaRecordDomain)m_objDomain).m_lngAddNewParamRecord(info);

        }

        private void m_ArdAnaesthesiaRecord_e_ClickOnAnaPlaneItem(object sender, EventArgs e)
        {
            // The edit dialog is created before the argument checks. A missing clsEventArg or
            // event info returns without showing it.
            frmAnePlane plane = new frmAnePlane();
            plane.m_blnIsNew = false;
            clsEventArg arg = e as clsEventArg;
            if (arg == null)
            {
                return;
            }
            clsAnaEventInfo objInfo = arg.m_objAnaesthesicEventInfo;
            if (objInfo == null)
            {
                return;
            }
            plane.m_txtAnePlane.Text = objInfo.m_strName;
            plane.m_dtpOperateDate.Value = objInfo.m_DtmOperateTime;
            // The original time is kept because the modify and delete calls identify the plane by
            // the anaesthesia ID and this old time. objInfo's time is overwritten from the dialog
            // on OK.
            DateTime time = objInfo.m_DtmOperateTime;
            DialogResult result = plane.ShowDialog();
            // OK updates the event in place. If the service returns a positive result, the chart
            // removes the event and adds it back so it is drawn at its new time. Other results
            // change nothing on screen.
            if (result == DialogResult.OK)
            {
                objInfo.m_strName = plane.m_txtAnePlane.Text;
                objInfo.m_DtmOperateTime = plane.m_dtpOperateDate.Value;
                objInfo.m_dtmEventDate = DateTime.Now;
                Inf_clsAnaesthesiaRecordModifySvc remoteObject = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
                if (remoteObject.m_lngModifyCollectionAnePlane(this.m_intAnaesthesiaID, time, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0L)
                {
                    this.m_ArdAnaesthesiaRecord.m_mthDelEveng(objInfo);
                    this.m_ArdAnaesthesiaRecord.m_mthAddAnaEvent(objInfo);
                }
            }
            else if (result == DialogResult.Abort)
            {
                Inf_clsAnaesthesiaRecordModifySvc svc2 = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
                if (svc2.m_lngDeleteCollectionAnePlane(this.m_intAnaesthesiaID, time,clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0L)
                {
                    this.m_ArdAnaesthesiaRecord.m_mthDelEveng(objInfo);
                }
            }
        }

        /// <summary>
        /// Creates a plane event from the dialog with event flag "2", stamps it with the current
        /// time and sends it to the modify service. It is added to the chart only when the service
        /// returns a positive result.
        /// </summary>
        private void m_ArdAnaesthesiaRecord_e_ClickOnAnaPlaneTitle(object sender, EventArgs e)
        {
            frmAnePlane plane = new frmAnePlane();
            plane.m_blnIsNew = true;
            if (plane.ShowDialog() == DialogResult.OK)
            {
                clsAnaEventInfo objAnaEventInfo = new clsAnaEventInfo();
                objAnaEventInfo.m_strName = plane.m_txtAnePlane.Text;
                objAnaEventInfo.m_DtmOperateTime = plane.m_dtpOperateDate.Value;
                objAnaEventInfo.m_dtmEventDate = DateTime.Now;
                objAnaEventInfo.m_strEventFlag = "2";
                Inf_clsAnaesthesiaRecordModifySvc remoteObject = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
                if (remoteObject.m_lngAddCollectionAnePlane(this.m_intAnaesthesiaID, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objAnaEventInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0L)
                {
                   this.m_ArdAnaesthesiaRecord.m_mthAddAnaEvent(objAnaEventInfo);
                }
            }
        }
    }
}
