/*
 * Builds a batch-entry screen where one grid shows one day's charted values for every patient of a
 * chosen area. On load it asks the service proxy for the default form and reads that form's time
 * slots, scales, block cell and saved cell layout, turning them into the time list, scale ranges
 * and row descriptions that configure recordInfoGird1. Choosing an area or changing the date
 * fetches that area's patient records for the picked date, sorted by bed, and hands them to the
 * grid, creating a server record for any patient without one. Saving writes changed patients
 * through the service, keeps a local XML copy, then starts one update thread per patient with
 * data. Load has to run first, since the other handlers read objServ and row 0 of MainData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pub.TempCharTool.Svc; 
using jalmeDor.Pub.TempCharTool.ValueObject; 
using System.Xml;
using System.IO;
using System.Threading;
using System.Timers;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmRecordInfoByManyPatient : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 属性
        /// <summary>
        /// Raw area table kept by AreaList; the combo entries and CboSelectArea are built from its
        /// rows in the same order.
        /// </summary>
        private System.Data.DataTable areaList = null;
        /// <summary>
        /// Filled by m_lngGetMainForm during load; row 0 supplies the form ID and form name that
        /// every later service call and the save loop read.
        /// </summary>
        private System.Data.DataTable MainData = new System.Data.DataTable();
        /// <summary>
        /// Runs parallel to ctlCboSelectArea.Items: entry i holds the DataRow behind combo entry i
        /// in its Tag, which is how handlers get DEPTID_CHR from SelectedIndex.
        /// </summary>
        List<ctlComboBox.Item> CboSelectArea = new List<ctlComboBox.Item>();
        /// <summary>
        /// Created in the Load handler; every other handler calls through it.
        /// </summary>
        Inf_clsTempCharSvc objServ = null;
        /// <summary>
        /// Rebuilt during load from the scale rows, then used to compute the grid's scale ranges.
        /// </summary>
        clsTempCharData.ScaleYS allscale = new clsTempCharData.ScaleYS();
        /// <summary>
        /// Written for each patient in the save loop just before a thread starts, and read by
        /// UpDatePaitentInfo.
        /// </summary>
        string p_FormID;
        string p_FormName;
        string p_Regesterid;
        public System.Data.DataTable AreaList
        {
            get { return areaList; }
            // Each row's trimmed DEPTNAME_VCHR becomes one combo entry and one CboSelectArea item
            // tagged with the row, so combo index and list index stay aligned.
            set
            {
                this.ctlCboSelectArea.Items.Clear();
                foreach (System.Data.DataRow row in value.Rows)
                {
                    ctlComboBox.Item item = new ctlComboBox.Item();
                    item.Value = row["DEPTNAME_VCHR"].ToString().Trim();
                    item.Tag = row;
                    CboSelectArea.Add(item);
                    this.ctlCboSelectArea.Items.Add(row["DEPTNAME_VCHR"].ToString().Trim());
                }
                areaList = value;
            }
        }
        private int ADDTHINGSFUCTION = 0;//当前节点添加模式

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public frmRecordInfoByManyPatient()
        {
            // InitializeComponent must run first, because it creates ctlCustomDateTimePick.
            InitializeComponent();
            jalmeDor.Base.Global.Info.clsGetCurrentTime GetCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // Seeds the picker from m_dtmDateTimeNowFromDB instead of DateTime.Now; if this raises
            // ValueChange, that handler returns early because the combo has no entries yet and
            // SelectedIndex is -1.
            this.ctlCustomDateTimePick.Value = GetCurrentTime.m_dtmDateTimeNowFromDB();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRecordInfoByManyPatient_Load(object sender, EventArgs e)
        {
            // Stays false unless the default form ID is found among all main forms; while false,
            // nothing below configures the grid or fills the area combo.
            bool isSelectMainForm = false;

            // Every later call in this form goes through this proxy, so it must exist before any
            // other handler runs.
            objServ = (Inf_clsTempCharSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            #region 设置记录单
          
            string strTempCharID;
            string strMainformid;
            List<int> temp = new List<int>();

            //得到制定记录单的查体项目
            objServ.m_lngGetDefaultForm(DataMethod.getHjalririaID(), out strTempCharID, out strMainformid); 

            // A missing default form ends the load here: MainData stays an empty table, the area
            // combo stays empty, and the grid is never configured.
            if (strTempCharID == null || strTempCharID == "")
            { 
                return; 
            }

            System.Data.DataTable Alldata = new System.Data.DataTable();
            Int64 tmp = objServ.m_lngGetAllMainForm(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out Alldata);
            MainData = new System.Data.DataTable();
            System.Data.DataTable Scaledata = new System.Data.DataTable();
            System.Data.DataTable Bcelldata = new System.Data.DataTable();
            System.Data.DataTable allTime = new System.Data.DataTable();
            System.Data.DataTable alldata = new System.Data.DataTable();
            // Scans every main form for the default ID; only the first match is processed, because
            // of the break at the end of the block.
            for (int i = 0; i < Alldata.Rows.Count; i++)
            {
                if (strTempCharID == Alldata.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim())
                {
                    isSelectMainForm = true;
                    // The matched form's block-cell ID, used only to fetch Bcelldata.
                    string b = Alldata.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();

                    objServ.m_lngGetMainForm(strTempCharID, DataMethod.getHjalririaID(), out MainData);

                    objServ.m_lngGetScaleInfo(strTempCharID, DataMethod.getHjalririaID(), out Scaledata);
                    objServ.m_lngGetBcellInfo(b, DataMethod.getHjalririaID(), out Bcelldata);
                    objServ.m_lngGetTimeCell(strTempCharID, DataMethod.getHjalririaID(), out allTime);
                    var list = new System.Data.DataTable();
                    objServ.m_lngGetTimeConfig(strTempCharID, DataMethod.getHjalririaID(), out list);
                    // The array is sized by row count and each SERIALNUMBER_INT is used as a slot
                    // index, so serials must run 0..n-1. For example, serials 0,1,2 with hours
                    // "2","6","10" give [2,6,10]; a duplicate serial overwrites a slot, and a
                    // serial of n or more throws IndexOutOfRangeException.
                    int[] alltime = new int[list.Rows.Count];
                    foreach (System.Data.DataRow item in list.Rows)
                    {
                        // The hour text goes through ConvertObjToDecimal and then Convert.ToInt32,
                        // which rounds a decimal to the nearest integer, with ties going to the
                        // even number.
                        alltime[Convert.ToInt32(item["SERIALNUMBER_INT"])] =
                            Convert.ToInt32(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(item["TIMEHOUR_CHR"].ToString().Trim()));
                    }
                    temp = alltime.ToList();
                    //解压缩 
                    var xmlsave = Compression.DecompressString(Encoding.Unicode.GetString((byte[])MainData.Rows[0]["SAVEXML"]));

                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(xmlsave);
                    // Only AllCellInfo children are read. Each child replaces alldata, and the
                    // first child with Index -1 stops the scan, so the last child before it wins;
                    // indices 0,1,-1,2 leave alldata built from child 1.
                    foreach (XmlNode node in xmldoc.DocumentElement.ChildNodes)
                    {
                        if (node.Name == "AllCellInfo")
                        {
                             
                            if (node.HasChildNodes)
                            {
                                foreach (XmlNode ChildNode in node.ChildNodes)
                                {
                                    if (Convert.ToInt32(ChildNode.Attributes["Index"].Value) == -1)
                                    {
                                        break;
                                    }
                                    alldata = DataMethod.TurnNodeToDataTable(ChildNode);
                                }
                            }
                              
                        }
                    }

                    break;
                }
            }
            // Everything below needs the tables filled inside the matching loop iteration; with no
            // match, Scaledata and alldata would be empty.
            if (isSelectMainForm)
            {
                AreaList = DataMethod.getArea();

                // The grid and the time selector get the same list, so selector position i refers
                // to grid time slot i.
                recordInfoGird1.Int_TimeCount = temp;
                ctlSelectTime1.TimeList = temp;

                allscale = new clsTempCharData.ScaleYS();

                // Converts each scale row; the integer columns go through Convert.ToInt32 on
                // trimmed text, which throws on empty or non-numeric values.
                foreach (System.Data.DataRow item in Scaledata.Rows)
                {
                    clsTempCharData.ScaleY sc = new clsTempCharData.ScaleY();
                    sc.LineColor = item["LINECOLOR_CHR"].ToString().Trim();
                    sc.MarkType = Convert.ToInt32(item["MARKTYPE_INT"].ToString().Trim());
                    sc.ScaleID = item["SCALEID_CHR"].ToString().Trim();
                    sc.ScaleName = item["SCALENAME_CHR"].ToString().Trim();
                    sc.ScaleStart = item["SCALESTART_FLT"].ToString().Trim();
                    sc.Scaletype = Convert.ToInt32(item["SCALETYPE_INT"].ToString().Trim());
                    sc.ScaleValue = item["SCALEVALUE_FLT"].ToString().Trim();
                    allscale.ScaleYs.Add(sc);
                }

                List<clsTempCharData.CellInfo> CellInfos = new List<clsTempCharData.CellInfo>();
                // Each saved cell row becomes a CellInfo: Value is set only when the text is
                // non-empty, each border flag only when its colour text is non-empty, CanEdit only
                // for the text "True", and IsBindingDate only for "1".
                foreach (System.Data.DataRow item in alldata.Rows)
                {
                    clsTempCharData.CellInfo c = new clsTempCharData.CellInfo();
                    c.X = Convert.ToInt32(item["X_INT"].ToString().Trim());
                    c.Y = Convert.ToInt32(item["Y_INT"].ToString().Trim());
                    c.RowSpan = Convert.ToInt32(item["ROWSPAN_INT"].ToString().Trim());
                    c.ColumnSpan = Convert.ToInt32(item["COLUMNSPAN_INT"].ToString().Trim());
                    if (!item["VALUE_CHR"].ToString().Trim().Equals("") && item["VALUE_CHR"].ToString().Trim() != null) c.Value = item["VALUE_CHR"].ToString().Trim();
                    c.CellType = Convert.ToInt32(item["CELLTYPE_INT"].ToString().Trim());
                    c.SlashType = Convert.ToInt32(item["SLASHTYPE_INT"].ToString().Trim());
                    if (item["LEFTCOLOR_CHR"].ToString().Trim() != null && item["LEFTCOLOR_CHR"].ToString().Trim() != "" && item["LEFTCOLOR_CHR"] != null)
                    {
                        c.DrawLeft = true;
                        c.LeftColor = item["LEFTCOLOR_CHR"].ToString().Trim();
                    }
                    if (item["RIGHTCOLOR_CHR"].ToString().Trim() != null && item["RIGHTCOLOR_CHR"].ToString().Trim() != "" && item["RIGHTCOLOR_CHR"] != null)
                    {
                        c.DrawRight = true;
                        c.RightColor = item["RIGHTCOLOR_CHR"].ToString().Trim();
                    }
                    if (item["TOPCOLOR_CHR"].ToString().Trim() != null && item["TOPCOLOR_CHR"].ToString().Trim() != "" && item["TOPCOLOR_CHR"] != null)
                    {
                        c.DrawTop = true;
                        c.TopColor = item["TOPCOLOR_CHR"].ToString().Trim();
                    }
                    if (item["DOWNCOLOR_CHR"].ToString().Trim() != null && item["DOWNCOLOR_CHR"].ToString().Trim() != "" && item["DOWNCOLOR_CHR"] != null)
                    {
                        c.DrawDown = true;
                        c.DownColor = item["DOWNCOLOR_CHR"].ToString().Trim();
                    }
                    if (item["CANEDIT_BIT"].ToString().Trim() == "True") c.CanEdit = true;

                    if (item["ISBINDINGDATE_BIT"].ToString().Trim() == "1") c.IsBindingDate = true;

                    c.TextAlignmnet = item["TEXTALIGNMENT_CHR"].ToString().Trim();

                    CellInfos.Add(c);
                }

                // With no block-cell row, r keeps whatever values OneBCell starts with, and those
                // feed the scale maximum and column counts below.
                clsTempCharData.OneBCell r = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell();
                if (Bcelldata.Rows.Count > 0)
                {
                    r.BCellConfigID = Bcelldata.Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                    r.ColumnsSpan = Convert.ToInt32(Bcelldata.Rows[0]["COLUMNSSPAN_INT"].ToString().Trim());
                    r.ContainColumns = Convert.ToInt32(Bcelldata.Rows[0]["CONTAINCOLUMNS_INT"].ToString().Trim());
                    r.ContainRows = Convert.ToInt32(Bcelldata.Rows[0]["CONTAINROWS_INT"].ToString().Trim());
                    r.RowsSpan = Convert.ToInt32(Bcelldata.Rows[0]["ROWSPAN_INT"].ToString().Trim());
                }

                // Each scale's range runs from ScaleStart to ScaleStart + ScaleValue ×
                // ContainRows; start 35, step 0.2 and 40 rows give 35 to 43. The ranges are
                // appended to the grid's existing Int_ManyScale list, not put in place of it.
                foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY s in allscale.ScaleYs)
                {
                    var scale = new ScaleInfo();

                    scale.ScaleName = s.ScaleName;
                    scale.Min = (float.Parse(s.ScaleStart));
                    scale.Max = float.Parse(s.ScaleStart) + float.Parse(s.ScaleValue) * r.ContainRows;

                    recordInfoGird1.Int_ManyScale.Add(scale);
                }


                // Only CellType 1 cells become rows. Their RTF value is turned into plain text for
                // the title, and a failed conversion leaves Title at RowInfo's default. Titles
                // containing 住院天数 (spaces removed first) are skipped.
                foreach (var item in CellInfos)
                {
                    if (item.CellType == 1)
                    {
                        var xIndex = item.X;
                        var yIndex = item.Y;
                        var rowInfo = new RowInfo();
                        try
                        {
                            rowInfo.Title = PublicMethod.TrunRtfToText(item.Value);
                        }
                        catch
                        {
                        }
                        string title = rowInfo.Title;
                        title = title.Replace(" ", "");
                        if (title.Contains("住院天数"))
                            continue;
                        rowInfo.RowIndex = yIndex;
                        rowInfo.startColumnIndex = xIndex;
                        rowInfo.Int_ManyColumn = 1;
                        // The value cell is the one on the same Y that starts right after the
                        // title cell (X + ColumnSpan). Int_ManyColumn is the block's column span
                        // divided by that cell's span using integer division, so 12 / 5 gives 2.
                        // With no such neighbour it stays 1.
                        foreach (var item2 in CellInfos)
                        {
                            if (item2.Y == yIndex && item2.X == xIndex + item.ColumnSpan)
                            {
                                rowInfo.ColumnSpan = item2.ColumnSpan;
                                rowInfo.Int_ManyColumn = r.ColumnsSpan / rowInfo.ColumnSpan;
                                break;
                            }
                        }
                        recordInfoGird1.RowInfos.Add(rowInfo);
                    }
                }

                // Called only after RowInfos, Int_ManyScale and Int_TimeCount are all filled, so
                // that the grid lays itself out from complete settings.
                recordInfoGird1.SetThisGridForManyPatient();
            
            }
            #endregion
            
        }

        private void ctlCboSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The patient list is cleared before the index check, so a cleared selection leaves an
            // empty list, but SetPatient is not called for it.
            recordInfoGird1.PatientInfos = new List<PatientOneDayData>();

            if (ctlCboSelectArea.SelectedIndex < 0)
                return;
            var data = this.CboSelectArea[ctlCboSelectArea.SelectedIndex].Tag as System.Data.DataRow;

            string strDept = data["DEPTID_CHR"].ToString().Trim();

            System.Data.DataTable tb = null;
            // The "show only" flag is true exactly when btnShow's caption is the first listShow
            // option, so the button text itself holds the filter choice.
            objServ.m_lngGetAllAreaPatientOneDayRecord(MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(),
                strDept, ((Control)btnShow).Text == "只显示在院病人", DataMethod.getHjalririaID(), this.ctlCustomDateTimePick.Value, out tb);
            // Sorting the DefaultView by bed_no and calling ToTable gives a new table whose rows
            // are in bed order, which sets the order of PatientInfos.
            System.Data.DataView dataView = tb.DefaultView;
            dataView.Sort = "bed_no asc";
            tb = dataView.ToTable();

            if (tb != null)
            {
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    PatientOneDayData data1 = new jalmeDor.Pub.TempCharTool.ValueObject.PatientOneDayData();
                    data1.bedNo = tb.Rows[i]["code_chr"].ToString();
                    data1.bedStatus = Convert.ToInt32(tb.Rows[i]["pstatus_int"].ToString());
                    data1.DeptName = tb.Rows[i]["deptname_vchr"].ToString();
                    data1.InHjalririaId = tb.Rows[i]["INPATIENTID_CHR"].ToString();
                    data1.InHjalririaTime = Convert.ToDateTime(tb.Rows[i]["inpatient_dat"].ToString());
                    data1.PaitentName = tb.Rows[i]["LASTNAME_VCHR"].ToString();
                    data1.Sex = tb.Rows[i]["SEX_CHR"].ToString();
                    data1.registerID = tb.Rows[i]["REGISTERID_CHR"].ToString();

                    // A row that carries a patient record ID loads its saved day data. datas_xml
                    // is either plain XML, per s_bnlIsXml, or compressed text that is run through
                    // DecompressString before Used.DESerializer.
                    if (tb.Rows[i]["TEMPCHARPATIENTRECORDID_CHR"] != null && !string.IsNullOrEmpty(tb.Rows[i]["TEMPCHARPATIENTRECORDID_CHR"].ToString()))
                    {

                        data1.strPatientID = tb.Rows[i]["TEMPCHARPATIENTRECORDID_CHR"].ToString();

                        //解压缩
                        if (Compression.s_bnlIsXml(tb.Rows[i]["datas_xml"].ToString()))
                            data1.OneDayData = Used.DESerializer(tb.Rows[i]["datas_xml"].ToString());
                        else
                        {
                            var xmlsave = Compression.DecompressString(tb.Rows[i]["datas_xml"].ToString());
                            data1.OneDayData = Used.DESerializer(xmlsave);
                        }

                    }
                    else
                    {
                        // A patient with no record gets an empty day stamped with the picker's
                        // date and marked isNew. A record ID is requested from the server right
                        // away, so the server row exists even if nothing is saved later.
                        data1.isNew = true;
                        data1.OneDayData = new clsTempCharData.OneDayData();
                        data1.OneDayData.Date = this.ctlCustomDateTimePick.Value.Date.ToString();
                        //插入新的一条
                        (objServ).m_lngInsertPatient(out data1.strPatientID, data1.registerID,
                            MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                    }
                    recordInfoGird1.PatientInfos.Add(data1);
                }
            }
            // Runs after PatientInfos holds every patient, so the grid shows the whole sorted list
            // at once.
            recordInfoGird1.SetPatient();
        }

        /// <summary>
        /// Repeats the area handler's loading for the new date. Unlike that handler, it returns
        /// before clearing when no area is selected, so the grid keeps its previous patients.
        /// </summary>
        private void ctlCustomDateTimePick_ValueChange(object sender, EventArgs e)
        {
            if (ctlCboSelectArea.SelectedIndex == -1)
                return;
            if (CboSelectArea[ctlCboSelectArea.SelectedIndex].Tag == null)
                return;
            recordInfoGird1.PatientInfos = new List<PatientOneDayData>();

            var data = this.CboSelectArea[ctlCboSelectArea.SelectedIndex].Tag as System.Data.DataRow;
          

            string strDept = data["DEPTID_CHR"].ToString().Trim();

            System.Data.DataTable tb = null;
            objServ.m_lngGetAllAreaPatientOneDayRecord(MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(),
                strDept, ((Control)btnShow).Text == "只显示在院病人", DataMethod.getHjalririaID(), this.ctlCustomDateTimePick.Value, out tb);
            System.Data.DataView dataView = tb.DefaultView;
            dataView.Sort = "bed_no asc";
            tb = dataView.ToTable();

            if (tb != null)
            {
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    PatientOneDayData data1 = new jalmeDor.Pub.TempCharTool.ValueObject.PatientOneDayData();
                    data1.bedNo = tb.Rows[i]["code_chr"].ToString();
                    data1.bedStatus = Convert.ToInt32(tb.Rows[i]["pstatus_int"].ToString());
                    data1.DeptName = tb.Rows[i]["deptname_vchr"].ToString();
                    data1.InHjalririaId = tb.Rows[i]["INPATIENTID_CHR"].ToString();
                    data1.InHjalririaTime = Convert.ToDateTime(tb.Rows[i]["inpatient_dat"].ToString());
                    data1.PaitentName = tb.Rows[i]["LASTNAME_VCHR"].ToString();
                    data1.Sex = tb.Rows[i]["SEX_CHR"].ToString();
                    data1.registerID = tb.Rows[i]["REGISTERID_CHR"].ToString();

                    if (tb.Rows[i]["TEMPCHARPATIENTRECORDID_CHR"] != null && !string.IsNullOrEmpty(tb.Rows[i]["TEMPCHARPATIENTRECORDID_CHR"].ToString()))
                    {

                        data1.strPatientID = tb.Rows[i]["TEMPCHARPATIENTRECORDID_CHR"].ToString();

                        //解压缩
                        if (Compression.s_bnlIsXml(tb.Rows[i]["datas_xml"].ToString()))
                            data1.OneDayData = Used.DESerializer(tb.Rows[i]["datas_xml"].ToString());
                        else
                        {
                            var xmlsave = Compression.DecompressString(tb.Rows[i]["datas_xml"].ToString());
                            data1.OneDayData = Used.DESerializer(xmlsave);
                        }

                    }
                    else
                    {
                        data1.isNew = true;
                        data1.OneDayData = new clsTempCharData.OneDayData();
                        data1.OneDayData.Date = this.ctlCustomDateTimePick.Value.Date.ToString();
                        //插入新的一条
                        (objServ).m_lngInsertPatient(out data1.strPatientID, data1.registerID,
                            MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());

                    }
                    recordInfoGird1.PatientInfos.Add(data1);
                }
            }
            recordInfoGird1.SetPatient();
        }

        private void ctlSelectTime1_SelectIndexChanged(int index)
        {
            // synsData runs before IndexOfTime changes, so values typed for the old time slot are
            // stored before the grid switches to the new slot.
            recordInfoGird1.synsData();
            recordInfoGird1.IndexOfTime = index;
            recordInfoGird1.indexChangedSet();
        }

        /// <summary>
        /// Shared between the save loop and its worker threads: a thread sets it after
        /// UpdatePatientInfo returns true, and the loop resets it after each start.
        /// </summary>
        bool IsSave = false;

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The lambda runs through Waitting.WaittingForWork with progress object o; the message
            // box and re-enabling of btnSave follow once that call returns.
            Waitting.WaittingForWork(
                (o) =>
                {
                    btnSave.Enabled = false;
                    o.UpdateMessage("正在进行数据分析，请稍后...");
                    string SaveLocalXml = string.Empty;
                    // Pulls the grid's edits into PatientInfos first, since the checks below read
                    // needToUpdate and DayDatas.
                    recordInfoGird1.synsData();
                    foreach (var item in recordInfoGird1.PatientInfos)
                    {
                        // Both branches send only patients that have at least one DayDatas entry
                        // and needToUpdate set; a new patient also has isNew cleared once sent.
                        if (item.isNew)
                        {
                            if (item.OneDayData.DayDatas.Count > 0)
                                if (item.needToUpdate)
                                {
                                    // The date string comes from Value.Date, so its time part is
                                    // always 00:00:00.
                                    item.OneDayData.Date = this.ctlCustomDateTimePick.Value.Date.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                                    objServ.m_lngUpdateOneDayRecord(MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(), item.OneDayData, item.strPatientID, DataMethod.getHjalririaID(), DataMethod.getEmpID());
                                    // The local copy is made after the update but before the flags
                                    // are cleared, so it records needToUpdate True, and isNew True
                                    // for new patients.
                                    SaveLocalXml += m_mthTurnXml(item);
                                    item.isNew = false;
                                    item.needToUpdate = false;
                                }
                        }
                        else
                        {                         
                            if (item.OneDayData.DayDatas.Count > 0)
                                if (item.needToUpdate)
                                {
                                  
                                    item.OneDayData.Date = this.ctlCustomDateTimePick.Value.Date.ToString("yyyy-MM-dd HH:mm:ss").Trim();
                                    objServ.m_lngUpdateOneDayRecord(MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(), item.OneDayData, item.strPatientID, DataMethod.getHjalririaID(), DataMethod.getEmpID());
                                    SaveLocalXml += m_mthTurnXml(item);
                                    item.needToUpdate = false;
                                }
                        }

                    }
                    //保存到本地
                    if (!string.IsNullOrEmpty(SaveLocalXml))
                    {
                        //如果文件夹不存在则新建文件夹 
                        string comparePath = System.Windows.Forms.Application.StartupPath + "/code/TempCharData";
                        if (!Directory.Exists(comparePath))
                        {
                            Directory.CreateDirectory(comparePath);
                        }
                        comparePath = comparePath + "/" + this.ctlCustomDateTimePick.Value.Date.ToString("yyyy-MM-dd");
                        if (!Directory.Exists(comparePath))
                        {
                            Directory.CreateDirectory(comparePath);
                        }
                        // StreamWriter(path) creates the file or overwrites it, so two saves
                        // within the same second for the same date leave only the second one.
                        StreamWriter sw = new StreamWriter(comparePath + "/" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml");
                        sw.WriteLine(SaveLocalXml);
                        sw.Close();

                    }


                    int CurrentNum = 0;

                    // This second pass does not check needToUpdate: every patient with any
                    // DayDatas entry gets an update thread, whether or not it was sent above.
                    foreach (var item in recordInfoGird1.PatientInfos)
                    {
                        // CurrentNum only advances when an earlier update thread has
                        // already set IsSave, and IsSave is reset after every start, so the shown
                        // position can lag behind the loop.
                        if (IsSave) CurrentNum++;

                        o.UpdateMessage(string.Format("保存中...{0}共检索保存{1}条病人数据，正在保存第{2}/{3}条", System.Environment.NewLine, recordInfoGird1.PatientInfos.Count, CurrentNum + 1, recordInfoGird1.PatientInfos.Count));
                        if (item.OneDayData.DayDatas.Count > 0)
                        { 
                            p_FormID = MainData.Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                            p_FormName = MainData.Rows[0]["TEMPCHARNAME_CHR"].ToString().Trim();
                            p_Regesterid = item.registerID;
                         
                            // Each thread gets its own copies of p_FormID, p_FormName and
                            // p_Regesterid, taken before it starts. Each start is followed by a
                            // 100 ms pause.
                            string formID = p_FormID, formName = p_FormName, regesterID = p_Regesterid;
                            System.Threading.Thread t = new System.Threading.Thread(() =>
                            {
                                if (TempChatPublicMethod.UpdatePatientInfo(formID, formName, regesterID))
                                    IsSave = true;
                            });
                            t.Start();
                            IsSave = false;
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                }
                , null, "正在进行数据保存，请稍后...", this

                );
            System.Windows.Forms.MessageBox.Show("保存完毕");
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Serializes OneDayData with an XmlSerializer built for its runtime type, then appends a
        /// hand-built PaitentInfo block with the name, registerID in zyh, and the two flags as
        /// True/False text.
        /// </summary>
        private string m_mthTurnXml(PatientOneDayData obj_PatientInfo)
        {
            string TempStr;
            using (StringWriter sw = new StringWriter())
            {
                Type msgType = obj_PatientInfo.OneDayData.GetType();

                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(obj_PatientInfo.OneDayData.GetType());

                xmlSerializer.Serialize(sw, obj_PatientInfo.OneDayData);

                sw.Close();

                TempStr = sw.ToString();

                TempStr += Environment.NewLine + @"<PaitentInfo>
                            <name>" + obj_PatientInfo.PaitentName + @"</name>
                            <zyh>" + obj_PatientInfo.registerID + @"</zyh>
                            <needToUpdate>" + obj_PatientInfo.needToUpdate + @"</needToUpdate>
                            <isNew>" + obj_PatientInfo.isNew + @"</isNew>
                            </PaitentInfo>";
            }
            return TempStr;
        }


        /// <summary>
        /// Does the same work as the save threads, but reads the shared p_ fields, so it acts on
        /// whichever patient the save loop last wrote there.
        /// </summary>
        private void UpDatePaitentInfo()
        {
            if (TempChatPublicMethod.UpdatePatientInfo(p_FormID, p_FormName, p_Regesterid))
                IsSave = true;
        }

        /// <summary>
        /// Steps back one day from midnight of the current value, so any time of day is dropped.
        /// </summary>
        private void btn_lastDays_Click(object sender, EventArgs e)
        {
            this.ctlCustomDateTimePick.Value = this.ctlCustomDateTimePick.Value.Date.AddDays(-1);
        }

        private void btn_NextDay_Click(object sender, EventArgs e)
        {
            // Steps forward one day from midnight, dropping the time in the same way.
            this.ctlCustomDateTimePick.Value = this.ctlCustomDateTimePick.Value.Date.AddDays(1);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            this.listShow.Visible = false;
            this.listClear.Visible = false;
            // Reloads through the area handler, which reads btnShow.Text to decide between
            // in-hospital and all patients.
            ctlCboSelectArea_SelectedIndexChanged(null,null);
        }

        /// <summary>
        /// Opens listShow under btnShow with its two captions and closes the other drop-down list,
        /// so only one is open at a time.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            this.listShow.Visible = true;
            this.listClear.Visible = false;
            this.listShow.Left = this.btnShow.Left;
            this.listShow.Top = this.btnShow.Bottom;
            this.listShow.Items.Clear();
            this.listShow.Items.Add("只显示在院病人");
            this.listShow.Items.Add("显示全部病人");
        }

        private void listShow_Click(object sender, EventArgs e)
        {
            if (this.listShow.SelectedItems.Count > 0)
            {
                // The chosen caption becomes the button text, which is what the loading handlers
                // compare to pick the patient filter.
                this.btnShow.Text = this.listShow.SelectedItems[0].Text;
                btnShow_Click(null, null);
            }
            this.listShow.Visible = false;
        }

        /// <summary>
        /// Opens listClear under btnClear; the four options are in positions 0 to 3, and
        /// listClear_Click uses that position as the clear mode.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            this.listClear.Visible = true;
            this.listShow.Visible = false;
            this.listClear.Left = this.btnClear.Left;
            this.listClear.Top = this.btnClear.Bottom;
            this.listClear.Items.Clear();
            this.listClear.Items.Add("清除当前数据");
            this.listClear.Items.Add("清除当前行数据");
            this.listClear.Items.Add("清除当前列数据");
            this.listClear.Items.Add("清除当天所有数据");
        }

        private void listClear_Click(object sender, EventArgs e)
        {
            if (this.listClear.SelectedItems.Count > 0)
            {
                this.btnClear.Text = this.listClear.SelectedItems[0].Text;
                // The item position is the mode passed to m_mthClear; choosing the third option
                // gives 2.
                clearFlag = this.listClear.SelectedItems[0].Index;
                btnClear_Click(null, null);
            }
            this.listClear.Visible = false;
        }

        /// <summary>
        /// Starts at 0, so clicking btnClear before choosing from the list uses the first option.
        /// </summary>
        int clearFlag = 0;
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.listShow.Visible = false;
            this.listClear.Visible = false;
            // m_mthClear runs only for a mode of 0 or more, and a shown item's Index is always at
            // least 0.
            if (clearFlag > -1)
                recordInfoGird1.m_mthClear(clearFlag);
        }
    }
}
