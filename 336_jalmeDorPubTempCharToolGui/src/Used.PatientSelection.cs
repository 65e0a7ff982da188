/*
 * Loads a chosen patient into the chart form and supports editing, saving and printing that
 * patient's chart. When the patient combo changes, the handler first checks for unsaved edits
 * through CheckInfoSame and IsResult. It then fills the labels, time configuration, header cells,
 * event list and per-day data from the patient's DataRow and the service proxy, and creates a
 * patient record when none exists. The selection indexes, the isSelectPatient flag,
 * PatientRecordID and the day lists AllDay, _allDay and DrawDay are shared with the save, search
 * and print handlers. Saving writes only days that differ from the _allDay baseline and then
 * refreshes that baseline. Other handlers search patients by text, print through a form loaded by
 * reflection, and apply colour, script and alignment formatting to selected cells of the current
 * tab's grid.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using jalmeDor.Base.ObjectGenerator;
using System.Reflection;
using System.Threading;
using System.IO;
using jalmeDor.Pub.TempCharTool.ValueObject;
using SourceGrid;
using SourceGrid.Cells;
using DevAge.Windows.Forms;
using DevAge.Drawing;

#endregion

#region 命名空间预留

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {

        /// <summary>
        ///切换病人触发事件
        /// </summary>
        private void ctlCboPatient_SelectIndexChange(object sender, EventArgs e)
        {
            // Nothing is reloaded when neither the patient index nor the area index differs from
            // the last accepted pair. This also stops the re-raised event when the rollback below
            // assigns the old indexes back to the combos.
            if (ctlCboPatient.SelectedIndex == m_intPatientPresel && m_intAreaPresel == ctlCboSelectArea.SelectedIndex)
            {
                return;
            }
            //检查切换之前的数据信息是否被保存过       

            CheckInfoSame();
            //判断初始化
            if (IsResult == false)
            {
                // CheckInfoSame leaves its verdict in IsResult. When it is false, both combos go
                // back to the stored indexes; those assignments raise this handler again, and the
                // guard above returns at once.
                ctlCboSelectArea.SelectedIndex = m_intAreaPresel;
                ctlCboPatient.SelectedIndex = m_intPatientPresel;
                return;
            }
            else
            {
                // The new index is stored before anything is loaded, so a re-raised event for the
                // same selection counts as already handled.
                m_intPatientPresel = ctlCboPatient.SelectedIndex;
                clearTextInfo();
                // An index of -1 leaves the labels cleared and loads no data.
                if (ctlCboPatient.SelectedIndex == -1)
                {
                    return;
                }
                // Each combo entry carries the patient's DataRow in its Tag, and every label and
                // header value below reads its column from that row.
                lblPatientName.Text = "姓名：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["LASTNAME_VCHR"].ToString().Trim();
                lblPatientAge.Text = "年龄：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AGE"].ToString().Trim();
                lblSex.Text = "性别：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["SEX_CHR"].ToString().Trim();
                lblInpatientID.Text = "住院号：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["INPATIENTID_CHR"].ToString().Trim();
                lblDept.Text = "科室：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["deptname_vchr"].ToString().Trim();
                lblBedNum.Text = "床号：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["code_chr"].ToString().Trim();
                //切换病人重新加载数据
                patientRegisterID = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["REGISTERID_CHR"].ToString().Trim();
                // _regesterid carries the same register ID into the date-specific time
                // configuration query below.
                _regesterid = patientRegisterID;
                List<List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData>> lstDay = new List<List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData>>();
                lstDay.Add(new List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData>());
                global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();

                DataTable dtime;
                
                // The time configuration for the picked date is tried first; only when it returns
                // no rows is the general configuration for the form used.
                svc.m_lngGetTimeConfigByDate(m_MainGridInfo[0].MainID, ctlCustomDateTimePick.Value.Date, _regesterid, DataMethod.getHjalririaID(), out dtime);
                if (dtime != null && dtime.Rows.Count > 0)
                {
                    // SERIALNUMBER_INT is used as a zero-based slot in a list sized to the row
                    // count. For example, three rows with serials 2, 0 and 1 give the hours in
                    // order 0, 1, 2; a serial at or above the row count throws, and a gap leaves a
                    // null slot.
                    List<string> s = new List<string>(new string[dtime.Rows.Count]);
                    foreach (DataRow drtime in dtime.Rows)
                    {
                        s[Convert.ToInt32(drtime["SERIALNUMBER_INT"].ToString().Trim())] = drtime["TIMEHOUR_CHR"].ToString().Trim();
                    }
                    // Only the first tab's scale receives the times, and m_mthUpdateConfig then
                    // redraws configGrid from scaleX.
                    scaleX[0].times = s;
                    this.m_mthUpdateConfig(configGrid, scaleX);
                }
                else
                {
                    // When neither query returns rows, scaleX keeps the times of the previous
                    // patient.
                    DataTable dresult;
                    svc.m_lngGetTimeConfig(m_MainGridInfo[0].MainID, DataMethod.getHjalririaID(), out dresult);
                    if (dresult != null && dresult.Rows.Count > 0)
                    {
                        List<string> s = new List<string>(new string[dresult.Rows.Count]);
                        foreach (DataRow dr in dresult.Rows)
                        {
                            s[Convert.ToInt32(dr["SERIALNUMBER_INT"].ToString().Trim())] = dr["TIMEHOUR_CHR"].ToString().Trim();
                        }
                        scaleX[0].times = s;
                        this.m_mthUpdateConfig(configGrid, scaleX);
                    }
                }
                ////切换病人的时候清空EditBox的数据***********************************
                for (int i = 1; i < configGrid.RowsCount; i++)
                {
                    for (int j = 1; j < configGrid.ColumnsCount; j++)
                    {
                        // Row 0 and column 0 are skipped, so only data cells are emptied. Each one
                        // also gets the fixed FastDownValue the code uses for an empty cell, so no
                        // value from the previous patient survives.
                        configGrid[i, j].Value = null;
                        ((EditCell)configGrid[i, j]).FastDownValue = -999f;
                    }
                }
                ////********************************************************************
                InHjalririaTime = Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).Date;


                // A negative day difference means the picked date lies before the admission date.
                // In that case every cell listed in AllCell is locked, and Save and Add are
                // disabled and greyed.
                DateTime now = (ctlCustomDateTimePick.Value).Date;
                if (now.Subtract(InHjalririaTime).Days < 0)
                {
                    //若当前日期小于病人入院日期禁用输入
                    for (int i = 0; i < AllCell.Count; i++)
                    {
                        // AllCell[i] belongs to tab i, whose grid is the first control of that tab
                        // page. CI.Y gives the row and CI.X the column.
                        foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.CellInfo CI in AllCell[i])
                        {
                            SourceGrid.Position P = new SourceGrid.Position(Convert.ToInt32(CI.Y), Convert.ToInt32(CI.X));
                            ((DrawCell)((TestGrid)ctlTabControls1.Controls[i].Controls[0])[P]).CanEdit = false;
                        }
                    }
                    m_btnSave.Enabled = false;
                    btnAddThing.Enabled = false;
                    m_btnSave.ForeColor = Color.FromArgb(227, 227, 229);
                    btnAddThing.BackColor = Color.FromArgb(227, 227, 229);
                    btnAddThing.ButtonBackColor = Color.FromArgb(227, 227, 229);
                }
                else
                {
                    //切换病人之后重置表间限制条件
                    if (isSelectPatient)
                    {
                        // The configured CanEdit values are restored here only if a patient has
                        // already been selected before. The very first selection restores them in
                        // the block that follows.
                        for (int i = 0; i < AllCell.Count; i++)
                        {
                            foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.CellInfo CI in AllCell[i])
                            {
                                SourceGrid.Position P = new SourceGrid.Position(Convert.ToInt32(CI.Y), Convert.ToInt32(CI.X));
                                ((DrawCell)((TestGrid)ctlTabControls1.Controls[i].Controls[0])[P]).CanEdit = CI.CanEdit;
                            }
                        }
                    }

                    m_btnSave.Enabled = true;
                    btnAddThing.Enabled = true;
                    m_btnSave.ForeColor = Color.Black;
                    btnAddThing.BackColor = Color.FromArgb(64, 64, 0);
                    btnAddThing.ButtonBackColor = Color.FromArgb(64, 64, 0);
                }

                // Runs once, on the first patient selection. It enables the time and event inputs,
                // makes configGrid data cells editable on focus, click or any key with a white
                // background, and applies the configured CanEdit to every cell.
                if (!isSelectPatient)
                {
                    isSelectPatient = true;
                    txtHour.Enabled = true;
                    txtMinitus.Enabled = true;
                    btnAddThing.Enabled = true;
                    cboInsetType.Enabled = true;

                    for (int i = 1; i < configGrid.RowsCount; i++)
                    {
                        for (int j = 1; j < configGrid.ColumnsCount; j++)
                        {
                            configGrid[i, j].Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                            configGrid[i, j].View.BackColor = Color.White;
                        }
                    }

                    for (int i = 0; i < AllCell.Count; i++)
                    {
                        foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.CellInfo CI in AllCell[i])
                        {
                            SourceGrid.Position P = new SourceGrid.Position(Convert.ToInt32(CI.Y), Convert.ToInt32(CI.X));
                            ((DrawCell)((TestGrid)ctlTabControls1.Controls[i].Controls[0])[P]).CanEdit = CI.CanEdit;
                        }
                    }
                    
                }

                // Every cell of the selected tab's grid is visited, but a merged range is handled
                // only at its top-left position, so each spanned cell is rewritten once.
                for (int i = 0; i < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).RowsCount; i++)
                {
                    for (int j = 0; j < ((TestGrid)ctlTabControls1.SelectedTab.Controls[0]).ColumnsCount; j++)
                    {

                        DrawCell CG = ((TestGrid)ctlTabControls1.SelectedTab.Controls[0])[i, j] as DrawCell;
                        CellContext context = new CellContext(((TestGrid)ctlTabControls1.SelectedTab.Controls[0]), new Position(i, j));

                        //取出第一个页面的单元格for update
                        if (context.CellRange.Start == new Position(i, j))
                        {
                            //替换单元格信息
                            if (CG.Type == 18)
                            {
                                string header = "";
                                for (var p = 0; p < CG.FirstDisplayS.Count; p++)
                                {
                                    header += CG.FirstDisplayS[p];
                                    if (CG.SecondDisplayType[p]!=999)
                                    {
                                        switch (CG.SecondDisplayType[p])
                                        {
                                            case 1:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["code_chr"].ToString().Trim();
                                                break;
                                            case 2:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AreaName_chr"].ToString().Trim();
                                                break;
                                            case 3:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["SEX_CHR"].ToString().Trim();
                                                break;
                                            case 4:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AGE"].ToString().Trim();
                                                break;
                                            case 5:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["INPATIENTID_CHR"].ToString().Trim();
                                                break;
                                            case 6:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["deptname_vchr"].ToString().Trim();
                                                break;
                                            case 7:
                                                header += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["LASTNAME_VCHR"].ToString().Trim();
                                                break;
                                            case 8: 	//住院时间
                                                // Codes 8 and 10 both format inpatient_dat: 8 keeps
                                                // the time of day, and 10 writes the date only.
                                                header += Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm:ss").Trim();
                                                break;
                                            case 10:    //住院日期
                                                header += Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日").Trim();
                                                break;
                                            case 9: 	//诊断
                                                // The diagnosis is the first non-blank value among
                                                // diagnose_vchr, mzdiagnose_vchr and
                                                // outdiagnose_vchr; if all three are blank, nothing
                                                // is appended.
                                                string diag = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["diagnose_vchr"].ToString().Trim();
                                                if (diag.Trim() == "")
                                                {
                                                    diag = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["mzdiagnose_vchr"].ToString().Trim();
                                                    if (diag.Trim() == "")
                                                    {
                                                        diag = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["outdiagnose_vchr"].ToString().Trim();
                                                    }
                                                }
                                                header += diag;
                                                break;
                                        }
                                    }
                                }
                                // An existing rich-text value gives its RTF to TurnToRichText
                                // together with the new header text. An empty cell gets a new rich
                                // text built from the header alone.
                                if (CG.Value != null) CG.Value = PublicMethod.TurnToRichText((CG.Value as RichText).Rtf, header);
                                else
                                {
                                    CG.Value = PublicMethod.TurnToRichText(header);
                                }
                                MainGrid.InvalidateCell(CG);

                            }//end if
                        }//end if
                    }//end for
                }//end for
                #region 病人事件
                // The event list is replaced before loading, so events of the previous patient
                // cannot remain in it.
                PatientData=new List<ThingsData>();
                DataTable dt = null;
                // If a patient record exists, its events and day records are loaded. If not, a new
                // record is inserted, its ID is kept and the day lists start empty.
                svc.m_GetPatient(patientRegisterID, m_MainGridInfo[0].MainID, DataMethod.getHjalririaID(), out dt);
                // When the query returns no table at all, neither branch runs, and AllDay,
                // _allDay, DrawDay and PatientRecordID keep their earlier contents.
                if (dt != null)
                    if (dt.Rows.Count > 0)
                    {
                        // This record ID is what the event query, the day-record query and
                        // btnUpdateData_Click all use to address the patient's chart.
                        PatientRecordID = dt.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim();

                        #region 重载病人没有保存多态的时候,从表中读取
                        ThingsDomain dthings=new ThingsDomain();
                        DataTable dthing = null;
                        // Each returned row becomes one ThingsData. The start and end dates are
                        // converted directly, so both columns are expected to hold dates.
                        dthings.m_lngGetPatientThings(MainGridInfo[0].MainID,PatientRecordID,out dthing);
                        if (dthing != null)
                        {
                            foreach (DataRow item in dthing.Rows)
                            {
                                PatientData.Add(new ThingsData()
                                {
                                    id=item["id_vchr"].ToString(),
                                    type=item["type_vchr"].ToString(),
                                    Content=item["content_vchr"].ToString(),
                                    StartDate=Convert.ToDateTime(item["startdate_dat"]),
                                    EndDate=Convert.ToDateTime(item["enddate_dat"]),
                                });
                            }
                        }
                        dthings.Dispose();
                        #endregion
                        DataTable dsource;
                        svc.m_longGetAllRecordByPatientRecordID(out dsource, dt.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                        // A missing table is replaced with an empty one, so getData still returns
                        // a list for each tab.
                        if (dsource == null)
                            dsource = new DataTable();

                        clearTextInfo();

                        // Each list is filled by its own getData call. _allDay is the baseline
                        // that btnUpdateData_Click compares, day by day, with the edited allDay.
                        AllDay = getData(dsource);
                        _allDay = getData(dsource);
                        DrawDay = getData(dsource);

                        // One date is built per column of the selected tab, starting at the picked
                        // date. With ContainColumns 7 and picked day D, the dates run from D to
                        // D+6.
                        List<DateTime> dags = new List<DateTime>();
                        DateTime start = ctlCustomDateTimePick.Value.Date;
                        for (int i = 0; i < BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns; i++)
                        {
                            dags.Add(start.AddDays(i));
                        }
                        SetTheDate(dags, getData(dsource)[ctlTabControls1.SelectedIndex]);
                        bindingThingLst();
                    }
                    else
                    {
                        string PatRecordID = "";
                        // When there is no record yet, one is inserted, its trimmed ID is kept,
                        // and all three day lists start out empty.
                        svc.m_lngInsertPatient(out PatRecordID, patientRegisterID, MainGridInfo[0].MainID, DataMethod.getHjalririaID());
                        PatientRecordID = PatRecordID.Trim();
                        AllDay = getData(new DataTable());
                        _allDay = getData(new DataTable());
                        DrawDay = getData(new DataTable());
                    }
                #endregion
                isSelect = false;
                int selectIndex = -1;
                // The loop looks for the first stored day in the selected tab whose date equals
                // the picked date. selectIndex stays -1 when that day has no data.
                for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
                {
                    if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == now.Date)
                    {
                        selectIndex = i;
                        break;
                    }
                }

                if (selectIndex > -1)
                {
                    jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData oneday = AllDay[ctlTabControls1.SelectedIndex][selectIndex];
                    foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDateNColumnsData onedatenandcolumndata in oneday.DayDatas)
                    {
                        // Only entries with ValueType 0 go into configGrid. Each is placed in the
                        // column whose row-0 header text equals its ScaleID.
                        if (onedatenandcolumndata.ValueType == 0)
                        {
                            foreach (SourceGrid.Cells.RichTextBox cell in configGrid.GetCellsAtRow(0))
                            {
                                if (((SourceGrid.Cells.Cell)cell).DisplayText == onedatenandcolumndata.ScaleID)
                                {
                                    // Grid rows 1 to TimeCount map to Value[0] to
                                    // Value[TimeCount-1]. With TimeCount 6, rows 1 to 6 are filled
                                    // from the first six values.
                                    for (int i = 1; i < scaleX[ctlTabControls1.SelectedIndex].TimeCount + 1; i++)
                                    {
                                        // A temporary WinForms RichTextBox turns the plain text
                                        // into RTF for the cell value. It is disposed after each
                                        // row.
                                        var tc = new System.Windows.Forms.RichTextBox();

                                        // A value equal to getMinValue for this scale counts as
                                        // "no reading" and is shown as an empty cell.
                                        if (onedatenandcolumndata.Value[i - 1] != getMinValue(onedatenandcolumndata.ScaleID, scaleYS, ctlTabControls1.SelectedIndex))
                                        {
                                            tc.Text = onedatenandcolumndata.Value[i - 1];
                                        }
                                        else
                                        {
                                            tc.Text = "";
                                        }
                                        RichText richText = new RichText(tc.Rtf, false);
                                        configGrid[i, ((SourceGrid.Cells.Cell)cell).Column.Index].Value = richText;
                                        // FastDownValue is copied only when its list has exactly
                                        // one entry per value; otherwise the cell keeps the value
                                        // set while clearing above.
                                        if (onedatenandcolumndata.FastDownValue.Count == onedatenandcolumndata.Value.Count)
                                            ((EditCell)configGrid[i, ((SourceGrid.Cells.Cell)cell).Column.Index]).FastDownValue = float.Parse(onedatenandcolumndata.FastDownValue[i - 1]);
                                        tc.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                // After the grid update, a posted delegate pumps messages for about 10 ms and then
                // invalidates the first tab's grid, so the repaint happens after pending layout
                // messages.
                configGrid.m_mthUpdateGrid(this);
                this.BeginInvoke(new AsynUpdateUI(() =>
                {
                    DateTime nowtime = DateTime.Now;
                    do
                    {
                        Application.DoEvents();
                    }
                    while (nowtime.AddMilliseconds(10) > DateTime.Now);//重绘
                    ((TestGrid)ctlTabControls1.Controls[0].Controls[0]).Invalidate();
                }));
                return;
            }
        }

        /// <summary>
        /// Returns the value the code treats as an empty reading for a scale. It takes the
        /// ScaleStart of the last ScaleY in the tab whose trimmed name matches (0 when nothing
        /// matches or the text does not parse), and returns "-1" for a start of 0 or above,
        /// otherwise start minus 1. Examples: "35" gives "-1", and "-10" gives "-11".
        /// </summary>
        public static string getMinValue(string headScale,List<clsTempCharData.ScaleYS> scaleYS,int SelectIndex)
        {
            float minValue = 0f;
            foreach (clsTempCharData.ScaleY scaleY in scaleYS[SelectIndex].ScaleYs)
            {
                if (scaleY.ScaleName.Trim() == headScale)
                {
                    clsTempCharData.ScaleY scale = scaleY;
                    bool flag = float.TryParse(scale.ScaleStart, out minValue);
                    if (!flag)
                        minValue = 0f;
                }
            }
            if (minValue >= 0) { return (-1).ToString(); } else { return (minValue - 1).ToString(); }
        }

        private void ctl_pnlMain_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// 按拼音首字母查询病人
        /// </summary>
        private void btnSearchByName_Click(object sender, EventArgs e)
        {
            // Lists every combo patient whose display text or code_chr contains the trimmed search
            // text. Each list item's Tag stores the combo index. When nothing matches, the list is
            // emptied but its visibility is left unchanged.
            lvPatient.Items.Clear();
            for (int i = 0; i < ctlCboPatient.Items.Count; i++)
            {
                if (CboPatient[i].Value.Contains(textBox1.Text.Trim()) ||
                     (CboPatient[i].Tag as DataRow)["code_chr"].ToString().Contains(textBox1.Text.Trim()))
                {
                    DataRow dr = (CboPatient[i].Tag as DataRow);
                    ListViewItem lst = new ListViewItem();
                    lst.Text = dr["LASTNAME_VCHR"].ToString().Trim();
                    lst.SubItems.Add(dr["SEX_CHR"].ToString().Trim());
                    lst.SubItems.Add(dr["AGE"].ToString().Trim());
                    lst.SubItems.Add(dr["inpatientid_chr"].ToString().Trim());
                    lst.SubItems.Add(dr["code_chr"].ToString().Trim());
                    lst.Tag = i;
                    lvPatient.Items.Add(lst);
                    if (lvPatient.Items.Count > 0) lvPatient.Visible = true;
                    lvPatient.BringToFront();
                }
            }
        }//btnSearchByName_Click

        /// <summary>
        /// 按拼音选中病人在comb中的位置和计算跳动的位置相对应
        /// </summary>
        private void lvPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPatient.SelectedItems.Count > 0)
            {
                // Setting the combo index raises ctlCboPatient_SelectIndexChange, which does all
                // the loading for the chosen patient.
                ctlCboPatient.SelectedIndex = Convert.ToInt32(lvPatient.SelectedItems[0].Tag);
                lvPatient.Visible = false;
            }
        }

        /// <summary>
        /// Runs inside the wait dialog. It first calls btnSaveData_Click, then writes, tab by tab,
        /// each day of allDay that either has no date match in the _allDay baseline or differs from
        /// its match according to IsSame.
        /// </summary>
        private void btnUpdateData_Click(object sender, EventArgs e)
        {
            Waitting.WaittingForWork(delegate(Waitting.WaittingForWorkObject o)
            {
                btnSaveData_Click(null, null);
                global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc MService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
                bool flag = true;
                for (int i = 0; i < ctlTabControls1.Controls.Count; i++)
                {
                    foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData thisoneday in allDay[i])
                    {
                        // isAvalide stays true when the baseline has no day with this date.
                        // isUpDate becomes false when the matching baseline day is the same
                        // according to IsSame.
                        bool isAvalide = true;
                        bool isUpDate = true;
                        foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData oneday in _allDay[i])
                        {
                            if (Convert.ToDateTime(thisoneday.Date).Date == Convert.ToDateTime(oneday.Date).Date)
                            {
                                isAvalide = false;
                                if (IsSame(oneday, thisoneday))
                                    isUpDate = false;
                                break;
                            }
                        }
                        if (isAvalide)
                        {
                            long state = MService.m_lngUpdateOneDayRecord(MainGridInfo[i].MainID, thisoneday, PatientRecordID, DataMethod.getHjalririaID(), DataMethod.getEmpID());
                            if (state == -1L)
                            {
                                flag = false;
                                MessageBox.Show("保存失败");
                                // The first -1 result ends the whole delegate, so the baseline is
                                // not refreshed and the patient-info thread is not started.
                                return;
                            }
                        }
                        else if (isUpDate)
                        {
                            long state = MService.m_lngUpdateOneDayRecord(MainGridInfo[i].MainID, thisoneday, PatientRecordID, DataMethod.getHjalririaID(), DataMethod.getEmpID());
                            if (state == -1L)
                            {
                                flag = false;
                                MessageBox.Show("保存失败");
                                return;
                            }
                        }
                    }
                }
                // A deep clone is used so later edits to allDay do not also change the baseline
                // the next save compares against.
                _allDay = this.DeepClone<List<List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData>>>(allDay);
                // The p_ fields are set before the thread starts because UpDatePaitentInfo reads
                // them. The thread is not awaited, and the success message does not depend on its
                // outcome.
                p_FormID = MainGridInfo[0].MainID;
                p_FormName = MainGridInfo[0].TEMPCHARNAME;
                p_Regesterid = patientRegisterID;
                Thread t = new Thread(new ThreadStart(UpDatePaitentInfo));
                t.Start();
                if (flag)
                    MessageBox.Show("保存成功");
            }, null, "正在进行数据保存，请稍后...", this);
        }
        private void UpDatePaitentInfo()
        {
            TempChatPublicMethod.UpdatePatientInfo(p_FormID, p_FormName, p_Regesterid);
        }

        /// <summary>
        /// Printing needs a selected patient. The print form is created by reflection from
        /// Pub.TempCharTool.PrintTool.dll, found in the process's current working directory. Its
        /// constructor receives a list holding the current tab's grid, this form, the picked date
        /// and the admission date. The form is then shown modally.
        /// </summary>
        private void ctlPrint_Click(object sender, EventArgs e)
        {
            if (isSelectPatient == false)
            {
                MessageBox.Show("请先选病人！");
            }
            else
            {
                List<TestGrid> magrid = new List<TestGrid>();
                // With no selected tab the method returns and nothing is printed.
                if (ctlTabControls1.SelectedTab == null) return;
                    magrid.Add(ctlTabControls1.SelectedTab.Controls[0] as TestGrid);

                    string dllPath = Environment.CurrentDirectory;
                    dllPath = Path.Combine(dllPath, "Pub.TempCharTool.PrintTool.dll");
                    Assembly asm = Assembly.LoadFile(dllPath);
                    Object form = asm.CreateInstance("Pub.TempCharTool.PrintTool.frmPrintTool",
                                                     false,
                                                     BindingFlags.CreateInstance,
                                                     null,
                                                     new object[] { magrid, this, ctlCustomDateTimePick.Value, InHjalririaTime },
                                                     null, null);
                    (form as Form).ShowDialog();

            }
        }

        private void ctl_pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // The tab control fills the panel, less its title and fixed margins. For a 800×600
            // panel with TitleHeight 30, the size becomes 786×550.
            ctlTabControls1.Size = new Size(ctl_pnlMain.Width - 14, ctl_pnlMain.Height - ctl_pnlMain.TitleHeight - 20);
        }

        /// <summary>
        /// Applies the current foregroundColor to each selected position through
        /// getRichTextBoxCell. That helper yields a cell only when it is a SourceGrid RichTextBox
        /// cell.
        /// </summary>
        private void toolStripButtonForegroundColor_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                getRichTextBoxCell((TestGrid)ctlTabControls1.SelectedTab.Controls[0], positions[i]).SelectionColor = foregroundColor;
            }
        }

        private void toolStripButtonBackgroundColor_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                // Positions whose cell is not a SourceGrid Cell are skipped.
                Cell richTextCell = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).GetCell(positions[i]) as Cell;
                if (richTextCell != null)
                {
                    richTextCell.View.BackColor = backgroundColor;
                }
            }
        }

        private void toolStripSplitButtonForegroundColorPicker_Show(object sender, EventArgs e)
        {
            // The dialog result is not checked, so after Cancel the dialog's current colour is
            // still taken. Rebuilding from R, G and B makes the colour fully opaque.
            colorDialogForegroundColor.ShowDialog();
            Color myColor = Color.FromArgb(colorDialogForegroundColor.Color.R, colorDialogForegroundColor.Color.G, colorDialogForegroundColor.Color.B);
            foregroundColor = myColor;
            toolStripSplitButtonForegroundColor.Image = CreateForegroundImgPicture();
        }

        private SourceGrid.Cells.RichTextBox getRichTextBoxCell(Grid grid, SourceGrid.Position pos)
        {
            return grid.GetCell(pos) as SourceGrid.Cells.RichTextBox;
        }

        /// <summary>
        /// Draws a 4-pixel stroke in foregroundColor from (3,11) to (13,11) on the font resource
        /// image. Because the control points coincide with the end points, the Bezier is a straight
        /// line.
        /// </summary>
        private System.Drawing.Image CreateForegroundImgPicture()
        {
            System.Drawing.Image pencilImg = Pub.TempCharTool.Gui.Properties.Resources.font;

            Graphics g = Graphics.FromImage(pencilImg);

            g.DrawBezier(new Pen(foregroundColor, 4), 3, 11, 3, 11, 13, 11, 13, 11);
            g.Dispose();

            return pencilImg;
        }

        /// <summary>
        /// Draws a 3-pixel curve in backgroundColor from (13,11) to (14,10), bending through (13,8)
        /// and (10,5), on the paint-can resource image.
        /// </summary>
        private System.Drawing.Image CreateBackgroundImgPicture()
        {
            System.Drawing.Image fillBucketImg = Pub.TempCharTool.Gui.Properties.Resources.paintcan;

            Graphics g = Graphics.FromImage(fillBucketImg);

            g.DrawBezier(new Pen(backgroundColor, 3), 13, 11, 13, 8, 10, 5, 14, 10);
            g.Dispose();

            return fillBucketImg;
        }

        private void cboSelectFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fontname = cboSelectFont.Text.Trim();
            // The size comes from the FontSize entry at the combo's selected index. The built Font
            // is kept in the combo's Tag for later use.
            float fontsize = FontSize[cboSelectFontSize.SelectedIndex];
            System.Drawing.Font myfont = new System.Drawing.Font(fontname, fontsize);
            cboSelectFontSize.Tag = myfont;
        }

        private void m_btnApplyFont_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies SelectionSuperScript to each selected position's rich-text cell; the next two
        /// handlers do the same for normal script and subscript.
        /// </summary>
        private void toolStripButtonSuperScript_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                getRichTextBoxCell((TestGrid)ctlTabControls1.SelectedTab.Controls[0], positions[i]).SelectionSuperScript();
            }
        }

        private void toolStripButtonNormalScript_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                getRichTextBoxCell((TestGrid)ctlTabControls1.SelectedTab.Controls[0], positions[i]).SelectionNormalScript();
            }
        }

        private void toolStripButtonSubScript_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                getRichTextBoxCell((TestGrid)ctlTabControls1.SelectedTab.Controls[0], positions[i]).SelectionSubScript();
            }
        }

        /// <summary>
        /// Horizontal alignment is centre, and the vertical part follows whichever of the middle,
        /// bottom and top radio buttons is checked. When none is checked, the alignment stays as it
        /// was, but the cell is still repainted.
        /// </summary>
        private void toolStripButCellMiddleCenter_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell cell = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).GetCell(positions[i]) as Cell;
                if (cell != null)
                {
                    if (m_rdbMiddle.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (m_rdbBottom.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomCenter;
                    if (m_rdbTop.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopCenter;
                    ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).InvalidateCell(positions[i]);
                }
            }
        }

        /// <summary>
        /// Same as the centre handler, but with left horizontal alignment.
        /// </summary>
        private void toolStripButCellMiddleLeft_Click(object sender, EventArgs e)
        {
            RangeRegion region = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();
            for (int i = 0; i < positions.Count; i++)
            {
                Cell cell = ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).GetCell(positions[i]) as Cell;
                if (cell != null)
                {
                    if (m_rdbMiddle.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    if (m_rdbBottom.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomLeft;
                    if (m_rdbTop.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopLeft;

                    ((TestGrid)this.ctlTabControls1.SelectedTab.Controls[0]).InvalidateCell(positions[i]);
                }
            }
        }

    }


}
#endregion
