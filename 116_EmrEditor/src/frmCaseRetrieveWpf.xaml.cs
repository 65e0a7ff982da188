/*
 * Provides the case retrieval window. It builds a tree of searchable fields, lets the user attach
 * comparison conditions to tree nodes, turns those conditions into one SQL select, and lists the
 * matching admission rows in a grid. The tree has three kinds of root: patient base-information
 * nodes, record content nodes, and case-template directories whose case nodes load their
 * paragraphs and text blocks when first selected. Each condition is kept both in dicConditions,
 * keyed by its tree node, and in the txtConditions list. buildSql reads dicConditions together
 * with the cached table aliases in dicTables, and the query then runs off the UI thread. From a
 * result row the user can open other forms, and the chosen result columns are saved to a local
 * file that is read back in the constructor.
 */
#region 引用名字空间

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
using jalmeDor.Emr.EditorTool;
using jalmeDor.Emr.Nurse.TempChart.Gui;
using jalmeDor.Pub.CustomForm.Gui;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.TempCharTool.Gui;
using MessageBox = System.Windows.MessageBox;
using jalmeDor.Pub.Utility;
using Emr.EditorSet.Gui;
using Emr.EditorToolValueObject;
using EmrControl;
using enmDeptAttributeType = EmrControl.enmDeptAttributeType;
using enumParagraphType = Emr.EditorToolValueObject.enumParagraphType;
using clsCaseElementItemVO = Emr.EditorToolValueObject.clsCaseElementItemVO;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Elements;
using Emr.EditorValueObject;

#endregion

namespace Emr.Editor
{
    /// <summary>
    /// frmCaseRetrieve_wpf.xaml 的交互逻辑
    /// </summary>
    public partial class frmCaseRetrieveWpf
    {
        /// <summary>
        /// Holds the result-column visibility settings. The column header context menu uses this
        /// object as its DataContext, so the menu check marks and the eight column flags stay in
        /// step.
        /// </summary>
        public static readonly DependencyProperty m_objCaseRetrieveResultSettingProperty =
            DependencyProperty.Register("m_objCaseRetrieveResultSetting", typeof (clsCaseRetrieveResultSetting),
                typeof (frmCaseRetrieve));

        /// <summary>
        ///     病历检索类
        /// </summary>
        private cls_DclEmrCaseDomain objEmrCaseDclDomain = new cls_DclEmrCaseDomain();

        /// <summary>
        /// The admission register table, aliased "re" to match strMain. It is the Parent of every
        /// table seeded into dicTables and of every table that buildSql adds later.
        /// </summary>
        private Table tbRegister;

        /// <summary>
        /// Popup that hosts m_mnuCase. It opens on a right-click in the result grid and closes when
        /// the window is activated, when the list raises its close event, or one second after the
        /// mouse leaves it.
        /// </summary>
        private Popup objMenu;
        /// <summary>
        /// Case list shown inside objMenu. Its flags are set in the constructor before it becomes
        /// the popup's child.
        /// </summary>
        private uctrlCaseList1 m_mnuCase;

        /// <summary>
        /// One-shot close timer for objMenu. objMenu_MouseLeave creates a new one each time, and
        /// objMenu_MouseEnter stops it and clears the reference.
        /// </summary>
        public DispatcherTimer timer = null;

        /// <summary>
        /// Pack URIs for node icons. Most nodes use FOLDER_ICON; paragraph and block nodes built
        /// from template XAML use TAG_ICON and EDITABLE_ICON.
        /// </summary>
        private string FOLDER_ICON = "/Emr.EditorTool;component/Images/1.jpg";
        private string TAG_ICON = "/Emr.EditorTool;component/Images/2.jpg";
        private string EDITABLE_ICON = "/Emr.EditorTool;component/Images/3.jpg";

        /// <summary>
        /// objCaseRecordNodeTemp is built in m_mthShowTree. objCaseRecordNode stays null until
        /// m_mthSetCaseListByParentNodeId meets its first template of type "2"; that template then
        /// reuses the temp node, and later type "2" templates are skipped.
        /// </summary>
        private cls_PropertyNodeItem objCaseRecordNodeTemp = null;
        private cls_PropertyNodeItem objCaseRecordNode = null;

