/*
 * Reloads the form for the patient chosen in the combo box and moves its view to another date.
 * m_thRefresh asks for confirmation, clears the value grid configGrid and fills the patient
 * labels. It locks or unlocks editing by comparing the picked date with the admission date, writes
 * patient fields into Type 18 cells, then loads or creates the patient's record through the
 * service proxy and rebuilds AllDay, _allDay and DrawDay from it. btnAddHisData_Click fetches
 * timed events for the same patient, calls ChangeGridTime with each event's time and places a
 * status text on the selected tab's grid. ChangeGridTime repeats the date lock, restores
 * configGrid from AllDay and, when mode is 0, redraws the selected tab from allDay; both redraw
 * paths end with a queued repaint that first pumps the message loop for a short time.
 */
using System.Collections.Generic;
using System.Drawing;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;


using System;
using System.Windows.Forms;
using jalmeDor;
using DevAge.Drawing;

using System.IO;

using SourceGrid;

using System.Data;

using System.Drawing.Drawing2D;


using System.Xml.Serialization;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Pub.TempCharTool.ValueObject;

using System.Runtime;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        /// <summary>
        /// Reloads everything for the patient at ctlCboPatient.SelectedIndex. CboPatient is indexed
        /// with that same index, so both lists must hold the patients in the same order. The method
        /// sets patientRegisterID, which btnAddHisData_Click checks, and PatientRecordID, and it
        /// takes the display start day from ctlCustomDateTimePick.
        /// </summary>
        private void m_thRefresh()
        {
            // Answering No returns before anything is changed; answering Yes goes on to wipe the
            // grid input, which is why the user is prompted first.
            DialogResult result = MessageBox.Show("刷新前请保存数据，确定刷新？", "提示！", MessageBoxButtons.YesNo);

            if (result == DialogResult.No)
            {
                return;
            }

            clearTextInfo();

            List<List<clsTempCharData.OneDayData>> laB = new List<List<clsTempCharData.OneDayData>>();
            laB.Add(new List<clsTempCharData.OneDayData>());

            // Row 0 is left alone because it holds the headers matched against ScaleID further
            // down, and column 0 is skipped as well. Every other cell is emptied and its
            // FastDownValue is set to -999F; each of these cells is cast to EditCell.
            for (int i = 1; i < configGrid.RowsCount; i++)
            {
                for (int j = 1; j < configGrid.ColumnsCount; j++)
                {
                    configGrid[i, j].Value = null;

                    (configGrid[i, j] as EditCell).FastDownValue = -999F;
                }
            }

            // This check comes after the clear, so with no patient selected the grid is still
            // wiped but nothing else changes.
            if (ctlCboPatient.SelectedIndex == -1) return;
            lblPatientName.Text = "姓名：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["LASTNAME_VCHR"].ToString().Trim();
            lblPatientAge.Text = "年龄：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AGE"].ToString().Trim();
            lblSex.Text = "性别：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["SEX_CHR"].ToString().Trim();
            lblInpatientID.Text = "住院号：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["INPATIENTID_CHR"].ToString().Trim();
            lblDept.Text = "科室：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["deptname_vchr"].ToString().Trim();
            lblBedNum.Text = "床号：" + (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["code_chr"].ToString().Trim();

            // The register ID keys the service calls below, and _regesterid receives the same
            // value.
            patientRegisterID = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["REGISTERID_CHR"].ToString().Trim();

            _regesterid = patientRegisterID;

            // Both sides keep only the date part, so Subtract(...).Days is a whole day count. With
            // admission on day 10, a picked day 9 gives -1 and locks the chart, while a picked day
            // 10 gives 0 and unlocks it.
            InHjalririaTime = Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).Date;
            DateTime nowday = ctlCustomDateTimePick.Value.Date;
            if (nowday.Subtract(InHjalririaTime).Days < 0)
            {
                // Locking walks every tab. AllCell[l] lists the cell positions of the grid on tab
                // l, with Y used as the row and X as the column.
                for (int l = 0; l < AllCell.Count; l++)
                {
                    foreach (clsTempCharData.CellInfo item in AllCell[l])
                    {
                        Position pos = new Position(Convert.ToInt32(item.Y), Convert.ToInt32(item.X));
                        (((ctlTabControls1.Controls[l].Controls[0] as TestGrid)[pos] as DrawCell)).CanEdit = false;
                    }
                }

                // Save and add are disabled and greyed out, so no entry can be made while a day
                // before admission is shown.
                m_btnSave.Enabled = false;
                btnAddThing.Enabled = false;
                m_btnSave.ForeColor = Color.FromArgb(227, 227, 229);
                btnAddThing.BackColor = Color.FromArgb(227, 227, 229);
                btnAddThing.ButtonBackColor = Color.FromArgb(227, 227, 229);
            }
            else
            {
                // The per-cell CanEdit flags from AllCell are restored here only once a patient
                // has been chosen before. On the first selection, the block further down restores
                // them instead.
                if (isSelectPatient)
                {
                    for (int l = 0; l < AllCell.Count; l++)
                    {
                        foreach (clsTempCharData.CellInfo item in AllCell[l])
                        {
                            Position pos = new Position(Convert.ToInt32(item.Y), Convert.ToInt32(item.X));
                            (((ctlTabControls1.Controls[l].Controls[0] as TestGrid)[pos] as DrawCell)).CanEdit = item.CanEdit;
                        }
                    }
                }

                m_btnSave.Enabled = true;
                btnAddThing.Enabled = true;
                m_btnSave.ForeColor = Color.Black;
                btnAddThing.BackColor = Color.FromArgb(64, 64, 0);
                btnAddThing.ButtonBackColor = Color.FromArgb(64, 64, 0);
            }

            // Runs only on the first selection. It turns on the time inputs and the insert-type
            // box, makes every value cell of configGrid editable by focus or click with a white
            // background, and applies each DrawCell's CanEdit from AllCell. Later refreshes skip
            // this while isSelectPatient is true.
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
                        configGrid[i, j].Editor.EditableMode = EditableMode.Focus | EditableMode.DoubleClick | EditableMode.SingleClick;
                        configGrid[i, j].View.BackColor = Color.White;
                    }
                }
                for (int l = 0; l < AllCell.Count; l++)
                {
                    foreach (clsTempCharData.CellInfo item in AllCell[l])
                    {
                        Position pos = new Position(Convert.ToInt32(item.Y), Convert.ToInt32(item.X));
                        (((ctlTabControls1.Controls[l].Controls[0] as TestGrid)[pos] as DrawCell)).CanEdit = item.CanEdit;
                    }
                }
              
            }

            // Fills the patient-info cells of the selected tab only. Each DrawCell of Type 18 is
            // handled at the top-left position of its merged range, so a cell spanning several
            // positions is written once.
            for (int j = 0; j < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount; j++)
            {
                for (int l = 0; l < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount; l++)
                {
                    DrawCell cc = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[j, l] as DrawCell;
                    if (cc == null) continue;
                    CellContext c = new CellContext((ctlTabControls1.SelectedTab.Controls[0] as TestGrid), new Position(j, l));
                    if (c.CellRange.Start == new Position(j, l))
                    {
                        if (cc.Type == 18)
                        {
                            // The text is built in pairs: each FirstDisplayS entry is appended,
                            // then the patient field picked by the matching SecondDisplayType
                            // code, where 999 means no field. For FirstDisplayS ["A", "B"] with
                            // codes [1, 999], the result is "A", the code_chr value, then "B". A
                            // code outside 1 to 10 adds nothing.
                            string dd = "";
                            for (int i = 0; i < cc.FirstDisplayS.Count; i++)
                            {
                                dd += cc.FirstDisplayS[i];
                                // SecondDisplayType is read with the same index i, so it must have
                                // at least as many entries as FirstDisplayS.
                                if (cc.SecondDisplayType[i] != 999)
                                {
                                    if (cc.SecondDisplayType[i] == 1) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["code_chr"].ToString().Trim();
                                    if (cc.SecondDisplayType[i] == 2) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AreaName_chr"].ToString().Trim();
                                    if (cc.SecondDisplayType[i] == 3) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["SEX_CHR"].ToString().Trim();
                                    if (cc.SecondDisplayType[i] == 4) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["AGE"].ToString().Trim();
                                    if (cc.SecondDisplayType[i] == 5) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["INPATIENTID_CHR"].ToString().Trim();
                                    if (cc.SecondDisplayType[i] == 6) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["deptname_vchr"].ToString().Trim();
                                    if (cc.SecondDisplayType[i] == 7) dd += (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["LASTNAME_VCHR"].ToString().Trim();
                                    // Codes 8 and 10 both format the admission date, 8 with the
                                    // time of day and 10 with the date only.
                                    if (cc.SecondDisplayType[i] == 8) dd += Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm:ss").Trim();
                                    if (cc.SecondDisplayType[i] == 10) dd += Convert.ToDateTime((CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日").Trim();
                                    // Code 9 takes the first non-blank of diagnose_vchr,
                                    // mzdiagnose_vchr and outdiagnose_vchr, in that order. If all
                                    // three are blank, the last one's trimmed text, which is
                                    // empty, is appended.
                                    if (cc.SecondDisplayType[i] == 9)
                                    {
                                        string content = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["diagnose_vchr"].ToString().Trim();
                                        if (content.Trim() == "")
                                        {
                                            content = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["mzdiagnose_vchr"].ToString().Trim();
                                            if (content.Trim() == "")
                                            {
                                                content = (CboPatient[ctlCboPatient.SelectedIndex].Tag as DataRow)["outdiagnose_vchr"].ToString().Trim();
                                               
                                            }
                                        }
                                        dd += content;
                                    }
                                }

                            }
                            // An existing RichText value is passed by its Rtf together with the
                            // new text. An empty cell gets a RichText built from the text alone.
                            if (((SourceGrid.Cells.Cell)cc).Value != null) ((SourceGrid.Cells.Cell)cc).Value = jalmeDor.PublicMethod.TurnToRichText((((SourceGrid.Cells.Cell)cc).Value as DevAge.Windows.Forms.RichText).Rtf, dd);
                            else
                            {
                                ((SourceGrid.Cells.Cell)cc).Value = jalmeDor.PublicMethod.TurnToRichText(dd);
                            }
                            this.MainGrid.InvalidateCell(cc);
                        }
                    }
                }
            }

            // PatientData is replaced before the lookup, so it stays empty when no record or no
            // things are found.
            PatientData = new List<ThingsData>();

            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();

            DataTable dtTargetPatient;
            // The lookup, the things query and the insert of a new record below all use the
            // first tab's MainID.
            svc.m_GetPatient(patientRegisterID, m_MainGridInfo[0].MainID, DataMethod.getHjalririaID(), out  dtTargetPatient);
            // A null table skips both branches and leaves AllDay, _allDay and DrawDay as they were
            // before this refresh. Only a table with no rows leads to a new record being inserted.
            if (dtTargetPatient != null)
                if (dtTargetPatient.Rows.Count > 0)
                {
                    // Only the first returned row is used, here and again for the record query
                    // further down.
                    PatientRecordID = dtTargetPatient.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim();

                    ThingsDomain things = new ThingsDomain();
                    DataTable dtTargetThings = null;
                    things.m_lngGetPatientThings(MainGridInfo[0].MainID, PatientRecordID, out dtTargetThings);
                    if (dtTargetThings != null)
                        foreach (DataRow row in dtTargetThings.Rows)
                        {
                            // Each row of the things query becomes one ThingsData holding its id,
                            // type, content and start and end dates, and it is added to
                            // PatientData in query order.
                            var info = new ThingsData()
                            {
                                id = row["id_vchr"].ToString(),
                                type = row["type_vchr"].ToString(),
                                Content = row["content_vchr"].ToString(),
                                StartDate = Convert.ToDateTime(row["startdate_dat"]),
                                EndDate = Convert.ToDateTime(row["enddate_dat"])
                            };


                            PatientData.Add(info);
                        }
                    things.Dispose();

                    DataTable dt;
                    svc.m_longGetAllRecordByPatientRecordID(out dt, dtTargetPatient.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                    // A null result is replaced by an empty table, so getData is always handed a
                    // table.
                    if (dt == null) dt = new DataTable();

                    clearTextInfo();

                    // AllDay, _allDay and DrawDay each get the result of their own getData call on
                    // the same table, and SetTheDate receives a fourth call's result, not one
                    // shared result.
                    AllDay = getData(dt);
                    _allDay = getData(dt);
                    DrawDay = getData(dt);

                    List<DateTime> showTimes = new List<DateTime>();
                    DateTime showtime = ctlCustomDateTimePick.Value.Date;
                    // showTimes holds ContainColumns consecutive days starting at the picked date.
                    // With 7 columns and picked day D, it holds D through D+6, and SetTheDate
                    // draws the selected tab for those days from that tab's entry.
                    for (int i = 0; i < BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns; i++)
                    {
                        showTimes.Add(showtime.AddDays(i));
                    }

                    SetTheDate(showTimes, getData(dt)[ctlTabControls1.SelectedIndex]);

                    bindingThingLst();
                }
                else
                {
                    // When no chart record exists yet, one is created. This local variable hides
                    // the field, which is why the field is assigned through 'this'. AllDay is
                    // reloaded empty on this path.
                    string PatientRecordID = "";
                  
                    svc.m_lngInsertPatient(out PatientRecordID, patientRegisterID, MainGridInfo[0].MainID, DataMethod.getHjalririaID());
                    

                    // Trimmed just like the ID read in the branch above, so both paths store it in
                    // the same form.
                    this.PatientRecordID = PatientRecordID.Trim();

                    AllDay = getData(new DataTable());
                    _allDay = getData(new DataTable());
                    DrawDay = getData(new DataTable());
                }

            isSelect = false;

            // Finds the first day in the selected tab's AllDay whose date equals the picked date.
            // If there is none, sd stays -1 and configGrid remains as cleared at the start.
            int sd = -1;
            for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
            {
                if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == nowday.Date)
                {
                    sd = i;
                    break;
                }
            }


            if (sd > -1)
            {
                clsTempCharData.OneDayData one = AllDay[ctlTabControls1.SelectedIndex][sd];
                foreach (clsTempCharData.OneDateNColumnsData item in one.DayDatas)
                {
                    // Only ValueType 0 columns go into configGrid, each matched to a header in row
                    // 0 by its ScaleID text. The foreach casts every cell of row 0 to
                    // SourceGrid.Cells.RichTextBox.
                    if (item.ValueType == 0)
                    {
                        foreach (SourceGrid.Cells.RichTextBox c in configGrid.GetCellsAtRow(0))
                        {
                            if (c.DisplayText == item.ScaleID)
                            {
                                // Rows 1 to TimeCount hold the day's time slots, so row j reads
                                // Value[j - 1]; with TimeCount 6, rows 1 to 6 read Value[0] to
                                // Value[5]. A value equal to the scale minimum returned by
                                // getMinValue is shown as an empty cell.
                                for (int j = 1; j < scaleX[ctlTabControls1.SelectedIndex].TimeCount + 1; j++)
                                {
                                    // A temporary WinForms RichTextBox turns the plain text into
                                    // RTF for the DevAge RichText value and is disposed after each
                                    // cell.
                                    System.Windows.Forms.RichTextBox t = new System.Windows.Forms.RichTextBox();
                                    if (item.Value[j - 1] != getMinValue(item.ScaleID, scaleYS, ctlTabControls1.SelectedIndex))
                                    {
                                        t.Text = item.Value[j - 1].ToString();
                                    }
                                    else
                                    {
                                        t.Text = "";
                                    }

                                    DevAge.Windows.Forms.RichText rich = new DevAge.Windows.Forms.RichText(t.Rtf, false);
                                    configGrid[j, c.Column.Index].Value = rich;
                                    // FastDownValue is copied only when its list is as long as
                                    // Value. Otherwise the cell keeps the -999F set during the
                                    // clear.
                                    if (item.FastDownValue.Count == item.Value.Count) (configGrid[j, c.Column.Index] as EditCell).FastDownValue = float.Parse(item.FastDownValue[j - 1].ToString());
                                    t.Dispose();
                                }
                            }
                        }
                    }
                }
            }

            // Queued on the UI thread, this runs after the refresh returns. It pumps pending
            // messages with DoEvents for at least 10 ms, then repaints the grid on the first tab,
            // which need not be the selected one.
            BeginInvoke(new AsynUpdateUI(() =>
                           {
                               var d = DateTime.Now;
                               do
                               {
                                   System.Windows.Forms.Application.DoEvents();
                               } while (d.AddMilliseconds(10) > DateTime.Now);

                               (ctlTabControls1.Controls[0].Controls[0] as TestGrid).Invalidate(); 
                           }));

        }

        #region used
        /// <summary>
        /// Adds the patient's HIS events to the chart one by one. patientRegisterID is filled by
        /// m_thRefresh, so before a refresh the user is only told to select a patient.
        /// </summary>
        private void btnAddHisData_Click(object sender, EventArgs e)
        {
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            DataTable dt = new DataTable();
            if (patientRegisterID == null)
            {
                MessageBox.Show("请先选择病人");
            }
            else
            {
                long a = svc.m_GetHISTime(patientRegisterID, DataMethod.getHjalririaID(), out dt);
                // A null table ends the handler without a message; a table with no rows shows one.
                if (dt == null) return;
                if (dt.Rows.Count > 0)
                {

                    // Sorting by postdate_dat through the DefaultView and copying with ToTable
                    // processes the events in ascending time order.
                    DataView dv = dt.DefaultView;
                    dv.Sort = "postdate_dat";
                    dt = dv.ToTable();

                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        
                        string display = "";
                        string content = "";
                        content += dt.Rows[j]["typename"].ToString().Trim();
                        // Event names containing 出院 or 入院 get a '|' after the name, before the
                        // time text.
                        if (content.Contains("出院") || content.Contains("入院")) content = content + "|";
                        // The fixed pattern makes the two characters before the first and last
                        // colon the hour and the minute. For 08:30:15, starttime is "08" and
                        // endtime is "30", which Convert.ToInt32 later turns into 8 and 30.
                        string time = (Convert.ToDateTime(dt.Rows[j]["postdate_dat"].ToString())).ToString("yyyy-MM-dd HH:mm:ss");
                        string starttime = time.Substring(time.IndexOf(":") - 2, 2);
                        string endtime = time.Substring(time.LastIndexOf(":") - 2, 2);

                        NumFormat n = new NumFormat();

                        // The hour and minute each pass through NumToChn and get their own suffix
                        // character, forming the text placed on the grid.
                        content += n.NumToChn(starttime) + "时";
                        content += n.NumToChn(endtime) + "分";

                        display = content;
                      
                        // ChangeGridTime is called with the event's time before the text is
                        // positioned on the selected tab's grid for that hour and minute. Because
                        // the rows are sorted, the last event's date is the one left in place.
                        ChangeGridTime(Convert.ToDateTime(dt.Rows[j]["postdate_dat"].ToString()));

                        DataMethod.SetTheStatusPaintPosition(ctlTabControls1.SelectedTab.Controls[0] as TestGrid, m_BigCellConfig[ctlTabControls1.SelectedIndex], scaleX[ctlTabControls1.SelectedIndex].timeCell, display, Convert.ToInt32(starttime), Convert.ToInt32(endtime), scaleX[ctlTabControls1.SelectedIndex].times, 0, "");
                        setHiTimeToGrid(Convert.ToDateTime(dt.Rows[j]["postdate_dat"].ToString()));
                    }
                }
                else MessageBox.Show("该病人无HIS对应的数据");
            }
        }

        /// <summary>
        /// Switches the view to showTime's day without calling the service. It works only from
        /// AllDay, allDay and DrawDay already held, so m_thRefresh must have filled them first.
        /// </summary>
        private void ChangeGridTime(DateTime showTime)
        {
            for (int i = 1; i < configGrid.RowsCount; i++)
            {
                for (int j = 1; j < configGrid.ColumnsCount; j++)
                {
                    configGrid[i, j].Value = null;

                    (configGrid[i, j] as EditCell).FastDownValue = -999F;
                }
            }

            (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).OnlyDisPlayDataDaysBySelectDays = false;

            isSelect = false;

          
            // Only the date part is used. The lock below compares it with the admission date
            // InHjalririaTime, just as m_thRefresh does.
            DateTime nowday = showTime.Date;

            if (nowday.Subtract(InHjalririaTime).Days < 0)
            {
                for (int l = 0; l < AllCell.Count; l++)
                {
                    foreach (clsTempCharData.CellInfo item in AllCell[l])
                    {
                        Position pos = new Position(Convert.ToInt32(item.Y), Convert.ToInt32(item.X));
                        (((ctlTabControls1.Controls[l].Controls[0] as TestGrid)[pos] as DrawCell)).CanEdit = false;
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
                if (isSelectPatient)
                {
                    for (int l = 0; l < AllCell.Count; l++)
                    {
                        foreach (clsTempCharData.CellInfo item in AllCell[l])
                        {
                            Position pos = new Position(Convert.ToInt32(item.Y), Convert.ToInt32(item.X));
                            (((ctlTabControls1.Controls[l].Controls[0] as TestGrid)[pos] as DrawCell)).CanEdit = item.CanEdit;
                        }
                    }
                }

                m_btnSave.Enabled = true;
                btnAddThing.Enabled = true;
                m_btnSave.ForeColor = Color.Black;
                btnAddThing.BackColor = Color.FromArgb(64, 64, 0);
                btnAddThing.ButtonBackColor = Color.FromArgb(64, 64, 0);
            }
            //格子切换还原数据
            int sd = -1;
            for (int i = 0; i < AllDay[ctlTabControls1.SelectedIndex].Count; i++)
            {
                if (Convert.ToDateTime(AllDay[ctlTabControls1.SelectedIndex][i].Date).Date == nowday.Date)
                {
                    sd = i;
                    break;
                }
            }


            if (sd > -1)
            {
                clsTempCharData.OneDayData one = AllDay[ctlTabControls1.SelectedIndex][sd];
                foreach (clsTempCharData.OneDateNColumnsData item in one.DayDatas)
                {
                    if (item.ValueType == 0)
                    {
                        // Same restore as in m_thRefresh, except that the foreach casts row 0's
                        // header cells to EditCell and matches them by Text.
                        foreach (EditCell c in configGrid.GetCellsAtRow(0))
                        {
                            if (c.Text == item.ScaleID)
                            {
                                for (int j = 1; j < scaleX[ctlTabControls1.SelectedIndex].TimeCount + 1; j++)
                                {
                                    System.Windows.Forms.RichTextBox t = new System.Windows.Forms.RichTextBox();
                                    if (item.Value[j - 1] != getMinValue(item.ScaleID, scaleYS, ctlTabControls1.SelectedIndex))
                                    {
                                        t.Text = item.Value[j - 1].ToString();
                                    }
                                    else
                                    {
                                        t.Text = "";
                                    }

                                    DevAge.Windows.Forms.RichText rich = new DevAge.Windows.Forms.RichText(t.Rtf, false);
                                    configGrid[j, c.Column.Index].Value = rich;
                                    if (item.FastDownValue.Count == item.Value.Count) (configGrid[j, c.Column.Index] as EditCell).FastDownValue = float.Parse(item.FastDownValue[j - 1].ToString());
                                    t.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no matching day, the grid is cleared again, leaving it as it was after the
                // clear at the top of the method.
                for (int i = 1; i < configGrid.RowsCount; i++)
                {
                    for (int j = 1; j < configGrid.ColumnsCount; j++)
                    {
                        configGrid[i, j].Value = null;
                        (configGrid[i, j] as EditCell).FastDownValue = -999F;
                    }
                }
            }

           


            // The selected tab is redrawn only when mode is 0; otherwise only configGrid and the
            // lock state change.
            if (mode == 0)
            {

                List<DateTime> showTimes = new List<DateTime>();
                DateTime showtime = showTime.Date;
                for (int i = 0; i < BigCellConfig[ctlTabControls1.SelectedIndex].ContainColumns; i++)
                {
                    showTimes.Add(showtime.AddDays(i));
                }

                List<clsTempCharData.OneDayData> oneday;
                // The day list comes from allDay, not AllDay, and an empty allDay gives an empty
                // list. DrawDay is cloned, its selected-tab entry is replaced, and the whole list
                // is assigned back rather than changed in place.
                if (this.allDay.Count == 0) oneday = new List<clsTempCharData.OneDayData>();
                else oneday = this.DeepClone<List<clsTempCharData.OneDayData>>(this.allDay[ctlTabControls1.SelectedIndex]);
                var draw = this.DeepClone<List<List<clsTempCharData.OneDayData>>>(this.DrawDay);
                draw[ctlTabControls1.SelectedIndex] = oneday;

                this.DrawDay = draw;

                SetTheDate(showTimes, oneday);

                bindingThingLst();

                // After SetTheDate, each non-empty Type 20 cell is taken once at the top-left of
                // its range and has blank lines trimmed from its RTF. The new RTF goes to both the
                // cell value and its editor, and stringForPaint and bmpForPaint are cleared.
                for (int i = 0; i < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount; i++)
                {
                    // Alignment alternates for each non-empty Type 20 cell within a row and
                    // restarts at TopCenter on every row, so three such cells read top, bottom,
                    // top.
                    DevAge.Drawing.ContentAlignment lastAL = DevAge.Drawing.ContentAlignment.TopCenter;

                    for (int j = 0; j < (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount; j++)
                    {
                        DrawCell cc = (ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[i, j] as DrawCell;
                        if(cc == null) continue;
                        if (cc.Type == 20)
                        {
                            if (((SourceGrid.Cells.Cell)cc).Range.Start == new Position(i, j))
                            {
                                if (!string.IsNullOrEmpty(cc.Text.Trim()))
                                {
                                    DevAge.Windows.Forms.RichText rich = ((SourceGrid.Cells.Cell)cc).Value as DevAge.Windows.Forms.RichText;
                                    string value = jalmeDor.PublicMethod.TurnToRichTextTrimNullLine(rich.Rtf);
                                    ((SourceGrid.Cells.Cell)cc).Value = new DevAge.Windows.Forms.RichText(value, false);
                                    ((cc as CellVirtual).Editor as EditorControlBase).rtf = value;
                                    cc.stringForPaint = "";
                                    cc.bmpForPaint = null;
                                    (cc as CellVirtual).View.TextAlignment = lastAL;
                                    if (lastAL == DevAge.Drawing.ContentAlignment.TopCenter) lastAL = DevAge.Drawing.ContentAlignment.BottomCenter;
                                    else if (lastAL == DevAge.Drawing.ContentAlignment.BottomCenter) lastAL = DevAge.Drawing.ContentAlignment.TopCenter;
                                }
                            }
                        }
                    }
                }
            }
            // Same queued repaint as in m_thRefresh, but it waits at least 200 ms and invalidates
            // the selected tab's grid.
            BeginInvoke(new AsynUpdateUI(() =>
                       {
                           var d = DateTime.Now;
                           do
                           {
                               System.Windows.Forms.Application.DoEvents();
                           } while (d.AddMilliseconds(200) > DateTime.Now);

                           (ctlTabControls1.SelectedTab.Controls[0] as TestGrid).Invalidate();
                       }));
        }
        #endregion
    }
}
