/*
 * Drives a tabbed statistics form for community population data, standing between the form and a
 * domain object that reads and writes the figures. Two editable annual reports are laid out in
 * DataWindows: blank templates are built from the community list or loaded per year, then read
 * back into value objects and saved as inserts or updates. Other tabs fetch a DataTable, bind it
 * to a grid, and feed it to a DataWindow report, plus a ZedGraph pyramid chart for the age tab.
 * Set_GUI_Apperance must run first, because every other method reads or writes controls through
 * the view field. The form's insert flags decide whether a save inserts or updates, and they are
 * cleared after a successful save.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.CommunitySystemVO;
    using jalmeDor.Ehr.Base.Gui;
    using Sybase.DataWindow;
    using static Sybase.DataWindow.PrintProperties;
    using ZedGraph;

    internal class clsCtl_InhabitantStatistics : clsController_Base
    {
        /// <summary>
        /// Employee table filled by m_lngGetEmployee through the domain object's out parameter;
        /// stays null if that call never runs.
        /// </summary>
        internal DataTable m_dtbEmployee;
        /// <summary>
        /// Domain object created in the constructor; all database reads and writes in this class go
        /// through it.
        /// </summary>
        private clsDcl_InhabitantStatistics m_objDomain;
        /// <summary>
        /// The form being controlled, assigned only by Set_GUI_Apperance; any method called before
        /// that throws a NullReferenceException on first use.
        /// </summary>
        private frmInhabitantStatistics m_objView;

        public clsCtl_InhabitantStatistics()
        {
            this.m_objDomain = new clsDcl_InhabitantStatistics();
        }

        /// <summary>
        /// Checks the population-change year box before a save. Empty text focuses the box, shows a
        /// prompt and returns false; a year under the 0x7ce threshold does the same. Non-numeric
        /// text is not caught here, so Convert.ToInt32 throws a FormatException to the caller.
        /// </summary>
        internal bool m_blnValidatePopChange()
        {
            string text = this.m_objView.m_txtYear.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                this.m_objView.m_txtYear.Focus();
                MessageBox.Show("请输入统计年度！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            int num = Convert.ToInt32(text);
            if (num < 0x7ce)
            {
                this.m_objView.m_txtYear.Focus();
                MessageBox.Show("年度不能小于1990年", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same checks as m_blnValidatePopChange, applied to the second year box that belongs to
        /// the town base-info tab.
        /// </summary>
        internal bool m_blnValidateTownBaseInfo()
        {
            string text = this.m_objView.m_txtYear2.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                this.m_objView.m_txtYear2.Focus();
                MessageBox.Show("请输入统计年度！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            int num = Convert.ToInt32(text);
            if (num < 0x7ce)
            {
                this.m_objView.m_txtYear2.Focus();
                MessageBox.Show("年度不能小于1990年", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads employees into m_dtbEmployee. The domain call returns a count-style code where
        /// zero or less means failure, and only a message is shown then; the field keeps whatever
        /// the call left in it.
        /// </summary>
        internal void m_lngGetEmployee()
        {
            long num = this.m_objDomain.m_lngGetEmployee(out this.m_dtbEmployee);
            if (num <= 0L)
            {
                MessageBox.Show("获取员工信息失败！", "居民死亡医学证明书", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Draws a population pyramid from a table whose column 1 holds male and column 2 female
        /// values, one row per five-year age band. A null or empty table leaves the chart untouched
        /// and hidden.
        /// </summary>
        internal void m_mthCreateChart(DataTable p_dtbSource)
        {
            if ((p_dtbSource != null) && (p_dtbSource.Rows.Count != 0))
            {
                GraphPane graphPane = this.m_objView.m_zedGraph.GraphPane;
                graphPane.Title.Text = "社区人口金字塔";
                graphPane.XAxis.Title.Text = "人口百分比";
                graphPane.XAxis.MajorGrid.IsZeroLine = true;
                graphPane.YAxis.Title.Text = "年龄段";
                graphPane.YAxis.CrossAuto = true;
                graphPane.YAxis.MajorTic.IsBetweenLabels = true;
                graphPane.YAxis.Type = AxisType.Ordinal;
                graphPane.Legend.Position = LegendPos.InsideTopRight;
                // Bars grow along X from the Y axis, and Overlay makes the male and female series
                // share each age slot instead of sitting side by side.
                graphPane.BarSettings.Base = BarBase.Y;
                graphPane.BarSettings.Type = BarType.Overlay;
                // Twenty band labels, so the table is expected to have at most twenty rows in band
                // order; a twenty-first row would run past the end of both arrays.
                string[] textLabels = new string[] { "0～4", "5～9", "10～14", "15～19", "20～24", "25～29", "30～34", "35～39", "40～44", "45～49", "50～54", "55～59", "60～64", "65～69", "70～74", "75～79", "80～84", "85～89", "90～94", "95～99" };
                int index = 0;
                double[] x = new double[20];
                double[] y = new double[20];
                // A freshly built NumberFormatInfo is culture-neutral, so string cells parse with
                // '.' as decimal separator no matter the machine's regional settings.
                System.Globalization.NumberFormatInfo format = new System.Globalization.NumberFormatInfo();
                format.PercentDecimalDigits = 2;
                foreach (DataRow row in p_dtbSource.Rows)
                {
                    // Male values are negated so their bars run left of the zero line while female
                    // bars run right; for example a row holding 3.5 and 4.1 gives x = -3.5 and y =
                    // 4.1. DBNull becomes 0, and bands with no row also stay 0.
                    x[index] = (row[1] == DBNull.Value) ? 0.0 : (-1.0 * Convert.ToDouble(row[1], format));
                    y[index++] = (row[2] == DBNull.Value) ? 0.0 : Convert.ToDouble(row[2], format);
                }
                BarItem item = graphPane.AddBar("男", x, null, Color.Blue);
                item.Bar.Fill = new Fill(Color.Blue, Color.White, Color.Blue, 90f);
                BarItem item2 = graphPane.AddBar("女", y, null, Color.Green);
                item2.Bar.Fill = new Fill(Color.Green, Color.White, Color.Green, 90f);
                graphPane.YAxis.MajorTic.IsBetweenLabels = true;
                graphPane.YAxis.Scale.TextLabels = textLabels;
                // The axis is switched to Text after the bars exist so the twenty band labels
                // replace ordinal numbers on the Y axis.
                graphPane.YAxis.Type = AxisType.Text;
                graphPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(0xff, 0xff, 0xa6), 90f);
                graphPane.Fill = new Fill(Color.FromArgb(250, 250, 0xff));
                // AxisChange recalculates the scale ranges from the added bars; it needs a
                // Graphics, taken here from an image of the pane.
                graphPane.AxisChange(Graphics.FromImage(graphPane.GetImage()));
                this.m_objView.m_zedGraph.Visible = true;
            }
        }

        /// <summary>
        /// Fills the population-change DataWindow from value objects: element 0 supplies the report
        /// header fields, and every element becomes one detail row in array order. Null or empty
        /// input does nothing, so the window keeps its previous content.
        /// </summary>
        internal void m_mthDataBindPopChange(clsPopulationChange_VO[] p_objVOArr)
        {
            if ((p_objVOArr != null) && (p_objVOArr.Length != 0))
            {
                DataWindowControl dwPopChange = this.m_objView.m_dwPopChange;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalmeDor)
                {
                    // The report library sits under Print_Docs\Common for the JalmeDor hjalriria
                    // setting and next to the executable otherwise. Every DataWindow on this form
                    // makes the same choice.
                    dwPopChange.LibraryList = Application.StartupPath + @"\Print_Docs\Common\pb_cs.pbl";
                }
                else
                {
                    dwPopChange.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
                }
                dwPopChange.DataWindowObject = "p_cs_populationchange";
                // Reset clears any rows left from a previous year before the new rows are
                // inserted.
                dwPopChange.Reset();
                dwPopChange.PrintProperties.Preview = true;
                // The whole report is made editable, but the community column is protected so
                // users can change only the figures, not the row names.
                dwPopChange.Modify("datawindow.readonly = No");
                dwPopChange.Modify("community_vchr.protect = 1");
                dwPopChange.PrintProperties.Orientation = PrintOrientation.Landscape;
                dwPopChange.ScrollBars = DataWindowScrollBars.ImmediateUpdate;
                dwPopChange.PrintProperties.Preview = false;
                // Redraw stays off while rows are inserted so the window repaints once at the end
                // instead of once per cell.
                dwPopChange.SetRedrawOff();
                // Templates from m_mthGetNotDataPopChange carry year -1, which fails this test, so
                // the year text and the year box are left as they were.
                if (p_objVOArr[0].m_intYear >= 0x7ce)
                {
                    dwPopChange.Modify("year.text = '" + p_objVOArr[0].m_intYear.ToString() + "'");
                    this.m_objView.m_txtYear.Text = p_objVOArr[0].m_intYear.ToString();
                }
                dwPopChange.Modify("reportunit.text = '" + p_objVOArr[0].m_strReportUnit + "'");
                this.m_objView.m_txtReportUnit.Text = p_objVOArr[0].m_strReportUnit;
                dwPopChange.Modify("reportno.text = '" + p_objVOArr[0].m_strReportNo + "'");
                int length = p_objVOArr.Length;
                dwPopChange.Modify("auditor.text = '" + p_objVOArr[0].m_strAuditor + "'");
                dwPopChange.Modify("reportor.text = '" + p_objVOArr[0].m_strReportor + "'");
                // DateTime.MinValue marks an unset report date and prints as an empty field.
                string str = (p_objVOArr[0].m_dtReportDate == DateTime.MinValue) ? "" : p_objVOArr[0].m_dtReportDate.ToString("yyyy年MM月dd日");
                dwPopChange.Modify("reportdate.text = '" + str + "'");
                int p_intRowIndex = 0;
                for (int i = 0; i < length; i++)
                {
                    // InsertRow(0) appends after the last row, so DataWindow rows follow the array
                    // order, with the total row first for template arrays.
                    p_intRowIndex = dwPopChange.InsertRow(0);
                    clsPopulationChange_VO o = p_objVOArr[i];
                    dwPopChange.SetItemString(p_intRowIndex, "community_vchr", o.m_strCommunity);
                    // -1 is the "no value" marker for every count: it shows as an empty cell, and
                    // m_mthGetVOFromDwChange turns an empty cell back into -1.
                    dwPopChange.SetItemString(p_intRowIndex, "familycount_int", (o.m_intFamilyCount == -1) ? "" : o.m_intFamilyCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "inhabitantcount_int", (o.m_intInhabitantCount == -1) ? "" : o.m_intInhabitantCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "nofarmercount_int", (o.m_intNoFermerCount == -1) ? "" : o.m_intNoFermerCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "noresidentcount_int", (o.m_intResidentCount == -1) ? "" : o.m_intResidentCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "malecount_int", (o.m_intMaleCount == -1) ? "" : o.m_intMaleCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "femalecount_int", (o.m_intFemaleCount == -1) ? "" : o.m_intFemaleCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "agecount01_int", (o.m_intAgeCount01 == -1) ? "" : o.m_intAgeCount01.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "agecount02_int", (o.m_intAgeCount02 == -1) ? "" : o.m_intAgeCount02.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "agecount03_int", (o.m_intAgeCount03 == -1) ? "" : o.m_intAgeCount03.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "agecount04_int", (o.m_intAgeCount04 == -1) ? "" : o.m_intAgeCount04.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "birthcount_int", (o.m_intBirthCount == -1) ? "" : o.m_intBirthCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "birthmalecount_int", (o.m_intBirthMaleCount == -1) ? "" : o.m_intBirthMaleCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "birthfemalecount_int", (o.m_intBirthFemaleCount == -1) ? "" : o.m_intBirthFemaleCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "deathcount_int", (o.m_intDeathCount == -1) ? "" : o.m_intDeathCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "deathmalecount_int", (o.m_intDeathMaleCount == -1) ? "" : o.m_intDeathMaleCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "deathfemalecount_int", (o.m_intDeathFemaleCount == -1) ? "" : o.m_intDeathFemaleCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "frominsidecount_int", (o.m_intFromInsideCount == -1) ? "" : o.m_intFromInsideCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "fromoutsidecount_int", (o.m_intFromOutsideCount == -1) ? "" : o.m_intFromOutsideCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "toinsidecount_int", (o.m_intToInsideCount == -1) ? "" : o.m_intToInsideCount.ToString());
                    dwPopChange.SetItemString(p_intRowIndex, "tooutsidecount_int", (o.m_intToOutsideCount == -1) ? "" : o.m_intToOutsideCount.ToString());
                }
                dwPopChange.SetRedrawOn();
                dwPopChange.Refresh();
                // Moves the year and report-unit text boxes over the matching DataWindow text
                // objects, which only have known positions after the DataWindow object is loaded.
                this.m_mthResetPopChangeControl();
            }
        }

        /// <summary>
        /// Town base-info counterpart of m_mthDataBindPopChange: element 0 supplies year and report
        /// unit, each element becomes a row, and -1 counts display as empty cells. Null or empty
        /// input does nothing.
        /// </summary>
        internal void m_mthDataBindTownBaseInfo(clsTownBaseInfo_VO[] p_objVOArr)
        {
            if ((p_objVOArr != null) && (p_objVOArr.Length != 0))
            {
                DataWindowControl dwTownBaseInfo = this.m_objView.m_dwTownBaseInfo;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalmeDor)
                {
                    dwTownBaseInfo.LibraryList = Application.StartupPath + @"\Print_Docs\Common\pb_cs.pbl";
                }
                else
                {
                    dwTownBaseInfo.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
                }
                dwTownBaseInfo.DataWindowObject = "p_cs_townbaseinfo";
                dwTownBaseInfo.Reset();
                dwTownBaseInfo.Modify("datawindow.readonly = No");
                dwTownBaseInfo.Modify("community_vchr.protect = 1");
                dwTownBaseInfo.PrintProperties.Orientation = PrintOrientation.Landscape;
                dwTownBaseInfo.ScrollBars = DataWindowScrollBars.ImmediateUpdate;
                dwTownBaseInfo.PrintProperties.Preview = false;
                dwTownBaseInfo.SetRedrawOff();
                if (p_objVOArr[0].m_intYear >= 0x7ce)
                {
                    dwTownBaseInfo.Modify("year.text = '" + p_objVOArr[0].m_intYear.ToString() + "'");
                    this.m_objView.m_txtYear2.Text = p_objVOArr[0].m_intYear.ToString();
                }
                dwTownBaseInfo.Modify("reportunit.text = '" + p_objVOArr[0].m_strReportUnit + "'");
                this.m_objView.m_txtReportUnit2.Text = p_objVOArr[0].m_strReportUnit;
                int length = p_objVOArr.Length;
                int p_intRowIndex = 0;
                // Reused holder for each count in turn, so the -1 test reads the same way for
                // every column.
                int num3 = -1;
                for (int i = 0; i < length; i++)
                {
                    p_intRowIndex = dwTownBaseInfo.InsertRow(0);
                    clsTownBaseInfo_VO o = p_objVOArr[i];
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "community_vchr", p_objVOArr[i].m_strCommunity);
                    num3 = o.m_intTownCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "towncount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intFemaleCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "femalecount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intChildCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "childcount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge0Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age0count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge1Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age1count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge2Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age2count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge3Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age3count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge4Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age4count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge5Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age5count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intAge6Count;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "age6count_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intGartenCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "gartencount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intKinderCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "kindercount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intTeacherCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "teachercount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intBabyFarmCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "babyfarmcount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intBabyCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "babycount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intBabyMinderCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "babymindercount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intDoctorCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "doctorcount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intFemaleDoctorCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "femaledoctorcount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intFemaleMoCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "femalemocount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intSuckleRoomCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "suckleroomcount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intWashRoomCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "washroomcount_int", (num3 == -1) ? "" : num3.ToString());
                    num3 = o.m_intCheckRoomCount;
                    dwTownBaseInfo.SetItemString(p_intRowIndex, "checkroomcount_int", (num3 == -1) ? "" : num3.ToString());
                }
                dwTownBaseInfo.SetRedrawOn();
                dwTownBaseInfo.Refresh();
                this.m_mthResetTownBaseInfoControl();
            }
        }

        /// <summary>
        /// Builds a blank population-change report with one total row followed by one row per
        /// community from the domain. Every count is -1 so the grid shows empty cells, year is -1
        /// so no year is displayed, and the reporter and date come from the logged-in user and the
        /// current time. The output stays null when the community lookup fails or returns nothing.
        /// </summary>
        internal void m_mthGetNotDataPopChange(out clsPopulationChange_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            string[] p_strCommunityArr = null;
            long num = this.m_objDomain.m_lngGetCommunity(out p_strCommunityArr);
            if ((num > 0L) && ((p_strCommunityArr != null) && (p_strCommunityArr.Length != 0)))
            {
                // One extra slot for the total row at index 0; three communities give an array of
                // four.
                int length = p_strCommunityArr.Length + 1;
                p_objVOArr = new clsPopulationChange_VO[length];
                string str = "合计";
                for (int i = 0; i < length; i++)
                {
                    clsPopulationChange_VO _vo = new clsPopulationChange_VO();
                    _vo.m_lngSeqId = 0L;
                    _vo.m_intYear = -1;
                    _vo.m_strReportUnit = "";
                    _vo.m_strReportNo = "表 号：公 业 57 号";
                    if (i == 0)
                    {
                        str = "合计";
                    }
                    else
                    {
                        str = p_strCommunityArr[i - 1];
                        // Names containing 村 are cut to their first two characters plus 村委会, so
                        // any name with 村 becomes a five-character label. A name shorter than two
                        // characters would make Substring throw.
                        if (str.Contains("村"))
                        {
                            str = str.Substring(0, 2) + "村委会";
                        }
                    }
                    _vo.m_strCommunity = str;
                    _vo.m_intFamilyCount = -1;
                    _vo.m_intInhabitantCount = -1;
                    _vo.m_intNoFermerCount = -1;
                    _vo.m_intResidentCount = -1;
                    _vo.m_intMaleCount = -1;
                    _vo.m_intFemaleCount = -1;
                    _vo.m_intAgeCount01 = -1;
                    _vo.m_intAgeCount02 = -1;
                    _vo.m_intAgeCount03 = -1;
                    _vo.m_intAgeCount04 = -1;
                    _vo.m_intBirthCount = -1;
                    _vo.m_intBirthMaleCount = -1;
                    _vo.m_intBirthFemaleCount = -1;
                    _vo.m_intDeathCount = -1;
                    _vo.m_intDeathMaleCount = -1;
                    _vo.m_intDeathFemaleCount = -1;
                    _vo.m_intFromInsideCount = -1;
                    _vo.m_intFromOutsideCount = -1;
                    _vo.m_intToInsideCount = -1;
                    _vo.m_intToOutsideCount = -1;
                    _vo.m_strAuditor = "";
                    _vo.m_strReportor = this.m_objView.LoginInfo.m_strEmpName;
                    _vo.m_dtReportDate = DateTime.Now;
                    _vo.m_intStatus = 1;
                    p_objVOArr[i] = _vo;
                }
            }
        }

        /// <summary>
        /// Blank town base-info template, built the same way as the population-change one: a total
        /// row first, then one per community, every count -1 and year -1.
        /// </summary>
        internal void m_mthGetNotDataTownBaseInfo(out clsTownBaseInfo_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            string[] p_strCommunityArr = null;
            long num = this.m_objDomain.m_lngGetCommunity(out p_strCommunityArr);
            if ((num > 0L) && ((p_strCommunityArr != null) && (p_strCommunityArr.Length != 0)))
            {
                int length = p_strCommunityArr.Length + 1;
                p_objVOArr = new clsTownBaseInfo_VO[length];
                string str = "合计";
                for (int i = 0; i < length; i++)
                {
                    clsTownBaseInfo_VO _vo = new clsTownBaseInfo_VO();
                    _vo.m_lngSeqId = 0L;
                    _vo.m_intYear = -1;
                    _vo.m_strReportUnit = "";
                    if (i == 0)
                    {
                        str = "合计";
                    }
                    else
                    {
                        str = p_strCommunityArr[i - 1];
                        // Unlike the population-change template, every community name is cut to
                        // its first two characters whatever it contains; a name shorter than two
                        // characters would make Substring throw.
                        str = str.Substring(0, 2);
                    }
                    _vo.m_strCommunity = str;
                    _vo.m_intTownCount = -1;
                    _vo.m_intFemaleCount = -1;
                    _vo.m_intChildCount = -1;
                    _vo.m_intAge0Count = -1;
                    _vo.m_intAge1Count = -1;
                    _vo.m_intAge2Count = -1;
                    _vo.m_intAge3Count = -1;
                    _vo.m_intAge4Count = -1;
                    _vo.m_intAge5Count = -1;
                    _vo.m_intAge6Count = -1;
                    _vo.m_intGartenCount = -1;
                    _vo.m_intKinderCount = -1;
                    _vo.m_intTeacherCount = -1;
                    _vo.m_intBabyFarmCount = -1;
                    _vo.m_intBabyCount = -1;
                    _vo.m_intBabyMinderCount = -1;
                    _vo.m_intDoctorCount = -1;
                    _vo.m_intFemaleDoctorCount = -1;
                    _vo.m_intFemaleMoCount = -1;
                    _vo.m_intSuckleRoomCount = -1;
                    _vo.m_intWashRoomCount = -1;
                    _vo.m_intCheckRoomCount = -1;
                    _vo.m_intStatus = 1;
                    p_objVOArr[i] = _vo;
                }
            }
        }

        /// <summary>
        /// Reads the edited population-change DataWindow back into value objects, one per row. The
        /// output stays null when no DataWindow object is loaded yet or the window has no rows.
        /// </summary>
        internal void m_mthGetVOFromDwChange(out clsPopulationChange_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            DataWindowControl dwPopChange = this.m_objView.m_dwPopChange;
            if (!string.IsNullOrEmpty(dwPopChange.LibraryList) && !string.IsNullOrEmpty(dwPopChange.DataWindowObject))
            {
                // AcceptText commits the cell being edited; without it the last typed value would
                // be missing from PrimaryData.
                dwPopChange.AcceptText();
                Data primaryData = dwPopChange.PrimaryData;
                if ((primaryData == null) || (primaryData.Rows == null) || (primaryData.Rows.Length == 0))
                {
                    return;
                }
                int length = primaryData.Rows.Length;
                p_objVOArr = new clsPopulationChange_VO[length];
                // The year is taken from the form's text box, not from the DataWindow, so a year
                // typed there is what gets saved; an empty box gives 0.
                int p_intYear = (this.m_objView.m_txtYear.Text.Trim() == "") ? 0 : Convert.ToInt32(this.m_objView.m_txtYear.Text.Trim());
                string str = this.m_objView.m_txtReportUnit.Text.Trim();
                string str2 = dwPopChange.Describe("reportno.text").ToString();
                string str3 = dwPopChange.Describe("auditor.text").ToString();
                string str4 = dwPopChange.Describe("reportor.text").ToString();
                string s = "";
                // Header values are read back from the text objects that m_mthDataBindPopChange
                // filled through Modify.
                if (dwPopChange.Describe("reportdate.text").ToString() == "")
                {
                    s = "";
                }
                else
                {
                    s = dwPopChange.Describe("reportdate.text").ToString();
                }
                // An empty date text means now; any other text must parse as a date or
                // Convert.ToDateTime throws.
                DateTime now = (s == "") ? DateTime.Now : Convert.ToDateTime(s);
                string str6 = "";
                for (int i = 0; i < length; i++)
                {
                    // DataWindow rows are numbered from 1, so array index i maps to row i + 1.
                    DataWindowRow row = primaryData.GetRow(i + 1);
                    clsPopulationChange_VO _vo = new clsPopulationChange_VO();
                    _vo.m_intYear = p_intYear;
                    _vo.m_strReportUnit = str;
                    _vo.m_strReportNo = str2;
                    str6 = row["community_vchr"].ToString();
                    _vo.m_strCommunity = str6;
                    str6 = row["familycount_int"].ToString();
                    // Empty cell back to the -1 marker; any other text must be an integer or
                    // Convert.ToInt32 throws and no array is returned.
                    _vo.m_intFamilyCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["inhabitantcount_int"].ToString();
                    _vo.m_intInhabitantCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["nofarmercount_int"].ToString();
                    _vo.m_intNoFermerCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["noresidentcount_int"].ToString();
                    _vo.m_intResidentCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["malecount_int"].ToString();
                    _vo.m_intMaleCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["femalecount_int"].ToString();
                    _vo.m_intFemaleCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["agecount01_int"].ToString();
                    _vo.m_intAgeCount01 = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["agecount02_int"].ToString();
                    _vo.m_intAgeCount02 = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["agecount03_int"].ToString();
                    _vo.m_intAgeCount03 = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["agecount04_int"].ToString();
                    _vo.m_intAgeCount04 = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["birthcount_int"].ToString();
                    _vo.m_intBirthCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["birthmalecount_int"].ToString();
                    _vo.m_intBirthMaleCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["birthfemalecount_int"].ToString();
                    _vo.m_intBirthFemaleCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["deathcount_int"].ToString();
                    _vo.m_intDeathCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["deathmalecount_int"].ToString();
                    _vo.m_intDeathMaleCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["deathfemalecount_int"].ToString();
                    _vo.m_intDeathFemaleCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["frominsidecount_int"].ToString();
                    _vo.m_intFromInsideCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["fromoutsidecount_int"].ToString();
                    _vo.m_intFromOutsideCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["toinsidecount_int"].ToString();
                    _vo.m_intToInsideCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    str6 = row["tooutsidecount_int"].ToString();
                    _vo.m_intToOutsideCount = (str6 == "") ? -1 : Convert.ToInt32(str6);
                    _vo.m_strAuditor = str3;
                    _vo.m_strReportor = str4;
                    _vo.m_dtReportDate = now;
                    p_objVOArr[i] = _vo;
                }
            }
        }

        /// <summary>
        /// Town base-info counterpart of m_mthGetVOFromDwChange: commits pending edits, reads each
        /// row into a value object, takes year and report unit from the second pair of text boxes,
        /// and maps empty cells to -1.
        /// </summary>
        internal void m_mthGetVOFromDwTownBaseInfo(out clsTownBaseInfo_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            DataWindowControl dwTownBaseInfo = this.m_objView.m_dwTownBaseInfo;
            if (!string.IsNullOrEmpty(dwTownBaseInfo.LibraryList) && !string.IsNullOrEmpty(dwTownBaseInfo.DataWindowObject))
            {
                dwTownBaseInfo.AcceptText();
                Data primaryData = dwTownBaseInfo.PrimaryData;
                if ((primaryData == null) || (primaryData.Rows == null) || (primaryData.Rows.Length == 0))
                {
                    return;
                }
                int length = primaryData.Rows.Length;
                p_objVOArr = new clsTownBaseInfo_VO[length];
                int p_intYear = (this.m_objView.m_txtYear2.Text.Trim() == "") ? 0 : Convert.ToInt32(this.m_objView.m_txtYear2.Text.Trim());
                string str = this.m_objView.m_txtReportUnit2.Text.Trim();
                string str2 = "";
                for (int i = 0; i < length; i++)
                {
                    // Row numbers start at 1 in the DataWindow, hence i + 1.
                    DataWindowRow row = primaryData.GetRow(i + 1);
                    clsTownBaseInfo_VO _vo = new clsTownBaseInfo_VO();
                    _vo.m_intYear = p_intYear;
                    _vo.m_strReportUnit = str;
                    str2 = row["community_vchr"].ToString();
                    _vo.m_strCommunity = str2;
                    str2 = row["towncount_int"].ToString();
                    _vo.m_intTownCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["femalecount_int"].ToString();
                    _vo.m_intFemaleCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["childcount_int"].ToString();
                    _vo.m_intChildCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age0count_int"].ToString();
                    _vo.m_intAge0Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age1count_int"].ToString();
                    _vo.m_intAge1Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age2count_int"].ToString();
                    _vo.m_intAge2Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age3count_int"].ToString();
                    _vo.m_intAge3Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age4count_int"].ToString();
                    _vo.m_intAge4Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age5count_int"].ToString();
                    _vo.m_intAge5Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["age6count_int"].ToString();
                    _vo.m_intAge6Count = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["gartencount_int"].ToString();
                    _vo.m_intGartenCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["kindercount_int"].ToString();
                    _vo.m_intKinderCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["teachercount_int"].ToString();
                    _vo.m_intTeacherCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["babyfarmcount_int"].ToString();
                    _vo.m_intBabyFarmCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["babycount_int"].ToString();
                    _vo.m_intBabyCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["babymindercount_int"].ToString();
                    _vo.m_intBabyMinderCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["doctorcount_int"].ToString();
                    _vo.m_intDoctorCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["femaledoctorcount_int"].ToString();
                    _vo.m_intFemaleDoctorCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["femalemocount_int"].ToString();
                    _vo.m_intFemaleMoCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["suckleroomcount_int"].ToString();
                    _vo.m_intSuckleRoomCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["washroomcount_int"].ToString();
                    _vo.m_intWashRoomCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    str2 = row["checkroomcount_int"].ToString();
                    _vo.m_intCheckRoomCount = (str2 == "") ? -1 : Convert.ToInt32(str2);
                    p_objVOArr[i] = _vo;
                }
            }
        }

        /// <summary>
        /// Shows or hides the group box tied to a "show table" check box, chosen by the check box's
        /// Name. Names outside the five listed ones, and a null argument, change nothing.
        /// </summary>
        internal void m_mthGroupVisiable(CheckBox p_objChk)
        {
            if (p_objChk != null)
            {
                GroupBox box = null;
                switch (p_objChk.Name)
                {
                    case "chkShowPyramidT":
                        box = this.m_objView.m_gpbPyramidT;
                        break;

                    case "chkShowSickenT":
                        box = this.m_objView.m_gpbSickenT;
                        break;

                    case "chkShowCareerT":
                        box = this.m_objView.m_gpbCareerT;
                        break;

                    case "chkShowDieProveT":
                        box = this.m_objView.m_gpbDieProveT;
                        break;

                    case "chkShowDieReasonT":
                        box = this.m_objView.m_gpbDieReasonT;
                        break;
                }
                if (box != null)
                {
                    box.Visible = p_objChk.Checked;
                }
            }
        }

        /// <summary>
        /// Prepares the form on first show: selects the first tab and copies its caption into the
        /// window title, which m_mthSaveDataGridView later uses as the default file name.
        /// </summary>
        internal void m_mthInitView()
        {
            this.m_objView.tabCtl.SelectedIndex = 0;
            this.m_objView.Text = this.m_objView.tabCtl.SelectedTab.Text;
            // With auto-generation off, the grids show only their designer-defined columns when a
            // DataTable is bound.
            this.m_objView.m_dgvPyramid.AutoGenerateColumns = false;
            this.m_objView.m_dgvSicken.AutoGenerateColumns = false;
            this.m_objView.m_dgvCareer.AutoGenerateColumns = false;
            this.m_objView.m_dgvDieProve.AutoGenerateColumns = false;
            this.m_objView.m_dgvDieReason.AutoGenerateColumns = false;
            this.m_lngGetEmployee();
            clsPopulationChange_VO[] p_objVOArr = null;
            // The population-change tab starts with a blank template for all communities rather
            // than a saved year.
            this.m_mthGetNotDataPopChange(out p_objVOArr);
            this.m_mthDataBindPopChange(p_objVOArr);
        }

        /// <summary>
        /// Loads data for one statistics tab, picked by tab page name, while a wait animation
        /// plays. A successful fetch binds the grid and enables the tab's "show table" check box;
        /// every tab except the pyramid also builds its DataWindow report, and the pyramid draws
        /// the chart instead.
        /// </summary>
        internal void m_mthTAndGStat(string p_strTabPageName)
        {
            if (!string.IsNullOrEmpty(p_strTabPageName))
            {
                DataTable p_dtbResult = null;
                long num = 0L;
                clsCommon.PlayAvi("正在生成统计图表，请稍候...");
                try
                {
                    switch (p_strTabPageName)
                    {
                        case "tabPagePyramid":
                            num = this.m_objDomain.m_lngGetPyramidTable(out p_dtbResult);
                            // The domain returns a positive code on success; a failed fetch leaves
                            // the grid and check box as they were.
                            if ((num > 0L) && (p_dtbResult != null))
                            {
                                this.m_objView.m_dgvPyramid.DataSource = p_dtbResult;
                                this.m_objView.chkShowPyramidT.Enabled = true;
                                this.m_mthCreateChart(p_dtbResult);
                            }
                            break;

                        case "tabPageSicken":
                            num = this.m_objDomain.m_lngGetSickenTable(out p_dtbResult);
                            if ((num > 0L) && (p_dtbResult != null))
                            {
                                this.m_objView.m_dgvSicken.DataSource = p_dtbResult;
                                this.m_objView.chkShowSickenT.Enabled = true;
                            }
                            // Called even when the fetch failed; m_mthReportInit returns at once
                            // for a null table.
                            this.m_mthReportInit(p_dtbResult, p_strTabPageName);
                            break;

                        case "tabPageCareer":
                            num = this.m_objDomain.m_lngGetCareerTable(out p_dtbResult);
                            if ((num > 0L) && (p_dtbResult != null))
                            {
                                this.m_objView.m_dgvCareer.DataSource = p_dtbResult;
                                this.m_objView.chkShowCareerT.Enabled = true;
                            }
                            this.m_mthReportInit(p_dtbResult, p_strTabPageName);
                            break;

                        case "tabPageDieProve":
                            num = this.m_objDomain.m_lngGetDieProveTable(out p_dtbResult);
                            if ((num > 0L) && (p_dtbResult != null))
                            {
                                this.m_objView.m_dgvDieProve.DataSource = p_dtbResult;
                                this.m_objView.chkShowDieProveT.Enabled = true;
                            }
                            this.m_mthReportInit(p_dtbResult, p_strTabPageName);
                            break;

                        case "tabPageDieReason":
                        {
                            // Compares the two full years before the current one: if the current
                            // year is N, the former column is N-2 and the last is N-1.
                            // m_mthReportInit computes the same pair for the printed report
                            // headers.
                            int num2 = DateTime.Now.Year - 1;
                            int num3 = num2 - 1;
                            num = this.m_objDomain.m_lngGetDieReasonTable(num3, num2, out p_dtbResult);
                            if ((num > 0L) && (p_dtbResult != null))
                            {
                                this.m_objView.m_dgvDieReason.Columns["colDiePercentFormer"].HeaderText = num3.ToString() + "年";
                                this.m_objView.m_dgvDieReason.Columns["colDiePercentLast"].HeaderText = num2.ToString() + "年";
                                this.m_objView.m_dgvDieReason.DataSource = p_dtbResult;
                                this.m_objView.chkShowDieReasonT.Enabled = true;
                            }
                            this.m_mthReportInit(p_dtbResult, p_strTabPageName);
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on every path so the wait animation never stays open after an error.
                    clsCommon.CloseAvi();
                }
            }
        }

        /// <summary>
        /// Prints the content of one tab, picked by tab page name. The two editable reports can be
        /// printed only after saving when they are new; the other tabs print only once their grid
        /// has been bound, and unknown names do nothing.
        /// </summary>
        internal void m_mthPrint(string p_strTabPageName)
        {
            if (!string.IsNullOrEmpty(p_strTabPageName))
            {
                switch (p_strTabPageName)
                {
                    case "tabPagePopChange":
                        // A report still flagged for insert is not in the database yet. Answering
                        // Yes runs the normal save through m_mthSaveImage, and the print dialog
                        // opens afterwards whether or not that save succeeded.
                        if (this.m_objView.m_blnIsInsertPopChange)
                        {
                            if (MessageBox.Show("该年份的人口及其变动情况统计年报表保存才能打印，是否保存", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                            {
                                return;
                            }
                            this.m_mthSaveImage(p_strTabPageName);
                        }
                        this.m_objView.m_dwPopChange.PrintDialog();
                        return;

                    case "tabPageTownBaseInfo":
                        if (this.m_objView.m_blnIsInsertTownBaseInfo)
                        {
                            if (MessageBox.Show("该年份的人口及其变动情况统计年报表保存才能打印，是否保存", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                            {
                                return;
                            }
                            this.m_mthSaveImage(p_strTabPageName);
                        }
                        this.m_objView.m_dwTownBaseInfo.PrintDialog();
                        return;

                    case "tabPagePyramid":
                        if (this.m_objView.m_dgvPyramid.DataSource != null)
                        {
                            // The pyramid is printed from the chart control, not from a
                            // DataWindow.
                            this.m_objView.m_zedGraph.DoPrint();
                        }
                        return;

                    case "tabPageSicken":
                        if (this.m_objView.m_dgvSicken.DataSource != null)
                        {
                            this.m_objView.m_dwSicken.PrintDialog();
                            // Preview is turned on after the print dialog, so the report keeps its
                            // on-screen preview look.
                            this.m_objView.m_dwSicken.PrintProperties.Preview = true;
                        }
                        return;

                    case "tabPageCareer":
                        if (this.m_objView.m_dgvCareer.DataSource != null)
                        {
                            this.m_objView.m_dwCareer.PrintDialog();
                            this.m_objView.m_dwCareer.PrintProperties.Preview = true;
                        }
                        return;

                    case "tabPageDieProve":
                        if (this.m_objView.m_dgvDieProve.DataSource != null)
                        {
                            this.m_objView.m_dwDieProve.PrintDialog();
                            this.m_objView.m_dwDieProve.PrintProperties.Preview = true;
                        }
                        return;

                    case "tabPageDieReason":
                        if (this.m_objView.m_dgvDieReason.DataSource != null)
                        {
                            this.m_objView.m_dwDieReason.PrintDialog();
                            this.m_objView.m_dwDieReason.PrintProperties.Preview = true;
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// Loads the DataWindow report for a tab from an already-fetched DataTable. Null table,
        /// empty name or a tab without a report returns without changes; each handled case picks a
        /// control, its library and its DataWindow object, then the common tail retrieves the data.
        /// </summary>
        internal void m_mthReportInit(DataTable p_dtbResult, string p_strTabPageName)
        {
            if ((p_dtbResult != null) && !string.IsNullOrEmpty(p_strTabPageName))
            {
                DataWindowControl control = null;
                // The shared-folder library path used when the hjalriria setting is JalmeDor;
                // other settings load the library next to the executable.
                string str = Application.StartupPath + @"\Print_Docs\Common\pb_cs.pbl";
                switch (p_strTabPageName)
                {
                    case "tabPageSicken":
                        control = this.m_objView.m_dwSicken;
                        control.Visible = true;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalmeDor)
                        {
                            control.LibraryList = str;
                        }
                        else
                        {
                            control.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
                        }
                        control.DataWindowObject = "p_cs_sicken";
                        control.Reset();
                        break;

                    case "tabPageCareer":
                        control = this.m_objView.m_dwCareer;
                        control.Visible = true;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalmeDor)
                        {
                            control.LibraryList = str;
                        }
                        else
                        {
                            control.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
                        }
                        control.DataWindowObject = "p_cs_career";
                        break;

                    case "tabPageDieProve":
                        control = this.m_objView.m_dwDieProve;
                        control.Visible = true;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalmeDor)
                        {
                            control.LibraryList = str;
                        }
                        else
                        {
                            control.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
                        }
                        control.DataWindowObject = "p_cs_dieprove";
                        control.Reset();
                        break;

                    case "tabPageDieReason":
                    {
                        int num = DateTime.Now.Year - 1;
                        int num2 = num - 1;
                        control = this.m_objView.m_dwDieReason;
                        control.Visible = true;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalmeDor)
                        {
                            control.LibraryList = str;
                        }
                        else
                        {
                            control.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
                        }
                        control.DataWindowObject = "p_cs_diereason";
                        // Header years match the grid's column captions set in m_mthTAndGStat: two
                        // years back and one year back.
                        control.Modify("dieyearformer.text = '" + num2.ToString() + "'");
                        control.Modify("dieyearlast.text = '" + num.ToString() + "'");
                        break;
                    }

                    default:
                        return;
                }
                control.PrintProperties.Preview = true;
                control.ScrollBars = DataWindowScrollBars.ImmediateUpdate;
                // Redraw is off during Retrieve so the report paints once with all rows.
                control.SetRedrawOff();
                // The DataTable is handed to Retrieve as its single argument.
                control.Retrieve(new object[] { p_dtbResult });
                control.SetRedrawOn();
                control.Refresh();
            }
        }

        /// <summary>
        /// Opens the population-change report for a given year. A positive domain code with data
        /// switches to update mode; a positive code with a null array means no report exists yet,
        /// and the user chooses between creating one and going back.
        /// </summary>
        internal void m_mthReportInitPopChange(int p_intYear)
        {
            clsPopulationChange_VO[] p_objVOArr = null;
            long num = this.m_objDomain.m_lngGetPopulationChange(p_intYear, out p_objVOArr);
            if (num > 0L)
            {
                if (p_objVOArr == null)
                {
                    if (MessageBox.Show("该年度的人口及其变动情况年报表尚未统计过，是否新增？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Declining puts the year box back to the year the DataWindow is still
                        // showing, so box and report stay in step.
                        this.m_objView.m_txtYear.Text = this.m_objView.m_dwPopChange.Describe("year.text").ToString();
                        return;
                    }
                    // The overload without a year builds the new-report figures; the insert flag
                    // is set before the result is checked, so it stays set even if that fetch
                    // fails.
                    num = this.m_objDomain.m_lngGetPopulationChange(out p_objVOArr);
                    this.m_objView.m_blnIsInsertPopChange = true;
                    if ((num <= 0L) || (p_objVOArr == null))
                    {
                        return;
                    }
                    for (int i = 0; i < p_objVOArr.Length; i++)
                    {
                        // Each new row is stamped with the requested year, the logged-in user as
                        // reporter and the current time as report date before binding.
                        p_objVOArr[i].m_intYear = p_intYear;
                        p_objVOArr[i].m_strReportor = this.m_objView.LoginInfo.m_strEmpName;
                        p_objVOArr[i].m_dtReportDate = DateTime.Now;
                    }
                }
                else if (p_objVOArr.Length > 0)
                {
                    this.m_objView.m_blnIsInsertPopChange = false;
                }
                this.m_mthDataBindPopChange(p_objVOArr);
            }
        }

        /// <summary>
        /// Town base-info counterpart of m_mthReportInitTownBaseInfo's sibling for population
        /// change: loads the year, or after confirmation fetches new figures and marks them for
        /// insert; only the year is stamped on new rows.
        /// </summary>
        internal void m_mthReportInitTownBaseInfo(int p_intYear)
        {
            clsTownBaseInfo_VO[] p_objVOArr = null;
            long num = this.m_objDomain.m_lngGetTownBaseInfo(p_intYear, out p_objVOArr);
            if (num > 0L)
            {
                if (p_objVOArr == null)
                {
                    if (MessageBox.Show("该年度的人口及其变动情况年报表尚未统计过，是否新增？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Declining restores the second year box from the year the DataWindow
                        // still displays.
                        this.m_objView.m_txtYear2.Text = this.m_objView.m_dwTownBaseInfo.Describe("year.text").ToString();
                        return;
                    }
                    num = this.m_objDomain.m_lngGetTownBaseInfo(out p_objVOArr);
                    this.m_objView.m_blnIsInsertTownBaseInfo = true;
                    if ((num <= 0L) || (p_objVOArr == null))
                    {
                        return;
                    }
                    for (int i = 0; i < p_objVOArr.Length; i++)
                    {
                        p_objVOArr[i].m_intYear = p_intYear;
                    }
                }
                else if (p_objVOArr.Length > 0)
                {
                    this.m_objView.m_blnIsInsertTownBaseInfo = false;
                }
                this.m_mthDataBindTownBaseInfo(p_objVOArr);
            }
        }

        /// <summary>
        /// Moves a control horizontally so it sits p_intXDistance left of a DataWindow object's x
        /// position, keeping its own Y. Describe must return a number for the x attribute, or
        /// Convert.ToInt32 throws.
        /// </summary>
        internal void m_mthResetControlPosition(Control p_objCtl, DataWindowControl p_dwView, string p_strDwoName, int p_intXDistance)
        {
            int x = Convert.ToInt32(p_dwView.Describe(p_strDwoName + ".x"));
            p_objCtl.Location = new Point(x - p_intXDistance, p_objCtl.Location.Y);
        }

        /// <summary>
        /// Re-aligns the year and report-unit boxes with their DataWindow text objects after the
        /// population-change DataWindow object is loaded.
        /// </summary>
        internal void m_mthResetPopChangeControl()
        {
            DataWindowControl dwPopChange = this.m_objView.m_dwPopChange;
            this.m_mthSetControlByDwControl(this.m_objView.m_txtYear, dwPopChange, "year");
            this.m_mthSetControlByDwControl(this.m_objView.m_txtReportUnit, dwPopChange, "reportunit");
        }

        /// <summary>
        /// Same alignment for the second year and report-unit boxes on the town base-info
        /// DataWindow.
        /// </summary>
        internal void m_mthResetTownBaseInfoControl()
        {
            DataWindowControl dwTownBaseInfo = this.m_objView.m_dwTownBaseInfo;
            this.m_mthSetControlByDwControl(this.m_objView.m_txtYear2, dwTownBaseInfo, "year");
            this.m_mthSetControlByDwControl(this.m_objView.m_txtReportUnit2, dwTownBaseInfo, "reportunit");
        }

        /// <summary>
        /// Exports a grid's visible columns as tab-separated Unicode text under an .xls name, which
        /// spreadsheet programs open as a table. A null grid or a cancelled dialog writes nothing.
        /// </summary>
        internal void m_mthSaveDataGridView(DataGridView p_dgvView)
        {
            if (p_dgvView != null)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = "保存EXECL文件";
                dialog.Filter = "Execl 文件(*.xls)|*.xls|所有文件（*.*）|*.*";
                dialog.FilterIndex = 1;
                dialog.FileName = this.m_objView.Text + ".xls";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    // Any name already containing .xls is kept as is; otherwise the extension is
                    // appended, so "report" becomes "report.xls".
                    if (!fileName.Contains(".xls"))
                    {
                        fileName = fileName + ".xls";
                    }
                    FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream, Encoding.Unicode);
                    string str2 = "";
                    for (int i = 0; i < p_dgvView.Columns.Count; i++)
                    {
                        if (p_dgvView.Columns[i].Visible)
                        {
                            // Every header, including the last, is followed by a tab; the same
                            // trailing-tab layout is used for data rows so columns line up.
                            str2 = str2 + p_dgvView.Columns[i].HeaderText.ToString() + Convert.ToChar(9).ToString();
                        }
                    }
                    writer.WriteLine(str2);
                    str2 = "";
                    for (int j = 0; j < p_dgvView.Rows.Count; j++)
                    {
                        // The first column is written without cleaning embedded line breaks or
                        // tabs; the other columns are cleaned below.
                        if (p_dgvView.Columns[0].Visible)
                        {
                            if (p_dgvView.Rows[j].Cells[0].Value == null)
                            {
                                // An empty cell still adds a tab so later values stay in their
                                // columns.
                                str2 = str2 + Convert.ToChar(9).ToString();
                            }
                            else
                            {
                                str2 = str2 + p_dgvView.Rows[j].Cells[0].Value.ToString() + Convert.ToChar(9).ToString();
                            }
                        }
                        for (int k = 1; k < p_dgvView.Columns.Count; k++)
                        {
                            if (p_dgvView.Columns[k].Visible)
                            {
                                if (p_dgvView.Rows[j].Cells[k].Value == null)
                                {
                                    str2 = str2 + Convert.ToChar(9).ToString();
                                }
                                else
                                {
                                    string str3 = "";
                                    str3 = p_dgvView.Rows[j].Cells[k].Value.ToString();
                                    // Line breaks and tabs inside a value would start a new row or
                                    // column in the file, so they become spaces.
                                    if (str3.IndexOf("\r\n") > 0)
                                    {
                                        str3 = str3.Replace("\r\n", " ");
                                    }
                                    if (str3.IndexOf("\t") > 0)
                                    {
                                        str3 = str3.Replace("\t", " ");
                                    }
                                    str2 = str2 + str3 + Convert.ToChar(9).ToString();
                                }
                            }
                        }
                        writer.WriteLine(str2);
                        str2 = "";
                    }
                    // The writer is closed before the stream so buffered text is flushed to the
                    // file.
                    writer.Close();
                    stream.Close();
                    MessageBox.Show("保存数据成功");
                }
            }
        }

        /// <summary>
        /// Saves the edited population-change report. No rows means nothing happens; otherwise the
        /// insert flag picks between insert and update in the domain layer.
        /// </summary>
        internal void m_mthSavePopChange()
        {
            clsPopulationChange_VO[] p_objVOArr = null;
            this.m_mthGetVOFromDwChange(out p_objVOArr);
            if ((p_objVOArr != null) && (p_objVOArr.Length != 0))
            {
                long num = 0L;
                if (this.m_objView.m_blnIsInsertPopChange)
                {
                    num = this.m_objDomain.m_lngSavePopulationChange(p_objVOArr);
                }
                else
                {
                    num = this.m_objDomain.m_lngUpdatePopulationChange(p_objVOArr);
                }
                if (num > 0L)
                {
                    // After a successful insert the rows exist, so later saves of the same report
                    // become updates.
                    this.m_objView.m_blnIsInsertPopChange = false;
                    MessageBox.Show("保存人口及其变动情况统计年报表成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("保存人口及其变动情况统计年报表失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Save action for the current tab: the two editable reports are validated and saved to the
        /// database, and the pyramid tab opens the chart's own save dialog. Other tabs do nothing
        /// here; their tables are exported by m_mthSaveTable.
        /// </summary>
        internal void m_mthSaveImage(string p_strTabPageName)
        {
            if (!string.IsNullOrEmpty(p_strTabPageName))
            {
                switch (p_strTabPageName)
                {
                    case "tabPagePopChange":
                        // A failed validation has already shown its message and focused the year
                        // box, so the save is skipped quietly.
                        if (this.m_blnValidatePopChange())
                        {
                            this.m_mthSavePopChange();
                        }
                        return;

                    case "tabPageTownBaseInfo":
                        if (this.m_blnValidateTownBaseInfo())
                        {
                            this.m_mthSaveTownBaseInfo();
                        }
                        return;

                    case "tabPagePyramid":
                        if (this.m_objView.m_dgvPyramid.DataSource != null)
                        {
                            this.m_objView.m_zedGraph.SaveAs();
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// Exports the grid behind a statistics tab to a file through m_mthSaveDataGridView; tabs
        /// without a grid and grids with no rows are ignored.
        /// </summary>
        internal void m_mthSaveTable(string p_strTabPageName)
        {
            if (!string.IsNullOrEmpty(p_strTabPageName))
            {
                DataGridView p_dgvView = null;
                switch (p_strTabPageName)
                {
                    case "tabPagePyramid":
                        p_dgvView = this.m_objView.m_dgvPyramid;
                        break;

                    case "tabPageSicken":
                        p_dgvView = this.m_objView.m_dgvSicken;
                        break;

                    case "tabPageCareer":
                        p_dgvView = this.m_objView.m_dgvCareer;
                        break;

                    case "tabPageDieProve":
                        p_dgvView = this.m_objView.m_dgvDieProve;
                        break;

                    case "tabPageDieReason":
                        p_dgvView = this.m_objView.m_dgvDieReason;
                        break;
                }
                if ((p_dgvView != null) && (p_dgvView.Rows.Count != 0))
                {
                    this.m_mthSaveDataGridView(p_dgvView);
                }
            }
        }

        /// <summary>
        /// Saves the edited town base-info report, inserting when the form's insert flag is set and
        /// updating otherwise; success clears the flag so the next save updates.
        /// </summary>
        internal void m_mthSaveTownBaseInfo()
        {
            clsTownBaseInfo_VO[] p_objVOArr = null;
            this.m_mthGetVOFromDwTownBaseInfo(out p_objVOArr);
            if ((p_objVOArr != null) && (p_objVOArr.Length != 0))
            {
                long num = 0L;
                if (this.m_objView.m_blnIsInsertTownBaseInfo)
                {
                    num = this.m_objDomain.m_lngSaveTownBaseInfo(p_objVOArr);
                }
                else
                {
                    num = this.m_objDomain.m_lngUpdateTownBaseInfo(p_objVOArr);
                }
                if (num > 0L)
                {
                    this.m_objView.m_blnIsInsertTownBaseInfo = false;
                    MessageBox.Show("保存全镇（村）基本情况成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("保存全镇（村）基本情况失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Overlays a WinForms control on a DataWindow object by copying its width, height, x and
        /// y, then brings the control to the front so it covers the printed text. Each Describe
        /// value must be numeric or Convert.ToInt32 throws.
        /// </summary>
        internal void m_mthSetControlByDwControl(Control p_objCtl, DataWindowControl p_dwView, string p_strDwoName)
        {
            p_objCtl.Width = Convert.ToInt32(p_dwView.Describe(p_strDwoName + ".width"));
            p_objCtl.Height = Convert.ToInt32(p_dwView.Describe(p_strDwoName + ".height"));
            p_objCtl.Location = new Point(Convert.ToInt32(p_dwView.Describe(p_strDwoName + ".x")), Convert.ToInt32(p_dwView.Describe(p_strDwoName + ".y")));
            p_objCtl.Font = new Font("宋体", 10f);
            p_objCtl.BringToFront();
        }

        /// <summary>
        /// Binds this controller to its form after the base class setup; the cast throws
        /// InvalidCastException if the form is not a frmInhabitantStatistics, and no other method
        /// works before this runs.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmInhabitantStatistics)frmMDI_Child_Base_in;
        }
    }
}
