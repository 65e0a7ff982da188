/*
 * Builds infectious-disease statistics charts for the report browser form. It fills the
 * report-type combo box and a checkable tree of infection categories, turns checked tree nodes
 * into filter parameters, and asks the domain object for a DataTable of case records. It then
 * reduces that table into clsNewPlanarLine series and draws them on a ZedGraph control.
 * m_mthStatics is the main path: it picks the query and the series builder from
 * _m_emuSelectReportType, keeps the rows in m_dtStaticResult and the series in m_lstPlanarLine,
 * then dispatches to a drawing method that rebuilds the pane. Set_GUI_Apperance must run before
 * anything that touches the view, m_mthGetInfectionType before tree selection is read, and
 * m_mthGetTotalMan before a rate report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Text;
using System.Resources;
using System.Windows.Forms;


using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using ZedGraph;
using jalmeDor.CommunitySystemVO;

using ControlLibrary;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller that holds the chart settings and the latest query result between calls, so the
    /// form can change report type, chart type or statistics mode and redraw from the stored state.
    /// </summary>
    internal class clsCtl_InfectionReportBrowser : clsController_Base
    {
        /// <summary>
        /// The form this controller drives; it is only assigned in Set_GUI_Apperance, so it is null
        /// until that override has run.
        /// </summary>
        private frmInfectionReportBrowser m_objView;
        /// <summary>
        /// Data-access object whose methods return a long that the callers treat as success only
        /// when it is greater than zero.
        /// </summary>
        private clsDcl_InfectionReportBrowser m_objDomain;
        /// <summary>
        /// Infection dictionary records loaded by m_mthGetInfectionType; its Count is compared with
        /// the number of checked nodes to decide whether everything was selected.
        /// </summary>
        internal List<clsCommunityDict_VO> m_lstInfectionType;
        /// <summary>
        /// Series produced by the m_mthChangeReport* builders and consumed by the chart methods;
        /// each builder clears it (or creates it when null) before refilling it.
        /// </summary>
        internal List<clsNewPlanarLine> m_lstPlanarLine;
        /// <summary>
        /// Rows returned by the last statistics query; it is reset to null before each query and
        /// stays null when the domain call does not set it.
        /// </summary>
        internal DataTable m_dtStaticResult;

        /// <summary>
        /// Chart title, X-axis title and Y-axis title settings; m_ghpInitChartPane copies their
        /// text, colour, font family and size onto every freshly created pane.
        /// </summary>
        internal clsPlanarTitle _m_objTitle = new clsPlanarTitle("统计图", new Font("宋体", 10.5F), Color.Black);
        internal clsPlanarTitle _m_objXTitle = new clsPlanarTitle("X轴", new Font("宋体", 10.5F), Color.Black);
        internal clsPlanarTitle _m_objYTitle = new clsPlanarTitle("Y轴", new Font("宋体", 10.5F), Color.Black);
        /// <summary>
        /// Currently chosen report; the initial value Node matches none of the switch cases, so no
        /// query runs and no series is drawn until another type is set.
        /// </summary>
        internal ReportType _m_emuSelectReportType;
        /// <summary>
        /// Palette used in rotation by m_colGetColor; the order of the list changes on every call,
        /// so it is shared state across all reports.
        /// </summary>
        internal List<Color> _m_lstColor;
        /// <summary>
        /// Chart style read by the drawing methods: 1 draws lines, 2 draws bars and 3 draws pie
        /// slices where supported; the starting value 0 leaves the pane with titles only.
        /// </summary>
        internal int _m_iChartType;
        /// <summary>
        /// Grouping for the rate report: 1 groups by year and 2 by month; any other value leaves
        /// the rate series empty.
        /// </summary>
        internal int _m_iStaticsType;
        /// <summary>
        /// Population base for the rate report, filled by m_mthGetTotalMan; while it is zero or
        /// negative the rate builder returns with no series.
        /// </summary>
        internal int _m_iTotalMan;
        #region 重写父类
        /// <summary>
        /// Hooks the controller to its form; the cast throws if the form passed in is not a
        /// frmInfectionReportBrowser.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmInfectionReportBrowser)frmMDI_Child_Base_in;
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Sets the defaults (no report selected, no chart style, yearly rate grouping) and loads
        /// the twelve-colour palette used in rotation.
        /// </summary>
        public clsCtl_InfectionReportBrowser()
            : base()
        {
            this.m_objDomain = new clsDcl_InfectionReportBrowser();
            this._m_emuSelectReportType = ReportType.Node;
            this._m_iChartType = 0;
            this._m_iStaticsType = 1;
            this._m_lstColor = new List<Color>();
            // Twelve colours, so the thirteenth call to m_colGetColor returns the first colour
            // again.
            this._m_lstColor.AddRange(new Color[]{
                Color.Blue,
                Color.Green,
                Color.Red,
                Color.FromArgb(128,255,128),
                Color.FromArgb(0,255,255),
                Color.FromArgb(255,128,0),
                Color.FromArgb(0,128,255),
                Color.FromArgb(255,128,192),
                Color.FromArgb(255,0,255),
                Color.FromArgb(128,0,255),
                Color.FromArgb(0,128,128),
                Color.FromArgb(255,100,100)});
        }
        #endregion
        #region 方法
        /// <summary>
        /// Returns the head of the palette and moves it to the tail, giving a round-robin colour
        /// sequence. For example, with Blue, Green, Red... the first call returns Blue and leaves
        /// Green, Red..., Blue. Because the rotation persists, redrawing the same report can give
        /// its series different colours.
        /// </summary>
        internal Color m_colGetColor()
        {
            // An empty or missing palette falls back to black on every call.
            if (this._m_lstColor == null || !(this._m_lstColor.Count > 0)) return Color.Black;
            Color clrResult = this._m_lstColor[0];
            // Moving the colour to the end, rather than just reading it, is what makes successive
            // series get different colours.
            this._m_lstColor.RemoveAt(0);
            this._m_lstColor.Add(clrResult);
            return clrResult;
        }
        /// <summary>
        /// Fills the report-type tool-strip combo with the six report names in a fixed order and
        /// selects the first one.
        /// </summary>
        internal void m_mthInitReportType()
        {
            clsInfReportType_VO[] objReportArr=new clsInfReportType_VO[]{
                new clsInfReportType_VO("传染病发病数分布图",ReportType.InfReportByMonth),
                new clsInfReportType_VO("传染病发病率",ReportType.InfReportRace),
                new clsInfReportType_VO("传染病患者年龄分布图",ReportType.InfReportAgeDistribution),
                new clsInfReportType_VO("传染病发病数分类构成",ReportType.InfReportByStruct),
                new clsInfReportType_VO("传染病报告发病数与上月比较",ReportType.InfReportByCompare),
                new clsInfReportType_VO("传染病区域发病数比较",ReportType.InfReportByAddress)
                };
            if (objReportArr != null)
            {
                ToolStripComboBox tscboReport = this.m_objView.tlsCboReportType;
                foreach (clsInfReportType_VO objReport in objReportArr)
                {
                    tscboReport.Items.Add(objReport.m_strReportTypeName);
                    // The autocomplete source receives the enum's integer value as text, not the
                    // display name, keeping the two collections in the same order as the items.
                    tscboReport.AutoCompleteCustomSource.Add(((int)objReport.m_emuReportType).ToString());
                }
                // Setting the index raises the combo's selection-changed handling, if any is
                // attached, so the form reacts as soon as the list is filled.
                tscboReport.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Loads the infection dictionary from the domain object, caches it in m_lstInfectionType
        /// and rebuilds the tree view from it; on a failed call the cached list and the tree are
        /// left as they were.
        /// </summary>
        internal void m_mthGetInfectionType()
        { 
            clsCommunityDict_VO[] objInfTypeArr=null;
            // A result greater than zero is success; an empty array still counts as success and
            // produces an empty tree.
            if (this.m_objDomain.m_lngGetSelectKindDict(out objInfTypeArr) > 0)
            {
                if (this.m_lstInfectionType == null) this.m_lstInfectionType = new List<clsCommunityDict_VO>();
                this.m_lstInfectionType.Clear();
                if (objInfTypeArr != null && objInfTypeArr.Length > 0)
                {
                    this.m_lstInfectionType.AddRange(objInfTypeArr);
                }
                // The tree is built from a copy of the cached list, so later changes to the tree
                // do not affect m_lstInfectionType.
                this.m_mthAddTNToTreeNode(this.m_objView.tvInfection, this.m_lstInfectionType.ToArray());
            }
            else
            {
                // Failure only shows a warning; callers continue with whatever list was loaded
                // before, which may still be null.
                MessageBox.Show("获取传染病失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Rebuilds the tree from dictionary records, nesting each record under the existing node
        /// whose Name equals the record's kind value. Parents must come before their children in
        /// the array, because a child whose parent has not been added yet is placed at the top
        /// level.
        /// </summary>
        internal void m_mthAddTNToTreeNode(TreeView p_tvNode, clsCommunityDict_VO[] p_objRecordArr)
        {
            // The tree is always cleared first, so an empty or null array leaves an empty tree.
            p_tvNode.Nodes.Clear();
            if (p_objRecordArr == null || p_objRecordArr.Length==0) return;
            TreeNode[] objNodeArr = null;
            TreeNode objNode = null;
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                objNode = new TreeNode(p_objRecordArr[i].m_strCommunityDictName);
                objNode.Tag = p_objRecordArr[i];
                // The node Name holds the record's sequence number; m_mthGetSelectedParams later
                // parses it back as the type id, and children find their parent through it.
                objNode.Name = p_objRecordArr[i].m_intCommunityDictSeq.ToString();
                // The search covers all levels of the tree, so a record can attach to a node at
                // any depth.
                objNodeArr = p_tvNode.Nodes.Find(p_objRecordArr[i].m_intCommunityDictKind.ToString(), true);
                // Exactly one match is required: no match or several nodes with the same name both
                // put the record at the top level.
                if (objNodeArr != null && objNodeArr.Length == 1)
                {
                    objNodeArr[0].Nodes.Add(objNode);
                }
                else
                {
                    p_tvNode.Nodes.Add(objNode);
                }
            }
        }
        /// <summary>
        /// Checks or unchecks every node in the collection and all of its descendants, recursing
        /// depth-first.
        /// </summary>
        internal void m_mthSetTreeNodeSelected(TreeNodeCollection p_tnList, bool p_blnSelected)
        {
            if (p_tnList == null || !(p_tnList.Count > 0)) return;
            foreach (TreeNode objNode in p_tnList)
            {
                objNode.Checked = p_blnSelected;
                if (objNode.Nodes != null && objNode.Nodes.Count > 0)
                {
                    this.m_mthSetTreeNodeSelected(objNode.Nodes, p_blnSelected);
                }
            }
        }
        /// <summary>
        /// Collects the checked nodes into parameters; when every dictionary record is checked the
        /// list is emptied, and the builders then treat an empty list as the all-categories case.
        /// m_lstInfectionType must already be loaded, since its Count is read here.
        /// </summary>
        internal void m_mthGetSelectedParams(TreeView p_tvTree, ref List<clsInfStaticParam_VO> p_lstParams)
        {
            m_mthGetSelectedParams(p_tvTree.Nodes, ref p_lstParams);
            // For example, with 40 dictionary records and all 40 nodes checked, the 40 collected
            // parameters are discarded and the report counts every row without a category filter.
            if (p_lstParams != null && p_lstParams.Count == this.m_lstInfectionType.Count)
                p_lstParams.Clear();
        }
        /// <summary>
        /// Walks the tree depth-first and appends one parameter for each checked node, including
        /// checked children of unchecked parents; the caller must pass a non-null list, because a
        /// null list makes the method do nothing.
        /// </summary>
        internal void m_mthGetSelectedParams(TreeNodeCollection p_tnList, ref List<clsInfStaticParam_VO> p_lstParams)
        {
            if (!(p_tnList != null && p_tnList.Count > 0) || p_lstParams == null) return;
            clsInfStaticParam_VO objParam = null;
            foreach (TreeNode objNode in p_tnList)
            {
                if (objNode.Checked)
                {
                    objParam = new clsInfStaticParam_VO();
                    // The tree depth (0, 1 or 2) decides which column the filter uses in
                    // m_strConditionFilter and in the rate builder.
                    objParam.m_intLevel = objNode.Level;
                    // A Name that does not parse as a long leaves the type id at 0.
                    long.TryParse(objNode.Name, out objParam.m_lngTypeId);
                    objParam.m_strTypeName = objNode.Text;
                    p_lstParams.Add(objParam);
                }
                if (objNode.Nodes != null && objNode.Nodes.Count > 0)
                {
                    // Children are visited whether or not their parent is checked, so checking a
                    // parent and a child yields two parameters.
                    this.m_mthGetSelectedParams(objNode.Nodes, ref p_lstParams);
                }
            }
        }
        /// <summary>
        /// Runs the query and builds the series for the selected report without drawing the chart;
        /// unlike m_mthStatics it has no branch for the area report and does not check the date
        /// strings before converting them.
        /// </summary>
        internal void m_mthGetStaticsDateAndChange(string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr)
        {
            this.m_dtStaticResult = null;
            switch (this._m_emuSelectReportType)
            {
                case ReportType.InfReportByMonth:       //传染病发病数分布图
                    this.m_mthGetStaticReportByMonth(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByMonth(Convert.ToDateTime(p_strStartDat), Convert.ToDateTime(p_strEndDat), p_objParamsArr,
                        this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportRace:       //传染病发病率分布图
                    this.m_mthGetStaticReportByMonth(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByRace(Convert.ToDateTime(p_strStartDat), Convert.ToDateTime(p_strEndDat), p_objParamsArr,
                        this.m_dtStaticResult, ref this.m_lstPlanarLine,this._m_iStaticsType, this._m_iTotalMan);
                     break;
                case ReportType.InfReportAgeDistribution:               //传染病年龄分布图
                    this.m_mthGetStaticsReportByAge(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByAgeDistribution(Convert.ToDateTime(p_strStartDat), Convert.ToDateTime(p_strEndDat), p_objParamsArr,
                        this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportByStruct:               //传染病分类构成图
                    this.m_mthGetStaticReportByStruct(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByStruct(this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportByCompare:               //传染病发病数上期比较图
                    this.m_mthGetStaticReportByMonth(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByCompare(Convert.ToDateTime(p_strStartDat), p_objParamsArr, this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
            }
        }
        /// <summary>
        /// Runs the records query used by the monthly, rate and comparison reports and passes back
        /// whatever table the domain object returns; a failed call only shows a message.
        /// </summary>
        internal void m_mthGetStaticReportByMonth(string p_strStartDat, string p_strEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult)
        {
            if (!(this.m_objDomain.m_lngStaticReportByMonty(p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult) > 0))
            {
                MessageBox.Show("获取数据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        internal void m_mthGetStaticsReportByAge(string p_strStartDat, string p_strEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult)
        {
            if (!(this.m_objDomain.m_lngStaticReportByAge(p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult) > 0))
            {
                MessageBox.Show("获取数据失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        internal void m_mthGetStaticReportByStruct(string p_strStartDat, string p_strEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult)
        {
            if (!(this.m_objDomain.m_lngStaticReportByStruct(p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult) > 0))
            {
                MessageBox.Show("获取数据失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        internal void m_mthGetStaticReportByAddress(string p_strStartDat, string p_strEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult)
        {
            if (!(this.m_objDomain.m_lngStaticReportByAddress(p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult) > 0))
            {
                MessageBox.Show("获取数据失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Loads the population base into _m_iTotalMan; a failed call shows a message and the field
        /// keeps whatever the domain call wrote.
        /// </summary>
        internal void m_mthGetTotalMan()
        {
            if (!(this.m_objDomain.m_lngGetTotalMan(out this._m_iTotalMan) > 0))
            {
                MessageBox.Show("获取总人口基数失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Main entry point: queries the data for the selected report, builds its series and
        /// redraws the chart control in one call.
        /// </summary>
        internal void m_mthStatics(string p_strStartDat, string p_strEndDat,
            clsInfStaticParam_VO[] p_objParamsArr)
        {
            // A missing start or end date stops before anything changes, so the previous result
            // and chart stay in place.
            if (string.IsNullOrEmpty(p_strStartDat) || string.IsNullOrEmpty(p_strEndDat)) return;
            this.m_dtStaticResult = null;
            switch (this._m_emuSelectReportType)
            {
                case ReportType.InfReportByMonth:       //传染病发病数分布图
                    this.m_mthGetStaticReportByMonth(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByMonth(Convert.ToDateTime(p_strStartDat), Convert.ToDateTime(p_strEndDat), p_objParamsArr,
                        this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportRace:       //传染病发病率分布图
                    this.m_mthGetStaticReportByMonth(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByRace(Convert.ToDateTime(p_strStartDat), Convert.ToDateTime(p_strEndDat), p_objParamsArr,
                        this.m_dtStaticResult, ref this.m_lstPlanarLine, this._m_iStaticsType, this._m_iTotalMan);
                    break;
                case ReportType.InfReportAgeDistribution:               //传染病年龄分布图
                    this.m_mthGetStaticsReportByAge(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByAgeDistribution(Convert.ToDateTime(p_strStartDat), Convert.ToDateTime(p_strEndDat), p_objParamsArr,
                        this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportByStruct:               //传染病分类构成图
                    this.m_mthGetStaticReportByStruct(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByStruct(this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportByCompare:               //传染病发病数上期比较图
                    this.m_mthGetStaticReportByMonth(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByCompare(Convert.ToDateTime(p_strStartDat), p_objParamsArr, this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
                case ReportType.InfReportByAddress:               //传染病发病区域构成图
                    this.m_mthGetStaticReportByAddress(p_strStartDat, p_strEndDat, p_objParamsArr, out this.m_dtStaticResult);
                    this.m_mthChangeReportByAddress(this.m_dtStaticResult, ref this.m_lstPlanarLine);
                    break;
            }
            // The chart is redrawn even when the query failed, which leaves an empty pane with
            // only titles.
            this.m_mthCreateChart(this.m_objView.ctlZgcGraph, this._m_objTitle, this._m_objXTitle, this._m_objYTitle, this.m_lstPlanarLine,this._m_iChartType,this._m_emuSelectReportType);
        }
        /// <summary>
        /// 传染病发病数分布图（参数设置）
        /// </summary>
        internal void m_mthChangeReportByMonth(DateTime p_dtStartDat, DateTime p_dtEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, DataTable p_dtResult, ref List<clsNewPlanarLine> p_lstNewPL)
        {
            // Builds one series per calendar year in the range, each with twelve monthly counts
            // labelled 1月 to 12月; months outside the range stay 0.
            if (this.m_lstPlanarLine == null)
                this.m_lstPlanarLine = new List<clsNewPlanarLine>();
            else
                this.m_lstPlanarLine.Clear();
            // No rows, or a start later than the end, leaves the cleared list empty and the chart
            // shows no series.
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0)) return;
            if (p_dtStartDat > p_dtEndDat) return;
            clsNewPlanarLine objPL = null;
            //初始化横坐标名称
            string[] strMonthArr = new string[] { "1月", "2月", "3月", "4月", "5月", "6月", "7月",
                    "8月", "9月", "10月", "11月", "12月" };
            double[] dblValueArr = null;
            // Counting starts on the first day of the start month, so a start of the 15th still
            // counts the whole month.
            DateTime dtDat = new DateTime(p_dtStartDat.Year, p_dtStartDat.Month, 1);
            string strConditionValue = string.Empty;
            NumberFormatInfo objFormatInfo = new System.Globalization.NumberFormatInfo();
            objFormatInfo.PercentDecimalDigits = 2;
            // The outer loop advances by year while dtDat carries across years. Example: start
            // 2023-11-15, end 2024-02-10 gives a 2023 line with November and December filled, then
            // a 2024 line where January and February are counted before dtDat reaches 2024-03-01
            // and stops the inner loop.
            for (int iYear = p_dtStartDat.Year; iYear <= p_dtEndDat.Year; iYear++)
            {
                dblValueArr = new double[12];
                int iFirstMonth = dtDat.Month;
                // The inner loop starts at the month dtDat currently points to and runs while that
                // month's first day is earlier than the end date, so the end month is included
                // when the end date falls after its first day.
                for (int iMonth = iFirstMonth; (iMonth <= 12 && dtDat < p_dtEndDat); iMonth++)
                {
                    // The filter covers the month from its first day up to its last second, with
                    // the upper bound compared using less-than.
                    strConditionValue = "examinedate_dat >= '" + dtDat.ToString("yyyy-MM") + "-01 00:00:00'" +
                        " and examinedate_dat < '" + dtDat.AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    // Compute returns the row count for the filter; a result that does not parse
                    // leaves that month's slot at 0.
                    double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionValue).ToString(),
                        System.Globalization.NumberStyles.AllowDecimalPoint,
                        objFormatInfo, out dblValueArr[iMonth - 1]);
                    dtDat = dtDat.AddMonths(1);
                }
                // The series is named after its year, for example "2023年", and shares the fixed
                // month labels with every other year.
                objPL = new clsNewPlanarLine(dblValueArr, strMonthArr, iYear.ToString() + "年");
                objPL.m_clrColor = this.m_colGetColor();
                this.m_lstPlanarLine.Add(objPL);
            }
        }
        /// <summary>
        /// Builds the incidence-rate series: each value is the row count for a period multiplied by
        /// 100 and divided by the population base. For example, 30 cases in a year with a base of
        /// 6000 gives 0.5. p_iStaticsType 1 produces yearly points and 2 monthly points; with no
        /// category parameters there is one series named 发病率, otherwise one series per parameter.
        /// </summary>
        internal void m_mthChangeReportByRace(DateTime p_dtStartDat, DateTime p_dtEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, DataTable p_dtResult, ref List<clsNewPlanarLine> p_lstNewPL, int p_iStaticsType, int p_iTotalMan)
        {
            if (this.m_lstPlanarLine == null)
                this.m_lstPlanarLine = new List<clsNewPlanarLine>();
            else
                this.m_lstPlanarLine.Clear();
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0)) return;
            if (p_dtStartDat > p_dtEndDat) return;
            // Without a positive population base the division could not be done, so the method
            // returns with the list empty.
            if (p_iTotalMan <= 0) return;
            clsNewPlanarLine objPL = null;
            List<double> lstValue = new List<double>();
            List<string> lstDesValue = new List<string>();
            double dblValue = 0;
            StringBuilder strConditionBuilder = new System.Text.StringBuilder(64);
            // Any value other than 1 or 2 matches no case and leaves the list empty.
            switch (p_iStaticsType)
            {
                case 1:         //按年
                    if (p_objParamsArr == null || p_objParamsArr.Length == 0)
                    {
                        lstValue.Clear();
                        lstDesValue.Clear();
                        // One point per calendar year, labelled with the year plus 年.
                        for (int iYear = p_dtStartDat.Year; iYear <= p_dtEndDat.Year; iYear++)
                        {
                            strConditionBuilder.Remove(0, strConditionBuilder.Length);
                            // The yearly filter uses strict comparisons on both ends, from the
                            // start of 1 January to the last second of 31 December.
                            strConditionBuilder.Append("examinedate_dat > '").Append(iYear.ToString());
                            strConditionBuilder.Append("-01-01 00:00:00' and examinedate_dat < '").Append(iYear.ToString());
                            strConditionBuilder.Append("-12-31 23:59:59'");
                            double.TryParse(p_dtResult.Compute("Count(seqid_int)",strConditionBuilder.ToString()).ToString(),out dblValue);
                            // Multiplying by 100 before dividing keeps the result as a percentage
                            // in double arithmetic.
                            lstValue.Add(dblValue * 100 / p_iTotalMan);
                            lstDesValue.Add(iYear.ToString() + "年");
                        }
                        objPL = new clsNewPlanarLine(lstValue.ToArray(), lstDesValue.ToArray(), "发病率");
                        objPL.m_clrColor = this.m_colGetColor();
                        this.m_lstPlanarLine.Add(objPL);
                    }
                    else
                    {
                        foreach (clsInfStaticParam_VO objParam in p_objParamsArr)
                        {
                            lstValue.Clear();
                            lstDesValue.Clear();
                            for (int iYear = p_dtStartDat.Year; iYear <= p_dtEndDat.Year; iYear++)
                            {
                                strConditionBuilder.Remove(0, strConditionBuilder.Length);
                                strConditionBuilder.Append("examinedate_dat > '");
                                strConditionBuilder.Append(iYear.ToString());
                                strConditionBuilder.Append("-01-01 00:00:00' and examinedate_dat < '");
                                strConditionBuilder.Append(iYear.ToString());
                                strConditionBuilder.Append("-12-31 23:59:59'");
                                // The parameter's tree level picks the category column; a level
                                // outside 0 to 2 adds no category condition, so that series counts
                                // every row in the year.
                                switch(objParam.m_intLevel)
                                {
                                    case 0:
                                        strConditionBuilder.Append(" and infectiontype_int = ").Append(objParam.m_lngTypeId.ToString());
                                        break;
                                    case 1:
                                        strConditionBuilder.Append(" and infectioncontent_int = ").Append(objParam.m_lngTypeId.ToString());
                                        break;
                                    case 2:
                                        strConditionBuilder.Append(" and infectionnode_int = ").Append(objParam.m_lngTypeId.ToString());
                                        break;
                                }
                                 
                                double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(), out dblValue);
                                lstValue.Add(dblValue * 100 / p_iTotalMan);
                                // With category parameters the labels are bare year numbers,
                                // without the 年 suffix used in the single-series case.
                                lstDesValue.Add(iYear.ToString());
                            }
                            objPL = new clsNewPlanarLine(lstValue.ToArray(), lstDesValue.ToArray(), objParam.m_strTypeName);
                            objPL.m_clrColor = this.m_colGetColor();
                            this.m_lstPlanarLine.Add(objPL);
                        }
                    }
                    break;
                case 2:         //按月
                    // dtDat is reassigned from the start date before use in both branches below.
                    DateTime dtDat=DateTime.MinValue;
                    int iFirstMonth = dtDat.Month;
                    if (p_objParamsArr == null || p_objParamsArr.Length == 0)
                    {
                        lstValue.Clear();
                        lstDesValue.Clear();
                        strConditionBuilder.Remove(0, strConditionBuilder.Length);
                        // The monthly walk starts on the first of the start month and continues
                        // across years exactly as in the monthly count report.
                        dtDat = new DateTime(p_dtStartDat.Year, p_dtStartDat.Month, 1);
                        for (int iYear = p_dtStartDat.Year; iYear <= p_dtEndDat.Year; iYear++)
                        {
                            iFirstMonth = dtDat.Month;
                            // Each month's label uses the yy-M pattern, so November 2023 becomes
                            // 23-11.
                            for (int iMonth = iFirstMonth; (iMonth <= 12 && dtDat < p_dtEndDat); iMonth++)
                            {
                                strConditionBuilder.Remove(0, strConditionBuilder.Length);
                                strConditionBuilder.Append("examinedate_dat > '");
                                strConditionBuilder.Append(dtDat.ToString("yyyy-MM"));
                                strConditionBuilder.Append("-01 00:00:00' and examinedate_dat < '");
                                strConditionBuilder.Append(dtDat.AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                                strConditionBuilder.Append("'");

                                double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(), out dblValue);
                                lstValue.Add(dblValue * 100 / p_iTotalMan);
                                // The labels of all months in the range go into one series, rather
                                // than one series per year as in the monthly count report.
                                lstDesValue.Add(dtDat.ToString("yy-M"));
                                dtDat = dtDat.AddMonths(1);
                            }
                        }
                        objPL = new clsNewPlanarLine(lstValue.ToArray(), lstDesValue.ToArray(), "发病率");
                        objPL.m_clrColor = this.m_colGetColor();
                        this.m_lstPlanarLine.Add(objPL);
                    }
                    else
                    {
                        foreach (clsInfStaticParam_VO objParam in p_objParamsArr)
                        {
                            lstValue.Clear();
                            lstDesValue.Clear();
                            // Each parameter restarts the walk from the start month, so every
                            // series covers the same months and label positions.
                            dtDat = new DateTime(p_dtStartDat.Year, p_dtStartDat.Month, 1);
                            for (int iYear = p_dtStartDat.Year; iYear <= p_dtEndDat.Year; iYear++)
                            {
                                iFirstMonth = dtDat.Month;
                                for (int iMonth = iFirstMonth; (iMonth <= 12 && dtDat < p_dtEndDat); iMonth++)
                                {
                                    strConditionBuilder.Remove(0, strConditionBuilder.Length);
                                    strConditionBuilder.Append("examinedate_dat > '");
                                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM"));
                                    strConditionBuilder.Append("-01 00:00:00' and examinedate_dat < '");
                                    strConditionBuilder.Append(dtDat.AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                                    strConditionBuilder.Append("'");
                                    switch (objParam.m_intLevel)
                                    {
                                        case 0:
                                            strConditionBuilder.Append(" and infectiontype_int = ").Append(objParam.m_lngTypeId.ToString());
                                            break;
                                        case 1:
                                            strConditionBuilder.Append(" and infectioncontent_int = ").Append(objParam.m_lngTypeId.ToString());
                                            break;
                                        case 2:
                                            strConditionBuilder.Append(" and infectionnode_int = ").Append(objParam.m_lngTypeId.ToString());
                                            break;
                                    }

                                    double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(), out dblValue);
                                    lstValue.Add(dblValue * 100 / p_iTotalMan);
                                    lstDesValue.Add(dtDat.ToString("yy-M"));
                                    dtDat = dtDat.AddMonths(1);
                                }
                            }
                            objPL = new clsNewPlanarLine(lstValue.ToArray(), lstDesValue.ToArray(), objParam.m_strTypeName);
                            objPL.m_clrColor = this.m_colGetColor();
                            this.m_lstPlanarLine.Add(objPL);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the rate series from the stored query result, stored population base and
        /// current grouping, so the form can switch between yearly and monthly grouping without
        /// querying again.
        /// </summary>
        internal void m_mthChangeReportByRace(DateTime p_dtStaratDat, DateTime p_dtEndDat,
            clsInfStaticParam_VO[] p_objParamsArr)
        { 
            this.m_mthChangeReportByRace(p_dtStaratDat, p_dtEndDat, p_objParamsArr, this.m_dtStaticResult, 
                ref this.m_lstPlanarLine,this._m_iStaticsType,this._m_iTotalMan);
        }
        /// <summary>
        /// Builds an age histogram with ten bands, counting rows whose birth date falls inside each
        /// band measured back from the current moment. With no parameters there is one series for
        /// all rows; otherwise each parameter with at least one matching row gets its own series.
        /// </summary>
        internal void m_mthChangeReportByAgeDistribution(DateTime p_dtStartDat, DateTime p_dtEndDat,
            clsInfStaticParam_VO[] p_objParamsArr, DataTable p_dtResult, ref List<clsNewPlanarLine> p_lstNewPL)
        {
            if (this.m_lstPlanarLine == null)
                this.m_lstPlanarLine = new List<clsNewPlanarLine>();
            else
                this.m_lstPlanarLine.Clear();
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0)) return;
            if (p_dtStartDat > p_dtEndDat) return;
            // Band edges in years; consecutive differences give how far each step moves back in
            // time, so the nine steps are 1, 6, 8, 13, 17, 15, 10, 10 and 10 years.
            int[] iDatArr = new int[] { 0, 1, 7, 15, 28, 45, 60, 70, 80, 90 };
            string[] strDesValueArr = new string[] { "(0,1)", "[1,7)", "[7,15)", "[15,28)",
                "[28,45)", "[45,60)", "[60,70)", "[70,80)", "[80,90)", "[90,以上" };
            clsNewPlanarLine objPL = null;
            List<double> lstValue = new List<double>();
            double dblValue = 0;
            StringBuilder strConditionBuilder = new System.Text.StringBuilder(64);
            DateTime dtDat = DateTime.Now;
            int iResult = 0;
            // The all-rows series is titled with the total row count, for example 发病数 总计120人.
            if (p_objParamsArr == null || p_objParamsArr.Length == 0)
            {
                lstValue.Clear();
                dtDat = DateTime.Now;
                // The total is the full row count of the result table, independent of how the
                // bands divide it.
                iResult = p_dtResult.Rows.Count;
                for (int i = 0; i < iDatArr.Length - 1; i++)
                {
                    strConditionBuilder.Remove(0, strConditionBuilder.Length);
                    strConditionBuilder.Append("birthdate_dat <= '");
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss"));
                    strConditionBuilder.Append("' and birthdate_dat > '");
                    // After i = 0 the window is births in (now − 1 year, now], which means age
                    // under one year; after i = 1 it is (now − 7, now − 1]; the cursor moves back
                    // one band each time.
                    dtDat = dtDat.AddYears((iDatArr[i + 1] - iDatArr[i]) * -1);
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(),
                        out dblValue);
                    lstValue.Add(dblValue);
                }
                // After the loop the cursor sits at now − 90 years, and this last count takes
                // every birth on or before it as the 90-and-over band, so the values match the ten
                // labels.
                strConditionBuilder.Remove(0, strConditionBuilder.Length);
                strConditionBuilder.Append("birthdate_dat <= '");
                strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss"));
                strConditionBuilder.Append("'");
                double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(),
                    out dblValue);
                lstValue.Add(dblValue);
                // The labels are the fixed band strings, so every age series has exactly ten
                // points.
                objPL = new clsNewPlanarLine(lstValue.ToArray(), strDesValueArr,"发病数 总计"+iResult.ToString()+"人");
                objPL.m_clrColor = this.m_colGetColor();
                this.m_lstPlanarLine.Add(objPL);
            }
            else
            {
                // Each parameter series restarts the band cursor at the current moment so all
                // series share the same band edges.
                foreach (clsInfStaticParam_VO objParam in p_objParamsArr)
                {
                    lstValue.Clear();
                    dtDat = DateTime.Now;
                    strConditionBuilder.Remove(0, strConditionBuilder.Length);
                    strConditionBuilder.Append(this.m_strConditionFilter(objParam));
                    // Parameters with no matching rows are skipped before any band is counted, so
                    // they produce no series and consume no palette colour.
                    int.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(),out iResult);
                    if (!(iResult > 0))
                        continue;
                    for (int i = 0; i < iDatArr.Length - 1; i++)
                    {
                        strConditionBuilder.Remove(0, strConditionBuilder.Length);
                        strConditionBuilder.Append(this.m_strConditionFilter(objParam));
                        strConditionBuilder.Append(" and birthdate_dat <= '");
                        strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss"));
                        strConditionBuilder.Append("' and birthdate_dat > '");
                        dtDat = dtDat.AddYears((iDatArr[i + 1] - iDatArr[i]) * -1);
                        strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                        double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(),out dblValue);
                        lstValue.Add(dblValue);
                    }
                    strConditionBuilder.Remove(0, strConditionBuilder.Length);
                    strConditionBuilder.Append(this.m_strConditionFilter(objParam));
                    strConditionBuilder.Append(" and birthdate_dat <= '");
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss"));
                    strConditionBuilder.Append("'");
                    double.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(),
                        out dblValue);
                    lstValue.Add(dblValue);
                    // The series title combines the category name with its matching row count.
                    objPL = new clsNewPlanarLine(lstValue.ToArray(), strDesValueArr,objParam.m_strTypeName+" 总计"+iResult.ToString()+"人");
                    objPL.m_clrColor = this.m_colGetColor();
                    this.m_lstPlanarLine.Add(objPL);
                }
            }
        }
        /// <summary>
        /// Builds one single-value series for each of five fixed path types, counting rows whose
        /// first or second path-type column equals that type.
        /// </summary>
        internal void m_mthChangeReportByStruct(DataTable p_dtResult,ref List<clsNewPlanarLine> p_lstNewPL)
        {
            if (this.m_lstPlanarLine == null)
                this.m_lstPlanarLine = new List<clsNewPlanarLine>();
            else
                this.m_lstPlanarLine.Clear();
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0)) return;
            // The type codes 1 to 5 and the descriptions are paired by index; both arrays must
            // stay the same length.
            int[] iPathtypeArr = new int[] { 1, 2, 3, 4, 5 };
            string[] strPathtypeDesArr = new string[] { "肠道传染病", "呼吸道传染病", "自然疫源及虫媒传染病", "血源及性传播疾病", "新生儿破伤风" };
            int iCount = p_dtResult.Rows.Count;
            //获取疾病数量集合
            StringBuilder strConditionBuilder = new System.Text.StringBuilder(64);
            double dblValue = 0;
            clsNewPlanarLine objPL = null;
            // A row whose two path-type columns hold different codes is counted in both
            // categories, so the five counts can add up to more than the row count.
            for (int i = 0; i < iPathtypeArr.Length; i++)
            {
                strConditionBuilder.Remove(0, strConditionBuilder.Length);
                // The filter is an OR of the two columns, for example pathtype_1 = 3 or pathtype_2
                // = 3.
                strConditionBuilder.Append("pathtype_1 = ");
                strConditionBuilder.Append(iPathtypeArr[i].ToString());
                strConditionBuilder.Append(" or pathtype_2 = ");
                strConditionBuilder.Append(iPathtypeArr[i].ToString());
                double.TryParse(p_dtResult.Compute("Count(seqid_int)",strConditionBuilder.ToString()).ToString(),out dblValue);
                // Each category is its own series with one value, its name as the only label and
                // as the series title; the chart method flattens these into one curve or bar
                // series.
                objPL = new clsNewPlanarLine(new double[]{dblValue}, new string[] { strPathtypeDesArr[i] }, strPathtypeDesArr[i]);
                objPL.m_clrColor = this.m_colGetColor();
                this.m_lstPlanarLine.Add(objPL);
            }
        }
        /// <summary>
        /// Computes the percentage change between the month that starts at the start date and the
        /// month after it: (second − first) × 100 / first. For example, 20 then 25 gives 25. A zero
        /// first count makes the division produce infinity or NaN.
        /// </summary>
        internal void m_mthChangeReportByCompare(DateTime p_dtStartDat, clsInfStaticParam_VO[] p_objParamsArr,
            DataTable p_dtResult, ref List<clsNewPlanarLine> p_lstNewPL)
        {
            if (this.m_lstPlanarLine == null)
                this.m_lstPlanarLine = new List<clsNewPlanarLine>();
            else
                this.m_lstPlanarLine.Clear();
            // An empty or missing result returns with no series.
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0)) return;
            clsNewPlanarLine objPL = null;
            List<double> lstValue = new List<double>();
            List<string> lstValueDes = new List<string>();
            StringBuilder strConditionBuilder = new System.Text.StringBuilder(64);
            int iCurrentMonth=0;
            int iBeforeMonth=0;
            NumberFormatInfo objFormatInfo = new System.Globalization.NumberFormatInfo();
            objFormatInfo.PercentDecimalDigits = 2;
            // Without category parameters a single bar labelled 传染病 holds the change for all rows.
            if (p_objParamsArr == null || p_objParamsArr.Length == 0)
            {
                lstValue.Clear();
                lstValueDes.Clear();
                // The first window runs from the start date itself, not the first of its month, up
                // to one month later.
                strConditionBuilder.Remove(0, strConditionBuilder.Length);
                strConditionBuilder.Append("examinedate_dat >= '");
                strConditionBuilder.Append(p_dtStartDat.ToString("yyyy-MM-dd HH:mm:ss"));
                strConditionBuilder.Append("' and examinedate_dat < '");
                // The date moves forward by one month between the two windows, so the second
                // window starts where the first ended.
                p_dtStartDat = p_dtStartDat.AddMonths(1);
                strConditionBuilder.Append(p_dtStartDat.ToString("yyyy-MM-dd HH:mm:ss")+"'");
                int.TryParse(p_dtResult.Compute("Count(seqid_int)",strConditionBuilder.ToString()).ToString(),out iCurrentMonth);
                strConditionBuilder.Remove(0, strConditionBuilder.Length);
                strConditionBuilder.Append("examinedate_dat >= '");
                strConditionBuilder.Append(p_dtStartDat.ToString("yyyy-MM-dd HH:mm:ss"));
                strConditionBuilder.Append("' and examinedate_dat < '");
                // The second window covers the following month, from one to two months after the
                // start date.
                p_dtStartDat = p_dtStartDat.AddMonths(1);
                strConditionBuilder.Append(p_dtStartDat.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                int.TryParse(p_dtResult.Compute("Count(seqid_int)", strConditionBuilder.ToString()).ToString(), out iBeforeMonth);
                // Multiplying by 100.0 turns the integer difference into a double before the
                // division by the first month's count.
                lstValue.Add(Convert.ToDouble((iBeforeMonth - iCurrentMonth) * 100.0 / iCurrentMonth, objFormatInfo));
                lstValueDes.Add("传染病");
                objPL = new clsNewPlanarLine(lstValue.ToArray(), lstValueDes.ToArray(), "传染病");
                objPL.m_clrColor = this.m_colGetColor();
                this.m_lstPlanarLine.Add(objPL);
            }
            else
            {
                lstValue.Clear();
                lstValueDes.Clear();
                DateTime dtDat = p_dtStartDat;
                // Each parameter adds one value and one label to a single series, so the chart
                // shows one bar or point per category.
                foreach (clsInfStaticParam_VO objParam in p_objParamsArr)
                {
                    dtDat = p_dtStartDat;
                    strConditionBuilder.Remove(0, strConditionBuilder.Length);
                    strConditionBuilder.Append(this.m_strConditionFilter(objParam));
                    strConditionBuilder.Append(" and examinedate_dat >= '");
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss"));
                    strConditionBuilder.Append("' and examinedate_dat < '");
                    dtDat = dtDat.AddMonths(1);
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    int.TryParse(p_dtResult.Compute("Count(seqid_int)",strConditionBuilder.ToString()).ToString(),out iCurrentMonth);
                    strConditionBuilder.Remove(0, strConditionBuilder.Length);
                    strConditionBuilder.Append(this.m_strConditionFilter(objParam));
                    strConditionBuilder.Append(" and examinedate_dat >= '");
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss"));
                    strConditionBuilder.Append("' and examinedate_dat < '");
                    dtDat = dtDat.AddMonths(1);
                    strConditionBuilder.Append(dtDat.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    int.TryParse(p_dtResult.Compute("Count(seqid_int)",strConditionBuilder.ToString()).ToString(),out iBeforeMonth);
                    // Same percentage formula as above, applied to the counts filtered to this
                    // category.
                    lstValue.Add(Convert.ToDouble((iBeforeMonth - iCurrentMonth) * 100.0 / iCurrentMonth, objFormatInfo));
                    lstValueDes.Add(objParam.m_strTypeName);
                }
                // One series named 传染病 holds all category values, labelled by category names in
                // parameter order.
                objPL = new clsNewPlanarLine(lstValue.ToArray(), lstValueDes.ToArray(), "传染病");
                objPL.m_clrColor = this.m_colGetColor();
                this.m_lstPlanarLine.Add(objPL);
            }
        }
        /// <summary>
        /// Builds one series of per-area totals from the totaltimes and address columns of the
        /// stored result, one point per row in row order.
        /// </summary>
        internal void m_mthChangeReportByAddress(DataTable p_dtResult,ref List<clsNewPlanarLine> p_lstNewPL)
        {
            if (this.m_lstPlanarLine == null)
                this.m_lstPlanarLine = new List<clsNewPlanarLine>();
            else
                this.m_lstPlanarLine.Clear();
            // The emptiness check is made on the parameter but the rows are read from
            // m_dtStaticResult, so callers pass that field, as m_mthStatics does.
            if (p_dtResult == null || !(p_dtResult.Rows.Count > 0)) return;
            clsNewPlanarLine objPL = null;
            List<double> lstTimeValue = new List<double>();
            List<string> lstAddress = new List<string>();
            StringBuilder strConditionBuilder = new System.Text.StringBuilder(64);
            string strCurrentAddress = string.Empty;
            double dblValue = 0;
            // Each row supplies one value; a totaltimes that does not parse becomes 0.
            foreach (DataRow dr in this.m_dtStaticResult.Rows)
            {
                double.TryParse(dr["totaltimes"].ToString(),out dblValue);
                strCurrentAddress = dr["address"].ToString();
                // Rows with no address are labelled 其它, so several such rows show up as separate
                // points with the same label.
                if (string.IsNullOrEmpty(strCurrentAddress))
                {
                    strCurrentAddress = "其它";
                }
                lstTimeValue.Add(dblValue);
                lstAddress.Add(strCurrentAddress);
            }
            objPL = new clsNewPlanarLine(lstTimeValue.ToArray(), lstAddress.ToArray(), "区域发病数");
            objPL.m_clrColor = this.m_colGetColor();
            // The series is added through the ref parameter, which is the m_lstPlanarLine field
            // when called from m_mthStatics.
            p_lstNewPL.Add(objPL);
        }
        /// <summary>
        /// Maps a parameter's tree level to a DataTable filter on its category column, for example
        /// level 1 with id 12 gives infectioncontent_int = 12.
        /// </summary>
        internal string m_strConditionFilter(clsInfStaticParam_VO p_objParam)
        {
            string strResult = null;
            // A null parameter, or a level other than 0, 1 or 2, returns null.
            if (p_objParam == null) return strResult;
            switch(p_objParam.m_intLevel)
            {
                case 0:
                    strResult = "infectiontype_int = " + p_objParam.m_lngTypeId.ToString();
                    break;
                case 1:
                    strResult = "infectioncontent_int = " + p_objParam.m_lngTypeId.ToString();
                    break;
                case 2:
                    strResult = "infectionnode_int = " + p_objParam.m_lngTypeId.ToString();
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// Redraws the current report type with no series, which leaves a pane with titles and
        /// background only.
        /// </summary>
        internal void m_mthClearChart(ZedGraphControl p_zedGraph)
        {
            this.m_mthCreateChart(p_zedGraph, this._m_objTitle, this._m_objXTitle, this._m_objYTitle, null, this._m_iChartType,this._m_emuSelectReportType);
        }
        /// <summary>
        /// Redraws the stored series with the current titles, chart style and report type, without
        /// querying again.
        /// </summary>
        internal void m_mthCreateChart(ZedGraphControl p_zedGraph)
        {
            this.m_mthCreateChart(p_zedGraph, this._m_objTitle, this._m_objXTitle, this._m_objYTitle, this.m_lstPlanarLine,this._m_iChartType,this._m_emuSelectReportType);
        }
        /// <summary>
        /// Dispatches to the drawing method of the given report type; each of those replaces the
        /// control's pane, so nothing from the previous chart survives.
        /// </summary>
        internal void m_mthCreateChart(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList, int p_intChartType, ReportType p_emuReportType)
        {
            // ReportType.Node matches no case, so the freshly emptied pane is left as is.
            if (p_zedGraph == null) return;
            // Report types without a case, such as Node, return without touching the control.
            switch (p_emuReportType)
            {
                case ReportType.InfReportByMonth:       //传染病发病数分布图
                    this.m_mthCreateChartByMonth(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle, p_lstPLList, p_intChartType);
                    break;
                case ReportType.InfReportRace:       //传染病发病率分布图
                    this.m_mthCreateChartByRace(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle, p_lstPLList, p_intChartType);
                    break;
                case ReportType.InfReportAgeDistribution:               //传染病年龄分布图
                    this.m_mthCreateChartByAgeDistribution(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle, p_lstPLList, p_intChartType);
                    break;
                case ReportType.InfReportByStruct:               //传染病分类构成图
                    this.m_mthCreateChartByStruct(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle, p_lstPLList, p_intChartType);
                    break;
                case ReportType.InfReportByCompare:               //传染病发病数上期比较图
                    this.m_mthCreateChartByCompare(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle, p_lstPLList, p_intChartType);
                    break;
                case ReportType.InfReportByAddress:               //传染病发病区域构成图
                    this.m_mthCreateChartByAddress(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle, p_lstPLList, p_intChartType);
                    break;
            }
        }
        /// <summary>
        /// Draws the monthly count series as lines (style 1) or grouped bars (style 2) on a
        /// category X axis; any other style leaves only the initialized pane.
        /// </summary>
        internal void m_mthCreateChartByMonth(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList, int p_intChartType)
        {
            if (p_zedGraph == null) return;
            // A new pane is created for each draw, so the axis settings below are applied to a
            // clean pane every time.
            GraphPane objGhPane = this.m_ghpInitChartPane(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle);
            objGhPane.XAxis.Type = AxisType.Text;
            objGhPane.XAxis.Title.FontSpec.Size = 11f;
            objGhPane.XAxis.Scale.FontSpec.Size = 9f;
            // With no series the pane is still styled, rescaled and repainted, which clears the
            // previous chart.
            if (p_lstPLList != null && p_lstPLList.Count > 0)
            {
                double[] dblValueArr = null;
                LineItem objLineItem;
                BarItem objBarItem;
                // Style 3 is not handled here, so a pie choice on this report draws no data.
                switch (p_intChartType)
                {
                    case 1:
                        objLineItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                // The first series with no values ends the loop, so later series
                                // are not drawn either.
                                break;
                            }
                            // No X values are given, so the points sit at successive category
                            // positions that line up with the text labels.
                            objLineItem = objGhPane.AddCurve(objPL.m_strLineDesc, null,
                                dblValueArr, objPL.m_clrColor, SymbolType.Diamond);
                            objLineItem.Line.Width = 1.5f;
                            objLineItem.Symbol.Fill = new Fill(Color.Red);
                            objLineItem.Symbol.Size = 7.0f;
                        }
                        // The axis labels come from the first series only, so every series is
                        // expected to use the same label order and count.
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    case 2:
                        objBarItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objBarItem = objGhPane.AddBar(objPL.m_strLineDesc, null, dblValueArr, objPL.m_clrColor);
                            // A gradient from the series colour through white back to it fills
                            // each bar.
                            objBarItem.Bar.Fill = new Fill(objPL.m_clrColor,Color.White,objPL.m_clrColor);
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                }
            }
            // Outer pane background; the inner chart area keeps the fill set in
            // m_ghpInitChartPane.
            objGhPane.Fill = new Fill(Color.White, Color.FromArgb(255, Color.ForestGreen), 45f);
            // AxisChange recalculates the scales from the new curves and must come before Refresh,
            // or the repaint would use stale ranges.
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        /// <summary>
        /// Draws the rate series the same way as the monthly report: lines for style 1, bars for
        /// style 2, labels from the first series.
        /// </summary>
        internal void m_mthCreateChartByRace(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList, int p_intChartType)
        {
            if (p_zedGraph == null) return;
            GraphPane objGhPane = this.m_ghpInitChartPane(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle);
            objGhPane.XAxis.Type = AxisType.Text;
            objGhPane.XAxis.Title.FontSpec.Size = 11f;
            objGhPane.XAxis.Scale.FontSpec.Size = 9f;
            if (p_lstPLList != null && p_lstPLList.Count > 0)
            {
                double[] dblValueArr = null;
                LineItem objLineItem;
                BarItem objBarItem;
                switch (p_intChartType)
                {
                    case 1:
                        objLineItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objLineItem = objGhPane.AddCurve(objPL.m_strLineDesc, null,
                                dblValueArr, objPL.m_clrColor, SymbolType.Diamond);
                            objLineItem.Line.Width = 1.5f;
                            objLineItem.Symbol.Fill = new Fill(Color.Red);
                            objLineItem.Symbol.Size = 7.0f;
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    case 2:
                        objBarItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objBarItem = objGhPane.AddBar(objPL.m_strLineDesc, null, dblValueArr, objPL.m_clrColor);
                            objBarItem.Bar.Fill = new Fill(objPL.m_clrColor,Color.White,objPL.m_clrColor);
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                }
            }
            objGhPane.Fill = new Fill(Color.White, Color.FromArgb(255, Color.ForestGreen), 45f);
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        /// <summary>
        /// Draws the age bands as lines or bars per series, or, for style 3, as one pie that merges
        /// all series.
        /// </summary>
        internal void m_mthCreateChartByAgeDistribution(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList, int p_intChartType)
        {
            if (p_zedGraph == null) return;
            GraphPane objGhPane = this.m_ghpInitChartPane(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle);
            objGhPane.XAxis.Type = AxisType.Text;
            objGhPane.XAxis.Title.FontSpec.Size = 11f;
            objGhPane.XAxis.Scale.FontSpec.Size = 9f;
            if (p_lstPLList != null && p_lstPLList.Count > 0)
            {
                double[] dblValueArr = null;
                LineItem objLineItem;
                BarItem objBarItem;
                PieItem objPieItem;
                double dblResult;
                Color clrColor;
                switch (p_intChartType)
                {
                    case 1:
                        objLineItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objLineItem = objGhPane.AddCurve(objPL.m_strLineDesc, null,
                                dblValueArr, objPL.m_clrColor, SymbolType.Diamond);
                            objLineItem.Line.Width = 1.5f;
                            objLineItem.Symbol.Fill = new Fill(Color.Red);
                            objLineItem.Symbol.Size = 7.0f;
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    case 2:
                        objBarItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objBarItem = objGhPane.AddBar(objPL.m_strLineDesc, null, dblValueArr, objPL.m_clrColor);
                            objBarItem.Bar.Fill = new Fill(objPL.m_clrColor,Color.White,objPL.m_clrColor);
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    // The pie adds the same band across all series, so with two series holding 5
                    // and 3 children under one, the first slice is 8.
                    case 3:
                        objPieItem = null;
                        dblResult=0;
                        // The slice count follows the first series; every series needs at least
                        // that many values or the indexing below fails.
                        dblValueArr = new double[p_lstPLList[0].m_lstValue.Count];
                        for (int i = 0; i < dblValueArr.Length; i++)
                        {
                            dblResult = 0;
                            foreach (clsNewPlanarLine objPL in p_lstPLList)
                            {
                                dblResult += objPL.m_lstValue[i];
                            }
                            dblValueArr[i] = dblResult;
                        }
                        clrColor = Color.Empty;
                        for (int i = 0; i < dblValueArr.Length; i++)
                        {
                            clrColor=this.m_colGetColor();
                            // Slices take colours from the rotating palette and are labelled with
                            // the first series' band strings.
                            objPieItem = objGhPane.AddPieSlice(dblValueArr[i],clrColor,Color.White, 45f, 0, p_lstPLList[0].m_lstDesValue[i]);
                        }
                        break;
                }
            }
            objGhPane.Fill = new Fill(Color.White, Color.FromArgb(255, Color.ForestGreen), 45f);
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        /// <summary>
        /// Draws the category counts; the single-value category series are flattened into one curve
        /// or bar series, or drawn one slice each for a pie.
        /// </summary>
        internal void m_mthCreateChartByStruct(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle,clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList,int p_intChartType)
        {
            if (p_zedGraph == null) return;
            GraphPane objGhPane = this.m_ghpInitChartPane(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle);
            objGhPane.XAxis.Type = AxisType.Text;
            objGhPane.XAxis.Scale.FontSpec.Size = 9f;
            objGhPane.XAxis.Title.FontSpec.Size = 11f;
            if (p_lstPLList != null && p_lstPLList.Count > 0)
            {
                // One slot per category series, because each series carries exactly one value from
                // m_mthChangeReportByStruct.
                double[] dblValueArr = new double[p_lstPLList.Count];
                string[] strDesValueArr = new string[p_lstPLList.Count];
                LineItem objLineItem;
                BarItem objBarItem;
                PieItem objPieItem;
                switch (p_intChartType)
                {
                    // Line style takes each series' first value and its title as the category
                    // label, drawing everything in the first series' colour.
                    case 1:
                        for (int i = 0; i < p_lstPLList.Count; i++)
                        {
                            dblValueArr[i] = p_lstPLList[i].m_lstValue[0];
                            strDesValueArr[i] = p_lstPLList[i].m_strLineDesc;
                        }
                        objLineItem = null;
                        // The curve name is fixed to 分类发病数 since the individual series names
                        // become axis labels instead.
                        objLineItem = objGhPane.AddCurve("分类发病数", null,
                            dblValueArr, p_lstPLList[0].m_clrColor, SymbolType.Diamond);
                        objLineItem.Line.Width = 1.5f;
                        objLineItem.Symbol.Fill = new Fill(Color.Red);
                        objLineItem.Symbol.Size = 7.0f;
                        objGhPane.XAxis.Scale.TextLabels = strDesValueArr;
                        break;
                    case 2:
                        for (int i = 0; i < p_lstPLList.Count; i++)
                        {
                            dblValueArr[i] = p_lstPLList[i].m_lstValue[0];
                            strDesValueArr[i] = p_lstPLList[i].m_strLineDesc;
                        }
                        objBarItem = null;
                        objBarItem = objGhPane.AddBar("分类发病数", null, dblValueArr, p_lstPLList[0].m_clrColor);
                        objBarItem.Bar.Fill = new Fill(p_lstPLList[0].m_clrColor, Color.White, p_lstPLList[0].m_clrColor);
                        objGhPane.XAxis.Scale.TextLabels = strDesValueArr;
                        break;
                    // Pie style sums all values of each series, which for this report is its
                    // single count, and keeps the series' own colour for the slice.
                    case 3:
                        objPieItem = null;
                        double dblResult = 0;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblResult = 0;
                            if (objPL.m_lstValue != null && objPL.m_lstValue.Count > 0)
                            {
                                for (int i = 0; i < objPL.m_lstValue.Count; i++)
                                {
                                    dblResult += objPL.m_lstValue[i];
                                }
                            }
                            // A series with no values gives a zero-sized slice that still keeps
                            // its label.
                            objPieItem = objGhPane.AddPieSlice(dblResult, objPL.m_clrColor, Color.White, 45f, 0, objPL.m_strLineDesc);
                        }
                        break;
                }
            }
            objGhPane.Fill = new Fill(Color.White, Color.FromArgb(255, Color.ForestGreen), 45f);
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        /// <summary>
        /// Draws the month-over-month changes as horizontal bars or points, with categories on a
        /// text Y axis and percentages along X. It does not check the control for null and relies
        /// on m_mthCreateChart having done so.
        /// </summary>
        internal void m_mthCreateChartByCompare(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList, int p_intChartType)
        {
            GraphPane objGhPane = this.m_ghpInitChartPane(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle);
            // The Y axis becomes the category axis here, the reverse of the other reports.
            objGhPane.YAxis.Type = AxisType.Text;
            // Bars grow from the Y axis so each category gets a horizontal bar whose length is its
            // percentage.
            objGhPane.BarSettings.Base = BarBase.Y;
            // The zero line on X separates decreases, drawn to the left, from increases.
            objGhPane.XAxis.MajorGrid.IsZeroLine = true;
            objGhPane.YAxis.CrossAuto = true;
            objGhPane.YAxis.Scale.FontSpec.Size = 8f;
            objGhPane.YAxis.Title.FontSpec.Size = 11f;
            if (p_lstPLList != null && p_lstPLList.Count > 0)
            {
                double[] dblValueArr = null;
                LineItem objLineItem;
                BarItem objBarItem;
                switch (p_intChartType)
                {
                    case 1:
                        objLineItem = null;
                        objGhPane.Legend.IsVisible = true;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            // The values go in as X and Y is left out, placing each point at its
                            // category position on the Y axis.
                            objLineItem = objGhPane.AddCurve(objPL.m_strLineDesc, dblValueArr,
                                null, objPL.m_clrColor, SymbolType.Diamond);
                            objLineItem.Line.Width = 1.5f;
                            objLineItem.Symbol.Fill = new Fill(Color.Red);
                            objLineItem.Symbol.Size = 7.0f;
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.YAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    case 2:
                        objBarItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objBarItem = objGhPane.AddBar(objPL.m_strLineDesc, dblValueArr, null, objPL.m_clrColor);
                            // The 90-degree gradient angle runs across the bar's height to suit
                            // horizontal bars.
                            objBarItem.Bar.Fill = new Fill(objPL.m_clrColor, Color.White, objPL.m_clrColor, 90f);
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.YAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                }
            }
            objGhPane.Fill = new Fill(Color.White, Color.FromArgb(255, Color.ForestGreen), 45f);
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        /// <summary>
        /// Draws area totals as lines, bars, or a percentage pie; like the comparison chart it
        /// relies on the dispatcher for the null-control check.
        /// </summary>
        internal void m_mthCreateChartByAddress(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle, List<clsNewPlanarLine> p_lstPLList, int p_intChartType)
        {
            // The legend is only forced visible for the line style; bars and pies keep the default
            // from the new pane.
            GraphPane objGhPane = this.m_ghpInitChartPane(p_zedGraph, p_objTitle, p_objXTitle, p_objYTitle);
            objGhPane.XAxis.Type = AxisType.Text;
            objGhPane.XAxis.Scale.FontSpec.Size = 9f;
            objGhPane.XAxis.Title.FontSpec.Size = 11f;
            if (p_lstPLList != null && p_lstPLList.Count > 0)
            {
                double[] dblValueArr = null;
                LineItem objLineItem;
                BarItem objBarItem;
                PieItem objPieItem;
                double dblTotalValue,dblPercent;
                Color clrColor;
                double[] dblTempValueArr;
                NumberFormatInfo objFormatInfo = new System.Globalization.NumberFormatInfo();
                switch (p_intChartType)
                {
                    case 1:
                        objLineItem = null;
                        objGhPane.Legend.IsVisible = true;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objLineItem = objGhPane.AddCurve(objPL.m_strLineDesc, null,
                                dblValueArr, objPL.m_clrColor, SymbolType.Diamond);
                            objLineItem.Line.Width = 1.5f;
                            objLineItem.Symbol.Fill = new Fill(Color.Red);
                            objLineItem.Symbol.Size = 7.0f;
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    case 2:
                        objBarItem = null;
                        foreach (clsNewPlanarLine objPL in p_lstPLList)
                        {
                            dblValueArr = objPL.m_lstValue.ToArray();
                            if (dblValueArr == null || dblValueArr.Length == 0)
                            {
                                break;
                            }
                            objBarItem = objGhPane.AddBar(objPL.m_strLineDesc, null, dblValueArr, objPL.m_clrColor);
                            objBarItem.Bar.Fill = new Fill(objPL.m_clrColor,Color.White,objPL.m_clrColor);
                        }
                        if (p_lstPLList[0].m_lstDesValue != null)
                            objGhPane.XAxis.Scale.TextLabels = p_lstPLList[0].m_lstDesValue.ToArray();
                        break;
                    // The pie is built from the first series only, which is the single area series
                    // made by m_mthChangeReportByAddress.
                    case 3:
                        objPieItem = null;
                        dblTotalValue = 0;
                        dblPercent = 0;
                        // Totals are summed first so each slice can be converted into its share of
                        // the whole.
                        dblTempValueArr = p_lstPLList[0].m_lstValue.ToArray();
                        for (int i = 0; i < dblTempValueArr.Length; i++)
                        {
                            dblTotalValue += dblTempValueArr[i];
                        }
                        objFormatInfo.PercentDecimalDigits = 2;
                        for (int i = 0; i < dblTempValueArr.Length; i++)
                        {
                            clrColor = this.m_colGetColor();
                            // Each slice is the area's percentage of the total; for example totals
                            // 3 and 1 give 75 and 25. A zero total gives NaN for every slice.
                            dblPercent = Convert.ToDouble(dblTempValueArr[i] * 100 / dblTotalValue, objFormatInfo);
                            objPieItem = objGhPane.AddPieSlice(dblPercent, clrColor, Color.White, 45f, 0, p_lstPLList[0].m_lstDesValue[i]);
                        }
                        break;
                }
            }
            objGhPane.Fill = new Fill(Color.White, Color.FromArgb(255, Color.ForestGreen), 45f);
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        /// <summary>
        /// Replaces the control's pane with a new one of the same rectangle and applies the shared
        /// titles, fonts, grid, auto scales, legend position and chart background, returning it for
        /// the caller to add curves.
        /// </summary>
        internal GraphPane m_ghpInitChartPane(ZedGraphControl p_zedGraph, clsPlanarTitle p_objTitle, clsPlanarTitle p_objXTitle,
            clsPlanarTitle p_objYTitle)
        {
            GraphPane objGhPane = p_zedGraph.GraphPane;
            // A brand-new pane drops every setting from the last draw, such as the comparison
            // chart's text Y axis and horizontal bar base, which would otherwise carry into the
            // next report.
            objGhPane = new GraphPane(objGhPane.Rect, objGhPane.Title.Text, objGhPane.XAxis.Title.Text, objGhPane.YAxis.Title.Text);//每次都重新初始化GraphPane
            // The control must point at the new pane before AxisChange and Refresh, which work on
            // the control's current pane.
            p_zedGraph.GraphPane = objGhPane;
            //清除上次ZedGraph显示的信息
            objGhPane.CurveList.Clear();
            // Clearing the curve and graph-object lists keeps the pane empty even if the
            // constructor ever adds items to it.
            objGhPane.GraphObjList.Clear();
            //标题
            objGhPane.Title.Text = p_objTitle.m_strText;
            // The font colour, family and size are copied from the clsPlanarTitle objects, so
            // changing those fields changes every later chart.
            objGhPane.Title.FontSpec.FontColor = p_objTitle.m_clrColor;
            objGhPane.Title.FontSpec.Family = p_objTitle.m_fntFont.FontFamily.Name;
            objGhPane.Title.FontSpec.IsBold = true;
            objGhPane.Title.FontSpec.Size = p_objTitle.m_fntFont.Size;
            //横坐标
            objGhPane.XAxis.Title.Text = p_objXTitle.m_strText;
            objGhPane.XAxis.Title.FontSpec.FontColor = p_objXTitle.m_clrColor;
            objGhPane.XAxis.Title.FontSpec.Family = p_objXTitle.m_fntFont.FontFamily.Name;
            objGhPane.XAxis.Title.FontSpec.Size = p_objXTitle.m_fntFont.Size;
            objGhPane.XAxis.Title.FontSpec.IsBold = false;
            //纵坐标
            objGhPane.YAxis.Title.Text = p_objYTitle.m_strText;
            objGhPane.YAxis.Title.FontSpec.FontColor = p_objYTitle.m_clrColor;
            objGhPane.YAxis.Title.FontSpec.Family = p_objYTitle.m_fntFont.FontFamily.Name;
            objGhPane.YAxis.Title.FontSpec.Size = p_objYTitle.m_fntFont.Size;
            objGhPane.YAxis.Title.FontSpec.IsBold = false;
            //自适应范围
            objGhPane.XAxis.Scale.MinAuto = true;
            // All four bounds are automatic, so the next AxisChange sets the ranges from the data
            // alone.
            objGhPane.XAxis.Scale.MaxAuto = true;
            objGhPane.YAxis.Scale.MinAuto = true;
            objGhPane.YAxis.Scale.MaxAuto = true;
            //显示网格
            objGhPane.XAxis.MinorGrid.IsVisible = true;
            objGhPane.YAxis.MinorGrid.IsVisible = true;
            //图例位置
            objGhPane.Legend.Position = LegendPos.Top;
            //背景
            objGhPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90f);
            // The returned pane is the one now held by the control, so changes made by the caller
            // show up on the next refresh.
            return objGhPane;
        }
        #endregion
    }
}