        /// <summary>
        ///     获是否是 浙江省设置
        /// </summary>
        public bool m_blnIsZheJiang
        {
            // Reads the parameter again on every access, so a change to the parameter is seen
            // without reopening the window.
            get
            {
                // Any exception while reading the parameter leaves this false, so a lookup failure
                // behaves like the parameter being unset.
                var blnIsChuZhou = false;
                try
                {
                    // True only when system parameter "9696" for the current hjalriria id is
                    // exactly the string "1".
                    if ("1" ==
                        clsGlobalParameterSettingTool.s_strGetSysParameterValue("9696",
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                        blnIsChuZhou = true;
                }
                catch
                {
                }
                return blnIsChuZhou;
            }
        }


        /// <summary>
        /// CLR wrapper over the dependency property. Code in this class reads and writes the
        /// settings through it.
        /// </summary>
        public clsCaseRetrieveResultSetting m_objCaseRetrieveResultSetting
        {
            get { return (clsCaseRetrieveResultSetting) GetValue(m_objCaseRetrieveResultSettingProperty); }
            set { SetValue(m_objCaseRetrieveResultSettingProperty, value); }
        }

        #region 查询相关

        /// <summary>
        /// Predicate templates for base-information columns: {0} is the table alias, {1} the column
        /// and {2} the value. Values are placed inside single quotes, so callers pass them through
        /// m_strEscapeSqlValue first.
        /// </summary>
        private const string strCase = " and ({0}.{1} ";
        private const string strCaseEqual = @" and ({0}.{1} ='{2}')";
        private const string strCaseLike = @" and ({0}.{1} like'%{2}%')";
        private const string strCaseStartWith = @" and ({0}.{1} like '{2}%')";
        private const string strCaseEndWith = @" and ({0}.{1} like '%{2}')";

        /// <summary>
        /// Four placeholders: {0} case id, {1} paragraph id, {2} block id, {3} table alias.
        /// </summary>
        private const string strBlock =
            " and ({3}.caseid_vchr='{0}' and {3}.paragraphid_vchr='{1}' and {3}.blockid_vchr='{2}' and {3}.value_vchr ";

        /// <summary>
        /// Block templates name alias "par" directly, because each block subquery in buildSql
        /// aliases its table as par.
        /// </summary>
        private const string strBlockEqual = @" and par.value_vchr='{0}'";
        private const string strBlockLike = @" and par.value_vchr like'%{0}%'";
        private const string strBlockStartWith = @" and par.value_vchr like '{0}%'";
        private const string strBlockEndWith = @" and par.value_vchr like '%{0}'";

        /// <summary>
        /// Opens the WHERE clause of each paragraph or block subquery: {0} alias, {1} case id, {2}
        /// paragraph id. The content and value predicates below are appended after it.
        /// </summary>
        private const string strPara = " {0}.caseid_vchr='{1}' and {0}.paragraphid_vchr='{2}' ";
        /// <summary>
        /// Paragraph content templates. They compare par.content_vchr, while block templates
        /// compare par.value_vchr.
        /// </summary>
        private const string strParaEqual = @" and par.content_vchr='{0}' ";
        private const string strParaLike = @" and par.content_vchr like '%{0}%' ";
        private const string strParaStartWith = @" and par.content_vchr like '{0}%' ";
        private const string strParaEndWith = @" and par.content_vchr like '%{0}' ";

        /// <summary>
        /// The column goes through the database function PARSE_NUMBER before it is compared. {2} is
        /// "&gt;", "=" or "&lt;", and {3} is the quoted value.
        /// </summary>
        private const string strNumber = @" and (PARSE_NUMBER({0}.{1}) {2} '{3}')";
        /// <summary>
        /// The .NET format string and the to_timestamp pattern describe the same layout, so a
        /// DateTime with hour 9 becomes '…-… 9:05:00' and parses back to the same moment.
        /// </summary>
        private const string strDateLT = @" and ({0}.{1} < to_timestamp('{2:yyyy-MM-dd H:mm:ss}','yyyy-mm-dd hh24:mi:ss'))";
        private const string strDateGT = @" and ({0}.{1} > to_timestamp('{2:yyyy-MM-dd H:mm:ss}','yyyy-mm-dd hh24:mi:ss'))";

        /// <summary>
        /// "Equal" on a date means the whole day: a selected date at midnight gives a range from
        /// that midnight to the next midnight, with both ends included by BETWEEN.
        /// </summary>
        private const string strDateEQ =
            @" and ({0}.{1} between to_timestamp('{2:yyyy-MM-dd H:mm:ss}','yyyy-mm-dd hh24:mi:ss') and to_timestamp('{3:yyyy-MM-dd H:mm:ss}','yyyy-mm-dd hh24:mi:ss'))";

        /// <summary>
        /// Wraps the node's search SQL text as a predicate. It has no value placeholder, which is
        /// why bool conditions carry no value.
        /// </summary>
        private const string strBool = @" and ({0}.{1})";

        /// <summary>
        /// Outer query template: {2} is the optional temp_tbl derived table, {0} the extra joined
        /// tables (starting with a comma), {3} the current hjalriria id, {4} the per-table
        /// hjalriria filters, {1} join and value predicates. The (+) outer join on the leave table,
        /// together with the status test, keeps patients who have no leave row. DISTINCT collapses
        /// the duplicate rows that one-to-many joins produce.
        /// </summary>
        private const string strMain = "select distinct re.inpatientid_chr inpatientid,\r\n                re.inpatient_dat   inpatientdate,\r\n                pa.lastname_vchr   firstname,\r\n                pa.sex_chr         sex,\r\n                pa.birth_dat       birth,\r\n                le.outhjalriria_dat outdate,\r\n                re.deptid_chr      deptid,\r\n                re.registerid_chr,\r\n                dpt.deptname_vchr,re.patientid_chr,\r\n                re.areaid_chr\r\n  from t_opr_bih_registerdetail     pa,\r\n       t_opr_bih_register           re,\r\n      -- t_opr_bih_transfer           tr,\r\n       t_opr_bih_leave              le,\r\n       t_bse_deptdesc               dpt\r\n        {2} {0}\r\n where pa.registerid_chr = re.registerid_chr\r\n   and re.pstatus_int > 0\r\n  -- and tr.registerid_chr(+) = re.registerid_chr\r\n   and le.registerid_chr(+) = re.registerid_chr\r\n   and (le.status_int = 1 or le.status_int is null)\r\n   and dpt.deptid_chr = re.deptid_chr\r\n   and pa.hjalririaid_chr = '{3}' \r\n   and re.hjalririaid_chr = '{3}'\r\n  -- and tr.hjalririaid_chr = '{3}'\r\n   and (le.hjalririaid_chr = '{3}' or le.hjalririaid_chr is null)\r\n   and dpt.hjalririaid_chr = '{3}'\r\n   {4}\r\n{1}\r\n   order by inpatientdate";

        /// <summary>
        /// Comparison choices for cmbType, chosen by node type in
        /// m_lstReportList_SelectedItemChanged. SelectedIndex is set to 0 there, so the first entry
        /// of each list is the default comparison.
        /// </summary>
        private readonly List<CompareType> lstTypeDate = new List<CompareType>
        {
            CompareType.等于,
            CompareType.之前,
            CompareType.之后
        };

        /// <summary>
        /// Diagnosis conditions only offer equality. buildSql does not read CompareType for them.
        /// </summary>
        private readonly List<CompareType> lstTypeDiagnosis = new List<CompareType>
        {
            CompareType.等于
        };

        /// <summary>
        /// Numeric nodes (int and float). buildSql maps these three to "&gt;", "=" and "&lt;".
        /// </summary>
        private readonly List<CompareType> lstTypeNumber = new List<CompareType>
        {
            CompareType.大于,
            CompareType.等于,
            CompareType.小于
        };

        /// <summary>
        /// String nodes, record paragraphs and text blocks. buildSql's string and content switches
        /// handle exactly these four comparisons.
        /// </summary>
        private readonly List<CompareType> lstTypeofString = new List<CompareType>
        {
            CompareType.包含,
            CompareType.等于,
            CompareType.开始是,
            CompareType.结尾是
        };

        /// <summary>
        /// Lowercase table name mapped to Table. It is seeded in the constructor, and buildSql adds
        /// entries for tables it has not met; those entries stay for the window's lifetime, so a
        /// table keeps its generated alias across searches.
        /// </summary>
        private readonly Dictionary<string, Table> dicTables = new Dictionary<string, Table>();
        /// <summary>
        /// Conditions grouped by the tree node they were added on. Each Condition here is also an
        /// item in txtConditions: adding, deleting and clearing update both places, and buildSql
        /// reads only this dictionary.
        /// </summary>
        private readonly Dictionary<cls_PropertyNodeItem, List<Condition>> dicConditions = new Dictionary<cls_PropertyNodeItem, List<Condition>>();

        /// <summary>
        /// Suffix for generated aliases, so aliases run "tbl1", "tbl2" and so on. It only increases
        /// after the constructor resets it.
        /// </summary>
        private int iTableCounter = 1;


        #endregion

        /// <summary>
        /// itemList is the ItemsSource of the field tree m_lstReportList. itemListCaseTree also
        /// receives every case node that the template methods create.
        /// </summary>
        private ObservableCollection<cls_PropertyNodeItem> itemList = new ObservableCollection<cls_PropertyNodeItem>();
        private ObservableCollection<cls_PropertyNodeItem> itemListCaseTree = new ObservableCollection<cls_PropertyNodeItem>();
        /// <summary>
        /// 所有模板
        /// </summary>
        private List<clsEmrCaseVO> p_lstAllCases = new List<clsEmrCaseVO>();
        /// <summary>
        /// Filled by m_lngGetALLCases in the constructor. m_mthShowTree builds the record content
        /// roots from the first array and the patient base-information root from the second.
        /// </summary>
        private clsEmrCaseNodeVO[] p_lstAllContentNodes = null;
        private clsEmrCaseNodeVO[] p_lstBseNodes = null;
        /// <summary>
        /// p_dtbDept holds the departments shown in cmb_PatientInfo and is filled by m_GetDtep.
        /// </summary>
        private DataTable p_dtbCases = new DataTable();
        private DataTable p_dtbDept = new DataTable();

        //历史数据库
        private DataTable dtbCaseHistoryTab = null;

        /// <summary>
        /// Supplies the list of history paragraph and block tables that buildSql also searches.
        /// </summary>
        private cls_DclCaseHistoryTabDomain objHistoryTabDomain = new cls_DclCaseHistoryTabDomain();

        /// <summary>
        /// The order matters: the node arrays must be loaded and dicTables seeded before
        /// m_mthShowTree builds the tree, and m_mnuCase must be configured before it becomes the
        /// popup's child. Saved column settings are applied last, after InitializeComponent has
        /// created the columns.
        /// </summary>
        public frmCaseRetrieveWpf()
        {
            InitializeComponent();
            long lng;
            // Uses an empty employee id when no employee is logged in, instead of dereferencing
            // null.
            var strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee == null
                ? ""
                : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // Fills the case list and both node arrays that m_mthShowTree reads.
            lng = objEmrCaseDclDomain.m_lngGetALLCases(strEmpID, out p_lstAllCases, out p_lstAllContentNodes,
                out p_lstBseNodes);
            tbRegister = new Table { TableName = "t_opr_bih_register", Alias = "re" };
            // Keys are lowercase because buildSql looks tables up with the node's table name
            // lowercased. Every seeded table hangs off tbRegister.
            dicTables["inhjalririamainrecord_content"] = new Table
            {
                TableName = "inhjalririamainrecord_content",
                Alias = "ihmc",
                Parent = tbRegister
            };
            dicTables["ihmainrecord_otherdiagnosis"] = new Table
            {
                TableName = "ihmainrecord_otherdiagnosis",
                Alias = "oth",
                Parent = tbRegister
            };
            dicTables["inhjalririamainrecord_operation"] = new Table
            {
                TableName = "inhjalririamainrecord_operation",
                Alias = "opr",
                Parent = tbRegister
            };
            dicTables["inhjalririamainrecord_baby"] = new Table
            {
                TableName = "inhjalririamainrecord_baby",
                Alias = "bab",
                Parent = tbRegister
            };
            dicTables["ihmainrecord_chemotherapy"] = new Table
            {
                TableName = "ihmainrecord_chemotherapy",
                Alias = "che",
                Parent = tbRegister
            };
            // Block data is joined through its WhereFormat, which uses the (+) outer-join form
            // against the register table.
            dicTables["t_emr_case_block_data"] = new Table
            {
                TableName = "t_emr_case_block_data",
                Alias = "blo",
                Parent = tbRegister,
                WhereFormat = "{0}.registerid_chr(+) = {1}.registerid_chr"
            };
            // Paragraph and diagnosis tables get an empty WhereFormat. Paragraph data is reached
            // through temp_tbl subqueries, and diagnosis predicates in buildSql carry their own
            // diag.registerid_chr = re.registerid_chr join.
            dicTables["t_emr_case_paragraph_data"] = new Table
            {
                TableName = "t_emr_case_paragraph_data",
                Alias = "par",
                Parent = tbRegister,
                WhereFormat = string.Empty
            };
            dicTables["t_emr_case_diagnosis"] = new Table
            {
                TableName = "t_emr_case_diagnosis",
                Alias = "diag",
                Parent = tbRegister,
                WhereFormat = string.Empty
            };
            // Restarts generated aliases at "tbl1" for this window.
            iTableCounter = 1;
            // Fills the department combo box first, so cmb_PatientInfo already has items when the
            // rest of the window is set up.
            m_GetDtep();
            m_mthShowTree();
            // StaysOpen keeps the popup open when focus moves away; it is closed explicitly
            // instead. Placement at the mouse point with offsets of -5 puts the popup just under
            // the cursor, so MouseLeave fires only after the pointer has actually left it.
            objMenu = new Popup { IsOpen = false };
            objMenu.MouseLeftButtonDown += objMenu_MouseLeftButtonDown;
            objMenu.StaysOpen = true;
            objMenu.Placement = PlacementMode.MousePoint;
            objMenu.HorizontalOffset = -5;
            objMenu.VerticalOffset = -5;
            objMenu.MouseEnter += objMenu_MouseEnter;
            objMenu.MouseLeave += objMenu_MouseLeave;
            m_mnuCase = new uctrlCaseList1();
            m_mnuCase.evtSelectChanged += m_mnuCase_evtSelectChanged;
            // The list is set to show only confirmed, per-department case templates, without
            // paragraphs, blocks or individual course records.
            m_mnuCase.m_blnLoadAllCase = false; //不加载全部病历
            m_mnuCase.m_blnShowCaseRecordNode = false; //是否逐条显示病程
            m_mnuCase.m_blnShowParagraphAndBlock = false; //不显示段落和文本块
            m_mnuCase.m_blnShowUnconfirmCase = false; //不显示未确认病历
            m_mnuCase.ctrlClose += m_mnuCase_Close;
            // A WPF element can have only one parent, so any existing parent's content is cleared
            // before the list becomes the popup's Child.
            UserControl c = m_mnuCase;
            DependencyObject ds = c.Parent;
            if (ds != null)
            {
                ds.SetValue(ContentPresenter.ContentProperty, null);
            }
            objMenu.Child = m_mnuCase;

            // m_mthLoadSetting returns false when the file is missing or unreadable. In that case
            // all eight columns are made visible by default.
            if (!m_mthLoadSetting())
            {
                m_objCaseRetrieveResultSetting = new clsCaseRetrieveResultSetting
                {
                    blnBIRTH = true,
                    blnDEPTNAME_VCHR = true,
                    blnFIRSTNAME = true,
                    blnINPATIENTDATE = true,
                    blnInpatientid = true,
                    blnOUTDATE = true,
                    blnREGISTERID_CHR = true,
                    blnSEX = true
                };
                // When settings were loaded, m_mthLoadSetting has already bound this menu; on the
                // default path it has to be bound here.
                var menu = (ContextMenu) m_dgvReportDetails.Resources["DataGridColumnHeaderContextMenu"];
                menu.DataContext = m_objCaseRetrieveResultSetting;
            }
            else
            {
                // Columns are visible by default from XAML, so only the columns whose flag is
                // false are collapsed.
                if (!m_objCaseRetrieveResultSetting.blnInpatientid)
                    colINPATIENTID.Visibility = Visibility.Collapsed;
                if (!m_objCaseRetrieveResultSetting.blnFIRSTNAME)
                    colFIRSTNAME.Visibility = Visibility.Collapsed;

                if (!m_objCaseRetrieveResultSetting.blnSEX)
                    colSEX.Visibility = Visibility.Collapsed;

                if (!m_objCaseRetrieveResultSetting.blnBIRTH)
                    colBIRTH.Visibility = Visibility.Collapsed;

                if (!m_objCaseRetrieveResultSetting.blnINPATIENTDATE)
                    colINPATIENTDATE.Visibility = Visibility.Collapsed;

                if (!m_objCaseRetrieveResultSetting.blnDEPTNAME_VCHR)
                    colDEPTNAME_VCHR.Visibility = Visibility.Collapsed;
                if (!m_objCaseRetrieveResultSetting.blnOUTDATE)
                    colOUTDATE.Visibility = Visibility.Collapsed;
                if (!m_objCaseRetrieveResultSetting.blnREGISTERID_CHR)
                    colREGISTERID_CHR.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Starts a one-second countdown; timer_Tick then closes the popup unless
        /// objMenu_MouseEnter stops it first. Each leave creates a new timer and overwrites the
        /// reference.
        /// </summary>
        private void objMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            timer.Tick += timer_Tick;
            timer.IsEnabled = true;
            timer.Start();
        }

        /// <summary>
        /// Returning into the popup cancels the pending close.
        /// </summary>
        private void objMenu_MouseEnter(object sender, MouseEventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
        }

        public void m_mthShow()
        {
        }

        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
        }

        /// <summary>
        /// 窗体展示的时候 将 数据加载进去
        /// </summary>
        private void m_mthShowTree()
        {
            // Builds the "病人基本信息" root from p_lstBseNodes, three levels deep: parents have a blank
            // parent id, and each lower level is matched by parent id equal to the node id above.
            // Nodes nested deeper than level three are not placed in the tree. Enumerable.Where
            // never returns null, so the null checks below always pass.
            if (p_lstBseNodes != null && p_lstBseNodes.Length != 0)
            {
                // The Name "S19" makes m_lstReportList_SelectedItemChanged treat this node as a
                // container; it then disables adding conditions on it.
                var model = new cls_PropertyNodeItem
                {
                    DisplayName = "病人基本信息",
                    Name = "S19",
                    FormName = "frmInHjalririaMainRecord",
                    Icon = FOLDER_ICON,
                    int_Level = 0
                };
                itemList.Add(model);
                // Blank or whitespace parent id marks a first-level node. Each of them becomes a
                // child of the root with int_Level 1.
                var bseTreeParentarr = p_lstBseNodes
                    .Where(n => string.IsNullOrWhiteSpace(n.m_emr_f_nodeid_int));
                if (bseTreeParentarr != null)
                {
                    foreach (var clsBseTreeParent in bseTreeParentarr)
                    {
                        var modelParent = new cls_PropertyNodeItem
                        {
                            DisplayName = clsBseTreeParent.m_emr_nodename_var,
                            Name = clsBseTreeParent.m_emr_nodeid_int,
                            NodeType = clsBseTreeParent.m_emr_nodetype_var,
                            emrMainConnetCase = clsBseTreeParent,
                            Icon = FOLDER_ICON,
                            int_Level = 1
                        };
                        model.Children.Add(modelParent);
                        // Every level rescans the whole array, so the cost grows with the node
                        // count times the number of parents.
                        var bseTreeChildarr = p_lstBseNodes.Where(s => s.m_emr_f_nodeid_int == clsBseTreeParent.m_emr_nodeid_int);
                        if (bseTreeChildarr != null)
                        {
                            foreach (var clsBseTreeChild in bseTreeChildarr)
                            {
                                var modelChild = new cls_PropertyNodeItem
                                {
                                    DisplayName = clsBseTreeChild.m_emr_nodename_var,
                                    Name = clsBseTreeChild.m_emr_nodeid_int,
                                    NodeType = clsBseTreeChild.m_emr_nodetype_var,
                                    emrMainConnetCase = clsBseTreeChild,
                                    Icon = FOLDER_ICON,
                                    int_Level = 2
                                };
                                modelParent.Children.Add(modelChild);
                                var bseTreeChildarr1 = p_lstBseNodes.Where(t => t.m_emr_f_nodeid_int == clsBseTreeChild.m_emr_nodeid_int);
                                if (bseTreeChildarr != null)
                                {
                                    foreach (var cls in bseTreeChildarr1)
                                    {
                                        var modelChild1 = new cls_PropertyNodeItem
                                        {
                                            DisplayName = cls.m_emr_nodename_var,
                                            Name = cls.m_emr_nodeid_int,
                                            NodeType = cls.m_emr_nodetype_var,
                                            emrMainConnetCase = cls,
                                            Icon = FOLDER_ICON,
                                            int_Level = 3
                                        };
                                        modelChild.Children.Add(modelChild1);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Placeholder course-record node. Its DisplayName and emrCase are overwritten by the
            // first type "2" template in m_mthSetCaseListByParentNodeId.
            objCaseRecordNodeTemp = new cls_PropertyNodeItem
            {
                   DisplayName = "病程记录",
                   Name = "strCaseID",
                   Icon = FOLDER_ICON,
                   m_enmNodeType = enmNodeType.Case,
                   int_Level = 0
            };
            // TreeCase collects the record content roots and goes into itemList. TreeCaseQuery has
            // the same caption but is added only to itemListCaseTree.
            var TreeCase = new cls_PropertyNodeItem
            {
                DisplayName = "查询条件",
                Name = "S19",
                FormName = "frmInHjalririaMainRecord",
                Icon = FOLDER_ICON,
                int_Level = 0
            };

            var TreeCaseQuery = new cls_PropertyNodeItem
            {
                DisplayName = "查询条件",
                Name = "S19",
                FormName = "frmInHjalririaMainRecord",
                Icon = FOLDER_ICON,
                int_Level = 0
            };

            itemListCaseTree.Add(TreeCaseQuery);
            //初始化Node
            if (p_lstAllContentNodes != null && p_lstAllContentNodes.Count() != 0)
            {
                // Builds three levels from p_lstAllContentNodes with nested full scans. A node is
                // a root when its parent id is null or blank, and children match when their
                // trimmed parent id equals the trimmed id above. f_nodename stores the parent's
                // display name on each child.
                for (var i = 0; i < p_lstAllContentNodes.Count(); i++)
                {
                    if (p_lstAllContentNodes[i].m_emr_f_nodeid_int == null ||
                        p_lstAllContentNodes[i].m_emr_f_nodeid_int.Trim() == "")
                    {
                        var modelCaseRootNode = new cls_PropertyNodeItem
                        {
                            DisplayName = p_lstAllContentNodes[i].m_emr_nodename_var,
                            Name = p_lstAllContentNodes[i].m_emr_nodeid_int,
                            NodeType = p_lstAllContentNodes[i].m_emr_nodetype_var,
                            emrMainConnetCase = p_lstAllContentNodes[i],
                            Icon = FOLDER_ICON,
                            int_Level = 1
                        };

                        for (var j = 0; j < p_lstAllContentNodes.Count(); j++)
                        {
                            if (p_lstAllContentNodes[j].m_emr_f_nodeid_int != null &&
                                p_lstAllContentNodes[j].m_emr_f_nodeid_int.ToString().Trim() != "")
                            {
                                if (p_lstAllContentNodes[j].m_emr_f_nodeid_int.Trim().Equals(
                                    p_lstAllContentNodes[i].m_emr_nodeid_int.Trim()))
                                {
                                    var modelCaseParentNode = new cls_PropertyNodeItem();
                                    // The node created on the previous line is replaced here
                                    // straight away; only the initialised instance is used.
                                    modelCaseParentNode = new cls_PropertyNodeItem
                                    {
                                        DisplayName = p_lstAllContentNodes[j].m_emr_nodename_var,
                                        Name = p_lstAllContentNodes[j].m_emr_nodeid_int,
                                        NodeType = p_lstAllContentNodes[j].m_emr_nodetype_var,
                                        emrMainConnetCase = p_lstAllContentNodes[j],
                                        f_nodename = p_lstAllContentNodes[i].m_emr_nodename_var,
                                        Icon = FOLDER_ICON,
                                        int_Level = 2
                                    };
                                    for (var k = 0; k < p_lstAllContentNodes.Count(); k++)
                                    {
                                        if (p_lstAllContentNodes[k].m_emr_f_nodeid_int != null &&
                                            p_lstAllContentNodes[k].m_emr_f_nodeid_int.ToString().Trim() != "")
                                        {
                                            if (p_lstAllContentNodes[k].m_emr_f_nodeid_int.Trim().Equals(
                                                p_lstAllContentNodes[j].m_emr_nodeid_int.Trim()))
                                            {
                                                var modelCaseParentNode1 = new cls_PropertyNodeItem();
                                                modelCaseParentNode1 = new cls_PropertyNodeItem
                                                {
                                                    DisplayName = p_lstAllContentNodes[k].m_emr_nodename_var,
                                                    Name = p_lstAllContentNodes[k].m_emr_nodeid_int,
                                                    NodeType = p_lstAllContentNodes[k].m_emr_nodetype_var,
                                                    f_nodename = p_lstAllContentNodes[j].m_emr_nodename_var,
                                                    emrMainConnetCase = p_lstAllContentNodes[k],
                                                    Icon = FOLDER_ICON,
                                                    int_Level = 3
                                                };
                                                modelCaseParentNode.Children.Add(modelCaseParentNode1);
                                            }
                                        }
                                    }
                                    modelCaseRootNode.Children.Add(modelCaseParentNode);
                                }
                            }
                        }
                        // Each root is added with all its children already attached, so the tree
                        // receives complete subtrees.
                        TreeCase.Children.Add(modelCaseRootNode);
                    }
                }
            }
            // Places the record content root after the base-information root in the bound
            // collection.
            itemList.Add(TreeCase);
            clsCaseNodeVO[] p_lstAllContents = null;
            var strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee == null
                ? ""
                : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // Loads the case directory nodes. The department id list then limits which templates
            // m_mthSetCaseList attaches to them.
            objEmrCaseDclDomain.m_lngGetCaseNode(out p_lstAllContents);
            // m_enmGetDeptTypeF always returns 全部, so the department list comes from
            // m_dtbGetDeptDataByEmp.
            var enmDeptAttributeType = m_enmGetDeptTypeF();
            m_mthSetCaseList(p_lstAllContents, m_mthInitDeptData(enmDeptAttributeType));
            // The tree is bound only after all roots, including the template directories added by
            // m_mthSetCaseList, are in itemList.
            m_lstReportList.ItemsSource = itemList;
        }

        /// <summary>
        /// 获得病历模板的属性.floor(2) 跟范围 
        /// 1或者0 有 2无 3整个科室共享 
        /// </summary>
        /// <returns></returns>
        private enmDeptAttributeType m_enmGetDeptTypeF()
        {
            // Always returns 全部, whatever the employee or the template.
            var enmDeptAttributeTypeTemp = enmDeptAttributeType.全部;
            return enmDeptAttributeTypeTemp;
        }

        /// <summary>
        /// 获得科室 行政区域 或者医生组
        /// </summary>
        /// <param name="m_enmDeptAttributeType"></param>
        /// <returns></returns>
        public string m_mthInitDeptData(enmDeptAttributeType m_enmDeptAttributeType)
        {
            // Chooses a data source by attribute type and returns the deptid_chr values joined by
            // commas. An empty string means no rows or a null table. The current employee is
            // dereferenced directly, so the global employee must be set before this call.
            var retVal = "";
            var strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            var bseDomain = new clsPatientSelectedBaseInfoDomain();
            var dtbCategory = new DataTable();
            if (m_enmDeptAttributeType == enmDeptAttributeType.科室组)
            {
                dtbCategory = bseDomain.m_dtbGetDocGroupInfo(strEmpId);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.行政区域)
            {
                dtbCategory = bseDomain.m_dtbGetAreaByDocID(strEmpId);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.全部)
            {
                dtbCategory = bseDomain.m_dtbGetDeptDataByEmp(strEmpId, true);
            }
            else if (m_enmDeptAttributeType != enmDeptAttributeType.科室除行政区域)
            {
                // Any other type is sent as its enum integer padded to seven digits with zeros, so
                // the value 12 becomes "0000012".
                dtbCategory = bseDomain.m_dtbGetDeptData(((int)m_enmDeptAttributeType).ToString().PadLeft(7, '0'));
            }
            else
            {
                if (!string.IsNullOrEmpty(strEmpId))
                    dtbCategory = bseDomain.m_dtbGetAreaDataByEmp(strEmpId, true);
            }

            if (dtbCategory == null || dtbCategory.Rows.Count == 0)
            {
                return retVal;
            }
            else
            {
                // Each later id is put in front of the result, so rows A, B and C give "C,B,A".
                // m_mthSetCaseList only passes the string on.
                var i = 0;
                foreach (DataRow dRow in dtbCategory.Rows)
                {
                    i += 1;
                    if (i == 1)
                    {
                        retVal = Convert.ToString(dRow["deptid_chr"]);
                    }
                    else
                    {
                        retVal = Convert.ToString(dRow["deptid_chr"]) + "," + retVal; //无所谓前后
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// 通过科室 得到当前treeview的所有node里面 所有的模板 并且将他们赋予node
        /// </summary>
        /// <param name="p_objCaseNodeArr"></param>
        /// <param name="strDeptId"></param>
        private void m_mthSetCaseList(clsCaseNodeVO[] p_objCaseNodeArr, string strDeptId)
        {
            // Loads templates for the department string, keeps the directory nodes that lead to
            // them, and builds a directory subtree for each root node. It then adds root-level
            // templates (parent id "0") as top-level case nodes in itemList.
            cls_PropertyNodeItem objNode;

            clsCaseTemplateVO[] objCaseTempArr;
            // The third argument is false. Templates whose m_strCaseType is "4" are then dropped.
            objEmrCaseDclDomain.m_lngGetCaseTemplate(strDeptId, out objCaseTempArr, false);
            var lstTemp1 = new List<clsCaseTemplateVO>();
            foreach (var it in objCaseTempArr)
            {
                if (it.m_strCaseType != "4")
                {
                    lstTemp1.Add(it);
                }
            }
            objCaseTempArr = lstTemp1.ToArray();

            // Collects each directory node that directly holds a template, plus all of its
            // ancestors, so the tree shows only branches that lead to templates. The IndexOf
            // checks keep each node in the list once.
            var objCaseNodeNeedArr = new List<clsCaseNodeVO>();

            foreach (var objTemp in objCaseTempArr)
            {
                foreach (var objCase in p_objCaseNodeArr)
                {
                    if (objCase.m_strCaseNodeID == objTemp.m_strCaseParentID)
                    {
                        //添加当前节点
                        if (objCaseNodeNeedArr.IndexOf(objCase) < 0)
                        {
                            objCaseNodeNeedArr.Add(objCase);
                        }
                        //添加当前节点的所有父节点
                        FindParentNodeAll(objCase, p_objCaseNodeArr, objCaseNodeNeedArr);
                    }
                }
            }
            // The caller's array is replaced by the pruned list for the rest of this method.
            p_objCaseNodeArr = objCaseNodeNeedArr.ToArray();
            //去除首页的病历模板
            var lstTemp = new List<clsCaseTemplateVO>();
            foreach (var it in objCaseTempArr)
            {
                // Templates with m_intSortID -999 are removed only after pruning, so a directory
                // kept just for such a template still appears, without that template.
                if (it.m_intSortID != -999)
                {
                    lstTemp.Add(it);
                }
            }
            objCaseTempArr = lstTemp.ToArray();


            // Roots are nodes whose parent id is the empty string. Each root gets its own
            // templates, then its child directories through m_mthForeachPropertyNode, and is
            // appended to itemList after the content roots.
            if (p_objCaseNodeArr != null)
            {
                foreach (var item in p_objCaseNodeArr)
                {
                    if (item == null)
                        continue;
                    //只将供病历目录显示的根节点加载到树上
                    if (item.m_strCaseNodeParentID == "")
                    {
                        objNode = new cls_PropertyNodeItem
                        {
                            DisplayName = item.m_strCaseNodeName,
                            NodeId = item.m_strCaseNodeID,
                            m_enmNodeType = enmNodeType.Node,
                            Icon = FOLDER_ICON
                        };
                        //增加病历模版
                        m_mthSetCaseListByParentNodeEditId(objNode, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" :
                            clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objCaseTempArr);
                        //遍历所有结点将符合条件的子结点加载到树上
                        m_mthForeachPropertyNode(p_objCaseNodeArr, objNode, item.m_strCaseNodeID, objCaseTempArr);
                        //TreeView增加结点
                        itemList.Add(objNode);
                    }
                }
            }
            // The array is null when no employee is logged in, and then no top-level case nodes
            // are added.
            var objRootCaseTemplateArr = m_cseRootCaseTemplateArr(objCaseTempArr);
            if (objRootCaseTemplateArr != null)
            {
                if (objRootCaseTemplateArr != null)
                {
                    foreach (var item in objRootCaseTemplateArr)
                    {
                        if (item == null)
                            continue;
                        //只将供病历目录显示的根节点加载到树上
                        if (item.m_strCaseParentID == "0")
                        {
                            // Name "strCaseID" sends selection of these nodes to the lazy
                            // paragraph loading in m_mthShowParagraphAndBlock.
                            objNode = new cls_PropertyNodeItem
                            {
                                DisplayName = item.m_strCaseName,
                                Name = "strCaseID",
                                Icon = FOLDER_ICON,
                                m_enmNodeType = enmNodeType.Case,
                                emrCase = new clsEmrCaseVO {m_strCaseID = item.m_strCaseID, m_strCaseName = item.m_strCaseName}
                            };

                            //TreeView增加结点
                            itemList.Add(objNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通过科室查找到该科室下的根模板
        /// </summary>
        /// <param name="objCaseTempArr">科室因有的模板</param>
        /// <returns></returns>
        private clsCaseTemplateVO[] m_cseRootCaseTemplateArr(clsCaseTemplateVO[] objCaseTempArr)
        {
            // Keeps templates whose parent id is "0" from the given department templates. Returns
            // null, not an empty array, when there is no employee id.
            clsCaseTemplateVO[] objRootCaseTemplateArr = null;

            var empId = clsGlobalValueTool.m_ObjGlobalEmployee == null
                ? ""
                : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            if (string.IsNullOrEmpty(empId)) return objRootCaseTemplateArr;

            var lstCaseTemp = new List<clsCaseTemplateVO>();
            foreach (var c in objCaseTempArr)
            {
                if (c.m_strCaseParentID == "0")
                {
                    lstCaseTemp.Add(c);
                }
            }
            objRootCaseTemplateArr = lstCaseTemp.ToArray();
            return objRootCaseTemplateArr;
        }

        /// <summary>
        /// 查找一个节点的所有父节点
        /// </summary>
        /// <param name="clsCurrentNode">当前节点</param>
        /// <param name="p_objCaseNodeArr">科室下所有病历目录节点</param>
        /// <param name="objCaseNodeList">返回结果集</param>
        private void FindParentNodeAll(clsCaseNodeVO clsCurrentNode, clsCaseNodeVO[] p_objCaseNodeArr,
            List<clsCaseNodeVO> objCaseNodeList)
        {
            // Walks upward: for each node whose id equals the current node's parent id, it adds
            // that node once and recurses from it. The walk stops at a node whose parent id
            // matches no node id.
            foreach (var objNode in p_objCaseNodeArr)
            {
                if (clsCurrentNode.m_strCaseNodeParentID == objNode.m_strCaseNodeID)
                {
                    if (objCaseNodeList.IndexOf(objNode) < 0)
                    {
                        objCaseNodeList.Add(objNode);
                    }
                    //寻找当前节点上的父节点
                    FindParentNodeAll(objNode, p_objCaseNodeArr, objCaseNodeList);
                }
            }
        }

        ///<summary>
        ///增加一个节点下的病历模板
        ///</summary>
        public void m_mthSetCaseListByParentNodeEditId(cls_PropertyNodeItem p_pniCurrentCaseNode,
            string p_emrEmpId, clsCaseTemplateVO[] objCaseTempArr)
        {
            // Attaches as Case children the templates whose parent id equals the node's NodeId.
            // Existing Case children are removed first, so calling this again for the same node
            // rebuilds its case children instead of duplicating them in Children. Each call still
            // appends to itemListCaseTree. A null node or a node without NodeId is left unchanged.
            if (p_pniCurrentCaseNode == null) return;
            var lstPniResult = new ObservableCollection<PropertyNodeItem>();
            clsCaseTemplateVO[] objCaseTempArrTemp = null;
            var lstCase = new List<clsCaseTemplateVO>();
            var curNodeId = p_pniCurrentCaseNode.NodeId;
            if (string.IsNullOrEmpty(curNodeId)) return;
            foreach (var c in objCaseTempArr)
            {
                if (c.m_strCaseParentID == curNodeId)
                {
                    lstCase.Add(c);
                }
            }

            objCaseTempArrTemp = null;

            cls_PropertyNodeItem pniCase = null;

            // Case children are cleared only when this node has templates, so a node without
            // templates keeps any case children it already had.
            if (lstCase != null && lstCase.Count > 0)
            {
                //清除当前病历节点
                m_mthClearNodeByType(enmNodeType.Case, p_pniCurrentCaseNode);
                if (objCaseTempArr != null)
                {
                    foreach (var objCaseTemplate in lstCase)
                    {
                        if (objCaseTemplate == null)
                        {
                            continue;
                        }

                        // emrCase carries the template id and name.
                        // m_lstReportList_SelectedItemChanged later passes it to
                        // m_mthShowParagraphAndBlock.
                        pniCase = new cls_PropertyNodeItem
                        {
                            DisplayName = objCaseTemplate.m_strCaseName,
                            Name = "strCaseID",
                            Icon = FOLDER_ICON,
                            m_enmNodeType = enmNodeType.Case,
                            emrCase = new clsEmrCaseVO {m_strCaseID = objCaseTemplate.m_strCaseID, m_strCaseName = objCaseTemplate.m_strCaseName}
                        };

                        p_pniCurrentCaseNode.Children.Add(pniCase);
                        itemListCaseTree.Add(pniCase);
                    }
                }
            }
        }

        ///<summary>
        ///增加一个节点下的病历模板
        ///</summary>
        public void m_mthSetCaseListByParentNodeId(cls_PropertyNodeItem p_pniCurrentCaseNode, string p_emrEmpId)
        {
            // Fetches the node's templates from the database instead of filtering a passed array,
            // and returns early when the node id or the employee id is empty. Templates of type
            // "2" are folded into one shared course-record node; all other templates become
            // ordinary Case children.
            if (p_pniCurrentCaseNode == null) return;
            var lstPniResult = new ObservableCollection<cls_PropertyNodeItem>();
            clsCaseTemplateVO[] objCaseTempArr;
            clsCaseTemplateVO[] objRootCaseTemplateArr = null;

            var curNodeId = p_pniCurrentCaseNode.NodeId;

            if (string.IsNullOrEmpty(curNodeId)) return;

            if (string.IsNullOrEmpty(p_emrEmpId)) return;
            objEmrCaseDclDomain.m_lngGetCaseTemplate(p_emrEmpId, curNodeId, out objRootCaseTemplateArr);

            cls_PropertyNodeItem pniCase = null;

            if (objRootCaseTemplateArr != null && objRootCaseTemplateArr.Length != 0)
            {
                //清除当前病历节点
                m_mthClearNodeByType(enmNodeType.Case, p_pniCurrentCaseNode);
                if (objRootCaseTemplateArr != null)
                {
                    foreach (var objCaseTemplate in objRootCaseTemplateArr)
                    {
                        if (objCaseTemplate == null)
                        {
                            continue;
                        }
                        pniCase = new cls_PropertyNodeItem
                        {
                            DisplayName = objCaseTemplate.m_strCaseName,
                            Name = "strCaseID",
                            Icon = FOLDER_ICON,
                            m_enmNodeType = enmNodeType.Case,
                            emrCase = new clsEmrCaseVO {m_strCaseID = objCaseTemplate.m_strCaseID, m_strCaseName = objCaseTemplate.m_strCaseName}
                        };

                        //病程类型
                        if (objCaseTemplate.m_strCaseType == "2")
                        {
                            // Only the first type "2" template is attached. After that
                            // objCaseRecordNode is non-null and later type "2" templates are not
                            // added anywhere.
                            if (objCaseRecordNode == null)
                            {
                                objCaseRecordNode = objCaseRecordNodeTemp;
                                objCaseRecordNode.DisplayName = pniCase.DisplayName;
                                objCaseRecordNode.emrCase = pniCase.emrCase;
                                p_pniCurrentCaseNode.Children.Add(objCaseRecordNode);
                                itemListCaseTree.Add(objCaseRecordNode);
                            }
                        }
                        else
                        {
                            p_pniCurrentCaseNode.Children.Add(pniCase);
                            itemListCaseTree.Add(pniCase);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清除PropertyNodeItem节点的指定类型数据
        /// </summary>
        /// <param name="p_enmNodeType">需要清除的类型</param>
        /// <param name="p_pniCurrentNode">需要清除节点数据的节点</param>
        private void m_mthClearNodeByType(enmNodeType p_enmNodeType, cls_PropertyNodeItem p_pniCurrentNode)
        {
            // Counts the matching children first and then removes the first match that many times,
            // so the collection is never changed while it is being enumerated.
            if (p_pniCurrentNode != null && p_pniCurrentNode.Children.Count > 0)
            {
                var iCount =
                    p_pniCurrentNode.Children.Count(p => p.m_enmNodeType == p_enmNodeType);
                if (iCount == 0) return;
                cls_PropertyNodeItem objTempPni = null;
                for (var i = 0; i < iCount; i++)
                {
                    objTempPni =
                        p_pniCurrentNode.Children.Where(p => p.m_enmNodeType == p_enmNodeType)
                            .FirstOrDefault();
                    if (objTempPni == null)
                    {
                        continue;
                    }
                    p_pniCurrentNode.Children.Remove(objTempPni);
                }
            }
        }

        /// <summary>
        /// 通过科室ID将属于该科室的病历模板取得
        /// </summary>
        /// <returns></returns>
        private clsCaseTemplateVO[] m_cseRootCaseTemplateArr()
        {
            // Asks the database for the employee's templates under parent "0". Returns null when
            // there is no employee id.
            clsCaseTemplateVO[] objRootCaseTemplateArr = null;

            var empId = clsGlobalValueTool.m_ObjGlobalEmployee == null
                ? ""
                : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            if (string.IsNullOrEmpty(empId)) return objRootCaseTemplateArr;
            objEmrCaseDclDomain.m_lngGetCaseTemplate(empId, "0", out objRootCaseTemplateArr);
            return objRootCaseTemplateArr;
        }

        /// <summary>
        ///     遍历所有结点将符合条件的子结点加载到树上
        /// </summary>
        /// <param name="p_objCaseNodeArr"></param>
        /// <param name="p_objNodeItem"></param>
        /// <param name="p_strCurrentId"></param>
        /// <param name="objCaseTempArr"></param>
        private void m_mthForeachPropertyNode(clsCaseNodeVO[] p_objCaseNodeArr, cls_PropertyNodeItem p_objNodeItem,
            string p_strCurrentId, clsCaseTemplateVO[] objCaseTempArr)
        {
            // For each child directory of p_strCurrentId it adds the child, re-attaches the
            // parent's templates, attaches the child's templates and recurses. Because
            // m_mthSetCaseListByParentNodeEditId clears and re-adds Case nodes, the parent's
            // templates move to the end after each child is added, so they finish below all child
            // directories.
            if (p_objCaseNodeArr != null && p_objCaseNodeArr.Length != 0)
            {
                foreach (
                    var clsCaseNodeVO in
                        p_objCaseNodeArr.Where(
                            c =>
                                !string.IsNullOrEmpty(c.m_strCaseNodeParentID) &&
                                c.m_strCaseNodeParentID == p_strCurrentId))
                {
                    // Nodes with an empty parent id never match here; those are the roots that
                    // m_mthSetCaseList handles.
                    var pniTemp = new cls_PropertyNodeItem
                    {
                        DisplayName = clsCaseNodeVO.m_strCaseNodeName,
                        NodeId = clsCaseNodeVO.m_strCaseNodeID,
                        m_enmNodeType = enmNodeType.Node,
                        Icon = FOLDER_ICON
                    };

                    p_objNodeItem.Children.Add(pniTemp);
                    //增加病历模版
                    m_mthSetCaseListByParentNodeEditId(p_objNodeItem, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" :
                        clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objCaseTempArr);
                    // Runs before the recursion, so the child's templates are in place before its
                    // own subdirectories are added and move them to the end.
                    m_mthSetCaseListByParentNodeEditId(pniTemp, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" :
                        clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objCaseTempArr);
                    //递归
                    m_mthForeachPropertyNode(p_objCaseNodeArr, pniTemp, clsCaseNodeVO.m_strCaseNodeID, objCaseTempArr);
                }
            }
        }

        ///<summary>
        ///遍历所有结点将符合条件的子结点加载到树上
        ///</summary>
        private void m_mthForeachPropertyNode(clsCaseNodeVO[] p_objCaseNodeArr, cls_PropertyNodeItem p_objNodeItem,
            string p_strCurrentId)
        {
            // Builds the child's whole subtree first and then attaches the child only when
            // m_intNodeType is not 1. A hidden node therefore drops its entire subtree.
            if (p_objCaseNodeArr != null && p_objCaseNodeArr.Length != 0)
            {
                foreach (
                    var clsCaseNodeVO in
                        p_objCaseNodeArr.Where(
                            c =>
                                !string.IsNullOrEmpty(c.m_strCaseNodeParentID) &&
                                c.m_strCaseNodeParentID == p_strCurrentId))
                {
                    var pniTemp = new cls_PropertyNodeItem
                    {
                        DisplayName = clsCaseNodeVO.m_strCaseNodeName,
                        NodeId = clsCaseNodeVO.m_strCaseNodeID,
                        m_enmNodeType = enmNodeType.Node,
                        Icon = FOLDER_ICON
                    };
                    m_mthForeachPropertyNode(p_objCaseNodeArr, pniTemp, clsCaseNodeVO.m_strCaseNodeID);

                    if (clsCaseNodeVO.m_intNodeType != 1) //屏蔽隐藏节点
                        p_objNodeItem.Children.Add(pniTemp);
                }
            }
        }

        ///<summary>
        ///通过病历模板查找当前模板的段落和文本块
        ///</summary>
        ///<param name="p_objCase"></param>
        ///<param name="p_objCaseTemplateNode"></param>
        private void m_mthShowParagraphAndBlock(clsEmrCaseVO p_objCase, cls_PropertyNodeItem p_objCaseTemplateNode)
        {
            // Loads the template's paragraphs and, for each one, its text blocks, and attaches
            // them as Paragraph and Block children of the case node. Names "strParagraphId" and
            // "strBlockId" tell buildSql whether to query paragraph content or block values. Each
            // node's emrCase carries the case, paragraph and block ids that the SQL uses.
            clsEmrCaseVO[] prt_arrParagraph = null;
            clsEmrCaseVO[] prt_arrBlock = null;
            objEmrCaseDclDomain.m_lngGetParagraph(p_objCase.m_strCaseID, out prt_arrParagraph);
            if (prt_arrParagraph != null)
            {
                cls_PropertyNodeItem objNodeItemParagraph, objNodeItemBlock;
                foreach (
                    var clsEmrCaseVO in
                        prt_arrParagraph.Select(tempClsEmrCaseVO => new clsEmrCaseVO
                        {
                            m_strCaseID = p_objCase.m_strCaseID,
                            m_strCaseName = p_objCase.m_strCaseName,
                            m_strParagraphId = tempClsEmrCaseVO.m_strParagraphId,
                            m_strParagraphName = tempClsEmrCaseVO.m_strParagraphName,
                            m_enuParagraphType = tempClsEmrCaseVO.m_enuParagraphType
                        }))
                {
                    objNodeItemParagraph = new cls_PropertyNodeItem
                    {
                        DisplayName = clsEmrCaseVO.m_strParagraphName,
                        NodeId = clsEmrCaseVO.m_strParagraphId,
                        m_enmNodeType = enmNodeType.Paragraph,
                        Name = "strParagraphId", //标识 为段落节点
                        Icon = FOLDER_ICON,
                        emrCase = clsEmrCaseVO
                    };
                    // Diagnosis paragraphs get NodeType "diagnosis" and no block children.
                    // Selecting one shows the ICD-10 picker, and buildSql queries
                    // t_emr_case_diagnosis for it.
                    if (clsEmrCaseVO.m_enuParagraphType == enumParagraphType.Diagnosis)
                    {
                        objNodeItemParagraph.NodeType = "diagnosis";
                    }
                    else
                    {
                        // Block lookup is per paragraph. m_intTextBlockType is copied so that type
                        // 5 blocks show the element drop-down.
                        objEmrCaseDclDomain.m_lngGetBlock(p_objCase.m_strCaseID, clsEmrCaseVO.m_strParagraphId,
                            out prt_arrBlock);
                        if (prt_arrBlock != null)
                        {
                            foreach (
                                var tempClsEmrCaseVO in
                                    prt_arrBlock.Select(tempClsEmrCaseVO => new clsEmrCaseVO
                                    {
                                        m_strCaseID = clsEmrCaseVO.m_strCaseID,
                                        m_strCaseName = clsEmrCaseVO.m_strCaseName,
                                        m_strParagraphId = clsEmrCaseVO.m_strParagraphId,
                                        m_strParagraphName = clsEmrCaseVO.m_strParagraphName,
                                        m_strBlockId = tempClsEmrCaseVO.m_strBlockId,
                                        m_strBlockName = tempClsEmrCaseVO.m_strBlockName,
                                        m_intTextBlockType = tempClsEmrCaseVO.m_intTextBlockType
                                    }))
                            {
                                objNodeItemBlock = new cls_PropertyNodeItem
                                {
                                    DisplayName = tempClsEmrCaseVO.m_strBlockName,
                                    NodeId = tempClsEmrCaseVO.m_strBlockId,
                                    m_enmNodeType = enmNodeType.Block,
                                    Name = "strBlockId", //标识 文本块节点
                                    Icon = FOLDER_ICON,
                                    emrCase = tempClsEmrCaseVO
                                };

                                objNodeItemParagraph.Children.Add(objNodeItemBlock);
                            }
                        }
                    }
                    p_objCaseTemplateNode.Children.Add(objNodeItemParagraph);
                }
            }
        }

        ///<summary>
        ///查找病历模板的段落
        ///</summary>
        ///<param name="p_objCaseTemplate"></param>
        ///<param name="p_objCaseTemplateNode"></param>
        private void m_mthInitParagraphAndTextBlock(clsCaseTemplateVO p_objCaseTemplate,
            cls_PropertyNodeItem p_objCaseTemplateNode)
        {
            // Parses the template XAML into a FlowDocumentExt and rebuilds the node's children
            // from its ParagraphExt and TextBlockExt elements. Any exception during parsing or the
            // walk is logged through clsLogText, and the children built so far remain.
            // p_objCaseTemplateNode.emrCase must be set, because its case id and name are copied
            // into every child.
            if (p_objCaseTemplate == null) return;
            {
                FlowDocumentExt objDocument = null;
                try
                {
                    if (!string.IsNullOrEmpty(p_objCaseTemplate.m_strCaseXaml))
                        objDocument = XamlReader.Parse(p_objCaseTemplate.m_strCaseXaml) as FlowDocumentExt;

                    // When the XAML string is empty, objDocument stays null here and the walk
                    // below goes to the catch block.
                    IEnumerable<ParagraphExt> paras = objDocument.FindChildren<ParagraphExt>();
                    cls_PropertyNodeItem objNodeItemParagraph;
                    if (p_objCaseTemplateNode.Children == null)
                        p_objCaseTemplateNode.Children = new ObservableCollection<cls_PropertyNodeItem>();
                    else p_objCaseTemplateNode.Children.Clear();

                    clsParagraphVo clsParagraphVo = null;
                    foreach (var p in paras)
                    {
                        if (p == null || String.IsNullOrEmpty(p.m_strParagraphId))
                        {
                            continue;
                        }
                        // The paragraph caption comes from a database lookup by id and is empty
                        // when none is found, while m_strParagraphName takes the paragraph's own
                        // text.
                        objEmrCaseDclDomain.m_lngGetParagraph(p.m_strParagraphId, out clsParagraphVo);
                        //得到段落
                        objNodeItemParagraph = new cls_PropertyNodeItem
                        {
                            DisplayName = clsParagraphVo == null ? "" : clsParagraphVo.m_strParagraphName,
                            Name = "strParagraphId",
                            Icon = TAG_ICON,
                            EditIcon = EDITABLE_ICON,
                            int_Level = 1,
                            m_enmNodeType = enmNodeType.Paragraph,
                            NodeType = "string",
                            emrCase = new clsEmrCaseVO
                            {
                                m_strCaseID = p_objCaseTemplateNode.emrCase.m_strCaseID,
                                m_strCaseName = p_objCaseTemplateNode.emrCase.m_strCaseName,
                                m_strParagraphId = p.m_strParagraphId,
                                m_strParagraphName = p.m_strText
                            }
                        };
                        //根据段落找所有的文本块
                        IEnumerable<TextBlockExt> textblocks = p.FindChildren<TextBlockExt>();
                        // The same text block id can occur more than once in a paragraph. Grouping
                        // by id keeps only the first occurrence, so each block becomes one node.
                        textblocks = textblocks.GroupBy(b => b.m_strTextBlockId).Select(b => b.First());
                        if (textblocks != null)
                        {
                            cls_PropertyNodeItem pniItemtemp = null;
                            if (objNodeItemParagraph.Children == null)
                                objNodeItemParagraph.Children = new ObservableCollection<cls_PropertyNodeItem>();
                            else objNodeItemParagraph.Children.Clear();

                            foreach (var tb in textblocks)
                            {
                                if (tb == null || String.IsNullOrEmpty(tb.m_strTextBlockId))
                                {
                                    continue;
                                }
                                pniItemtemp = new cls_PropertyNodeItem
                                {
                                    DisplayName = tb.m_strBlockName == null ? "" : tb.m_strBlockName.Trim(),
                                    Name = "strBlockId",
                                    Icon = TAG_ICON,
                                    EditIcon = EDITABLE_ICON,
                                    int_Level = 2,
                                    m_enmNodeType = enmNodeType.Block,
                                    NodeType = "string",
                                    emrCase =
                                        new clsEmrCaseVO
                                        {
                                            m_strCaseID = p_objCaseTemplateNode.emrCase.m_strCaseID,
                                            m_strCaseName = p_objCaseTemplateNode.emrCase.m_strCaseName,
                                            m_strParagraphId = p.m_strParagraphId,
                                            m_strParagraphName = p.m_strText,
                                            m_strBlockId = tb.m_strTextBlockId,
                                            m_strBlockName = tb.m_strBlockName
                                        }
                                };
                                objNodeItemParagraph.Children.Add(pniItemtemp);
                            }
                        }
                        // A paragraph with no blocks and a blank caption is skipped, so empty
                        // paragraphs do not appear.
                        if (objNodeItemParagraph.Children.Count > 0 ||
                            !string.IsNullOrWhiteSpace(objNodeItemParagraph.DisplayName))
                            p_objCaseTemplateNode.Children.Add(objNodeItemParagraph);
                    }
                }
                catch (Exception e)
                {
                    var logText = new clsLogText();
                    logText.LogError("FlowDocumentExt反序列化异常，" + e.Message);
                }
            }
        }

        /// <summary>
        /// 通过pni来获取条件list
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private List<Condition> m_mthGetConditionInList(cls_PropertyNodeItem obj)
        {
            // Returns null, not an empty list, when the node has no conditions.
            if (dicConditions.ContainsKey(obj))
                return dicConditions[obj];
            return null;
        }

        private void btnAddConditions_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs in order (selection, comparison type, text value, diagnosis, element
            // value), and only the first failure is reported.
            if (m_lstReportList.SelectedItem == null)
            {
                MessageBox.Show("请选择病历类型");
            }
            else
            {
                var pni = m_lstReportList.SelectedItem as cls_PropertyNodeItem;
                if (pni == null) return;
                if (cmbType.Visibility == Visibility.Visible && (cmbType.Text == null || cmbType.Text.Trim() == ""))
                {
                    MessageBox.Show("请选择病历查询类型");
                }
                else if (pni.NodeType == "string" && string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show("请输入查询条件");
                }
                else if (pni.NodeType == "diagnosis" && string.IsNullOrWhiteSpace(txtValue.Text))
                {
                    MessageBox.Show("请选择要查询的诊断");
                }
                else if (pni.m_enmNodeType == enmNodeType.Block && pni.emrCase != null &&
                         pni.emrCase.m_intTextBlockType == 5 && string.IsNullOrWhiteSpace(cmbElement.Text))
                {
                    MessageBox.Show("请输入查询条件");
                }
                else
                {
                    // btnAddConditions.Tag holds the Condition selected in txtConditions, which
                    // puts the form in edit mode. Changes then go to that same object, so it is
                    // already present in dicConditions and txtConditions and is not added again.
                    var cti = btnAddConditions.Tag as Condition;

                    if (cti == null)
                    {
                        cti = new Condition { Node = pni };
                    }

                    // With no comparison selected, an edited condition keeps its previous
                    // CompareType, and a new one keeps the enum default.
                    if (cmbType.SelectedIndex > -1) cti.CompareType = (CompareType)cmbType.SelectedItem;

                    object obj = null;
                    if (cmbType.IsVisible)
                    {
                        if (btnDiagnosis.Visibility == Visibility.Visible)
                        {
                            // btnDiagnosis_Click puts the ICD-10 code in txtValue.Text and the
                            // name in txtValue.Tag. The stored value is the Tag, and the title
                            // shows both.
                            obj = txtValue.Tag;
                            cti.Title = string.Format("{0}-->{1}-->{2}{3}{4}({5})", pni.emrCase.m_strCaseName, pni.emrCase.m_strParagraphName, pni.DisplayName, cmbType.Text, txtValue.Text, txtValue.Tag);
                        }
                        else if (txtValue.IsVisible)
                        {
                            // Text is lowercased and trimmed before it is stored, so buildSql
                            // compares against the lowercase form.
                            obj = txtValue.Text.ToLower().Trim();
                            if (pni.emrCase != null)
                            {
                                cti.Title = string.Format("{0}-->{1}-->{2}{3}{4}", pni.emrCase.m_strCaseName, pni.emrCase.m_strParagraphName, pni.DisplayName, cmbType.Text, txtValue.Text);
                            }
                            else if (pni.emrMainConnetCase != null)
                            {
                                cti.Title = string.Format("病人基本信息-->{0}-->{1}{2}", pni.DisplayName, cmbType.Text, txtValue.Text);
                            }
                        }
                        else if (dtpkTime.IsVisible)
                        {
                            if (!dtpkTime.SelectedDate.HasValue)
                            {
                                MessageBox.Show("请输入查询条件");
                                return;
                            }
                            // The boxed nullable holds a value here, so the stored object's
                            // runtime type is DateTime. buildSql's cast and
                            // txtConditions_SelectionChanged's type check rely on this.
                            obj = dtpkTime.SelectedDate;
                            DateTime time = dtpkTime.SelectedDate.Value;

                            // 之前 and 之后 share the same title format. Which one applies shows only
                            // through cmbType.Text at the end of the title.
                            switch (cti.CompareType)
                            {
                                case CompareType.等于:
                                    cti.Title = string.Format
                                    (
                                        "病人基本信息-->{0}-->{2}{1}"
                                        , pni.DisplayName
                                        , dtpkTime.SelectedDate.Value.ToString("yyyy-MM-dd")
                                        , cmbType.Text
                                    );
                                    break;
                                case CompareType.之前:
                                    cti.Title = string.Format
                                    (
                                        "病人基本信息-->{0}-->在{1}{2}"
                                        , pni.DisplayName
                                        , dtpkTime.SelectedDate.Value.ToString("yyyy-MM-dd")
                                        , cmbType.Text
                                    );

                                    break;
                                case CompareType.之后:
                                    cti.Title = string.Format
                                    (
                                        "病人基本信息-->{0}-->在{1}{2}"
                                        , pni.DisplayName
                                        , dtpkTime.SelectedDate.Value.ToString("yyyy-MM-dd")
                                        , cmbType.Text
                                    );
                                    break;
                            }
                        }
                        else if (cmbElement.IsVisible)
                        {
                            // Element blocks store the drop-down text, lowercased and trimmed, in
                            // the same way as free text.
                            obj = cmbElement.Text.ToLower().Trim();
                            if (pni.emrCase != null)
                            {
                                cti.Title = string.Format("{0}-->{1}-->{2}{3}{4}", pni.emrCase.m_strCaseName, pni.emrCase.m_strParagraphName, pni.DisplayName, cmbType.Text, cmbElement.Text);
                            }
                            else if (pni.emrMainConnetCase != null)
                            {
                                cti.Title = string.Format("病人基本信息-->{0}-->{1}{2}", pni.DisplayName, cmbType.Text, cmbElement.Text);
                            }
                        }
                    }
                    else
                    {
                        // Bool nodes hide cmbType, so they reach this branch. The value stays
                        // null, because strBool needs only the node's search SQL.
                        if (pni.NodeType.ToLower().Equals("bool"))
                            cti.Title = string.Format("病人基本信息-->{0}", pni.DisplayName);
                    }

                    cti.Value = obj;
                    // The Contains checks keep an edited condition from being listed twice. Only
                    // txtValue is cleared; the comparison and the date stay for the next entry.
                    if (!dicConditions.ContainsKey(pni))
                        dicConditions[pni] = new List<Condition>();
                    if (!dicConditions[pni].Contains(cti))
                        dicConditions[pni].Add(cti);
                    if (!txtConditions.Items.Contains(cti))
                        txtConditions.Items.Add(cti);
                    txtValue.Clear();
                }
            }
        }

        private void btnClearConditions_Click(object sender, RoutedEventArgs e)
        {
            // Clears every condition in both stores and the department filter. If the combo box is
            // not already on its first item, selecting index 0 raises
            // cmb_PatientInfo_SelectionChanged, which sets m_DtepId to "" from the "全部" item;
            // either way no department filter applies.
            txtConditions.Items.Clear();
            m_DtepId = null;
            if (cmb_PatientInfo.Items.Count > 0) cmb_PatientInfo.SelectedIndex = 0;
            dtpkTime.Text = null;
            txtValue.Text = null;
            dicConditions.Clear();
        }

        private void m_lstReportList_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Every tree selection starts a new condition: the edit Tag and the list selection are
            // cleared, then the input controls are set up for the node kind. The kinds are
            // base-information field, diagnosis paragraph, element block (type 5), other named
            // field, and container.
            var item = (cls_PropertyNodeItem)((TreeView)sender).SelectedItem;

            btnAddConditions.IsEnabled = true;
            btnAddConditions.Tag = null;
            txtConditions.SelectedItem = null;

            cmbElement.Visibility = Visibility.Hidden;
            cmbType.Visibility = Visibility.Visible;

            txtValue.Visibility = Visibility.Visible;
            txtValue.IsReadOnly = false;
            dtpkTime.IsEnabled = true;
            txtValue.Clear();

            // txtValue spans two grid columns unless the diagnosis branch below narrows it to make
            // room for btnDiagnosis.
            Grid.SetColumnSpan(txtValue, 2);
            btnDiagnosis.Visibility = Visibility.Collapsed;

            // && binds tighter than ||. A base-information node qualifies when its column is
            // non-blank, or when its search SQL is non-blank and its type is bool.
            if (item.emrMainConnetCase != null && ((item.emrMainConnetCase.m_emr_nodecolumn_var != null
                                                    && item.emrMainConnetCase.m_emr_nodecolumn_var.Trim() != ""
                                                    ||
                                                    (item.emrMainConnetCase.m_emr_nodesreachsql_var != null
                                                     &&
                                                     item.emrMainConnetCase.m_emr_nodesreachsql_var.Trim() != "")
                                                    && item.NodeType.Trim().ToLower().Equals("bool"))))
            {
                labConditions.Content = item.DisplayName + "：";
                if (item.NodeType.Trim().ToLower().Equals("int") || item.NodeType.Trim().ToLower().Equals("float"))
                {
                    dtpkTime.Visibility = Visibility.Hidden;
                    txtValue.Visibility = Visibility.Visible;
                    cmbType.ItemsSource = lstTypeNumber;
                    cmbType.SelectedIndex = 0;
                }
                else if (item.NodeType.Trim().ToLower().Equals("date"))
                {
                    dtpkTime.Visibility = Visibility.Visible;
                    txtValue.Visibility = Visibility.Hidden;
                    cmbType.ItemsSource = lstTypeDate;
                    cmbType.SelectedIndex = 0;
                }
                else if (item.NodeType.Trim().ToLower().Equals("string"))
                {
                    dtpkTime.Visibility = Visibility.Hidden;
                    txtValue.Visibility = Visibility.Visible;
                    cmbType.ItemsSource = lstTypeofString;
                    cmbType.SelectedIndex = 0;
                }
                else if (item.NodeType.Trim().ToLower().Equals("bool"))
                {
                    dtpkTime.Visibility = Visibility.Hidden;
                    // Bool conditions take no input: the box shows fixed text and cmbType is
                    // hidden, which btnAddConditions_Click uses to skip the value.
                    txtValue.Text = "条件为真";
                    txtValue.IsReadOnly = true;
                    cmbType.Visibility = Visibility.Hidden;
                }
            }
            else if (item.NodeType == "diagnosis")
            {
                dtpkTime.Visibility = Visibility.Hidden;
                txtValue.Visibility = Visibility.Visible;
                labConditions.Content = item.DisplayName + "：";

                cmbType.ItemsSource = lstTypeDiagnosis;
                cmbType.SelectedIndex = 0;

                btnAddConditions.IsEnabled = true;
                // The value box narrows to one grid column so btnDiagnosis fits beside it.
                Grid.SetColumnSpan(txtValue, 1);

                btnDiagnosis.Visibility = Visibility.Visible;
            }
            else if (item.m_enmNodeType == enmNodeType.Block && item.emrCase != null &&
                     item.emrCase.m_intTextBlockType == 5)
            {
                // Element blocks are matched against a fixed list of items, so the drop-down
                // replaces the text box. Item names pass through frmEditCase.m_strBase64ToString
                // before display.
                cmbElement.Visibility = Visibility.Visible;
                dtpkTime.Visibility = Visibility.Hidden;
                txtValue.Visibility = Visibility.Hidden;
                clsCaseElementItemVO[] objItemArr = null;
                objEmrCaseDclDomain.m_lngGetCaseElementsByBlockId(item.emrCase.m_strBlockId, out objItemArr);
                ObservableCollection<clsCaseElments> obcCaseElements = new ObservableCollection<clsCaseElments>();
                if (objItemArr != null && objItemArr.Length > 0)
                {
                    objItemArr.ToList().ForEach(
                        c =>
                            obcCaseElements.Add(new clsCaseElments
                            {
                                m_strBlockID_VCHR = c.m_strBlockID_VCHR,
                                m_strItemName_VCHR = frmEditCase.m_strBase64ToString(c.m_strItemName_VCHR),
                                m_intEditable = c.m_intISEDITABLE,
                                m_strITEMID_VCHR = c.m_strITEMID_VCHR
                            }
                                ));
                }
                cmbElement.ItemsSource = obcCaseElements;
            }
            else if (item.Name != null && item.Name.Trim() != "" &&
                     !(item.Name.Trim().Equals("strCaseID") || item.Name.Trim().ToLower().Equals("s19")))
            {
                dtpkTime.Visibility = Visibility.Hidden;
                txtValue.Visibility = Visibility.Visible;
                labConditions.Content = item.DisplayName + "：";

                cmbType.ItemsSource = lstTypeofString;
                cmbType.SelectedIndex = 0;
                btnAddConditions.IsEnabled = true;
            }
            else
            {
                // Containers accept no conditions. A case node with no children loads its
                // paragraphs and blocks on first selection, and later selections find them already
                // present.
                btnAddConditions.IsEnabled = false;
                if (item.Children == null || (item.Children != null && item.Children.Count == 0))
                {
                    if (objEmrCaseDclDomain == null) objEmrCaseDclDomain = new cls_DclEmrCaseDomain();

                    if (item.m_enmNodeType == enmNodeType.Case)
                    {
                        m_mthShowParagraphAndBlock(item.emrCase, item);
                    }
                    else if (item.m_enmNodeType == enmNodeType.Node)
                    {
                    }
                }
            }

            txtConditions.SelectedItem = null;
        }

        /// <summary>
        /// 转义拼入SQL字符串常量的值
        /// </summary>
        private static string m_strEscapeSqlValue(object value)
        {
            // Doubles every single quote so the value stays inside the quoted SQL literal: a'b
            // becomes a''b. Null becomes an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Builds the search SQL from dicConditions in three parts. Diagnosis nodes produce OR
        /// groups, paragraph and block nodes produce union subqueries collected into temp_tbl, and
        /// base-information nodes produce joined tables with value predicates. It then adds history
        /// tables, table joins, hjalriria filters and the department filter, and fills strMain.
        /// txtConditions must reflect dicConditions, because only its count is checked.
        /// </summary>
        private string buildSql()
        {
            // With no listed conditions it returns an empty string, and btnSreach_Click still
            // passes that to loadSerachResult.
            if (txtConditions.Items.Count == 0) return string.Empty;

            // Tables in the order they are first needed. This order sets both the extra FROM
            // entries and the join predicates inserted into sbQuery.
            List<Table> lstNeedTable = new List<Table>();

            #region init

            Table tb = null;

            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbDiagnosis = new StringBuilder();
            StringBuilder sbPara = new StringBuilder();
            StringBuilder sbBlock = new StringBuilder();
            StringBuilder sbOtherConditions = new StringBuilder();
            Dictionary<cls_PropertyNodeItem, string> dicConditionWhere = new Dictionary<cls_PropertyNodeItem, string>();

            foreach (var item in dicConditions)
            {
                if (item.Value == null)
                {
                }
                else if (item.Key.emrCase != null)
                {
                    // One parenthesized group per diagnosis node, with one OR branch per
                    // condition. Each branch joins diag to re and matches case, paragraph and
                    // diagnosis id. Because AND binds tighter than OR, two conditions give " and (
                    // A1 and … or A2 and … ) ".
                    if (item.Key.NodeType == "diagnosis")
                    {
                        if (!lstNeedTable.Contains(dicTables["t_emr_case_diagnosis"]))
                            lstNeedTable.Add(dicTables["t_emr_case_diagnosis"]);

                        sbOtherConditions.Append(" and ");
                        sbOtherConditions.Append(" ( ");

                        int i = 0;
                        foreach (var v in item.Value)
                        {
                            if (v == null || v.Node == null)
                            {
                            }
                            else
                            {
                                if (i++ > 0) sbOtherConditions.Append(" or ");
                                sbOtherConditions.AppendLine
                                    (" diag.caseid_vchr = '" + item.Key.emrCase.m_strCaseID + "'" 
                                    + " and diag.registerid_chr = " + "re.registerid_chr"
                                    + " and diag.paragraphid_vchr = '" + item.Key.emrCase.m_strParagraphId + "'"
                                    + " and diag.diagnosisid_vchr = '" + m_strEscapeSqlValue(v.Value) + "'");
                            }
                        }

                        sbOtherConditions.Append(" ) ");
                    }
                    else
                    {
                        //查询病历里面的
                        string strTempSqlwhere = string.Empty;

                        //分段落
                        string strTempParawhere = string.Format(strPara, "par", item.Key.emrCase.m_strCaseID,
                            item.Key.emrCase.m_strParagraphId);

                        // Each paragraph or block node becomes one subquery whose WHERE holds the
                        // paragraph key, the block id for block nodes, and one predicate per
                        // condition. All conditions of a node therefore have to match on the same
                        // row.
                        if (item.Key.Name.Equals("strBlockId"))
                            strTempParawhere += string.Format(" and par.blockid_vchr='{0}' ",
                                item.Key.emrCase.m_strBlockId);


                        foreach (var v in item.Value)
                        {
                            if (v == null || v.Node == null)
                            {
                            }
                            else
                            {
                                // Only the four string comparisons produce SQL. Any other
                                // CompareType adds nothing to the subquery.
                                switch (v.CompareType)
                                {
                                    case CompareType.等于:
                                        if (item.Key.Name.Equals("strBlockId"))
                                            strTempSqlwhere += string.Format(strBlockEqual, m_strEscapeSqlValue(v.Value));
                                        else
                                            strTempSqlwhere += string.Format(strParaEqual, m_strEscapeSqlValue(v.Value));
                                        break;
                                    case CompareType.开始是:
                                        if (item.Key.Name.Equals("strBlockId"))
                                            strTempSqlwhere += string.Format(strBlockStartWith, m_strEscapeSqlValue(v.Value));
                                        else
                                            strTempSqlwhere += string.Format(strParaStartWith, m_strEscapeSqlValue(v.Value));
                                        break;
                                    case CompareType.结尾是:
                                        if (item.Key.Name.Equals("strBlockId"))
                                            strTempSqlwhere += string.Format(strBlockEndWith, m_strEscapeSqlValue(v.Value));
                                        else strTempSqlwhere += string.Format(strParaEndWith, m_strEscapeSqlValue(v.Value));
                                        break;
                                    case CompareType.包含:
                                        if (item.Key.Name.Equals("strBlockId"))
                                            strTempSqlwhere += string.Format(strBlockLike, m_strEscapeSqlValue(v.Value));
                                        else strTempSqlwhere += string.Format(strParaLike, m_strEscapeSqlValue(v.Value));
                                        break;
                                }
                            }
                        }
                        if (item.Key.Name.Equals("strBlockId"))
                        {
                            // Subqueries from different nodes are joined with union all, so
                            // temp_tbl holds registrations that match any one of them.
                            if (sbBlock.Length != 0) sbBlock.AppendLine(" union all ");
                            // Passing the literal "{0}" as the first argument keeps a {0}
                            // placeholder in the subquery, which is later filled with the live or
                            // history table name.
                            sbBlock.AppendLine(string.Format(@"select registerid_chr from {0} par where {1} {2}", "{0}",
                                strTempParawhere, strTempSqlwhere));
                        }
                        else
                        {
                            if (sbPara.Length != 0) sbPara.AppendLine(" union all ");
                            sbPara.AppendLine(string.Format(@"select registerid_chr from {0} par where {1} {2}", "{0}",
                                strTempParawhere, strTempSqlwhere));
                        }
                    }
                }
                else if (item.Key.emrMainConnetCase != null)
                {
                    bool isChildren = false;//判断是否有子节点
                    foreach (var v in item.Value)
                    {
                        // Tables are looked up by lowercase name. A table not yet in dicTables is
                        // created with alias "tbl"+n under tbRegister and cached for later
                        // searches.
                        if (dicTables.ContainsKey(v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()))
                        {
                            if (!lstNeedTable.Contains(dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()]))
                                lstNeedTable.Add(dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()]);

                            // A node with a child table filters on that child table instead. The
                            // child joins its key column to the node's column on the parent table,
                            // and isChildren makes the predicates use the node's search SQL in
                            // place of its column.
                            if (string.IsNullOrEmpty(v.Node.emrMainConnetCase.m_emr_node_childrentable_var))
                                tb = dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()];
                            else
                            {
                                isChildren = true;
                                if (dicTables.ContainsKey(v.Node.emrMainConnetCase.m_emr_node_childrentable_var.ToLower()))
                                    tb = dicTables[v.Node.emrMainConnetCase.m_emr_node_childrentable_var.ToLower()];
                                else
                                {
                                    tb = new Table()
                                    {
                                        TableName = v.Node.emrMainConnetCase.m_emr_node_childrentable_var,
                                        Alias = "tbl" + iTableCounter++,
                                        WhereFormat = "{0}." + v.Node.emrMainConnetCase.m_emr_node_children_key_var + " = {1}." + v.Node.emrMainConnetCase.m_emr_nodecolumn_var,
                                        Parent = dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()]
                                    };
                                }
                            }
                        }
                        else
                        {
                            dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()] = new Table
                            {
                                TableName = v.Node.emrMainConnetCase.m_emr_nodetable_var,
                                Alias = "tbl" + iTableCounter++,
                                Parent = tbRegister
                            };
                            if (!lstNeedTable.Contains(dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()]))
                                lstNeedTable.Add(dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()]);

                            if (string.IsNullOrEmpty(v.Node.emrMainConnetCase.m_emr_node_childrentable_var))
                            {
                                tb = dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()];
                            }
                            else
                            {
                                isChildren = true;
                                tb = new Table { 
                                    TableName = v.Node.emrMainConnetCase.m_emr_node_childrentable_var,           
                                    Alias = "tbl" + iTableCounter++,
                                    WhereFormat = "{0}." + v.Node.emrMainConnetCase.m_emr_node_children_key_var + " = {1}." + v.Node.emrMainConnetCase.m_emr_nodecolumn_var,
                                    Parent = dicTables[v.Node.emrMainConnetCase.m_emr_nodetable_var.ToLower()]
                                };
                            }
                        }
                        if (tb != null && !lstNeedTable.Contains(tb))
                            lstNeedTable.Add(tb);
                        if (v.Node.NodeType.Trim().ToLower().Equals("int") ||
                            v.Node.NodeType.Trim().ToLower().Equals("float"))
                        {
                            // Starts as "=" so 等于 needs no case of its own. Any comparison not
                            // listed also falls back to "=".
                            string strCompare = "=";
                            switch (v.CompareType)
                            {
                                case CompareType.等于:
                                    break;
                                case CompareType.大于:
                                    strCompare = ">";
                                    break;
                                case CompareType.小于:
                                    strCompare = "<";
                                    break;
                            }
                                sbQuery.AppendLine(string.Format(strNumber, tb.Alias,
                                    isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var, strCompare,
                                    m_strEscapeSqlValue(v.Value)));
                        }
                        else if (v.Node.NodeType.Trim().ToLower().Equals("date"))
                        {
                            // The cast works because btnAddConditions_Click stores the boxed
                            // DateTime from the date picker for date nodes.
                            DateTime time = (DateTime)v.Value;

                            switch (v.CompareType)
                            {
                                case CompareType.等于:
                                    sbQuery.AppendLine(string.Format
                                        (
                                            strDateEQ
                                            , tb.Alias
                                            , isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var
                                            , time
                                            , time.AddDays(1)
                                        ));
                                    break;
                                case CompareType.之前:
                                    sbQuery.AppendLine(string.Format
                                        (
                                            strDateLT
                                        , tb.Alias
                                        , isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var
                                        , time
                                        ));
                                    break;
                                case CompareType.之后:
                                    sbQuery.AppendLine(string.Format
                                        (
                                            strDateGT
                                        , tb.Alias
                                        , isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var
                                        , time
                                        ));
                                    break;
                            }
                        }
                        else if (v.Node.NodeType.Trim().ToLower().Equals("bool"))
                        {
                            // Both sides of the conditional select m_emr_nodesreachsql_var, so
                            // bool conditions always insert the node's search SQL as the
                            // predicate.
                            sbQuery.AppendLine(string.Format
                                (
                                    strBool
                                    , tb.Alias
                                    , isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodesreachsql_var
                                ));
                        }
                        else if (v.Node.NodeType.Trim().ToLower().Equals("string"))
                        {
                            switch (v.CompareType)
                            {
                                case CompareType.等于:
                                    sbQuery.AppendLine(string.Format(strCaseEqual, tb.Alias, isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var, m_strEscapeSqlValue(v.Value)));
                                    break;
                                case CompareType.开始是:
                                    sbQuery.AppendLine(string.Format(strCaseStartWith, tb.Alias, isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var, m_strEscapeSqlValue(v.Value)));
                                    break;
                                case CompareType.结尾是:
                                    sbQuery.AppendLine(string.Format(strCaseEndWith, tb.Alias, isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var, m_strEscapeSqlValue(v.Value)));
                                    break;
                                case CompareType.包含:
                                    sbQuery.AppendLine(string.Format(strCaseLike, tb.Alias, isChildren ? v.Node.emrMainConnetCase.m_emr_nodesreachsql_var : v.Node.emrMainConnetCase.m_emr_nodecolumn_var, m_strEscapeSqlValue(v.Value)));
                                    break;
                            }
                        }
                    }
                    // tb still holds the last table used in this node's loop; adding it is skipped
                    // when it is already listed.
                    if (tb != null && !lstNeedTable.Contains(tb))
                        lstNeedTable.Add(tb);
                }
            }


            // When paragraph or block subqueries exist, each template is filled with the live
            // table name and again with every history table name from dtbCaseHistoryTab, all
            // joined by union all. For subqueries P1 and P2 and one history row H, the result is
            // P1(live) union all P2(live) union all P1(H) union all P2(H).
            if (sbPara.Length != 0 || sbBlock.Length != 0)
            {
                long l;
                l = objHistoryTabDomain.m_lngGetHistoryTab(out dtbCaseHistoryTab);
                string strPTemp = sbPara.ToString();
                string strBTemp = sbBlock.ToString();
                sbPara.Clear();
                sbBlock.Clear();
                if (strPTemp.Length > 0)
                    sbPara.AppendLine(string.Format(strPTemp, "t_emr_case_paragraph_data"));
                if (strBTemp.Length > 0)
                    sbBlock.AppendLine(string.Format(strBTemp, "t_emr_case_block_data"));

                // An empty history-table column in a row adds nothing for that kind of table.
                if (dtbCaseHistoryTab != null && dtbCaseHistoryTab.Rows.Count > 0)
                {
                    string strHTemp;
                    foreach (DataRow r in dtbCaseHistoryTab.Rows)
                    {
                        if (strPTemp.Length > 0)
                        {
                            strHTemp = (string) r["historytbparagraphdata_var"];
                            if (!string.IsNullOrEmpty(strHTemp))
                            {
                                sbPara.AppendLine(" union all ");
                                sbPara.AppendLine(string.Format(strPTemp, strHTemp));
                            }
                        }
                        if (strBTemp.Length > 0)
                        {
                            strHTemp = (string) r["historytbblockdata_var"];
                            if (!string.IsNullOrEmpty(strHTemp))
                            {
                                sbBlock.AppendLine(" union all ");
                                sbBlock.AppendLine(string.Format(strBTemp, strHTemp));
                            }
                        }
                    }
                }
            }

            #endregion

            // strMain already lists four tables before {2} {0}, so the first added table starts
            // with a comma line, and later ones are separated by commas.
            StringBuilder sbTable = new StringBuilder();
            StringBuilder sbTableWhere = new StringBuilder();
            for (int i = 0; i < lstNeedTable.Count; i++)
            {
                if (i == 0)
                    sbTable.AppendLine(",");
                    
                sbTable.Append(string.Format("{0}        {1}", lstNeedTable[i].TableName, lstNeedTable[i].Alias));
                if (i < lstNeedTable.Count - 1)
                    sbTable.Append(",");
                sbTable.AppendLine();
                
                // Each table's join predicate is inserted at the start of sbQuery, so joins come
                // before value predicates, with the last listed table's join first.
                sbQuery.Insert(0, string.Format("   and {0}{1}", lstNeedTable[i].Where, Environment.NewLine));
                
                // Every added table is limited to the current hjalriria id through the {4} slot of
                // strMain.
                sbTableWhere.AppendLine(string.Format("   and {0}.hjalririaid_chr = '{1}'", lstNeedTable[i].Alias, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));        
            }
            // Diagnosis groups come after the joins and base-information predicates. They have
            // their own leading "and".
            sbQuery.AppendLine(sbOtherConditions.ToString());
           
            // A null or empty m_DtepId ("全部") adds no department filter.
            if (!string.IsNullOrEmpty(m_DtepId)) sbQuery.AppendLine(string.Format(" and (re.deptid_chr  = '{0}') ", m_DtepId));

            // Ties the derived table to re so only registrations found by the content subqueries
            // remain.
            if ((sbPara.Length != 0 || sbBlock.Length != 0))
                sbQuery.AppendLine(string.Format(" and temp_tbl.registerid_chr = {0}.registerid_chr ", tbRegister.Alias));

            string s = string.Empty;
            // Paragraph and block subquery groups are themselves joined with union all when both
            // exist.
            if(sbPara.Length != 0 || sbBlock.Length != 0)
                s = string.Format(", ({0} {1} {2} ) temp_tbl", sbPara, sbPara.Length != 0 && sbBlock.Length != 0 ? "  union all  " : "", sbBlock);
            return string.Format(strMain, sbTable, sbQuery, s, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, sbTableWhere);
        }

        private void loadSerachResult(string sql)
        {
            // Runs on a thread-pool thread started by btnSreach_Click, so only the query happens
            // here. All control access is marshalled back with Dispatcher.Invoke, and the busy
            // indicator is cleared whether or not rows were found.
            DataTable p_dtbSreach = new DataTable();
            long lngResult = objEmrCaseDclDomain.m_lngGetAllCases(sql, out p_dtbSreach);

            Dispatcher.Invoke(new Action(() =>
            {
                busyIndicator.IsBusy = false;
                if (p_dtbSreach != null && p_dtbSreach.Rows.Count != 0)
                {
                    m_dgvReportDetails.ItemsSource = p_dtbSreach.DefaultView;
                }
                else
                {
                    m_dgvReportDetails.ItemsSource = null;
                    MessageBox.Show("无满足条件的记录！");
                }
            }));
        }

        private void btnSreach_Click(object sender, RoutedEventArgs e)
        {
            // The SQL is built on the UI thread because buildSql reads txtConditions. The query
            // then runs asynchronously through the delegate's BeginInvoke, with EndInvoke as the
            // completion callback.
            busyIndicator.IsBusy = true;
            var sql = buildSql();
            var act = new Action<string>(loadSerachResult);
            act.BeginInvoke(sql, act.EndInvoke, null);
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            m_dgvReportDetails.ItemsSource = null;
        }

        private void btnTWD_Click(object sender, RoutedEventArgs e)
        {
            // Column indexes follow strMain's select list: 0 inpatientid, 6 deptid, 7
            // registerid_chr, 10 areaid_chr. So strAreaId receives the register id and strDeptID
            // the area id.
            if (m_dgvReportDetails.SelectedItem != null)
            {
                // The hjalriria id "0000945" opens a WinForms dialog. Any other id opens the chart
                // whose form id DataMethod.OpenGrid resolves, and nothing opens when that id is
                // empty.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000945")
                {
                    frmThreeMeasureRecordNew formTwd;
                    var selectedItem = m_dgvReportDetails.SelectedItem;
                    var data = selectedItem as DataRowView;
                    var strAreaId = data[7].ToString();
                    var strDeptID = data[10].ToString();
                    var strInpatientId = data[0].ToString();
                    formTwd = new frmThreeMeasureRecordNew(strDeptID, strInpatientId, strAreaId);
                    formTwd.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    formTwd.ShowDialog();
                }
                else 
                {
                    var selectedItem = m_dgvReportDetails.SelectedItem;
                    var data = selectedItem as DataRowView;
                    string areaId = data[7].ToString();
                    string deptId = data[10].ToString();
                    string inpatientId = data[0].ToString();
                    var txrModule = new DataMethod();
                    txrModule.OpenGrid(areaId);
                    if (!string.IsNullOrEmpty(txrModule.OpenFormId))
                        TempChatPublicMethod.OpenTempChatByID(txrModule.OpenFormId, areaId);
                }
            }
        }

        private void btnBASY_Click(object sender, RoutedEventArgs e)
        {
            // Passes index 6 (deptid), index 0 (inpatientid) and index 7 (registerid_chr, held in
            // strAreaId) to the form.
            if (m_dgvReportDetails.SelectedItem != null)
            {
                var selectedItem = m_dgvReportDetails.SelectedItem;
                var data = selectedItem as DataRowView;
                var strAreaId = data[7].ToString();
                var strDeptID = data[6].ToString();
                var strInpctId = data[0].ToString();

                // An empty value for system parameter "9802" chooses between two built-in forms
                // based on m_blnIsZheJiang. A non-empty value is passed to frmEditor as the form
                // to open.
                var strShyEditor =
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("9802",
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim();
                if (string.IsNullOrEmpty(strShyEditor.Trim()))
                {
                    if (m_blnIsZheJiang)
                    {
                        var formBASY = new frmInHjalririaMainRecord_2016NewTR(strDeptID, strInpctId, strAreaId);
                        formBASY.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        formBASY.Show();
                    }
                    else
                    {
                        var formBASY = new frmInHjalririaMainRecord_2012New(strDeptID, strInpctId, strAreaId);
                        formBASY.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        formBASY.Show();
                    }
                }
                else
                {
                    var frmEditor = new frmEditor();
                    frmEditor.bln_frmCaseRetrieve = true;
                    frmEditor.str_frmCaseRetrieveRID = strAreaId;
                    frmEditor.m_mthOpenForm(strShyEditor, strAreaId, true);
                }
            }
        }

        #region 权限范围病人

        /// <summary>
        /// Department filter applied by buildSql. Null or "" means no filter.
        /// </summary>
        private string m_DtepId = null;

        private void cmb_PatientInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                // Each combo item's Tag holds a department id; the "全部" item's Tag is "".
                var sel = e.AddedItems[0] as ComboBoxItem;
                m_DtepId = sel.Tag.ToString();
            }
        }

        private void m_GetDtep()
        {
            //获取权限
                    var strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    // Department permissions are read for the login employee id, not for the
                    // global employee used elsewhere in this class.
                    long l = objEmrCaseDclDomain.m_lngGetDept
                        (
                            strEmpID,
                            out p_dtbDept
                        );
            // "全部" is always first, so index 0 means no filter. Selecting it below raises
            // cmb_PatientInfo_SelectionChanged, which sets m_DtepId to "".
            cmb_PatientInfo.Items.Clear();
            var item = new ComboBoxItem();
            item.Content = "全部";
            item.Tag = "";
            cmb_PatientInfo.Items.Add(item);
            for (var i = 0; i < p_dtbDept.Rows.Count; i++)
            {
                DataRow dr = p_dtbDept.Rows[i];
                item = new ComboBoxItem();
                item.Content = dr["deptname_vchr"];
                item.Tag = dr["deptid_chr"];
                cmb_PatientInfo.Items.Add(item);
            }
            if (cmb_PatientInfo.Items.Count > 0) cmb_PatientInfo.SelectedIndex = 0;
        }

        #endregion

        #region menu

        private void m_dgvReportDetails_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Loads case templates for the row's department (index 6) and completion state for its
            // register id (index 7), and opens the popup only when the list has nodes.
            if (m_dgvReportDetails.SelectedItem != null)
            {
                objMenu.IsOpen = false;
                var p = e.GetPosition(m_dgvReportDetails);
                objMenu.Margin = new Thickness(p.X, p.Y, 0, 0);

                var data = m_dgvReportDetails.SelectedItem as DataRowView;
                if (data == null) return;
                var strDeptID = data[6].ToString();
                var strAreaId = data[7].ToString();
                m_mnuCase.m_mthLoadCaseListEdit(false, strDeptID);
                m_mnuCase.m_mthLoadCaseFinishState(strAreaId);
                m_mnuCase.m_mthLoadCaseListEdit(false, strDeptID);
                m_mnuCase.m_mthSetTreeViewContextMenuVisible(false);
                if (m_mnuCase.NodeCout>0)
                {
                    objMenu.IsOpen = true;
                }
                else
                {
                    MessageBox.Show("病人的住院科室下无病历模板，请联系系统管理员！", "提示");
                }
            }
           
        }

        #endregion

        private void m_treeCaseNames_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void m_dgvReportDetails_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // A right-click on a row first selects and focuses it, so the grid's right-click
            // handler sees the clicked row as SelectedItem.
            e.Row.MouseRightButtonDown += (s, a) =>
            {
                (sender as DataGrid).SelectedIndex = (s as DataGridRow).GetIndex();
                (s as DataGridRow).Focus();
            };
        }

        private void m_treeCaseNames_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the selected condition back into the editors and puts the form in edit mode. The
        /// values are written after SelectItem because a tree selection change clears txtValue and
        /// btnAddConditions.Tag in m_lstReportList_SelectedItemChanged.
        /// </summary>
        private void txtConditions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            txtValue.IsReadOnly = false;
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var cti = e.AddedItems[0] as Condition;
                if (cti != null)
                {
                    var node = cti.Node;
                    if (node != null)
                    {
                        m_lstReportList.SelectItem(node);

                        // Dates go back into the date picker. Bool conditions get the fixed
                        // read-only text, and other values are shown as text.
                        if (cti.Value != null && cti.Value.GetType() == typeof(DateTime))
                        {
                            dtpkTime.SelectedDate = (DateTime)cti.Value;
                        }
                        else
                        {
                            if (node.NodeType != null && node.NodeType.Trim().ToLower().Equals("bool"))
                            {
                                txtValue.Text = "条件为真";
                                txtValue.IsReadOnly = true;
                            }
                            else
                                txtValue.Text = cti.Value == null ? "" : cti.Value.ToString();
                        }
                        cmbType.SelectedItem = cti.CompareType;

                        btnDelete.IsEnabled = true;
                        btnDelete.Tag = node;

                        // With the Condition in the Tag, the next add updates it in place instead
                        // of creating a new one.
                        btnAddConditions.Tag = cti;
                        btnAddConditions.Content = "修 改(_A)";
                        return;
                    }
                }
            }

            // Reached when nothing usable is selected: the form returns to add mode and delete is
            // disabled.
            btnAddConditions.Content = "添 加(_A)";
            btnAddConditions.Tag = null;
            btnDelete.Tag = null;
            btnDelete.IsEnabled = false;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Finds which node's list holds the selected Condition, removes it there, drops the
            // node's entry when the list becomes empty so buildSql no longer sees the node, and
            // removes the item from txtConditions.
            if (txtConditions.SelectedItem != null)
            {
                var cti = txtConditions.SelectedItem as Condition;
                cls_PropertyNodeItem key = null;
                foreach (var item in dicConditions)
                {
                    if (item.Value != null && item.Value.Contains(cti))
                    {
                        key = item.Key;
                        break;
                    }
                }
                if (key != null) dicConditions[key].Remove(cti);
                if (dicConditions[key].Count == 0) dicConditions.Remove(key);
                txtConditions.Items.Remove(txtConditions.SelectedItem);
            }
        }

        private void btnDiagnosis_Click(object sender, RoutedEventArgs e)
        {
            // Only diagnosis nodes open the ICD-10 picker. Cancelling leaves txtValue unchanged;
            // otherwise Text gets the code and Tag the name.
            var pni = m_lstReportList.SelectedItem as cls_PropertyNodeItem;
            if (pni != null && pni.NodeType == "diagnosis")
            {
                var a = new clsShowICD10QueryForm();
                string code = string.Empty;
                string name = string.Empty;
                if (!a.ShowAndReturnCodeAndName(out code, out name))
                {
                    return;
                }
                txtValue.Text = code;
                txtValue.Tag = name;
            }
        }

        //备选方案，可能用无法传地址
        private void m_mnuCase_evtSelectChanged(object sender, PropertyNodeItem e)
        {
            // Opens the editor for a Case node, passing the node's ContentID and the register id
            // from index 7 of the selected row. Nothing opens when no result row is selected.
            if (e != null)
            {
                if (e.m_enmNodeType == enmNodeType.Case)
                {
                    m_mnuCase.CurNodeItem = null;
                    var selectedItem = m_dgvReportDetails.SelectedItem;
                    var data = selectedItem as DataRowView;
                    if (data == null) return;
                    string strAreaId = data[7].ToString();
                    var objMode = new frmEditor();
                    objMode.m_mthOpenForm(e.ContentID, strAreaId, true);
                }
            }
        }

        /// <summary>
        /// 检索界面无焦点，关闭右击菜单
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Closes the right-click popup whenever the window is activated again.
            objMenu.IsOpen = false;
        }

        private void m_mnuCase_tvItemChange(object sender, MouseButtonEventArgs e)
        {
        }

        private void m_mnuCase_Close(object sender, RoutedEventArgs e)
        {
            objMenu.IsOpen = false;
        }

        private void objMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Closes the popup and stops the timer that fired, so each timer closes it at most
            // once.
            objMenu.IsOpen = false;
            ((DispatcherTimer)sender).Stop();
        }

        private void m_dgvReportDetails_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        #region 检索结果设置

        /// <summary>
        /// 只允许还原检索结果设置类型
        /// </summary>
        private sealed class clsCaseRetrieveResultSettingBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// The assembly name is ignored and only the full name of clsCaseRetrieveResultSetting
            /// is mapped. Any other type name throws SerializationException, which aborts
            /// Deserialize and is caught in m_mthLoadSetting.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var settingType = typeof(clsCaseRetrieveResultSetting);
                if (typeName == settingType.FullName)
                    return settingType;
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }

        /// <summary>
        /// 窗体加载函数
        /// </summary>
        private bool m_mthLoadSetting()
        {
            //获取本地数据库
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaseRetrieveResultSetting.xml");
            // The file in the application base directory holds BinaryFormatter output written by
            // m_mthSaveSetting.
            if (File.Exists(strFile))
            {
                try
                {
                    using (FileStream fs = File.OpenRead(strFile))
                    {
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s =
                            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        s.Binder = new clsCaseRetrieveResultSettingBinder();
                        // The header context menu is bound to the loaded object, and true tells
                        // the constructor to apply its column flags.
                        m_objCaseRetrieveResultSetting = s.Deserialize(fs) as clsCaseRetrieveResultSetting;

                        ContextMenu menu = (ContextMenu)m_dgvReportDetails.Resources["DataGridColumnHeaderContextMenu"];
                        menu.DataContext = m_objCaseRetrieveResultSetting;

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // A read or deserialization error is shown and false is returned, so the
                    // constructor falls back to all columns visible.
                    MessageBox.Show(ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// 设置
        /// </summary>
        private bool m_mthSaveSetting()
        {
            // Returns false only when there are no settings.
            if (m_objCaseRetrieveResultSetting == null)
                return false;
            // Before the window is initialized and loaded it reports success without writing, so
            // changes made in that period are not written to the file.
            if (!IsInitialized || !IsLoaded)
                return true;
            //保存数据到本地
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaseRetrieveResultSetting.xml");
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter s =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            try
            {
                // OpenOrCreate opens an existing file or creates a new one.
                FileStream fs = File.Open(strFile, FileMode.OpenOrCreate);
                using (fs)
                {
                    s.Serialize(fs, m_objCaseRetrieveResultSetting);
                    fs.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        private void miInpatientid_Checked(object sender, RoutedEventArgs e)
        {
            // One handler serves all eight column menu items and dispatches on MenuItem.Name. It
            // sets the flag, shows the column and saves; a failed save is only reported.
            MenuItem mi = sender as MenuItem;

            if (mi.Name == "miInpatientid")
            {
                m_objCaseRetrieveResultSetting.blnInpatientid = true;
                colINPATIENTID.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miFirstname")
            {
                m_objCaseRetrieveResultSetting.blnFIRSTNAME = true;
                colFIRSTNAME.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miSex")
            {
                m_objCaseRetrieveResultSetting.blnSEX = true;
                colSEX.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miBirth")
            {
                m_objCaseRetrieveResultSetting.blnBIRTH = true;
                colBIRTH.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miInpatientdate")
            {
                m_objCaseRetrieveResultSetting.blnINPATIENTDATE = true;
                colINPATIENTDATE.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miDeptname")
            {
                m_objCaseRetrieveResultSetting.blnDEPTNAME_VCHR = true;
                colDEPTNAME_VCHR.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miOutdate")
            {
                m_objCaseRetrieveResultSetting.blnOUTDATE = true;
                colOUTDATE.Visibility = Visibility.Visible;
            }
            else if (mi.Name == "miRegisterid")
            {
                m_objCaseRetrieveResultSetting.blnREGISTERID_CHR = true;
                colREGISTERID_CHR.Visibility = Visibility.Visible;
            }

            if (!m_mthSaveSetting())
                MessageBox.Show("保存设置失败");
        }

        private void miInpatientid_Unchecked(object sender, RoutedEventArgs e)
        {
            // Hides the column for the unchecked item. If that leaves all eight flags false, it
            // checks the item again; the Checked handler then restores that flag and column and
            // saves, so at least one column always stays visible.
            MenuItem mi = sender as MenuItem;

            if (mi.Name == "miInpatientid")
            {
                m_objCaseRetrieveResultSetting.blnInpatientid = false;
                colINPATIENTID.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miFirstname")
            {
                m_objCaseRetrieveResultSetting.blnFIRSTNAME = false;
                colFIRSTNAME.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miSex")
            {
                m_objCaseRetrieveResultSetting.blnSEX = false;
                colSEX.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miBirth")
            {
                m_objCaseRetrieveResultSetting.blnBIRTH = false;
                colBIRTH.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miInpatientdate")
            {
                m_objCaseRetrieveResultSetting.blnINPATIENTDATE = false;
                colINPATIENTDATE.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miDeptname")
            {
                m_objCaseRetrieveResultSetting.blnDEPTNAME_VCHR = false;
                colDEPTNAME_VCHR.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miOutdate")
            {
                m_objCaseRetrieveResultSetting.blnOUTDATE = false;
                colOUTDATE.Visibility = Visibility.Collapsed;
            }
            else if (mi.Name == "miRegisterid")
            {
                m_objCaseRetrieveResultSetting.blnREGISTERID_CHR = false;
                colREGISTERID_CHR.Visibility = Visibility.Collapsed;
            }

            //全部取消以后设置为患者visible 
            if (!m_objCaseRetrieveResultSetting.blnInpatientid && !m_objCaseRetrieveResultSetting.blnFIRSTNAME
                && !m_objCaseRetrieveResultSetting.blnSEX && !m_objCaseRetrieveResultSetting.blnBIRTH
                && !m_objCaseRetrieveResultSetting.blnINPATIENTDATE && !m_objCaseRetrieveResultSetting.blnDEPTNAME_VCHR
                && !m_objCaseRetrieveResultSetting.blnOUTDATE && !m_objCaseRetrieveResultSetting.blnREGISTERID_CHR)
            {
                mi.IsChecked = true;
                MessageBox.Show("不能全部不显示");
            }
            else
            {
                if (!m_mthSaveSetting())
                    MessageBox.Show("保存设置失败");
            }
        }

        private void m_mnuCase_evtSelectChanged(object sender, uctrlCaseList1.PropertyNodeItem e)
        {
            // Closes the popup, reloads the case list for the row's department (index 6) and
            // completion state (index 7), then opens the chosen case in frmEditor with the
            // retrieval flag and register id set.
            if (e != null)
            {
                if (e.m_enmNodeType == uctrlCaseList1.enmNodeType.Case)
                {
                    var selectedItem = m_dgvReportDetails.SelectedItem;
                    var data = selectedItem as DataRowView;
                    if (data == null) return;
                    string areaId = data[7].ToString();
                    var strDeptID = data[6].ToString();
                    m_mnuCase_Close(null, null);
                    m_mnuCase.m_mthLoadCaseListEdit(false, strDeptID);
                    m_mnuCase.m_mthLoadCaseFinishState(areaId);
                    var frmEditor = new frmEditor();
                    frmEditor.bln_frmCaseRetrieve = true;
                    frmEditor.str_frmCaseRetrieveRID = areaId;
                    frmEditor.m_mthOpenForm(e.ContentID, areaId, true);
                }
            }
        }

        #endregion

        #region 动态加载菜单

        /// <summary>
        /// 动态加载自定义表单菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuitem(object sender, RoutedEventArgs e)
        {
            // Opens the menu under btnHLBD and then rebuilds its items. The form list comes from
            // clsCFPublicMethod, created through reflection from Pub.CustomForm.Gui.dll in the
            // startup path and called dynamically with the employee number.
            btnHLBD.ContextMenu = null;
            contextMenu.PlacementTarget = btnHLBD;
            contextMenu.IsOpen = true;
            clsCustom_SubmitValue[] aa = null;
            #region 动态添加菜单

            clsEmrModuleTool obj = new clsEmrModuleTool();
            System.Reflection.Assembly assem = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Pub.CustomForm.Gui.dll");
            dynamic objResult = assem.CreateInstance("jalmeDor.Pub.CustomForm.Gui.clsCFPublicMethod");
            long lngRes = objResult.m_lngGetSubmitFormsEmpCanSee
                (
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR,
                    out aa
                );
            // Items are cleared before each rebuild, so repeated clicks do not pile up entries. A
            // null result leaves the menu empty.
            contextMenu.Items.Clear();
            if (aa != null)
            {
                for (int i = 0; i < aa.Length; i++)
                {
                    MenuItem objMI = new MenuItem();
                    // Each item carries its clsCustom_SubmitValue in Tag; item_Click builds the
                    // custom form from it.
                    objMI.Tag = aa[i];
                    objMI.Header = aa[i].m_strFormName;
                    objMI.Click += new RoutedEventHandler(item_Click);
                    contextMenu.Items.Add(objMI);
                }
            }

            #endregion
        }

        private void item_Click(object sender, RoutedEventArgs e)
        {
            // With a row selected, the global patient is replaced from that row before the form
            // opens: index 7 becomes the register id, index 10 goes into both area and department
            // id, and index 0 is the inpatient id. Without a selection the form opens with
            // whatever global patient is already set.
            var mi = sender as MenuItem;
            string strText = mi.Header.ToString();
            if (m_dgvReportDetails.SelectedItem != null)
            {
                var selectedItem = m_dgvReportDetails.SelectedItem;
                var data = selectedItem as DataRowView;
                var areaId = data[7].ToString();
                var deptId = data[10].ToString();
                var inpatientId = data[0].ToString();

                clsGlobalPatientBaseInfo_VO patient = new clsGlobalPatientBaseInfo_VO();
                patient.m_strRegisterID = areaId;//注册序号ID  
                patient.m_strAreaID = deptId;//行政区域
                patient.m_strInPatientID = inpatientId;//住院号
                patient.m_strDeptID = deptId;//科室ID
                DataView dv = m_dgvReportDetails.ItemsSource as DataView;
                if (dv != null)
                {
                    // The patient id is found by filtering the grid's table on registerid_chr; it
                    // stays unset when no row matches.
                    var dr = dv.ToTable().Select("registerid_chr='" + areaId + "'");
                    if (dr.Count() > 0)
                    {
                        patient.m_strPatientID = dr[0]["patientid_chr"].ToString();
                    }
                }
                clsGlobalValueTool.s_objGlobalPatient = patient;
                
                var objCustomForm = new frmCustomFormBase(mi.Tag as clsCustom_SubmitValue);
                objCustomForm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
                objCustomForm.Show();
                objCustomForm.m_mthSetPatient(clsGlobalValueTool.s_objGlobalPatient);
            }
            else
            {
                var objCustomForm = new frmCustomFormBase(mi.Tag as clsCustom_SubmitValue);
                objCustomForm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
                objCustomForm.Show();
                objCustomForm.m_mthSetPatient(clsGlobalValueTool.s_objGlobalPatient);
            }
        }

        private void contextMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only acts when m_blnIsZheJiang is true and a result row is selected; it then shows
            // the custom form named by the menu item's Items text.
            if (m_dgvReportDetails.SelectedItem != null)
            {
                var selectedItem = m_dgvReportDetails.SelectedItem;
                var data = selectedItem as DataRowView;
                var mi = sender as MenuItem;
                string strText = mi.Items.ToString();
                var areaId = data[7].ToString();
                var deptId = data[10].ToString();
                var inpatientId = data[0].ToString();
                if (m_blnIsZheJiang)
                {
                    var objPublicFunction = new clsCustomPublicFuntion();
                    objPublicFunction.m_mthShowCustomForm(strText);
                }
            }
        }

        #endregion
    }
}
