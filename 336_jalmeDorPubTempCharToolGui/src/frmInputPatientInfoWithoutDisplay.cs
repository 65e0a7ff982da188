/*
 * Lets a user pick a ward and a patient and then enter, day by day, the values for one
 * temperature-chart form in a grid, plus a list of timed events. Loading the form reads the
 * hospital's default form definition from the service, then configures the grid's time slots,
 * scales and labelled rows from it. Choosing a ward fills the patient list, and choosing a patient
 * loads that patient's stored days into allDay, with a second copy in _allDay as a baseline.
 * Changing the date or the patient first folds the grid back into allDay (btnSaveData_Click), then
 * reloads the grid for the new day. Saving also starts a background summary update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml;
using DevAge.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.TempCharTool.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmInputPatientInfoWithoutDisplay : frmMDI_Child_Base
    {
        /// <summary>
        /// Ward table last assigned through AreaList; its rows are also held as tags in
        /// CboSelectArea.
        /// </summary>
        private DataTable areaList;

        /// <summary>
        /// Register ID of the patient just picked; it is overwritten before the previous patient is
        /// saved, so the save path relies on _regesterid instead.
        /// </summary>
        private string patientRegisterID;
        /// <summary>
        /// Register ID of the patient whose days are in allDay; it is updated only after the
        /// switch-time save, so that save is still attributed to the previous patient.
        /// </summary>
        private string _regesterid;
        /// <summary>
        /// Chart record ID for the patient, either read from the service or returned when a new
        /// record is inserted.
        /// </summary>
        private string PatientID;

        /// <summary> 病区数据集 </summary>
        public DataTable AreaList
        {
            // Returns only the stored table; the combo is not read back.
            get { return areaList; }
            // Each row adds one ctlComboBox.Item (tagged with the row) to CboSelectArea and its
            // trimmed name to ctlCboSelectArea in the same order; the ward handler relies on that
            // by using the combo index to reach the row.
            set
            {
                // Only the visible combo is cleared here; CboSelectArea keeps its earlier entries.
                this.ctlCboSelectArea.Items.Clear();
                foreach (DataRow dr in value.Rows)
                {
                    ctlComboBox.Item i = new ctlComboBox.Item();
                    i.Value = dr["DEPTNAME_VCHR"].ToString().Trim();
                    i.Tag = dr;
                    CboSelectArea.Add(i);
                    this.ctlCboSelectArea.Items.Add(dr["DEPTNAME_VCHR"].ToString().Trim());
                }
                areaList = value;
            }
        }

        public frmInputPatientInfoWithoutDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CboSelectArea and CboPatient mirror their combos item by item and keep the source
        /// DataRow in Tag. MainData holds the selected form row; many handlers read
        /// MainData.Rows[0], so they need Load to have found the form.
        /// </summary>
        private List<ctlComboBox.Item> CboSelectArea = new List<ctlComboBox.Item>(); //科室列表
        private List<ctlComboBox.Item> CboPatient = new List<ctlComboBox.Item>();   //病人列表
        private DataTable MainData = new DataTable();                               //表单信息
        //以下信息为表单的显示信息

        /// <summary> 所有Scale的信息 </summary>
        private clsTempCharData.ScaleYS allscale = new clsTempCharData.ScaleYS();
        /// <summary>
        /// Copied from the form's ADDTHINGSFUCTION_INT in Load; when it is 1, the first patient
        /// selection enables the event controls.
        /// </summary>
        private int ADDTHINGSFUCTION = 0;

        /// <summary>
        /// Starts as PublicMethod.TimeFormDB when the form is built and is set to the admission
        /// date whenever a patient is chosen.
        /// </summary>
        private DateTime inHjalririaTime = PublicMethod.TimeFormDB;
        public DateTime InHjalririaTime
        {
            get { return inHjalririaTime; }
            set { inHjalririaTime = value; }
        }

        /// <summary>
        /// Backs IsSelectPatient; it becomes true on the first patient choice, and from then on a
        /// patient change saves the previous patient first.
        /// </summary>
        private bool isSelectPatient = false;
        /// <summary> 是否选择病人 </summary>
        public bool IsSelectPatient
        {
            get { return isSelectPatient; }
            set
            {
                // Setting false only stores the flag; nothing is disabled again.
                isSelectPatient = value;
                if (value)
                {
                    if (ADDTHINGSFUCTION == 1)
                    {
                        txtHour.Enabled = true;
                        txtMinitus.Enabled = true;
                        label5.Enabled = true;
                        label6.Enabled = true;
                        btnAddThing.Enabled = true;
                        btnDelThing.Enabled = true;
                        cboThingsLst.Enabled = true;
                        cboInsetType.Enabled = true;
                    }
                    // Starting at 1 skips the header row and the title column, so only data cells
                    // become editable, and only on double-click.
                    for (int row = 1; row < recordInfoGird1.RowsCount; row++)
                    {
                        for (int column = 1; column < recordInfoGird1.ColumnsCount; column++)
                        {
                            recordInfoGird1[row, column].Editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Set by a key press in the patient combo and cleared when a list entry is clicked, so
        /// TextChanged only searches while the user is typing.
        /// </summary>
        private bool isKeyDown = false;

        /// <summary> Date of the day shown in the grid. Null means the picker's date. </summary>
        private DateTime? gridDate = null;

        /// <summary>
        /// Snapshot of form ID, form name and register ID taken in btnSave_Click and read by
        /// UpDatePaitentInfo on its own thread.
        /// </summary>
        private string p_FormID = "", p_FormName = "", p_Regesterid = "";

        /// <summary>
        /// _allDay is the baseline as loaded or last saved, allDay the working copy; getData always
        /// returns an outer list holding exactly one inner list of days.
        /// </summary>
        private List<List<clsTempCharData.OneDayData>> _allDay = new List<List<clsTempCharData.OneDayData>>();
        private List<List<clsTempCharData.OneDayData>> allDay = new List<List<clsTempCharData.OneDayData>>();

        /// <summary>
        ///  加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInputPatientInfoWithoutDisplay_Load(object sender, EventArgs e)
        {
            // The search list overlaps the info panel, so it is raised above it.
            lvPatient.BringToFront();
            bool HaveMainForm = false;
            // A fresh service proxy is created in every handler that needs one; nothing is cached
            // on the form.
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc findsvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();

            //表单信息
            string DefaultFormID;
            string DofaultModeID;
            List<int> timeConfig = new List<int>(); //时间框数据
            // With no default form the method returns early, leaving the ward list empty and the
            // grid unconfigured.
            findsvc.m_lngGetDefaultForm(DataMethod.getHjalririaID(), out DefaultFormID, out DofaultModeID);
            if (DefaultFormID == null || DefaultFormID == "")
            {
                return;
            }
            DataTable all_Form; //获取医院下所有的表单
            long i = findsvc.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out all_Form);
            MainData = new DataTable();
            DataTable ScalData = new DataTable();
            DataTable OneBCell = new DataTable();
            DataTable TimeCell = new DataTable();
            DataTable CellList = new DataTable();   //获取所有的控件列表
            // Only the row matching the default form ID is used; the break at the end of the match
            // stops the scan.
            for (int j = 0; j < all_Form.Rows.Count; j++)
            {

                if (DefaultFormID == all_Form.Rows[j]["TEMPCHARMAINFORMID_CHR"].ToString().Trim())
                {
                    HaveMainForm = true;
                    string oneBCellID = all_Form.Rows[j]["ONEBCELLID_CHR"].ToString().Trim();
                    findsvc.m_lngGetMainForm(DefaultFormID, DataMethod.getHjalririaID(), out MainData);
                    findsvc.m_lngGetScaleInfo(DefaultFormID, DataMethod.getHjalririaID(), out ScalData);
                    findsvc.m_lngGetBcellInfo(oneBCellID, DataMethod.getHjalririaID(), out OneBCell);
                    findsvc.m_lngGetTimeCell(DefaultFormID, DataMethod.getHjalririaID(), out TimeCell);
                    DataTable B = new DataTable();
                    findsvc.m_lngGetTimeConfig(DefaultFormID, DataMethod.getHjalririaID(), out B);
                    // The array is sized by the number of config rows and indexed by
                    // SERIALNUMBER_INT, so serial numbers must run 0 to count-1; rows with serials
                    // 0,1,2 and hours 2,6,10 give time slots [2,6,10].
                    int[] bb_ha = new int[B.Rows.Count];
                    foreach (DataRow b in B.Rows)
                    {
                        bb_ha[Convert.ToInt32(b["SERIALNUMBER_INT"])] = Convert.ToInt32(b["TIMEHOUR_CHR"].ToString().Trim());
                    }
                    timeConfig = bb_ha.ToList();
                    //获取左侧列表控件的表名
                    string saveXml = Compression.DecompressString(Encoding.Unicode.GetString((byte[])MainData.Rows[0]["SAVEXML"]));
                    XmlDocument saveDoc = new XmlDocument();
                    saveDoc.LoadXml(saveXml);

                    foreach (XmlNode node in saveDoc.DocumentElement.ChildNodes)
                    {
                        if (node.Name == "AllCellInfo")
                        {
                            if (node.HasChildNodes)
                            {
                                foreach (XmlNode str in node.ChildNodes)
                                {
                                    // Scanning stops at the first child whose Index is -1, so
                                    // CellList ends up as the table built from the last child
                                    // before it.
                                    if (Convert.ToInt32(str.Attributes["Index"].Value) == -1)
                                    {
                                        break;
                                    }
                                    CellList = DataMethod.TurnNodeToDataTable(str);
                                }
                            }
                        }
                    }
                    break;
                }
            }
            if (HaveMainForm)
            {
                // Assigning AreaList fills the ward combo as a side effect.
                AreaList = DataMethod.getArea(); //病区列表信息
                // The grid's time slots come from the config read above; an empty list if the form
                // had no matching config.
                recordInfoGird1.Int_TimeCount = timeConfig;
                allscale = new clsTempCharData.ScaleYS();   //左侧信息列表
                foreach (DataRow r in ScalData.Rows)
                {
                    clsTempCharData.ScaleY scaleY = new clsTempCharData.ScaleY();
                    scaleY.LineColor = r["LINECOLOR_CHR"].ToString().Trim();
                    scaleY.MarkType = Convert.ToInt32(r["MARKTYPE_INT"].ToString().Trim());
                    scaleY.ScaleID = r["SCALEID_CHR"].ToString().Trim();
                    scaleY.ScaleName = r["SCALENAME_CHR"].ToString().Trim();
                    scaleY.ScaleStart = r["SCALESTART_FLT"].ToString().Trim();
                    scaleY.Scaletype = Convert.ToInt32(r["SCALETYPE_INT"].ToString().Trim());
                    scaleY.ScaleValue = r["SCALEVALUE_FLT"].ToString().Trim();
                    allscale.ScaleYs.Add(scaleY);
                }
                List<clsTempCharData.CellInfo> CC = new List<clsTempCharData.CellInfo>();
                foreach (DataRow r in CellList.Rows)
                {
                    clsTempCharData.CellInfo cellInfo = new clsTempCharData.CellInfo();
                    cellInfo.X = Convert.ToInt32(r["X_INT"].ToString().Trim());
                    cellInfo.Y = Convert.ToInt32(r["Y_INT"].ToString().Trim());
                    cellInfo.RowSpan = Convert.ToInt32(r["ROWSPAN_INT"].ToString().Trim());
                    cellInfo.ColumnSpan = Convert.ToInt32(r["COLUMNSPAN_INT"].ToString().Trim());
                    // A blank VALUE_CHR leaves the cell's Value as constructed.
                    if (r["VALUE_CHR"].ToString().Trim() != "" && r["VALUE_CHR"].ToString().Trim() != null)
                        cellInfo.Value = r["VALUE_CHR"].ToString().Trim();
                    cellInfo.CellType = Convert.ToInt32(r["CELLTYPE_INT"].ToString().Trim());
                    cellInfo.SlashType = Convert.ToInt32(r["SLASHTYPE_INT"].ToString().Trim());
                    // A border side is drawn only when its colour column is non-blank; the colour
                    // string is kept as stored.
                    if (r["LEFTCOLOR_CHR"].ToString().Trim() != null && r["LEFTCOLOR_CHR"].ToString().Trim() != "" && r["LEFTCOLOR_CHR"] != null)
                    {
                        cellInfo.DrawLeft = true;
                        cellInfo.LeftColor = r["LEFTCOLOR_CHR"].ToString().Trim();
                    }
                    if (r["RIGHTCOLOR_CHR"].ToString().Trim() != null && r["RIGHTCOLOR_CHR"].ToString().Trim() != "" && r["RIGHTCOLOR_CHR"] != null)
                    {
                        cellInfo.DrawRight = true;
                        cellInfo.RightColor = r["RIGHTCOLOR_CHR"].ToString().Trim();
                    }
                    if (r["TOPCOLOR_CHR"].ToString().Trim() != null && r["TOPCOLOR_CHR"].ToString().Trim() != "" && r["TOPCOLOR_CHR"] != null)
                    {
                        cellInfo.DrawTop = true;
                        cellInfo.TopColor = r["TOPCOLOR_CHR"].ToString().Trim();
                    }
                    if (r["DOWNCOLOR_CHR"].ToString().Trim() != null && r["DOWNCOLOR_CHR"].ToString().Trim() != "" && r["DOWNCOLOR_CHR"] != null)
                    {
                        cellInfo.DrawDown = true;
                        cellInfo.DownColor = r["DOWNCOLOR_CHR"].ToString().Trim();
                    }
                    // The two flags use different stored forms: CANEDIT must read exactly "True",
                    // ISBINDINGDATE exactly "1".
                    if (r["CANEDIT_BIT"].ToString().Trim() == "True")
                        cellInfo.CanEdit = true;
                    if (r["ISBINDINGDATE_BIT"].ToString().Trim() == "1")
                        cellInfo.IsBindingDate = true;
                    cellInfo.TextAlignmnet = r["TEXTALIGNMENT_CHR"].ToString().Trim();
                    CC.Add(cellInfo);
                }
                clsTempCharData.OneBCell oneBCell = new clsTempCharData.OneBCell(); //一个时间单元
                // Without a B-cell row, oneBCell keeps its constructed values, which then feed the
                // scale maximum and column counts below.
                if (OneBCell.Rows.Count > 0)
                {
                    oneBCell.BCellConfigID = OneBCell.Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                    oneBCell.ColumnsSpan = Convert.ToInt32(OneBCell.Rows[0]["COLUMNSSPAN_INT"].ToString().Trim());
                    oneBCell.ContainColumns = Convert.ToInt32(OneBCell.Rows[0]["CONTAINCOLUMNS_INT"].ToString().Trim());
                    oneBCell.ContainRows = Convert.ToInt32(OneBCell.Rows[0]["CONTAINROWS_INT"].ToString().Trim());
                    oneBCell.RowsSpan = Convert.ToInt32(OneBCell.Rows[0]["ROWSPAN_INT"].ToString().Trim());
                }
                foreach (clsTempCharData.ScaleY scaleY in allscale.ScaleYs)
                {
                    ScaleInfo info = new ScaleInfo();
                    info.ScaleName = scaleY.ScaleName;
                    info.Min = float.Parse(scaleY.ScaleStart);
                    // The scale spans ContainRows steps from its start; start 35, step 0.2 and 50
                    // rows give Min 35 and Max 45.
                    info.Max = float.Parse(scaleY.ScaleStart) + float.Parse(scaleY.ScaleValue) * oneBCell.ContainRows;
                    recordInfoGird1.Int_ManyScale.Add(info);
                }
                foreach (clsTempCharData.CellInfo c in CC)
                {
                    // Only cells of type 1 become labelled grid rows; their text is converted from
                    // RTF, and a failed conversion leaves Title unset.
                    if (c.CellType == 1)
                    {
                        int ColumnIndex = c.X;
                        int RowIndex = c.Y;
                        RowInfo info = new RowInfo();
                        try
                        {
                            info.Title = PublicMethod.TrunRtfToText(c.Value);
                        }
                        catch
                        {

                        }
                        info.RowIndex = RowIndex;
                        info.startColumnIndex = ColumnIndex;
                        info.Int_ManyColumn = 1;
                        foreach (clsTempCharData.CellInfo c1 in CC)
                        {
                            // The value cell is the one immediately right of the label (same Y, X
                            // plus the label's span); its span sets how many columns share one
                            // time unit, e.g. ColumnsSpan 12 over span 2 gives 6.
                            if (c1.Y == RowIndex && c1.X == ColumnIndex + c.ColumnSpan)
                            {
                                info.ColumnSpan = c1.ColumnSpan;
                                info.Int_ManyColumn = oneBCell.ColumnsSpan / info.ColumnSpan;
                                break;
                            }
                        }
                        this.recordInfoGird1.RowInfos.Add(info);
                    }
                }
                List<string> Things;
                // The event types offered in cboInsetType are the patient statuses the service
                // returns for the fixed category literal passed here.
                findsvc.m_lngGetPatientStatus("三测", DataMethod.getHjalririaID(), out Things);
                this.cboInsetType.DataSource = Things;
                ADDTHINGSFUCTION = Convert.ToInt32(MainData.Rows[0]["ADDTHINGSFUCTION_INT"]);
                // SetThisGrid runs last, once the time slots, scales and row infos have all been
                // assigned to the grid.
                this.recordInfoGird1.SetThisGrid();
            }
        }

        /// <summary>
        /// 选择科室改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlCboSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both the patient combo and CboPatient are reset together so their indexes keep
            // matching.
            ctlCboPatient.Items.Clear();
            CboPatient = new List<ctlComboBox.Item>();
            DataRow dr = CboSelectArea[ctlCboSelectArea.SelectedIndex].Tag as DataRow;
            string dept = dr["DEPTID_CHR"].ToString().Trim();
            DataTable patient = null;
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc PatientInfo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            // The patient query is filtered by ward ID only; the second argument is passed as
            // null.
            long i = PatientInfo.m_lngGetSpecialMinPatinetInfoByDeptID(DataMethod.getHjalririaID(), null, dept, out patient);

            if (patient != null)
            {
                DataView dv = patient.DefaultView;
                // Sorting by bed before DealPatient means that, for a patient listed twice, the
                // row with the first bed in sort order is the one kept.
                dv.Sort = "bed_no asc";
                patient = DealPatient(dv.ToTable());
                Graphics g = this.CreateGraphics();
                // The fixed sample string sets the target width each patient entry is padded
                // towards, measured in the same font.
                string test = "王小明-----99床";
                System.Drawing.Font font = new System.Drawing.Font("宋体", (float)(9), System.Drawing.FontStyle.Regular);
                System.Drawing.Size size = TextRenderer.MeasureText(g, test, font, new Size(0, 0), TextFormatFlags.NoPadding);

                foreach (DataRow r in patient.Rows)
                {
                    ctlComboBox.Item item = new ctlComboBox.Item();
                    item.Value = r["LASTNAME_VCHR"].ToString().Trim();
                    item.Tag = r;
                    CboPatient.Add(item);

                    #region"将没有[-------------]的文本加入[-------------]"
                    // CCC starts as a large sentinel; for 0 to 9 dashes the entry whose width is
                    // closest to the sample wins, and the <= lets later, longer paddings win ties.
                    // Differences of 14, 7, 1 and 5 pixels pick the third.
                    int CCC = 999;
                    string Name_temp = "";
                    for (int j = 0; j < 10; j++)
                    {
                        string mech = "";
                        for (int k = 0; k < j; k++)
                        {
                            mech += "-";
                        }
                        string n = r["LASTNAME_VCHR"].ToString().Trim() + mech;
                        string c = r["code_chr"].ToString().Trim() + "床";
                        string name = n + c;
                        Size s = TextRenderer.MeasureText(g, name, font, new Size(0, 0), TextFormatFlags.NoPadding);
                        var SSS = Math.Abs(s.Width - size.Width);
                        if (SSS <= CCC)
                        {
                            CCC = SSS;
                            Name_temp = name;
                        }
                    }
                    #endregion
                    // Only the padded display text goes into the combo; the row itself stays in
                    // CboPatient at the same index.
                    ctlCboPatient.Items.Add(Name_temp);
                }
            }
        }

        /// <summary> 处理重复的Patient </summary>
        /// <param name="AllPatient"></param>
        /// <returns></returns>
        private DataTable DealPatient(DataTable AllPatient)
        {
            // Works on a copy so the table passed in is left as it was.
            DataTable dt = AllPatient.Copy();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = i + 1; j < dt.Rows.Count; j++)
                {
                    if (dt.Rows[i]["PATIENTID_CHR"].ToString().Trim() == dt.Rows[j]["PATIENTID_CHR"].ToString().Trim())
                    {
                        // After a removal the scan restarts from the first row (i becomes 0 after
                        // the loop increment), so the earliest row for each PATIENTID_CHR
                        // survives.
                        dt.Rows.Remove(dt.Rows[j]);
                        i = -1;
                        break;
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 病人选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlCboPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event list and its slot indexes are cleared before any check, even when the
            // selection becomes -1.
            cboThingsLst.Items.Clear();
            Tings.Clear();
            if (ctlCboPatient.SelectedIndex == -1) return;
            this.lblPatientName.Text = "姓名：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["LASTNAME_VCHR"].ToString().Trim();
            this.lblPatientAge.Text = "年龄：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AGE"].ToString().Trim();
            this.lblSex.Text = "性别：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["SEX_CHR"].ToString().Trim();
            this.lblInpatientID.Text = "住院号：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["INPATIENTID_CHR"].ToString().Trim();
            this.lblDept.Text = "科室：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["deptname_vchr"].ToString().Trim();
            this.lblBedNum.Text = "床号：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["code_chr"].ToString().Trim();
            this.patientRegisterID = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["REGISTERID_CHR"].ToString().Trim();
            // Only the date part of the admission time is kept.
            this.InHjalririaTime = Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).Date;
            // The first selection only enables editing; every later one first saves the patient
            // still held in allDay, before _regesterid, gridDate and the day lists are replaced
            // below.
            if (!IsSelectPatient)
                IsSelectPatient = true;
            else
            {
                btnSave_Click(null, null);
            }
            _regesterid = this.patientRegisterID;
            // Clearing gridDate makes the next grid save use the picker's date.
            gridDate = null;

            DataTable temp;
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc PatientSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            PatientSvc.m_GetPatient(patientRegisterID, MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(), DataMethod.getHjalririaID(), out temp);
            if (temp != null)
                if (temp.Rows.Count > 0)
                {
                    PatientID = temp.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim();
                    DataTable RecordTable;
                    PatientSvc.m_longGetAllRecordByPatientRecordID(out RecordTable, temp.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                    if (RecordTable == null)
                        RecordTable = new DataTable();

                    // Every data cell is blanked and its FastDownValue reset to -999, the same
                    // reset used when the date changes, so nothing from the previous patient stays
                    // visible.
                    for (int row = 1; row < recordInfoGird1.RowsCount; row++)
                    {
                        for (int column = 1; column < recordInfoGird1.ColumnsCount; column++)
                        {
                            recordInfoGird1[row, column].Value = null;
                            (this.recordInfoGird1[row, column] as EditCell).FastDownValue = -999f;
                        }
                    }
                    // Both lists are parsed separately from the same table, so edits to allDay do
                    // not reach the _allDay baseline.
                    allDay = getData(RecordTable);
                    _allDay = getData(RecordTable);
                    this.ctlCustomDateTimePick.Value = DateTime.Now;
                    // Each stored day is added to the picker's DateLst; allDay[0] always exists
                    // because getData creates it.
                    foreach (clsTempCharData.OneDayData OD in allDay[0])
                    {
                        this.ctlCustomDateTimePick.DateLst.Add(Convert.ToDateTime(OD.Date));
                    }
                }
                else
                {
                    string PatientID;
                    // With no record yet, one is inserted and its new ID becomes PatientID; the
                    // grid is blanked and both day lists start empty.
                    PatientSvc.m_lngInsertPatient(out PatientID, patientRegisterID, MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                    this.PatientID = PatientID.Trim();
                    for (int row = 1; row < recordInfoGird1.RowsCount; row++)
                    {
                        for (int column = 1; column < recordInfoGird1.ColumnsCount; column++)
                        {
                            recordInfoGird1[row, column].Value = null;
                            (this.recordInfoGird1[row, column] as EditCell).FastDownValue = -999f;
                        }
                    }
                    allDay = getData(new DataTable());
                    _allDay = getData(new DataTable());
                }
        }

        /// <summary>
        /// 获取病历结构数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<List<clsTempCharData.OneDayData>> getData(DataTable dt)
        {
            List<List<clsTempCharData.OneDayData>> data = new List<List<clsTempCharData.OneDayData>>();
            data.Add(new List<clsTempCharData.OneDayData>());
            List<DataRow> drs = new List<DataRow>();
            List<clsTempCharData.OneDayData> yoyo = new List<clsTempCharData.OneDayData>();
            foreach (DataRow row in dt.Rows)
            {
                // Only records belonging to the currently loaded form are taken.
                if (row["TEMPCHARMAINFORMID_CHR"].ToString().Trim() == MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim())
                {
                    clsTempCharData.OneDayData o = new clsTempCharData.OneDayData();
                    string Xml = row["datas_xml"].ToString();
                    // Stored day data may be plain XML or compressed; compressed text is
                    // decompressed first, then both are deserialized the same way.
                    if (Compression.s_bnlIsXml(Xml))
                        o = Used.DESerializer(Xml);
                    else
                    {
                        string MeXml = Compression.DecompressString(Xml);
                        o = Used.DESerializer(MeXml);
                    }
                    yoyo.Add(o);
                }
            }
            for (int i = 0; i < yoyo.Count; i++)
            {
                for (int j = i + 1; j < yoyo.Count; j++)
                {
                    // Two records for the same day count as duplicates; when the earlier one's
                    // Date string contains a slash it is removed, so a slash-written date gives
                    // way to a dash-written one for the same day.
                    if (Convert.ToDateTime(yoyo[i].Date) == Convert.ToDateTime(yoyo[j].Date))
                    {
                        if (yoyo[i].Date.Contains("/"))
                        {
                            yoyo.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            foreach (clsTempCharData.OneDayData o in yoyo)
                data[0].Add(o);
            return data;
        }

        /// <summary>
        /// 进行查找病人的字符处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchByName_Click(object sender, EventArgs e)
        {
            lvPatient.Items.Clear();
            for (int i = 0; i < ctlCboPatient.Items.Count; i++)
            {
                // Matches on the patient name or bed code containing the typed text; empty text
                // matches every patient.
                if (CboPatient[i].Value.Contains(ctlCboPatient.Text.Trim()) || (CboPatient[i].Tag as DataRow)["code_chr"].ToString().Contains(ctlCboPatient.Text.Trim()))
                {
                    DataRow dr = CboPatient[i].Tag as DataRow;
                    ListViewItem item = new ListViewItem();
                    item.Text = dr["LASTNAME_VCHR"].ToString().Trim();
                    item.SubItems.Add(dr["SEX_CHR"].ToString().Trim());
                    item.SubItems.Add(dr["AGE"].ToString().Trim());
                    item.SubItems.Add(dr["inpatientid_chr"].ToString().Trim());
                    item.SubItems.Add(dr["code_chr"].ToString().Trim());
                    // The Tag holds the index shared by CboPatient and the combo, so a click can
                    // select the same patient.
                    item.Tag = i;
                    lvPatient.Items.Add(item);
                    if (lvPatient.Items.Count > 0)
                        lvPatient.Visible = true;
                    lvPatient.BringToFront();
                }
            }
        }

        private void ctlCboPatient_TextChanged(object sender, EventArgs e)
        {
            // Text changes made by selecting an item do not open the search list unless a key has
            // been pressed since the last list click.
            if (isKeyDown)
                btnSearchByName_Click(null, null);
        }

        private void ctlCboPatient_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key changes the text, so this search uses the old text and
            // TextChanged repeats it with the new one.
            isKeyDown = true;
            btnSearchByName_Click(null, null);
        }

        private void lvPatient_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises ctlCboPatient_SelectedIndexChanged, which loads the
            // chosen patient.
            ctlCboPatient.SelectedIndex = Convert.ToInt32(lvPatient.SelectedItems[0].Tag);
            lvPatient.Visible = false;
            isKeyDown = false;
        }

        #region"保存数据"

        /// <summary>
        /// 获取患者当天状况
        /// </summary>
        /// <returns></returns>
        private clsTempCharData.OneDateNColumnsData PatientStatus()
        {
            clsTempCharData.OneDateNColumnsData oneText = new clsTempCharData.OneDateNColumnsData();
            // Type 1 marks the event block; the date-change handler reads it back into
            // cboThingsLst and Tings.
            oneText.ValueType = 1;
            if (cboThingsLst.Items.Count > 0)
            {
                // One slot per time slot; an event whose Tings entry equals the slot index is
                // listed under it, and slots without events are left out. Tings [2,0,2] puts item
                // 1 under slot 0 and items 0 and 2 under slot 2.
                for (int i = 0; i < this.recordInfoGird1.Int_TimeCount.Count; i++)
                {
                    clsTempCharData.InfoVO info = new clsTempCharData.InfoVO();
                    info.RowIndex = i;
                    bool have = false;
                    for (int k = 0; k < Tings.Count; k++)
                    {
                        if (Tings[k] == i)
                        {
                            have = true;
                            info.InfoValue.Add(cboThingsLst.Items[k].ToString());
                        }
                    }
                    if (have)
                        oneText.InfoV.Add(info);
                }
            }
            return oneText;
        }

        /// <summary>
        /// 获取今天数据
        /// </summary>
        private clsTempCharData.OneDateNColumnsData GetDaysData()
        {
            clsTempCharData.OneDateNColumnsData oneText = new clsTempCharData.OneDateNColumnsData();
            // Type 2 marks the labelled-row block read back in the date-change handler by matching
            // titles.
            oneText.ValueType = 2;
            // Labelled rows follow the time-slot rows, each at grid row i*4; with 6 time slots and
            // 3 row infos, i runs 7 to 9, i.e. grid rows 28, 32 and 36, and RowInfos 0 to 2.
            for (int i = recordInfoGird1.Int_TimeCount.Count + 1; i < (recordInfoGird1.Int_TimeCount.Count + 1 + this.recordInfoGird1.RowInfos.Count); i++)
            {
                clsTempCharData.InfoVO info = new clsTempCharData.InfoVO();
                info.title = recordInfoGird1[i * 4, 0].DisplayText.Trim();
                info.RowIndex = recordInfoGird1.RowInfos[i - recordInfoGird1.Int_TimeCount.Count - 1].RowIndex;
                for (int j = 1; j < recordInfoGird1.ColumnsCount; j++)
                {
                    // Only the top-left cell of a merged range is read, so a cell spanning several
                    // columns yields one value; an empty cell adds null to keep positions aligned.
                    if (recordInfoGird1[i * 4, j].Range.Start == new SourceGrid.Position(i * 4, j))
                    {
                        EditCell c = recordInfoGird1[i * 4, j] as EditCell;
                        if (c.Value != null && c.DisplayText.Trim() != "")
                        {
                            info.InfoValue.Add(c.stringForPaint);
                        }
                        else
                        {
                            info.InfoValue.Add(null);
                        }
                    }
                }
                oneText.InfoV.Add(info);
            }
            return oneText;
        }
        /// <summary>
        /// 保存当前录入的数据
        /// </summary>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            DateTime d = this.ctlCustomDateTimePick.Value.Date;
            // gridDate holds the day currently shown after a date change; before that the picker's
            // date is used.
            DateTime day = gridDate ?? this.ctlCustomDateTimePick.Value.Date;
            bool Not_Have_This_Day = true;
            int index = -1;
            // Looks for an existing entry for that day in allDay[0] by calendar date.
            for (int i = 0; i < allDay[0].Count; i++)
            {
                d = Convert.ToDateTime(allDay[0][i].Date);
                if (d.Date == day)
                {
                    Not_Have_This_Day = false;
                    index = i;
                    break;
                }
            }
            if (Not_Have_This_Day)            //未找到今日传回的数据
            {
                clsTempCharData.OneDayData allData = new clsTempCharData.OneDayData();
                // The stored date is the day at midnight, written as yyyy-MM-dd HH:mm:ss.
                allData.Date = day.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                clsTempCharData.OneDateNColumnsData pi = PatientStatus();
                clsTempCharData.OneDateNColumnsData pd = GetDaysData();
                // Each day stores the labelled rows first, then the events, then one entry per
                // scale column holding data.
                allData.DayDatas.Add(pd);
                allData.DayDatas.Add(pi);
                for (int j = 1; j < recordInfoGird1.ColumnsCount; j++)
                {
                    // A grid column counts as a scale column when its header text equals a scale
                    // name.
                    string head = recordInfoGird1[0, j].DisplayText.Trim();
                    foreach (clsTempCharData.ScaleY s in allscale.ScaleYs)
                    {
                        if (s.ScaleName.Trim() == head)
                        {
                            bool have_SD = false;       //表示一列中是否存在数据
                            clsTempCharData.OneDateNColumnsData Od = new clsTempCharData.OneDateNColumnsData();
                            for (int i = 1; i < recordInfoGird1.Int_TimeCount.Count + 1; i++)
                            {
                                // FastDownValue is recorded for every time slot, blank or not, so
                                // its count matches Value.
                                Od.FastDownValue.Add((recordInfoGird1[i * 4, j] as EditCell).FastDownValue.ToString());
                                string value = recordInfoGird1[i * 4, j].DisplayText.Trim();
                                if (value == "" || value == null || value == string.Empty)
                                {
                                    // A blank cell stores the scale's sentinel from getMinValue,
                                    // which the date-change handler turns back into an empty cell.
                                    Od.Value.Add(getMinValue(head, allscale.ScaleYs));
                                }
                                else
                                {
                                    have_SD = true;     //表示存在数据,将间隔标志置为true
                                    Od.ScaleID = head;
                                    Od.Value.Add(value);
                                }
                            }
                            // A column with only blank slots is not stored at all, and ScaleID is
                            // set only when a value exists.
                            if (have_SD)            //如果存在数据，则保存
                                allData.DayDatas.Add(Od);
                        }
                    }
                }
                // A new day is appended; the existing-day branch below builds the same structure
                // and replaces the entry at index.
                allDay[0].Add(allData);
            }
            else                            //传回的数据在数据结构中找到
            {
                clsTempCharData.OneDayData allData = new clsTempCharData.OneDayData();
                allData.Date = day.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                clsTempCharData.OneDateNColumnsData pi = PatientStatus();
                clsTempCharData.OneDateNColumnsData pd = GetDaysData();
                allData.DayDatas.Add(pd);
                allData.DayDatas.Add(pi);
                for (int j = 1; j < recordInfoGird1.ColumnsCount; j++)
                {
                    string head = recordInfoGird1[0, j].DisplayText.Trim();
                    foreach (clsTempCharData.ScaleY s in allscale.ScaleYs)
                    {
                        if (s.ScaleName.Trim() == head)
                        {
                            clsTempCharData.OneDateNColumnsData Od = new clsTempCharData.OneDateNColumnsData();
                            bool have_SD = false;
                            for (int i = 1; i < recordInfoGird1.Int_TimeCount.Count + 1; i++)
                            {
                                Od.FastDownValue.Add((recordInfoGird1[i * 4, j] as EditCell).FastDownValue.ToString());
                                string value = recordInfoGird1[i * 4, j].DisplayText.Trim();
                                if (value == "" || value == null || value == string.Empty)
                                {
                                    Od.Value.Add(getMinValue(head, allscale.ScaleYs));
                                }
                                else
                                {
                                    Od.ScaleID = head;
                                    have_SD = true;
                                    Od.Value.Add(value);
                                }
                            }
                            if (have_SD)
                                allData.DayDatas.Add(Od);
                        }
                    }
                }
                allDay[0][index] = allData;
            }
        }

        /// <summary>
        /// Returns one less than the named scale's start value as text, e.g. start "35" gives "34";
        /// an unknown name or an unparsable start gives "-1". If names repeat, the last match wins.
        /// </summary>
        public string getMinValue(string headScale, List<clsTempCharData.ScaleY> ScaleYs)
        {
            float ft = 0;
            foreach (clsTempCharData.ScaleY s in ScaleYs)
            {
                if (s.ScaleName.Trim() == headScale)
                {
                    clsTempCharData.ScaleY nowHead = s;
                    bool a = float.TryParse(nowHead.ScaleStart, out ft);
                    if (!a)
                        ft = 0;
                }
            }
            return (ft - 1).ToString();
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Folds the grid into allDay before comparing with the baseline.
            btnSaveData_Click(null, null);
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc PatientInfo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            bool check = true;
            // For each working day, the baseline day with the same date is looked up and checked
            // with Used.IsSame.
            foreach (clsTempCharData.OneDayData data in allDay[0])
            {
                bool have = true;   //是否在新的数据集中找到旧数据
                bool change = true; //数据结构是否有变化
                foreach (clsTempCharData.OneDayData old in _allDay[0])
                {
                    if (Convert.ToDateTime(data.Date).Date == Convert.ToDateTime(old.Date).Date)
                    {
                        have = false;
                        if (Used.IsSame(old, data))
                            change = false;
                        break;
                    }
                }
            }
            if (check)
                MessageBox.Show("保存成功");
            // The List copy constructor copies only the outer list, so afterwards _allDay[0] and
            // allDay[0] are the same inner list.
            _allDay = new List<List<clsTempCharData.OneDayData>>(allDay);
            // The values the background thread needs are copied into fields first, because the
            // thread start takes no argument.
            p_FormID = MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
            p_FormName = MainData.Rows[0]["TEMPCHARNAME_CHR"].ToString().Trim();
            p_Regesterid = _regesterid;
            // The summary update runs on a separate thread so the form is not held up while it
            // runs.
            System.Threading.Thread oThread = new System.Threading.Thread(UpDatePaitentInfo);
            oThread.Start();
        }

        /// <summary> 更新病人今日生命体征概况 </summary>
        private void UpDatePaitentInfo()
        {
            TempChatPublicMethod.UpdatePatientInfo(p_FormID, p_FormName, p_Regesterid);
        }

        /// <summary>
        /// 添加事件按钮，用于向当前数据区添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddThing_Click(object sender, EventArgs e)
        {
            if (txtHour.Text.Trim() != "")
            {
                // Hours from 0 to 24 and minutes from 0 to 59 pass. A non-numeric entry is
                // rejected with the same message.
                int hour;
                if (!int.TryParse(txtHour.Text, out hour) || hour < 0 || hour > 24)
                {
                    MessageBox.Show("请输入0-24之间的数字");
                    return;
                }
            }
            if (txtMinitus.Text.Trim() != "")
            {
                int minute;
                if (!int.TryParse(txtMinitus.Text, out minute) || minute < 0 || minute > 59)
                {
                    MessageBox.Show("请输入0-59之间的数字");
                    return;
                }
            }
            // Both fields are required even when each has passed its own range check.
            if (txtHour.Text.Trim() == "" || txtMinitus.Text.Trim() == "")
            {
                MessageBox.Show("请输入时间");
                return;
            }
            string v1 = "";
            string value = "";
            // The event text is the chosen type followed by the hour and minute, each converted by
            // NumFormat.NumToChn and followed by its unit character.
            value += this.cboInsetType.Text.Trim();

            NumFormat c = new NumFormat();
            value += c.NumToChn(this.txtHour.Text.Trim()) + "时";
            value += c.NumToChn(this.txtMinitus.Text.Trim()) + "分";
            v1 = value;

            cboThingsLst.Items.Add(v1);
            // The slot index for the hour is added at the same position as the text, keeping Tings
            // parallel to cboThingsLst.
            Tings.Add(DataMethod.GetPositionIndex(this.recordInfoGird1.Int_TimeCount, Convert.ToInt32(txtHour.Text)));
        }

        /// <summary>
        /// Time-slot index for each entry of cboThingsLst at the same position; every add, remove
        /// and clear must touch both lists.
        /// </summary>
        List<int> Tings = new List<int>();

        /// <summary>
        /// 删除事件按钮，当单击其他事件信息的时候，该事件生效，删除当前病人已经录入的某个事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelThing_Click(object sender, EventArgs e)
        {
            int index = cboThingsLst.SelectedIndex;
            if (index < 0)
                return;
            // Removing at the same index from both lists keeps text and slot paired.
            cboThingsLst.Items.RemoveAt(index);
            Tings.RemoveAt(index);
        }

        /// <summary>
        /// 选择时间切换数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlCustomDateTimePick_ValueChange(object sender, EventArgs e)
        {
            // The grid is saved before gridDate changes, so the edits are stored under the day
            // they were entered for; with gridDate still null they go under the picker's current
            // date.
            btnSaveData_Click(null, null);
            cboThingsLst.Items.Clear();
            Tings.Clear();
            // The grid and event list are cleared first, so a day with no stored data shows empty.
            for (int i = 1; i < recordInfoGird1.RowsCount; i++)
            {
                for (int j = 1; j < recordInfoGird1.ColumnsCount; j++)
                {
                    recordInfoGird1[i, j].Value = null;
                    (this.recordInfoGird1[i, j] as EditCell).FastDownValue = -999f;
                }
            }
            DateTime v1 = this.ctlCustomDateTimePick.Value.Date;
            // From here on saves go to this day until another date or patient is chosen.
            gridDate = v1;
            int DataPosition = -1;
            for (int i = 0; i < allDay[0].Count; i++)
            {
                if (Convert.ToDateTime(allDay[0][i].Date).Date == v1.Date)
                {
                    DataPosition = i;
                    break;
                }
            }
            if (DataPosition > -1)
            {
                clsTempCharData.OneDayData Odd = allDay[0][DataPosition];
                foreach (clsTempCharData.OneDateNColumnsData o in Odd.DayDatas)
                {
                    // Type 0 entries are scale columns, matched to a grid column by header text
                    // equal to ScaleID.
                    if (o.ValueType == 0)
                    {
                        var heads = recordInfoGird1.GetCellsAtRow(0);
                        foreach (EditCell head in heads)
                        {
                            if (head.Text == o.ScaleID)
                            {
                                for (int i = 1; i < recordInfoGird1.Int_TimeCount.Count + 1; i++)
                                {
                                    RichTextBox CellValue_TextBox = new RichTextBox();
                                    // A value equal to the scale's sentinel from getMinValue is
                                    // shown blank, undoing the substitution made when saving.
                                    if (o.Value[i - 1] != this.getMinValue(o.ScaleID, allscale.ScaleYs))
                                    {
                                        CellValue_TextBox.Text = o.Value[i - 1];
                                    }
                                    else
                                    {
                                        CellValue_TextBox.Text = "";
                                    }
                                    // Plain text is wrapped through a RichTextBox to get RTF,
                                    // which the grid cell takes as a RichText value.
                                    RichText Cell_Value = new RichText(CellValue_TextBox.Rtf, false);
                                    this.recordInfoGird1[i * 4, head.Column.Index].Value = Cell_Value;
                                    // FastDownValue is restored only when it has one entry per
                                    // value.
                                    if (o.FastDownValue.Count == o.Value.Count)
                                        ((this.recordInfoGird1[i * 4, head.Column.Index] as EditCell).FastDownValue) = float.Parse(o.FastDownValue[i - 1]);
                                    CellValue_TextBox.Dispose();
                                }
                            }
                        }
                    }
                    else if (o.ValueType == 1)
                    {
                        // Each stored event text is listed with its slot index, rebuilding the
                        // same pairs PatientStatus wrote.
                        foreach (clsTempCharData.InfoVO v in o.InfoV)
                        {
                            foreach (string st in v.InfoValue)
                            {
                                cboThingsLst.Items.Add(st);
                                Tings.Add(v.RowIndex);
                            }
                        }
                    }
                    else if (o.ValueType == 2)
                    {
                        // Labelled rows are found by title in column 0, checking only cells where
                        // a merged range starts.
                        foreach (clsTempCharData.InfoVO v in o.InfoV)
                        {
                            for (int i = 0; i < this.recordInfoGird1.RowsCount; i++)
                            {
                                EditCell cc = this.recordInfoGird1[i, 0] as EditCell;
                                if (cc == null)
                                    continue;
                                if (cc.Range.Start == new SourceGrid.Position(i, 0))
                                {
                                    if (v.title == (this.recordInfoGird1[i, 0] as EditCell).DisplayText.Trim())
                                    {
                                        int ClauesNum = 0;
                                        for (int j = 1; j < this.recordInfoGird1.ColumnsCount; j++)
                                        {
                                            EditCell c2 = this.recordInfoGird1[i, j] as EditCell;
                                            if (c2 == null)
                                                continue;
                                            // Values go into the row's range-start cells from left
                                            // to right, stopping once the stored values run out.
                                            if (c2.Range.Start == new SourceGrid.Position(i, j) && ClauesNum < v.InfoValue.Count)
                                            {
                                                c2.Value = new DevAge.Windows.Forms.RichText(v.InfoValue[ClauesNum], false);
                                                ClauesNum++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
